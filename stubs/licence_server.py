#!/usr/bin/env python3
"""Stand-in for the product's licence server, which cannot be had here.

It listens on 127.0.0.1 at the port of the ServerAddress in src/App.config and always refuses:
no key, setting or date makes it accept. Each request is logged on standard error.
  /           a plain answer, so the program sees a server
  /register   700|<message>|        (the full-version register request)
  /trialdays  700|<message>|0       (the trial-days request)
  /buynow     a plain page
"""
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

APP_CONFIG = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'src', 'App.config')

ANSWERS = {
    '/': ('text/plain', 'Licence server stand-in'),
    '/register': ('text/plain', '700|This licence server stand-in accepts no product key.|'),
    '/trialdays': ('text/plain', '700|This licence server stand-in grants no trial days.|0'),
    '/buynow': ('text/html', '<html><body><h1>Buy now</h1><p>This licence server stand-in sells nothing.</p></body></html>'),
}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        answer = ANSWERS.get(urlsplit(self.path).path)
        if answer is None:
            self.send_error(404)
            return
        content_type, body = answer
        data = body.encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', content_type + '; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def configured_port():
    for add in ET.parse(APP_CONFIG).getroot().iter('add'):
        if add.get('key') == 'ServerAddress':
            return urlsplit(add.get('value')).port


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', configured_port()), Handler)
    print('listening on 127.0.0.1:%d' % server.server_address[1], file=sys.stderr, flush=True)
    server.serve_forever()
