// AsteriskStub: a stand-in for Asterisk's manager interface (AMI), not Asterisk.
// Pbx keeps the small state (peers, channels and calls, queues, agents, meetme rooms, AstDB, mailboxes)
// read from the .conf files and changed by the actions; it answers the AMI actions and CLI commands and
// sends the events AMI_Client parses (Asterisk 1.6 formats; Link/Unlink and Dial in the 1.4 form it reads).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using static AsteriskStub.U;

namespace AsteriskStub
{
    class Peer
    {
        public string Tech, Name;
        public Cat C;
        public string Dev => Tech + "/" + Name;
        public string Full => C["fullname"];
    }

    class Member { public string If, Name; public int Pen; public bool Dyn, Paused; }
    class Queue { public string Name; public Cat C; public List<Member> M = new List<Member>(); public List<Chan> W = new List<Chan>(); public int Done, Aband; }
    class Agent { public string No, Name, Login = ""; public long Time; }
    class Room { public string No, Name; public bool Locked; public int Next; public List<Chan> U = new List<Chan>(); }
    class Box { public string Ctx, No, Name; public int New, Old; }
    class Offer { public Queue Q; public Member M; public Chan From, To; public long Hold; public DateTime Up; }   // a queue caller rung to a member
    class Ext { public string X, App, Data; public int P; }   // P = 0: a hint

    class Chan
    {
        public string Name, Dev, Uid, Num, Cid, Ctx = "", Exten = "", App = "", Data = "", Park;
        public int State, Prio = 1, User;
        public Chan Peer;          // the bridged channel
        public Queue Q;            // the queue it waits in
        public Room R;             // the conference it is in
        public Offer O;            // the queue call it rings or takes (caller and member's line alike)
        public bool Muted;
        public DateTime Born = DateTime.Now, QT, RT;
        public Timer T, PT;        // AbsoluteTimeout, parking timeout
        public Dictionary<string, string> Vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    class Pbx
    {
        const string Version = "1.6.2.24";
        static readonly string[] Types = { "Agent|Call Agent Proxy Channel", "IAX2|Inter Asterisk eXchange Driver (Ver 2)",
            "Local|Local Proxy Channel (Note: used internally)", "SIP|Session Initiation Protocol (SIP)" };
        static readonly string[] Modules = { "app_meetme.so|MeetMe conference bridge", "app_queue.so|True Call Queueing",
            "app_voicemail.so|Comedian Mail (Voicemail System)", "chan_agent.so|Agent Proxy Channel",
            "chan_iax2.so|Inter Asterisk eXchange (Ver 2)", "chan_local.so|Local Proxy Channel (Note: used internally)",
            "chan_sip.so|Session Initiation Protocol (SIP)", "pbx_config.so|Text Extension Configuration",
            "res_features.so|Call Features Resource", "func_db.so|Database (astdb) related dialplan functions" };
        static readonly string[] Help = {
            "core show version|Display version info", "core show channeltypes|List available channel types",
            "core show help|Display help list, or specific help on a command", "core show channels|Display information on channels",
            "core show channel|Display information on a specific channel", "module show|List modules and info", "module reload|Reload configuration",
            "reload|Reload configuration", "dialplan show|Show dialplan", "dialplan reload|Reload extensions and only extensions",
            "dialplan add extension|Add new extension into context", "database show|Shows database contents",
            "database put|Adds or updates an entry in the database", "database get|Gets database value",
            "database del|Removes database key and value", "sip show peers|List defined SIP peers",
            "sip show peer|Show details on specific SIP peer", "sip show registry|List SIP registration status",
            "iax2 show peers|List defined IAX peers", "iax2 show peer|Show details on specific IAX peer",
            "iax2 show registry|Display IAX registration status", "voicemail show users|List defined voicemail boxes",
            "meetme list|List all or one conference", "meetme mute|Mute a conference user", "meetme unmute|Unmute a conference user",
            "meetme kick|Kick a conference user", "meetme lock|Lock a conference", "meetme unlock|Unlock a conference",
            "channel request hangup|Request a hangup on a given channel", "core stop now|Shut down Asterisk immediately",
            "core restart now|Restart Asterisk immediately" };

        public readonly Dictionary<string, string> Users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<Session> Sessions = new List<Session>();   // the logged-in ones: they get the events
        readonly string dir;
        readonly Dictionary<string, Action<Req>> acts;
        List<Peer> peers;
        List<Queue> queues;
        List<Agent> agents;
        List<Room> rooms;
        List<Box> boxes;
        List<Cat> db;
        Dictionary<string, List<Ext>> plan;
        Dictionary<string, List<string>> incl;
        Dictionary<string, string> globals;
        readonly List<Chan> chans = new List<Chan>();
        readonly List<string> pending = new List<string>();             // events to send after the reply
        readonly Dictionary<string, int> devs = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        int seq, stop;

        public Pbx(string dir)
        {
            this.dir = dir;
            db = Conf.Read(DbFile);
            Load();
            acts = new Dictionary<string, Action<Req>>(StringComparer.OrdinalIgnoreCase)
            {
                ["Ping"] = r => r.Ok("Ping: Pong", $"Timestamp: {Now()}.000000"),
                ["Command"] = Command,
                ["ListCommands"] = r => r.Ok(acts.Keys.Select(k => $"{k}: {k} (Priv: all)")),
                ["Reload"] = r => { r.Ok("Message: Module Reloaded"); Reload(r["Module"]); },
                ["GetConfig"] = GetConfig,
                ["UpdateConfig"] = UpdateConfig,
                ["CreateConfig"] = CreateConfig,
                ["ListCategories"] = ListCategories,
                ["ShowDialPlan"] = ShowDialPlan,
                ["Status"] = Status,
                ["QueueStatus"] = QueueStatus,
                ["Agents"] = Agents,
                ["SIPpeers"] = SipPeers,
                ["IAXpeers"] = r => r.Ok(PeerTable("IAX2")),
                ["SIPshowpeer"] = r => { var p = PeerBy("SIP/" + r["Peer"]); if (p == null) r.Err($"Peer {r["Peer"]} not found."); else r.Ok(PeerInfo(p)); },
                ["ExtensionState"] = ExtensionState,
                ["MailboxCount"] = r => { var b = FindBox(r["Mailbox"]); r.Ok("Message: Mailbox Message Count", "Mailbox: " + r["Mailbox"], "NewMessages: " + (b?.New ?? 0), "OldMessages: " + (b?.Old ?? 0)); },
                ["Originate"] = Originate,
                ["Redirect"] = Redirect,
                ["Hangup"] = r => { var c = FindChan(r["Channel"]); if (c == null) r.Err("No such channel"); else { Hangup(c, int.TryParse(r["Cause"], out var k) ? k : 16); r.Ok("Message: Channel Hungup"); } },
                ["Park"] = Park,
                ["Bridge"] = Bridge,
                ["AbsoluteTimeout"] = AbsoluteTimeout,
                ["QueueAdd"] = QueueAdd,
                ["QueueRemove"] = QueueRemove,
                ["QueuePause"] = QueuePause,
                ["AgentCallbackLogin"] = AgentCallbackLogin,
                ["AgentLogoff"] = AgentLogoff,
                ["MeetmeMute"] = r => MeetmeMute(r, true),
                ["MeetmeUnmute"] = r => MeetmeMute(r, false),
                ["MeetmeList"] = MeetmeList,
                ["DBGet"] = r => { var v = DbGet(r["Family"], r["Key"]); if (v == null) r.Err("Database entry not found"); else { r.Ok("Message: Result will follow"); r.Ev("DBGetResponse", "Family: " + r["Family"], "Key: " + r["Key"], "Val: " + v); } },
                ["DBPut"] = r => { if (r["Family"] == "" || r["Key"] == "") r.Err(r["Family"] == "" ? "No family specified" : "No key specified"); else { DbPut(r["Family"], r["Key"], r.H.ContainsKey("Val") ? r["Val"] : r["Value"]); r.Ok("Message: Updated database successfully"); } },
                ["DBDel"] = r => { if (DbDel(r["Family"], r["Key"])) r.Ok("Message: Key deleted successfully"); else r.Err("Database entry not found"); },
                ["GetVar"] = r => ChanVar(r, (vars, k) => { vars.TryGetValue(k, out var v); r.Ok("Variable: " + k, "Value: " + v); }),
                ["SetVar"] = r => ChanVar(r, (vars, k) => { vars[k] = r["Value"]; r.Ok("Message: Variable Set"); }),
                ["UserEvent"] = r => { r.Ok("Message: Event Sent"); Emit("UserEvent", "UserEvent: " + r["UserEvent"], r.H.Where(h => !Eq(h.Key, "UserEvent")).Select(h => h.Key + ": " + h.Value).ToList()); },
            };
        }

        /// Handles one action of a session: its reply first, then the events it caused, to every logged-in session.
        public bool Handle(Session s, List<string> lines)
        {
            var r = new Req(lines);
            lock (this)
            {
                bool keep = true;
                string a = r["Action"];
                if (a == "") r.Err("Missing action in request");
                else if (Eq(a, "Login"))
                {
                    // Only the plain Secret login is handled. The Challenge action, which Asterisk
                    // allows before login for MD5 authentication, falls through to Permission
                    // denied here.
                    keep = Users.TryGetValue(r["Username"], out var secret) && secret == r["Secret"];
                    if (keep) { s.Auth = true; if (!Sessions.Contains(s)) Sessions.Add(s); r.Ok("Message: Authentication accepted"); }
                    else r.Err("Authentication failed");
                }
                else if (Eq(a, "Logoff")) { r.Reply("Goodbye", "Message: Thanks for all the fish."); keep = false; }
                else if (!s.Auth) r.Err("Permission denied");
                else if (acts.TryGetValue(a, out var f)) f(r);
                else r.Err("Invalid/unknown command");
                foreach (var m in r.Out) s.Send(m);
                Flush();
                if (stop > 0) Shutdown();
                return keep && s.Alive;
            }
        }

        // ---------------------------------------------------------------- state from the files

        string FilePath(string f) => Path.Combine(dir, Path.GetFileName(f));
        string DbFile => FilePath("astdb");
        List<Cat> Read(string f) => Conf.Read(FilePath(f));
        IEnumerable<Cat> Cats(string f) => Read(f).Where(c => !Eq(c.Name, "general"));

        /// (Re)reads the files; what the actions changed (members added, logins, conference users,
        /// message counts) is kept for the objects that are still there.
        void Load()
        {
            // Only each user's secret is read. The read and write permission classes and the
            // permit and deny lists that Asterisk applies to manager users are ignored, so any
            // logged-in session may run any action.
            foreach (var c in Cats("manager.conf").Where(c => c["secret"] != "" && !Users.ContainsKey(c.Name))) Users[c.Name] = c["secret"];

            peers = new List<Peer>();
            foreach (var c in Cats("users.conf"))
            {
                if (IsTrue(c["hassip"])) peers.Add(new Peer { Tech = "SIP", Name = c.Name, C = c });
                if (IsTrue(c["hasiax"])) peers.Add(new Peer { Tech = "IAX2", Name = c.Name, C = c });
            }

            queues = Cats("queues.conf").Select(c =>
            {
                var q = Keep(queues, o => Eq(o.Name, c.Name), new Queue { Name = c.Name });
                q.C = c;
                q.M.RemoveAll(m => !m.Dyn);
                foreach (var f in c.Vars.Where(v => Eq(v.K, "member")).Select(v => v.V.Split(',')).Where(f => !q.M.Any(m => Eq(m.If, f[0].Trim()))))
                    q.M.Add(new Member { If = f[0].Trim(), Name = Or(F(f, 2), f[0].Trim()), Pen = int.TryParse(F(f, 1), out var pen) ? pen : 0 });
                return q;
            }).ToList();
            agents = Read("agents.conf").SelectMany(c => c.Vars).Where(v => Eq(v.K, "agent")).Select(v => v.V.Split(','))
                .Select(f => { var a = Keep(agents, o => o.No == F(f, 0), new Agent { No = F(f, 0) }); a.Name = F(f, 2); return a; }).ToList();
            rooms = Read("meetme.conf").SelectMany(c => c.Vars).Where(v => Eq(v.K, "conf")).Select(v => v.V.Split(','))
                .Select(f => { var m = Keep(rooms, o => o.No == F(f, 0), new Room { No = F(f, 0) }); m.Name = F(f, 4); return m; }).ToList();
            boxes = Cats("voicemail.conf").Where(c => !Eq(c.Name, "zonemessages")).SelectMany(c => c.Vars.Select(v =>
            {
                var b = Keep(boxes, o => Eq(o.Ctx, c.Name) && o.No == v.K, new Box { Ctx = c.Name, No = v.K });
                b.Name = F(v.V.Split(','), 1);
                return b;
            })).ToList();

            plan = new Dictionary<string, List<Ext>>(StringComparer.OrdinalIgnoreCase);
            incl = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            globals = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var c in Cats("extensions.conf"))
            {
                if (Eq(c.Name, "globals")) { foreach (var v in c.Vars) globals[v.K] = v.V; continue; }
                if (!plan.ContainsKey(c.Name)) { plan[c.Name] = new List<Ext>(); incl[c.Name] = new List<string>(); }
                string last = "";
                int lp = 0;
                foreach (var v in c.Vars)
                {
                    if (Eq(v.K, "include")) { incl[c.Name].Add(v.V); continue; }
                    bool same = Eq(v.K, "same");
                    if (!same && !Eq(v.K, "exten")) continue;
                    var f = v.V.Split(new[] { ',' }, same ? 2 : 3).Select(x => x.Trim()).ToList();
                    if (!same) { if (f.Count < 3) continue; if (f[0] != last) lp = 0; last = f[0]; f.RemoveAt(0); }
                    string pr = f[0].Split('(')[0];
                    int p = pr == "hint" ? 0 : int.TryParse(pr, out var x) ? x : lp + 1;
                    if (p > 0) lp = p;
                    AddExt(c.Name, last, p, f.Count > 1 ? f[1] : "");
                }
            }
        }

