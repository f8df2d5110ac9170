# Stand-in for the SMTP server mileto sends its mailings through (test use only): accepts every
# message (AUTH PLAIN/LOGIN taken without checking, no TLS) and writes each one as a .eml file.
# Usage: smtp_server.py [port] [folder]   (env MILETO_SMTP_PORT, MILETO_MAIL_DIR)
import os, socketserver, sys, time

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get('MILETO_SMTP_PORT', 2525))
OUT = sys.argv[2] if len(sys.argv) > 2 else os.environ.get('MILETO_MAIL_DIR', os.path.join(HERE, 'mail'))


class Smtp(socketserver.StreamRequestHandler):
    def say(self, line):
        self.wfile.write(line.encode() + b'\r\n')

    def handle(self):
        self.say('220 localhost ESMTP stand-in')
        sender, rcpts = None, []
        for raw in self.rfile:
            line = raw.decode('utf-8', 'replace').rstrip('\r\n')
            verb, _, arg = line.partition(' ')
            verb = verb.upper()
            sys.stderr.write((verb if verb == 'AUTH' else line) + '\n')
            if verb == 'EHLO':
                self.say('250-localhost\r\n250-AUTH PLAIN LOGIN\r\n250 8BITMIME')
            elif verb == 'HELO' or verb == 'NOOP':
                self.say('250 OK')
            elif verb == 'AUTH':
                mech, _, initial = arg.partition(' ')
                login = ['334 VXNlcm5hbWU6', '334 UGFzc3dvcmQ6'][1 if initial else 0:]
                for prompt in login if mech.upper() == 'LOGIN' else [] if initial else ['334 ']:
                    self.say(prompt)
                    self.rfile.readline()
                self.say('235 Authentication successful')
            elif verb == 'MAIL':
                sender, rcpts = arg.split(':', 1)[1].strip(), []
                self.say('250 OK')
            elif verb == 'RCPT':
                rcpts.append(arg.split(':', 1)[1].strip())
                self.say('250 OK')
            elif verb == 'DATA':
                if not rcpts:
                    self.say('503 Need RCPT')
                    continue
                self.say('354 End data with <CR><LF>.<CR><LF>')
                body = []
                for d in self.rfile:
                    if d in (b'.\r\n', b'.\n'):
                        break
                    body.append(d[1:] if d.startswith(b'..') else d)
                os.makedirs(OUT, exist_ok=True)
                name = os.path.join(OUT, '%s-%d.eml' % (time.strftime('%Y%m%d-%H%M%S'), time.time_ns() % 10**9))
                with open(name, 'wb') as f:
                    f.write(('X-Sender: %s\r\nX-Recipients: %s\r\n' % (sender, ', '.join(rcpts))).encode() + b''.join(body))
                sender, rcpts = None, []
                self.say('250 OK queued as ' + os.path.basename(name))
            elif verb == 'RSET':
                sender, rcpts = None, []
                self.say('250 OK')
            elif verb == 'QUIT':
                self.say('221 Bye')
                return
            else:
                self.say('502 Command not implemented')


if __name__ == '__main__':
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    socketserver.ThreadingTCPServer(('127.0.0.1', PORT), Smtp).serve_forever()
