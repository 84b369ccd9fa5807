#!/usr/bin/env python3
"""Stand-in for the weather RSS service, which can't be reached here: serves the files of a
folder (stubs/feed by default: feed.xml, feed2.xml and the picture sun.png) on 127.0.0.1.
Usage: feedserver.py [port [folder]]"""
import functools, http.server, os, sys

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
folder = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "feed")
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=folder)
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