        void AddExt(string ctx, string x, int p, string app)
        {
            string data = "";
            int o = app.IndexOf('(');
            if (o >= 0) { data = app.Substring(o + 1); app = app.Substring(0, o); if (data.EndsWith(")")) data = data.Substring(0, data.Length - 1); }
            plan[ctx].RemoveAll(e => e.X == x && e.P == p);
            plan[ctx].Add(new Ext { X = x, P = p, App = app.Trim(), Data = data });
        }

        void Reload(string module)
        {
            // Every configuration file is reread whatever module is named, where Asterisk reloads
            // only the given module; the name only changes the events sent.
            Load();
            string m = Or(module, "all");
            Emit("Reload", "Module: " + m, "Reload: " + m, "Status: Enabled", "Message: Reload Requested");
            if (m == "all" || m.IndexOf("sip", StringComparison.OrdinalIgnoreCase) >= 0 || m.StartsWith("users"))
                Emit("ChannelReload", "ChannelType: SIP", "ReloadReason: RELOAD (Channel module reload)",
                    "Registry_Count: " + Registered("SIP").Count(), "Peer_Count: " + peers.Count(p => p.Tech == "SIP"), "User_Count: 0");
        }

        void Shutdown()
        {
            // stop is set by core stop or core restart in any form, including gracefully and when
            // convenient. Here every form acts right after the reply, instead of waiting for calls
            // to end as Asterisk does.
            bool restart = stop == 2;
            stop = 0;
            Emit("Shutdown", "Shutdown: Cleanly", "Restart: " + (restart ? "True" : "False"));
            Flush();
            foreach (var s in Sessions.ToList()) s.Close();
            if (!restart) { Console.WriteLine("stopped"); Environment.Exit(0); }
            // A restart only drops the channels and rereads the files inside the running process,
            // unlike Asterisk, which restarts itself; the sessions are closed either way.
            foreach (var c in chans) { c.T?.Dispose(); c.PT?.Dispose(); }
            chans.Clear(); devs.Clear();
            queues = null; agents = null; rooms = null; boxes = null;
            Load();
        }

        // ---------------------------------------------------------------- lookups and device states

