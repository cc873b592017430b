#!/usr/bin/env python3
"""Stand-in for a miroVia device on a serial port (no real device is here).

It opens a pseudo-terminal, links its name at a path (default /dev/ttyUSB0, so that the
program lists it) and answers the program's serial protocol:
  o -> +          123 -> +          r -> 64 info bytes, then EEPROM byte 0
  e HI LO VAL -> stores VAL at EEPROM HI*256+LO, +
  p + 70 data bytes + their XOR -> + when the XOR matches (nothing otherwise)
  z -> ends the session
It prints a line per session: the EEPROM writes, the blocks taken and refused, and the MD5 of
the data taken. Mono needs stubs/ptyfix.so preloaded to open the pty.

usage: device.py [--link PATH] [--aaf FILE] [--settings N]
  --aaf FILE    report the last 64 bytes of FILE as the program info (default: 64 x 0xFF,
                a device that was never programmed)
  --settings N  EEPROM byte 0, the settings byte (default 0xFF)
"""
import argparse, hashlib, os, pty, signal, sys, tty


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('--link', default='/dev/ttyUSB0')
    ap.add_argument('--aaf')
    ap.add_argument('--settings', type=lambda s: int(s, 0), default=0xFF)
    a = ap.parse_args()
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))

    info = bytes([0xFF] * 64)
    if a.aaf:
        with open(a.aaf, 'rb') as f:
            info = f.read()[-64:]
    eeprom = bytearray([0xFF] * 512)
    eeprom[0] = a.settings

    master, slave = pty.openpty()   # the slave stays open here, so the pty outlives each session
    tty.setraw(slave)
    if os.path.lexists(a.link):
        os.remove(a.link)
    os.symlink(os.ttyname(slave), a.link)
    print('device on', a.link, '->', os.ttyname(slave), flush=True)

    def get(n):
        b = b''
        while len(b) < n:
            b += os.read(master, n - len(b))
        return b

    writes, taken, refused, data = [], 0, 0, hashlib.md5()
    try:
        while True:
            c = get(1)
            if c == b'o':
                os.write(master, b'+')
            elif c == b'1':
                if get(2) == b'23':
                    os.write(master, b'+')
            elif c == b'r':
                os.write(master, info + bytes([eeprom[0]]))
            elif c == b'e':
                hi, lo, val = get(3)
                eeprom[hi * 256 + lo] = val
                writes.append('%d=0x%02X' % (hi * 256 + lo, val))
                os.write(master, b'+')
            elif c == b'p':
                blk = get(71)
                xor = 0
                for x in blk[:70]:
                    xor ^= x
                if xor == blk[70]:
                    taken += 1
                    data.update(blk[:70])
                    os.write(master, b'+')
                else:
                    refused += 1
            elif c == b'z':
                print('session: eeprom %s; blocks taken %d, refused %d; md5 %s' % (
                    ' '.join(writes) or '-', taken, refused, data.hexdigest()), flush=True)
                writes, taken, refused, data = [], 0, 0, hashlib.md5()
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(a.link)


if __name__ == '__main__':
    main()
