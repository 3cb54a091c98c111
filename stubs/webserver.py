#!/usr/bin/env python3
"""Stand-in for the program's home web server (www.photo-map.example), which cannot be reached here.

The program reaches it through the http_proxy setting (no code change): every request arrives here
as a proxy request, and its URL path is answered with the file of the same path under stubs/www/
(the host name is not looked at). The net-init request (_netinit_200_00.php) is answered with the
plainest settings file. A path without a file gets 404; a POST is answered like a GET.

    python3 stubs/webserver.py [PORT]      (default 8089, on 127.0.0.1)
"""
import os
import sys
import mimetypes
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, unquote

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = unquote(urlsplit(self.path).path)
        local = os.path.normpath(os.path.join(ROOT, path.lstrip("/")))
        if os.path.isdir(local):
            local = os.path.join(local, "index.html")
        if not local.startswith(ROOT) or not os.path.isfile(local):
            self.send_error(404)
            return
        with open(local, "rb") as f:
            body = f.read()
        kind = "text/xml" if local.endswith(".php") else mimetypes.guess_type(local)[0]
        self.send_response(200)
        self.send_header("Content-Type", kind or "application/octet-stream")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        self.do_GET()

    def log_message(self, fmt, *args):
        sys.stderr.write("webserver stand-in: " + (fmt % args) + "\n")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
