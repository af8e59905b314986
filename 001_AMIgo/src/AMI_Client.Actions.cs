/*
 * Builds Asterisk Manager Interface actions as "Key: value" lines written through WriteString, and
 * sends them. The last field of each action carries an extra \r\n, so the action ends with the
 * blank line AMI expects. Most methods write nothing when TestLogged fails; some are gated instead
 * by the _HasSIP, _HasIAX2 or _HasDAHDI flags, by TestVersion, or by nothing. Several actions go
 * out as CLI text through CLI_SendCommand. Replies are handled elsewhere: DBPut and DBDel also
 * leave their arguments in the _db_ fields for that handling.
 */
using System;
using System.ComponentModel;

namespace AMIgo
{
    public partial class AMI_Client : Component
    {
        #region Actions
        // Each action's ActionID is the key InitParser maps to its parser

        public void CLI_SendCommand(string Command)
        {
            // The ActionID repeats the command after "Command: ", so the reply names the command
            // it answers; "core show help" gets the ActionID "Command: core show help". Nothing is
            // sent when TestLogged fails, which holds for every method built on this one.
            if (TestLogged()) {
                WriteString("Action: Command");
                WriteString("ActionID: Command: " + Command);
                WriteString("Command: " + Command + "\r\n");
            }
        }

        /// <summary>
        /// Not gated by TestLogged: both lines are written whatever the login state.
        /// </summary>
        public void Ping()
        {
            WriteString("Action: Ping");
            WriteString("ActionID: Ping\r\n");
        }

        /// <summary>
        /// When TestVersion(1, 4) holds, the "core"-prefixed CLI form is sent, otherwise the older
        /// one, under the Command ActionID that CLI_SendCommand builds.
        /// </summary>
        public void ChannelsGetTypes()
        {
            CLI_SendCommand(TestVersion(1, 4) ? "core show channeltypes" : "show channeltypes");
        }

        /// <summary>
        /// Checks only _HasDAHDI, not TestLogged; the chosen action name also serves as the
        /// ActionID.
        /// </summary>
        public void ZAPorDAHDI_GetDef()
        {
            string Action = _HasDAHDI ? "DAHDIShowChannels" : "ZapShowChannels";
            WriteString("Action: " + Action);
            WriteString("ActionID: " + Action + "\r\n");
        }

        /// <summary>
        /// Gated only by _HasSIP; the CLI text is written directly rather than through
        /// CLI_SendCommand, so the ActionID is the fixed SipRegistry instead of the "Command: "
        /// form.
        /// </summary>
        public void SIP_GetRegistry()
        {
            if (_HasSIP) {
                WriteString("Action: Command");
                WriteString("ActionID: SipRegistry");
                WriteString("Command: sip show registry\r\n");
            }
        }

        /// <summary>
        /// Same shape as SIP_GetRegistry, gated by _HasIAX2 under the ActionID Iax2Registry.
        /// </summary>
        public void IAX2_GetRegistry()
        {
            if (_HasIAX2) {
                WriteString("Action: Command");
                WriteString("ActionID: Iax2Registry");
                WriteString("Command: iax2 show registry\r\n");
            }
        }

        public void IAX2_PeersGetDef()
        {
            if (_HasIAX2) {
                WriteString("Action: IAXpeers");
                WriteString("ActionID: IAXPeers\r\n");
            }
        }

        public void SIP_PeersGetDef()
        {
            if (_HasSIP) {
                WriteString("Action: SIPpeers");
                WriteString("ActionID: SIPPeers\r\n");
            }
        }

        public void SIP_GetPeerDetails(string Peer)
        {
            if (TestLogged()) {
                WriteString("Action: SIPshowpeer");
                WriteString("ActionID: SIPshowpeer");
                WriteString("Peer: " + Peer + "\r\n");
            }
        }

        /// <summary>
        /// Returns -1 without writing when TestLogged fails, and 0 once the action is written; 0
        /// means only that it was sent. QueueGetStatus and AgentsGetStatus keep the same contract.
        /// </summary>
        public int ChannelsGetStatus()
        {
            if (!TestLogged()) {
                return -1;
            }
            WriteString("Action: Status");
            WriteString("ActionID: Status\r\n");
            return 0;
        }

