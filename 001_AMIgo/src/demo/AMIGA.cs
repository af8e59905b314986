/*
 * Runs a real-time demo. Program reads its switches and then does one of three things: it writes
 * the rendered song to a WAV file, it saves a series of PNG stills with per-frame timings, or it
 * opens a window. In the window it shows Demo.Decrunch while Music.Render builds the song on a
 * background thread, and switches to Demo.Frame once playback starts. Music sequences a fixed
 * table of 26 patterns, each 64 rows, into one sample buffer through Syn calls, and keeps a
 * per-row hit mask that Age reads back for visual sync. Fnt turns ASCII glyphs into cropped
 * coverage masks, and Spr.Logo renders a shadowed, gradient-filled text outline into a pixel
 * array.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Collections.Generic;

// ---------- window ----------
internal class Win : Form {
    /// <summary>
    /// Full-screen mode covers the primary screen's bounds, borderless and topmost. Windowed mode
    /// uses a fixed 960x768 client area, which is 3x a 320x256 frame.
    /// </summary>
    public Win(bool full) {
        Text = "AMIGO - Nightbyte Group"; BackColor = Color.Black;
        // With Opaque and AllPaintingInWmPaint, WinForms does not erase the background, so nothing
        // flickers between the frames pushed through S.Present.
        SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint, true);
        if (full) {
            FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds; TopMost = true;
        } else {
            FormBorderStyle = FormBorderStyle.FixedSingle; MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen; ClientSize = new Size(960, 768);
        }
    }
    /// <summary>
    /// Escape closes the window, which makes w.Created false and ends the loop in Run.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e) {
        if (e.KeyCode == Keys.Escape) Close();
        if (e.KeyCode == Keys.H) Demo.Nfo = !Demo.Nfo;
    }
}

internal static class Program {
    [DllImport("user32.dll")] static extern IntPtr GetDC(IntPtr h);
    [DllImport("user32.dll")] static extern bool SetProcessDPIAware();
    [DllImport("dwmapi.dll")] static extern int DwmFlush();
    [DllImport("winmm.dll")] static extern int timeBeginPeriod(int p);

    [STAThread]
    static void Main(string[] args) {
        // Any exception from Run is written to amigo_crash.txt in the working directory instead of
        // propagating.
        try { Run(args); } catch (Exception e) { File.WriteAllText("amigo_crash.txt", e.ToString()); }
    }
    static void Run(string[] args) {
        bool full = true; string wav = null, shots = null;
        for (int i = 0; i < args.Length; i++) {
            // Switches are case-insensitive, and leading slashes or dashes are stripped, so
            // "/WINDOW" and "--window" match. "wav" and "shots" consume the next argument and are
            // ignored when it is missing.
            string s = args[i].ToLower().TrimStart('/', '-');
            if (s == "window") full = false;
            else if (s == "wav" && i + 1 < args.Length) wav = args[++i];
            else if (s == "shots" && i + 1 < args.Length) shots = args[++i];
        }
        // WAV mode renders synchronously and returns before any window or timer setup.
        if (wav != null) { Music.Render(); Snd.SaveWav(wav, Music.Out); return; }
        if (shots != null) { Shots(shots); return; }

        try { SetProcessDPIAware(); } catch { }
        // Sets the system timer resolution to 1 ms so the Thread.Sleep(15) fallback below stays
        // close to 15 ms.
        timeBeginPeriod(1);
        Demo.Init();
        // Rendering runs off the UI thread so the decrunch screen keeps animating. It publishes
        // through the volatile Done and Progress fields.
        Thread th = new Thread(Music.Render); th.IsBackground = true; th.Start();
        Win w = new Win(full);
        w.Show();
        if (full) Cursor.Hide();
        // The device context is fetched once and reused for every Present call.
        IntPtr hdc = GetDC(w.Handle);
        Stopwatch sw = Stopwatch.StartNew();
        bool play = false; bool dwm = true;
        double posCorr = 0;
        // Created is checked again after DoEvents because a key press handled there may already
        // have closed the window.
        while (w.Created) {
            Application.DoEvents();
            if (!w.Created) break;
            // Playback starts only when rendering has finished and at least 3.2 s of decrunch
            // screen have shown. Restarting sw makes t count from the first audio sample.
            if (!play && Music.Done && sw.Elapsed.TotalSeconds > 3.2) {
                Snd.Play(Music.Out); play = true; sw.Restart();
            }
            if (play) {
                double t = sw.Elapsed.TotalSeconds + posCorr;
                // Correction stops in the last 0.3 s, and also when Snd.Ok is false, so the
                // stopwatch alone carries the clock past the end of the audio.
                if (Snd.Ok && t < Music.Len - 0.3) {
                    // audio position is the truth: gently slave to it to avoid drift
                    double pm = Snd.Pos();
                    // Drift over 0.15 s snaps the clock to the audio position. Smaller drift is
                    // pulled in by 5% per frame; for example, pm=10.00 and t=9.96 adds 0.002 to
                    // posCorr.
                    if (Math.Abs(pm - t) > 0.15) posCorr = pm - sw.Elapsed.TotalSeconds;
                    else posCorr += (pm - t) * 0.05;
                    t = sw.Elapsed.TotalSeconds + posCorr;
                }
                Demo.Frame(Math.Max(0, t));
            } else {
                Demo.Decrunch(sw.Elapsed.TotalSeconds, Music.Progress);
            }
            S.Present(hdc, w.ClientSize.Width, w.ClientSize.Height);
            // DwmFlush paces the loop to the compositor. If the call throws once, it is dropped
            // for good and a 15 ms sleep paces the loop instead.
            if (dwm) { try { DwmFlush(); } catch { dwm = false; } }
            if (!dwm) Thread.Sleep(15);
        }
        Snd.Stop();
    }

    /// <summary>
    /// Saves Music.Pats+4 stills. Index -1 is the decrunch screen at 1.5 s with progress 0.6. Each
    /// pattern i is shot at (i+0.55)*7.68 s; for example, i=2 gives 19.584 s. Three more shots fall
    /// 3.5, 7 and 10.5 s past the song. Each shot renders 10 frames 1 ms apart and logs their
    /// average time.
    /// </summary>
    static void Shots(string dir) {
        Directory.CreateDirectory(dir);
        Demo.Init();
        Music.Render();
        StringWriter perf = new StringWriter();
        perf.WriteLine("scroll speed {0:0} px/s", Demo.scrollSpd);
        Bitmap bmp = new Bitmap(320, 256, PixelFormat.Format32bppRgb);
        for (int i = -1; i < Music.Pats + 3; i++) {
            double t = i < 0 ? 1.5 : (i < Music.Pats ? (i + 0.55) * Music.Row * 64 : Music.Pats * Music.Row * 64 + (i - Music.Pats + 1) * 3.5);
            Stopwatch sw = Stopwatch.StartNew();
            for (int k = 0; k < 10; k++) { if (i < 0) Demo.Decrunch(t, 0.6f); else Demo.Frame(t + k * 0.001); }
            perf.WriteLine("shot {0,2}  t={1,6:0.00}  {2,6:0.00} ms/frame", i, t, sw.Elapsed.TotalMilliseconds / 10);
            var d = bmp.LockBits(new Rectangle(0, 0, 320, 256), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            // The copy length is S.P.Length, so it must not exceed the 320*256 ints that the
            // bitmap holds.
            Marshal.Copy(S.P, 0, d.Scan0, S.P.Length); bmp.UnlockBits(d);
            bmp.Save(Path.Combine(dir, "shot_" + (i + 1).ToString("00") + ".png"), ImageFormat.Png);
        }
        File.WriteAllText(Path.Combine(dir, "perf.txt"), perf.ToString());
    }
}

// =============================================================================
// MUSIC SYSTEM
// =============================================================================
internal static class Music {
    public static short[] Out;
    public static volatile bool Done;
    public static volatile float Progress;
    /// <summary>
    /// Len counts two shorts per time step at Syn.SR, and is 0 until Render assigns Out.
    /// </summary>
    public static double Len { get { return Out == null ? 0 : Out.Length / 2.0 / Syn.SR; } }
    public static int Pats { get { return Song.Length; } }

    public const double Row = 0.12;       // 16th note at 125 bpm
    /// <summary>
    /// RowS is Row expressed in samples at 44100 per second. Age maps seconds to rows with Row, so
    /// the two must describe the same grid.
    /// </summary>
    public const int RowS = 5292;

    // mel format: note:rows
    static List<int[]> Parse(string s) {
        // Each token gives {start row, length in rows, MIDI note}, with the start being the
        // running sum of earlier lengths. The note is 12*(octave+1)+pitch class, so "A4" is
        // 12*5+9=69. Every note name needs at least two characters because nt[1] is read.
        List<int[]> l = new List<int[]>();
        int e = 0;
        foreach (string x in s.Split(' ')) {
            int c = x.IndexOf(':');
            int dur = int.Parse(x.Substring(c + 1));
            string nt = x.Substring(0, c);
            int p = "C D EF G A B".IndexOf(nt[0]);
            if (nt[1] == '#') p++;
            l.Add(new int[] { e, dur, 12 * (nt[nt.Length - 1] - '0' + 1) + p });
            e += dur;
        }
        return l;
    }

    // per pattern: chord prog idx, drum pattern, bass pattern, arp mode, pad, mel idx, octaves, transpose, fill, crash
    static readonly int[][] Song = new int[][] {
        new int[]{0,0,0,1,1,-1,0,0,0,0},
        new int[]{0,1,1,1,1,-1,0,0,0,0},
        new int[]{0,2,2,2,1,-1,0,0,1,0},
        new int[]{0,3,2,2,1,0,0,0,0,1},
        new int[]{0,3,2,2,1,1,0,0,1,0},
        new int[]{0,3,4,2,1,0,0,0,0,1},
        new int[]{0,3,4,2,1,1,0,0,1,0},
        new int[]{1,3,2,3,1,2,0,0,0,1},
        new int[]{4,3,2,3,1,3,0,0,1,0},
        new int[]{0,4,4,2,1,0,1,0,0,1},
        new int[]{0,4,4,2,1,1,1,0,1,0},
        new int[]{2,0,3,1,1,4,0,0,0,1},
        new int[]{2,1,3,1,1,5,0,0,0,0},
        new int[]{2,5,1,4,1,-1,0,2,0,0},
        new int[]{0,4,4,3,1,0,1,2,0,1},
        new int[]{0,4,4,3,1,1,1,2,1,0},
        new int[]{1,4,4,3,1,2,1,2,0,1},
        new int[]{4,4,4,3,1,3,1,2,1,0},
        new int[]{0,4,4,3,1,0,2,2,0,1},
        new int[]{0,4,4,3,1,1,2,2,1,0},
        new int[]{5,6,2,2,1,6,0,2,0,1},
        new int[]{5,6,2,2,1,7,1,2,1,0},
        new int[]{5,4,4,3,1,6,2,2,0,1},
        new int[]{5,4,4,3,1,7,2,2,1,0},
        new int[]{0,2,1,2,1,-1,0,2,0,1},
        new int[]{3,0,3,1,1,-1,0,2,0,0}
    };

    /// <summary>
    /// Each row holds four chords, one per 16-row bar, as (root semitone, quality) pairs. Quality 1
    /// gives a major third of 4 semitones; any other value gives a minor third of 3.
    /// </summary>
    static readonly int[][] Prog = new int[][] {
        new int[]{0,0, 8,1, 3,1, 10,1},
        new int[]{8,1, 10,1, 7,0, 0,0},
        new int[]{5,0, 0,0,  8,1, 7,1},
        new int[]{0,0, 0,0,  0,0, 0,0},
        new int[]{8,1, 10,1, 0,0, 7,1},
        new int[]{0,0, 10,1, 8,1, 7,1},
    };

    /// <summary>
    /// Step strings have 16 steps per bar. 'x' hits at full level, any other non-dot character hits
    /// softer, and an empty string means the part is silent. Index 5 is the build pattern, which
    /// Drums rewrites per bar.
    /// </summary>
    static readonly string[] Kik = new string[] { "", "",
        "x...x...x...x...", "x.....x...x..o..", "x...x...x...x...", "",
        "x.........x..o.." };
    static readonly string[] Sn  = new string[] { "", "", "", "....x.......x...", "....x.......x..o",
        "", "........x......o" };  // o = ghost
    static readonly string[] Hh  = new string[] { "", "..x...x...x...x.", "..x...x...x...x.", "o.x.o.x.o.x.o.xo", "oxoxoxoxoxoxoxox", "..x...x...x...x.", "xoooxoooxoooxoxo" };
    /// <summary>
    /// In bass strings, '5' adds a fifth (7 semitones), '1' adds an octave, and any other digit
    /// plays the root. A note lasts across the dots that follow it within the bar.
    /// </summary>
    static readonly string[] Bs  = new string[] { "", "0.0.0.0.0.0.0.0.", "0010001000100101", "0...............", "0.01.0150.01.051" };

    static readonly string[] Mel = new string[] {
        "A4:4 C5:2 E5:4 D5:2 C5:2 B4:2 C5:4 A4:2 C5:2 F5:6 E5:2 E5:4 G5:2 E5:2 D5:4 C5:2 D5:2 B4:8 D5:2 C5:2 B4:2 G4:2",
        "A4:4 C5:2 E5:4 A5:4 G5:2 F5:6 E5:2 C5:4 A4:4 G5:4 E5:2 C5:2 E5:4 G5:2 A5:2 B5:6 A5:2 G5:4 D5:4",
        "A5:6 G5:2 F5:4 E5:4 D5:6 E5:2 G5:4 D5:4 E5:4 G5:4 B5:4 G5:4 A5:12 E5:2 G5:2",
        "A5:4 C6:4 A5:2 G5:2 F5:4 G5:4 B5:2 D6:2 B5:4 G5:4 A5:8 E5:4 C5:4 B4:4 E5:4 G#5:4 B5:4",
        "F5:8 E5:4 D5:4 E5:12 C5:4 C5:8 A4:4 C5:4 B4:16",
        "A5:8 G5:4 F5:4 E5:8 A5:8 C6:8 A5:4 F5:4 G#5:8 B5:8",
        "E5:2 A5:2 E5:2 C5:2 A4:4 C5:2 E5:2 D5:2 G5:2 D5:2 B4:2 G4:4 B4:2 D5:2 C5:2 F5:2 C5:2 A4:2 F4:4 A4:2 C5:2 B4:2 E5:2 G#5:2 B5:2 G#5:4 E5:4",
        "A5:6 G#5:2 A5:4 C6:4 B5:6 A5:2 G5:4 D5:4 A5:6 G5:2 F5:4 C5:4 E5:4 G#5:4 B5:4 E6:4",
    };

    /// <summary>
    /// Writes one pattern's drums starting at sample p0 and ORs hit bits into Flags[pi*64+row]: 1
    /// for kick, 2 for snare, 4 for hat, and 8 on row 0 when the crash column is set.
    /// </summary>
    static void Drums(int pi, int p0) {
        int[] p = Song[pi]; int k = p[1];
        if (p[9] == 1) { Syn.Hat(p0, 1.7f, 2.2f, 0.40f); Flags[pi * 64] |= 8; }
        for (int r = 0; r < 64; r++) {
            int b = r / 16, st = r % 16, at = p0 + r * RowS; int fi = pi * 64 + r;
            string kk = Kik[k], sn = Sn[k], hh = Hh[k];
            // A fill replaces the snare line in the fourth bar only.
            if (b == 3 && p[8] == 1) sn = "....x.....x.xxxx";
            if (k == 5) {
                kk = b < 3 ? "x...x...x...x..." : "";
                // The build pattern plays snare in quarters, then eighths, then sixteenths in its
                // first three bars, with no kick in the last bar.
                sn = b == 1 ? "x.x.x.x.x.x.x.x." : (b == 0 ? "x...x...x...x..." : "xxxxxxxxxxxxxxxx");
                if (b == 3) {
                    // Three snares per row are spaced RowS/3 samples apart (0, 1764 and 3528),
                    // with level rising from 0.35 toward 0.95 across the bar.
                    for (int q = 0; q < 3; q++) Syn.Snare(at + q * RowS / 3, 0.35f + 0.6f * st / 16, 0.45f);
                    Flags[fi] |= 2; sn = "";
                }
            }
            if (kk.Length > 0 && kk[st] != '.') { Syn.Kick(at, kk[st] == 'x' ? 1f : 0.7f); Flags[fi] |= 1; }
            // In the build pattern, snare level is scaled from 0.4 up to about 0.99 across the 64
            // rows.
            if (sn.Length > 0 && sn[st] != '.') { Syn.Snare(at, (sn[st] == 'x' ? 0.75f : 0.4f) * (k == 5 ? 0.4f + 0.6f * r / 64 : 1f), 0.42f); Flags[fi] |= 2; }
            if (hh.Length > 0 && hh[st] != '.') { Syn.Hat(at, hh[st] == 'x' ? 1f : 0.55f, 70f, 0.62f); Flags[fi] |= 4; }
        }
        if (p[1] == 5) Syn.Riser(p0, RowS * 64, 0.45f);
    }

    static void Tonal(int pi, int p0) {
        int[] p = Song[pi]; int[] ch = Prog[p[0]]; int t = p[7];
        int oct = p[6];
        for (int b = 0; b < 4; b++) {
            // Chord root plus transpose is wrapped mod 12. rr folds roots 6..11 down by an octave
            // so the pad and arp voicings around MIDI 57 and 69 stay within about half an octave.
            int root = (ch[b * 2] + t) % 12; int fm = ch[b * 2 + 1] == 1 ? 4 : 3;
            int at = p0 + b * 16 * RowS;
            int rr = root >= 6 ? root - 12 : root;
            // Pattern 0 fades in bar by bar at levels 0.4, 0.55, 0.7 and 0.85.
            float intro = pi == 0 ? (0.4f + 0.15f * b) : 1f;
            if (p[4] > 0) Syn.Pad(at, RowS * 16, new int[] { 57 + rr, 57 + rr + fm, 64 + rr, 69 + rr }, 0.035f * intro);
            string bp = Bs[p[2]];
            for (int i = 0; i < bp.Length; i++) {
                char c = bp[i]; if (c == '.') continue;
                // len counts the dots after a note within the bar, and the note sounds for 80% of
                // that span.
                int len = 1; while (i + len < 16 && bp[i + len] == '.') len++;
                Syn.Bass(at + i * RowS, (int)(len * RowS * 0.8), 33 + root + (c == '5' ? 7 : (c == '1' ? 12 : 0)), 0.5f);
            }
            int[] arpc = new int[] { 69 + rr, 69 + rr + fm, 76 + rr }; int[] arpc2 = new int[] { 81 + rr, 81 + rr + fm, 88 + rr };
            for (int st = 0; st < 16; st++) {
                int at2 = at + st * RowS; int g = (b * 16 + st) / 4;
                switch (p[3]) {
                case 1: if (st == 0) Syn.Arp(at2, RowS * 16, arpc, 0.07f * intro, 0.15f, 0.78f, 0.45f, 0.5); break;
                case 2: if ("x.xx.x.xx.x.x.xx"[st] == 'x') Syn.Arp(at2, RowS * 2, arpc, 0.11f, 5f, 0.78f, 0.30f, 0.25); break;
                // Rows whose step has bit 4 set (4-7 and 12-15) use the upper-octave chord.
                case 3: Syn.Arp(at2, RowS, (st & 4) != 0 ? arpc2 : arpc, 0.10f, 8f, 0.78f, 0.25f, 0.125); break;
                // g raises the chord by one semitone every 4 rows, up to 15 semitones, while the
                // level ramps from 0.03 to about 0.11.
                case 4: Syn.Arp(at2, RowS, new int[]{69+rr+g,69+rr+fm+g,76+rr+g}, 0.03f + 0.08f * (b*16+st)/64f, 6f, 0.78f, 0.30f, 0.25); break; // climbing
                }
            }
        }
        if (p[5] < 0) return;
        int prev = -1;
        float ns = p[5] >= 4 ? 0.55f : 0.3f;
        foreach (int[] n in Parse(Mel[p[5]])) {
            int at2 = p0 + n[0] * RowS, ln = (int)(n[1] * RowS * 0.92);
            // pn carries the previous melody note, or the note itself for the first one. Each call
            // layers octave copies with their own levels under mode oct.
            int nn = n[2] + t, pn = prev < 0 ? nn : prev;
            switch (oct) {
            case 0: Syn.Lead(at2, ln, nn, pn, 0.20f, 0.35f, ns, false); break;
            case 1: Syn.Lead(at2, ln, nn, pn, 0.19f, 0.35f, ns, false); Syn.Lead(at2, ln, nn - 12, pn - 12, 0.10f, 0.65f, 0.1f, true); break;
            default: Syn.Lead(at2, ln, nn, pn, 0.17f, 0.35f, ns, false); Syn.Lead(at2, ln, nn + 12, pn + 12, 0.06f, 0.65f, 0.2f, false); Syn.Lead(at2, ln, nn - 12, pn - 12, 0.10f, 0.50f, 0.1f, true); break;
            }
            prev = nn;
        }
    }

    /// <summary>
    /// One byte of hit bits per row of the whole song. It stays empty until Render, so Age returns
    /// 9 before then.
    /// </summary>
    public static byte[] Flags = new byte[0];

    // render all patterns: drums first, then pads, bass, arps and melody, then master
    public static void Render() {
        // One pattern is 64*5292 = 338688 samples, and tail adds 4 seconds after the last pattern.
        int PL = RowS * 64, tail = 4 * Syn.SR;
        int tot = Song.Length * PL + tail;
        Syn.Init(tot);
        Flags = new byte[Song.Length * 64];
        // All drum passes run before any tonal pass. Progress climbs 0 to 0.3 during drums, 0.3 to
        // 0.9 during tonal parts, then jumps to 1.
        for (int pi = 0; pi < Song.Length; pi++) { Drums(pi, pi * PL); Progress = 0.3f * pi / Song.Length; }
        for (int pi = 0; pi < Song.Length; pi++) { Tonal(pi, pi * PL); Progress = 0.3f + 0.6f * pi / Song.Length; }
        Out = Syn.Master((Song.Length - 1) * PL, PL + tail / 2, RowS * 3);
        // Out is assigned before the volatile Done write, so the main thread never sees Done
        // without a buffer.
        Progress = 1; Done = true;
    }
    // seconds since last hit on a flag within 64 rows
    public static double Age(double t, int m) {
        // Scans back at most 64 rows from the row containing t, clamped to the last row, for any
        // row with a bit of m. It returns the seconds since that row began. For example, t=1.0 is
        // row 8, and a kick on row 4 gives 0.52. The value 9 means nothing was found.
        int r = (int)(t / Row);
        if (r < 0 || Flags.Length == 0) return 9;
        if (r >= Flags.Length) r = Flags.Length - 1;
        for (int i = r; i >= 0 && i > r - 64; i--) if ((Flags[i] & m) != 0) return t - i * Row;
        return 9;
    }
}

// =============================================================================
// FONTS: GDI+ glyph cache
// =============================================================================
class Fnt {
    public int H, Sp;
    public byte[][] G = new byte[128][];
    public int[] Wd = new int[128];
    public Fnt(string face, float size, FontStyle st, bool aa, int sp, bool mono) {
        Sp = sp;
        // Each glyph is drawn in a square cell of 2*size+8 pixels. top and bottom gather the ink
        // bounds of all glyphs, so every glyph is cropped to one shared height and baseline.
        int cell = (int)(size * 2) + 8, top = cell, bottom = 0, monoW = 0;
        int[] tmp = new int[cell * cell];
        int[] ofs = new int[128]; byte[][] tg = new byte[128][];
        using (Font f = new Font(face, size, st, GraphicsUnit.Pixel)) using (Bitmap bm = new Bitmap(cell, cell, PixelFormat.Format32bppArgb))
        using (Graphics g = Graphics.FromImage(bm)) {
            g.TextRenderingHint = aa ? TextRenderingHint.AntiAliasGridFit : TextRenderingHint.SingleBitPerPixelGridFit;
            // The monospace width is a tenth of the measured width of ten M's.
            if (mono) monoW = (int)Math.Round(g.MeasureString("MMMMMMMMMM", f, 1000, StringFormat.GenericTypographic).Width / 10);
            for (int c = 33; c < 127; c++) {
                g.Clear(Color.Black);
                // Drawing at x=cell/4 leaves room for ink that overhangs to the left of the
                // origin.
                g.DrawString(((char)c).ToString(), f, Brushes.White, cell / 4, 2, StringFormat.GenericTypographic);
                var d = bm.LockBits(new Rectangle(0, 0, cell, cell), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                Marshal.Copy(d.Scan0, tmp, 0, tmp.Length); bm.UnlockBits(d);
                byte[] gc = new byte[cell * cell]; int l = cell, r = -1;
                for (int k = 0; k < tmp.Length; k++) {
                    // The green channel of white-on-black text is the coverage value.
                    int v = (tmp[k] >> 8) & 255;
                    if (v != 0) { gc[k] = (byte)v; int x = k % cell, y = k / cell; if (x < l) l = x; if (x > r) r = x; if (y < top) top = y; if (y > bottom) bottom = y; }
                }
                // Glyphs with no ink stay null. Monospace glyphs keep a fixed origin and width;
                // proportional glyphs are cropped to their ink columns l..r.
                if (r >= 0) { tg[c] = gc; if (mono) { ofs[c] = cell / 4; Wd[c] = monoW; } else { ofs[c] = l; Wd[c] = r - l + 1; } }
            }
        }
        H = bottom - top + 1;
        for (int c = 33; c < 127; c++) if (tg[c] != null) {
            int w = Wd[c]; byte[] p = new byte[w * H];
            // Columns past the cell edge are left at zero, which matters when monoW reaches beyond
            // the cell.
            for (int y = 0; y < H; y++) for (int x = 0; x < w; x++) { int k = ofs[c] + x; if (k < cell) p[y * w + x] = tg[c][(y + top) * cell + k]; }
            G[c] = p;
        }
        // The space glyph is blank. It is also the width used for any code that has no glyph.
        Wd[32] = mono ? monoW : (int)(size / 3); G[32] = new byte[Wd[32] * H];
    }
    public int Wc(int c) { return c < 128 && G[c] != null ? Wd[c] : Wd[32]; }
    /// <summary>
    /// Spacing falls only between characters: "AB" measures Wa+Wb+Sp, and an empty string gives
    /// -Sp.
    /// </summary>
    public int Width(string s) { int w = 0; foreach (char c in s) w += Wc(c) + Sp; return w - Sp; }
}

class Spr {
    public int W, H; public int[] P;
    // bold logo with dark drop shadow, gradient fill and dark outline
    public static Spr Logo(string text, float size, FontStyle st, int[] cols) {
        FontFamily ff;
        // If the constructor throws because Arial Black cannot be found, the generic sans-serif
        // family is used.
        try { ff = new FontFamily("Arial Black"); } catch { ff = FontFamily.GenericSansSerif; }
        GraphicsPath gp = new GraphicsPath();
        gp.AddString(text, ff, (int)st, size, new PointF(0, 0), StringFormat.GenericTypographic);
        RectangleF b = gp.GetBounds();
        // Shifts the path so its ink starts at (4,3). The 12-pixel margin added to W and H leaves
        // room for the shadow offset and the outline.
        Matrix m = new Matrix(); m.Translate(4 - b.X, 3 - b.Y); gp.Transform(m);
        Spr s = new Spr(); s.W = (int)b.Width + 12; s.H = (int)b.Height + 12; s.P = new int[s.W * s.H];
        using (Bitmap bm = new Bitmap(s.W, s.H, PixelFormat.Format32bppArgb))
        using (Graphics g = Graphics.FromImage(bm)) {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The shadow is the path moved 4 right and 5 down in translucent black. It is drawn
            // first so the gradient fill covers it.
            GraphicsPath sg = (GraphicsPath)gp.Clone(); Matrix ms = new Matrix(); ms.Translate(4, 5); sg.Transform(ms);
            g.FillPath(new SolidBrush(Color.FromArgb(170, 0, 0, 0)), sg);
            LinearGradientBrush lg = new LinearGradientBrush(new RectangleF(0, 2, s.W, b.Height + 2), Color.Black, Color.White, 90);
            ColorBlend cb = new ColorBlend(cols.Length);
            // Colors are spread evenly at positions i/(n-1) with alpha forced to 255, so cols
            // needs at least two entries.
            for (int i = 0; i < cols.Length; i++) { cb.Colors[i] = Color.FromArgb(255, Color.FromArgb(cols[i])); cb.Positions[i] = (float)i / (cols.Length - 1); }
            lg.InterpolationColors = cb;
            g.FillPath(lg, gp);
            g.DrawPath(new Pen(Color.FromArgb(255, 16, 8, 48), 1.6f), gp);
            var d = bm.LockBits(new Rectangle(0, 0, s.W, s.H), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            // The finished ARGB pixels are copied row by row into P.
            Marshal.Copy(d.Scan0, s.P, 0, s.P.Length); bm.UnlockBits(d);
        }
        return s;
    }
}