        Peer PeerBy(string dev) => peers.FirstOrDefault(p => Eq(p.Dev, dev));
        Peer PeerNamed(string name) => peers.FirstOrDefault(p => Eq(p.Name, name));
        Queue Q(string n) => queues.FirstOrDefault(q => Eq(q.Name, n));
        Room R(string n) => rooms.FirstOrDefault(m => m.No == n);
        Agent AgentNo(string n) => agents.FirstOrDefault(a => Eq(a.No, n) || Eq("Agent/" + a.No, n));
        string Ctx(Peer p) => Or(p.C["context"], "default");
        string Host(Peer p) => p.C["host"] == "" || Eq(p.C["host"], "dynamic") ? "127.0.0.1" : p.C["host"];
        /// <summary>
        /// These ports are made up. Local peers get 5061 plus their place in the peer list, so that
        /// each one differs. Asterisk shows the address and port each peer registered from or is
        /// configured with.
        /// </summary>
        int Port(Peer p) => p.Tech == "IAX2" ? 4569 : Host(p) == "127.0.0.1" ? 5061 + peers.IndexOf(p) : 5060;
        IEnumerable<Peer> Registered(string tech) => peers.Where(p => p.Tech == tech && IsTrue(p.C[tech == "SIP" ? "registersip" : "registeriax"]));

        string User(Peer p) => Or(p.C["username"], p.Name);
        Box FindBox(string mb) => boxes.FirstOrDefault(b => b.No == mb.Split('@')[0] && Eq(b.Ctx, Or(F(mb.Split('@'), 1), "default")));

        Chan FindChan(string n) => n == "" ? null
            : chans.FirstOrDefault(c => Eq(c.Name, n)) ?? chans.FirstOrDefault(c => c.Uid == n || Eq(c.Dev, n));

        static T Keep<T>(List<T> old, Func<T, bool> same, T fresh) where T : class => old?.FirstOrDefault(same) ?? fresh;
        static string F(string[] f, int i) => f.Length > i ? f[i].Trim() : "";
        static string Device(string d) => string.Join("/", d.Split('/').Take(2));

        /// Asterisk device state: 1 not in use, 2 in use, 4 invalid, 5 unavailable, 6 ringing.
        int DevState(string dev)
        {
            var on = chans.Where(c => Eq(c.Dev, dev) || c.O?.To == c && Eq(c.O.M.If, dev)).ToList();
            if (on.Any(c => c.State == 6)) return 2;
            if (on.Count > 0) return 6;
            if (dev.StartsWith("Agent/", StringComparison.OrdinalIgnoreCase)) { var a = AgentNo(dev); return a == null ? 4 : a.Login == "" ? 5 : 1; }
            if (dev.StartsWith("SIP/") || dev.StartsWith("IAX2/")) return PeerBy(dev) == null ? 4 : 1;
            return 1;
        }

        /// Extension state from a device state: -1 not found, 0 idle, 1 in use, 4 unavailable, 8 ringing.
        static int ExtState(int ds) => ds == 1 ? 0 : ds == 2 ? 1 : ds == 5 ? 4 : ds == 6 ? 8 : -1;

        List<Ext> Find(string ctx, string x, bool hint, int depth = 0)
        {
            if (depth > 8 || !plan.TryGetValue(ctx, out var l)) return null;
            var s = l.Where(e => e.X == x && (e.P == 0) == hint).OrderBy(e => e.P).ToList();
            if (s.Count > 0) return s;
            return incl[ctx].Select(i => Find(i, x, hint, depth + 1)).FirstOrDefault(r => r != null);
        }

        /// <summary>
        /// When the context has no hint for the extension, a peer with the same name is used as the
        /// hint. Asterisk instead reports no hint and status -1 for such an extension.
        /// </summary>
        string Hint(string ctx, string x) => Find(ctx, x, true)?[0].App ?? PeerNamed(x)?.Dev ?? "";

        // ---------------------------------------------------------------- events

        void Emit(string name, params object[] l) => pending.Add(U.Ev(name, l));

        /// Adds ExtensionStatus/QueueMemberStatus for the devices whose state changed, then sends the events.
        void Flush()
        {
            Deliver();
            var all = peers.Select(p => p.Dev).Concat(agents.Select(a => "Agent/" + a.No))
                .Concat(queues.SelectMany(q => q.M.Select(m => m.If))).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            foreach (var d in all)
            {
                int st = DevState(d);
                if (devs.TryGetValue(d, out var old) && old != st)
                {
                    var p = PeerBy(d);
                    if (p != null) Emit("ExtensionStatus", "Exten: " + p.Name, "Context: " + Ctx(p), "Hint: " + d, "Status: " + ExtState(st));
                    foreach (var q in queues) foreach (var m in q.M.Where(m => Eq(m.If, d))) Emit("QueueMemberStatus", Mem(q, m, "MemberName"));
                }
                devs[d] = st;
            }
            // Events go to every logged-in session. Asterisk filters them by the user's read
            // permissions and by the Events action; that action is not known here, so it is
            // answered as an invalid command.
            foreach (var m in pending) foreach (var s in Sessions.ToList()) s.Send(m);
            pending.Clear();
        }

        Timer Later(int ms, Action a) => new Timer(_ => { lock (this) { a(); Flush(); } }, null, ms, Timeout.Infinite);

        static string[] Who(Chan c) => new[] { "Channel: " + c.Name, "CallerIDNum: " + c.Num, "CallerIDName: " + c.Cid, "Uniqueid: " + c.Uid };
        static string Desc(int s) => s == 6 ? "Up" : s == 5 ? "Ringing" : s == 4 ? "Ring" : "Down";
        static string[] St(Chan c) => new[] { "State: " + Desc(c.State), "ChannelState: " + c.State, "ChannelStateDesc: " + Desc(c.State) };
        static string[] Pair(Chan a, Chan b) => new[] { "Channel1: " + a.Name, "Channel2: " + b.Name, "Uniqueid1: " + a.Uid,
            "Uniqueid2: " + b.Uid, "CallerID1: " + a.Num, "CallerID2: " + b.Num };

        /// <summary>
        /// CallsTaken and LastCall are always 0. Asterisk counts the calls each member took and
        /// gives the time of the last one.
        /// </summary>
        string[] Mem(Queue q, Member m, string nameKey) => new[] { "Queue: " + q.Name, nameKey + ": " + m.Name, "Location: " + m.If,
            "Membership: " + (m.Dyn ? "dynamic" : "static"), "Penalty: " + m.Pen, "CallsTaken: 0", "LastCall: 0",
            "Status: " + DevState(m.If), "Paused: " + (m.Paused ? 1 : 0) };

        // ---------------------------------------------------------------- channels and calls

        Chan NewChan(string dev, string num, string name)
        {
            seq++;
            var c = new Chan { Dev = dev, Name = dev.StartsWith("Agent/") ? dev : dev + "-" + seq.ToString("x8"), Uid = $"{Now()}.{seq}", Num = num, Cid = name };
            chans.Add(c);
            Emit("Newchannel", Who(c), St(c), "AccountCode: ");
            return c;
        }

        void SetState(Chan c, int s) { c.State = s; Emit("Newstate", Who(c), St(c)); }

        void Link(Chan a, Chan b) { a.Peer = b; b.Peer = a; Emit("Link", Pair(a, b)); }

        Chan Unlink(Chan a)
        {
            var b = a.Peer;
            if (b != null) { a.Peer = b.Peer = null; Emit("Unlink", Pair(a, b)); Complete(a); }
            return b;
        }

        /// The end of an answered queue call, by the caller or by the member's side.
        void Complete(Chan a)
        {
            var o = a.O;
            if (o == null || o.Up == default(DateTime)) return;
            o.From.O = o.To.O = null;
            Emit("AgentComplete", "Queue: " + o.Q.Name, "Uniqueid: " + o.From.Uid, "Channel: " + o.To.Name, "Member: " + o.M.If,
                "MemberName: " + o.M.Name, "HoldTime: " + o.Hold, "TalkTime: " + Secs(o.Up), "Reason: " + (a == o.From ? "caller" : "agent"));
        }

        /// Takes a channel out of its call, queue, conference or parking lot; its bridged partner hangs up
        /// unless it is one of keep.
        void Detach(Chan c, params Chan[] keep)
        {
            var p = Unlink(c);
            Leave(c, false);
            if (p != null && !keep.Contains(p)) Hangup(p);
        }

