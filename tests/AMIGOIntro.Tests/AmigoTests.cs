/*
 * Checks the AMIGO program both by calling its entry point in-process with command-line switches
 * and by starting it under mono as a separate process. Each test instance gets a fresh temp
 * directory for output and deletes it recursively in Dispose. The /wav test walks the 44-byte WAV
 * header field by field and checks the data length against Music.Len. The /shots test opens 30
 * numbered PNGs and requires each one to hold at least two colours. The remaining tests call
 * static members of S directly and compare exact values or pixel counts.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Xunit;

// One class: the tests share the static surface S.P and Music, so they run one after another.
public class AmigoTests : IDisposable {
    static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AMIGO.exe"); // not Location: xunit runs a shadow copy
    readonly string d = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "amigo_" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() { Directory.Delete(d, true); }
    /// <summary>
    /// Reaches the program through its real entry point by reflection, so the switches go through
    /// its own argument handling.
    /// </summary>
    static void Main(params string[] args) { typeof(S).Assembly.EntryPoint.Invoke(null, new object[] { args }); }

    [Fact]
    public void WavIsStereo16Bit44kAndAsLongAsTheMusic() {
        string f = Path.Combine(d, "out.wav");
        Main("/wav", f);
        using (var r = new BinaryReader(File.OpenRead(f))) {
            Assert.Equal("RIFF", new string(r.ReadChars(4))); r.ReadInt32();
            Assert.Equal("WAVEfmt ", new string(r.ReadChars(8))); r.ReadInt32();
            Assert.Equal(1, r.ReadInt16()); Assert.Equal(2, r.ReadInt16()); Assert.Equal(44100, r.ReadInt32());
            r.ReadInt32(); r.ReadInt16(); Assert.Equal(16, r.ReadInt16());
            Assert.Equal("data", new string(r.ReadChars(4)));
            int n = r.ReadInt32();
            // A stereo 16-bit frame is 4 bytes, so n/4/44100 gives seconds, compared to 9 decimal
            // places.
            Assert.Equal(Music.Len, n / 4 / 44100.0, 9);
            // The file must be exactly the header plus the data, with nothing after it.
            Assert.Equal(44 + n, r.BaseStream.Length);
        }
    }

    [Fact]
    public void ShotsWrites30FramesWithPictures() {
        Main("/shots", d);
        Assert.True(File.Exists(Path.Combine(d, "perf.txt")));
        for (int i = 0; i < 30; i++)
            using (var b = new Bitmap(Path.Combine(d, "shot_" + i.ToString("00") + ".png"))) {
                Assert.Equal(new Size(320, 256), b.Size);
                int c = b.GetPixel(0, 0).ToArgb(), k = 0;
                while (k < 320 * 256 && b.GetPixel(k % 320, k / 320).ToArgb() == c) k++;
                Assert.True(k < 320 * 256, "shot " + i + " is one colour");
            }
    }

    [Fact]
    public void WindowRunsUntilClosed() {
        var p = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" /window") { WorkingDirectory = d, UseShellExecute = false });
        // Lasting six seconds without exiting counts as a pass; the process is then killed so it
        // does not outlive the test.
        bool ended = p.WaitForExit(6000);
        if (!ended) { p.Kill(); p.WaitForExit(); }
        Assert.False(ended, "the window ended by itself");
        Assert.False(File.Exists(Path.Combine(d, "amigo_crash.txt")), "amigo_crash.txt written");
    }

    [Fact]
    public void BuildPadsExeTo64kWithTheNfoAfterItsTag() {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "AMIgo.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        byte[] exe = File.ReadAllBytes(Exe);
        Assert.Equal(65536, exe.Length);
        string s = System.Text.Encoding.ASCII.GetString(exe);
        // Adding 8 skips the tag itself; the expected nfo text runs from there to the next NUL
        // byte.
        int start = s.LastIndexOf("JSC!NFO:") + 8;
        Assert.Equal(File.ReadAllText(Path.Combine(dir, "001_AMIgo/src/demo/AMIGO.nfo")), s.Substring(start, s.IndexOf('\0', start) - start));
    }

    [Fact]
    public void OffScreenDrawingIsClipped() {
        var spr = new Spr { W = 8, H = 8, P = new int[64] };
        for (int i = 0; i < 64; i++) spr.P[i] = unchecked((int)0xFFFFFFFF);
        S.Clear(0);
        S.Put(320, 5, 1); S.Put(-1, 5, 1); S.Put(5, 256, 1); S.Blend(-1, 0, 0xFFFFFF, 255);
        S.Line(330, -400, 5000, 600, 1); S.HLine(-1, 0, 319, 1); S.HLine(256, 0, 319, 1); S.HLine(5, 320, 900, 1);
        S.Rect(-50, 10, 50, 20, 1); S.Ball(-30, 100, 20, 0xFFFFFF); S.Tri(330, 0, 900, 50, 400, 300, 1, 1);
        S.Sprite(spr, 320, 100); S.SpriteWave(spr, -20, 100, 5, 0);
        Assert.All(S.P, c => Assert.Equal(0, c));
        S.Rect(316, 252, 100, 100, 1); S.HLine(0, -1000, 1000, 1); S.Sprite(spr, -4, -4);
        // The expected 348 is built as 16 for the 4x4 part of the rect left on screen, 320 for one
        // full row, and 16 for the visible quarter of the 8x8 sprite, less the 4 pixels where
        // sprite and row overlap.
        Assert.Equal(16 + 320 + 16 - 4, Array.FindAll(S.P, c => c != 0).Length);
    }

    [Fact]
    public void ColourMathsSaturatesPerChannel() {
        // Per channel: 0x80+0x90 clamps to 0xFF, 0xFF+0x01 stays 0xFF, and 0x10+0x20 gives 0x30.
        Assert.Equal(0xFFFF30, S.AddC(0x80FF10, 0x900120));
        // 300 clamps to 0xFF, -5 to 0x00, and 128 is 0x80.
        Assert.Equal(0xFF0080, S.Rgb(300, -5, 128));
    }

    [Fact]
    public void LerpHitsBothEnds() {
        foreach (int[] ab in new[] { new[] { 0x102030, 0xF0E0D0 }, new[] { 0xFF00FF, 0x00FF00 } }) {
            Assert.Equal(ab[0], S.Lerp(ab[0], ab[1], 0));
            Assert.Equal(ab[1], S.Lerp(ab[0], ab[1], 256));
            // With the ends swapped, a weight of 256 must land on the second argument, which here
            // is ab[0].
            Assert.Equal(ab[0], S.Lerp(ab[1], ab[0], 256));
        }
    }
}