        public int QueueGetStatus()
        {
            if (!TestLogged()) {
                return -1;
            }
            WriteString("Action: QueueStatus");
            WriteString("ActionID: QueueStatus\r\n");
            return 0;
        }

        public int AgentsGetStatus()
        {
            if (!TestLogged()) {
                return -1;
            }
            WriteString("Action: Agents");
            WriteString("ActionID: Agents\r\n");
            return 0;
        }

        /// <summary>
        /// Reads the AstDB family Local, where LocalAgentCallbackLogin and LocalAgentLogoff keep
        /// one entry per local agent.
        /// </summary>
        public void LocalAgentsGetStatus()
        {
            CLI_SendCommand("database show Local");
        }

        /// Asks the state of every line; the last answer (ExtenStatusComplete) ends the lines' update
        public void ExtensionsGetStatus()
        {
            // Objects are asked for in list order, with a null Context replaced by "default"; all
            // requests share the ActionID ExtensionState. When not logged, nothing is written for
            // any of them, the marker included.
            for (int i = 0; i < _astObjList.Count; i++) {
                ExtensionGetState(_astObjList[i].ObjName, _astObjList[i].Context ?? "default");
            }
            ExtensionGetState("ExtenStatusComplete", "default");
        }

        /// <summary>
        /// A null Context would be written as an empty value, because string concatenation treats
        /// null as empty.
        /// </summary>
        public void ExtensionGetState(string Exten, string Context)
        {
            if (TestLogged()) {
                WriteString("Action: ExtensionState");
                WriteString("ActionID: ExtensionState");
                WriteString("Exten: " + Exten);
                WriteString("Context: " + Context + "\r\n");
            }
        }

        public void MailboxGetCount(string Mailbox)
        {
            if (TestLogged()) {
                WriteString("Action: MailboxCount");
                WriteString("ActionID: MailboxCount");
                WriteString("Mailbox: " + Mailbox + "\r\n");
            }
        }

        /// <summary>
        /// The action and its arguments go into the _db_ fields before writing, for the reply
        /// handling; a second DBPut or DBDel sent before that reply overwrites them. When
        /// TestLogged fails, neither the fields nor the stream change.
        /// </summary>
        public void DBPut(string Family, string Key, string Value)
        {
            if (TestLogged()) {
                _db_action = "DBPut"; _db_family = Family; _db_key = Key; _db_value = Value;
                WriteString("Action: DBPut");
                WriteString("ActionID: DBPut");
                WriteString("Family: " + Family);
                WriteString("Key: " + Key);
                WriteString("Val: " + Value + "\r\n");
            }
        }

        /// <summary>
        /// Records DBDel with an empty _db_value, since a delete carries no value.
        /// </summary>
        public void DBDel(string Family, string Key)
        {
            if (TestLogged()) {
                _db_action = "DBDel"; _db_family = Family; _db_key = Key; _db_value = "";
                WriteString("Action: DBDel");
                WriteString("ActionID: DBDel");
                WriteString("Family: " + Family);
                WriteString("Key: " + Key + "\r\n");
            }
        }

        /// <summary>
        /// Requires both a login and version 1.4 through TestLoggedAndVersion. The file name is
        /// embedded in the ActionID, e.g. "ConfigGetFile: sip.conf", so the reply shows which file
        /// it holds.
        /// </summary>
        public void ConfigGetFile(string FileName)
        {
            if (TestLoggedAndVersion(1, 4)) {
                WriteString("Action: GetConfig");
                WriteString("ActionID: ConfigGetFile: " + FileName);
                WriteString("Filename: " + FileName + "\r\n");
            }
        }

        /// <summary>
        /// CallerID is left out only when it equals the empty string. Async: true asks Asterisk to
        /// answer at once and report the outcome later; being the last field, it carries the
        /// terminator.
        /// </summary>
        public void Originate(string Channel, string Context, string Exten, string Priority, string CallerID)
        {
            if (TestLogged()) {
                WriteString("Action: Originate");
                WriteString("ActionID: Originate");
                WriteString("Channel: " + Channel);
                WriteString("Context: " + Context);
                WriteString("Exten: " + Exten);
                WriteString("Priority: " + Priority);
                if (CallerID != "") {
                    WriteString("CallerID: " + CallerID);
                }
                WriteString("Async: true\r\n");
            }
        }