        void Leave(Chan c, bool gone)
        {
            if (c.Q != null)
            {
                var q = c.Q;
                int pos = q.W.IndexOf(c) + 1;
                q.W.Remove(c);
                c.Q = null;
                // OriginalPosition repeats the current position, where Asterisk reports the
                // position the caller joined at.
                if (gone) { q.Aband++; Emit("QueueCallerAbandon", "Queue: " + q.Name, "Uniqueid: " + c.Uid, "Position: " + pos, "OriginalPosition: " + pos, "HoldTime: " + Secs(c.QT)); }
                else q.Done++;
                Emit("Leave", "Channel: " + c.Name, "Queue: " + q.Name, "Count: " + q.W.Count, "Position: " + pos, "Uniqueid: " + c.Uid);
            }
            var o = c.O;
            if (o != null && o.Up == default(DateTime))   // a ring not answered yet ends with either side
            {
                o.From.O = o.To.O = null;
                if (c == o.From) Hangup(o.To);
            }
            if (c.R != null)
            {
                var m = c.R;
                m.U.Remove(c);
                c.R = null;
                Emit("MeetmeLeave", Who(c), "Meetme: " + m.No, "Usernum: " + c.User, "Duration: " + Secs(c.RT));
                if (m.U.Count == 0) { m.Next = 0; m.Locked = false; }
            }
            if (c.Park != null)
            {
                Emit(gone ? "ParkedCallGiveUp" : "UnParkedCall", "Exten: " + c.Park, Who(c));
                c.Park = null;
                c.PT?.Dispose();
            }
        }

        void Hangup(Chan c, int cause = 16)
        {
            if (!chans.Remove(c)) return;
            c.T?.Dispose();
            var p = Unlink(c);
            Leave(c, true);
            // Only causes 16, 1 and 17 get their own text and all others read Unknown, whereas
            // Asterisk names each standard cause.
            Emit("Hangup", Who(c), "Cause: " + cause, "Cause-txt: " + (cause == 16 ? "Normal Clearing" : cause == 1 ? "Unallocated (unassigned) number" : cause == 17 ? "User busy" : "Unknown"));
            if (p != null) Hangup(p);
        }

        /// Runs the dialplan from ctx,exten,prio; an extension that is not in the dialplan but is a peer,
        /// a queue or a conference room is dialled, joined or entered.
        void Run(Chan c, string ctx, string x, int prio)
        {
            c.Ctx = ctx; c.Exten = x;
            var steps = Find(ctx, x, false) ?? new List<Ext> { new Ext { P = 1,
                App = PeerNamed(x) != null ? "Dial" : Q(x) != null ? "Queue" : R(x) != null ? "MeetMe" : "Hangup",
                Data = PeerNamed(x)?.Dev ?? (Q(x) != null || R(x) != null ? x : "1") } };
            foreach (var e in steps.Where(e => e.P >= prio))
            {
                // Only ${EXTEN} and ${CALLERID(num)} are replaced in the application data. Any
                // other variable or function stays as written, where Asterisk would expand it.
                c.Prio = e.P; c.App = e.App; c.Data = e.Data.Replace("${EXTEN}", x).Replace("${CALLERID(num)}", c.Num);
                Emit("Newexten", "Channel: " + c.Name, "Context: " + ctx, "Extension: " + x, "Priority: " + e.P,
                    "Application: " + c.App, "AppData: " + c.Data, "Uniqueid: " + c.Uid);
                if (App(c, c.App, c.Data)) return;
            }
            Hangup(c);   // the end of the dialplan
        }

        /// Runs one application; true when the channel stays in it (bridged, queued, in conference, other
        /// applications such as Playback or Echo) or is gone, false to go on with the next priority.
        bool App(Chan c, string app, string data)
        {
            string a = data.Split(',')[0].Trim();
            switch (app.ToLowerInvariant())
            {
                // Only the first device of an ampersand-separated list is dialled, where Asterisk
                // rings all of them at once.
                case "dial": return Dial(c, a.Split('&')[0]);
                case "queue": return Join(c, a);
                case "meetme": return Meet(c, a);
                // The new-message count rises without any recording, and the channel goes straight
                // on to the next priority.
                case "voicemail": Deposit(a, true); return false;
                // All of the owner's new messages become old at once, and the channel then stays
                // in the application until hung up. Asterisk's VoiceMailMain is instead an
                // interactive menu.
                case "voicemailmain": Deposit(a, false); return true;
                case "hangup": Hangup(c, int.TryParse(a, out var k) ? k : 16); return true;
                case "set": var kv = data.Split(new[] { '=' }, 2); if (kv.Length == 2) c.Vars[kv[0]] = kv[1]; return false;
                case "noop": case "answer": case "ringing": case "progress": return false;
                default: return true;
            }
        }

        bool Dial(Chan a, string d)
        {
            string dev = Device(d);
            if (!dev.Contains("/") || DevState(dev) != 1) return false;
            var b = NewChan(dev, dev.Substring(dev.IndexOf('/') + 1), PeerBy(dev)?.Full ?? AgentNo(dev)?.Name ?? "");
            Ring(a, b);
            // The called device is answered right after it starts ringing. In Asterisk the call
            // stays ringing until the callee answers or Dial times out.
            SetState(b, 6);
            Link(a, b);
            return true;
        }

        /// a dials b: b rings.
        void Ring(Chan a, Chan b)
        {
            Emit("Dial", "Source: " + a.Name, "Destination: " + b.Name, "CallerID: " + a.Num, "CallerIDName: " + a.Cid,
                "SrcUniqueID: " + a.Uid, "DestUniqueID: " + b.Uid);
            SetState(b, 5);
        }

        bool Join(Chan c, string name)
        {
            var q = Q(name);
            if (q == null) return false;
            q.W.Add(c); c.Q = q; c.QT = DateTime.Now;
            Emit("Join", "Channel: " + c.Name, "CallerID: " + c.Num, "CallerIDNum: " + c.Num, "CallerIDName: " + c.Cid,
                "Queue: " + q.Name, "Position: " + q.W.Count, "Count: " + q.W.Count, "Uniqueid: " + c.Uid);
            return true;
        }

        /// The device that rings for a queue member: its own, or the line of a logged-in agent (null when logged off).
        string Line(string i)
        {
            string Dev(string x) => (PeerNamed(x) ?? PeerBy(x))?.Dev;
            if (i.StartsWith("Agent/", StringComparison.OrdinalIgnoreCase)) { var a = AgentNo(i); return a == null || a.Login == "" ? null : Dev(a.Login.Split('@')[0]); }
            if (!i.StartsWith("Local/", StringComparison.OrdinalIgnoreCase)) return Device(i);
            var l = DbGet("Local", i.Substring(6).Split('@')[0])?.Split('!')[0];
            return l == null || l == "n/a" ? null : Dev(l);
        }

        bool Free(Member m) => !m.Paused && Line(m.If) is string d && DevState(d) == 1 && DevState(m.If) == 1;

        /// Each queue's waiting callers, first come first, ring its first free members (strategies are not modelled):
        /// AgentCalled and a ringing channel on the member's line, answered a couple of seconds later.
        void Deliver()
        {
            foreach (var q in queues)
                foreach (var c in q.W.Where(w => w.O == null).ToList())
                {
                    var m = q.M.FirstOrDefault(Free);
                    if (m == null) break;
                    string d = Line(m.If);
                    var b = NewChan(d, d.Substring(d.IndexOf('/') + 1), PeerBy(d)?.Full ?? "");
                    var o = c.O = b.O = new Offer { Q = q, M = m, From = c, To = b };
                    Emit("AgentCalled", "Queue: " + q.Name, "AgentCalled: " + m.If, "AgentName: " + m.Name, "ChannelCalling: " + c.Name,
                        "DestinationChannel: " + b.Name, "CallerID: " + c.Num, "CallerIDNum: " + c.Num, "CallerIDName: " + c.Cid,
                        "Context: " + c.Ctx, "Extension: " + c.Exten, "Priority: " + c.Prio, "Uniqueid: " + c.Uid);
                    Ring(c, b);
                    // Every member answers after a fixed two seconds, the same value sent as
                    // Ringtime in AgentConnect. In Asterisk the ring lasts until the member
                    // answers or the queue's timeout runs out.
                    b.T = Later(2000, () => { if (c.O == o) Answer(o); });
                }
        }

        /// The member answers: the caller leaves the queue and the two are linked.
        void Answer(Offer o)
        {
            Chan c = o.From, b = o.To;
            o.Hold = Secs(c.QT);
            o.Up = DateTime.Now;
            SetState(b, 6);
            Leave(c, false);
            Emit("AgentConnect", "Queue: " + o.Q.Name, "Uniqueid: " + c.Uid, "Channel: " + b.Name, "Member: " + o.M.If,
                "MemberName: " + o.M.Name, "Holdtime: " + o.Hold, "BridgedChannel: " + b.Uid, "Ringtime: 2");
            Link(c, b);
        }

