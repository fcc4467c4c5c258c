# Stand-in for the serial light controllers (DLC100, NOATEK, LVS): one pseudo-terminal per controller at the port BrabeNia.ini names.
"""Usage: light_controller.py INI_FILE LOG_FILE

Reads [LightManager] Type (1 DLC100, 2 NOATEK, 3 LVS; default 2) and Count (default 1) and,
for each controller n, Port from its section (LightControlDLC100_n, LightControln or
LightControlLVSn). Opens a pseudo-terminal for each and links it at that Port path. Every
command received is logged, with the reply, to stdout and LOG_FILE, and answered as the
controller would:
  DLC100  "L<ch><vv>", "A" or "E" (no terminator)   -> the command followed by '*'
  NOATEK  STX ... ETX                               -> the same frame
  LVS     a line ending in LF                        -> 0x06, except ':' commands (no reply)
Runs until killed.
"""
import configparser
import os
import pty
import select
import sys
import tty

SECTIONS = {"1": "LightControlDLC100_{}", "2": "LightControl{}", "3": "LightControlLVS{}"}
NAMES = {"1": "DLC100", "2": "NOATEK", "3": "LVS"}
STX, ETX = 0x02, 0x03


def next_command(kind, buf):
    """Splits the first complete command off buf: (command, reply, rest), or None to wait."""
    if kind == "1":
        if buf[:1] in (b"A", b"E"):
            return buf[:1], buf[:1] + b"*", buf[1:]
        if buf[:1] == b"L":
            if len(buf) < 4:
                return None
            return buf[:4], buf[:4] + b"*", buf[4:]
        return buf[:1], b"", buf[1:]
    if kind == "2":
        start = buf.find(bytes([STX]))
        if start < 0:
            return buf, b"", b""
        end = buf.find(bytes([ETX]), start)
        if end < 0:
            return None
        frame = buf[start:end + 1]
        return frame, frame, buf[end + 1:]
    end = buf.find(b"\n")
    if end < 0:
        return None
    line = buf[:end + 1]
    return line, (b"" if line.startswith(b":") else b"\x06"), buf[end + 1:]


def show(data):
    names = {STX: "<STX>", ETX: "<ETX>", 0x06: "<ACK>", 0x0D: "<CR>", 0x0A: "<LF>"}
    return "".join(names.get(b, chr(b) if 32 <= b < 127 else "<%02X>" % b) for b in data) or "(none)"


def main():
    if len(sys.argv) != 3:
        sys.exit(__doc__)
    ini = configparser.ConfigParser(interpolation=None, strict=False)
    ini.read(sys.argv[1])
    kind = ini.get("LightManager", "Type", fallback="2").strip()
    if kind not in SECTIONS:
        sys.exit("Unknown light controller type " + kind)
    count = min(max(int(ini.get("LightManager", "Count", fallback="1")), 1), 10)
    log = open(sys.argv[2], "a")

    ports = {}
    for n in range(count):
        section = SECTIONS[kind].format(n)
        link = ini.get(section, "Port")
        master, slave = pty.openpty()
        tty.setraw(slave)  # keep the slave open so the master survives the program closing the port
        if os.path.lexists(link):
            os.unlink(link)
        os.symlink(os.ttyname(slave), link)
        ports[master] = [section, b""]
        print("%s %s on %s -> %s" % (section, NAMES[kind], link, os.ttyname(slave)), flush=True)

    while True:
        ready, _, _ = select.select(list(ports), [], [])
        for master in ready:
            port = ports[master]
            port[1] += os.read(master, 1024)
            while port[1]:
                parsed = next_command(kind, port[1])
                if parsed is None:
                    break
                command, reply, port[1] = parsed
                if reply:
                    os.write(master, reply)
                line = "%s recv %s reply %s" % (port[0], show(command), show(reply))
                print(line, flush=True)
                log.write(line + "\n")
                log.flush()


if __name__ == "__main__":
    main()
