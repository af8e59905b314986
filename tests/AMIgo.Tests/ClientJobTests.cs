/*
 * Runs AMI_Client's actions end to end against a local Pbx server. Each test builds a Job, which
 * is that server, a form and a client started on them by Ui.Start, then calls client methods and
 * waits through Job.Until for the result. The result can show in the client's lists, in its
 * events, or in the server's log and config files. Job gathers state changes, error texts and
 * command results through handlers it attaches once. When logged in, Until also waits for a Ping
 * reply, so every earlier reply has been handled before the asserts read anything. The last tests
 * check the parsing and routing rules the other tests rest on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AMIgo;
using Xunit;
using State = AMIgo.AMI_Client.AMI_ClientState;

namespace AMIgo.Tests
{
    /// AMI_Client's jobs against the Asterisk stand-in, each through the client joined to a form as the demo joins it
    public class ClientJobTests
    {
        /// A stand-in, a form and the client joined to it (Ui.Start), with what the client reports
        sealed class Job : IDisposable
        {
            public readonly Pbx Pbx = new Pbx();
            public readonly Form Form = new Form();
            /// <summary>
            /// Ui.Start is handed this list and fills it with each state the client reports, in
            /// order; tests read it with Contains and Last.
            /// </summary>
            public readonly List<State> States = new List<State>();
            /// <summary>
            /// Filled from ErrorEvent; the login-failure and unknown-command tests search these
            /// texts.
            /// </summary>
            public readonly List<string> Errors = new List<string>();
            /// <summary>
            /// Every CmdResultEvent, in arrival order; Replied and Until's Ping count look through
            /// it.
            /// </summary>
            public readonly List<CmdResultEventArgs> Results = new List<CmdResultEventArgs>();
            public readonly AMI_Client Client;

            /// <summary>
            /// The secret defaults to the one the server accepts; the wrong-secret test passes
            /// another to get a refused login.
            /// </summary>
            public Job(string secret = "amigo")
            {
                Client = Ui.Start(Form, Pbx.Site(secret), States);
                Client.ErrorEvent += (s, e) => Errors.Add(e.string_msg);
                Client.CmdResultEvent += (s, e) => Results.Add(e);
            }

            /// <summary>
            /// Going through Until means that once READY is seen, a Ping round trip follows too, so
            /// start-up replies are all handled.
            /// </summary>
            public void Ready() { Until(() => States.Contains(State.READY), "READY"); }

            /// Pumps the UI until cond holds (an item not there yet, or a list read while the reader thread changes it, is read again),
            /// then, logged in, until a Ping's reply: the client has handled all the replies before it, as a user's next click finds it
            public void Until(Func<bool> cond, string what)
            {
                // A throw from the condition counts as not yet rather than failing the test.
                // NullReferenceException covers a lookup such as Line or Channel returning null,
                // and InvalidOperationException covers Single or First on no match. The server's
                // log is added to the failure message.
                Assert.True(Ui.Wait(() => { try { return cond(); } catch (InvalidOperationException) { return false; } catch (ArgumentException) { return false; } catch (NullReferenceException) { return false; } }),
                    "not seen: " + what + "\n" + Pbx.Log);
                // The Ping replies are counted before sending, so only a reply newer than this one
                // satisfies the wait below.
                int pings = Results.Count(r => r.cmd == "Ping");
                // A client that is not logged in cannot Ping (a refused login, or after Logoff),
                // so for it Until ends as soon as the condition holds.
                if (Client.State == State.LOGGED) {
                    Client.Ping();
                    Assert.True(Ui.Wait(() => Results.Count(r => r.cmd == "Ping") > pings), "no Ping reply after: " + what);
                }
            }

            /// <summary>
            /// The ActionID comes back as cmd, so Replied("Redirect") holds once ChannelRedirect's
            /// reply arrives with result 0.
            /// </summary>
            public bool Replied(string actionId) { return Results.Any(r => r.cmd == actionId && r.result == 0); }

            /// <summary>
            /// Null when no such line; a condition that dereferences it relies on Until catching
            /// the NullReferenceException.
            /// </summary>
            public AstUsersObject Line(string name) { return Client.AstUsersObjectsList.FirstOrDefault(u => u.ObjName == name); }

            /// <summary>
            /// The trailing "-" keeps device SIP/1001 from matching a channel of SIP/10011; null if
            /// none.
            /// </summary>
            public AstChannel Channel(string device) { return Client.AstChannelsList.FirstOrDefault(c => c.ChannelID.StartsWith(device + "-")); }

            /// <summary>
            /// The client is stopped and unjoined from its form before the server goes away.
            /// </summary>
            public void Dispose()
            {
                Ui.Stop(Form, Client);
                Pbx.Dispose();
            }
        }

        [Fact]
        public void AWrongSecretReportsTheErrorAndLogoffEndsTheSession()
        {
            using (Job j = new Job("wrong")) {
                // The client never logs in, so this wait does no Ping and ends on the error text
                // alone.
                j.Until(() => j.Errors.Any(e => e.Contains("Message: Authentication failed")), "the login error");
                Assert.DoesNotContain(State.LOGGED, j.States);
                Assert.NotEqual(State.LOGGED, j.Client.State);

                // The same client object is started again; its earlier failed session leaves
                // nothing that blocks a new login.
                j.Client.Start(j.Form, j.Pbx.Site());   // the sites manager's Connect with the right secret
                j.Ready();
                j.Client.Logoff();
                // Logoff leaves the socket open: the state goes back to CONNECTED, not IDLE, both
                // as read now and as last reported.
                j.Until(() => j.Client.State == State.CONNECTED && j.States.Last() == State.CONNECTED, "the client logged off");
                // The backreference \1 ties the closing line to the same session number as the
                // goodbye message, and (.*\n)* lets other log lines fall between them, e.g. "out
                // #3: ..." then "#3 closed".
                j.Until(() => Regex.IsMatch(j.Pbx.Log, @"out #(\d+): Message: Thanks for all the fish\.\n(.*\n)*#\1 closed"), "the session closed");
            }
        }

        [Fact]
        public void OriginateShowsTheCallAndTheCallActionsReachThePbx()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<OriginateEventArgs> originated = new List<OriginateEventArgs>();
                j.Client.OriginateResultEvent += (s, e) => originated.Add(e);

                j.Client.Originate("SIP/1001", "default", "1002", "1", "");
                // One originated call gives one call entry with two channels, caller side first:
                // Channel1 is 1001's, Channel2 is 1002's.
                j.Until(() => j.Client.AstCallsList.Count == 1 && j.Client.AstChannelsList.Count == 2, "the call and its two channels");
                Assert.True(j.Client.AstCallsList[0].Channel1.StartsWith("SIP/1001-") && j.Client.AstCallsList[0].Channel2.StartsWith("SIP/1002-"));
                // OriginateResultEvent reports on the originating side: result 0 and a channel
                // starting with 1001's device.
                j.Until(() => originated.Any(o => o.response.result == 0 && o.response.channel.StartsWith("SIP/1001-")), "OriginateResultEvent");
                string a = j.Channel("SIP/1001").ChannelID;

                j.Client.ChannelRedirect(a, "default", "1003", "1");   // 1001 leaves 1002 and calls 1003
                // After the redirect, 1002's channel is gone and the only call's second channel is
                // now 1003's.
                j.Until(() => j.Replied("Redirect") && j.Channel("SIP/1002") == null && j.Client.AstCallsList.Single().Channel2.StartsWith("SIP/1003-"), "the redirected call");
                string c = j.Channel("SIP/1003").ChannelID;
                // Parks channel c, naming a. The test only checks the Parked state and the parking
                // extension 701 that the server reports.
                j.Client.ChannelParkCall(c, a, 45);
                j.Until(() => j.Replied("Park") && j.Channel("SIP/1003").State == "Parked" && j.Channel("SIP/1003").ParkingExtension == "701", "the parked channel");
                // Bridging a and c again takes 1003's channel from Parked back to Link.
                j.Client.ChannelBridge(a, c, false);
                j.Until(() => j.Replied("Bridge") && j.Channel("SIP/1003").State == "Link", "the channels bridged again");
                // Only the reply is checked, by its ActionID Absolutetimeout; no list changes.
                j.Client.ChannelAbsoluteTimeout(a, "60");
                j.Until(() => j.Replied("Absolutetimeout"), "AbsoluteTimeout's result");

                // Hanging up one side ends the other too: no channel and no call remain.
                j.Client.ChannelHangup(a);
                j.Until(() => j.Replied("Hangup") && j.Client.AstChannelsList.Count == 0 && j.Client.AstCallsList.Count == 0, "no channel and no call left");
            }
        }

        [Fact]
        public void QueueMembersChangeAndACallerWaitsInTheQueue()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<AstQueueEntry> entries = new List<AstQueueEntry>();
                j.Client.QueueEntryEvent += (s, e) => entries.Add(e.queue_entry);
                // Looks up 5000's member at SIP/1003. It returns null when absent, so
                // member().Paused throws until the add shows, which Until treats as not yet.
                Func<AstQueueMember> member = () => j.Client.AstQueuesMembersList.FirstOrDefault(m => m.Queue == "5000" && m.Location == "SIP/1003");

                j.Client.QueueAdd("5000", "SIP/1003", "", "");
                // A member added this way is dynamic and starts unpaused ("0").
                j.Until(() => member().Paused == "0" && member().Membership == "dynamic", "the member added");
                // The pause flag goes as the string "true" and comes back in the member list as
                // Paused "1".
                j.Client.QueuePause("5000", "SIP/1003", "true");
                j.Until(() => member().Paused == "1", "the member paused");
                j.Client.QueueRemove("5000", "SIP/1003");
                // The member must be gone from the list, and QueueRemove's own reply must have
                // come with result 0.
                j.Until(() => member() == null && j.Replied("QueueRemove"), "the member removed");

                // Calling the queue's extension puts the caller in the queue. QueueEntryEvent then
                // reports it at position "1", the only caller.
                j.Client.Originate("SIP/1003", "default", "5000", "1", "");
                j.Until(() => entries.Any(e => e.Queue == "5000" && e.Channel.StartsWith("SIP/1003-") && e.Position == "1"), "the caller in queue 5000");
            }
        }

        [Fact]
        public void CallbackLoginAndLogoffChangeTheAgents()
        {
            using (Job j = new Job()) {
                j.Ready();
                // Uses First, which throws on no match; a direct Assert on a missing agent fails,
                // while inside Until the throw only means not yet.
                Func<string, AstAgent> agent = no => j.Client.AstAgentsList.First(a => a.Agent == no);
                // A local agent logged in to 5000 shows as a queue member with a Local/…@default/n
                // location.
                Func<bool> local = () => j.Client.AstQueuesMembersList.Any(m => m.Queue == "5000" && m.Location == "Local/2101@default/n");
                Assert.Equal("AGENT_LOGGEDOFF", agent("Agent/2001").Status);

                // AgentCallbackLogin answers at once with an int, 0 here, before any reply
                // arrives.
                Assert.Equal(0, j.Client.AgentCallbackLogin("Agent/2001", "SIP/1003", "default"));
                // The login device SIP/1003 and context default show in the agent list as
                // Loginchan 1003@default.
                j.Until(() => agent("Agent/2001").Status == "CB_LOGGIN" && agent("Agent/2001").Loginchan == "1003@default", "Agent/2001 logged in");
                j.Client.AgentLogoff("Agent/2001");
                j.Until(() => agent("Agent/2001").Status == "CB_LOGGOFF", "Agent/2001 logged off");

                // LocalAgentCallbackLogin takes the queue, the agent number and the extension. It
                // adds the Local member and writes the extension at the head of the agent's astdb
                // entry.
                j.Client.LocalAgentCallbackLogin("5000", "2101", "1003");
                j.Until(() => agent("Local/2101").Status == "CB_LOGGIN" && local() && j.Pbx.Conf("astdb").Contains("2101 = 1003!"), "Local/2101 logged in");
                j.Client.LocalAgentLogoff("5000", "2101");
                // Logoff removes the Local member and writes back the entry's logged-off form, of
                // the same shape ConfigCreateAgent writes below.
                j.Until(() => agent("Local/2101").Status == "CB_LOGGOFF" && !local() && j.Pbx.Conf("astdb").Contains("2101 = n/a!0!1001!5000!1"), "Local/2101 logged off");
            }
        }

        [Fact]
        public void ACallerInARoomIsMutedUnmutedAndKicked()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<string> commands = new List<string>();
                j.Client.CommandOutputEvent += (s, e) => commands.Add(e.cmd);
                // User "1" is the first to join room 3000; null until then, or after the kick.
                Func<AstConferenceUser> user = () => j.Client.AstConferenceUsersList.FirstOrDefault(u => u.ConfNo == "3000" && u.UserNo == "1");

                j.Client.Originate("SIP/1003", "default", "3000", "1", "");
                j.Until(() => user().ChannelID.StartsWith("SIP/1003-"), "the caller in room 3000");
                j.Client.MeetmeMute("3000", "1");
                j.Until(() => user().MutedStatus == "on", "the user muted");
                j.Client.MeetmeUnmute("3000", "1");
                j.Until(() => user().MutedStatus == "off", "the user unmuted");
                // Lock and unlock change no list, so the check rests on their CLI command texts
                // coming back through CommandOutputEvent.
                j.Client.MeetmeLock("3000");
                j.Client.MeetmeUnlock("3000");
                j.Until(() => commands.Contains("meetme lock 3000") && commands.Contains("meetme unlock 3000"), "the lock and unlock answered");
                j.Client.MeetmeKick("3000", "1");
                // Kicking the only user also hangs up its channel, so the channel list empties.
                j.Until(() => user() == null && j.Client.AstChannelsList.Count == 0, "the user kicked");
            }
        }

        [Fact]
        public void CliCommandAndQueriesReturnThePbxAnswers()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<CmdResultEventArgs> outputs = new List<CmdResultEventArgs>();
                List<string> details = new List<string>();
                List<MbxCountEventArgs> counts = new List<MbxCountEventArgs>();
                j.Client.CommandOutputEvent += (s, e) => outputs.Add(e);
                // The "peer " and "channel " prefixes keep the two detail events apart in one
                // list.
                j.Client.PeerDetailsEvent += (s, e) => details.Add("peer " + e.string_msg);
                j.Client.ChannelDetailsEvent += (s, e) => details.Add("channel " + e.string_msg);
                j.Client.MbxCountEvent += (s, e) => counts.Add(e);

                j.Client.CLI_SendCommand("core show version");
                // CommandOutputEvent carries the CLI command as cmd and its output as msg.
                j.Until(() => outputs.Any(o => o.cmd == "core show version" && o.msg.StartsWith("Asterisk 1.6.2.24 built by stand-in")), "the version");
                j.Client.SIP_GetPeerDetails("1001");
                // The peer details come as one text, in which the callerid line is searched.
                j.Until(() => details.Any(d => d.StartsWith("peer Channeltype: SIP") && d.Contains("Callerid: \"Alice Martin\" <1001>")), "the peer details");

                j.Client.Originate("SIP/1001", "default", "6000", "1", "");   // the echo test keeps 1001 busy
                j.Until(() => j.Channel("SIP/1001") != null, "1001's channel");
                string chan = j.Channel("SIP/1001").ChannelID;
                j.Client.ChannelGetDetails(chan);
                // The channel details must name the channel asked for and the Echo application
                // that 6000 runs.
                j.Until(() => details.Any(d => d.StartsWith("channel ") && d.Contains("Name: " + chan) && d.Contains("Application: Echo")), "the channel details");
                j.Client.ExtensionGetState("1001", "default");
                // ExtensionGetState's answer updates the line's State in AstUsersObjectsList, here
                // "In Use" while the echo test runs.
                j.Until(() => j.Line("1001").State == "In Use", "1001 in use");

                j.Client.Originate("SIP/1002", "default", "1001", "1", "");   // 1001 busy: 1002 leaves a message
                // Asked right after the originate; MbxCountEvent reports both counts, and the wait
                // wants one new message and no old one.
                j.Client.MailboxGetCount("1001");
                j.Until(() => counts.Any(c => c.mailbox == "1001" && c.new_msgs_count == 1 && c.old_msgs_count == 0), "1001's message count");
            }
        }

        [Fact]
        public void ConfigGetFileReadsAFileAndConfigUpdateLineChangesIt()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<GetConfigEventArgs> reads = new List<GetConfigEventArgs>();
                List<CmdResultEventArgs> updates = new List<CmdResultEventArgs>();
                j.Client.GetConfigEvent += (s, e) => reads.Add(e);
                j.Client.ConfigUpdateEvent += (s, e) => updates.Add(e);

                j.Client.ConfigGetFile("queues.conf");
                // GetConfigEvent carries the file's lines as Line-<category>-<line>: key=value
                // strings; category 1 is 5000's here.
                j.Until(() => reads.Single().filename == "queues.conf" && reads[0].strings.Contains("Line-000001-000000: fullname=Sales"), "queues.conf's lines");
                // The UpdateConfig action "Update" on category 5000's fullname, with the new value
                // and the old value "Sales" to match.
                j.Client.ConfigUpdateLine("queues.conf", "queues.conf", "Update", "5000", "fullname", "Sales Team", "Sales", false);
                j.Until(() => updates.Single().result == 0, "the update's success");
                // The server writes the change as "key = value" in the file itself.
                Assert.Contains("fullname = Sales Team", j.Pbx.Conf("queues.conf"));
                j.Client.ConfigGetFile("queues.conf");
                // The second read is the second event, so it lands at reads[1].
                j.Until(() => reads[1].strings.Contains("Line-000001-000000: fullname=Sales Team"), "the changed line read back");
            }
        }

        [Fact]
        public void ConfigCreateUpdateAndDeleteQueueWriteQueuesConfAndTheDialplan()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<CmdResultEventArgs> updates = new List<CmdResultEventArgs>();
                j.Client.ConfigUpdateEvent += (s, e) => updates.Add(e);
                // FileName and Category tell ConfigCreateQueue and ConfigUpdateQueue the file and
                // the section; every other key is a queue setting.
                Func<string, Dictionary<string, string>> queue = name => new Dictionary<string, string> {
                    { "FileName", "queues.conf" }, { "Category", "5002" }, { "fullname", name }, { "strategy", "ringall" } };
                string[] more = { "timeout", "retry", "wrapuptime", "maxlen", "servicelevel", "weight", "memberdelay", "announce-frequency",
                    "periodic-announce-frequency", "announce-round-seconds", "announce-holdtime", "announce-position", "musicclass", "context",
                    "joinempty", "leavewhenempty", "eventwhencalled", "eventmemberstatus", "reportholdtime", "ringinuse", "timeoutrestart",
                    "autofill", "autopause", "setinterfacevar", "setqueuevar", "setqueueentryvar", "monitor-type", "monitor-format",
                    "queue-youarenext", "queue-thereare", "queue-callswaiting" };   // a queue of 33 settings: two UpdateConfig actions

                Dictionary<string, string> billing = queue("Billing");
                foreach (string k in more) billing[k] = "1";
                j.Client.ConfigCreateQueue(billing, "5002");
                j.Until(() => j.Client.AstQueuesList.Any(q => q.Queue == "5002" && q.QueueName == "Billing"), "the new queue read back");
                // The section opens with the first two settings in order, and the last two
                // settings land as well, so both actions reached the file.
                Assert.Contains("[5002]\nfullname = Billing\nstrategy = ringall\n", j.Pbx.Conf("queues.conf"));
                Assert.Contains("queue-thereare = 1\nqueue-callswaiting = 1\n", j.Pbx.Conf("queues.conf"));
                // Creating a queue also adds a Queue(5002) line to the dialplan.
                Assert.Contains("exten => 5002,n,Queue(5002)", j.Pbx.Conf("extensions.conf"));

                j.Client.ConfigUpdateQueue(queue("Billing Dept"), "5002");
                j.Until(() => j.Client.AstQueuesList.Any(q => q.Queue == "5002" && q.QueueName == "Billing Dept"), "the changed queue read back");
                // The update writes only the settings given, so fullname follows the section
                // header at once.
                Assert.Contains("[5002]\nfullname = Billing Dept\n", j.Pbx.Conf("queues.conf"));
                // Exactly one dialplan Queue line for 5002: the update adds no second one.
                Assert.Single(Regex.Matches(j.Pbx.Conf("extensions.conf"), "exten => 5002,n,Queue"));

                j.Client.ConfigDeleteQueue("5002", true);
                // Requiring 5000 as well keeps a list caught mid-reload, still empty, from passing
                // as "5002 gone".
                j.Until(() => j.Client.AstQueuesList.Any(q => q.Queue == "5000") && !j.Client.AstQueuesList.Any(q => q.Queue == "5002"), "the queue gone");
                Assert.DoesNotContain("[5002]", j.Pbx.Conf("queues.conf"));
                Assert.DoesNotContain("5002,", j.Pbx.Conf("extensions.conf"));
                // More than three config updates came back over create, update and delete, all
                // with result 0. On failure every reply's msg is listed.
                Assert.True(updates.Count > 3 && updates.All(u => u.result == 0), string.Join("\n", updates.Select(u => u.msg)));
            }
        }

        [Fact]
        public void ConfigCreateUpdateAndDeleteAgentWriteAgentsConf()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<string> reads = new List<string>();
                // ConfigFileReadEvent fires once per file read back into the lists, so counting
                // agents.conf counts the reloads.
                j.Client.ConfigFileReadEvent += (s, e) => reads.Add(e.filename);
                Func<string, AstAgent> agent = no => j.Client.AstAgentsList.FirstOrDefault(a => a.Agent == no);

                // ConfigCreateAgent returns 0 at once; the file and the lists change afterwards.
                Assert.Equal(0, j.Client.ConfigCreateAgent(AgentTypes.Agent, "2003", "2003", "Zed Agent", "", "", "", ""));
                j.Until(() => reads.Contains("agents.conf"), "agents.conf read back");
                Assert.Contains("agent => 2003,2003,Zed Agent", j.Pbx.Conf("agents.conf"));
                // GetDicoIndexInList returns -1 when no entry has that category, so the new
                // agent's number is in the parsed config list.
                Assert.NotEqual(-1, j.Client.GetDicoIndexInList(j.Client._AgentsConfigList, "2003"));

                Assert.Equal(0, j.Client.ConfigUpdateAgent(AgentTypes.Agent, "2002", "2002", "Eve Renamed", "", "", "", ""));
                // The create's read was the first, so a count of 2 means the update's read-back
                // arrived.
                j.Until(() => reads.Count(f => f == "agents.conf") == 2, "agents.conf read back again");
                Assert.Contains("agent => 2002,2002,Eve Renamed", j.Pbx.Conf("agents.conf"));
                // The old name is gone, so the update replaced agent 2002's line rather than
                // adding one.
                Assert.DoesNotContain("Eve Agent", j.Pbx.Conf("agents.conf"));

                Assert.Equal(0, j.Client.ConfigDeleteAgent(AgentTypes.Agent, "2001", true));
                // Agents rebuilt from the file: 2001 gone, 2002 renamed, 2003 present.
                j.Until(() => agent("Agent/2001") == null && agent("Agent/2002").AgentName == "Eve Renamed" && agent("Agent/2003").AgentName == "Zed Agent", "the agents read back");
                Assert.DoesNotContain("2001", j.Pbx.Conf("agents.conf"));
            }
        }

        [Fact]
        public void ConfigCreateUpdateAndDeleteLocalAgentWriteTheAstDbAndTheMailbox()
        {
            using (Job j = new Job()) {
                j.Ready();
                Func<AstAgent> agent = () => j.Client.AstAgentsList.FirstOrDefault(a => a.Agent == "Local/2103");
                // True when the voicemail list's single "agents" category holds mailbox 2103;
                // Single throws if that category is missing or doubled.
                Func<bool> mailboxRead = () => j.Client._VoicemailConfigList.Single(d => d["Category"] == "agents").ContainsKey("2103");

                // A local agent takes an email, a default callback, a queue and a group. The astdb
                // entry and the mailbox are written from these.
                Assert.Equal(0, j.Client.ConfigCreateAgent(AgentTypes.Local, "2103", "2103", "Hal Local", "hal@example.com", "1003", "5001", "1"));
                j.Until(() => agent().AgentName == "Hal Local" && agent().DefaultCallbackLocation == "1003" && mailboxRead(), "the new local agent read back");
                Assert.Contains("2103 = n/a!0!1003!5001!1", j.Pbx.Conf("astdb"));
                Assert.Contains("2103 = 2103,Hal Local,hal@example.com", j.Pbx.Conf("voicemail.conf"));
                List<string> names2101 = new List<string>();
                // Records agent Local/2101's name each time its list item changes, to see whether
                // another agent's name ever reaches it.
                j.Client.AstAgentsList.ListChanged += (s, e) => {
                    if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged && j.Client.AstAgentsList[e.NewIndex].Agent == "Local/2101")
                        names2101.Add(j.Client.AstAgentsList[e.NewIndex].AgentName);
                };
                // Number 210 is a prefix of 2101. If the names were matched by prefix while naming
                // agents from the mailbox list, Local/2101 would take this name, and the handler
                // above would record it.
                Assert.Equal(0, j.Client.ConfigCreateAgent(AgentTypes.Local, "210", "210", "Ida Local", "", "1001", "5000", "1"));
                j.Until(() => j.Client.AstAgentsList.Any(a => a.Agent == "Local/210" && a.AgentName == "Ida Local"), "Local/210 named");
                Assert.DoesNotContain("Ida Local", names2101);   // agent 210's mailbox, listed after 2101's, names 210 alone

                Assert.Equal(0, j.Client.ConfigUpdateAgent(AgentTypes.Local, "2103", "2103", "Hal Renamed", "hal@example.com", "1002", "5000", "2"));
                j.Until(() => agent().AgentName == "Hal Renamed" && agent().MemberOfQueuesConfs == "5000" && mailboxRead(), "the changed local agent read back");
                Assert.Contains("2103 = n/a!0!1002!5000!2", j.Pbx.Conf("astdb"));
                // The update rewrites the mailbox line in place; exactly one "2103 =" line
                // remains.
                Assert.Single(Regex.Matches(j.Pbx.Conf("voicemail.conf"), "2103 ="));

                Assert.Equal(0, j.Client.ConfigDeleteAgent(AgentTypes.Local, "2103", true));
                // Local/2101 still listed shows that the agent list has been rebuilt, not just
                // emptied mid-reload.
                j.Until(() => agent() == null && j.Client.AstAgentsList.Any(a => a.Agent == "Local/2101") && !mailboxRead(), "the local agent gone");
                Assert.DoesNotContain("2103", j.Pbx.Conf("astdb") + j.Pbx.Conf("voicemail.conf"));
            }
        }

        [Fact]
        public void ConfigCreateUpdateAndDeleteConferenceWriteMeetmeConfAndTheDialplan()
        {
            using (Job j = new Job()) {
                j.Ready();
                // ConfName, ConfPIN, Category and Options are the room's settings; FileName names
                // the file.
                Func<string, Dictionary<string, string>> room = name => new Dictionary<string, string> {
                    { "FileName", "meetme.conf" }, { "ConfName", name }, { "ConfPIN", "1111" }, { "Category", "3001" }, { "Options", "MIs" } };
                Func<string, bool> readBack = name => j.Client.AstConferencesList.Any(c => c.ConfNo == "3001" && c.ConfName == name);

                Assert.Equal(0, j.Client.ConfigCreateConference(room("Board Room"), "Board Room", "3001", "1111", "MIs"));
                j.Until(() => readBack("Board Room"), "the new room read back");
                // The conf line is number, PIN, an empty admin PIN, options, then name.
                Assert.Contains("conf = 3001,1111,,MIs,Board Room", j.Pbx.Conf("meetme.conf"));
                // Creating a room adds a Meetme(3001,MIs) line to the dialplan, with the room's
                // options.
                Assert.Contains("exten => 3001,n,Meetme(3001,MIs)", j.Pbx.Conf("extensions.conf"));

                Assert.Equal(0, j.Client.ConfigUpdateConference(room("Board"), "Board", "3001", "1111", "MIs"));
                j.Until(() => readBack("Board"), "the changed room read back");
                // The old name is gone from meetme.conf, so the line was rewritten, not added to.
                Assert.DoesNotContain("Board Room", j.Pbx.Conf("meetme.conf"));

                Assert.Equal(0, j.Client.ConfigDeleteConference("3001", true));
                // Room 3000 still listed keeps a half-reloaded, empty list from passing.
                j.Until(() => !j.Client.AstConferencesList.Any(c => c.ConfNo == "3001") && j.Client.AstConferencesList.Any(c => c.ConfNo == "3000"), "the room gone");
                Assert.DoesNotContain("3001", j.Pbx.Conf("meetme.conf"));
            }
        }

        [Fact]
        public void ANewInstallShowsTheTrialNagAndTheClientWorksAfterIt()
        {
            // Ui.Nags holds the texts of the nags shown so far; the count before tells whether
            // this Job shows exactly one.
            int before = Ui.Nags.Count;
            using (Job j = new Job()) {
                Assert.Equal(before + 1, Ui.Nags.Count);
                // A new client has a non-empty RegCode, and the nag text shows it.
                Assert.False(string.IsNullOrEmpty(j.Client.RegCode));
                Assert.Contains(j.Client.RegCode, Ui.Nags.Last());
                Assert.Contains("Trial period (days): 1 / 31", Ui.Nags.Last());
                // The client still reaches READY after its nag.
                j.Ready();
            }
        }

        // ---------------------------------------------------------------- the rules the jobs rest on

        [Fact]
        public void GetConfigRepliesGoByActionIdToTheListsOrToTheEditor()
        {
            using (Job j = new Job()) {
                List<string> editor = new List<string>(), lists = new List<string>();
                j.Client.GetConfigEvent += (s, e) => editor.Add(e.filename);   // the demo opens a config editor on it
                j.Client.ConfigFileReadEvent += (s, e) => lists.Add(e.filename);
                // The handlers are attached before Ready, so the start-up file reads are recorded
                // too.
                j.Ready();
                Assert.Empty(editor);   // the start-up reads (ActionID GetSysInfo: file) fill the lists and open no editor
                Assert.Contains("users.conf", lists);

                j.Client.ConfigGetFile("users.conf");   // ActionID ConfigGetFile: file
                j.Until(() => editor.Contains("users.conf"), "users.conf for the editor");
                // The file asked for the editor is not parsed into the lists again: users.conf was
                // read into them once, at start-up.
                Assert.Equal(1, lists.Count(f => f == "users.conf"));
            }
        }

        [Fact]
        public void ErrorRepliesAreReportedToTheirAction()
        {
            using (Job j = new Job()) {
                j.Ready();
                List<CmdResultEventArgs> updates = new List<CmdResultEventArgs>();
                List<DBEventArgs> db = new List<DBEventArgs>();
                j.Client.ConfigUpdateEvent += (s, e) => updates.Add(e);
                j.Client.DB_Event += (s, e) => db.Add(e);

                j.Client.ConfigUpdateLine("queues.conf", "queues.conf", "Update", "5000", "nosuchkey", "1", "", false);
                // An update on a key the category lacks comes back with result -1 and the server's
                // message.
                j.Until(() => updates.Single().result == -1 && updates[0].msg == "Update did not complete successfully", "the failed update");
                j.Client.DBDel("Local", "2999");
                // DB_Event reports a failed DBDel with result "Error", the key asked for and the
                // server's message.
                j.Until(() => db.Single().result == "Error" && db[0].key == "2999" && db[0].message == "Database entry not found", "the failed DBDel");

                Assert.DoesNotContain(j.Errors, e => e.Contains("ZapShowChannels"));   // unknown to a 1.6 PBX, asked at start-up: not an error
                // The client asks for DAHDI channels only when this flag is set, so setting it
                // makes ZAPorDAHDI_GetDef send DAHDIShowChannels.
                j.Client._HasDAHDI = true;   // as a PBX listing DAHDI among its channel types
                j.Client.ZAPorDAHDI_GetDef();
                // The refused action reaches ErrorEvent with its ActionID in the text.
                j.Until(() => j.Errors.Any(e => e.Contains("ActionID: DAHDIShowChannels") && e.Contains("Invalid/unknown command")), "the unknown command reported");
            }
        }

        [Fact]
        public void ConfigFilesAreParsedIntoTheConfigListsAndTheLines()
        {
            using (Job j = new Job()) {
                j.Ready();
                // Picks the one entry of a parsed config list whose Category is name; Single
                // throws if none or several.
                Func<List<Dictionary<string, string>>, string, Dictionary<string, string>> cat = (list, name) => list.Single(d => d["Category"] == name);

                Assert.Single(j.Client._AgentsConfigList, d => d["Category"] == "agents");   // agents.conf: an entry per "agent =>" line
                // Each agent's entry keeps its whole line as ConfigLine, next to the fields split
                // out of it.
                Assert.Equal("2001,2001,Dave Agent", cat(j.Client._AgentsConfigList, "2001")["ConfigLine"]);
                Assert.Equal("Eve Agent", cat(j.Client._AgentsConfigList, "2002")["AgentName"]);
                Assert.Single(j.Client._ConferencesConfigList, d => d["Category"] == "rooms");   // meetme.conf: an entry per "conf =>" line
                Dictionary<string, string> room = cat(j.Client._ConferencesConfigList, "3000");
                // A conf line splits into ConfPIN, AdminPIN, Options and ConfName.
                Assert.Equal(new[] { "1234", "4321", "MIs", "Team Room" }, new[] { room["ConfPIN"], room["AdminPIN"], room["Options"], room["ConfName"] });
                Assert.Equal("Support", cat(j.Client._QueuesConfigList, "5001")["fullname"]);   // other files: an entry per category
                // The client takes "default" as its default dialplan context.
                Assert.Equal("default", j.Client._DefaultDialPlan);

                Assert.Equal("Alice Martin", j.Line("1001").LineUserName);   // users.conf categories go to their lines, SIP or IAX2
                Assert.Equal("IAX2 provider", j.Line("iaxtrunk").LineUserName);
                // An IAX2 line from users.conf gets its context from its category too.
                Assert.Equal("default", j.Line("iaxtrunk").Context);
            }
        }

        [Fact]
        public void CommandOutputsAreParsedIntoTheClientState()
        {
            using (Job j = new Job()) {
                j.Ready();
                Assert.Equal(new Version(1, 6, 2, 24), j.Client.AsteriskVersion);   // core show version
                // The channel types are read from the PBX at start-up: SIP, IAX2, Local and Agent
                // are there, ZAP and DAHDI are not.
                Assert.True(j.Client._HasSIP && j.Client._HasIAX2 && j.Client._HasLocal && j.Client._HasAgent && !j.Client._HasZAP && !j.Client._HasDAHDI);
                AstAgent local = j.Client.AstAgentsList.Single(a => a.Agent == "Local/2102");   // database show Local
                // Fields of the database entry for Local/2102 go to the agent: status, default
                // callback, queues and group.
                Assert.Equal(new[] { "Unavailable", "1002", "5001", "1" }, new[] { local.Status, local.DefaultCallbackLocation, local.MemberOfQueuesConfs, local.AgentGroupNo });
                Assert.Equal(AgentTypes.Local, local.AgentType);
                // Each queue in the dialplan is listed as number-name.
                Assert.Contains("5001-Support", j.Client._DialplanQueuesList);   // dialplan show queues

                j.Client.Originate("SIP/1002", "default", "1001", "2", "");   // priority 2: VoiceMail(1001@default)
                j.Until(() => j.Line("1001").NewVmail == 1, "the message waiting");
                j.Client.LinesRefresh();   // new lines: only voicemail show users tells their messages
                j.Client.GetVoicemailInfos();
                j.Until(() => j.Line("1001").NewVmail == 1, "the message counted again");
            }
        }
    }
}
