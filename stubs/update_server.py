#!/usr/bin/env python3
"""Stand-in for the firmware update server (the real one is not reachable from here).

It serves the *.aaf files of one folder the way the program asks for them:
  /manager_data/update.dat  the firmware index, built at each request: a 51-byte header, then
                            84 bytes a file: its name NUL-padded to 20 bytes, then its last
                            64 bytes (its program info)
  /manager_data/NAME        that file's bytes
and 404 for anything else. The program reaches it through its proxy setting:
http_proxy=http://127.0.0.1:PORT, so the request path is the whole URL.

usage: update_server.py [--port 8000] FOLDER
"""
import argparse, glob, os
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


def index(folder):
    b = bytearray(51)
    for name in sorted(glob.glob(os.path.join(folder, '*.aaf'))):
        with open(name, 'rb') as f:
            info = f.read()[-64:]
        b += os.path.basename(name).encode()[:20].ljust(20, b'\0') + info
    return bytes(b)


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('--port', type=int, default=8000)
    ap.add_argument('folder')
    a = ap.parse_args()

    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            path = urlsplit(self.path).path
            body = None
            if path == '/manager_data/update.dat':
                body = index(a.folder)
            elif path.startswith('/manager_data/'):
                name = os.path.join(a.folder, os.path.basename(path))
                if os.path.isfile(name):
                    with open(name, 'rb') as f:
                        body = f.read()
            if body is None:
                self.send_error(404)
                return
            self.send_response(200)
            self.send_header('Content-Type', 'application/octet-stream')
            self.send_header('Content-Length', str(len(body)))
            self.end_headers()
            self.wfile.write(body)

    server = HTTPServer(('127.0.0.1', a.port), Handler)
    print('update server on 127.0.0.1:%d serving %s' % (a.port, a.folder), flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