        bool Meet(Chan c, string no)
        {
            var m = R(no);
            if (m == null || m.Locked) return false;
            m.U.Add(c); c.R = m; c.User = ++m.Next; c.RT = DateTime.Now; c.Muted = false;
            Emit("MeetmeJoin", Who(c), "Meetme: " + m.No, "Usernum: " + c.User);
            return true;
        }

        void Mute(Chan u, bool on)
        {
            if (u.Muted == on) return;
            u.Muted = on;
            Emit(on ? "MeetmeMute" : "MeetmeUnmute", Who(u), "Meetme: " + u.R.No, "Usernum: " + u.User, "Status: " + (on ? "on" : "off"));
        }

        /// VoiceMail leaves a new message; VoiceMailMain (the owner listening) makes the new ones old.
        void Deposit(string mailbox, bool leave)
        {
            var b = FindBox(mailbox.TrimStart('u', 'b', 's'));
            if (b == null) return;
            if (leave) b.New++; else { b.Old += b.New; b.New = 0; }
            Emit("MessageWaiting", $"Mailbox: {b.No}@{b.Ctx}", "Waiting: " + (b.New > 0 ? 1 : 0), "New: " + b.New, "Old: " + b.Old);
        }

        // ---------------------------------------------------------------- call actions

        void Originate(Req r)
        {
            string dev = r["Channel"];
            if (dev == "") { r.Err("Channel not specified"); return; }
            dev = Device(dev.Contains("/") ? dev : (PeerNamed(dev)?.Tech ?? "SIP") + "/" + dev);
            string cid = r["CallerID"], num = cid, name = "", ctx = Or(r["Context"], "default"), x = r["Exten"];
            int lt = cid.IndexOf('<');
            if (lt >= 0) { name = cid.Substring(0, lt).Trim().Trim('"'); num = cid.Substring(lt + 1).TrimEnd('>', ' '); }
            int st = DevState(dev);
            bool async = IsTrue(r["Async"]);
            if (st != 1 && !async) { r.Err("Originate failed"); return; }
            r.Ok("Message: Originate successfully queued");
            Chan c = st != 1 ? null : NewChan(dev, Or(num, dev.Substring(dev.IndexOf('/') + 1)), Or(name, PeerBy(dev)?.Full ?? ""));
            // The originated channel goes from ringing to up without waiting for the device to
            // answer, unlike Asterisk.
            if (c != null) { SetState(c, 5); SetState(c, 6); }
            if (async)
                Emit("OriginateResponse", r.IdLine, "Response: " + (c != null ? "Success" : "Failure"), "Channel: " + (c?.Name ?? dev),
                    "Context: " + ctx, "Exten: " + x, "Reason: " + (c != null ? 4 : st == 2 || st == 6 ? 5 : 0), "Uniqueid: " + (c?.Uid ?? "<null>"),
                    "CallerIDNum: " + (c?.Num ?? "<unknown>"), "CallerIDName: " + (c?.Cid ?? "<unknown>"));
            if (c == null) return;
            if (r["Application"] != "") { if (!App(c, r["Application"], r["Data"])) Hangup(c); }
            else Run(c, ctx, x, int.TryParse(r["Priority"], out var pr) && pr > 0 ? pr : 1);
        }

        void Redirect(Req r)
        {
            var c = FindChan(r["Channel"]);
            var x = r["ExtraChannel"] == "" ? null : FindChan(r["ExtraChannel"]);
            if (c == null) { r.Err(r["Channel"] == "" ? "Channel not specified" : "Channel does not exist: " + r["Channel"]); return; }
            if (x == null && r["ExtraChannel"] != "") { r.Err("ExtraChannel does not exist: " + r["ExtraChannel"]); return; }
            Detach(c, c, x);
            if (x != null) Detach(x, c, x);
            r.Ok("Message: " + (x == null ? "Redirect successful" : "Dual Redirect successful"));
            int.TryParse(r["Priority"], out var pr);
            Run(c, Or(r["Context"], c.Ctx), r["Exten"], Math.Max(pr, 1));
            if (x != null) Run(x, Or(r["ExtraContext"], Or(r["Context"], x.Ctx)), Or(r["ExtraExten"], r["Exten"]), Math.Max(pr, 1));
        }

        void Park(Req r)
        {
            var c = FindChan(r["Channel"]);
            var c2 = FindChan(r["Channel2"]);
            if (c == null || c2 == null) { r.Err(c == null ? "Channel does not exist: " + r["Channel"] : "Channel2 does not exist: " + r["Channel2"]); return; }
            string lot = Enumerable.Range(701, 20).Select(i => i.ToString()).FirstOrDefault(l => chans.All(o => o.Park != l));
            if (lot == null) { r.Err("Park failure"); return; }
            int ms = int.TryParse(r["Timeout"], out var t) && t > 0 ? t : 45000;
            Detach(c, c2);
            c.Park = lot;
            Emit("ParkedCall", "Exten: " + lot, Who(c), "From: " + c2.Name, "Timeout: " + ms / 1000);
            c.PT = Later(ms, () =>
            {
                if (c.Park != lot || !chans.Contains(c)) return;
                Emit("ParkedCallTimeOut", "Exten: " + lot, Who(c));
                c.Park = null;
                Hangup(c);
            });
            r.Ok("Message: Park successful");
        }

        void Bridge(Req r)
        {
            var a = FindChan(r["Channel1"]);
            var b = FindChan(r["Channel2"]);
            if (a == null || b == null || a == b)
            {
                r.Err(a == null ? "Channel1 does not exists: " + r["Channel1"] : b == null ? "Channel2 does not exists: " + r["Channel2"] : "Unable to bridge a channel to itself");
                return;
            }
            Detach(a, a, b);
            Detach(b, a, b);
            Link(a, b);
            r.Ok("Message: Launched bridge thread with success");
        }

        void AbsoluteTimeout(Req r)
        {
            var c = FindChan(r["Channel"]);
            if (c == null) { r.Err("No such channel"); return; }
            int.TryParse(r["Timeout"], out var s);
            c.T?.Dispose();
            c.T = s > 0 ? Later(s * 1000, () => Hangup(c)) : null;
            r.Ok("Message: Timeout Set");
        }

        void Status(Req r)
        {
            r.Ok("Message: Channel status will follow");
            var l = chans.Where(c => r["Channel"] == "" || Eq(c.Name, r["Channel"])).ToList();
            foreach (var c in l)
                r.Ev("Status", Who(c), St(c), "Accountcode: ", "Context: " + c.Ctx, "Extension: " + c.Exten, "Priority: " + c.Prio,
                    "Seconds: " + Secs(c.Born), c.Peer == null ? null : new[] { "BridgedChannel: " + c.Peer.Name, "BridgedUniqueid: " + c.Peer.Uid });
            r.Ev("StatusComplete", "Items: " + l.Count);
        }

        void ChanVar(Req r, Action<Dictionary<string, string>, string> f)
        {
            var c = FindChan(r["Channel"]);
            if (r["Variable"] == "") r.Err("No variable specified");
            else if (r["Channel"] != "" && c == null) r.Err("No such channel");
            else f(c?.Vars ?? globals, r["Variable"]);
        }

        // ---------------------------------------------------------------- peers

        void SipPeers(Req r)
        {
            var l = peers.Where(p => p.Tech == "SIP").ToList();
            r.Ok("EventList: start", "Message: Peer status list will follow");
            // Status is fixed at OK (1 ms) and Natsupport, VideoSupport and ACL at no. Asterisk
            // reports each peer's qualify result and settings.
            foreach (var p in l)
                r.Ev("PeerEntry", "Channeltype: SIP", "ObjectName: " + p.Name, "ChanObjectType: peer", "IPaddress: " + Host(p),
                    "IPport: " + Port(p), "Dynamic: " + (Eq(p.C["host"], "dynamic") ? "yes" : "no"), "Natsupport: no", "VideoSupport: no",
                    "ACL: no", "Status: OK (1 ms)", "RealtimeDevice: no");
            r.Ev("PeerlistComplete", "EventList: Complete", "ListItems: " + l.Count);
        }

