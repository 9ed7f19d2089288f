#!/usr/bin/env python3
"""Stand-in for the two-channel measuring headset (a device that can't be had here).

Serial side: a pseudo-terminal linked as /dev/ttyUSB<n> that speaks the text protocol the
program's serial device class reads. BLE side: a TCP listener that the BLE radio stand-in
(stubs/WinRT) connects to; every notification goes out as one length byte, four zero bytes and
the binary packet. Both stream, while capturing, data computed from a generated two-channel
EEG-like signal: alpha whose frequency steps through 10, 9, 7.8, 11 and 12.5 Hz, with theta,
beta and noise. The device applies the gain (G:), the equalizer (Q:) and the border (F1:/F2:).

    python3 headset.py [--serial N] [--ble PORT]

It prints "serial /dev/ttyUSB<n>" and "ble 127.0.0.1:<port>" when ready and "< <line>" for each
command it gets, and removes the link when it ends (SIGTERM, SIGINT, or the end of its input
when that is a pipe).
"""
import argparse, math, os, random, select, signal, socket, stat, sys, time, tty

FPS10 = 0x355                      # frames per 10 s: one sample every 11.72 ms
DT = 10.0 / FPS10
UV_PER_COUNT = [1, 0.08192, 0.04096, 0.02048, 0.01024, 0.00512, 0.00256, 0.00128]
CENTER = 32767
BANDS = [(1, 4), (4, 7), (7, 9), (9, 12), (12, 15), (15, 27)]    # delta .. beta, end exclusive
ALPHA_STEPS = [10.0, 9.0, 7.8, 11.0, 12.5]                         # Hz, 6 s each