        public void ChannelRedirect(string Channel, string Context, string Exten, string Priority)
        {
            if (TestLogged()) {
                WriteString("Action: Redirect");
                WriteString("ActionID: Redirect");
                WriteString("Channel: " + Channel);
                WriteString("Context: " + Context);
                WriteString("Exten: " + Exten);
                WriteString("Priority: " + Priority + "\r\n");
            }
        }

        public void ChannelHangup(string Channel)
        {
            if (TestLogged()) {
                WriteString("Action: Hangup");
                WriteString("ActionID: Hangup");
                WriteString("Channel: " + Channel + "\r\n");
            }
        }

        /// Parks Channel; Timeout in seconds, announced to Channel2
        public void ChannelParkCall(string Channel, string Channel2, int Timeout)
        {
            // Timeout arrives in seconds and is sent in milliseconds: 45 becomes "45000". The
            // product is an int, so it fits only up to 2147483 seconds.
            if (TestLogged()) {
                WriteString("Action: Park");
                WriteString("ActionID: Park");
                WriteString("Channel: " + Channel);
                WriteString("Channel2: " + Channel2);
                WriteString("Timeout: " + (Timeout * 1000).ToString() + "\r\n");
            }
        }

        public void ChannelAbsoluteTimeout(string Channel, string Timeout)
        {
            if (TestLogged()) {
                WriteString("Action: AbsoluteTimeout");
                WriteString("ActionID: Absolutetimeout");
                WriteString("Channel: " + Channel);
                WriteString("Timeout: " + Timeout + "\r\n");
            }
        }

        public void ChannelBridge(string Channel1, string Channel2, bool Tone)
        {
            if (TestLogged()) {
                WriteString("Action: Bridge");
                WriteString("ActionID: Bridge");
                WriteString("Channel1: " + Channel1);
                WriteString("Channel2: " + Channel2);
                WriteString("Tone: " + (Tone ? "yes" : "no") + "\r\n");
            }
        }

        /// <summary>
        /// The channel name follows a single space, e.g. "core show channel SIP/1001-0a1b" when
        /// TestVersion(1, 4) holds.
        /// </summary>
        public void ChannelGetDetails(string Channel)
        {
            CLI_SendCommand((TestVersion(1, 4) ? "core show channel " : "show channel ") + Channel);
        }

        /// <summary>
        /// An empty Penalty or Paused leaves that field out. Interface is written last because the
        /// final field carries the terminating \r\n.
        /// </summary>
        public void QueueAdd(string Queue, string Interface, string Penalty, string Paused)
        {
            if (TestLogged()) {
                WriteString("Action: QueueAdd");
                WriteString("ActionID: QueueAdd");
                WriteString("Queue: " + Queue);
                if (Penalty != "") {
                    WriteString("Penalty: " + Penalty);
                }
                if (Paused != "") {
                    WriteString("Paused: " + Paused);
                }
                WriteString("Interface: " + Interface + "\r\n");
            }
        }

        public void QueueRemove(string Queue, string Interface)
        {
            if (TestLogged()) {
                WriteString("Action: QueueRemove");
                WriteString("ActionID: QueueRemove");
                WriteString("Queue: " + Queue);
                WriteString("Interface: " + Interface + "\r\n");
            }
        }

        public void QueuePause(string Queue, string Interface, string Paused)
        {
            if (TestLogged()) {
                WriteString("Action: QueuePause");
                WriteString("ActionID: QueuePause");
                WriteString("Queue: " + Queue);
                WriteString("Interface: " + Interface);
                WriteString("Paused: " + Paused + "\r\n");
            }
        }