        /// The "sip|iax2 show peers" table; IAXpeers answers with it too (lines name, ip, (S), mask, port, status).
        List<string> PeerTable(string tech)
        {
            var l = peers.Where(p => p.Tech == tech).ToList();
            // The mask is fixed, and the summary line counts every peer as online, where Asterisk
            // counts peers by their qualify status.
            var o = l.Select(p => Cols(p.Name + "/" + User(p), Host(p), Eq(p.C["host"], "dynamic") ? "(D)" : "(S)",
                "255.255.255.255", Port(p), "OK (1 ms)")).ToList();
            o.Add($"{l.Count} {(tech == "SIP" ? "sip" : "iax2")} peers [{l.Count} online, 0 offline, 0 unmonitored]");
            return o;
        }

        List<string> PeerInfo(Peer p)
        {
            var b = boxes.FirstOrDefault(x => x.No == p.Name);
            return new List<string> { "Channeltype: " + p.Tech, "ObjectName: " + p.Name, "ChanObjectType: peer",
                "SecretExist: " + (p.C["secret"] == "" ? "N" : "Y"), "Context: " + Ctx(p), $"Callerid: \"{p.Full}\" <{p.Name}>",
                "VoiceMailbox: " + (b == null ? "" : b.No + "@" + b.Ctx), "Dynamic: " + (Eq(p.C["host"], "dynamic") ? "Y" : "N"),
                "Address-IP: " + Host(p), "Address-Port: " + Port(p), "Status: OK (1 ms)", "Default-Username: " + User(p) };
        }

        void ExtensionState(Req r)
        {
            string x = r["Exten"], ctx = Or(r["Context"], "default"), h = Hint(ctx, x);
            r.Ok("Message: Extension Status", "Exten: " + x, "Context: " + ctx, "Hint: " + h, "Status: " + (h == "" ? -1 : ExtState(DevState(h))));
        }

        // ---------------------------------------------------------------- queues and agents

        void QueueStatus(Req r)
        {
            r.Ok("Message: Queue status will follow");
            foreach (var q in queues.Where(q => r["Queue"] == "" || Eq(q.Name, r["Queue"])))
            {
                // Holdtime, TalkTime and ServicelevelPerf are fixed at 0, where Asterisk reports
                // the queue's averages and its service level performance; only Completed and
                // Abandoned are counted.
                r.Ev("QueueParams", "Queue: " + q.Name, "Max: " + Or(q.C["maxlen"], "0"), "Strategy: " + Or(q.C["strategy"], "ringall"),
                    "Calls: " + q.W.Count, "Holdtime: 0", "TalkTime: 0", "Completed: " + q.Done, "Abandoned: " + q.Aband,
                    "ServiceLevel: " + Or(q.C["servicelevel"], "0"), "ServicelevelPerf: 0.0", "Weight: " + Or(q.C["weight"], "0"));
                foreach (var m in q.M) r.Ev("QueueMember", Mem(q, m, "Name"));
                foreach (var c in q.W)
                    r.Ev("QueueEntry", "Queue: " + q.Name, "Position: " + (q.W.IndexOf(c) + 1), Who(c), "CallerID: " + c.Num, "Wait: " + Secs(c.QT));
            }
            r.Ev("QueueStatusComplete");
        }

        void QueueAdd(Req r)
        {
            var q = Q(r["Queue"]);
            string i = r["Interface"];
            if (r["Queue"] == "" || i == "") { r.Err(i == "" ? "'Interface' not specified." : "'Queue' not specified."); return; }
            if (q == null) { r.Err("Unable to add interface to queue: No such queue"); return; }
            if (q.M.Any(m => Eq(m.If, i))) { r.Err("Unable to add interface: Already there"); return; }
            var m2 = new Member { If = i, Name = Or(r["MemberName"], i), Dyn = true, Paused = IsTrue(r["Paused"]) };
            int.TryParse(r["Penalty"], out m2.Pen);
            q.M.Add(m2);
            r.Ok("Message: Added interface to queue");
            Emit("QueueMemberAdded", Mem(q, m2, "MemberName"));
        }

        void QueueRemove(Req r)
        {
            var q = Q(r["Queue"]);
            var m = q?.M.FirstOrDefault(x => Eq(x.If, r["Interface"]));
            if (q == null) r.Err("Unable to remove interface from queue: No such queue");
            else if (m == null) r.Err("Unable to remove interface: Not there");
            else if (!m.Dyn) r.Err("Member not dynamic");
            else
            {
                q.M.Remove(m);
                r.Ok("Message: Removed interface from queue");
                Emit("QueueMemberRemoved", "Queue: " + q.Name, "Location: " + m.If, "MemberName: " + m.Name);
            }
        }

        void QueuePause(Req r)
        {
            bool on = IsTrue(r["Paused"]);
            var l = queues.Where(q => r["Queue"] == "" || Eq(q.Name, r["Queue"]))
                .SelectMany(q => q.M.Where(m => Eq(m.If, r["Interface"])).Select(m => (q, m))).ToList();
            if (l.Count == 0) { r.Err(r["Interface"] == "" ? "Need 'Interface' parameter" : "Interface not found"); return; }
            r.Ok("Message: Interface " + (on ? "paused" : "unpaused") + " successfully");
            foreach (var (q, m) in l.Where(e => e.m.Paused != on)) { m.Paused = on; Emit("QueueMemberPaused", Mem(q, m, "MemberName")); }
        }

        void Agents(Req r)
        {
            r.Ok("Message: Agents will follow");
            // TalkingTo is always n/a, where Asterisk fills it in for an agent on a call.
            foreach (var a in agents)
                r.Ev("Agents", "Agent: " + a.No, "Name: " + a.Name,
                    "Status: " + (a.Login == "" ? "AGENT_LOGGEDOFF" : DevState("Agent/" + a.No) == 2 ? "AGENT_ONCALL" : "AGENT_IDLE"),
                    "LoggedInChan: " + Or(a.Login, "n/a"), "LoggedInTime: " + a.Time, "TalkingTo: n/a");
            r.Ev("AgentsComplete");
        }

        void AgentCallbackLogin(Req r)
        {
            var a = AgentNo(r["Agent"]);
            if (a == null) { r.Err("No such agent"); return; }
            if (r["Exten"] == "") { r.Err("No extension specified"); return; }
            a.Login = r["Exten"] + "@" + Or(r["Context"], "default");
            a.Time = Now();
            r.Ok("Message: Agent logged in");
            Emit("Agentcallbacklogin", "Agent: " + a.No, "Loginchan: " + a.Login);
        }

        void AgentLogoff(Req r)
        {
            var a = AgentNo(r["Agent"]);
            if (a == null) { r.Err("No such agent"); return; }
            r.Ok("Message: Agent logged out");
            if (a.Login == "") return;
            Emit("Agentcallbacklogoff", "Agent: " + a.No, "Loginchan: " + a.Login, "Logintime: " + (Now() - a.Time), "Reason: CommandLogoff");
            a.Login = "";
            a.Time = 0;
        }

        // ---------------------------------------------------------------- meetme

        void MeetmeMute(Req r, bool on)
        {
            var m = R(r["Meetme"]);
            var u = m?.U.FirstOrDefault(x => int.TryParse(r["Usernum"], out var n) && x.User == n);
            if (r["Meetme"] == "" || r["Usernum"] == "") r.Err("Meetme conference or user number not specified");
            else if (m == null || m.U.Count == 0) r.Err("Specified MeetMe conference not found");
            else if (u == null) r.Err("Specified User not found");
            else { Mute(u, on); r.Ok("Message: " + (on ? "User muted" : "User unmuted")); }
        }

        void MeetmeList(Req r)
        {
            var l = rooms.Where(m => r["Conference"] == "" || m.No == r["Conference"]).SelectMany(m => m.U).ToList();
            if (l.Count == 0) { r.Err("No active conferences."); return; }
            r.Ok("EventList: start", "Message: Meetme user list will follow");
            // Admin, Role, MarkedUser and Talking are fixed for every user, whatever the user's
            // flags; only Muted follows the user's state.
            foreach (var u in l)
                r.Ev("MeetmeList", "Conference: " + u.R.No, "UserNumber: " + u.User, "CallerIDNum: " + u.Num, "CallerIDName: " + u.Cid,
                    "Channel: " + u.Name, "Admin: No", "Role: Talk and listen", "MarkedUser: No", "Muted: " + (u.Muted ? "By admin" : "No"), "Talking: No");
            r.Ev("MeetmeListComplete", "EventList: Complete", "ListItems: " + l.Count);
        }

