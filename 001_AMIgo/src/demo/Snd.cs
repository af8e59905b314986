/*
 * Plays interleaved 16-bit stereo PCM through the Windows waveOut API, reports the playback
 * position in seconds, and writes the same samples to a WAV file. Play copies the samples into one
 * unmanaged buffer and queues it to the device in fixed-size headers. Play and Stop share the
 * static device handle, buffer and header list, so Stop must run before the next Play reuses them.
 * Ok tells Stop whether there is anything to release.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal static class Snd
{
    [DllImport("winmm.dll")]
    private static extern int waveOutOpen(out IntPtr h, int dev, ref Wfx f, IntPtr cb, IntPtr inst, int fl);
    [DllImport("winmm.dll")]
    private static extern int waveOutPrepareHeader(IntPtr h, IntPtr hdr, int sz);
    [DllImport("winmm.dll")]
    private static extern int waveOutUnprepareHeader(IntPtr h, IntPtr hdr, int sz);
    [DllImport("winmm.dll")]
    private static extern int waveOutWrite(IntPtr h, IntPtr hdr, int sz);
    [DllImport("winmm.dll")]
    private static extern int waveOutGetPosition(IntPtr h, ref Mmt t, int sz);
    [DllImport("winmm.dll")]
    private static extern int waveOutReset(IntPtr h);
    [DllImport("winmm.dll")]
    private static extern int waveOutClose(IntPtr h);

    /// <summary>
    /// The field order mirrors the waveOut buffer header layout, because the struct is marshalled
    /// byte-for-byte into unmanaged memory for the driver.
    /// </summary>
    private struct Hdr
    {
        public IntPtr data;
        public int len;
        public int rec;
        public IntPtr user;
        public int flags;
        public int loops;
        public IntPtr next;
        public IntPtr res;
    }

    private struct Mmt
    {
        public int type;
        public int a;
        public int b;
    }

    private struct Wfx
    {
        public short tag;
        public short ch;
        public int rate;
        public int bps;
        public short align;
        public short bits;
        public short cb;
    }

    private static IntPtr h;
    private static IntPtr buf;
    private static readonly List<IntPtr> hdrs = new List<IntPtr>();
    public static bool Ok;

    public static void Play(short[] d)
    {
        // This is PCM with 2 channels of 16 bits, so one frame is 4 bytes (align) and the byte
        // rate is the sample rate times 4.
        var f = new Wfx {
            tag = 1,
            ch = 2,
            rate = Syn.SR,
            bits = 16,
            align = 4,
            bps = Syn.SR * 4
        };
        // Device -1 lets Windows pick the output device. No callback is used, so completion is
        // never signalled. On failure the method returns with Ok still false.
        if (waveOutOpen(out h, -1, ref f, IntPtr.Zero, IntPtr.Zero, 0) != 0) return;
        buf = Marshal.AllocHGlobal(d.Length * 2);
        Marshal.Copy(d, 0, buf, d.Length);
        var chunk = 176400;
        var bytes = d.Length * 2;
        var hs = Marshal.SizeOf(typeof(Hdr));
        // For example, a 400000-byte buffer is queued as 176400, 176400 and 47200 bytes.
        for (var o = 0; o < bytes; o += chunk) {
            var hd = new Hdr {
                data = new IntPtr(buf.ToInt64() + o),
                len = Math.Min(chunk, bytes - o)
            };
            // Headers live in unmanaged memory because the driver keeps their pointers until Stop
            // unprepares them.
            var ph = Marshal.AllocHGlobal(hs);
            hdrs.Add(ph);
            Marshal.StructureToPtr(hd, ph, false);
            waveOutPrepareHeader(h, ph, hs);
            waveOutWrite(h, ph, hs);
        }
        Ok = true;
    }

    public static double Pos()
    {
        var t = new Mmt { type = 2 };
        waveOutGetPosition(h, ref t, Marshal.SizeOf(t));
        switch (t.type) {
            // Type 2 counts sample frames, so 88200 gives 2.0 seconds. Type 4 counts bytes at 4
            // per frame. The driver may change the type if it can't report the one asked for.
            case 2: return t.a / 44100.0;
            case 4: return t.a / 176400.0;
            default: return 0;
        }
    }

    public static void Stop()
    {
        if (!Ok) return;
        // Reset returns every queued header first, because unpreparing a header that is still
        // playing fails.
        waveOutReset(h);
        var hs = Marshal.SizeOf(typeof(Hdr));
        foreach (var ph in hdrs) {
            waveOutUnprepareHeader(h, ph, hs);
            Marshal.FreeHGlobal(ph);
        }
        hdrs.Clear();
        Marshal.FreeHGlobal(buf);
        waveOutClose(h);
        Ok = false;
    }

    public static void SaveWav(string fn, short[] d)
    {
        using (var w = new BinaryWriter(File.Create(fn))) {
            var b = d.Length * 2;
            w.Write(0x46464952u);
            // The RIFF size excludes its own 8 bytes: 36 header bytes plus the data.
            w.Write(36 + b);
            w.Write(0x45564157u);
            w.Write(0x20746d66u);
            w.Write(16);
            w.Write((short)1);
            w.Write((short)2);
            w.Write(Syn.SR);
            w.Write(Syn.SR * 4);
            w.Write((short)4);
            w.Write((short)16);
            w.Write(0x61746164u);
            w.Write(b);
            var by = new byte[b];
            // The shorts are copied as raw bytes in machine byte order, interleaved left/right as
            // given.
            Buffer.BlockCopy(d, 0, by, 0, b);
            w.Write(by);
        }
    }
}
