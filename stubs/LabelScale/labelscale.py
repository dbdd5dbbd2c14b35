#!/usr/bin/env python3
# Stand-in for a network label scale (条码秤), not a real device: listens on 127.0.0.1:<port> (default 4001) for the
# PLU lines that FrmScaleItem sends (GBK text, CRLF:  PLU,plu,code,name,price,type,grp,key), appends each line it
# receives to <file> (default labelscale.txt, UTF-8) and answers OK, or ERR and the reason for a malformed line.
# Usage: python3 labelscale.py [port] [file]
import socket
import sys
import threading

port = int(sys.argv[1]) if len(sys.argv) > 1 else 4001
out = sys.argv[2] if len(sys.argv) > 2 else "labelscale.txt"
lock = threading.Lock()


def check(f):
    if len(f) != 8 or f[0] != "PLU":
        return "ERR format"
    try:
        if int(f[1]) <= 0 or float(f[4]) < 0 or f[5] not in ("0", "1"):
            return "ERR value"
        int(f[6]), int(f[7])
    except ValueError:
        return "ERR value"
    return "OK"


def serve(conn):
    with conn, conn.makefile("rb") as rd:
        for raw in rd:
            line = raw.decode("gbk", "replace").rstrip("\r\n")
            with lock, open(out, "a", encoding="utf-8") as f:
                f.write(line + "\n")
            answer = check(line.split(","))
            print("<- " + line + " -> " + answer, flush=True)
            conn.sendall((answer + "\r\n").encode("gbk"))


srv = socket.socket()
srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
srv.bind(("127.0.0.1", port))
srv.listen(5)
print("LabelScale listening on 127.0.0.1:%d, writing %s" % (port, out), flush=True)
while True:
    c, _ = srv.accept()
    threading.Thread(target=serve, args=(c,), daemon=True).start()
