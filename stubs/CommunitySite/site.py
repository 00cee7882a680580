#!/usr/bin/env python3
# Stands in for the community template site (thwack): the feed at
# http://thwack.com/productfeeds/contentlibrary.aspx and the download form at
# https://thwack.api.valtemex.com/api/downloadfromproduct.ashx, reached as the program's HTTP proxy.
# The feed is built from feed.json and the script files in templates/.
import http.server, json, os, ssl, sys, threading
from email.utils import formatdate
from urllib.parse import urlsplit, parse_qs
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
FEED_HOST, API_HOST = 'thwack.com', 'thwack.api.valtemex.com'


def load():
    with open(os.path.join(HERE, 'feed.json'), encoding='utf-8') as f:
        return json.load(f)


def script_text(item):
    with open(os.path.join(HERE, 'templates', item['file']), encoding='utf-8') as f:
        return f.read().replace('\r\n', '\n').replace('\n', '\r\n').encode('utf-8')


def feed(site):
    out = ['<?xml version="1.0" encoding="utf-8"?>', '<rss version="2.0"><channel><title>Config change templates</title>']
    for item in site['items']:
        fid = item['downloadid']
        url = 'http://%s/files/folders/21/%d/download.aspx' % (FEED_HOST, fid)
        out.append('<item><title>%s</title><link>%s</link><pubdate>%s</pubdate><creator>%s</creator>'
                   '<downloads>%d</downloads><views>%d</views><keywords>%s</keywords>'
                   '<enclosure url="%s" length="%d" /><description>%s</description><downloadid>%d</downloadid></item>' % (
                       escape(item['title']), url, item['pubdate'], escape(item['creator']), item['downloads'], item['views'],
                       ''.join('<keyword>%s</keyword>' % escape(k) for k in item['keywords']),
                       url, len(script_text(item)), escape(item['description']), fid))
    out.append('</channel></rss>')
    return '\r\n'.join(out).encode('utf-8')


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    tls_host = None

    def reply(self, code, body, ctype='text/plain; charset=utf-8'):
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def target(self):
        parts = urlsplit(self.path)
        return (parts.hostname or self.tls_host or (self.headers.get('Host') or '').split(':')[0]), parts.path, parts.query

    def do_GET(self):
        host, path, query = self.target()
        if host == FEED_HOST and path.lower() == '/productfeeds/contentlibrary.aspx' and 'showfolder=configchangetemplates' in query:
            self.reply(200, feed(load()), 'text/xml; charset=utf-8')
        else:
            self.reply(404, b'not found')

    def do_POST(self):
        host, path, _ = self.target()
        form = parse_qs(self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('ascii'))
        if host != API_HOST or path.lower() != '/api/downloadfromproduct.ashx':
            self.reply(404, b'not found')
            return
        site = load()
        user, password = form.get('Username', [''])[0], form.get('Password', [''])[0]
        if site['accounts'].get(user) != password or not user:
            self.reply(500, b'invalid credentials')
            return
        item = next((i for i in site['items'] if str(i['downloadid']) == form.get('fileid', [''])[0]), None)
        if item is None:
            self.reply(404, b'no such file')
        else:
            self.reply(200, script_text(item))

    def do_CONNECT(self):
        host = self.path.rsplit(':', 1)[0]
        if host != API_HOST:
            self.reply(502, b'unknown host')
            return
        self.send_response(200, 'Connection Established')
        self.end_headers()
        conn = self.server.tls.wrap_socket(self.connection, server_side=True)
        self.connection, self.tls_host = conn, host
        self.rfile, self.wfile = conn.makefile('rb'), conn.makefile('wb')
        self.close_connection = False
        while not self.close_connection:
            self.handle_one_request()

    def log_message(self, fmt, *args):
        sys.stderr.write('%s\n' % (fmt % args))


def main():
    port, state = int(sys.argv[1]), sys.argv[2]
    server = http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler)
    server.daemon_threads = True
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(os.path.join(state, 'site.crt'), os.path.join(state, 'site.key'))
    print('community site stand-in on 127.0.0.1:%d' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
