"""Stand-in for the category service (Vars.DbnameCateUrl) and the source_md5 service
(Vars.source_md5Url), which can't be had here.

GET /category/all on the category port serves the Category list of category.json.
GET /api/<md5> on the md5 port answers {Success, Exist, Message}: Exist is whether the md5 is
one of the known values in md5.txt; a value that is not 32 hex characters gets Success false.
Usage: python3 services.py 8603 8101
"""
import json
import os
import re
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote

HERE = os.path.dirname(os.path.abspath(__file__))
MD5 = re.compile(r"[0-9a-fA-F]{32}")


with open(os.path.join(HERE, "md5.txt"), encoding="utf-8") as f:
    KNOWN_MD5 = {line.strip().lower() for line in f if line.strip()}
with open(os.path.join(HERE, "category.json"), encoding="utf-8") as f:
    CATEGORIES = f.read()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        port = self.server.server_address[1]
        if port == CATEGORY_PORT and self.path == "/category/all":
            self.answer(200, CATEGORIES)
        elif port == MD5_PORT and self.path.startswith("/api/"):
            md5 = unquote(self.path[len("/api/"):])
            if MD5.fullmatch(md5):
                exist = md5.lower() in KNOWN_MD5
                body = {"Success": True, "Exist": exist, "Message": "存在" if exist else "不存在"}
            else:
                body = {"Success": False, "Exist": False, "Message": "source_md5应为32位十六进制: " + md5}
            self.answer(200, json.dumps(body, ensure_ascii=False))
        else:
            self.answer(404, json.dumps({"Message": "not found: " + self.path}))

    def answer(self, status, text):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    CATEGORY_PORT, MD5_PORT = int(sys.argv[1]), int(sys.argv[2])
    servers = [ThreadingHTTPServer(("127.0.0.1", p), Handler) for p in (CATEGORY_PORT, MD5_PORT)]
    threading.Thread(target=servers[0].serve_forever, daemon=True).start()
    servers[1].serve_forever()
