#!/usr/bin/env python3
"""Stand-in for a serial scale: writes a chosen model's frames into one end of a socat pseudo-terminal pair.

The till reads the other end: in the settings choose the model, port /tmp/scaleB (PortName may be a path under
Mono) and any baud rate. Under Mono on Linux 5.13+ start the till with LD_PRELOAD=<the path --ptyfix prints>.

    python3 scale.py MODEL KG [--unstable] [--port /tmp/scaleA] [--every 0.3] [--count N]
    python3 scale.py --raw 'ST,GS\\r\\n'       # send any text (e.g. a short or garbled frame)
    python3 scale.py --ptyfix                   # build ptyfix.so, print its path
    python3 scale.py --models                   # list the models

When --port is missing the socat pair /tmp/scaleA <-> /tmp/scaleB is started (and ended with the script).
"""
import argparse, os, signal, subprocess, sys, time

HERE = os.path.dirname(os.path.abspath(__file__))


def grams(kg):
    return int(round(kg * 1000))


# model -> frame(kg, stable); models marked "same" have no stable flag: a reading counts as stable when it repeats
FRAMES = {
    "TCS-15系列收银一体机": ("same", lambda kg, st: ("%.3f" % kg)[::-1] + "="),
    "麟罗ACS-PC": ("flag", lambda kg, st: "%s,GS,%+08.3fKG\r\n" % ("ST" if st else "US", kg)),
    "力度一体机": ("flag", lambda kg, st: "%s,GS,%8.3fKG\r\n" % ("ST" if st else "US", kg)),
    "PBX-OS2X": ("flag", lambda kg, st: "WT%s%s%06.3fkg NT\0" % ("S" if st else "U", "-" if kg < 0 else " ", abs(kg))),
    "大华ACS-A30AB": ("same", lambda kg, st: "%04d\n\r" % grams(kg)),
    "大华ACS-A": ("same", lambda kg, st: "%d\n\r" % grams(kg)),
    "PS1X": ("flag", lambda kg, st: "S%7.3f%s\0" % (kg, "kg" if st else "  ")),
    "建宇一体机": ("flag", lambda kg, st: "%s  %.3f  kg\n\r" % ("ST" if st else "US", kg)),
}


def ptyfix():
    so = "/tmp/ptyfix.so"
    src = os.path.join(HERE, "ptyfix.c")
    if not os.path.exists(so) or os.path.getmtime(so) < os.path.getmtime(src):
        subprocess.check_call(["gcc", "-shared", "-fPIC", "-O2", "-o", so, src, "-ldl"])
    return so


def main():
    ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    ap.add_argument("model", nargs="?")
    ap.add_argument("kg", nargs="?", type=float)
    ap.add_argument("--unstable", action="store_true")
    ap.add_argument("--raw")
    ap.add_argument("--port", default="/tmp/scaleA")
    ap.add_argument("--every", type=float, default=0.3)
    ap.add_argument("--count", type=int, default=0)
    ap.add_argument("--ptyfix", action="store_true")
    ap.add_argument("--models", action="store_true")
    a = ap.parse_args()
    if a.ptyfix:
        print(ptyfix())
        return
    if a.models:
        print("\n".join(FRAMES))
        return
    if a.raw is None and (a.model not in FRAMES or a.kg is None):
        ap.error("model (one of --models) and kg are needed")
    socat = None
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))  # so that a killed script ends its socat too
    if not os.path.exists(a.port):
        peer = a.port[:-1] + ("B" if a.port.endswith("A") else "A")
        socat = subprocess.Popen(["socat", "-d", "-d", "pty,raw,echo=0,link=" + a.port, "pty,raw,echo=0,link=" + peer],
                                 stderr=subprocess.DEVNULL)
        while not os.path.exists(a.port):
            time.sleep(0.05)
        print("socat pair %s <-> %s" % (a.port, peer), flush=True)
    try:
        with open(a.port, "wb", buffering=0) as port:
            i = 0
            while a.count == 0 or i < a.count:
                if a.raw is not None:
                    text = a.raw.encode().decode("unicode_escape")
                else:
                    kind, frame = FRAMES[a.model]
                    kg = a.kg
                    # an unstable scale: a flag model says so, the others send a weight that keeps moving
                    if a.unstable and kind == "same":
                        kg += 0.005 * (i % 2)
                    text = frame(kg, not a.unstable)
                port.write(text.encode("ascii"))
                i += 1
                time.sleep(a.every)
    except KeyboardInterrupt:
        pass
    finally:
        if socat:
            socat.terminate()


if __name__ == "__main__":
    main()
