/*
 * Plays a fixed-length intro as a timeline of scenes, one per 7.68-second music pattern. Init must
 * run once before Frame. It builds every lookup table, texture, palette, point set and gradient,
 * and it reads the info text. Frame turns the time into a pattern index and a local time, then
 * calls that pattern's scene method. Each scene paints the whole 320x256 array S.P and adds text,
 * logo or flashes on top. Most arrays are shared scratch space that is refilled on every call. The
 * fire buffer and fireStep keep their contents from one frame to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

// Scene timeline of the intro: one scene per music pattern, rendered into a 320x256 buffer.
internal static class Demo
{
    /// <summary>
    /// Every pixel loop indexes the shared array as y*W+x, so W and H must match the size of S.P.
    /// </summary>
    private const int W = 320;
    private const int H = 256;
    /// <summary>
    /// Pattern length in seconds, equal to 16 beats of 0.48 s. Frame divides the time by it, so t =
    /// 20 falls in pattern 2 with 4.64 s gone.
    /// </summary>
    private const double PL = 7.68;
    private const double Beat = 0.48;
    /// <summary>
    /// Trailing spaces add width to the last entry of scx, so the last visible characters scroll
    /// fully off the left edge before the text runs out.
    /// </summary>
    private const string Scroll = "HOI ALLEMAAL!!!   SELVANEX SLAM CREW IS BACK ON THE BIG SCREEN WITH A BRAND NEW 64K INTRO CALLED  A M I G O  ...   65536 BYTES - NOT ONE BYTE MORE, NOT ONE BYTE LESS!   ...   CODE AND DESIGN BY SELVANEX, CHIPTUNE BY PAPA, COPPER BARS BY MAMA AND QUALITY CONTROL BY ZUSJE GARBENIX (SHE SAYS IT IS GOOD, SO IT IS GOOD!)   ...   NO AMIGAS WERE HARMED IN THE MAKING OF THIS DEMO - IT SECRETLY RUNS ON WINDOWS, SSSSHHH!   ...   EVERY PIXEL AND EVERY NOTE IS CALCULATED ON THE SPOT: NO SAMPLES, NO PICTURES, JUST MATHS, COPPER AND LOVE   ...   TURN THAT VOLUME UP!!!   ...   HI TO EVERYBODY AT THE PARTY - GRAB A DRINK AND ENJOY THE SHOW   ...   PSST... PRESS H FOR THE HIDDEN PART   ...   SELVANEX SLAM CREW SIGNING OFF ...   WRAP!                    ";

    static Fnt big, sml, mono;
    static Spr logo, title;
    /// <summary>
    /// Prefix sums of glyph widths: scx[i] is the pixel offset where character i starts, and
    /// scx[Scroll.Length] is the total width of the text.
    /// </summary>
    static int[] scx;
    static int[] gChrome, gGold, gCool, gPink, gWhite, gBlack;
    /// <summary>
    /// Pixels per second for the scroller, fixed in Init from the text width.
    /// </summary>
    public static double scrollSpd;
    static int[] mpal;
    /// <summary>
    /// Index of the last 1/60-second fire step simulated, so the fire advances by time and not by
    /// frame count.
    /// </summary>
    static int fireStep;
    public static bool Nfo;
    static string[] nfo;
    static int nfoX;

    /// <summary>
    /// Sine table with 1024 steps per full turn and amplitude 64. Callers mask the index with &amp;
    /// 1023, so it wraps.
    /// </summary>
    static int[] si = new int[1024];
    static int[] tex = new int[65536];
    static int[] pal = new int[256];
    /// <summary>
    /// Distance of each screen pixel from the centre (160,128), times 4. Plasma uses it for its
    /// ring term.
    /// </summary>
    static int[] rad = new int[81920];
    /// <summary>
    /// Tunnel lookups cover 640x512, twice the screen in each direction, so Tunnel can move its
    /// 320x256 window by up to 320 and 256 pixels without leaving the table.
    /// </summary>
    static int[] tunA = new int[327680];
    static int[] tunD = new int[327680];
    static int[] tunS = new int[327680];
    static int[] pcx = new int[320];
    static int[] pcy = new int[256];
    static int[] kline = new int[320];
    /// <summary>
    /// Draw order of the 64 vector balls, sorted by depth on each VBalls call.
    /// </summary>
    static int[] ord = new int[64];
    static float[] sx = new float[512];
    static float[] sy = new float[512];
    static float[] sz = new float[512];
    /// <summary>
    /// Four shapes of 64 points each, stored as x,y,z triples (192 doubles each). VBalls morphs
    /// between them.
    /// </summary>
    static double[][] shp = new double[4][];
    /// <summary>
    /// 14 glenz vertices times 3 coordinates: 8 cube corners, then 6 face centres at indices 8 to
    /// 13.
    /// </summary>
    static double[] gv = new double[42];
    static double[] bx = new double[64];
    static double[] by = new double[64];
    static double[] bz = new double[64];
    /// <summary>
    /// 24 triangles times 3 vertex indices.
    /// </summary>
    static int[] gt = new int[72];
    /// <summary>
    /// Patterns in which the scroller is visible. ScrollT adds up time only over these, so the text
    /// carries on where it stopped in the previous scroller pattern.
    /// </summary>
    static readonly int[] scrollPats = { 3, 4, 5, 6, 9, 10, 15, 17, 18, 19 };
    /// <summary>
    /// 258 rows of 320. Rows 0 to 255 are shown, and rows 256 and 257 hold the random seed line the
    /// flames grow from.
    /// </summary>
    static byte[] fire = new byte[82560];
    static byte[] hm = new byte[65536];
    static int[] fpal = new int[256];
    static int[] cm = new int[65536];
    static double[] dots = new double[4800];
    /// <summary>
    /// State of the linear congruential generator that seeds the fire.
    /// </summary>
    static uint frnd = 7u;
    static readonly string[] Greets = { "GREETINGS FLY OUT TO", "", "OPA & OMA", "ALLE VRIENDJES", "THE PIXEL PIRATES", "COPPER KIDS", "BITPLANE BANDITS", "BLITTER BOYS", "SPRITE SISTERS", "RASTER RABBITS", "VECTOR VIKINGS", "CHIP CHUMS", "TEAM KNUFFEL", "THE NEIGHBOURS", "ALL PARTY PEOPLE", "...AND YOU!" };
    static readonly string[] Who = { "SELVANEX", "code  -  design  -  big boss", "GARBENIX", "chief tester  +  moral support", "PAPA", "chiptune  +  pixel pushing", "MAMA", "gfx  +  copper  +  catering" };

    /// <summary>
    /// Order matters here. The fonts must exist before Grad reads their heights and before scx and
    /// the info text margin are measured.
    /// </summary>
    public static void Init()
    {
        // si[i] = 64*sin(i*2π/1024), so si[256] = 64 and si[768] = -64.
        for (int i = 0; i < 1024; i++) si[i] = (int)(Math.Sin(i * Math.PI / 512) * 64);
        big = new Fnt("Arial Black", 24f, FontStyle.Regular, true, 1, false);
        sml = new Fnt("Verdana", 11f, FontStyle.Bold, false, 1, false);
        mono = new Fnt("Consolas", 11f, FontStyle.Bold, false, 0, true);
        // Font gradients have one entry per glyph row, so row r of a glyph takes colour g[r].
        gChrome = Grad(big.H, 0x103080, 0x60A0FF, 0xE0F0FF, 0xFFFFFF, 0x502808, 0xC07030, 0xFFE0A0);
        gGold = Grad(big.H, 0xFFF0A0, 0xFFC020, 0xA04000, 0xFFE060, 0xFFFFFF);
        gCool = Grad(sml.H, 0xFFFFFF, 0x80FFFF, 0x2080FF);
        gPink = Grad(mono.H, 0xFFFFFF, 0xFF90E0, 0xB040FF);
        gWhite = Grad(64, 0xFFFFFF);
        gBlack = Grad(64, 0);
        logo = Spr.Logo("SELVANEX SLAM", 40f, FontStyle.Italic, new int[] { 0x102060, 0x4090FF, 0xD0E8FF, 0xFFFFFF, 0x603010, 0xD08040, 0xFFF0C0 });
        title = Spr.Logo("AMIGO", 74f, FontStyle.Regular, new int[] { 0xFFF8C0, 0xFFC020, 0xFF6000, 0x801000, 0xFFD040, 0xFFFFFF });

        // The fixed seed gives the same star field on every run.
        Random rnd = new Random(1985);
        for (int i = 0; i < 512; i++)
        {
            // Star x and y lie in -1..1 and depth in 0..1. Stars subtracts the travel and keeps
            // only the fractional part of the depth.
            sx[i] = (float)(rnd.NextDouble() * 2 - 1);
            sy[i] = (float)(rnd.NextDouble() * 2 - 1);
            sz[i] = (float)rnd.NextDouble();
        }

        // glenz cube: 8 corners, 6 raised face centres, 24 triangles
        for (int v = 0; v < 8; v++)
        {
            // Bits 0, 1 and 2 of v pick -1 or +1 for x, y and z. For example v = 5 gives (1,-1,1).
            gv[v * 3] = (v & 1) * 2 - 1;
            gv[v * 3 + 1] = (v >> 1 & 1) * 2 - 1;
            gv[v * 3 + 2] = (v >> 2 & 1) * 2 - 1;
        }
        // Four corner indices per face, listed in order around the face so that k and k+1 form an
        // edge.
        int[] faces = { 0, 2, 6, 4, 1, 5, 7, 3, 0, 4, 5, 1, 2, 3, 7, 6, 0, 1, 3, 2, 4, 6, 7, 5 };
        for (int f = 0; f < 6; f++)
        {
            for (int k = 0; k < 4; k++)
            {
                // Each face centre starts at zero and adds 0.6 times each of its four corners.
                // Face 0 (corners 0,2,6,4) ends at x = 4*(-1)*0.6 = -2.4 with y = z = 0, so the
                // centres stick out beyond the corners at ±1 and make the star shape.
                for (int c = 0; c < 3; c++) gv[(8 + f) * 3 + c] += gv[faces[f * 4 + k] * 3 + c] * 0.6;
                // Each face becomes 4 triangles, each from one edge (corner k to corner k+1) to
                // the raised centre.
                gt[(f * 4 + k) * 3] = faces[f * 4 + k];
                gt[(f * 4 + k) * 3 + 1] = faces[f * 4 + (k + 1) % 4];
                gt[(f * 4 + k) * 3 + 2] = 8 + f;
            }
        }

        // vector ball shapes: sphere, cube grid, torus, double helix
        for (int s = 0; s < 4; s++) shp[s] = new double[192];
        for (int i = 0; i < 64; i++)
        {
            // Spiral sphere: y steps evenly from near 1 to near -1, and the angle advances by the
            // golden angle (about 2.39996 rad), so the 64 points spread evenly.
            double y = 1 - (i + 0.5) / 32, r = Math.Sqrt(1 - y * y), a = i * 2.39996;
            Set(0, i, Math.Cos(a) * r, y, Math.Sin(a) * r);
            // Bits 0-1, 2-3 and 4-5 of i give a 4x4x4 grid, with each coordinate mapped from 0..3
            // to -1..1.
            Set(1, i, ((i & 3) - 1.5) / 1.5, ((i >> 2 & 3) - 1.5) / 1.5, ((i >> 4) - 1.5) / 1.5);
            // Torus: 16 steps of u around the ring times 4 steps of v around the tube gives 64
            // points.
            double u = (i & 15) * Math.PI / 8, v = (i >> 4) * Math.PI / 2;
            Set(2, i, (1 + 0.4 * Math.Cos(v)) * Math.Cos(u) * 0.8, 0.32 * Math.Sin(v), (1 + 0.4 * Math.Cos(v)) * Math.Sin(u) * 0.8);
            // h = i>>1 runs 0..31, with two points per step on opposite sides (side ±1). The angle
            // covers 4π, two full turns, while y runs from -1 to about 0.94.
            double h = i >> 1, ang = h / 32 * 4 * Math.PI, side = (i & 1) * 2 - 1;
            Set(3, i, Math.Cos(ang) * side * 0.6, h / 16 - 1, Math.Sin(ang) * side * 0.6);
        }

        // 256x256 texture: checkerboard with "JS" stamped on it
        for (int y = 0; y < 256; y++)
        {
            for (int x = 0; x < 256; x++)
            {
                // check alternates every 32 pixels in x and y. n is a xor pattern in 0..63 that is
                // added as a colour tint.
                int check = (x >> 5 ^ y >> 5) & 1, n = (x ^ y) & 63;
                tex[y * 256 + x] = unchecked((int)0xFF000000) | S.AddC(check == 0 ? 0x181060 : 0x601890, S.Rgb(n, n / 2, n * 2));
            }
        }
        // The texture goes into a bitmap so GDI+ can draw text on it, and is then copied back into
        // tex.
        using (Bitmap bmp = new Bitmap(256, 256, PixelFormat.Format32bppArgb))
        {
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, 256, 256), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(tex, 0, bd.Scan0, tex.Length);
            bmp.UnlockBits(bd);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("Arial Black", 96f, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                // The dark copy is drawn 6 px right and down first, so the gold text on top
                // appears to cast a shadow.
                g.DrawString("JS", font, new SolidBrush(Color.FromArgb(20, 0, 40)), 30f, 66f);
                g.DrawString("JS", font, new SolidBrush(Color.FromArgb(255, 210, 60)), 24f, 60f);
            }
            bd = bmp.LockBits(new Rectangle(0, 0, 256, 256), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(bd.Scan0, tex, 0, tex.Length);
            bmp.UnlockBits(bd);
        }
        // Clears the alpha byte that the bitmap round trip set, so only 24-bit colour stays in
        // tex.
        for (int i = 0; i < tex.Length; i++) tex[i] &= 0xFFFFFF;

        // tunnel lookup over a 640x512 field
        for (int y = 0; y < 512; y++)
        {
            for (int x = 0; x < 640; x++)
            {
                // Distance is measured from the middle of the 640x512 field. The +0.5 keeps d
                // above zero at the exact centre, so 4096/d never divides by zero.
                double dx = x - W, dy = y - H, d = Math.Sqrt(dx * dx + dy * dy) + 0.5;
                int i = y * 640 + x;
                // Atan2 gives -π..π, which maps to -256..256. The & 255 wraps this into one 0..255
                // texture column range, covering it twice around the circle.
                tunA[i] = (int)(Math.Atan2(dy, dx) / Math.PI * 256) & 255;
                // Depth falls off as 4096/d: d = 16 gives 256, and d = 400 gives 10.
                tunD[i] = (int)(4096 / d);
                // Shade grows with distance and is capped at 256, so the tunnel centre goes dark.
                // For example d = 100 gives 180.
                tunS[i] = Math.Min(256, (int)(d * 1.8));
            }
        }
        for (int y = 0; y < H; y++)
            for (int x = 0; x < W; x++)
                rad[y * W + x] = (int)(Math.Sqrt((x - 160) * (x - 160) + (y - 128) * (y - 128)) * 4);

        scx = new int[Scroll.Length + 1];
        // Each character advances by its glyph width plus 1 pixel of spacing.
        for (int i = 0; i < Scroll.Length; i++) scx[i + 1] = scx[i] + big.Wc(Scroll[i]) + 1;
        // Speed is set so the whole text plus one screen width passes in the 76.8 s of scroller
        // time (10 patterns x 7.68), clamped to 110..190 px/s. A text 12000 px wide gives
        // (12000+320)/76.8 ≈ 160 px/s.
        scrollSpd = Math.Max(110, Math.Min(190, (scx[Scroll.Length] + W) / (scrollPats.Length * PL)));

        // Fire palette: heat 0 is black, rising through reds and oranges to white at the top
        // indexes.
        fpal = Grad(256, 0, 0x400000, 0xC01000, 0xFF6000, 0xFFC020, 0xFFFF80, 0xFFFFFF, 0xFFFFFF);
        mpal = Grad(256, 0x000010, 0x100040, 0x2040C0, 0x40C0FF, 0xFFFFFF, 0xFFE060, 0xFF9020);

        // The same golden-angle spiral as shape 0, here with 1600 points for the dot sphere.
        for (int i = 0; i < 1600; i++)
        {
            double y = 1 - (i + 0.5) / 800, r = Math.Sqrt(1 - y * y), a = i * 2.39996;
            dots[i * 3] = Math.Cos(a) * r;
            dots[i * 3 + 1] = y;
            dots[i * 3 + 2] = Math.Sin(a) * r;
        }

        // voxel landscape: height map and shaded colour map
        for (int y = 0; y < 256; y++)
        {
            for (int x = 0; x < 256; x++)
            {
                double u = x * Math.PI / 128, v = y * Math.PI / 128;
                // Height is 100 plus four sine terms of rising frequency, with smaller amplitude
                // for the finer ones, so the terrain has large hills and small ripples.
                double h = 100 + 45 * Math.Sin(u * 2) * Math.Cos(v * 3) + 30 * Math.Sin(u * 5 + v * 2) + 14 * Math.Cos(u * 9 - v * 7) + 8 * Math.Sin(u * 17 + v * 13);
                // Clamping to 60 makes every low spot the same flat level, which the colour bands
                // below show as water.
                hm[y * 256 + x] = (byte)Math.Max(60, Math.Min(250, h));
            }
        }
        for (int i = 0; i < 65536; i++)
        {
            // slope is the difference from the previous map entry, its left neighbour. The
            // (i+65535)&65535 form wraps index 0 to the last entry instead of going negative.
            int h = hm[i], slope = h - hm[(i + 65535) & 65535];
            // Height bands: 60 or below is water, under 72 sand, under 140 grass, under 185 rock,
            // and above that snow.
            int col = h <= 60 ? 0x2050C0 : h < 72 ? 0xD0C080 : h < 140 ? 0x30A030 : h < 185 ? 0x807060 : 0xF0F0FF;
            // The shade factor is 180 + 12*slope, clamped to 60..256. A rise of 3 gives 216, and a
            // drop of 10 gives the floor of 60.
            cm[i] = S.Mul(col, Math.Max(60, Math.Min(256, 180 + slope * 12)));
        }
        // Needs the mono font already built, because the margin is measured with its space width.
        LoadNfo();
    }

    static void Set(int s, int i, double x, double y, double z)
    {
        shp[s][i * 3] = x;
        shp[s][i * 3 + 1] = y;
        shp[s][i * 3 + 2] = z;
    }

    /// <summary>
    /// Spreads n entries evenly across the colour stops. For n = 256 and 8 stops, entry 128 sits at
    /// pos ≈ 3.51, so it mixes stops 3 and 4 with weight 130. A single stop fills every entry with
    /// that colour. Math.Max(1, n-1) avoids dividing by zero when n = 1.
    /// </summary>
    static int[] Grad(int n, params int[] c)
    {
        int[] g = new int[n];
        for (int i = 0; i < n; i++)
        {
            if (c.Length < 2) g[i] = c[0];
            else
            {
                double pos = (double)i / Math.Max(1, n - 1) * (c.Length - 1);
                // Clamping k makes the last entry use the last pair with weight 256 rather than
                // reading past the end of c.
                int k = Math.Min((int)pos, c.Length - 2);
                g[i] = S.Lerp(c[k], c[k + 1], (int)((pos - k) * 256));
            }
        }
        return g;
    }

    /// <summary>
    /// Returns a new copy scaled by f, so f in 0..1 becomes a factor of 0..256. The source gradient
    /// stays as it was.
    /// </summary>
    static int[] Dim(int[] g, double f)
    {
        int[] d = new int[g.Length];
        for (int i = 0; i < g.Length; i++) d[i] = S.Mul(g[i], (int)(f * 256));
        return d;
    }

    /// <summary>
    /// h is in turns. Three cosines 120° apart give a smooth rainbow: h = 0 and v = 1 gives
    /// (255,63,63).
    /// </summary>
    static int Hue(double h, double v)
    {
        h *= 6.2832;
        return S.Rgb((int)((0.5 + 0.5 * Math.Cos(h)) * 255 * v), (int)((0.5 + 0.5 * Math.Cos(h - 2.094)) * 255 * v), (int)((0.5 + 0.5 * Math.Cos(h + 2.094)) * 255 * v));
    }

    /// <summary>
    /// Rotates in place about x, then y, then z. Changing this order changes the orientation for
    /// the same angles.
    /// </summary>
    static void Rot(ref double x, ref double y, ref double z, double ax, double ay, double az)
    {
        double c = Math.Cos(ax), s = Math.Sin(ax), n = y * c - z * s;
        z = y * s + z * c;
        y = n;
        c = Math.Cos(ay);
        s = Math.Sin(ay);
        n = x * c + z * s;
        z = -x * s + z * c;
        x = n;
        c = Math.Cos(az);
        s = Math.Sin(az);
        n = x * c - y * s;
        y = x * s + y * c;
        x = n;
    }

    public static void Frame(double t)
    {
        // t = 20 gives pattern 2 with lt = 4.64. t itself still goes to scenes whose motion should
        // run on across patterns.
        int pat = (int)(t / PL);
        double lt = t - pat * PL;
        // kick is exp(-7x) of the value Music.Age(t,1) returns: 1 at zero, about 0.25 at 0.2, and
        // about 0.03 at 0.5. Scenes use it to pump sizes and flashes.
        float kick = (float)Math.Exp(-Music.Age(t, 1) * 7);
        switch (pat)
        {
            case 0: Presents(lt); break;
            case 1: Title(lt); break;
            case 2: Build(lt, kick); break;
            case 3:
            case 4: MainScene(t, kick); break;
            case 5: GlenzScene(t, kick, false); break;
            case 6: FireScene(t, kick); break;
            case 7: PlasmaScene(t, lt, kick); break;
            case 8: RotoScene(t, lt, kick); break;
            case 9:
                Tunnel(t);
                Scroller(t, 196, 14);
                S.Flash((int)(kick * 40f));
                break;
            case 10: BallsScene(t, kick, false); break;
            case 11:
                Kefrens(t);
                Credits(lt, 0);
                break;
            case 12:
                Twister(t);
                Credits(lt, 2);
                break;
            case 13: Ready(lt, kick); break;
            case 14: BounceScene(t, kick); break;
            case 15: VoxelScene(t, kick); break;
            case 16: GlenzScene(t, kick, true); break;
            case 17: MetaScene(t, kick); break;
            case 18:
            case 19: BallsScene(t, kick, true); break;
            case 20: BobsScene(t, lt, kick); break;
            case 21: DotScene(t, lt, kick); break;
            case 22:
                Tunnel(t);
                S.Fade(170);
                Glenz(t, 160, 128, 62 * (1 + kick * 0.3));
                Combo(t, kick);
                break;
            case 23:
                Kefrens(t);
                S.Fade(150);
                VBalls(t, 160, 132, kick);
                Combo(t, kick);
                break;
            case 24:
            // 184.32 = 24*PL, so the greetings keep one local clock running across both patterns
            // 24 and 25 (15.36 s).
            case 25: GreetScene(t, t - 184.32); break;
            // Every pattern from Music.Pats onward gets time since the end of the music, so the
            // end screen starts at 0.
            default: EndScene(t - Music.Pats * PL); break;
        }
        // The info overlay is offered only while the music patterns run. After that EndScene draws
        // the text itself.
        if (Nfo && pat < Music.Pats) NfoView(t, true);
        // A flash starts each new pattern and falls from 230 to 0 over 0.25 s (lt = 0.125 gives
        // 115). Pattern 0 is skipped, as are 4, 19 and 25, which continue the scene of the pattern
        // before them.
        if (pat > 0 && pat < Music.Pats && lt < 0.25 && pat != 4 && pat != 19 && pat != 25)
            S.Flash((int)(230 * (1 - lt / 0.25)));
    }

    /// <summary>
    /// Shared overlay for the combined final scenes. The shift is sized by kick, so it is largest
    /// right after kick peaks.
    /// </summary>
    static void Combo(double t, float kick)
    {
        S.SpriteWave(logo, (W - logo.W) / 2, 6, 6, t * 4);
        S.Flash((int)(kick * 70f));
        S.Shift((int)(Math.Sin(t * 91) * kick * 4), (int)(kick * 4f));
    }

    static void BobsScene(double t, double lt, float kick)
    {
        S.Clear(8);
        for (int i = 0; i < 90; i++)
        {
            // Each of the 90 bobs is sampled 0.025 s further in the past, so the two chains form
            // trails 2.25 s long.
            double tt = t - i * 0.025;
            Glow(160 + Math.Sin(tt * 1.3) * 120 + Math.Sin(tt * 2.7) * 20, 128 + Math.Sin(tt * 1.9) * 90, 15, Hue(i / 90.0 + t * 0.2, 0.2));
            Glow(160 - Math.Sin(tt * 1.1) * 110, 128 + Math.Cos(tt * 1.6) * 95, 12, Hue(i / 90.0 + t * 0.2 + 0.5, 0.2));
        }
        string[] words = { "GARBENIX", "SAYS", "HI!", "\\o/" };
        // The word changes every 1.92 s (4 beats), so four words fill one pattern. Math.Min keeps
        // the index at 3 if lt reaches the end.
        Word(words[Math.Min(3, (int)(lt / 1.92))], kick);
    }

    /// <summary>
    /// Adds a soft disc. The weight is 256 at the centre and falls linearly with squared distance
    /// toward 0 at radius r. The (uint) casts turn negative coordinates into large values, so one
    /// compare clips both sides.
    /// </summary>
    static void Glow(double cx, double cy, int r, int col)
    {
        int[] p = S.P;
        for (int dy = -r; dy <= r; dy++)
        {
            int y = (int)cy + dy;
            if ((uint)y < H)
            {
                for (int dx = -r; dx <= r; dx++)
                {
                    int x = (int)cx + dx, d = dx * dx + dy * dy;
                    if ((uint)x < W && d < r * r)
                        p[y * W + x] = S.AddC(p[y * W + x], S.Mul(col, 256 - d * 256 / (r * r)));
                }
            }
        }
    }

    static void DotScene(double t, double lt, float kick)
    {
        Sky(0, 0x002018);
        Copper(t, 4, 0.9, 110, 128, 3);
        S.Fade(120);
        // The dot sphere turns about the y axis and then the x axis, each at its own speed.
        double c1 = Math.Cos(t * 0.6), s1 = Math.Sin(t * 0.6), c2 = Math.Cos(t * 0.41), s2 = Math.Sin(t * 0.41);
        for (int i = 0; i < 1600; i++)
        {
            double x = dots[i * 3], y = dots[i * 3 + 1], z = dots[i * 3 + 2];
            // The radius wobbles by up to 12% times (0.4 + kick) in a sine wave along y, so the
            // sphere ripples and swells on each kick.
            double wob = 1 + Math.Sin(y * 6 + t * 4) * 0.12 * (0.4 + kick);
            x *= wob;
            y *= wob;
            z *= wob;
            double n = x * c1 + z * s1;
            z = -x * s1 + z * c1;
            x = n;
            n = y * c2 - z * s2;
            z = y * s2 + z * c2;
            y = n;
            // Perspective scale 4/(z+4): z = -1 gives 1.33 (near), and z = 1 gives 0.8.
            double pz = 4 / (z + 4);
            int px = (int)(160 + x * pz * 95), py = (int)(128 + y * pz * 95);
            // Brightness runs from 250 at z = -1 to 50 at z = 1, so the far side of the sphere
            // fades.
            int b = (int)(150 - z * 100), col = S.Rgb(b / 3, b, b * 3 / 4);
            S.Put(px, py, col);
            // Dots nearer than z = -0.3 are drawn two pixels wide.
            if (z < -0.3) S.Put(px + 1, py, col);
        }
        string[] names = { "SELVANEX", "GARBENIX", "PAPA", "MAMA" };
        string w = names[Math.Min(3, (int)(lt / 1.92))];
        S.Shadow(big, w, (W - big.Width(w)) / 2, 214, gGold, gBlack);
        S.Flash((int)(kick * 40f));
    }

    /// <summary>
    /// Draws random horizontal colour bands with a status box over them. prog sets the filled part
    /// of the 164 px bar, which is full at 1.
    /// </summary>
    public static void Decrunch(double lt, float prog)
    {
        int[] p = S.P;
        // The seed changes 50 times a second, so the bands stay still for each 1/50 s and then
        // jump.
        uint seed = (uint)(lt * 50) * 2654435761u;
        int y = 0;
        while (y < H)
        {
            seed = seed * 1103515245u + 12345u;
            // Band height comes from the top 4 bits of the seed, giving 1..16 rows.
            int n = 1 + (int)(seed >> 28);
            int col = (int)(seed >> 8) & 0xF0F0F0;
            // Copies the high nibble of each channel into the low nibble, so 0xA03050 becomes
            // 0xAA3355.
            col |= col >> 4;
            for (int r = y; r < Math.Min(H, y + n); r++)
                for (int x = 0; x < W; x++) p[r * W + x] = col;
            y += n;
        }
        S.Rect(64, 100, 192, 56, 0);
        S.Center(sml, "DECRUNCHING...", 108, gWhite);
        S.Rect(76, 134, 168, 10, 0x8080A0);
        S.Rect(77, 135, 166, 8, 0);
        S.Rect(78, 136, (int)(164f * prog), 6, 0xFFFFFF);
    }

    static void Presents(double lt)
    {
        const string crew = "SELVANEX SLAM CREW";
        S.Clear(0);
        Stars(lt * 0.06, 220, false);
        // Types 6 characters per second, starting at 0.6 s, and stops at the full string length.
        int n = (int)Math.Min(crew.Length, Math.Max(0, (lt - 0.6) * 6));
        int x = (W - big.Width(crew)) / 2;
        string typed = crew.Substring(0, n);
        S.Shadow(big, typed, x, 88, gChrome, gBlack);
        // While typing goes on, a block cursor blinks 4 times a second, since (int)(lt*8)&1 flips
        // every 0.125 s.
        if (n < crew.Length && ((int)(lt * 8) & 1) == 0) S.Rect(x + big.Width(typed) + 2, 92, 10, big.H - 6, 0xFFFFFF);
        if (lt > 3.8) S.Center(sml, "p r e s e n t s", 134, Dim(gCool, Math.Min(1, (lt - 3.8) / 1.2)));
        // The value passed to S.Fade drops from 256 to 0 between 6.8 s and about 7.65 s.
        if (lt > 6.8) S.Fade((int)(256 * Math.Max(0, 1 - (lt - 6.8) / 0.85)));
    }

    static void Title(double lt)
    {
        Sky(16, 0x180030);
        Copper(lt, 7, 1.3, 70, 128, 9);
        // For the first 1.6 s the title drops in on the bounce curve. It starts fully above the
        // screen (y = -title.H) and lands at y = 50.
        double drop = lt < 1.6 ? Bounce(lt / 1.6) : 1;
        S.Sprite(title, (W - title.W) / 2, (int)(-title.H + (50 + title.H) * drop));
        if (lt > 2.4)
        {
            double f = Math.Min(1, (lt - 2.4) / 0.8);
            S.Center(sml, "a 64k intro for Windows", 178, Dim(gWhite, f));
            S.Center(sml, "(that thinks it is an Amiga)", 196, Dim(gCool, f));
        }
    }

    /// <summary>
    /// Bounce easing made of four parabola pieces of shrinking height. It gives 0 at x = 0 and
    /// exactly 1 at x = 1: (1-10.5/11)² * 7.5625 = 0.015625, and adding 0.984375 gives 1.
    /// </summary>
    static double Bounce(double x)
    {
        if (x < 4 / 11.0) return 7.5625 * x * x;
        if (x < 8 / 11.0)
        {
            x -= 6 / 11.0;
            return 7.5625 * x * x + 0.75;
        }
        if (x < 10 / 11.0)
        {
            x -= 9 / 11.0;
            return 7.5625 * x * x + 0.9375;
        }
        x -= 10.5 / 11.0;
        return 7.5625 * x * x + 0.984375;
    }

    static void Build(double lt, float kick)
    {
        S.Clear(0);
        // Star travel grows with lt², so the field speeds up through the pattern.
        Stars(lt * lt * 0.035 + lt * 0.1, 420, true);
        S.SpriteWave(logo, (W - logo.W) / 2, 100 - logo.H / 2 - (int)(kick * 8f), 4f + kick * 10f, lt * 5);
        // After 6.4 s the flash value grows by 120 per second, reaching about 150 by the end of
        // the pattern, on top of the kick flash.
        S.Flash((int)(kick * 80f + Math.Max(0, lt - 6.4) * 120));
    }

    static void MainScene(double t, float kick)
    {
        Sky(0, 0x140830);
        Stars(t * 0.12, 160, false);
        Copper(t, 6, 1.1, 34, 56, 6);
        S.SpriteWave(logo, (W - logo.W) / 2, 34, 6, t * 3.5);
        for (int x = 0; x < W; x++)
        {
            // Two rainbow lines at rows 138 and 252 move their hues in opposite directions.
            S.Put(x, 138, Hue(x / 320.0 + t * 0.5, 1));
            S.Put(x, 252, Hue(x / 320.0 - t * 0.5, 1));
        }
        Scroller(t, 178, 30);
        S.Flash((int)(kick * 36f));
    }

    static void GlenzScene(double t, float kick, bool climax)
    {
        // The climax version puts the glenz over plasma with the logo and a kick shake. The normal
        // version uses a copper sky and the scroller.
        if (climax)
        {
            Plasma(t, t * 0.07);
            S.Fade(110);
            Glenz(t, 160, 136, 64 * (1 + kick * 0.25));
            S.SpriteWave(logo, (W - logo.W) / 2, 6, 8, t * 4);
            S.Flash((int)(kick * 70f));
            S.Shift((int)(Math.Sin(t * 91) * kick * 3), (int)(kick * 3f));
            return;
        }
        Sky(24, 0x300020);
        Copper(t, 5, 0.8, 90, 110, 5);
        S.Fade(150);
        Glenz(t, 160, 100, 52 * (1 + kick * 0.2));
        Scroller(t, 200, 16);
        S.Flash((int)(kick * 30f));
    }

    static void PlasmaScene(double t, double lt, float kick)
    {
        Plasma(t, lt * 0.05);
        string[] words = { "SELVANEX", "SLAM", "CREW", "RULEZ!" };
        Word(words[Math.Min(3, (int)(lt / 1.92))], kick);
    }

    static void RotoScene(double t, double lt, float kick)
    {
        Roto(t, 1);
        string[] words = { "NOT AN", "AMIGA?", "WHO", "CARES!" };
        Word(words[Math.Min(3, (int)(lt / 1.92))], kick);
    }

    static void Word(string s, float kick)
    {
        // The word jumps up by up to 10 px on each kick.
        int y = 110 - (int)(kick * 10f);
        S.Shadow(big, s, (W - big.Width(s)) / 2, y, gGold, gBlack);
        S.Flash((int)(kick * 50f));
    }

    static void BallsScene(double t, float kick, bool climax)
    {
        if (climax)
        {
            Roto(t * 0.7, 0.6);
            S.Fade(90);
            VBalls(t, 160, 140, kick);
            S.SpriteWave(logo, (W - logo.W) / 2, 4, 6, t * 4);
            Scroller(t, 212, 10);
            S.Flash((int)(kick * 60f));
            S.Shift(0, (int)(kick * 3f));
            return;
        }
        Sky(8, 0x002030);
        Stars(t * 0.2, 200, false);
        VBalls(t, 160, 100, kick);
        Scroller(t, 200, 14);
        S.Flash((int)(kick * 30f));
    }

    static void Credits(double lt, int k)
    {
        // Each pattern shows two name/role pairs, one per half of 3.84 s. k = 0 gives Who[0..3],
        // and k = 2 gives Who[4..7].
        int half = lt < 3.84 ? 0 : 1;
        int i = (k + half) * 2;
        int dir = half == 0 ? -1 : 1;
        double ht = lt - half * PL / 2;
        // Text slides in during the first 0.5 s and out after 3.3 s. off = slide² * 330, so at ht
        // = 0 the text starts 330 px off screen.
        double slide = ht < 0.5 ? (0.5 - ht) * 2 : ht > 3.3 ? (ht - 3.3) * 2 : 0;
        int off = (int)(slide * slide * 330);
        // Name and role move in opposite directions, and the second half reverses the sides
        // because dir flips.
        S.Shadow(big, Who[i], (W - big.Width(Who[i])) / 2 + off * dir, 92, gGold, gBlack);
        S.Shadow(sml, Who[i + 1], (W - sml.Width(Who[i + 1])) / 2 - off * dir, 132, gCool, gBlack);
    }

    static void Ready(double lt, float kick)
    {
        S.Clear(0);
        Stars(lt * lt * 0.03 + lt * 0.15, 450, true);
        if (lt < 5.76)
        {
            // "GET READY" blinks on and off every 0.24 s until 5.76 s (12 beats).
            if (((int)(lt / 0.24) & 1) == 0) S.Center(big, "GET READY", 110, gGold);
        }
        else
        {
            // After that the countdown takes one beat per step: n = 0, 1, 2 show 3, 2, 1, and the
            // last beat up to 7.68 s shows GO.
            int n = (int)((lt - 5.76) / Beat);
            string s = n < 3 ? (3 - n).ToString() : "GO!!!";
            S.Center(big, s, 110, n < 3 ? gChrome : gGold);
            // Each countdown beat flashes from 120 down to 0 in a quarter beat-second, since the
            // factor of 4 empties it after 0.25 s.
            S.Flash((int)(Math.Max(0, 1 - (lt - 5.76 - n * Beat) * 4) * 120));
        }
    }

    static void BounceScene(double t, float kick)
    {
        Sky(32, 0x9030A0);
        Copper(t, 5, 1.4, 40, 70, 5);
        Floor(t, 150);
        // hop = |sin(π·t/0.96)| gives one bounce every 0.96 s (two beats). The ball touches the
        // floor when hop is 0.
        double phase = t / 0.96;
        double hop = Math.Abs(Math.Sin(Math.PI * phase));
        double ballX = 160 + Math.Sin(t * 0.9) * 100;
        double r = 34;
        double ballY = 205 - r - hop * 78;
        // The shadow ellipse is widest when the ball is low: hop 0 gives 44.2 px, and hop 1 gives
        // 27.2 px. Its height is fixed at ±8 rows.
        double sw = r * (1.3 - hop * 0.5);
        for (int dy = -8; dy <= 8; dy++)
        {
            for (int dx = (int)(-sw); dx <= sw; dx++)
            {
                double e = dx * dx / (sw * sw) + dy * dy / 64.0;
                // The shadow sits 10 px right of the ball, centred on row 206. It darkens the
                // pixels already there by a factor of 110.
                int x = (int)ballX + dx + 10, y = 206 + dy;
                if (e < 1 && (uint)x < W && (uint)y < H) S.P[y * W + x] = S.Mul(S.P[y * W + x], 110);
            }
        }
        CheckBall(ballX, ballY, r, t * 2.4);
        S.SpriteWave(logo, (W - logo.W) / 2, 8, 6, t * 4);
        S.Flash((int)(kick * 40f));
        S.Shift((int)(Math.Sin(t * 77) * kick * 4), (int)(kick * 4f));
    }

    static void GreetScene(double t, double lt)
    {
        Sky(8, 0x180028);
        Stars(t * 0.1, 220, false);
        double top = 250 - lt * 40;
        for (int i = 0; i < Greets.Length; i++)
        {
            int y = (int)(top + i * 26);
            if (y >= -30 && y <= H)
            {
                int x = (W - big.Width(Greets[i])) / 2 + (int)(Math.Sin(y * 0.04 + t * 2) * 10);
                S.Shadow(big, Greets[i], x, y, i == 0 ? gGold : gChrome, gBlack);
            }
        }
        Copper(t, 4, 1.4, 6, 10, 4);
        Copper(t + 2, 4, 1.4, 6, 245, 4);
        // The last 1.5 s of the 15.36 s greetings fade the value passed to S.Fade from 256 to 0.
        if (lt > 13.86) S.Fade((int)(256 * Math.Max(0, (15.36 - lt) / 1.5)));
    }

    static void FireScene(double t, float kick)
    {
        // The fire runs at 60 steps per second whatever the frame rate. A gap of more than 30
        // steps, or time moving backward, resets fireStep, so catch-up is capped at 30 steps.
        int step = (int)(t * 60);
        if (step - fireStep > 30 || step < fireStep) fireStep = step - 30;
        int lx = (W - logo.W) / 2, ly = 60;
        while (fireStep < step)
        {
            fireStep++;
            for (int x = 0; x < W; x++)
            {
                frnd = frnd * 1664525u + 1013904223u;
                // Seeds rows 256 and 257 (offsets 81920 and 82240) with full or zero heat. About
                // 145 in 256 generator values are hot.
                fire[81920 + x] = fire[82240 + x] = (byte)(frnd >> 24 > 110u ? 255 : 0);
            }
            // Every second row of logo pixels whose top byte is above 200 and low byte above 60 is
            // set to heat 230, so the logo feeds the flames.
            for (int y = 0; y < logo.H; y += 2)
                for (int x = 0; x < logo.W; x++)
                    if ((uint)logo.P[y * logo.W + x] >> 24 > 200u && (logo.P[y * logo.W + x] & 255) > 60)
                        fire[(ly + y) * W + lx + x] = 230;
            // Rows run 0..255 and read rows y+1 and y+2, which reach the seed rows at 256 and 257.
            // Columns 0 and 319 are never updated.
            for (int y = 0; y < H; y++)
            {
                for (int x = 1; x < 319; x++)
                {
                    int i = (y + 1) * W + x;
                    // Averages the three pixels below and the one two rows below. Multiplying by
                    // 63 and shifting by 8 divides by about 4.06, so heat cools as it rises: four
                    // neighbours at 200 give 196.
                    fire[y * W + x] = (byte)((fire[i - 1] + fire[i] + fire[i + 1] + fire[i + W]) * 63 >> 8);
                }
            }
        }
        int[] p = S.P;
        // Only the 81920 visible cells are mapped through the fire palette.
        for (int i = 0; i < 81920; i++) p[i] = fpal[fire[i]];
        S.SpriteWave(logo, lx, ly, 2f + kick * 4f, t * 6);
        Scroller(t, 196, 12);
        S.Flash((int)(kick * 30f));
    }

    static void VoxelScene(double t, float kick)
    {
        int[] p = S.P;
        Sky(0x100840, 0xFF8040);
        S.Ball(160, 112, 26, 0xFFD060);
        double camX = 128 + Math.Sin(t * 0.21) * 60;
        double camY = t * 38;
        double turn = Math.Sin(t * 0.37) * 0.6;
        double alt = 230 + Math.Sin(t * 0.8) * 25;
        // One ray per column, marched front to back. top holds the highest row drawn so far, so
        // hidden terrain is skipped, and the ray stops once it reaches row 0.
        for (int x = 0; x < W; x++)
        {
            double a = turn + (x - 160) / 320.0, sa = Math.Sin(a), ca = Math.Cos(a);
            int top = H;
            // The step grows by 1.5% of the distance each time, so far terrain is sampled more
            // sparsely up to depth 260.
            for (double z = 2; z < 260 && top > 0; z += 1 + z * 0.015)
            {
                // World coordinates wrap at 256 in both axes, so the map tiles forever as the
                // camera moves forward.
                int m = ((int)(camY + ca * z) & 255) << 8 | (int)(camX + sa * z) & 255;
                // Projects height into a screen row: altitude 230, height 100 and z = 100 give
                // 130*110/100 + 70 = 213.
                int y = (int)((alt - hm[m]) * 110 / z) + 70;
                if (y < top)
                {
                    if (y < 0) y = 0;
                    // Fog weight z²*256/67600, where 67600 = 260². It reaches full haze colour at
                    // the far limit.
                    int col = S.Lerp(cm[m], 0xE07860, (int)(z * z * 256 / 67600));
                    for (int r = y; r < top; r++) p[r * W + x] = col;
                    top = y;
                }
            }
        }
        S.SpriteWave(logo, (W - logo.W) / 2, 6, 5, t * 4);
        Scroller(t, 206, 10);
        S.Flash((int)(kick * 45f));
    }

    static void MetaScene(double t, float kick)
    {
        int[] p = S.P;
        double[] mx = new double[6], my = new double[6];
        for (int i = 0; i < 6; i++)
        {
            mx[i] = 160 + Math.Sin(t * (0.7 + i * 0.23) + i) * (90 + i * 8);
            my[i] = 118 + Math.Cos(t * (0.9 + i * 0.17) + i * 2) * (70 + i * 4);
        }
        // Each of the 6 blobs adds strength/(d²+1), and kick raises strength by up to 50%.
        double strength = 900 * (1 + kick * 0.5);
        int o = 0;
        for (int y = 0; y < H; y++)
        {
            for (int x = 0; x < W; x++, o++)
            {
                double sum = 0;
                for (int i = 0; i < 6; i++)
                {
                    double dx = x - mx[i], dy = y - my[i];
                    sum += strength / (dx * dx + dy * dy + 1);
                }
                // Sums below 4.25 index mpal at sum*60, which stays under 255. Higher sums switch
                // to a rainbow that shifts with the sum and the time.
                p[o] = sum < 4.25 ? mpal[(int)(sum * 60)] : Hue(sum * 0.06 - t * 0.5, 1);
            }
        }
        S.SpriteWave(logo, (W - logo.W) / 2, 6, 6, t * 4);
        Scroller(t, 206, 10);
        S.Flash((int)(kick * 60f));
        S.Shift((int)(Math.Sin(t * 83) * kick * 3), (int)(kick * 3f));
    }

    static void EndScene(double lt)
    {
        S.Clear(0);
        Stars(lt * 0.05, 220, false);
        if (lt < 6)
        {
            // "THE END" fades in over 1.5 s and out over the last second before 6 s. After that
            // the info text scrolls.
            double f = Math.Min(1, lt / 1.5) * Math.Min(1, 6 - lt);
            S.Center(big, "THE END", 90, Dim(gGold, f));
            S.Center(sml, "Selvanex SLAM crew - 2026", 130, Dim(gCool, f));
            return;
        }
        NfoView(lt - 6, false);
    }

    static void Sky(int top, int bottom)
    {
        int[] p = S.P;
        for (int y = 0; y < H; y++)
        {
            // Vertical gradient from top at row 0 toward bottom at the last row, with weight
            // y*256/H.
            int col = S.Lerp(top, bottom, y * 256 / H);
            int o = y * W;
            for (int x = 0; x < W; x++) p[o + x] = col;
        }
    }

    static void Stars(double tr, int n, bool streak)
    {
        for (int i = 0; i < n; i++)
        {
            double z = sz[i] - tr;
            // Keeps the fractional part of the depth, so stars wrap from near back to far. The
            // +0.03 keeps z above zero for the 70/z projection.
            z = z - Math.Floor(z) + 0.03;
            double s = 70 / z;
            int x = (int)(160 + sx[i] * s), y = (int)(128 + sy[i] * s);
            // Brightness is 300*(1.03-z), capped at 255, so far stars fade out.
            int b = (int)Math.Min(255, 300 * (1.03 - z));
            int col = S.Rgb(b, b, b);
            if (streak)
            {
                // The streak runs from the position at slightly greater depth (z+0.08) to the
                // current one, so its length grows as the star nears.
                double s2 = 70 / (z + 0.08);
                S.Line((int)(160 + sx[i] * s2), (int)(128 + sy[i] * s2), x, y, col);
            }
            else
            {
                S.Put(x, y, col);
                if (z < 0.35) S.Put(x + 1, y, col);
            }
        }
    }

    static void Copper(double t, int n, double spd, int amp, int cy, int bh)
    {
        // back bars first, front bars over them
        for (int pass = 0; pass < 2; pass++)
        {
            for (int i = 0; i < n; i++)
            {
                // Bars are spaced evenly around a cylinder. Cos > 0 marks the half facing the
                // viewer, and sin gives the row offset.
                double a = t * spd + i * 6.2832 / n;
                bool front = Math.Cos(a) > 0;
                if (front == (pass == 1))
                {
                    int y = cy + (int)(Math.Sin(a) * amp);
                    int col = Hue((double)i / n + t * 0.03, 1);
                    // Back bars are two thirds as tall and dimmed to a factor of 150.
                    int half = front ? bh : bh * 2 / 3;
                    for (int dy = -half; dy <= half; dy++)
                    {
                        // Brightness falls quadratically from the bar centre. At the centre f = 1,
                        // so front bars get a white highlight of up to (1-0.85)*1200 = 180.
                        double f = 1 - (double)(dy * dy) / ((half + 1) * (half + 1));
                        int c = S.Mul(col, (int)(f * (front ? 256 : 150)));
                        if (f > 0.85 && front) c = S.AddC(c, S.Mul(0xFFFFFF, (int)((f - 0.85) * 1200)));
                        S.HLine(y + dy, 0, 319, c);
                    }
                }
            }
        }
    }

    // time spent in scroller patterns up to t
    static double ScrollT(double t)
    {
        // For t = 40 (pattern 5), patterns 3 and 4 count in full (15.36 s) plus 40-38.4 = 1.6 s of
        // pattern 5, giving 16.96 s.
        int pat = (int)(t / PL);
        double s = 0;
        foreach (int p in scrollPats)
        {
            if (p < pat) s += PL;
            else if (p == pat) s += t - p * PL;
        }
        return s;
    }

    static void Scroller(double t, int y0, int amp)
    {
        // Subtracting W makes the text start just off the right edge when no scroller time has
        // passed.
        int pos = (int)(ScrollT(t) * scrollSpd) - W;
        int lo = 0, hi = Scroll.Length - 1;
        // Binary search for the last character whose start offset is at most pos, which is the
        // character at the left screen edge.
        while (lo < hi)
        {
            int mid = (lo + hi + 1) / 2;
            if (scx[mid] <= pos) lo = mid;
            else hi = mid - 1;
        }
        // Starts one character earlier, then stops at the first character that begins past the
        // right edge.
        for (int i = Math.Max(0, lo - 1); i < Scroll.Length && scx[i] - pos < W; i++)
        {
            int ch = Scroll[i];
            // Skips codes of 128 and above, characters with no glyph, and spaces, which only
            // advance through scx.
            if (ch < 128 && big.G[ch] != null && ch != 32)
            {
                int gw = big.Wd[ch];
                byte[] glyph = big.G[ch];
                for (int col = 0; col < gw; col++)
                {
                    int x = scx[i] - pos + col;
                    if ((uint)x < W)
                    {
                        // Two mixed sine waves over x give each pixel column its own height. The
                        // whole amplitude breathes between 0.3 and 1.0 of amp.
                        int y = y0 + (int)((Math.Sin(x * 0.021 - t * 2.6) * 0.7 + Math.Sin(x * 0.043 + t * 4.3 + Math.Sin(t * 0.5) * 3) * 0.3) * amp * (0.65 + 0.35 * Math.Sin(t * 1.3)));
                        for (int r = 0; r < big.H; r++)
                        {
                            // Glyph coverage is stored row by row, gw bytes per row. Each covered
                            // pixel blends first a black shadow at +2,+2 and then the chrome
                            // gradient colour for that row.
                            int a = glyph[r * gw + col];
                            if (a != 0)
                            {
                                S.Blend(x + 2, y + r + 2, 0, a);
                                S.Blend(x, y + r, gChrome[r], a);
                            }
                        }
                    }
                }
            }
        }
    }

    static void Glenz(double t, int cx, int cy, double size)
    {
        double[] v = new double[42];
        double[] sp = new double[28];
        for (int i = 0; i < 14; i++)
        {
            double x = gv[i * 3], y = gv[i * 3 + 1], z = gv[i * 3 + 2];
            Rot(ref x, ref y, ref z, t * 0.9, t * 1.27, t * 0.53);
            v[i * 3] = x;
            v[i * 3 + 1] = y;
            v[i * 3 + 2] = z;
            // Perspective 5/(z+5) about the centre (cx,cy), scaled by size.
            double s = 5 / (z + 5);
            sp[i * 2] = cx + x * s * size;
            sp[i * 2 + 1] = cy + y * s * size;
        }
        // back faces first, front faces over them
        for (int pass = 0; pass < 2; pass++)
        {
            for (int i = 0; i < 24; i++)
            {
                int a = gt[i * 3], b = gt[i * 3 + 1], c = gt[i * 3 + 2];
                double ux = v[b * 3] - v[a * 3], uy = v[b * 3 + 1] - v[a * 3 + 1], uz = v[b * 3 + 2] - v[a * 3 + 2];
                double wx = v[c * 3] - v[a * 3], wy = v[c * 3 + 1] - v[a * 3 + 1], wz = v[c * 3 + 2] - v[a * 3 + 2];
                // The face normal is the cross product of two edges of the triangle.
                double nx = uy * wz - uz * wy, ny = uz * wx - ux * wz, nz = ux * wy - uy * wx;
                double mx = v[a * 3] + v[b * 3] + v[c * 3];
                double my = v[a * 3 + 1] + v[b * 3 + 1] + v[c * 3 + 1];
                double mz = v[a * 3 + 2] + v[b * 3 + 2] + v[c * 3 + 2];
                // The shape is centred on the origin. If the normal points toward the centroid
                // direction's opposite, nz is flipped so every normal faces outward whatever the
                // winding order.
                if (nx * mx + ny * my + nz * mz < 0) nz = -nz;
                // After normalising, the sign of nz alone tells whether the triangle faces the
                // viewer (negative) or away.
                nz /= Math.Sqrt(nx * nx + ny * ny + nz * nz) + 1e-09;
                bool front = nz < 0;
                if (front == (pass == 1))
                {
                    // Alternating triangles get two colours, light for the front and dark for the
                    // back. Brightness is 0.3 + 0.7·|nz|, so faces turned toward the axis are
                    // brightest.
                    int col = front ? (i & 1) == 0 ? 0x70C0FF : 0xF0F0FF : (i & 1) == 0 ? 0x402080 : 0x203070;
                    S.Tri(sp[a * 2], sp[a * 2 + 1], sp[b * 2], sp[b * 2 + 1], sp[c * 2], sp[c * 2 + 1], S.Mul(col, (int)((0.3 + 0.7 * Math.Abs(nz)) * 256)), front ? 2 : 1);
                }
            }
        }
    }

    static void Plasma(double t, double hs)
    {
        int[] p = S.P;
        // The palette is rebuilt on every call, with the hue moved by hs and brightness pulsing
        // between 0.35 and 1 across the index.
        for (int i = 0; i < 256; i++) pal[i] = Hue(i / 256.0 + hs, 0.35 + 0.65 * Math.Abs(Math.Sin(i * Math.PI / 128)));
        int t1 = (int)(t * 160), t2 = (int)(t * 110), t3 = (int)(t * 75), t4 = (int)(t * 130);
        // Column and row sums are computed once per frame, so the inner loop adds only two more
        // table lookups per pixel.
        for (int x = 0; x < W; x++) pcx[x] = si[(x * 5 + t1) & 1023] + si[(x * 3 - t3) & 1023] / 2;
        for (int y = 0; y < H; y++) pcy[y] = si[(y * 4 + t2) & 1023] + si[(y * 7 + t3) & 1023] / 2;
        int o = 0;
        for (int y = 0; y < H; y++)
            for (int x = 0; x < W; x++, o++)
                p[o] = pal[(pcx[x] + pcy[y] + si[((x + y) * 3 + t4) & 1023] + si[(rad[o] + t1) & 1023] + 512) & 255];
    }

    static void Roto(double t, double zm)
    {
        int[] p = S.P;
        double ang = Math.Sin(t * 0.3) * 3;
        double zoom = zm * (1.2 + Math.Sin(t * 0.7) * 0.8);
        // du and dv form the rotated and zoomed step per pixel in 16.16 fixed point.
        int du = (int)(Math.Cos(ang) * zoom * 65536), dv = (int)(Math.Sin(ang) * zoom * 65536);
        // The starting u,v is moved back by half the screen (160 columns, 128 rows), so rotation
        // and zoom turn about the screen centre while the texture drifts.
        int u0 = (int)(t * 50 * 65536) - 160 * du + 128 * dv;
        int v0 = (int)(t * 30 * 65536) - 160 * dv - 128 * du;
        int o = 0;
        for (int y = 0; y < H; y++)
        {
            int u = u0 - y * dv, v = v0 + y * du;
            for (int x = 0; x < W; x++)
            {
                // v>>8 & 0xFF00 puts the integer part of v into the row byte, and u>>16 & 255
                // gives the column, so both wrap over the 256x256 texture.
                p[o++] = tex[(v >> 8 & 0xFF00) | (u >> 16 & 255)];
                u += du;
                v += dv;
            }
        }
    }

    static void Tunnel(double t)
    {
        int[] p = S.P;
        // The window offset stays in 90..230 by 73..183, so every index stays inside the 640x512
        // tables (largest row 438, largest column 549).
        int cx = 160 - (int)(Math.Sin(t * 0.8) * 70), cy = 128 - (int)(Math.Sin(t * 1.13) * 55);
        int spin = (int)(t * 30), move = (int)(t * 160);
        int o = 0;
        for (int y = 0; y < H; y++)
        {
            int row = (y + cy) * 640 + cx;
            for (int x = 0; x < W; x++)
            {
                int i = row + x;
                // Texture row comes from depth plus forward motion and column from angle plus
                // spin. The result is shaded by tunS.
                p[o++] = S.Mul(tex[((tunD[i] + move) & 255) << 8 | ((tunA[i] + spin) & 255)], tunS[i]);
            }
        }
    }

    static void VBalls(double t, int cx, int cy, float kick)
    {
        // Each shape holds for 60% of its 3.84 s slot and morphs toward the next one in the last
        // 40%, using smoothstep easing. Shapes cycle 0 → 1 → 2 → 3 → 0.
        double phase = t / 3.84, m = phase - Math.Floor(phase);
        int from = (int)phase % 4, to = (from + 1) % 4;
        m = m < 0.6 ? 0 : (m - 0.6) / 0.4;
        m = m * m * (3 - 2 * m);
        for (int i = 0; i < 64; i++)
        {
            double x = shp[from][i * 3] + (shp[to][i * 3] - shp[from][i * 3]) * m;
            double y = shp[from][i * 3 + 1] + (shp[to][i * 3 + 1] - shp[from][i * 3 + 1]) * m;
            double z = shp[from][i * 3 + 2] + (shp[to][i * 3 + 2] - shp[from][i * 3 + 2]) * m;
            Rot(ref x, ref y, ref z, t * 0.7, t * 1.1, t * 0.3);
            bx[i] = x;
            by[i] = y;
            bz[i] = z;
            ord[i] = i;
        }
        // far balls first
        for (int i = 1; i < 64; i++)
        {
            int k = ord[i], j = i - 1;
            // Insertion sort by descending z. Since the scale 4/(z+4) shrinks as z grows, larger z
            // is farther, so far balls are drawn first and near ones cover them.
            for (; j >= 0 && bz[ord[j]] < bz[k]; j--) ord[j + 1] = ord[j];
            ord[j + 1] = k;
        }
        double size = 78 * (1 + kick * 0.15);
        foreach (int i in ord)
        {
            double s = 4 / (bz[i] + 4);
            S.Ball(cx + bx[i] * s * size, cy + by[i] * s * size, 9 * s, Hue(i / 64.0 + t * 0.1, 1));
        }
    }

    static void Kefrens(double t)
    {
        int[] p = S.P;
        // kline is cleared only once per frame. Each row adds a 16-px bar to it and copies the
        // whole line out, so bars from earlier rows stay and form the stacked pattern.
        Array.Clear(kline, 0, W);
        for (int y = 0; y < H; y++)
        {
            int x0 = (int)(152 + Math.Sin(t * 1.7 + y * 0.021) * 90 + Math.Sin(t * 2.9 + y * 0.047) * 50);
            int col = Hue(y / 300.0 + t * 0.05, 1);
            for (int i = 0; i < 16; i++)
            {
                int x = x0 + i;
                if ((uint)x < W)
                {
                    // Sine brightness across the 16 pixels makes the bar look round, with a grey
                    // highlight where f is above 0.95.
                    double f = Math.Sin((i + 0.5) / 16 * Math.PI);
                    kline[x] = S.AddC(S.Mul(col, (int)(f * 230)), f > 0.95 ? 0x707070 : 0);
                }
            }
            Array.Copy(kline, 0, p, y * W, W);
        }
    }

    static void Twister(double t)
    {
        Sky(0x100020, 0);
        int[] cols = { 0xFF4060, 0x40FF90, 0x4090FF, 0xFFD040 };
        for (int b = 0; b < 2; b++)
        {
            int cx = b == 0 ? 64 : 256;
            for (int y = 0; y < H; y++)
            {
                double a = t * (b == 0 ? 1.6 : -1.4) + Math.Sin(y * 0.011 + t * 1.2 + b) * 2.5;
                double r = 40 + Math.Sin(y * 0.03 + t * 2) * 6;
                // Each row draws the four sides of a square cross-section turned by a. Only sides
                // with x2 > x1 face the viewer and are drawn.
                for (int e = 0; e < 4; e++)
                {
                    double x1 = cx + Math.Sin(a + e * Math.PI / 2) * r;
                    double x2 = cx + Math.Sin(a + (e + 1) * Math.PI / 2) * r;
                    // Shade scales with the projected width. r*1.42 is about the largest width a
                    // side can show, so the factor runs from 60 up to about 256.
                    if (x2 > x1) S.HLine(y, (int)x1, (int)x2, S.Mul(cols[e], (int)(60 + 196 * (x2 - x1) / (r * 1.42))));
                }
            }
        }
    }

    static void Floor(double t, int hz)
    {
        int[] p = S.P;
        for (int y = hz; y < H; y++)
        {
            // Row depth is 2400/(y-hz+6): the horizon row gives 400, and row 255 with hz = 150
            // gives about 21.6.
            double z = 2400.0 / (y - hz + 6);
            double step = z / 160 / 40;
            // The +1000 keeps u positive, so the integer cast used for the checker parity does not
            // flip at zero. Floor and the &1 on the row do the same for depth.
            double u = -160 * step + Math.Sin(t * 0.5) * 2 + 1000;
            int shade = Math.Max(0, (int)(256 - z * 0.6));
            int row = (int)Math.Floor(z / 40 - t * 5 + 1000) & 1;
            int o = y * W;
            for (int x = 0; x < W; x++, u += step)
                p[o + x] = S.Mul((((int)u + row) & 1) == 0 ? 0xFF40C0 : 0x2020A0, shade);
        }
    }

    static void CheckBall(double cx, double cy, double r, double rot)
    {
        // The checker pattern is tilted by a fixed 0.35 rad before longitude and latitude are
        // taken.
        double ca = Math.Cos(0.35), sa = Math.Sin(0.35);
        for (int y = (int)(cy - r); y <= (int)(cy + r) + 1; y++)
        {
            if ((uint)y < H)
            {
                for (int x = (int)(cx - r); x <= (int)(cx + r) + 1; x++)
                {
                    if ((uint)x < W)
                    {
                        double nx = (x - cx) / r, ny = (y - cy) / r, q = 1 - nx * nx - ny * ny;
                        if (q > 0)
                        {
                            double nz = Math.Sqrt(q);
                            double rx = nx * ca - ny * sa, ry = nx * sa + ny * ca;
                            double lon = Math.Atan2(rx, nz) + rot;
                            double lat = Math.Asin(Math.Max(-1, Math.Min(1, ry)));
                            // Longitude gives 16 squares around the ball, and latitude gives 8
                            // bands from pole to pole. The sum is taken first, and & 1 then picks
                            // red or white.
                            int check = (int)Math.Floor(lon * 8 / Math.PI + 1000) + (int)Math.Floor(lat * 8 / Math.PI + 8) & 1;
                            double light = Math.Max(0, -0.45 * nx - 0.55 * ny + 0.7 * nz);
                            // The specular term is light raised to the 16th power: squared once,
                            // then squared three more times.
                            double spec = light * light;
                            spec *= spec;
                            spec *= spec;
                            spec *= spec;
                            S.P[y * W + x] = S.AddC(S.Mul(check == 0 ? 0xFF2020 : 0xFFFFFF, (int)(50 + 206 * light)), S.Mul(0xFFFFFF, (int)(spec * 220)));
                        }
                    }
                }
            }
        }
    }

    // The info text is appended to the executable after a tag by the build.
    static void LoadNfo()
    {
        // This default text stays in place if the file cannot be read or no tag is found, because
        // the empty catch swallows every exception.
        string text = "SELVANEX SLAM CREW\n\nno NFO found - run build.bat\nto pad AMIGO.exe to 65536 bytes";
        try
        {
            byte[] exe = File.ReadAllBytes(Application.ExecutablePath);
            byte[] tag = Encoding.ASCII.GetBytes("JSC!NFO:");
            // Searches backward from the end, so the last copy of the tag in the file wins.
            for (int i = exe.Length - tag.Length; i >= 0; i--)
            {
                int k = 0;
                while (k < tag.Length && exe[i + k] == tag[k]) k++;
                if (k >= tag.Length)
                {
                    int start = i + tag.Length, end = start;
                    while (end < exe.Length && exe[end] != 0) end++;
                    text = Encoding.ASCII.GetString(exe, start, end - start);
                    break;
                }
            }
        }
        catch { }
        nfo = text.Replace("\r", "").Split('\n');
        int widest = 0;
        foreach (string line in nfo) widest = Math.Max(widest, line.TrimEnd().Length);
        // Centres the block using the widest line times the space glyph width, with a minimum
        // margin of 2 px.
        nfoX = Math.Max(2, (W - widest * mono.Wd[32]) / 2);
    }

    static void NfoView(double t, bool overlay)
    {
        if (overlay) S.Fade(60);
        int lh = mono.H + 2;
        int total = nfo.Length * lh;
        // Text up to 248 px tall is centred and still. Taller text scrolls up at 16 px per second,
        // starting just below the screen (top = 256 at t = 0) and wrapping after total+H pixels.
        double top = total <= 248 ? (H - total) / 2 : 256 - t * 16 % (total + H);
        for (int i = 0; i < nfo.Length; i++)
        {
            int y = (int)top + i * lh;
            // Only lines at least partly on screen are drawn.
            if (y > -lh && y < H) S.Text(mono, nfo[i], nfoX, y, gPink);
        }
    }
}
