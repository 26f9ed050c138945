# Stand-in for the integrated site's API: keeps and lists who signed in until when.
import time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

users = {}


class Api(BaseHTTPRequestHandler):
    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers['Content-Length'])).decode())
        users[form['UserName'][0]] = int(time.time()) + 86400 * int(form['Days'][0])
        self.do_GET()

    def do_GET(self):
        self.send_response(200)
        self.end_headers()
        self.wfile.write(''.join('%s %d\n' % user for user in users.items()).encode())


HTTPServer(('127.0.0.1', 8090), Api).serve_forever()
