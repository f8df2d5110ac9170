#!/usr/bin/env bash
# Starts mileto as a user does here: the internet and SMTP stand-ins, then the program under Xvfb
# (set DISPLAY to use a real display instead).
set -e
cd "$(dirname "$0")"
[ -f bin/Debug/mileto.exe ] || dotnet build mileto.csproj -v q
bash stubs/internet/start.sh
pgrep -f "stubs/smtp/smtp_server.py" > /dev/null || (python3 stubs/smtp/smtp_server.py 2525 stubs/smtp/mail > /tmp/mileto-smtp.log 2>&1 &)
export http_proxy=http://127.0.0.1:3128 https_proxy=http://127.0.0.1:3128 MONO_IOMAP=all
cd bin/Debug
if [ -n "$DISPLAY" ]; then exec mono mileto.exe; else exec xvfb-run -a -s "-screen 0 1600x1200x24" mono mileto.exe; fi
