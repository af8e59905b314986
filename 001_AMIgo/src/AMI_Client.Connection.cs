/*
 * Builds and runs a client for the Asterisk Manager Interface as a WinForms component. The
 * constructor copies connection settings from an AstSite and fills EventsParserFunctions, the
 * table that maps a message's first line or its ActionID to a parser method. It also arms a
 * one-second startup timer that hooks the host form's closing and calls Start.
 * AstMngrThreadFunction loops on State, calling doConnect, doLogin, doLogoff or doDisconnect in
 * transitional states and, while LOGGED, reading one blank-line-terminated block at a time and
 * routing it to a parser or an event. If the host form closes while the client is not IDLE, the
 * close is cancelled, Stop is called and the form is closed again a second later.
 */
namespace AMIgo
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    #endregion

    /// <summary><b>AMI_Client</b> - Client Class for Asterisk Management Interface(AMI)
    /// <para>This class of methods,properties and events is designed to simplify the creation of client programs for Asterisk PBX AMI.</para>
    /// </summary>
    public partial class AMI_Client : Component
    {
        /// <summary>
        /// Builds a client for one site. The order matters: InitProps sets defaults (including port
        /// 5038) before the site values overwrite them, and InitializeComponent creates the
        /// components container that StartTimer registers its timer in. Unlike Start(Control,
        /// AstSite), a non-numeric Site.Port here makes Int32.Parse throw out of the constructor.
        /// </summary>
        public AMI_Client(Control ParentControl, AstSite Site)
        {
            InitProps();
            _ParentControl = ParentControl;
            AstMngrSiteName = Site.SiteName;
            AstMngrHost = Site.Host;
            // A null or empty port leaves the 5038 default from InitProps in place; for example,
            // Port "5039" replaces it with 5039.
            if (Site.Port != null && Site.Port != "") {
                AstMngrPort = Int32.Parse(Site.Port);
            }
            AstMngrUserName = Site.UserName;
            AstMngrPassword = Site.Password;

            // Must run before StartTimer, because StartTimer passes the components container to
            // its timer.
            InitializeComponent();

            // Fills the parser table once per instance, before any message can be read.
            InitParser();
            if (!DesignMode) {
                // Starting is deferred to a timer tick rather than done here, so the parent form
                // can be found after the constructor has returned.
                StartTimer();
            }
        }

        #region Initialization Functions
        /// <summary>
        /// Inits these requirered properties, should be called everytime a new AMI_Client is instanced
        /// </summary>
        private bool InitProps()
        {
            // Nothing in the method sets this to false, so success is only ever reported; a
            // license failure is signalled by the exception instead.
            bool success = true;

            // These defaults make the startup timer call Start on its own; callers that want
            // manual control set AutoStart to false after construction and before the first tick.
            AutoStart = true;
            AutoLogin = true;
            AutoGetConfig = true;

            // Standard AMI port. The constructor and Start(Control, AstSite) only override it when
            // the site supplies a port.
            AstMngrPort = 5038;

            // Liscencing
            _license = LicenseManager.Validate(typeof(AMI_Client), this);
            // The exception is thrown only when both conditions hold: Validate returned no license
            // and _day_diff is greater than 31. Either a license or a _day_diff of 31 or less lets
            // construction continue.
            if (_license==null && _day_diff > 31) {
                throw new SystemException("Invalid License");
            }

            return success;
        }

        // parsers sould corespond to the list in AMI_Client.ChannelEvents.cs -> EventList
        private void InitParser()
        {
            // Event: 
            EventsParserFunctions.Add("Event: Agents", new ParserFunction(ParseAgents));
            // List terminators such as this one go to the generic ParseResult instead of a
            // dedicated parser.
            EventsParserFunctions.Add("Event: AgentsComplete", new ParserFunction(ParseResult));
            // All four agent login and logoff variants share ParseAgentLogin, which receives the
            // whole split message and can tell them apart from its first line.
            EventsParserFunctions.Add("Event: Agentcallbacklogin", new ParserFunction(ParseAgentLogin));
            EventsParserFunctions.Add("Event: Agentcallbacklogoff", new ParserFunction(ParseAgentLogin));
            EventsParserFunctions.Add("Event: Agentlogin", new ParserFunction(ParseAgentLogin));
            EventsParserFunctions.Add("Event: Agentlogoff", new ParserFunction(ParseAgentLogin));
            EventsParserFunctions.Add("Event: AgentCalled", new ParserFunction(ParseAgentCalled));
            EventsParserFunctions.Add("Event: AgentComplete", new ParserFunction(ParseAgentComplete));
            EventsParserFunctions.Add("Event: AgentConnect", new ParserFunction(ParseAgentConnect));
            EventsParserFunctions.Add("Event: AgentRingNoAnswer", new ParserFunction(ParseAgentRingNoAnswer));
            // Bridge and Link both go to ParseLink, so either event name reaches the same handler.
            EventsParserFunctions.Add("Event: Bridge", new ParserFunction(ParseLink));
            EventsParserFunctions.Add("Event: Cdr", new ParserFunction(ParseCDR));
            EventsParserFunctions.Add("Event: ChannelReload", new ParserFunction(ParseChannelReload));
            EventsParserFunctions.Add("Event: DBGetResponse", new ParserFunction(ParseDBResponse));
            EventsParserFunctions.Add("Event: Dial", new ParserFunction(ParseDial));
            EventsParserFunctions.Add("Event: ExtensionStatus", new ParserFunction(ParseExtensionStatus));
            EventsParserFunctions.Add("Event: Hangup", new ParserFunction(ParseHangup));
            EventsParserFunctions.Add("Event: Hold", new ParserFunction(ParseHold));
            EventsParserFunctions.Add("Event: IAXPeers", new ParserFunction(ParseIAX_PeerEntries));
            EventsParserFunctions.Add("Event: Join", new ParserFunction(ParseQueueEntry));
            EventsParserFunctions.Add("Event: Leave", new ParserFunction(ParseQueueEntry));
            EventsParserFunctions.Add("Event: Link", new ParserFunction(ParseLink));
            EventsParserFunctions.Add("Event: ListDialplan", new ParserFunction(ParseListDialPlan));
            // The MeetMe lifecycle events share ParseMeetMe, while the list and list-complete
            // replies go to ParseMeetmeList.
            EventsParserFunctions.Add("Event: MeetmeEnd", new ParserFunction(ParseMeetMe));
            EventsParserFunctions.Add("Event: MeetmeJoin", new ParserFunction(ParseMeetMe));
            EventsParserFunctions.Add("Event: MeetmeLeave", new ParserFunction(ParseMeetMe));
            EventsParserFunctions.Add("Event: MeetmeList", new ParserFunction(ParseMeetmeList));
            EventsParserFunctions.Add("Event: MeetmeListComplete", new ParserFunction(ParseMeetmeList));
            EventsParserFunctions.Add("Event: MeetmeMute", new ParserFunction(ParseMeetMe));
            EventsParserFunctions.Add("Event: MeetmeUnmute", new ParserFunction(ParseMeetMe));
            EventsParserFunctions.Add("Event: MeetmeTalking", new ParserFunction(ParseMeetMe));
            EventsParserFunctions.Add("Event: MessageWaiting", new ParserFunction(ParseMessageWaiting));
            // Lookups use the whole first line as the key, so both spellings are registered in
            // order for either casing of the event line to find ParseNewCallerID.
            EventsParserFunctions.Add("Event: NewCallerid", new ParserFunction(ParseNewCallerID));
            EventsParserFunctions.Add("Event: Newcallerid", new ParserFunction(ParseNewCallerID));
            EventsParserFunctions.Add("Event: Newchannel", new ParserFunction(ParseNewChannel));
            EventsParserFunctions.Add("Event: Newexten", new ParserFunction(ParseNewExten));
            EventsParserFunctions.Add("Event: Newstate", new ParserFunction(ParseNewState));
            // Failure, generic response and success originate events all go to
            // ParseOriginateResponse, which decides the outcome from the message fields.
            EventsParserFunctions.Add("Event: OriginateFailure", new ParserFunction(ParseOriginateResponse));
            EventsParserFunctions.Add("Event: OriginateResponse", new ParserFunction(ParseOriginateResponse));
            EventsParserFunctions.Add("Event: OriginateSuccess", new ParserFunction(ParseOriginateResponse));
            EventsParserFunctions.Add("Event: ParkedCall", new ParserFunction(ParseParkedCall));
            EventsParserFunctions.Add("Event: ParkedCallGiveUp", new ParserFunction(ParseParkedCall));
            EventsParserFunctions.Add("Event: ParkedCallTimeOut", new ParserFunction(ParseParkedCall));
            EventsParserFunctions.Add("Event: PeerEntry", new ParserFunction(ParseSIP_PeerEntry));
            EventsParserFunctions.Add("Event: PeerlistComplete", new ParserFunction(ParsePeerlistComplete));
            EventsParserFunctions.Add("Event: PeerStatus", new ParserFunction(ParsePeerStatus));
            EventsParserFunctions.Add("Event: QueueCallerAbandon", new ParserFunction(ParseQueueEntry));
            EventsParserFunctions.Add("Event: QueueEntry", new ParserFunction(ParseQueueEntry));
            EventsParserFunctions.Add("Event: QueueMember", new ParserFunction(ParseQueueMember));
            EventsParserFunctions.Add("Event: QueueMemberAdded", new ParserFunction(ParseQueueMemberAdded));
            EventsParserFunctions.Add("Event: QueueStatusComplete", new ParserFunction(ParseQueueStatusComplete));
            EventsParserFunctions.Add("Event: QueueMemberRemoved", new ParserFunction(ParseQueueMemberRemoved));
            EventsParserFunctions.Add("Event: QueueMemberPaused", new ParserFunction(ParseQueueMember));
            EventsParserFunctions.Add("Event: QueueMemberStatus", new ParserFunction(ParseQueueMemberStatus));
            EventsParserFunctions.Add("Event: QueueParams", new ParserFunction(ParseQueueParams));
            EventsParserFunctions.Add("Event: Registry", new ParserFunction(ParseRegistry));
            EventsParserFunctions.Add("Event: Reload", new ParserFunction(ParseReload));
            EventsParserFunctions.Add("Event: Rename", new ParserFunction(ParseRename));
            EventsParserFunctions.Add("Event: ShowDialPlanComplete", new ParserFunction(ParseListDialPlan));
            EventsParserFunctions.Add("Event: Shutdown", new ParserFunction(ParseShutdown));
            EventsParserFunctions.Add("Event: Status", new ParserFunction(ParseChannelStatus));
            EventsParserFunctions.Add("Event: StatusComplete", new ParserFunction(ParseStatusComplete));
            EventsParserFunctions.Add("Event: Transfer", new ParserFunction(ParseTransfer));
            EventsParserFunctions.Add("Event: Unhold", new ParserFunction(ParseHold));
            EventsParserFunctions.Add("Event: Unlink", new ParserFunction(ParseUnlink));
            EventsParserFunctions.Add("Event: UnParkedCall", new ParserFunction(ParseParkedCall));
            EventsParserFunctions.Add("Event: UserEvent", new ParserFunction(ParseUserEvent));
            // Chan_zap deprecated in Asterisk 1.8
            EventsParserFunctions.Add("Event: ZapShowChannels", new ParserFunction(ParseZAPorDAHDI_Entry));
            EventsParserFunctions.Add("Event: ZapShowChannelsComplete", new ParserFunction(ParseResult));
            // Chan_dahdi Replacement for Chan_zap
            EventsParserFunctions.Add("Event: DAHDIShowChannels", new ParserFunction(ParseZAPorDAHDI_Entry));
            EventsParserFunctions.Add("Event: DAHDIShowChannelsComplete", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("Event: DTMF", new ParserFunction(ParseDTMF));
            EventsParserFunctions.Add("Event: Masquerade", new ParserFunction(ParseMasquerade));
            EventsParserFunctions.Add("Event: MusicOnHold", new ParserFunction(ParseMusicOnHold));
            EventsParserFunctions.Add("Event: NewAccountCode", new ParserFunction(ParseNewAccountCode));
            EventsParserFunctions.Add("Event: VarSet", new ParserFunction(ParseVarSet));

            // ActionID:
            EventsParserFunctions.Add("ActionID: Absolutetimeout", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: AgentCallBackLogin", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: AgentLogoff", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: Agents", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: Bridge", new ParserFunction(ParseResult));
            // Any ActionID containing "Command:", e.g. "Command: sip show peers", is collapsed to
            // this single key by the worker loop.
            EventsParserFunctions.Add("ActionID: Command", new ParserFunction(ParseCommand));
            EventsParserFunctions.Add("ActionID: CreateConfig", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: ExtensionState", new ParserFunction(ParseExtensionState));
            EventsParserFunctions.Add("ActionID: DAHDIShowChannels", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: DBGet", new ParserFunction(ParseResult));
            // Reached for any ActionID containing "GetSysInfo:". The error path separately treats
            // "GetSysInfo: users.conf" as a cue to request extension status.
            EventsParserFunctions.Add("ActionID: GetSysInfo", new ParserFunction(ParseConfigFile)); // usefull for retriving users.conf
            EventsParserFunctions.Add("ActionID: GetVar", new ParserFunction(ParseGetVar));
            EventsParserFunctions.Add("ActionID: Hangup", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: IAXPeers", new ParserFunction(ParseIAX_PeerEntries));
            EventsParserFunctions.Add("ActionID: Iax2Registry", new ParserFunction(ParseIAX_Registries));
            EventsParserFunctions.Add("ActionID: ManagerCommandsGetList", new ParserFunction(ParseManagerCommandsList));
            EventsParserFunctions.Add("ActionID: MeetmeList", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: MeetmeMute", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: MeetmeUnmute", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: MailboxCount", new ParserFunction(ParseMailboxCount));
            EventsParserFunctions.Add("ActionID: Originate", new ParserFunction(ParseResult));
            // The key holds a space, so the action must be sent with the ActionID "Originate
            // Application" exactly for this entry to match.
            EventsParserFunctions.Add("ActionID: Originate Application", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: Originate Extension", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: Park", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: Ping", new ParserFunction(ParsePing));
            EventsParserFunctions.Add("ActionID: QueueAdd", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: QueuePause", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: QueueRemove", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: QueueStatus", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: Redirect", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: SetVar", new ParserFunction(ParseSetVar));
            EventsParserFunctions.Add("ActionID: ShowDialPlan", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: SIPPeers", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: SipRegistry", new ParserFunction(ParseSIP_Registries));
            EventsParserFunctions.Add("ActionID: SIPshowpeer", new ParserFunction(ParsePeerDetails));
            EventsParserFunctions.Add("ActionID: Status", new ParserFunction(ParseResult));
            EventsParserFunctions.Add("ActionID: ZapShowChannels", new ParserFunction(ParseResult));
        }

        #endregion

        #region TimerTicks and Responses
        private void MainFormClosingHandler(Object sender, FormClosingEventArgs e)
        {
            // Closing is only intercepted while a session is active. In the IDLE state the form
            // closes straight away.
            if (State != AMI_ClientState.IDLE) {
                // This timer is not added to components; CloseTimerTick disposes it itself once it
                // fires.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                t.Interval = 1000;
                t.Tick += new System.EventHandler(CloseTimerTick);
                t.Enabled = true;
                // Stop is asked to wind down the session, and the close is cancelled so the worker
                // has a second to log off and disconnect before the form goes away.
                Stop();
                e.Cancel = true;
            }
        }

        private void CloseTimerTick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
            // The timer is one-shot: it is disabled and disposed on its first tick.
            t.Enabled = false;
            t.Dispose();

            Form ParentForm = _ParentControl.FindForm();
            // The handler is unhooked before Close is called again. Otherwise the second close
            // would be cancelled again if the state were still not IDLE, and the form would never
            // close.
            ParentForm.FormClosing -= new FormClosingEventHandler(MainFormClosingHandler);
            ParentForm.Close();
        }
        /// <summary>
        /// Method called by constructor to start th timer
        /// </summary>
        private void StartTimer()
        {
            if (!DesignMode) {
                // Registered in components so it is disposed along with the component.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer(components);
                // A one-second delay lets the hosting form finish loading before the client looks
                // for it and starts.
                t.Interval = 1000;
                t.Tick += new System.EventHandler(StartTimerTick);
                t.Enabled = true;
            }
        }

        private void StartTimerTick(object sender, System.EventArgs e)
        {
            if (!DesignMode) {
                System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
                // One-shot: disabled at once so Start is not called again on later ticks.
                t.Enabled = false;

                // When no parent control was given, the first open application form is used as the
                // owner, so closing can still be intercepted.
                if (_ParentControl == null && Application.OpenForms.Count > 0) {
                    _ParentControl = Application.OpenForms[0];
                }

                // FindForm walks up from the given control to its form. With no control at all, no
                // closing hook is installed.
                Form ParentForm = _ParentControl != null ? _ParentControl.FindForm() : null;
                if (ParentForm != null) {
                    ParentForm.FormClosing += new FormClosingEventHandler(MainFormClosingHandler);
                }

                // Both branches depend on AutoStart, which InitProps sets to true. The overload
                // taking a control is used whenever one is known.
                if (AutoStart && _ParentControl != null) {
                    Start(_ParentControl);
                } else if (AutoStart) {
                    Start();
                }

                t.Dispose();
            }
        }

        /// <summary>
        /// This timer refreshes the statuses of peers i.e. SIP/* IAX2/* and the Queues i.e. QueueStatus. If this timer did not execute the AMI_Client would lock up after some time and cease to recieve events from the asterisk server
        /// </summary>
        /// <remarks>
        /// <b>You known it has a problem when</b><br></br>
        /// 1. You stop receiving the QueueStatus and <b>sr</b> (<b>S</b>IP <b>R</b>egistries events) for peers.<br></br>
        /// 2. The AMIUI forms are still works
        /// </remarks>
        private void PingTimerTick(object sender, EventArgs e)
        {
            // Pings are sent only in the LOGGED state. Ticks in any other state do nothing, so the
            // timer can keep running through reconnects.
            if (State == AMI_ClientState.LOGGED) {
                Ping();
            }
        }
        #endregion

        #region Work Methods
        /// <summary>
        /// AstMngrThreadFunction
        /// </summary>
        private void AstMngrThreadFunction()
        {
            // found and ParserMethod persist across iterations, which is why each routing branch
            // resets them before use.
            bool found = false;
            string asteriskResponce = "";
            string[] asteriskResponceParsed;
            ParserFunction ParserMethod = null;
            try {
                // The loop keeps running until State becomes STOPPING or IDLE. Each pass either
                // reads one message block or advances one connection step.
                while (_AstMngrthread.IsAlive && State != AMI_ClientState.STOPPING && State != AMI_ClientState.IDLE) {
                    try {
                        // In LOGGED, each pass blocks in ReadStrings until a full message (lines
                        // up to a blank line) arrives or the stream ends.
                        if (State == AMI_ClientState.LOGGED) {
                            asteriskResponce = "";

                            // A return of -1 (end of stream or socket error) or 0 skips all
                            // routing for this pass.
                            if (ReadStrings(ref asteriskResponce) > 0) {
                                if (asteriskResponce != "") {
                                    // Removing empty entries drops the blank terminator line. For
                                    // example, "Response: Success\r\nActionID: Ping\r\n\r\n"
                                    // becomes the two lines "Response: Success" and "ActionID:
                                    // Ping".
                                    asteriskResponceParsed = asteriskResponce.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                    if (asteriskResponceParsed.Length > 0) {
                                        // Newexten traffic can be heavy, so it only reaches the
                                        // raw message event when ShowNewExten is set. It is still
                                        // routed to its parser further down either way.
                                        if (asteriskResponce.IndexOf("Newexten") ==  -1 || ShowNewExten) {
                                            // Raw messages are suppressed while _stopping is set.
                                            // Parsing below is not affected by this flag.
                                            if (!_stopping) {
                                                OnRawMngrMsgEvent(new RawMngrMsgEventArgs(asteriskResponceParsed));
                                            }
                                        }

                                        // Action replies are told apart from events by the first
                                        // line: a Response or ActionID line here, an "Event:" line
                                        // in the branch further down.
                                        if (asteriskResponceParsed[0].IndexOf("Response:") != -1 || asteriskResponceParsed[0].IndexOf("ActionID:") != -1) {
                                            string strResp = "";
                                            string strActionId = "";
                                            string strMessage = "";
                                            string strParserKey = "";
                                            // Empty when the block has no Response line. Only the
                                            // exact value "Error" chooses the error path below.
                                            strResp = ExtractFromMsg(asteriskResponceParsed, "Response: ");

                                            // Single-line replies are raised as raw messages only;
                                            // no result or parser is produced for them.
                                            if (asteriskResponceParsed.Length > 1) {
                                                // Not all packets are line delimeted properly
                                                // Most Packets the response is in the first 3 slots
                                                // of the array, hence those values must be tested.
                                                if (asteriskResponceParsed[0].IndexOf("ActionID:") != -1) {
                                                    // Offset 10 is the length of "ActionID: ", so
                                                    // "ActionID: Ping" yields "Ping". Only the first
                                                    // three lines are searched, because the ActionID is
                                                    // expected among them.
                                                    strActionId = asteriskResponceParsed[0].Substring(10, asteriskResponceParsed[0].Length - 10);
                                                } else if (asteriskResponceParsed[1].IndexOf("ActionID:") != -1) {
                                                    strActionId = asteriskResponceParsed[1].Substring(10, asteriskResponceParsed[1].Length - 10);
                                                } else if (asteriskResponceParsed.Length > 2 && asteriskResponceParsed[2].IndexOf("ActionID:") != -1) {
                                                    strActionId = asteriskResponceParsed[2].Substring(10, asteriskResponceParsed[2].Length - 10);
                                                }

                                                // Joins at most the first three lines, each ending
                                                // in CRLF, to form the text passed to result and
                                                // error events. A two-line reply gives "Response:
                                                // Success\r\nActionID: Ping\r\n".
                                                for (int i = 0; i < asteriskResponceParsed.Length && i < 3; i++) {
                                                    strMessage = strMessage + asteriskResponceParsed[i] + "\r\n";
                                                }

                                                if (strResp == "Error") {
                                                    // Database action errors are reported using the
                                                    // action, family, key and value stored in the _db_
                                                    // fields when the action was sent, together with the
                                                    // server's Message line.
                                                    if (strActionId.StartsWith("DB")) {
                                                        string strDesc = ExtractFromMsg(asteriskResponceParsed, "Message: ");
                                                        OnDBEvent(new DBEventArgs(_db_action, _db_family, _db_key, _db_value, strResp, strDesc));
                                                    } else if (strActionId.IndexOf("UpdateConfig") != -1) {
                                                        string msgReturn = ExtractFromMsg(asteriskResponceParsed, "Message: ");
                                                        // A result code of -1 marks failure.
                                                        // _updateConfigCount is decremented but never
                                                        // allowed to go below zero.
                                                        OnConfigUpdateEvent(new CmdResultEventArgs(strActionId, -1, msgReturn));
                                                        if (_updateConfigCount > 0) {
                                                            _updateConfigCount--;
                                                        }
                                                    } else if (strActionId == "GetSysInfo: users.conf") {
                                                        //ok, lets get some user status
                                                        ExtensionsGetStatus();
                                                    } else {
                                                        // Do not report ZapShowChannels as invalid command error
                                                        // It is invalid, but it is not being returned on all 1.6.x installs
                                                        if (strMessage.IndexOf("ZapShowChannels") == -1) {
                                                            if (strMessage.IndexOf("unknown command") != -1) {
                                                                OnErrorEvent(new StringMsgEventArgs(strMessage));
                                                            }
                                                        }
                                                    }
                                                } else {
                                                    // Every non-error reply is first raised as a result
                                                    // with code 0, whether or not a parser is found for
                                                    // it.
                                                    OnCmdResultEvent(new CmdResultEventArgs(strActionId, 0, strMessage));

                                                    ParserMethod = null;

                                                    found = false;

                                                    // computing string to find in Dictionary
                                                    if (strActionId.IndexOf("Command:") != -1) {
                                                        strParserKey = "ActionID: Command";
                                                    } else if (strActionId.IndexOf("GetSysInfo:") != -1) {
                                                        strParserKey = "ActionID: GetSysInfo";
                                                    } else {
                                                        // For example, ActionID "Ping" produces the key
                                                        // "ActionID: Ping", which maps to ParsePing.
                                                        strParserKey = "ActionID: " + strActionId;
                                                    }
                                                    if (EventsParserFunctions.TryGetValue(strParserKey, out ParserMethod)) {
                                                        found = true;
                                                        // The parser receives every line of the reply, not
                                                        // only the three joined into strMessage.
                                                        ParserMethod.Invoke(asteriskResponceParsed);
                                                    }

                                                    if (!found) {
                                                        // Fallbacks for ActionIDs that have no table entry;
                                                        // they are tested in this order.
                                                        if (strActionId.IndexOf("ConfigGetFile") != -1) {
                                                            string configFile = ExtractFromMsg(asteriskResponceParsed, "ActionID: ");

                                                            // Assumes a value shaped like "ConfigGetFile:
                                                            // sip.conf", which splits on ": " into
                                                            // "ConfigGetFile" and "sip.conf". Index 1 then names
                                                            // the file for the event.
                                                            string[] CommaCR = configFile.Split(new String[] { ": " }, StringSplitOptions.RemoveEmptyEntries);

                                                            OnGetConfigEvent(new GetConfigEventArgs(CommaCR[1], asteriskResponceParsed));
                                                        } else if (strActionId.IndexOf("UpdateConfig") != -1) {
                                                            if (_updateConfigCount > 0) {
                                                                _updateConfigCount--;
                                                            }
                                                            string msgReturn = ExtractFromMsg(asteriskResponceParsed, "Message: ");
                                                            // A success always reports the fixed text shown,
                                                            // regardless of the Message line read just above it.
                                                            OnConfigUpdateEvent(new CmdResultEventArgs(strActionId, 0, "Message: Config File updated sucessfully"));
                                                        } else if (strActionId == "DBPut" || strActionId == "DBDel" || strActionId == "DBDelTree") {
                                                            string strDesc = ExtractFromMsg(asteriskResponceParsed, "Message: ");
                                                            OnDBEvent(new DBEventArgs(_db_action, _db_family, _db_key, _db_value, "Success", strDesc));
                                                        } else if (strActionId.IndexOf("ListCategories") != -1) {
                                                            // Category listings are raised raw again, and only
                                                            // the extensions.conf listing also goes to the dial
                                                            // plan categories event.
                                                            OnRawMngrMsgEvent(new RawMngrMsgEventArgs(asteriskResponceParsed));
                                                            if (strActionId == "ListCategories: extensions.conf") {
                                                                OnDialPlanCategsEvent(new RawMngrMsgEventArgs(asteriskResponceParsed));
                                                            }
                                                        } else if (_curActionID == "ManagerCommandsGetList") {
                                                            ParseManagerCommandsList(asteriskResponceParsed);
                                                        } else {
                                                            // Unmatched replies are reported as status text
                                                            // holding only their first line, so they can be seen
                                                            // without the rest of the block.
                                                            OnStatusEvent(new StringMsgEventArgs("---UNHANDLED---\r\n" + asteriskResponceParsed[0] + "\r\n"));
                                                        }
                                                    }
                                                }
                                            }
                                        } else if (asteriskResponceParsed[0].IndexOf("ActionID:") != -1) {
                                            string strActionId = ExtractFromMsg(asteriskResponceParsed, "ActionID: ");

                                            OnCmdResultEvent(new CmdResultEventArgs(strActionId, 0, asteriskResponceParsed[asteriskResponceParsed.Length - 1]));

                                            if (strActionId.IndexOf("IAXPeers") != -1) {
                                                ParseIAX_PeerEntries(asteriskResponceParsed);
                                            }
                                        } else if (asteriskResponceParsed[0].IndexOf("END COMMAND") != -1) {
                                            // Marks the end of command output. Nothing else is
                                            // done with it.
                                            found = true;
                                        } else if (asteriskResponceParsed[0].IndexOf("Event:") != -1) {
                                            found = false;

                                            ParserMethod = null;

                                            // computing string to find in Dictionary
                                            if (EventsParserFunctions.TryGetValue(asteriskResponceParsed[0], out ParserMethod)) {
                                                ParserMethod.Invoke(asteriskResponceParsed);
                                            } else {
                                                OnStatusEvent(new StringMsgEventArgs("---UNHANDLED---\r\n" + asteriskResponceParsed[0] + "\r\n"));
                                            }
                                        }
                                    }
                                }
                            }
                        } else if (State == AMI_ClientState.CONNECTING) {
                            // The transitional states each perform one step per pass. These
                            // methods are expected to move State on, or the same step repeats on
                            // the next pass.
                            doConnect();
                        } else if (State == AMI_ClientState.LOGGING) {
                            doLogin();
                        } else if (State == AMI_ClientState.LOGGING_OFF) {
                            doLogoff();
                        } else if (State == AMI_ClientState.DISCONNECTING) {
                            doDisconnect();
                        } else {
                            // Any other state, such as one waiting on a command, sleeps 50 ms so
                            // the loop does not spin.
                            System.Threading.Thread.Sleep(50);
                        }
                    } catch (Exception exp) /* if Form is closing */ {
                        // Errors in one pass are reported and the loop continues with the next
                        // pass, so a single bad message does not end the worker.
                        OnErrorEvent(new StringMsgEventArgs(exp.Message + "\r\n" + exp.StackTrace));
                    }

                }

                // After the loop exits, any open connection is closed before the client reports
                // IDLE, so subscribers see IDLE only once the socket is down.
                if (_TcpClient != null && _TcpClient.Connected) {
                    doDisconnect();
                }
                State = AMI_ClientState.IDLE;
                OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.IDLE, "Idle"));
            } catch (Exception exp) {
                // Catches failures during final cleanup, or in the loop condition itself, and
                // reports only the message.
                OnErrorEvent(new StringMsgEventArgs(exp.Message));
            }
        }

        /// <summary>
        /// Reads strings from tcpstream up to a <CRLF><CRLF>, ie blank line, or EOF
        /// </summary>
        /// <param name="s">Destination string</param>
        private int ReadStrings(ref string s)
        {
            // The result is -1 for end of stream or a socket error, otherwise the length of the
            // text gathered.
            int ret = -1;
            string str;
            StringBuilder sb = new StringBuilder();

            try {
                do {
                    // Lines are read until a blank line (ReadLine returns "") or end of stream
                    // (null). The blank line is kept as a trailing CRLF. For example, the lines
                    // "Response: Success", "ActionID: Ping" and "" give 19 + 16 + 2 = 37
                    // characters.
                    str = _StreamReader.ReadLine();
                    if (str != null) {
                        sb.Append(str + "\r\n");
                        _TcpClient.Client.Blocking = true;
                    }
                } while ((str != null) && (str != ""));

                // End of stream with nothing read means the server closed the connection, so the
                // client disconnects and returns -1. A partial block read before end of stream is
                // still returned.
                if (str == null && sb.Length == 0) {
                    doDisconnect(); // end of stream: the server closed the connection
                    return ret;
                }
                _TcpClient.Client.Blocking = true;
                s = sb.ToString();
                ret = s.Length;
            } catch (System.Net.Sockets.SocketException exp) {
                // On a socket error s is left unchanged and -1 is returned, so the caller skips
                // routing.
                OnErrorEvent(new StringMsgEventArgs(exp.Message));
            } catch (Exception) {
                // Any other exception returns whatever was gathered so far, so a partial block can
                // still reach the caller and be routed.
                _TcpClient.Client.Blocking = true;
                s = sb.ToString();
                ret = s.Length;
            }
            return ret;
        }

        /// <summary>
        /// Writes a string + CRLF to the tcpstream
        /// </summary>
        /// <param name="s">Source string</param>
        private int WriteString(string s)
        {
            int ret = -1;

            // Nothing is written when the stream cannot be written to.
            if (_NetStream.CanWrite) {
                try {
                    _StreamWriter.WriteLine(s);
                } catch (System.Net.Sockets.SocketException exp) {
                    OnErrorEvent(new StringMsgEventArgs(exp.Message));
                } catch (Exception exp) {
                    Type t = exp.GetType();

                    // Exceptions are matched by their type's short name. Only IOException raises
                    // the write error, reports a failed "Write" result with code -1, and
                    // disconnects. Other exceptions are swallowed.
                    if (t.Name == "IOException") {
                        OnWriteErrorEvent(new StringMsgEventArgs("Could not write to Host."));
                        OnCmdResultEvent(new CmdResultEventArgs("Write", -1, "Message: " + exp.Message + "\r\n"));
                        doDisconnect();
                    }
                    ret = -1;
                }
            }

            return ret;
        }

        // searches for the first control matching a name given for subroutine FindControlRecursive .eg usage
        // theTextBox = (TextBox) FindControlRecursive(this, "TextBox1") ;
        private Control FindControlRecursive(Control Container, string TypeName)
        {

            // Matches on the control's type name (such as "TextBox"), not on the control's Name
            // property. For example, "TextBox" finds the first TextBox anywhere in the tree.
            if (Container.GetType().Name == TypeName) {
                return Container;
            }

            // Depth first: the container itself is checked before its children, and each child's
            // whole subtree is checked before its next sibling. The first match wins, and null is
            // returned when nothing matches.
            foreach (Control ctrl in Container.Controls) {
                Control foundCtrl = FindControlRecursive(ctrl, TypeName);
                if (foundCtrl != null) {
                    return foundCtrl;
                }
            }

            return null;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Starts the AMI_Client. Shortcut for Start(Control ParentControl)
        /// </summary>
        public void Start()
        {
            // Passing null makes the startup logic work without a parent control.
            Start(null);
        }

        /// <summary>
        /// Replaces the connection settings with those of another site, then starts. It does not
        /// stop a running session first.
        /// </summary>
        public void Start(Control ParentControl, AstSite Site)
        {
            AstMngrHost = Site.Host;
            AstMngrSiteName = Site.SiteName;
            if (Site.Port != null && Site.Port != ""){
                try{
                    // A non-numeric port is ignored, keeping the previous port (5038 unless
                    // changed), whereas the constructor would throw on the same input.
                    AstMngrPort = Convert.ToInt32(Site.Port, 10);
                }catch (Exception){}
            }
            AstMngrUserName = Site.UserName;
            AstMngrPassword = Site.Password;

            Start(ParentControl);
        }
        #endregion
    }
}
