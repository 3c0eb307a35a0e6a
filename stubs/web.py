#!/usr/bin/env python3
"""Stand-in for the web: a small HTTP proxy on 127.0.0.1 for the novel sites and search engines.

Usage: python3 stubs/web.py PORT, then point http_proxy (or WebRequest.DefaultWebProxy) at it.
A request for http://HOST/PATH is answered with the file stubs/www/HOST/PATH (404 when missing).
www.baidu.com/s?wd=... and www.google.com/search?q=... search the <title> of every page under
stubs/www: a page matches when its title holds every query word (site:HOST limits the host), and
each match is one result line <h3><a href="URL">TITLE</a></h3>.
"""
import mimetypes, os, re, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
ENGINES = {("www.baidu.com", "/s"): "wd", ("www.google.com", "/search"): "q"}


def search(query):
    words = query.split()
    hosts = [w[5:] for w in words if w.startswith("site:")]
    words = [w for w in words if not w.startswith("site:")]
    lines = []
    for folder, _, files in sorted(os.walk(ROOT)):
        for name in sorted(files):
            path = os.path.join(folder, name)
            host, page = os.path.relpath(path, ROOT).split(os.sep, 1)
            if not name.endswith(".html") or any(h and h != host for h in hosts):
                continue
            with open(path, encoding="utf-8") as f:
                title = re.search(r"<title>(.*?)</title>", f.read())
            if title and all(w in title.group(1) for w in words):
                lines.append('<h3><a href="http://%s/%s">%s</a></h3>' % (host, page.replace(os.sep, "/"), title.group(1)))
    return "\n".join(lines).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        engine = ENGINES.get((host, url.path))
        if engine:
            body, kind = search(" ".join(parse_qs(url.query).get(engine, [""]))), "text/html; charset=utf-8"
        else:
            path = os.path.normpath(os.path.join(ROOT, host, url.path.lstrip("/")))
            if not path.startswith(ROOT + os.sep) or not os.path.isfile(path):
                self.send_error(404)
                return
            with open(path, "rb") as f:
                body = f.read()
            kind = mimetypes.guess_type(path)[0] or "application/octet-stream"
            if kind == "text/html":
                kind += "; charset=utf-8"
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
