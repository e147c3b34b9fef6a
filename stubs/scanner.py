#!/usr/bin/env python3
"""Stand-in for the serial barcode scanner that BarcodeLibrary talks to.

It serves a pseudo-terminal, linked at the path given at start (the name to type as Device
Port), and answers each frame the library sends as the library's parsing expects. Its scans
come from a text file, one a line: a code-type number and the code, stamped with its own
clock at start. It prints one line for each frame it handled.

    python3 stubs/scanner.py /tmp/scanner stubs/scans.txt

Mono needs stubs/serialline.so preloaded to open the pseudo-terminal as a serial port.
"""
import datetime
import os
import pty
import select
import signal
import sys
import tty

ACK = 6
NAK = 0x15


def crc16(data):
    """The scanner's check word: reflected polynomial 0xA001, initial 0xFFFF, complemented."""
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc ^ 0xFFFF


def with_check_word(data):
    crc = crc16(data)
    return bytes(data) + bytes([crc >> 8, crc & 0xFF])


def packed_timestamp(when):
    """Packs a time into four bytes, most significant first, as ExtractPackedTimestamp reads it."""
    packed = ((when.year - 2000) | when.month << 6 | when.day << 10 | when.hour << 15
              | when.minute << 20 | when.second << 26)
    return packed.to_bytes(4, "big")


class Scanner:
    def __init__(self, scans_file):
        self.clock_offset = datetime.timedelta()
        self.parameters = {}
        self.scans = []
        with open(scans_file) as lines:
            for line in lines:
                if line.strip():
                    code_type, code = line.split()
                    self.scans.append((int(code_type), code, self.now()))

    def now(self):
        return datetime.datetime.now().replace(microsecond=0) + self.clock_offset

    def answer(self, frame):
        """Returns the reply to one frame and a line that tells what was done."""
        if len(frame) < 5 or crc16(frame[:-2]) != int.from_bytes(frame[-2:], "big"):
            return bytes([NAK]), "wrong check word: NAK"
        command = frame[0]
        if command == 0x01:
            serial = bytes([0x00, 0x00, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC])
            body = bytes([ACK, command, 17, 0]) + serial + b"STAND-IN"
            return with_check_word(body), "interrogate"
        if command == 0x07:
            records = b""
            for code_type, code, stamp in self.scans:
                record = bytes([code_type]) + code.encode("ascii") + packed_timestamp(stamp)
                records += bytes([len(record)]) + record
            header = bytes([ACK, command, len(self.scans) >> 8, len(self.scans) & 0xFF, 0, 0, 0, 0, 0, 0])
            trailer = bytes(8)
            return with_check_word(header + records + trailer), "get barcodes: %d sent" % len(self.scans)
        if command == 0x02:
            self.scans = []
            return with_check_word([ACK, command, 0]), "clear barcodes"
        if command == 0x09:
            second, minute, hour, day, month, year = frame[3:9]
            new_time = datetime.datetime(2000 + year, month, day, hour, minute, second)
            self.clock_offset = new_time - datetime.datetime.now().replace(microsecond=0)
            return with_check_word([ACK, command, 0]), "set time: %s" % new_time
        if command == 0x0A:
            now = self.now()
            body = [ACK, command, 6, now.second, now.minute, now.hour, now.day, now.month, now.year - 2000]
            return with_check_word(body), "get time: %s" % now
        if command == 0x03:
            self.parameters[frame[3]] = frame[4]
            return with_check_word([ACK, command, 0]), "set parameter %d to %d" % (frame[3], frame[4])
        if command == 0x04:
            self.parameters = {}
            return with_check_word([ACK, command, 0]), "factory defaults"
        if command == 0x05:
            return with_check_word([ACK, command, 0]), "power down"
        return bytes([NAK]), "unknown command %d: NAK" % command


def read_frame(master):
    """Reads one frame: the bytes of one write, ended by a short silence on the line."""
    frame = os.read(master, 7000)
    while select.select([master], [], [], 0.05)[0]:
        frame += os.read(master, 7000)
    return frame


def main():
    if len(sys.argv) != 3:
        sys.exit("usage: scanner.py PORT_PATH SCANS_FILE")
    port_path, scans_file = sys.argv[1], sys.argv[2]
    signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))
    scanner = Scanner(scans_file)
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(port_path):
        os.remove(port_path)
    os.symlink(os.ttyname(slave), port_path)
    print("scanner stand-in on %s (%s), %d scans" % (port_path, os.ttyname(slave), len(scanner.scans)), flush=True)
    try:
        while True:
            frame = read_frame(master)
            reply, told = scanner.answer(frame)
            os.write(master, reply)
            print("frame %s: %s" % (frame.hex(" "), told), flush=True)
    finally:
        os.remove(port_path)


if __name__ == "__main__":
    main()
