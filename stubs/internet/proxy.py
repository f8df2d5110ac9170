# Stand-in for the internet as mileto sees it (test use only): an HTTP proxy (plain and CONNECT,
# TLS ended here with per-host certificates from a local CA) answering as Bing and Yahoo search
# (results searched in corpus/), as the corpus sites, and as the licence server (always refuses).
import html, os, random, re, ssl, subprocess, sys, threading, unicodedata
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))
CORPUS = os.path.join(HERE, 'corpus')
CA = os.environ.get('MILETO_CA_DIR', os.path.join(HERE, 'ca'))
LICENCE_HOST = 'licenca.mileto.com.br'
STOP = {'de', 'da', 'do', 'das', 'dos', 'em', 'e', 'a', 'o', 'na', 'no', 'para', 'com'}
PAGE = 10
lock = threading.Lock()


def fold(s):
    return ''.join(c for c in unicodedata.normalize('NFKD', s.lower()) if not unicodedata.combining(c))


def words(s):
    return [w for w in re.findall(r'\w+', fold(s)) if w not in STOP]


def load_corpus():
    docs = []
    for f in sorted(os.listdir(CORPUS)):
        host, _, page = f[:-5].partition('-')
        text = open(os.path.join(CORPUS, f), encoding='utf-8').read()
        get = lambda rx: html.unescape(re.search(rx, text, re.S).group(1).strip())
        docs.append({'url': 'https://%s/%s' % (host, page + '.html' if page else ''),
                     'title': get(r'<title>(.*?)</title>'), 'desc': get(r'<meta name="description" content="(.*?)"'),
                     'words': words(html.unescape(re.sub(r'<[^>]*>', ' ', text)))})
    return docs


DOCS = load_corpus()


def search(q, start):
    qw = set(words(q))
    hits = [(len(qw & set(d['words'])), sum(w in qw for w in d['words']), d) for d in DOCS]
    hits = sorted((h for h in hits if h[0]), key=lambda h: (-h[0], -h[1]))
    return qw, [h[2] for h in hits[start:start + PAGE]]


def mark(text, qw, tag):
    # Escapes, bolds query words as the engines do, and writes non-ASCII as &#NNN; (the readers fold those).
    t = re.sub(r'\w+', lambda m: '<%s>%s</%s>' % (tag, m.group(), tag) if fold(m.group()) in qw else m.group(), html.escape(text))
    return t.encode('ascii', 'xmlcharrefreplace').decode()


def results_page(engine, q, start):
    qw, found = search(q, start)
    if engine == 'bing':  # items closed by </LI>, where Capture_URL_Bing cuts each snippet
        items = ''.join('<li class="b_algo"><h2><a href="%s" h="ID=SERP,%d.1">%s</a></h2><div class="b_caption">'
                        '<div class="b_attribution"><cite>%s</cite></div><p>%s</p></div></LI>\n'
                        % (d['url'], 5000 + i, mark(d['title'], qw, 'strong'), mark(d['url'], qw, 'strong'),
                           mark(d['desc'], qw, 'strong')) for i, d in enumerate(found))
        body = '<ol id="b_results">\n%s</ol>' % (items or '<li class="b_no"><h1>N&#227;o h&#225; resultados</h1></LI>\n')
    else:  # Yahoo: items closed by </li>, no nested list inside an item
        items = ''.join('<li><div class="dd algo algo-sr"><div class="compTitle"><h3 class="title"><a href="%s" '
                        'target="_blank">%s</a></h3><div><span class="fz-ms fw-m fc-12th">%s</span></div></div>'
                        '<div class="compText aAbs"><p><span class="fc-falcon">%s</span></p></div></div></li>\n'
                        % (d['url'], mark(d['title'], qw, 'strong'), d['url'], mark(d['desc'], qw, 'strong'))
                        for d in found)
        body = '<div id="web"><ol class="searchCenterMiddle">\n%s</ol></div>' % (items or '<li><p>Nenhum resultado</p></li>\n')
    return ('<!DOCTYPE html><html><head><meta charset="utf-8"><title>%s</title></head><body>\n%s\n</body></html>\n'
            % (mark(q, set(), 'b'), body))


