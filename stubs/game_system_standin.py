#!/usr/bin/env python3
"""Stand-in for the game system (the tournament web service) and the presentation system that
HttpHandler talks to; the real service cannot be had here.

A small HTTP server on 127.0.0.1. Every POST body that is a JSON object is kept (in memory, printed
to stdout and appended to game_system_posts.log in the working folder) and answered {"status":0};
any other body is answered {"status":1}. A GET of /PATH answers the file PATH.json of
game_system_data/ next to this script (schedule.json ships: GET /schedule), or 404.

    python3 stubs/game_system_standin.py [PORT]      (default port 8090)

Point gameSystem and presentSystem in GameSystemManagerConfig.xml at http://127.0.0.1:PORT.
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

DATA_DIR = os.path.join(os.path.dirname(os.path.abspath(__file__)), "game_system_data")
LOG_FILE = "game_system_posts.log"
posts = []


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            body = json.loads(raw.decode("utf-8"))
        except ValueError:
            body = None
        if not isinstance(body, dict):
            print("POST %s not a JSON object: %r" % (self.path, raw[:200]), flush=True)
            self.reply(200, '{"status":1}')
            return
        entry = {"path": self.path, "authorization": self.headers.get("Authorization"), "body": body}
        posts.append(entry)
        line = json.dumps(entry, ensure_ascii=False)
        print("POST " + line, flush=True)
        with open(LOG_FILE, "a", encoding="utf-8") as f:
            f.write(line + "\n")
        self.reply(200, '{"status":0}')

    def do_GET(self):
        name = self.path.split("?")[0].strip("/")
        path = os.path.realpath(os.path.join(DATA_DIR, name + ".json"))
        if not name or not path.startswith(DATA_DIR + os.sep) or not os.path.isfile(path):
            self.reply(404, '{"status":1}')
            return
        with open(path, encoding="utf-8") as f:
            self.reply(200, f.read())


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8090
    print("game system stand-in on http://127.0.0.1:%d, data %s" % (port, DATA_DIR), flush=True)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
