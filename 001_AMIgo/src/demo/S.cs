/*
 * Holds a 320x256 frame buffer of packed 0xRRGGBB ints, which every drawing routine writes into,
 * plus a scratch copy that only Shift uses. The colour helpers clamp each channel to 0..255, and
 * the whole-screen effects, primitives, text and sprite code all build on them. Pixel writes test
 * bounds with one unsigned compare, so a negative or too-large coordinate is dropped instead of
 * wrapping into another row. Present then scales the finished buffer into a window, through
 * gdi32's StretchDIBits or, under Mono, through a cached Bitmap drawn on the first open form.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// 320x256 software surface: 0x00RRGGBB pixels, every primitive clipped to the screen.
internal static class S {
    const int W = 320, H = 256;
    /// <summary>
    /// Row-major, pixel (x, y) at index y * W + x.
    /// </summary>
    public static readonly int[] P = new int[W * H];
    /// <summary>
    /// Shift reads from this copy so that pixels it has already moved are not read again in the
    /// same pass.
    /// </summary>
    static readonly int[] T = new int[W * H];

    // ---------- colour maths, per channel, clamped ----------
    public static int Rgb(int r, int g, int b) {
        r = r < 0 ? 0 : r > 255 ? 255 : r; g = g < 0 ? 0 : g > 255 ? 255 : g; b = b < 0 ? 0 : b > 255 ? 255 : b;
        return r << 16 | g << 8 | b;
    }
    /// <summary>
    /// Scales each channel by f/256: with f = 128, 0xFF8040 becomes 0x7F4020; f = 256 keeps the
    /// colour, and larger f brightens until Rgb clamps.
    /// </summary>
    public static int Mul(int c, int f) { return Rgb((c >> 16 & 255) * f >> 8, (c >> 8 & 255) * f >> 8, (c & 255) * f >> 8); }
    /// <summary>
    /// Saturating add, for example 0xC00000 plus 0x800000 gives 0xFF0000.
    /// </summary>
    public static int AddC(int a, int b) { return Rgb((a >> 16 & 255) + (b >> 16 & 255), (a >> 8 & 255) + (b >> 8 & 255), (a & 255) + (b & 255)); }
    /// <summary>
    /// f = 0 gives a, f = 256 gives b and f = 128 the midpoint; integer division truncates toward
    /// zero, so results lean toward a.
    /// </summary>
    public static int Lerp(int a, int b, int f) {
        int ar = a >> 16 & 255, ag = a >> 8 & 255, ab = a & 255;
        return Rgb(ar + ((b >> 16 & 255) - ar) * f / 256, ag + ((b >> 8 & 255) - ag) * f / 256, ab + ((b & 255) - ab) * f / 256);
    }

    // ---------- whole screen ----------
    public static void Clear(int col) { for (int i = 0; i < P.Length; i++) P[i] = col; }
    /// <summary>
    /// Each call darkens by f/256, so repeated calls with f below 256 fade the screen toward black.
    /// </summary>
    public static void Fade(int f) { for (int i = 0; i < P.Length; i++) P[i] = Mul(P[i], f); }
    /// <summary>
    /// The amount is capped at 256, which is full white; zero or less leaves the screen untouched.
    /// </summary>
    public static void Flash(int a) { if (a <= 0) return; a = Math.Min(a, 256); for (int i = 0; i < P.Length; i++) P[i] = Lerp(P[i], 0xFFFFFF, a); }
    public static void Shift(int dx, int dy) {
        if (dx == 0 && dy == 0) return;
        Array.Copy(P, T, P.Length);
        // Pixel (x, y) takes the old pixel at (x - dx, y - dy), and any source outside the screen
        // gives black; the uint cast makes a negative sx or sy fail the same bound test.
        for (int y = 0; y < H; y++) for (int x = 0; x < W; x++) {
            int sx = x - dx, sy = y - dy;
            P[y * W + x] = (uint)sx < W && (uint)sy < H ? T[sy * W + sx] : 0;
        }
    }

    // ---------- primitives ----------
    public static void Put(int x, int y, int col) { if ((uint)x < W && (uint)y < H) P[y * W + x] = col; }
    public static void Blend(int x, int y, int col, int a) { if ((uint)x < W && (uint)y < H) P[y * W + x] = Lerp(P[y * W + x], col, a); }
    public static void Line(int x0, int y0, int x1, int y1, int col) {
        // Integer Bresenham with dy stored negative, so e = dx + dy; on a diagonal step both tests
        // below pass. Both endpoints are drawn, each through Put, so off-screen points are
        // skipped.
        int dx = Math.Abs(x1 - x0), dy = -Math.Abs(y1 - y0), sx = x0 < x1 ? 1 : -1, sy = y0 < y1 ? 1 : -1, e = dx + dy;
        for (;;) {
            Put(x0, y0, col);
            if (x0 == x1 && y0 == y1) return;
            int e2 = 2 * e;
            if (e2 >= dy) { e += dy; x0 += sx; }
            if (e2 <= dx) { e += dx; y0 += sy; }
        }
    }
    public static void HLine(int y, int x0, int x1, int col) {
        if ((uint)y >= H) return;
        // Both ends are inclusive and clamped to the screen; x0 greater than x1 draws nothing.
        for (int x = Math.Max(0, x0), e = Math.Min(W - 1, x1); x <= e; x++) P[y * W + x] = col;
    }
    /// <summary>
    /// A width or height of zero or less draws nothing.
    /// </summary>
    public static void Rect(int x, int y, int w, int h, int col) { for (int r = y; r < y + h; r++) HLine(r, x, x + w - 1, col); }
    // shaded ball, lit from the upper left like the checker ball
    public static void Ball(double cx, double cy, double r, int col) {
        // The box runs one past cx + r and cy + r because the int cast truncates. q is positive
        // only inside the disc, and sqrt(q) is the depth of the unit-sphere normal. light is its
        // dot product with a fixed direction, giving brightness 50..256 plus a white highlight
        // light^16 * 220 that AddC saturates.
        for (int y = (int)(cy - r); y <= (int)(cy + r) + 1; y++) for (int x = (int)(cx - r); x <= (int)(cx + r) + 1; x++) {
            double nx = (x - cx) / r, ny = (y - cy) / r, q = 1 - nx * nx - ny * ny;
            if (q <= 0 || (uint)x >= W || (uint)y >= H) continue;
            double light = Math.Max(0, -0.45 * nx - 0.55 * ny + 0.7 * Math.Sqrt(q)), spec = Math.Pow(light, 16);
            P[y * W + x] = AddC(Mul(col, (int)(50 + 206 * light)), Mul(0xFFFFFF, (int)(spec * 220)));
        }
    }
    // filled triangle, either winding; mode 1 back face (opaque), 2 front face (glenz: blended 50%)
    public static void Tri(double x0, double y0, double x1, double y1, double x2, double y2, int col, int mode) {
        // The three swaps sort the vertices so that y0 <= y1 <= y2; a triangle of zero height is
        // skipped.
        double t;
        if (y1 < y0) { t = x0; x0 = x1; x1 = t; t = y0; y0 = y1; y1 = t; }
        if (y2 < y0) { t = x0; x0 = x2; x2 = t; t = y0; y0 = y2; y2 = t; }
        if (y2 < y1) { t = x1; x1 = x2; x2 = t; t = y1; y1 = y2; y2 = t; }
        if (y2 <= y0) return;
        // Rows are sampled at integer y from ceil(y0) up to ceil(y2). When y0 == y1, y < y1 never
        // holds, so the upper edge's zero divisor is never used.
        int ya = Math.Max(0, (int)Math.Ceiling(y0)), yb = Math.Min(H, (int)Math.Ceiling(y2));
        for (int y = ya; y < yb; y++) {
            double xa = x0 + (x2 - x0) * (y - y0) / (y2 - y0);
            double xb = y < y1 ? x0 + (x1 - x0) * (y - y0) / (y1 - y0) : x1 + (x2 - x1) * (y - y1) / (y2 - y1);
            if (xb < xa) { t = xa; xa = xb; xb = t; }
            // Columns run from ceil(xa) up to ceil(xb), so a pixel on an edge shared by two
            // triangles is filled once.
            for (int x = Math.Max(0, (int)Math.Ceiling(xa)), e = Math.Min(W, (int)Math.Ceiling(xb)); x < e; x++)
                P[y * W + x] = mode == 2 ? Lerp(P[y * W + x], col, 128) : col;
        }
    }

    // ---------- text ----------
    public static void Text(Fnt f, string s, int x, int y, int[] grad) {
        foreach (char c in s) {
            byte[] g = c < 128 ? f.G[c] : null;
            // Nonzero values in the glyph array are used as the Lerp factor toward grad[r], so
            // grad needs an entry for each row up to f.H. A character of 128 or above draws
            // nothing but still advances x.
            if (g != null) for (int r = 0; r < f.H; r++) for (int i = 0; i < f.Wd[c]; i++) {
                int a = g[r * f.Wd[c] + i];
                if (a != 0) Blend(x + i, y + r, grad[r], a);
            }
            x += f.Wc(c) + f.Sp;
        }
    }
    /// <summary>
    /// The shadow is drawn first, two pixels down and right, so the main text covers it.
    /// </summary>
    public static void Shadow(Fnt f, string s, int x, int y, int[] grad, int[] shadow) { Text(f, s, x + 2, y + 2, shadow); Text(f, s, x, y, grad); }
    /// <summary>
    /// A string wider than the screen gets a negative x, and its off-screen pixels are clipped.
    /// </summary>
    public static void Center(Fnt f, string s, int y, int[] grad) { Text(f, s, (W - f.Width(s)) / 2, y, grad); }

    // ---------- sprites (straight 0xAARRGGBB) ----------
    public static void Sprite(Spr s, int x, int y) { SpriteWave(s, x, y, 0, 0); }
    public static void SpriteWave(Spr s, int x, int y, double amp, double phase) {
        for (int r = 0; r < s.H; r++) {
            // Each row shifts by round(sin(phase + r * 0.15) * amp); amp = 0 gives a straight
            // sprite.
            int ox = x + (int)Math.Round(Math.Sin(phase + r * 0.15) * amp);
            for (int i = 0; i < s.W; i++) {
                int c = s.P[r * s.W + i], a = (int)((uint)c >> 24);
                // a + (a >> 7) maps 255 to 256, so opaque pixels replace the background fully,
                // while 128 becomes 129.
                if (a != 0) Blend(ox + i, y + r, c & 0xFFFFFF, a + (a >> 7));
            }
        }
    }

    // ---------- show P scaled to the window ----------
    [StructLayout(LayoutKind.Sequential)]
    struct Bih { public int size, w, h; public short planes, bits; public int comp, img, xp, yp, used, imp; }
    [DllImport("gdi32.dll")]
    static extern int StretchDIBits(IntPtr hdc, int x, int y, int w, int h, int sx, int sy, int sw, int sh, int[] bits, ref Bih bi, int use, int rop);
    static readonly bool mono = Type.GetType("Mono.Runtime") != null;
    static Bitmap bmp;

    public static void Present(IntPtr hdc, int w, int h) {
        if (!mono) {
            // A negative height makes a top-down DIB, so row 0 of P is the top of the window; comp
            // 0 means uncompressed RGB.
            Bih bi = new Bih { size = 40, w = W, h = -H, planes = 1, bits = 32 };
            // 0 selects RGB colour use and 0xCC0020 is SRCCOPY, so pixels are copied as they are.
            StretchDIBits(hdc, 0, 0, w, h, 0, 0, W, H, P, ref bi, 0, 0xCC0020);
            return;
        }
        // libgdiplus has no StretchDIBits and dies on Graphics.FromHdc: draw through the form
        if (Application.OpenForms.Count == 0) return;
        // The bitmap is created once and reused.
        if (bmp == null) bmp = new Bitmap(W, H, PixelFormat.Format32bppRgb);
        BitmapData d = bmp.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
        // The buffer is copied as one block, which relies on 32bpp rows of 320 pixels having no
        // padding.
        Marshal.Copy(P, 0, d.Scan0, P.Length); bmp.UnlockBits(d);
        using (Graphics g = Application.OpenForms[0].CreateGraphics()) {
            // Nearest-neighbour sampling with half-pixel offset keeps the upscaled pixels square
            // and aligned.
            g.InterpolationMode = InterpolationMode.NearestNeighbor; g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage(bmp, 0, 0, w, h);
        }
    }
}