def cert_for(host):
    # CA and leaf key made once in CA; one cached certificate per host, SAN = DNS name.
    run = lambda *a: subprocess.run(['openssl', *a], cwd=CA, check=True, capture_output=True)
    with lock:
        os.makedirs(CA, exist_ok=True)
        if not os.path.exists(os.path.join(CA, 'ca.crt')):
            run('req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-keyout', 'ca.key', '-out', 'ca.crt', '-days', '3650',
                '-subj', '/CN=Mileto Test Proxy CA %d' % random.getrandbits(32), '-addext', 'basicConstraints=critical,CA:TRUE',
                '-addext', 'keyUsage=critical,keyCertSign,cRLSign')
            run('genrsa', '-out', 'leaf.key', '2048')
        crt = os.path.join(CA, host + '.crt')
        if not os.path.exists(crt):
            ext = os.path.join(CA, host + '.ext')
            open(ext, 'w').write('subjectAltName=DNS:%s\nextendedKeyUsage=serverAuth\n' % host)
            run('req', '-new', '-key', 'leaf.key', '-subj', '/CN=' + host, '-out', host + '.csr')
            run('x509', '-req', '-in', host + '.csr', '-CA', 'ca.crt', '-CAkey', 'ca.key', '-days', '825',
                '-set_serial', str(random.getrandbits(63)), '-extfile', ext, '-out', crt)
            os.remove(ext), os.remove(os.path.join(CA, host + '.csr'))
        return crt, os.path.join(CA, 'leaf.key')


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def log_message(self, fmt, *args):
        sys.stderr.write('%s %s\n' % (getattr(self, 'tls_host', '') or '-', self.requestline))

    def do_CONNECT(self):
        host = self.path.rsplit(':', 1)[0].lower()
        if not re.fullmatch(r'[\w.-]+', host):
            return self.send_error(400)
        self.send_response(200, 'Connection Established')
        self.end_headers()
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(*cert_for(host))
        conn = ctx.wrap_socket(self.connection, server_side=True)
        inner = type('TLS', (Handler,), {'tls_host': host})
        inner(conn, self.client_address, self.server)
        self.close_connection = True

    def answer(self):
        u = urlsplit(self.path)
        host = (getattr(self, 'tls_host', None) or u.hostname or self.headers.get('Host', '')).split(':')[0].lower()
        qs = {k: v[0] for k, v in parse_qs(u.query).items()}
        n = lambda k: max(int(qs[k]) - 1, 0) if qs.get(k, '').isdigit() else 0
        name = u.path.strip('/')
        page = os.path.join(CORPUS, 'www.' + host.removeprefix('www.') + ('-' + name[:-5] if name not in ('', 'index.html') else '') + '.html')
        status, ctype, body = 404, 'text/html', '<html><body>404 Not Found</body></html>'
        self.rfile.read(int(self.headers.get('Content-Length') or 0))
        if host == 'www.bing.com' and u.path == '/search':
            status, body = 200, results_page('bing', qs.get('q', ''), n('first'))
        elif host == 'search.yahoo.com' and u.path == '/search':
            status, body = 200, results_page('yahoo', qs.get('p', ''), n('b'))
        elif host == LICENCE_HOST:
            status, ctype, body = 200, 'text/plain', 'INVALID'
        elif re.fullmatch(r'[\w.-]+', host) and (name in ('', 'index.html') or re.fullmatch(r'[\w-]+\.html', name)) and os.path.isfile(page):
            status, body = 200, open(page, encoding='utf-8').read()
        data = body.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', ctype + '; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        if self.command != 'HEAD':
            self.wfile.write(data)

    def handle_one_request(self):
        try:
            super().handle_one_request()
        except OSError as e:
            sys.stderr.write('client gone: %s\n' % e)
            self.close_connection = True

    do_GET = do_POST = do_HEAD = answer


if __name__ == '__main__':
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get('MILETO_PROXY_PORT', 3128))
    cert_for(LICENCE_HOST)
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
