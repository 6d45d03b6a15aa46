#!/usr/bin/env python3
"""Stand-in for the update server UniversalUpdater asks (the version file and the download).

usage: update_server.py VERSION FILE [--port N] [--rate BYTES_PER_SECOND]
Any path but /download answers the version file: three lines, VERSION, the web page and the download link.
/download answers FILE with a Content-Disposition file name; --rate slows it down (to try a cancel).
"""
import argparse, os, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

a = argparse.ArgumentParser()
a.add_argument("version")
a.add_argument("file")
a.add_argument("--port", type=int, default=80)
a.add_argument("--rate", type=int, default=0)
args = a.parse_args()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        base = "http://%s" % self.headers.get("Host", "127.0.0.1:%d" % args.port)
        if self.path.startswith("/download"):
            with open(args.file, "rb") as f:
                body = f.read()
            headers = {"Content-Type": "application/octet-stream",
                       "Content-Disposition": 'attachment; filename="%s"' % os.path.basename(args.file)}
        else:
            body = ("%s\n%s/\n%s/download\n" % (args.version, base, base)).encode()
            headers = {"Content-Type": "text/plain"}
        self.send_response(200)
        for k, v in headers.items():
            self.send_header(k, v)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        step = max(args.rate // 10, 1) if args.rate else len(body)
        for i in range(0, len(body), step):
            self.wfile.write(body[i:i + step])
            if args.rate:
                time.sleep(0.1)


ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
