#!/bin/sh
# Starts the internet stand-in (stubs/internet/proxy.py, a test proxy) in the background, once.
# Env: MILETO_PROXY_PORT (default 3128), MILETO_CA_DIR (default stubs/internet/ca).
cd "$(dirname "$0")"
PORT=${MILETO_PROXY_PORT:-3128}
export MILETO_CA_DIR=${MILETO_CA_DIR:-$PWD/ca}
up() { python3 -c "import socket,sys; socket.create_connection(('127.0.0.1',$PORT),1)" 2>/dev/null; }
if ! up; then
	mkdir -p "$MILETO_CA_DIR"; nohup python3 proxy.py "$PORT" >>"$MILETO_CA_DIR/proxy.log" 2>&1 &
	i=0; until up; do i=$((i+1)); [ $i -gt 100 ] && { echo "proxy did not start, see $MILETO_CA_DIR/proxy.log" >&2; exit 1; }; sleep 0.2; done
	cert-sync --quiet --user "$MILETO_CA_DIR/ca.crt" >/dev/null
fi
echo "export http_proxy=http://127.0.0.1:$PORT https_proxy=http://127.0.0.1:$PORT"