        /// meetme [list [conf]] | mute|unmute|kick conf usernum|all | lock|unlock conf
        void Meetme(string[] w, List<string> o)
        {
            string sub = w.Length > 1 ? w[1].ToLowerInvariant() : "list", no = w.Length > 2 ? w[2] : "", who = w.Length > 3 ? w[3] : "all";
            var m = R(no);
            if (sub == "list" && no == "")
            {
                var act = rooms.Where(x => x.U.Count > 0).ToList();
                if (act.Count == 0) { o.Add("No active MeetMe conferences."); return; }
                o.Add(Cols("Conf Num", "Parties", "Marked", "Activity", "Creation"));
                o.AddRange(act.Select(x => Cols(x.No, x.U.Count.ToString("0000"), "N/A", TimeSpan.FromSeconds(Secs(x.U[0].RT)).ToString(), "Static")));
                o.Add("* Total number of MeetMe users: " + act.Sum(x => x.U.Count));
            }
            else if (m == null) o.Add($"No such conference: {no}.");
            else if (sub == "list")
            {
                o.AddRange(m.U.Select(u => $"User #: {u.User:00}  {u.Num}  {u.Cid}  Channel: {u.Name}  {(u.Muted ? "(Muted)" : "")}  {TimeSpan.FromSeconds(Secs(u.RT))}"));
                o.Add(m.U.Count + " users in that conference.");
            }
            else if (sub == "lock" || sub == "unlock") m.Locked = sub == "lock";
            else
                foreach (var u in m.U.Where(u => Eq(who, "all") || int.TryParse(who, out var n) && n == u.User).ToList())
                    if (sub == "kick") Hangup(u);
                    else if (sub == "mute" || sub == "unmute") Mute(u, sub == "mute");
        }

        // ---------------------------------------------------------------- AstDB (family/key/value, kept in the file astdb)

        string DbGet(string f, string k) => db.FirstOrDefault(c => c.Name == f)?.Vars.FirstOrDefault(v => v.K == k)?.V;

        void DbPut(string f, string k, string v)
        {
            var c = db.FirstOrDefault(x => x.Name == f);
            if (c == null) db.Add(c = new Cat { Name = f });
            var e = c.Vars.FirstOrDefault(x => x.K == k);
            if (e == null) c.Vars.Add(e = new Var { K = k });
            e.V = v;
            Conf.Write(DbFile, db);
        }

        bool DbDel(string f, string k)
        {
            var c = db.FirstOrDefault(x => x.Name == f);
            var e = c?.Vars.FirstOrDefault(x => x.K == k);
            if (e == null) return false;
            c.Vars.Remove(e);
            Conf.Write(DbFile, db);
            return true;
        }

        // ---------------------------------------------------------------- configuration files

        void GetConfig(Req r)
        {
            string f = r["Filename"];
            if (f == "" || !File.Exists(FilePath(f))) { r.Err(f == "" ? "Filename not specified" : "Config file not found"); return; }
            var o = new List<string>();
            int i = 0;
            foreach (var c in Conf.Read(FilePath(f)).Where(c => r["Category"] == "" || Eq(c.Name, r["Category"])))
            {
                o.Add($"Category-{i:000000}: {c.Name}");
                o.AddRange(c.Vars.Select((v, j) => $"Line-{i:000000}-{j:000000}: {v.K}={v.V}"));
                i++;
            }
            r.Ok(o);
        }

        void ListCategories(Req r)
        {
            var l = Conf.Read(FilePath(r["Filename"]));
            if (l.Count == 0) r.Err("Error: no categories found");
            else r.Ok(l.Select((c, i) => $"Category-{i:000000}: {c.Name}"));
        }

        void CreateConfig(Req r)
        {
            if (r["Filename"] == "") r.Err("Filename not specified");
            else if (File.Exists(FilePath(r["Filename"]))) r.Err("File exists");
            else { File.WriteAllText(FilePath(r["Filename"]), ""); r.Ok(); }
        }

        /// UpdateConfig: Action-NNNNNN NewCat|RenameCat|DelCat|EmptyCat|Append|Delete|Update with Cat-, Var-, Value-
        /// (">" first: an object, key => value) and Match-; all or nothing, then DstFilename is written.
        void UpdateConfig(Req r)
        {
            if (r["SrcFilename"] == "" || r["DstFilename"] == "") { r.Err("Filename not specified"); return; }
            if (!File.Exists(FilePath(r["SrcFilename"]))) { r.Err("Config file not found"); return; }
            var cats = Conf.Read(FilePath(r["SrcFilename"]));
            string err = null;
            for (int i = 0; err == null; i++)
            {
                string n = i.ToString("000000"), act = r["Action-" + n].ToLowerInvariant(), cat = r["Cat-" + n], key = r["Var-" + n],
                    val = r["Value-" + n], match = r["Match-" + n];
                if (act == "") break;
                bool obj = val.StartsWith(">");
                if (obj) val = val.Substring(1).Trim();
                var c = cats.FirstOrDefault(x => Eq(x.Name, cat));
                if (cat == "") err = "A category was not specified";
                else if (act == "newcat")
                {
                    int at = cats.FindIndex(x => Eq(x.Name, match));
                    if (c == null) cats.Insert(at >= 0 ? at : cats.Count, new Cat { Name = cat });
                }
                else if (c == null) err = "Given category does not exist";
                else if (act == "delcat") cats.Remove(c);
                else if (act == "renamecat") c.Name = val;
                else if (act == "emptycat") c.Vars.Clear();
                else if (act == "append") c.Vars.Add(new Var { K = key, V = val, Obj = obj });
                else
                {
                    var v = c.Vars.FirstOrDefault(x => Eq(x.K, key) && (match == "" || Eq(x.V, match.TrimStart('>'))));
                    if (act == "delete" && v != null) c.Vars.Remove(v);
                    else if (act == "update" && v != null) { v.V = val; v.Obj = obj; }
                    else err = act == "delete" ? "Delete did not complete successfully" : act == "update" ? "Update did not complete successfully" : "Unknown action";
                }
            }
            if (err != null) { r.Err(err); return; }
            Conf.Write(FilePath(r["DstFilename"]), cats);
            r.Ok();
            string rl = r["Reload"];
            if (rl != "" && !IsFalse(rl)) Reload(IsTrue(rl) ? "" : rl);
        }

        void ShowDialPlan(Req r)
        {
            var l = plan.SelectMany(p => p.Value.Where(e => e.P > 0).Select(e => (ctx: p.Key, e)))
                .Where(t => (r["Context"] == "" || Eq(t.ctx, r["Context"])) && (r["Extension"] == "" || t.e.X == r["Extension"])).ToList();
            r.Ok("EventList: start", "Message: DialPlan list will follow");
            foreach (var (ctx, e) in l)
                r.Ev("ListDialplan", "Context: " + ctx, "Extension: " + e.X, "Priority: " + e.P, "Application: " + e.App, "AppData: " + e.Data, "Registrar: pbx_config");
            r.Ev("ShowDialPlanComplete", "EventList: Complete", "ListItems: " + l.Count);
        }

        // ---------------------------------------------------------------- CLI

        /// Command: the 1.6 reply is Response: Follows, Privilege: Command, ActionID, the output, --END COMMAND--.
        void Command(Req r)
        {
            var o = Cli(r["Command"]).Where(l => l.Trim() != "");
            r.Out.Add(J(new object[] { "Response: Follows", "Privilege: Command", r.IdLine }.Concat(o).Concat(new[] { "--END COMMAND--" })));
        }