        /// Logs the agent in, calling back on Exten; 0 when the action is sent
        public int AgentCallbackLogin(string Agent, string Exten, string Context)
        {
            // Both identifiers are reduced to bare numbers: "Agent/1001" gives "1001" and
            // "SIP/2001-0a1b" gives "2001". An empty Context becomes "default".
            if (!TestLogged()) {
                return -1;
            }
            WriteString("Action: AgentCallbackLogin");
            WriteString("ActionID: AgentCallBackLogin");
            WriteString("Agent: " + ExtractAgentNo(Agent));
            WriteString("Exten: " + ExtractExtensionNo(Exten));
            WriteString("Context: " + (Context == "" ? "default" : Context) + "\r\n");
            return 0;
        }

        public void AgentLogoff(string Agent)
        {
            if (TestLogged()) {
                WriteString("Action: AgentLogoff");
                WriteString("ActionID: AgentLogoff");
                WriteString("Agent: " + ExtractAgentNo(Agent) + "\r\n");
            }
        }

        /// A local agent is the queue member Local/No@default/n; its AstDB entry Local/No holds
        /// loginchan!loggedintime!defaultcallback!memberof!groupno
        public void LocalAgentCallbackLogin(string Queue, string Agent, string Exten)
        {
            // The agent is looked up as "Local/<number>"; when absent, a new AstAgent supplies
            // default field values. An empty Exten falls back to DefaultCallbackLocation. For
            // Agent "1001" and Exten "2001", Local/1001 becomes
            // "2001!<now>!<callback>!<queues>!<group>" and Local/1001@default/n joins Queue. DBPut
            // and QueueAdd each check TestLogged on their own.
            string AgentNo = ExtractAgentNo(Agent);
            int Index = GetAgentIndexByAgent("Local/" + AgentNo);
            AstAgent LocalAgent = Index != -1 ? _astAgentsList[Index] : new AstAgent();
            string LoginChan = Exten != "" ? Exten : LocalAgent.DefaultCallbackLocation;

            DBPut("Local", AgentNo, LoginChan + "!" + TimeNowToUnixTimeStamp() + "!" + LocalAgent.DefaultCallbackLocation
                + "!" + LocalAgent.MemberOfQueuesConfs + "!" + LocalAgent.AgentGroupNo);
            QueueAdd(Queue, "Local/" + AgentNo + "@default/n", "", "");
        }

        public void LocalAgentLogoff(string Queue, string Agent)
        {
            // Writes n/a as the login channel and 0 as the login time, keeping the other three
            // fields, then removes Local/<number>@default/n from Queue.
            string AgentNo = ExtractAgentNo(Agent);
            int Index = GetAgentIndexByAgent("Local/" + AgentNo);
            AstAgent LocalAgent = Index != -1 ? _astAgentsList[Index] : new AstAgent();

            DBPut("Local", AgentNo, "n/a!0!" + LocalAgent.DefaultCallbackLocation
                + "!" + LocalAgent.MemberOfQueuesConfs + "!" + LocalAgent.AgentGroupNo);
            QueueRemove(Queue, "Local/" + AgentNo + "@default/n");
        }

        /// <summary>
        /// Mute and unmute use dedicated actions, while kick, lock and unlock below go out as CLI
        /// commands and are answered under Command ActionIDs.
        /// </summary>
        public void MeetmeMute(string ConfNo, string UserNo)
        {
            if (TestLogged()) {
                WriteString("Action: MeetmeMute");
                WriteString("ActionID: MeetmeMute");
                WriteString("Meetme: " + ConfNo);
                WriteString("Usernum: " + UserNo + "\r\n");
            }
        }

        public void MeetmeUnmute(string ConfNo, string UserNo)
        {
            if (TestLogged()) {
                WriteString("Action: MeetmeUnmute");
                WriteString("ActionID: MeetmeUnmute");
                WriteString("Meetme: " + ConfNo);
                WriteString("Usernum: " + UserNo + "\r\n");
            }
        }

        public void MeetmeKick(string ConfNo, string UserNo)
        {
            CLI_SendCommand("meetme kick " + ConfNo + " " + UserNo);
        }

        public void MeetmeLock(string ConfNo)
        {
            CLI_SendCommand("meetme lock " + ConfNo);
        }

        public void MeetmeUnlock(string ConfNo)
        {
            CLI_SendCommand("meetme unlock " + ConfNo);
        }
        #endregion
    }
}