class Device:
    def __init__(self):
        self.gain = 4
        self.eq = [0] * 27
        self.border = 50
        self.capturing = False
        self.keepalive = 0.0
        self.t0 = time.monotonic()
        self.n = 0                          # samples sent since the capture started
        self.history = ([], [])
        self.phase = [0.0, 0.0]
        self.rng = random.Random(7)

    def command(self, line, now):
        """Applies one command line; returns reply lines. Each line is shown on the output."""
        if line:
            print('<', line, flush=True)
        head, _, arg = line.partition(':')
        if head == 'I':
            return ['I:FPS10:%04X' % FPS10] if arg.startswith('F') else ['I:M7 headset stand-in']
        if head == 'V':
            return [self.battery()]
        if head == 'G' and arg.isdigit():
            self.gain = min(7, int(arg))
        elif head.startswith('Q'):
            start = int(head[1:] or 0) * 6 if len(head) > 1 else 0
            for i in range(len(arg) // 2):
                if start + i < 27:
                    self.eq[start + i] = int(arg[2 * i:2 * i + 2], 16) - (256 if arg[2 * i] >= '8' else 0)
        elif head in ('F1', 'F2'):
            self.border = int(arg, 16)
        elif head == 'C':
            if arg in ('2', '5'):
                if not self.capturing:
                    self.capturing, self.t0, self.n, self.history = True, now, 0, ([], [])
                self.keepalive = now
            elif arg == '0':
                self.capturing = False
        return []

    def battery(self):
        minutes = (time.monotonic() - self.t0) / 60
        return 'V:%04X:%02X' % (3700, max(1, 5 - int(minutes // 20)))

    def sample(self):
        """The next sample of both channels in µV."""
        t = self.n * DT
        alpha = ALPHA_STEPS[int(t // 6) % len(ALPHA_STEPS)]
        out = []
        for ch in range(2):
            self.phase[ch] += 2 * math.pi * alpha * DT
            uv = (30 - 8 * ch) * math.sin(self.phase[ch] + ch) + 8 * math.sin(2 * math.pi * 5 * t + ch) \
                + 4 * math.sin(2 * math.pi * 20 * t) + self.rng.gauss(0, 4)
            self.history[ch].append(uv)
            del self.history[ch][:-256]
            out.append(uv)
        self.n += 1
        return out

    def counts(self, uv):
        return max(0, min(0xFFFF, int(round(uv / UV_PER_COUNT[self.gain])) + CENTER))

    def amplitude(self, ch, hz, length=128):
        """Windowed DFT amplitude in µV at hz over the last samples, after the equalizer."""
        x = self.history[ch][-length:]
        if len(x) < 16:
            return 0.0
        w = [0.5 - 0.5 * math.cos(2 * math.pi * i / (len(x) - 1)) for i in range(len(x))]
        re = sum(v * wi * math.cos(2 * math.pi * hz * i * DT) for i, (v, wi) in enumerate(zip(x, w)))
        im = sum(v * wi * math.sin(2 * math.pi * hz * i * DT) for i, (v, wi) in enumerate(zip(x, w)))
        return 2 * math.hypot(re, im) / sum(w)

    def spectrum(self, ch):
        """Bins 0..26 (0 unused), 7 band values and the top Hz times 10, all after the equalizer."""
        bins = [0.0] + [self.amplitude(ch, hz) * 2 ** (self.eq[hz] / 4) for hz in range(1, 27)]
        bands = [sum(bins[lo:hi]) / (hi - lo) for lo, hi in BANDS]
        bands.append(self.amplitude(ch, 7.8) * 2 ** (self.eq[8] / 4))
        # the peak to 0.1 Hz: a coarse search in 0.5 Hz steps, then refined around it
        _, coarse = max((self.amplitude(ch, f / 10, 256), f) for f in range(40, 261, 5))
        peak, top = max((self.amplitude(ch, f / 10, 256), f) for f in range(max(40, coarse - 5), min(260, coarse + 5) + 1))
        return bins, bands, (top if peak * 10 > self.border else 0)


def encode(bins, bands):
    """A factor cf (sent as cf-1) and one byte per value, value * 10 = byte * cf."""
    cf = max(1, math.ceil(max(bins + bands) * 10 / 255))
    return cf, [[min(255, int(round(v * 10 / cf))) for v in values] for values in (bins, bands)]


def serial_frames(dev):
    lines = []
    for ch in range(2):
        bins, bands, top = dev.spectrum(ch)
        cf, (b, a) = encode(bins, bands)
        lines.append('F%d:%02X:%s' % (ch + 1, cf - 1, ''.join('%02X' % v for v in b)))
        lines.append('A:' + ''.join('%02X' % v for v in a))
        lines.append('T:%02X' % top)
    return lines


def ble_frames(dev):
    packets = []
    for ch in range(2):
        bins, bands, top = dev.spectrum(ch)
        cf, (b, a) = encode(bins, bands)
        packets.append(bytes([ord('A'), ord('1') + ch, ord(':'), cf - 1] + a + [top]))
        packets.append(bytes([ord('F')] + b[1:14] + [0, 0]))
    return packets


def ble_eeg(dev, block):
    """Twelve 10-bit samples, high bit first: six of channel 1, then six of channel 2."""
    bits = 0
    for ch in range(2):
        for s in block:
            bits = bits << 10 | dev.counts(s[ch]) >> 6
    return bytes([ord('E')]) + bits.to_bytes(15, 'big')


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('--serial', type=int, help='link /dev/ttyUSB<N> (default: first free)')
    ap.add_argument('--no-serial', action='store_true')
    ap.add_argument('--ble', type=int, help='listen for the BLE radio stand-in on 127.0.0.1:PORT (0: any)')
    args = ap.parse_args()

    link = master = None
    if not args.no_serial:
        n = args.serial if args.serial is not None else next(i for i in range(100) if not os.path.lexists('/dev/ttyUSB%d' % i))
        link = '/dev/ttyUSB%d' % n
        master, slave = os.openpty()
        tty.setraw(slave)
        if os.path.lexists(link):
            os.unlink(link)
        os.symlink(os.ttyname(slave), link)
        print('serial', link, flush=True)
    server = None
    if args.ble is not None:
        server = socket.socket()
        server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        server.bind(('127.0.0.1', args.ble))
        server.listen(1)
        print('ble 127.0.0.1:%d' % server.getsockname()[1], flush=True)

    def stop(*_):
        if link and os.path.islink(link):
            os.unlink(link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    # started with a pipe as input (as the tests do), the end of that input ends it too
    watch_stdin = sys.stdin if stat.S_ISFIFO(os.fstat(0).st_mode) else None
    serial_dev, ble_dev = Device(), Device()
    client, serial_buf, ble_buf, eeg_block = None, b'', b'', []
    try:
        while True:
            now = time.monotonic()
            waits = [f for f in (master, server, client, watch_stdin) if f is not None]
            ready, _, _ = select.select(waits, [], [], 0.002)
            if watch_stdin in ready and not os.read(0, 1024):
                break
            if master in ready:
                serial_buf += os.read(master, 4096)
                *lines, serial_buf = serial_buf.split(b'\n')
                for line in lines:
                    for reply in serial_dev.command(line.decode('ascii', 'replace').strip(), now):
                        os.write(master, (reply + '\r\n').encode())
            if server in ready:
                if client:
                    client.close()
                client, _ = server.accept()
                ble_buf, ble_dev = b'', Device()
            elif client in ready:
                data = client.recv(4096)
                if not data:
                    client.close()
                    client = None
                ble_buf += data
                *lines, ble_buf = ble_buf.split(b'\n')
                for line in lines:
                    ble_dev.command(line.decode('ascii', 'replace').strip()[4:], now)

            for dev in (serial_dev, ble_dev):
                if dev.capturing and now - dev.keepalive > 6:
                    dev.capturing = False
            # serial: one line a write
            while serial_dev.capturing and serial_dev.n < (now - serial_dev.t0) / DT:
                s = serial_dev.sample()
                out = ['E:%04X:%04X' % (serial_dev.counts(s[0]), serial_dev.counts(s[1]))]
                if serial_dev.n % 43 == 0:
                    out += serial_frames(serial_dev)
                if serial_dev.n % 427 == 0:
                    out.append(serial_dev.battery())
                for line in out:
                    os.write(master, (line + '\r\n').encode())
            # BLE: one notification a packet, each behind four zero bytes
            while client and ble_dev.capturing and ble_dev.n < (now - ble_dev.t0) / DT:
                eeg_block.append(ble_dev.sample())
                packets = []
                if len(eeg_block) == 6:
                    packets.append(ble_eeg(ble_dev, eeg_block))
                    eeg_block = []
                if ble_dev.n % 43 == 0:
                    packets += ble_frames(ble_dev)
                for p in packets:
                    client.sendall(bytes([len(p) + 4]) + b'\0\0\0\0' + p)
    except (BrokenPipeError, ConnectionResetError):
        pass
    finally:
        stop()


if __name__ == '__main__':
    main()