        List<string> Cli(string cmd)
        {
            var w = cmd.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string lc = string.Join(" ", w).ToLowerInvariant(), arg = w.LastOrDefault() ?? "";
            bool Is(params string[] p) => p.Any(x => lc == x || lc.StartsWith(x + " "));
            var o = new List<string>();
            if (Is("core show version", "show version"))
                o.Add($"Asterisk {Version} built by stand-in @ localhost on a x86_64 running Linux on 2012-01-01 00:00:00 UTC");
            else if (Is("core show channeltypes", "show channeltypes"))
                o.AddRange(new[] { Cols("Type", "Description"), Cols("----------", "-----------") }.Concat(Types.Select(t => Cols(t.Split('|'))))
                    .Concat(new[] { "----------", Types.Length + " channel drivers registered." }));
            else if (Is("core show help", "help")) o.AddRange(Help.Select(h => $"{h.Split('|')[0],30}  {h.Split('|')[1]}"));
            else if (Is("module show", "show modules"))
                o.AddRange(new[] { Cols("Module", "Description", "Use Count") }.Concat(Modules.Select(m => Cols(m.Split('|')[0], m.Split('|')[1], 0)))
                    .Concat(new[] { Modules.Length + " modules loaded" }));
            else if (Is("module reload", "reload", "core reload", "dialplan reload", "sip reload", "iax2 reload"))
            {
                Reload(lc.StartsWith("module reload") && w.Length > 2 ? w[2] : lc == "reload" || lc == "core reload" ? "" : w[0]);
                if (lc == "dialplan reload") o.Add("Dialplan reloaded.");
            }
            else if (Is("sip show registry", "iax2 show registry"))   // the 1.4 sip and the 1.6 iax2 columns the parsers read
            {
                bool sip = lc.StartsWith("sip");
                var l = Registered(sip ? "SIP" : "IAX2").ToList();
                o.Add(sip ? Cols("Host", "Username", "Refresh", "State", "Reg.Time") : Cols("Host", "dnsmgr", "Username", "Perceived", "Refresh", "State"));
                // The refresh interval, the registration time and the ports are fixed values, not
                // taken from any registration.
                o.AddRange(l.Select(p => sip ? Cols(Host(p) + ":5060", User(p), 105, "Registered", "Sun, 01 Jan 2012 00:00:00")
                    : Cols(Host(p) + ":4569", "N", User(p), "127.0.0.1:4569", 60, "Registered")));
                o.Add($"{l.Count} {(sip ? "SIP" : "IAX2")} registrations.");
            }
            else if (Is("sip show peers", "iax2 show peers"))
            {
                o.Add(Cols("Name/username", "Host", "Dyn", "Mask", "Port", "Status"));
                o.AddRange(PeerTable(w[0] == "sip" ? "SIP" : "IAX2"));
            }
            else if (Is("sip show peer", "iax2 show peer"))
            {
                var p = PeerBy((lc.StartsWith("sip") ? "SIP/" : "IAX2/") + arg);
                if (p == null) o.Add($"Peer {arg} not found."); else o.AddRange(PeerInfo(p));
            }
            else if (Is("core show channels", "show channels"))
            {
                o.Add(Cols("Channel", "Location", "State", "Application(Data)"));
                o.AddRange(chans.Select(c => Cols(c.Name, $"{c.Exten}@{c.Ctx}:{c.Prio}", Desc(c.State), $"{c.App}({c.Data})")));
                o.Add(chans.Count + " active channels");
                o.Add(chans.Count(c => c.Peer != null) / 2 + " active calls");
            }
            else if (Is("core show channel", "show channel"))
            {
                var c = FindChan(w.Length > 3 || !lc.StartsWith("core") && w.Length > 2 ? arg : "");
                if (c == null) o.Add(arg + " is not a known channel");
                else
                {
                    o.AddRange(new[] { " -- General --", "Name: " + c.Name, "Type: " + c.Dev.Split('/')[0], "UniqueID: " + c.Uid,
                        "Caller ID: " + c.Num, "Caller ID Name: " + c.Cid, $"State: {Desc(c.State)} ({c.State})",
                        "Elapsed Time: " + TimeSpan.FromSeconds(Secs(c.Born)), "Direct Bridge: " + (c.Peer?.Name ?? "(none)"),
                        " -- PBX --", "Context: " + c.Ctx, "Extension: " + c.Exten, "Priority: " + c.Prio,
                        "Application: " + c.App, "Data: " + c.Data, "Variables:" });
                    o.AddRange(c.Vars.Select(v => v.Key + "=" + v.Value));
                }
            }
            else if (Is("voicemail show users", "show voicemail users"))
            {
                string only = w.Length > 4 && Eq(w[3], "for") ? w[4] : null;
                var l = boxes.Where(b => only == null || Eq(b.Ctx, only)).ToList();
                o.Add(Cols("Context", "Mbox", "User", "Zone", "NewMsg"));
                o.AddRange(l.Select(b => Cols(b.Ctx, b.No, b.Name, b.New)));
                o.Add(l.Count + " voicemail users configured.");
            }
            else if (Is("database show"))
            {
                string pre = w.Length > 2 ? "/" + string.Join("/", w.Skip(2)) : "";
                var l = db.SelectMany(c => c.Vars.Select(v => ($"/{c.Name}/{v.K}", v.V)))
                    .Where(e => pre == "" || e.Item1 == pre || e.Item1.StartsWith(pre + "/")).ToList();
                o.AddRange(l.Select(e => $"{e.Item1,-50}: {e.Item2}"));
                o.Add(l.Count + " results found.");
            }
            else if (Is("database put") && w.Length > 4) { DbPut(w[2], w[3], string.Join(" ", w.Skip(4))); o.Add("Updated database successfully"); }
            else if (Is("database del") && w.Length > 3) o.Add(DbDel(w[2], w[3]) ? "Database entry removed." : "Database entry does not exist.");
            else if (Is("database get") && w.Length > 3) { var v = DbGet(w[2], w[3]); o.Add(v == null ? "Database entry not found." : "Value: " + v); }
            else if (Is("dialplan show")) DialplanShow(w.Length > 2 ? w[2] : null, o);
            else if (Is("dialplan add extension") && lc.Contains(" into "))
            {
                int k = cmd.LastIndexOf(" into ", StringComparison.OrdinalIgnoreCase), s = cmd.IndexOf("extension", StringComparison.OrdinalIgnoreCase) + 9;
                var f = cmd.Substring(s, k - s).Trim().Split(new[] { ',' }, 4);
                string ctx = cmd.Substring(k + 6).Trim().Split(' ')[0];
                if (f.Length < 3) { o.Add("Invalid extension"); return o; }
                if (!plan.ContainsKey(ctx)) { plan[ctx] = new List<Ext>(); incl[ctx] = new List<string>(); }
                int p = f[1] == "hint" ? 0 : int.TryParse(f[1], out var pn) ? pn : plan[ctx].Where(e => e.X == f[0]).Select(e => e.P).DefaultIfEmpty(0).Max() + 1;
                AddExt(ctx, f[0], p, f[2].Contains("(") || f.Length < 4 ? f[2] : $"{f[2]}({f[3]})");
                o.Add($"Extension '{f[0]},{f[1]},{f[2]}' added into '{ctx}' context");
            }
            else if (w.Length > 0 && Eq(w[0], "meetme")) Meetme(w, o);
            else if (Is("channel request hangup", "soft hangup"))
            {
                var c = FindChan(arg);
                if (c == null) o.Add(arg + " is not a known channel");
                else { o.Add($"Requested Hangup on channel '{c.Name}'"); Hangup(c); }
            }
            else if (Is("core stop", "stop", "core restart", "restart")) stop = lc.Contains("restart") ? 2 : 1;
            else o.Add($"No such command '{cmd}' (type 'core show help {cmd}' for other possible commands)");
            return o;
        }

        /// dialplan show [ctx]: "[ Context 'x' created by 'pbx_config' ]", "  'exten' =>  1. App(data)  [pbx_config]", ...
        void DialplanShow(string only, List<string> o)
        {
            var ctxs = plan.Keys.Where(k => only == null || Eq(k, only)).ToList();
            if (ctxs.Count == 0) { o.Add($"There is no existence of '{only}' context"); return; }
            int ne = 0, np = 0;
            foreach (var k in ctxs)
            {
                o.Add($"[ Context '{k}' created by 'pbx_config' ]");
                foreach (var g in plan[k].GroupBy(e => e.X))
                {
                    ne++;
                    foreach (var e in g.OrderBy(e => e.P))
                    {
                        np += e.P > 0 ? 1 : 0;
                        string body = e.P == 0 ? "hint: " + e.App : $"{e.P}. {e.App}({e.Data})";
                        o.Add((e == g.OrderBy(x => x.P).First() ? $"  '{g.Key}' =>" : "").PadRight(20) + body.PadRight(40) + " [pbx_config]");
                    }
                }
                o.AddRange(incl[k].Select(i => "  Include =>".PadRight(20) + $"'{i}'".PadRight(40) + " [pbx_config]"));
            }
            o.Add($"-= {ne} extensions ({np} priorities) in {ctxs.Count} contexts. =-");
        }
    }
}
