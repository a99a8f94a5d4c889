#!/usr/bin/env python3
"""Stand-in for the gate controller on a USB serial port: no device is attached here.

It opens a pseudo-terminal, links it as COMn in the working directory and lists it, with its
VID/PID, in that directory's pnp-devices.txt (read by the WMI stand-in, stubs/Management.cs); on
SIGINT or SIGTERM it removes both. It keeps its memory while it runs and answers the commands
Form1 sends, one line each, every answer ending "\\r\\n". Each line on its standard input is a
remote's code, pressed: for about 3 s it sends "RF: <code>" every 300 ms while the port is open.
"""
import argparse, os, re, select, signal, sys, threading, time, tty

parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
parser.add_argument("com", nargs="?", default="COM5", help="port name (default COM5)")
parser.add_argument("--vid-pid", default="10C4/EA60", help="USB VID/PID (default 10C4/EA60)")
parser.add_argument("--phones", type=int, default=500, help="phone capacity (default 500)")
parser.add_argument("--remotes", type=int, default=100, help="remote capacity (default 100)")
parser.add_argument("--no-remote", action="store_true", help="a board without remote support")
parser.add_argument("--no-admin", action="store_true", help="no administrator number stored")
parser.add_argument("--info", help="the reply to i in place of PHONE-n,REMOTE-m")
args = parser.parse_args()

vid, pid = args.vid_pid.upper().split("/")
line = "USB Serial Device (%s)\tUSB\\VID_%s&PID_%s\\0001\n" % (args.com, vid, pid)
phones, remotes, country = [], [], ["7"]
pressed = {"code": None, "until": 0.0}

master, slave = os.openpty()
tty.setraw(slave)
os.symlink(os.ttyname(slave), args.com)
os.close(slave)
with open("pnp-devices.txt", "a") as f:
    f.write(line)


def unplug(*_):
    os.remove(args.com)
    with open("pnp-devices.txt") as f:
        rest = [l for l in f if l != line]
    if rest:
        with open("pnp-devices.txt", "w") as f:
            f.writelines(rest)
    else:
        os.remove("pnp-devices.txt")
    sys.exit(0)


signal.signal(signal.SIGINT, unplug)
signal.signal(signal.SIGTERM, unplug)


def radio():
    for code in sys.stdin:
        if code.strip():
            pressed["code"], pressed["until"] = code.strip(), time.time() + 3


threading.Thread(target=radio, daemon=True).start()


def answer(cmd):
    """The answer lines to one command; none to a command the board does not know."""
    if cmd == "i":
        if args.info:
            return [args.info]
        return ["PHONE-%d" % args.phones + ("" if args.no_remote else ",REMOTE-%d" % args.remotes)]
    if cmd == "f":
        return ["f" + country[0]]
    if re.fullmatch(r"F\d+", cmd):
        country[0] = cmd[1:]
        return [cmd]
    kind, entry = cmd[0], cmd[1:]
    if kind in "WCDRE":
        if args.no_admin:
            return ["ADMIN"]
        memory, capacity = phones, args.phones
    elif kind in "wcdre" and not args.no_remote:
        memory, capacity = remotes, args.remotes
    else:
        return []
    op = kind.upper()
    if op == "E":
        if entry != "RASE":
            return []
        memory.clear()
        return [cmd]
    if op == "R":
        return [kind] + [kind + e for e in memory] if entry == "" else []
    if op == "W" and entry and entry not in memory and len(memory) < capacity:
        memory.append(entry)
        return [cmd]
    if op in "CD" and entry in memory:
        if op == "D":
            memory.remove(entry)
        return [cmd]
    return [kind]


poller = select.poll()
poller.register(master, select.POLLIN)
received, next_rf = b"", 0.0
while True:
    events = dict(poller.poll(100)).get(master, 0)
    if events & select.POLLHUP:
        # The port is closed: nothing is read or sent until it is opened again.
        received = b""
        time.sleep(0.05)
        continue
    if events & select.POLLIN:
        received += os.read(master, 4096)
        *lines, received = re.split(rb"[\r\n]", received)
        for cmd in lines:
            cmd = cmd.decode("ascii", "replace").strip()
            if cmd:
                os.write(master, "".join(a + "\r\n" for a in answer(cmd)).encode("ascii"))
    now = time.time()
    if pressed["code"] and now < pressed["until"] and now >= next_rf:
        os.write(master, ("RF: %s\r\n" % pressed["code"]).encode("ascii"))
        next_rf = now + 0.3
