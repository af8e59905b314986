/*
 * Renders a stereo music track into shared float buffers, then mixes it to 16-bit samples. Init
 * sizes L, R, the send buffer Snd and the Duck gain curve to N samples. Each instrument call adds
 * its voice at sample offset p, and writes are cut off at N. Kick lowers Duck, while Arp and Pad
 * multiply by it, so kicks must be rendered before those parts for the ducking to be heard. Master
 * feeds Snd through a delay, normalizes, fades and soft-clips, then nulls every buffer, so Init
 * must run again before any further rendering.
 */
using System;

internal static class Syn {
    public const int SR = 44100;
    public static float[] L, R, Snd, Duck;
    public static int N;
    static uint seed = 0x1985u; static float hold; static int acc;

    public static void Init(int n) { N = n; L = new float[n]; R = new float[n]; Snd = new float[n]; Duck = new float[n]; for (int i = 0; i < n; i++) Duck[i] = 1f; }
    /// <summary>
    /// A linear congruential step; reading the state as a signed int and scaling by about 2^-31
    /// gives values in roughly [-1, 1).
    /// </summary>
    public static float Noise() { seed = seed * 1664525u + 1013904223u; return (int)seed * (float)4.656613e-10; }
    /// <summary>
    /// Converts a MIDI note number to Hz; for example, 69 gives 440 and 81 gives 880.
    /// </summary>
    public static double Hz(double m) { return 440.0 * Math.Pow(2, (m - 69) / 12.0); }
    /// <summary>
    /// A pan of 0.5 gives both sides full gain, 0 sends only to L, and 1 sends only to R.
    /// </summary>
    static void Out(int p, float v, float pan) { if (p >= N)return; L[p] += v * Math.Min(1f, 2f - 2f * pan); R[p] += v * Math.Min(1f, 2f * pan); }
    /// <summary>
    /// Sample-and-hold: acc gains 16574 per sample and wraps at SR, so the held value, quantized to
    /// 127 steps, updates about every 2.66 samples.
    /// </summary>
    static float Paula(float v) { acc += 16574; if (acc >= SR) { acc -= SR; hold = (float)Math.Round(v * 127f) / 127f; } return hold; }

    /// <summary>
    /// Setting acc to SR and hold to 0 makes Paula take a fresh sample on the first step of each
    /// hit.
    /// </summary>
    public static void Kick(int p, float vol) { int len = 14994; double ph = 0; acc = SR; hold = 0; for (int i = 0; i < len && p + i < N; i++) {
        // The pitch falls from 216 Hz toward 46 Hz.
        double t = i / 44100.0; ph += 2 * Math.PI * (46 + 170 * Math.Exp(-t * 30)) / SR;
        double s = Math.Sin(ph) * Math.Exp(-t * 7) * 1.5; if (i < 60) s += Noise() * (1 - i / 60.0) * 0.4; s = s > 1 ? 1 : s < -1 ? -1 : s;
        float o = Paula((float)s) * vol; L[p + i] += o; R[p + i] += o;
        // The duck gain starts at 0.3 and recovers toward 1; taking the minimum keeps the deepest
        // dip where kicks overlap.
        float dk = 1 - 0.7f * (float)Math.Exp(-t * 8); if (dk < Duck[p + i]) Duck[p + i] = dk; } }

    public static void Snare(int p, float vol, float pan) { int len = 11025; double ph = 0; float ns = 0; acc = SR; hold = 0; for (int i = 0; i < len; i++) {
        double t = i / 44100.0; ph += 2 * Math.PI * (185 + 80 * Math.Exp(-t * 50)) / SR;
        // ns is lowpassed noise, so n minus half of ns leans toward the high band.
        float n = Noise(); ns += (n - ns) * 0.55f;
        double s = Math.Sin(ph) * Math.Exp(-t * 28) * 0.6 + (n - ns * 0.5) * Math.Exp(-t * 15) * 0.6;
        Out(p + i, Paula((float)s) * vol, pan); } }

    /// <summary>
    /// The length is 6/dec seconds, so the envelope has decayed to about e^-6 when the hit stops.
    /// </summary>
    public static void Hat(int p, float vol, float dec, float pan) { int len = (int)(6 / dec * SR); float lp = 0;
        for (int i = 0; i < len; i++) { float n = Noise(), hp = n - lp; lp = n; Out(p + i, hp * (float)Math.Exp(-i * dec / SR) * 0.22f * vol, pan); } }

    /// <summary>
    /// The filter opens and the level rises with the square of progress e, while the pan drifts
    /// slowly around the centre.
    /// </summary>
    public static void Riser(int p, int n, float vol) { float ns = 0; for (int i = 0; i < n; i++) { float e = i / (float)n, n2 = Noise(); ns += (n2 - ns) * (0.02f + 0.6f * e * e);
        Out(p + i, ns * e * e * vol, 0.5f + 0.4f * (float)Math.Sin(i * 0.00025)); } }

