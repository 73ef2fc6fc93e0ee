#!/usr/bin/env python3
"""Stand-in for the flat-field light box (FBC), a device these machines lack.

Makes a pseudo-terminal in raw mode, links it at a port path that SerialPort.GetPortNames lists,
and answers the box's serial protocol: frames ": <command> <argument> #" in, lines out. It keeps
the brightness, times the exposure and the flash, prints each frame it gets and what it did, and
answers each with a "D" debug line. The link is removed when it ends.
"""
import argparse
import os
import pty
import signal
import sys
import threading
import tty

options = argparse.ArgumentParser(description=__doc__.splitlines()[0])
options.add_argument("--port", default="/dev/ttyUSB0", help="path of the port link (default /dev/ttyUSB0)")
options.add_argument("--model", default="FBC", help="model named in the answer to I (default FBC)")
options.add_argument("--version", default="1.0", help="firmware version named in the answer to V (default 1.0)")
options.add_argument("--mode", default="SerialMode", choices=["SerialMode", "AnalogMode"],
                     help="answer to P; AnalogMode is a box whose potentiometers are not at 0")
options.add_argument("--silent", action="store_true", help="answer nothing, as a box that is switched off")
args = options.parse_args()

master, slave = pty.openpty()
tty.setraw(slave)
if os.path.islink(args.port):
    os.remove(args.port)
os.symlink(os.ttyname(slave), args.port)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
write_lock = threading.Lock()
brightness = 0


def reply(line):
    with write_lock:
        os.write(master, (line + "\n").encode())
    print("  answered: " + line, flush=True)


def reply_after(milliseconds, line):
    timer = threading.Timer(milliseconds / 1000.0, reply, [line])
    timer.daemon = True
    timer.start()


def handle(words):
    global brightness
    print("frame: " + " ".join(words), flush=True)
    if args.silent:
        return
    command, argument = words[0], " ".join(words[1:])
    if command == "I":
        reply("I " + args.model)
    elif command == "V":
        reply("V " + args.version)
    elif command == "P":
        reply("P " + args.mode)
    elif command == "B":
        brightness = int(argument)
        reply("D Brightness set to %d%%" % brightness)
    elif command == "E":
        milliseconds = int(argument)
        print("  shutter open for %d ms" % milliseconds, flush=True)
        reply_after(milliseconds, "D Exposure of %d ms done" % milliseconds)
    elif command == "F":
        milliseconds = int(argument)
        print("  flash on at %d%% for %d ms" % (brightness, milliseconds), flush=True)
        reply_after(milliseconds, "D Flash of %d ms at %d%% done" % (milliseconds, brightness))
    else:
        reply("D Unknown command " + command)


print("FBC box stand-in on %s (%s): model %s, version %s, %s"
      % (args.port, os.ttyname(slave), args.model, args.version, args.mode), flush=True)
try:
    pending = b""
    while True:
        pending += os.read(master, 1024)
        while b"#" in pending:
            frame, pending = pending.split(b"#", 1)
            if b":" in frame:
                words = frame.split(b":")[-1].decode(errors="replace").split()
                if words:
                    handle(words)
except KeyboardInterrupt:
    pass
finally:
    os.remove(args.port)
