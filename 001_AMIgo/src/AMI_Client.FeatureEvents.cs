/*
 * Turns single manager-event messages, already split into "Key: value" lines, into updates of the
 * client's in-memory lists and then raises matching events for subscribers. Each parser reads
 * fields with ExtractFromMsg and finds the affected item by channel, agent, unique id or
 * conference and user number. It updates that item and stores it back at the same index before
 * raising its event, so handlers that read the list see the new values. Agent call records follow
 * a fixed order: AgentCalled appends one, AgentConnect fills it in by member, and AgentComplete
 * finds it by unique id, reports it, removes it and marks the agent IDLE. MeetMe join, leave and
 * talking events keep per-conference user counts and per-user talk and silence seconds.
 */
using System;
using System.Collections.Generic;

namespace AMIgo
{
    public partial class AMI_Client : System.ComponentModel.Component
    {
        #region Private Events Parsing Functions

        /// <summary>
        /// Parses UserEvent
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseUserEvent(string[] InStrs)
        {
            // i holds the channel index found below; -1 means the channel is not in
            // _astChannelsList and no channel event is raised.
            int i = 0;

            string curMsgChannel = "";
            string curMsgEventType = "";
            string curMsgCmd = "";


            // Fields missing from the message are treated as empty by the later comparisons, so a
            // UserEvent without a Channel line only takes the UserCommand branch and the final raw
            // event.
            curMsgChannel = ExtractFromMsg(InStrs, "Channel: ");
            curMsgEventType = ExtractFromMsg(InStrs, "UserEvent: ");
            curMsgCmd = ExtractFromMsg(InStrs, "Command: ");
            var curMsgCmdResult = ExtractFromMsg(InStrs, "CommandResult: ");

            // When the channel is known, only its TimeStamp is refreshed. The updated item is
            // stored back at index i before the channel event is raised.
            if ((i = GetChannelObjIndexByChannelID(curMsgChannel)) != -1)
            {
                AstChannel curObj = _astChannelsList[i];
                curObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
                _astChannelsList[i] = curObj;
                OnAstChannelEvent(new AstChannelEventArgs(InStrs, curObj));
            }

            // A UserCommand whose command contains both "ls" and "etc/asterisk", and whose
            // CommandResult contains "success" in any letter case, is treated as a directory
            // listing and is also reported through OnConfigFileListEvent.
            if (curMsgEventType == "UserCommand")
            {
                if (curMsgCmd.IndexOf("ls") != -1 && curMsgCmd.IndexOf("etc/asterisk") != -1)
                {
                    if (curMsgCmdResult.IndexOf("success", StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        var j = 0;
                        int nextLineIdx = 0;
                        int k = 1;
                        
                        // Scans for the first line that starts with "Result:". If none exists, j
                        // ends equal to InStrs.Length and the config-file event is skipped.
                        for (j = 0;j<InStrs.Length;j++)
                        {
                            if (InStrs[j].StartsWith("Result:"))
                            {
                                break;
                            }
                        }

                        if (j < InStrs.Length)
                        {
                            var newInStrs = new string[InStrs.Length - j];

                            // Drops the first eight characters, which are "Result:" plus the
                            // character after the colon, so "Result: sip.conf" becomes "sip.conf".
                            newInStrs[0] = InStrs[j].Substring(8, InStrs[j].Length - 8);
                            j++;
                            nextLineIdx = j;
                            // k starts at 1 because slot 0 already holds the trimmed Result line.
                            // The rest of the lines are copied in order.
                            for (j = nextLineIdx;j<InStrs.Length;j++)
                            {
                                newInStrs[k] = InStrs[j];
                                k++;
                            }

                            OnConfigFileListEvent(new RawMngrMsgEventArgs(newInStrs));
                        }
                    }
                }
            }

            // The full raw message is always raised as a UserEvent last, after any channel update
            // and config-file listing above.
            OnUserEventEvent(new RawMngrMsgEventArgs(InStrs));
        }
        /// <summary>
        /// Parses the Agent and AgentCalled lines
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseAgents(string[] InStrs)
        {
            int i = 0;
            int atPos = 0;
            string curMsgEventType = "";
            string curMsgAgentCalled = "";
            string curMsgAgent = "";

            curMsgEventType = ExtractFromMsg(InStrs, "Event: ");
            curMsgAgent = ExtractFromMsg(InStrs, "Agent: ");
            // An "Agent: 1001" field becomes "Agent/1001", the form used as the key in
            // _astAgentsList. Without an Agent field, the AgentCalled field is used instead.
            if (curMsgAgent != "")
            {
                curMsgAgent =  "Agent/" + curMsgAgent;
            }
            else
            {
                curMsgAgentCalled = ExtractFromMsg(InStrs, "AgentCalled: ");
                // Cuts the AgentCalled value at the first '@', so "SIP/100@from-internal" becomes
                // "SIP/100". A value without '@' is kept whole.
                if ((atPos = curMsgAgentCalled.IndexOf("@")) != -1) curMsgAgentCalled = curMsgAgentCalled.Substring(0, atPos);
                curMsgAgent = curMsgAgentCalled;
            }
            // Messages that give neither an Agent nor an AgentCalled value leave the list
            // untouched and raise no event.
            if (curMsgAgent.Length > 0)
            {
                AstAgent curAgentObj;

                // Looks up an existing agent by its full name. If none is found, a new AstAgent is
                // built and i stays -1, which decides below whether to replace the item or append
                // it.
                if ((i = GetAgentIndexByAgent(curMsgAgent)) != -1)
                {
                    curAgentObj = _astAgentsList[i];
                }
                else
                {
                    curAgentObj = new AstAgent();
                }

                curAgentObj.AgentType = AgentTypes.Channel;

                curAgentObj.Site = AstMngrSiteName;
                curAgentObj.Agent = curMsgAgent;
                curAgentObj.Status = ExtractFromMsg(InStrs, "Status: ");
                curAgentObj.AgentName = ExtractFromMsg(InStrs, "Name: ");
                
                // A non-empty Name is also pushed to the matching queue member through
                // SetQueueMemberName.
                if (curAgentObj.AgentName != "")
                    SetQueueMemberName(curMsgAgent, curAgentObj.AgentName);
                string tmpValue = "";
                // The short-circuit || tries LoggedInChan first and falls back to Loginchan. If
                // both are empty, the previous Loginchan is kept.
                if ((tmpValue = ExtractFromMsg(InStrs, "LoggedInChan: ")) != "" ||
                    (tmpValue = ExtractFromMsg(InStrs, "Loginchan: ")) != "")
                {
                    curAgentObj.Loginchan = tmpValue;
                }
                // LoggedInTime is only read when the server version is 1.x with a minor version
                // other than 2. Otherwise the stored value is left as it was.
                if (_AsteriskVersion.Major == 1 && _AsteriskVersion.Minor != 2)
                {
                    if ((tmpValue = ExtractFromMsg(InStrs, "LoggedInTime: ")) != "")
                    {
                        curAgentObj.LoggedInTime = tmpValue;
                    }
                }
                if ((tmpValue = ExtractFromMsg(InStrs, "Logintime: ")) != "")
                {
                    curAgentObj.Logintime = tmpValue;
                }
                curAgentObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
                // i is still the result of the lookup: -1 appends the new agent, and any other
                // value replaces the item at that index.
                if (i != -1)
                    _astAgentsList[i] = curAgentObj;
                else
                    _astAgentsList.Add(curAgentObj);

                OnAgentEvent(new AgentsEventArgs(InStrs, curAgentObj));
            }
        }
        /// <summary>
        /// Parses AgentLogin, AgentLogoff and AgentCallback(Login|Logout)
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseAgentLogin(string[] InStrs)
        {
            int i = 0;
            string curMsgEventType = "";
            string curMsgAgent = "";
            string tmpTimestamp = "";
            string tmpLogintime = "";
            int dotPos;

            curMsgEventType = ExtractFromMsg(InStrs, "Event: ");
            // The "Agent/" prefix is always added here, so the key matches the one ParseAgents
            // builds from the Agent field.
            curMsgAgent =  "Agent/" + ExtractFromMsg(InStrs, "Agent: ");
            AstAgent curAgentObj;
            // As in ParseAgents, i == -1 means the agent is new and will be appended after the
            // fields are filled in.
            if ((i = GetAgentIndexByAgent(curMsgAgent)) != -1)
            {
                curAgentObj = _astAgentsList[i];
            }
            else
            {
                curAgentObj = new AstAgent();
            }

            curAgentObj.Site = AstMngrSiteName;
            curAgentObj.Agent = curMsgAgent;
            curAgentObj.Reason = ExtractFromMsg(InStrs, "Reason: ");
            curAgentObj.Loginchan = ExtractFromMsg(InStrs, "Loginchan: ");
            // Logintime only overwrites the stored value when present, so a logoff without it
            // keeps the value recorded earlier.
            if ((tmpLogintime = ExtractFromMsg(InStrs, "Logintime: ")) != "") curAgentObj.Logintime = tmpLogintime;

            tmpTimestamp = ExtractFromMsg(InStrs, "Timestamp: ");
            // Without a Timestamp field, the current time from TimeNowToUnixTimeStamp is used so
            // the login and logoff times are never empty.
            if (tmpTimestamp == "") tmpTimestamp = TimeNowToUnixTimeStamp();
            // Event names are compared case-sensitively against "Agentlogin", "Agentlogoff",
            // "Agentcallbacklogin" and "Agentcallbacklogoff". Any other value only updates Site,
            // Agent, Reason, Loginchan and Logintime.
            if (curMsgEventType == "Agentlogin")
            {
                curAgentObj.Status = "LOGGIN";
                curAgentObj.LoggedInTime = tmpTimestamp;
                // The session id is the timestamp's whole-second part: "1300000000.482113" gives
                // "1300000000", and a value with no dot is used unchanged.
                curAgentObj.Session = (dotPos = tmpTimestamp.IndexOf(".")) == -1 ? tmpTimestamp : tmpTimestamp.Substring(0, dotPos);
                curAgentObj.TimeStamp = tmpTimestamp;
            }
            else if (curMsgEventType == "Agentlogoff")
            {
                // A plain logoff overrides any Reason from the message with "AgentLogoff". A
                // callback logoff keeps the Reason that was read above.
                curAgentObj.Status = "LOGGOFF";
                curAgentObj.Reason = "AgentLogoff";
                curAgentObj.TimeStamp = tmpTimestamp;
            }
            else if (curMsgEventType == "Agentcallbacklogin")
            {
                curAgentObj.Status = "CB_LOGGIN";
                curAgentObj.LoggedInTime = tmpTimestamp;
                curAgentObj.Session = (dotPos = tmpTimestamp.IndexOf(".")) == -1 ? tmpTimestamp : tmpTimestamp.Substring(0, dotPos);
                curAgentObj.TimeStamp = tmpTimestamp;
            }
            else if (curMsgEventType == "Agentcallbacklogoff") {
                curAgentObj.Status = "CB_LOGGOFF";
                curAgentObj.TimeStamp = tmpTimestamp;
            }

            // The agent is stored before OnAgentEvent fires, so handlers that read _astAgentsList
            // see the new status.
            if (i != -1) _astAgentsList[i] = curAgentObj;
            else _astAgentsList.Add(curAgentObj);

            OnAgentEvent(new AgentsEventArgs(InStrs, curAgentObj));

            // After a logoff, a session record is raised. Its Start is the LoggedInTime saved at
            // the earlier login, its End is the logoff timestamp, and its Session id is the one
            // the login set.
            if (curAgentObj.Status == "LOGGOFF" || curAgentObj.Status == "CB_LOGGOFF")
            {
                AstAgentSession curSessionObj = new AstAgentSession();
                curSessionObj.Site = curAgentObj.Site;
                curSessionObj.Agent = curAgentObj.Agent;
                curSessionObj.Queue = "";
                // Session is null if no login was seen for this agent, so an empty string is used
                // instead.
                curSessionObj.Session = curAgentObj.Session != null ? curAgentObj.Session : "";
                curSessionObj.Start = curAgentObj.LoggedInTime;
                curSessionObj.End = curAgentObj.TimeStamp;
                // Duration is the stored Logintime read as a base-10 integer.
                curSessionObj.Duration = System.Convert.ToInt32(curAgentObj.Logintime, 10);
                curSessionObj.Reason = curAgentObj.Reason;
                OnAgentSessionEvent(new AgentSessionEventArgs(InStrs, curSessionObj));
            }
        }

        /// <summary>
        /// Parses AgentCalled
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseAgentCalled(string[] InStrs)
        {
            int i = 0;
            string curMsgAgent = "";

            // The agent is taken exactly as sent in AgentCalled, with no "Agent/" prefix or '@'
            // trimming as ParseAgents applies.
            curMsgAgent = ExtractFromMsg(InStrs, "AgentCalled: ");

            // Each AgentCalled message appends a new call record, and ParseAgentConnect and
            // ParseAgentComplete later find it by member and by unique id.
            AstAgentCall curCallObj = new AstAgentCall();
            curCallObj.Agent = curMsgAgent;
            curCallObj.Site = AstMngrSiteName;
            // The assignment inside the condition stores the Timestamp field. If it is empty, it
            // is replaced with the current time.
            if ((curCallObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ")) == "") curCallObj.TimeStamp = TimeNowToUnixTimeStamp();
            curCallObj.ChannelCalling = ExtractFromMsg(InStrs, "ChannelCalling: ");
            curCallObj.CallerID = ExtractFromMsg(InStrs, "CallerID: ");
            curCallObj.CallerIDName = ExtractFromMsg(InStrs, "CallerIDName: ");
            curCallObj.Context = ExtractFromMsg(InStrs, "Context: ");
            curCallObj.Extension = ExtractFromMsg(InStrs, "Extension: ");
            curCallObj.Priority = ExtractFromMsg(InStrs, "Priority: ");
            _astAgentsCallsList.Add(curCallObj);
            OnAgentCallEvent(new AgentCallEventArgs(InStrs, curCallObj));

            // If the called agent is already known, its status becomes CALLED and a second event
            // reports that agent. Unknown agents get only the call event.
            if ((i = GetAgentIndexByAgent(curMsgAgent)) != -1)
            {
                var curAgentObj = _astAgentsList[i];
                curAgentObj.Status = "CALLED";
                _astAgentsList[i] = curAgentObj;
                OnAgentEvent(new AgentsEventArgs(InStrs, _astAgentsList[i]));
            }
        }

        /// <summary>
        /// Parses AgentConnect event line
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseAgentConnect(string[] InStrs)
        {
            int i = 0;
            string curMsgMember = "";

            curMsgMember = ExtractFromMsg(InStrs, "Member: ");
            // The pending call is found by the Member value. If there is no matching call record,
            // the message is ignored entirely, including the agent status change.
            if ((i = GetAgentCallIndexByAgent(curMsgMember)) != -1)
            {
                var curCallObj = _astAgentsCallsList[i];
                curCallObj.Site = AstMngrSiteName;
                curCallObj.Agent = curMsgMember;
                curCallObj.Queue = ExtractFromMsg(InStrs, "Queue: ");
                curCallObj.Channel = ExtractFromMsg(InStrs, "Channel: ");
                curCallObj.Uniqueid = ExtractFromMsg(InStrs, "Uniqueid: ");
                // Member is stored on the call here. ParseAgentComplete later reads it to find the
                // agent, so a call never connected here has no Member there.
                curCallObj.Member = ExtractFromMsg(InStrs, "Member: ");
                curCallObj.MemberName = ExtractFromMsg(InStrs, "MemberName: ");
                curCallObj.HoldTime = ExtractFromMsg(InStrs, "Holdtime: ");
                curCallObj.BridgedChannel = ExtractFromMsg(InStrs, "BridgedChannel: ");
                if ((curCallObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ")) == "") curCallObj.TimeStamp = TimeNowToUnixTimeStamp();
                // The updated call is written back before its event fires. The Member value is
                // then used again below to set the agent to CONNECTED.
                _astAgentsCallsList[i] = curCallObj;
                OnAgentCallEvent(new AgentCallEventArgs(InStrs, _astAgentsCallsList[i]));

                if ((i = GetAgentIndexByAgent(curMsgMember)) != -1)
                {
                    var curAgentObj = _astAgentsList[i];
                    curAgentObj.Status = "CONNECTED";
                    _astAgentsList[i] = curAgentObj;
                    OnAgentEvent(new AgentsEventArgs(InStrs, _astAgentsList[i]));
                }
            }
        }
        /// <summary>
        /// Parses AgentComplete event line
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseAgentComplete(string[] InStrs)
        {
            int i = 0;
            int j = 0;
            string curMsgUniqueid = "";

            curMsgUniqueid = ExtractFromMsg(InStrs, "Uniqueid: ");
            // Completion is matched by Uniqueid, which ParseAgentConnect stored on the call, not
            // by member. A completion with no matching call is ignored.
            if ((i = GetAgentCallIndexByUniqueId(curMsgUniqueid)) != -1)
            {
                var curCallObj = _astAgentsCallsList[i];
                curCallObj.Site = AstMngrSiteName;
                curCallObj.Queue = ExtractFromMsg(InStrs, "Queue: ");
                curCallObj.Uniqueid = ExtractFromMsg(InStrs, "Uniqueid: ");
                curCallObj.Channel = ExtractFromMsg(InStrs, "Channel: ");
                curCallObj.MemberName = ExtractFromMsg(InStrs, "MemberName: ");
                // This reads "HoldTime: ", while ParseAgentConnect reads "Holdtime: ". Each parser
                // takes the key spelling it was given.
                curCallObj.HoldTime = ExtractFromMsg(InStrs, "HoldTime: ");
                curCallObj.TalkTime = ExtractFromMsg(InStrs, "TalkTime: ");
                curCallObj.Reason = ExtractFromMsg(InStrs, "Reason: ");
                if ((curCallObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ")) == "") curCallObj.TimeStamp = TimeNowToUnixTimeStamp();

                // Copies the agent's current login session id onto the call, but only if the agent
                // has a non-empty one. Otherwise any session already on the call stays.
                if ((j = GetAgentIndexByAgent(curCallObj.Member)) != -1)
                {
                    if (_astAgentsList[j].Session != null && _astAgentsList[j].Session.Length > 0) curCallObj.Session = _astAgentsList[j].Session;
                }

                _astAgentsCallsList[i] = curCallObj;

                // The call event is only raised when a Member was recorded. The record is removed
                // from the list either way.
                if (curCallObj.Member != null)
                {
                    // For local members, Agent is rebuilt from the text between the first six
                    // characters and the '@'. For example, "Local/200@from-queue/n" gives
                    // "Local/200". This changes only the copy sent with the event, since the list
                    // item was already stored above.
                    if (curCallObj.Member.IndexOf("local/", StringComparison.CurrentCultureIgnoreCase) != -1 && curCallObj.Member.IndexOf('@') != -1) curCallObj.Agent = "Local/" + curCallObj.Member.Substring(6, curCallObj.Member.IndexOf('@') - 6);

                    OnAgentCallEvent(new AgentCallEventArgs(InStrs, curCallObj));
                }

                // The finished call is removed, so each record lives from AgentCalled to
                // AgentComplete and a later lookup by this Uniqueid finds nothing.
                _astAgentsCallsList.RemoveAt(i);

                // If the member is a known agent, it is reset to IDLE and QueueGetStatus is then
                // called.
                if ((i = GetAgentIndexByAgent(curCallObj.Member)) != -1)
                {
                    var curAgentObj = _astAgentsList[i];
                    curAgentObj.Status = "IDLE";
                    _astAgentsList[i] = curAgentObj;
                    OnAgentEvent(new AgentsEventArgs(InStrs, _astAgentsList[i]));
                    QueueGetStatus();
                }
            }
        }
        /// <summary>
        /// Parses AgentRingNoAnswer
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseAgentRingNoAnswer(string[] InStrs)
        {
            int i = 0;

            string curMsgMember = "";

            curMsgMember = ExtractFromMsg(InStrs, "Member: ");

            // A member without '/' is treated as an agent number, so "1001" becomes "Agent/1001",
            // while "SIP/100" is used unchanged.
            if (curMsgMember.IndexOf("/") == -1) curMsgMember = "Agent/" + curMsgMember;

            if (curMsgMember.Length > 0)
            {
                // Only agents already in the list are updated. An unknown member raises no event.
                if ((i = GetAgentIndexByAgent(curMsgMember)) != -1)
                {
                    var curAgentObj = _astAgentsList[i];
                    curAgentObj.Site = AstMngrSiteName;
                    curAgentObj.Agent = curMsgMember;
                    curAgentObj.Status = "AGENT_NO_ANSWER";
                    _astAgentsList[i] = curAgentObj;
                    OnAgentEvent(new AgentsEventArgs(InStrs, curAgentObj));
                }
            }
        }
        /// <summary>
        /// Parses MessageWaiting event
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseMessageWaiting(string[] InStrs)
        {
            int i = 0, atPos;
            string curMsgMailBox = "";

            curMsgMailBox = ExtractFromMsg(InStrs, "Mailbox: ");
            // Only the part before '@' names the user, so "100@default" is looked up as "100".
            if ((atPos = curMsgMailBox.IndexOf("@")) != -1) curMsgMailBox = curMsgMailBox.Substring(0, atPos);
            // The user is found by name in _astObjList. Counts for unknown mailboxes are dropped.
            if ((i = GetUserObjIndexByName(curMsgMailBox)) != -1)
            {
                var curObj = _astObjList[i];
                string tmpStr = "";
                ExtractFromMsg(InStrs, "Timestamp: ");
                ExtractFromMsg(InStrs, "Waiting: ");
                tmpStr = ExtractFromMsg(InStrs, "New: ");
                // New and Old are read as base-10 integers and only overwrite the stored counts
                // when the fields are present.
                if (tmpStr.Length > 0) curObj.NewVmail = System.Convert.ToInt32(tmpStr, 10);
                tmpStr = ExtractFromMsg(InStrs, "Old: ");
                if (tmpStr.Length > 0) curObj.OldVmail = System.Convert.ToInt32(tmpStr, 10);
                _astObjList[i] = curObj;
                OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, curObj));
            }
        }

        /// <summary>
        /// Parses ParkedCall instructions
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseParkedCall(string[] InStrs)
        {
            int i = 0;
            string curMsgChannel = "";

            curMsgChannel = ExtractFromMsg(InStrs, "Channel: ");
            // Only channels already in _astChannelsList are updated. Parking events for unknown
            // channels are dropped.
            if ((i = GetChannelObjIndexByChannelID(curMsgChannel)) != -1)
            {
                AstChannel curObj = _astChannelsList[i];
                string curMsgEventType;
                curMsgEventType = ExtractFromMsg(InStrs, "Event: ");
                // The three end-of-parking events clear the parking extension and timeout and put
                // the channel back to "Link". Every other event routed here records Exten and
                // Timeout and marks it "Parked".
                if (curMsgEventType == "UnParkedCall" || curMsgEventType == "ParkedCallTimeOut" || curMsgEventType == "ParkedCallGiveUp")
                {
                    curObj.ParkingExtension = "";
                    curObj.ParkingTimeout = "";
                    curObj.State = "Link";
                }
                else
                {
                    curObj.ParkingExtension = ExtractFromMsg(InStrs, "Exten: ");
                    curObj.ParkingTimeout = ExtractFromMsg(InStrs, "Timeout: ");
                    curObj.State = "Parked";
                }
                curObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
                _astChannelsList[i] = curObj;
                OnAstChannelEvent(new AstChannelEventArgs(InStrs, curObj));
            }
        }
        /// <summary>
        /// Parses ParkedCallTimeOut event
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseParkedCallTimeOut(string[] InStrs)
        {
            int i = 0;
            string curMsgChannel = "";

            curMsgChannel = ExtractFromMsg(InStrs, "Channel: ");
            if ((i = GetChannelObjIndexByChannelID(curMsgChannel)) != -1)
            {
                // Unlike ParseParkedCall, this refreshes the parking extension, timeout and
                // timestamp but leaves the channel State as it was.
                var curObj = _astChannelsList[i];

                curObj.ParkingExtension = ExtractFromMsg(InStrs, "Exten: ");
                curObj.ParkingTimeout = ExtractFromMsg(InStrs, "Timeout: ");
                curObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
                _astChannelsList[i] = curObj;

                OnAstChannelEvent(new AstChannelEventArgs(InStrs, curObj));
            }
        }
        /// <summary>
        /// Parses the manager commands list
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseManagerCommandsList(string[] InStrs)
        {
            // The list is reused across calls. Clearing it means each response fully replaces the
            // previous set of commands rather than adding to it.
            if (_ManagerCommandsList == null)
            {
                // If no commands list
                _ManagerCommandsList = new List<string>();
            }
            else
            {
                // From a previous list
                _ManagerCommandsList.Clear();
            }

            // Built commands list and sort it
            string[] parts;
            // Starts at index 1, so the first line of the message is not taken as a command.
            for (var i = 1; i < InStrs.Length; i++)
            {
                // Each line keeps only the text before its first ':'. For example, "Ping:
                // Keepalive command" adds "Ping".
                parts = InStrs[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                _ManagerCommandsList.Add(parts[0]);
                // Sorting after every insert leaves the finished list in ascending order.
                _ManagerCommandsList.Sort();
            }

            // Clears the pending action id once the command list has been parsed.
            _curActionID = "";

            if (_ManagerCommandsList.Count > 0)
            {
                string[] tmpList;
                int i;
                // Subscribers get a separate array copy of the list, and no event is raised when
                // the list is empty.
                tmpList = new string[_ManagerCommandsList.Count];

                for (i = 0; i < _ManagerCommandsList.Count; i++)
                {
                    tmpList[i] = _ManagerCommandsList[i];
                }

                OnManagerCommandsListEvent(new RawMngrMsgEventArgs(tmpList));
            }
        }
        /// <summary>
        /// Parses Shutdown event
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseShutdown(string[] InStrs)
        {
            string curMsgShutDown = "";
            string curMsgRestart = "";

            curMsgShutDown = ExtractFromMsg(InStrs, "Shutdown: ");
            curMsgRestart = ExtractFromMsg(InStrs, "Restart: ");
            OnShutdownEvent(new ShutdownEventArgs(curMsgShutDown, curMsgRestart));
            // Subscribers are told about the shutdown and restart flags first, and then the client
            // disconnects.
            doDisconnect();
        }
        /// <summary>
        /// Parses DBResponse event
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseDBResponse(string[] InStrs)
        {
            string curMsgVal;
            string curMsgActionID = "";
            string curMsgFamily = "";
            string curMsgKey = "";

            curMsgActionID = ExtractFromMsg(InStrs, "ActionID: ");
            curMsgFamily = ExtractFromMsg(InStrs, "Family: ");
            curMsgKey = ExtractFromMsg(InStrs, "Key: ");
            // The stored value is read from "Value: " when TestVersion(1, 4) returns false, and
            // from "Val: " when it returns true.
            if (!TestVersion(1, 4)) curMsgVal = ExtractFromMsg(InStrs, "Value: ");
            else curMsgVal = ExtractFromMsg(InStrs, "Val: ");
            // A DBResponse is always reported with status "Success" and an empty message.
            OnDBEvent(new DBEventArgs(curMsgActionID, curMsgFamily, curMsgKey, curMsgVal, "Success", ""));
        }
        /// <summary>
        /// Parses Hold event
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseHold(string[] InStrs)
        {
            int i = 0;
            string curMsgChannel = "";
            string eventType = "";

            // The Event name decides the state: "Hold" gives "On Hold", and any other event routed
            // here gives "Link".
            curMsgChannel = ExtractFromMsg(InStrs, "Channel: ");
            eventType = ExtractFromMsg(InStrs, "Event: ");
            if ((i = GetChannelObjIndexByChannelID(curMsgChannel)) != -1)
            {
                var curObj = _astChannelsList[i];
                curObj.State = eventType == "Hold" ? "On Hold" : "Link";
                curObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
                _astChannelsList[i] = curObj;
                OnAstChannelEvent(new AstChannelEventArgs(InStrs, curObj));
            }

            // The same state is applied to the user object that owns this channel, found by
            // channel name, so channel and user views stay in step.
            if ((i = GetUserObjIndexByChannelName(curMsgChannel)) != -1)
            {
                var curObj = _astObjList[i];
                curObj.State = eventType == "Hold" ? "On Hold" : "Link";
                _astObjList[i] = curObj;
                OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, curObj));
            }
        }
        /// <summary>
        /// Parses Reload event
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseReload(string[] InStrs)
        {
            string curMsgReload = "";

            // Reload and ChannelReload are only forwarded as text status messages, such as
            // "Reload: " followed by the field value. No list is changed.
            curMsgReload = ExtractFromMsg(InStrs, "Reload: ");
            OnStatusEvent(new StringMsgEventArgs("Reload: " + curMsgReload));
        }

        /// <summary>
        /// Parses ChannelReload event
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseChannelReload(string[] InStrs)
        {
            string curMsgReloadReason = "";

            curMsgReloadReason = ExtractFromMsg(InStrs, "ReloadReason: ");
            OnStatusEvent(new StringMsgEventArgs("ChannelReload: " + curMsgReloadReason));
        }

        /// <summary>
        /// Parses MeetMe instructions
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseMeetMe(string[] InStrs)
        {
            int i, j = 0, k = 0;
            string curMsgChannel = "";
            string curMsgUniqueId = "";
            string curMsgEventType = "";
            string curMsgConfNo = "";
            string curMsgUserNo = "";

            curMsgChannel = ExtractFromMsg(InStrs, "Channel: ");
            curMsgUniqueId = ExtractFromMsg(InStrs, "Uniqueid: ");
            curMsgEventType = ExtractFromMsg(InStrs, "Event: ");
            curMsgConfNo = ExtractFromMsg(InStrs, "Meetme: ");
            curMsgUserNo = ExtractFromMsg(InStrs, "Usernum: ");

            AstConference confEvent;

            // The conference is looked up by number. A new AstConference is prepared when none is
            // found, but it is only added to the list on a join.
            if ((i = GetConferenceIndexByConfNo(curMsgConfNo)) != -1)
            {
                confEvent = _astConferencesList[i];
            }
            else
            {
                confEvent = new AstConference();
                confEvent.ConfNo = curMsgConfNo;
            }
            if (curMsgEventType == "MeetmeJoin")
            {
                // A join into a conference with no users starts a new session. It gets a fresh
                // ConfID made of the number, '-' and the current Unix timestamp, and its counters
                // are reset.
                if (confEvent.NbUsers == 0)
                {
                    confEvent.ConfID = curMsgConfNo + "-" + TimeNowToUnixTimeStamp();
                    confEvent.StartTime = DateTime.Now;
                    confEvent.TalkTime = 0;
                    confEvent.MaxUsers = 0;
                    confEvent.SilenceTime = 0;
                    confEvent.Duration = 0;
                }
                // MaxUsers keeps the peak. For example, two joins give NbUsers 2 and MaxUsers 2,
                // and a later leave lowers NbUsers to 1 while MaxUsers stays 2.
                confEvent.NbUsers += 1;
                confEvent.MaxUsers = (confEvent.NbUsers > confEvent.MaxUsers ? confEvent.NbUsers : confEvent.MaxUsers);
                // A conference seen for the first time is appended. A known one is written back at
                // index i.
                if (i == -1)
                {
                    confEvent.StartTime = DateTime.Now;
                    _astConferencesList.Add(confEvent);
                }
                else
                {
                    _astConferencesList[i] = confEvent;
                }
                OnConferenceEvent(new ConferenceEventArgs(InStrs, confEvent));
                // Each join adds a user record tied to the current ConfID. CallerID and CallerName
                // are copied from the channel when it is known and has them.
                var confUserEvent = new AstConferenceUser();
                confUserEvent.ConfID = confEvent.ConfID;
                confUserEvent.ChannelID = curMsgChannel;
                confUserEvent.UniqueId = curMsgUniqueId;
                confUserEvent.ConfNo = curMsgConfNo;
                confUserEvent.UserNo = curMsgUserNo;
                confUserEvent.StartTime = DateTime.Now;
                if ((k = GetChannelObjIndexByChannelID(curMsgChannel)) != -1)
                {
                    var channelEvent = _astChannelsList[k];
                    if (channelEvent.CallerID != null && channelEvent.CallerID.Length > 0) confUserEvent.CallerID = channelEvent.CallerID;
                    if (channelEvent.CallerName != null && channelEvent.CallerName.Length > 0) confUserEvent.CallerName = channelEvent.CallerName;
                }
                _astConferencesUsersList.Add(confUserEvent);
                OnConferenceUserEvent(new ConferenceUserEventArgs(InStrs, confUserEvent));
            }
            else if (curMsgEventType == "MeetmeLeave")
            {
                // Leave handling that touches conference totals only runs for a known conference.
                // The user's talk and silence seconds are added to the conference before the user
                // record is removed.
                if (i != -1)
                {
                    if ((j = GetConferenceUserIndexByConfNoAndUserNo(curMsgConfNo, curMsgUserNo)) != -1)
                    {
                        var confUserEvent = _astConferencesUsersList[j];
                        confUserEvent.EndTime = DateTime.Now;
                        confEvent.TalkTime += confUserEvent.TalkTime;
                        confEvent.SilenceTime += confUserEvent.SilenceTime;
                        _astConferencesUsersList.RemoveAt(j);

                        OnConferenceUserEvent(new ConferenceUserEventArgs(InStrs, confUserEvent));
                    }

                    // NbUsers never drops below zero, even if more leaves than joins arrive.
                    if (confEvent.NbUsers > 0) confEvent.NbUsers -= 1;

                    // When the last user leaves, Duration is set to the whole seconds since
                    // StartTime. The conference stays in the list with NbUsers 0, so the next join
                    // starts a new session.
                    if (confEvent.NbUsers > 0)
                    {
                        _astConferencesList[i] = confEvent;
                    }
                    else
                    {
                        var confDuration = DateTime.Now - confEvent.StartTime;
                        confEvent.EndTime = DateTime.Now;
                        confEvent.Duration = (int)(confDuration.TotalSeconds);
                        _astConferencesList[i] = confEvent;
                    }
                    OnConferenceEvent(new ConferenceEventArgs(InStrs, confEvent));
                }
                // Runs whether or not the conference was found. It removes a user record that
                // still matches the conference and user numbers and reports it.
                if ((j = GetConferenceUserIndexByConfNoAndUserNo(curMsgConfNo, curMsgUserNo)) != -1)
                {
                    var confUserEvent = _astConferencesUsersList[j];
                    confUserEvent.EndTime = DateTime.Now;
                    _astConferencesUsersList.RemoveAt(j);
                    OnConferenceUserEvent(new ConferenceUserEventArgs(InStrs, confUserEvent));
                }
            }
            else if (curMsgEventType == "MeetmeTalking")
            {
                // Talking updates only apply to users already recorded by a join or by a
                // MeetmeList entry.
                if ((j = GetConferenceUserIndexByConfNoAndUserNo(curMsgConfNo, curMsgUserNo)) != -1)
                {
                    string curMsgStatus;
                    curMsgStatus = ExtractFromMsg(InStrs, "Status: ");
                    var confUserEvent = _astConferencesUsersList[j];
                    // Year 1 is the default DateTime, meaning no talking event has been timed yet.
                    // The first one just starts the clock and zeroes the counters.
                    if (confUserEvent.MeetMeTimeStamp.Year == 1)
                    {
                        confUserEvent.MeetMeTimeStamp = DateTime.Now;
                        confUserEvent.TalkTime = 0;
                        confUserEvent.SilenceTime = 0;
                        confUserEvent.Duration = 0;
                        _astConferencesUsersList[j] = confUserEvent;
                        OnConferenceUserEvent(new ConferenceUserEventArgs(InStrs, confUserEvent));
                    }
                    else
                    {
                        var tsSpan = DateTime.Now - confUserEvent.MeetMeTimeStamp;
                        var userDuration = DateTime.Now - confUserEvent.StartTime;
                        // The time since the last talking event is credited to the state that just
                        // ended. For example, with the clock at 10:00:00, "on" at 10:00:05 adds 5
                        // to SilenceTime, and "off" at 10:00:12 adds 7 to TalkTime.
                        if (curMsgStatus == "on") confUserEvent.SilenceTime += (int)tsSpan.TotalSeconds;
                        else if (curMsgStatus == "off") confUserEvent.TalkTime += (int)tsSpan.TotalSeconds;
                        confUserEvent.TalkStatus = curMsgStatus;
                        // Duration is the whole seconds since this user's StartTime.
                        confUserEvent.Duration = (int)userDuration.TotalSeconds;
                        confUserEvent.MeetMeTimeStamp = DateTime.Now;
                        _astConferencesUsersList[j] = confUserEvent;
                        OnConferenceUserEvent(new ConferenceUserEventArgs(InStrs, confUserEvent));
                    }
                }
            }
            else if (curMsgEventType == "MeetmeMute" || curMsgEventType == "MeetmeUnmute")
            {
                // Mute and unmute only record the Status value on a known user. The counters are
                // not changed.
                if ((j = GetConferenceUserIndexByConfNoAndUserNo(curMsgConfNo, curMsgUserNo)) != -1)
                {
                    string curMsgStatus;
                    curMsgStatus = ExtractFromMsg(InStrs, "Status: ");
                    var confUserEvent = _astConferencesUsersList[j];
                    confUserEvent.MutedStatus = curMsgStatus;
                    _astConferencesUsersList[j] = confUserEvent;
                    OnConferenceUserEvent(new ConferenceUserEventArgs(InStrs, confUserEvent));
                }
            }

            // After the conference bookkeeping, the channel, if known, is marked "In Conf" with
            // its conference and user numbers on join, or "Up" on leave. Any other MeetMe event
            // only re-raises the channel as it is.
            if ((i = GetChannelObjIndexByChannelID(curMsgChannel)) != -1)
            {
                var channelEvent = _astChannelsList[i];
                if (curMsgEventType == "MeetmeJoin")
                {
                    channelEvent.State = "In Conf";
                    channelEvent.MeetMeConf = ExtractFromMsg(InStrs, "Meetme: ");
                    channelEvent.MeetMeUserNo = ExtractFromMsg(InStrs, "Usernum: ");
                }
                else if (curMsgEventType == "MeetmeLeave") channelEvent.State = "Up";
                _astChannelsList[i] = channelEvent;
                OnAstChannelEvent(new AstChannelEventArgs(InStrs, channelEvent));
            }
        }
        /// <summary>
        /// Parses MeetmeList instructions
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseMeetmeList(string[] InStrs)
        {
            int i;

            string curMsgEvent = "";
            AstConferenceUser confUserEvent;

            curMsgEvent = ExtractFromMsg(InStrs, "Event: ");
            // Each list entry describes one user. The closing MeetmeListComplete message is
            // ignored.
            if (curMsgEvent != "MeetmeListComplete")
            {
                string curMsgConfNo = "";
                string curMsgUserNo = "";
                curMsgConfNo = ExtractFromMsg(InStrs, "Conference: ");
                curMsgUserNo = ExtractFromMsg(InStrs, "UserNumber: ");

                // The user record is found or created by conference and user number, then its
                // channel, caller, role, mute and talk fields are overwritten from the entry.
                if ((i = GetConferenceUserIndexByConfNoAndUserNo(curMsgConfNo, curMsgUserNo)) != -1)
                {
                    confUserEvent = _astConferencesUsersList[i];
                }
                else
                {
                    confUserEvent = new AstConferenceUser();
                    confUserEvent.ConfNo = curMsgConfNo;
                    confUserEvent.UserNo = curMsgUserNo;
                }
                confUserEvent.ChannelID = ExtractFromMsg(InStrs, "Channel: ");
                confUserEvent.CallerID = ExtractFromMsg(InStrs, "CallerIDNum: ");
                confUserEvent.CallerName = ExtractFromMsg(InStrs, "CallerIDName: ");
                confUserEvent.Admin = ExtractFromMsg(InStrs, "Admin: ");
                confUserEvent.MarkedUser = ExtractFromMsg(InStrs, "MarkedUser: ");
                confUserEvent.MutedStatus = ExtractFromMsg(InStrs, "Muted: ");
                confUserEvent.TalkStatus = ExtractFromMsg(InStrs, "Talking: ");
                // i == -1 means the user was not in the list, so the entry is appended. Otherwise
                // it replaces the existing record.
                if (i != -1)
                    _astConferencesUsersList[i] = confUserEvent;
                else
                    _astConferencesUsersList.Add(confUserEvent);
                OnConferenceUserEvent(new ConferenceUserEventArgs(InStrs, confUserEvent));
            }
        }
        /// <summary>
        /// Parses varset instructions
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseVarSet(string[] InStrs)
        {
            ExtractFromMsg(InStrs, "Channel: ");
            ExtractFromMsg(InStrs, "Uniqueid: ");
            ExtractFromMsg(InStrs, "Timestamp: ");
            ExtractFromMsg(InStrs, "Variable: ");
            ExtractFromMsg(InStrs, "Value: ");
        }
        /// <summary>
        /// Parses DTMF instructions
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseDTMF(string[] InStrs)
        {
            ExtractFromMsg(InStrs, "Channel: ");
            ExtractFromMsg(InStrs, "Uniqueid: ");
            ExtractFromMsg(InStrs, "Timestamp: ");
            ExtractFromMsg(InStrs, "Digit: ");
            ExtractFromMsg(InStrs, "Direction: ");
            ExtractFromMsg(InStrs, "Begin: ");
            ExtractFromMsg(InStrs, "End: ");
        }

        /// <summary>
        /// Music-on-hold start and stop change the channel state the way ParseHold does. State
        /// "Start" gives "On Hold", and any other value gives "Link". The matching user object is
        /// updated too.
        /// </summary>
        private void ParseMusicOnHold(string[] InStrs) {
            int i = 0;
            string curMsgChannel = "";
            string state = "";

            curMsgChannel = ExtractFromMsg(InStrs, "Channel: ");
            state = ExtractFromMsg(InStrs, "State: ");
            if ((i = GetChannelObjIndexByChannelID(curMsgChannel)) != -1)
            {
                var curObj = _astChannelsList[i];

                curObj.State = state == "Start" ? "On Hold" : "Link";
                curObj.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
                _astChannelsList[i] = curObj;
                OnAstChannelEvent(new AstChannelEventArgs(InStrs, curObj));
            }

            if ((i = GetUserObjIndexByChannelName(curMsgChannel)) != -1)
            {
                var curObj = _astObjList[i];
                curObj.State = state == "Start" ? "On Hold" : "Link";
                _astObjList[i] = curObj;
                OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, curObj));
            }
        }

        /// <summary>
        /// Parses Set Account Code instructions
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseNewAccountCode(string[] InStrs)
        {
            ExtractFromMsg(InStrs, "Channel: ");
            ExtractFromMsg(InStrs, "Uniqueid: ");
            ExtractFromMsg(InStrs, "AccountCode: ");
            ExtractFromMsg(InStrs, "OldAccountCode: ");
        }

        /// <summary>
        /// Parses GetVar Account Code instructions
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseGetVar(string[] InStrs)
        {
            string curMsgResult;
            int retResult;

            curMsgResult = ExtractFromMsg(InStrs, "Response: ");
            // The response is turned into a numeric code: 0 when it is exactly "Success", -1
            // otherwise. This code is raised with the variable name and value.
            retResult = curMsgResult == "Success" ? 0 : -1;

            string curMsgVariable;
            curMsgVariable = ExtractFromMsg(InStrs, "Variable: ");

            string curMsgValue;
            curMsgValue = ExtractFromMsg(InStrs, "Value: ");

            OnGetChannelVariableEvent(new GetChannelVarEventArgs(retResult, curMsgVariable, curMsgValue));
        }

        /// <summary>
        /// Parses "SetVar" answers
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseSetVar(string[] InStrs)
        {
            string curMsgResult;
            int retResult;

            curMsgResult = ExtractFromMsg(InStrs, "Response: ");
            // Same 0 or -1 code as ParseGetVar. It is reported with the fixed label
            // "ChannelSetVar" and the server's Message text.
            retResult = curMsgResult == "Success" ? 0 : -1;

            string defaultMsg = "ChannelSetVar";
            string curMsgMsg;
            curMsgMsg = ExtractFromMsg(InStrs, "Message: ");

            OnSetChannelVariableEvent(new CmdResultEventArgs(defaultMsg, retResult, curMsgMsg));
        }

        /// <summary>
        /// Parses ListDialPlan
        /// </summary>
        /// <param name="InStrs"></param>
        private void ParseListDialPlan(string[] InStrs)
        {
            string eventType;
            eventType = ExtractFromMsg(InStrs, "Event: ");
        }

        #endregion
    }
}
