"""Stand-in for the maker's download site and for the internet check, reached by the program as
its HTTP proxy (http_proxy=http://127.0.0.1:PORT). It answers GET http://www.google.com/ with
200 and serves any other URL's path from the folder given, with Content-Length, at about 2 MB/s
so that a download can be watched and stopped; 404 for what it lacks. Prints the port it listens
on (0 takes a free one).
    python3 stubs/site.py FOLDER [PORT]"""
import http.server, os, sys, time, urllib.parse

class clsSiteHandler(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        objUrl = urllib.parse.urlsplit(self.path)
        if objUrl.hostname == "www.google.com":
            self.send_response(200)
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        self.path = objUrl.path
        if os.path.isfile(self.translate_path(self.path)):
            super().do_GET()
        else:
            self.send_error(404)

    def copyfile(self, source, outputfile):
        for objChunk in iter(lambda: source.read(65536), b""):
            outputfile.write(objChunk)
            time.sleep(0.03)

objServer = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0),
                                            lambda *args: clsSiteHandler(*args, directory=sys.argv[1]))
print(objServer.server_address[1], flush=True)
objServer.serve_forever()