    public static void Bass(int p, int len, double note, float vol) { double step = Hz(note) / SR, ph = 0; float v1 = 0, v2 = 0;
        // The loop runs 500 samples past len to fade the note out.
        for (int i = 0, at = 500; i < len + at; i++) { double t = i / 44100.0; ph += step; if (ph >= 1)ph--;
            // The waveform mixes a square and a saw. The two one-pole filters use a cutoff that
            // falls from 3160 Hz toward 160 Hz.
            float raw = (float)((ph < .5 ? .5 : -.5) + (ph * 1.2 - .6)), a = (float)(1 - Math.Exp(-6.2832 * (160 + 3000 * Math.Exp(-t * 12)) / SR));
            v1 += (raw - v1) * a; v2 += (v1 - v2) * a;
            float env = i < 40 ? i / 40f : 1f; if (i >= len) env *= 1 - (i - len) / (float)at; env *= 0.7f + 0.3f * (float)Math.Exp(-t * 6);
            Out(p + i, v2 * env * vol, .5f); } }

    public static void Arp(int p, int len, int[] nt, float vol, float dec, float pan, float send, double duty) {
        int pl = 882, at = 300; double ph = 0; var st = new double[nt.Length]; for (int j = 0; j < nt.Length; j++)st[j] = Hz(nt[j]) / SR;
        // The oscillator moves to the next note every 882 samples (20 ms) and keeps one shared
        // phase across notes.
        for (int i = 0; i < len + at && p + i < N; i++) { ph += st[i / pl % st.Length]; if (ph >= 1)ph--;
            float env = (float)Math.Exp(-i / 44100.0 * dec); if (i < 30)env *= i / 30f; if (i >= len)env *= 1 - (i - len) / (float)at;
            float o = (ph < duty ? 1 : -1) * env * vol * Duck[p + i]; Out(p + i, o, pan); Snd[p + i] += o * send; } }

    public static void Pad(int p, int len, int[] nt, float vol) { int at = 8820, rl = 13230;
        // The left voice runs 0.4% sharp and the right voice 0.4% flat. The starting phase varies
        // with the note.
        foreach(int mm in nt) { double s1 = Hz(mm) / SR, s2 = s1 * 1.004, s3 = s1 * .996, ph1 = mm % 7 / 7.0, ph2 = 0; float v1 = 0, v2 = 0, a = .12f;
            for (int i = 0; i < len + rl && p + i < N; i++) { ph1 += s2; if (ph1 >= 1)ph1--; ph2 += s3; if (ph2 >= 1)ph2--;
                v1 += ((float)(ph1 * 2 - 1) - v1) * a; v2 += ((float)(ph2 * 2 - 1) - v2) * a;
                float env = i < at ? i / (float)at : 1f; if (i >= len)env *= 1 - (i - len) / (float)rl;
                float g = Duck[p + i] * env * vol; L[p + i] += v1 * g; R[p + i] += v2 * g; } } }

    public static void Lead(int p, int len, double note, double from, float vol, float pan, float send, bool saw) {
        double f = Hz(note), f0 = Hz(from), ph = 0; float v = 0; int rl = 2646;
        for (int i = 0; i < len + rl && p + i < N; i++) { double t = i / 44100.0;
            // The pitch glides linearly from the note given by from to the target note over 35 ms.
            double freq = t < 0.035 ? f0 + (f - f0) * t / 0.035 : f;
            if (t > 0.15) freq *= 1 + Math.Sin(t * 34.5) * Math.Min(1, (t - 0.15) * 3) * 0.011; // vibrato
            ph += freq / SR; if (ph >= 1) ph--;
            double duty = 0.5 + 0.38 * Math.Sin((p + i) * 0.0002); // lazy PWM
            float raw = saw ? (float)(ph * 2 - 1) : (ph < duty ? 1 : -1);
            v += (raw - v) * 0.3f;
            float env = i < 120 ? i/120f : 0.8f + 0.2f * (float)Math.Exp(-t * 5); if (i >= len) env *= 1 - (i - len) / (float)rl;
            float o = v * env * vol; Out(p + i, o, pan); Snd[p + i] += o * send; } }

    public static short[] Master(int fadeStart, int fadeLen, int dl) {
        var da = new float[dl]; var db = new float[dl]; int di = 0;
        float f1 = 0, peak = 0;
        for (int i = 0; i < N; i++) { float a = da[di], b = db[di];
            // Left output reads da, and db takes that same value, so the right side hears it one
            // delay later; feedback at 0.45 makes the echoes bounce between sides.
            f1 += (Snd[i] + b * .45f - f1) * .5f; da[di] = f1; db[di] = a; if (++di == dl) di = 0;
            L[i] += a * .6f; R[i] += b * .6f;
            float u = Math.Abs(L[i]), v = Math.Abs(R[i]); if (u > peak)peak = u; if (v > peak)peak = v; }
        // The mix is scaled so the loudest sample reaches 1.9 before clipping.
        float norm = 1.9f / Math.Max(peak, 1e-6f);
        short[] o = new short[N * 2];
        for (int i = 0; i < N; i++) { float g = norm; if (i > fadeStart)g *= Math.Max(0, 1 - (i - fadeStart) / (float)fadeLen);
            o[i * 2] = Clip(L[i] * g); o[i * 2 + 1] = Clip(R[i] * g); }
        Duck = null; Snd = null; R = null; L = null; return o; }

    /// <summary>
    /// A rational tanh-like curve that reaches ±1 at x = ±3 and stays there beyond.
    /// </summary>
    static short Clip(float x) { x = x < -3 ? -1 : x > 3 ? 1 : x * (27 + x * x) / (27 + 9 * x * x); return (short)(x * 32000); }
}
