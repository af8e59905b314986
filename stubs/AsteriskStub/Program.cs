// AsteriskStub: a stand-in for Asterisk's manager interface (AMI), not Asterisk.
// A small AMI server on 127.0.0.1 that answers the actions AMI_Client sends, in the Asterisk 1.6 formats
// its parsers read, from a state built from the .conf files of its folder and from the actions themselves.
// Usage: mono AsteriskStub.exe [port=5038] [confdir=etc beside the exe] [user secret]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AsteriskStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5038;
            string dir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "etc"));
            var pbx = new Pbx(dir);
            if (args.Length > 3) pbx.Users[args[2]] = args[3];
            // Binds to loopback only, with the port taken from the command line, whereas Asterisk
            // reads its manager bind address and port from manager.conf.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"AsteriskStub, a stand-in for Asterisk's manager interface, on 127.0.0.1:{port}, files in {dir}");
            for (int n = 1; ; n++)
            {
                var s = new Session(n, listener.AcceptTcpClient(), pbx);
                new Thread(s.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// One manager connection: reads actions (lines up to a blank line, "\n" or "\r\n"), writes messages.
    class Session
    {
        static readonly Encoding Enc = new UTF8Encoding(false);
        readonly TcpClient tcp;
        readonly Stream stream;
        readonly Pbx pbx;
        public readonly int Id;
        public bool Auth, Alive = true;

        public Session(int id, TcpClient t, Pbx p) { Id = id; tcp = t; pbx = p; stream = t.GetStream(); }

        public void Run()
        {
            Console.WriteLine($"#{Id} connected");
            try
            {
                Write("Asterisk Call Manager/1.1\r\n", "Asterisk Call Manager/1.1");
                var reader = new StreamReader(stream, Enc);
                var lines = new List<string>();
                string line;
                while (Alive && (line = reader.ReadLine()) != null)
                {
                    if (line.Trim() != "") { lines.Add(line); continue; }
                    if (lines.Count == 0) continue;
                    Log("in ", string.Join("\n", lines));
                    var action = lines;
                    lines = new List<string>();
                    if (!pbx.Handle(this, action)) break;
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            Close();
        }

        /// Writes one message (lines joined by "\r\n") and the blank line that ends it.
        public void Send(string msg) => Write(msg + "\r\n\r\n", msg);

        void Write(string text, string log)
        {
            lock (this)
            {
                if (!Alive) return;
                Log("out", log);
                try { var b = Enc.GetBytes(text); stream.Write(b, 0, b.Length); } catch (Exception) { }
            }
        }

        void Log(string dir, string msg) =>
            Console.Write(string.Concat(msg.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).Select(l => $"{dir} #{Id}: {l}\n")));

        public void Close()
        {
            lock (pbx) pbx.Sessions.Remove(this);
            lock (this)
            {
                if (!Alive) return;
                Alive = false;
            }
            try { tcp.Close(); } catch (Exception) { }
            Console.WriteLine($"#{Id} closed");
        }
    }

    /// One action: its headers (case-insensitive names, first one wins) and the messages that answer it.
    class Req
    {
        public readonly Dictionary<string, string> H = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> Out = new List<string>();

        public Req(IEnumerable<string> lines)
        {
            foreach (var l in lines)
            {
                int i = l.IndexOf(':');
                if (i > 0 && !H.ContainsKey(l.Substring(0, i).Trim())) H[l.Substring(0, i).Trim()] = l.Substring(i + 1).Trim();
            }
        }

        public string this[string k] => H.TryGetValue(k, out var v) ? v : "";
        public string IdLine => this["ActionID"] == "" ? null : "ActionID: " + this["ActionID"];
        public void Reply(string resp, params object[] l) => Out.Add(U.J(new object[] { "Response: " + resp, IdLine }.Concat(l)));
        public void Ok(params object[] l) => Reply("Success", l);
        public void Err(string msg) => Reply("Error", "Message: " + msg);
        /// An event of a list that answers this action (it carries the ActionID).
        public void Ev(string name, params object[] l) => Out.Add(U.Ev(name, l.Append(IdLine)));
    }

    class Var { public string K, V; public bool Obj; }

    class Cat
    {
        public string Name;
        public List<Var> Vars = new List<Var>();
        public string this[string k] => Vars.FirstOrDefault(v => U.Eq(v.K, k))?.V ?? "";
    }

    /// Asterisk .conf files: [category], key = value, key => value (object), ';' comments.
    static class Conf
    {
        public static List<Cat> Read(string path)
        {
            var cats = new List<Cat>();
            if (!File.Exists(path)) return cats;
            Cat cur = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                // Everything after the first ';' is cut off, with no handling of the "\;" escape
                // that Asterisk's config parser honours.
                var l = raw.Split(';')[0].Trim();
                // Lines starting with '#' are skipped, so #include and #exec are ignored here,
                // while Asterisk acts on them.
                if (l == "" || l[0] == '#') continue;
                // Only the text up to ']' becomes the name, so a template suffix such as "(!)" or
                // "(base)" is dropped, where Asterisk applies it.
                if (l[0] == '[' && l.IndexOf(']') > 0) { cats.Add(cur = new Cat { Name = l.Substring(1, l.IndexOf(']') - 1).Trim() }); continue; }
                int eq = l.IndexOf('=');
                if (eq <= 0 || cur == null) continue;
                bool obj = eq + 1 < l.Length && l[eq + 1] == '>';
                cur.Vars.Add(new Var { K = l.Substring(0, eq).Trim(), V = l.Substring(eq + (obj ? 2 : 1)).Trim(), Obj = obj });
            }
            return cats;
        }

        public static void Write(string path, List<Cat> cats)
        {
            var sb = new StringBuilder("; written by AsteriskStub, a stand-in for Asterisk's manager interface\n");
            foreach (var c in cats)
            {
                sb.Append("\n[").Append(c.Name).Append("]\n");
                foreach (var v in c.Vars) sb.Append(v.K).Append(v.Obj ? " => " : " = ").Append(v.V).Append('\n');
            }
            File.WriteAllText(path, sb.ToString());
        }
    }

    static class U
    {
        public static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        public static bool IsTrue(string s) => new[] { "yes", "true", "y", "t", "1", "on" }.Contains((s ?? "").Trim().ToLowerInvariant());
        public static bool IsFalse(string s) => new[] { "no", "false", "n", "f", "0", "off" }.Contains((s ?? "").Trim().ToLowerInvariant());
        public static string Or(string a, string b) => string.IsNullOrEmpty(a) ? b : a;
        public static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        public static long Secs(DateTime t) => (long)(DateTime.Now - t).TotalSeconds;

        /// Joins lines (strings, or lists of strings; nulls are dropped) into one message.
        public static string J(IEnumerable<object> l) => string.Join("\r\n", Flat(l));

        static IEnumerable<string> Flat(IEnumerable<object> l)
        {
            foreach (var o in l)
                if (o is string s) yield return s;
                else if (o is IEnumerable<string> e) foreach (var x in e.Where(x => x != null)) yield return x;
        }

        public static string Ev(string name, IEnumerable<object> l)
        {
            string priv = name.StartsWith("Agent") ? "agent,all"
                : new[] { "Reload", "ChannelReload", "Shutdown" }.Contains(name) ? "system,all" : "call,all";
            return J(new object[] { "Event: " + name, "Privilege: " + priv }.Concat(l));
        }

        /// Table columns for CLI output, each followed by an even run of at least two spaces
        /// (the voicemail parser splits on "  ").
        public static string Cols(params object[] f)
        {
            var sb = new StringBuilder();
            foreach (var o in f)
            {
                var s = "" + o;
                int n = Math.Max(2, 16 - s.Length);
                sb.Append(s).Append(' ', n + n % 2);
            }
            return sb.ToString().TrimEnd();
        }
    }
}
