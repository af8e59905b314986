/*
 * Drives an Asterisk Manager Interface client through its lifecycle, from start and TCP connect
 * through login, logoff, disconnect and stop, and supplies helpers that query the server and build
 * pick lists for the GUI. The public Start, Connect, Login, Logoff, Disconnect and Stop methods
 * mostly just check and set the shared State, while the private doConnect, doLogin, doLogoff and
 * doDisconnect do the blocking socket I/O and settle the resulting state. Start also binds the
 * client's observable object lists and events to controls found by name under a parent control.
 * Responses and results are reported through events rather than return values wherever a GUI
 * listens.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Design;

namespace AMIgo
{
    public partial class AMI_Client : Component
    {
        #region method

        /// <summary>
        /// Prepares the client and wires it into the GUI. It is accepted only from IDLE or RUNNING,
        /// so a second call after a stop or disconnect re-binds and clears everything without
        /// creating a second worker thread. Any other state raises an error event and changes
        /// nothing.
        /// </summary>
        public void Start(Control ParentControl)
        {
            if (State != AMI_ClientState.IDLE && State != AMI_ClientState.RUNNING)
            {
                OnErrorEvent(new StringMsgEventArgs("Error: Already Started"));
                return;
            }

            // The first non-null parent control is kept for the client's whole life, so a later
            // call with a different control is ignored.
            if (_ParentControl == null)
            {
                _ParentControl = ParentControl;
            }

            // Falls back to the application's first open form when no parent was given. It may
            // still stay null if no form is open, in which case the list sync objects are null and
            // the GUI wiring below is skipped.
            if (_ParentControl == null && Application.OpenForms.Count > 0)
            {
                _ParentControl = Application.OpenForms[0];
            }

            // Both flags are reset on every start, so a previous Stop request does not turn the
            // next disconnect into a stop.
            _stopping = false;
            _autoLoginDone = false;

            // The background thread is created only from IDLE. It is marked as a background thread
            // so it cannot keep the process alive, and State is set to RUNNING before Start so the
            // thread never sees IDLE.
            if (State == AMI_ClientState.IDLE)
            {
                _AstMngrthread = new Thread(new ThreadStart(AstMngrThreadFunction));
                _AstMngrthread.Name = "Asterisk Manager Client";
                _AstMngrthread.IsBackground = true;
                State = AMI_ClientState.RUNNING;
                _AstMngrthread.Start();
            }

            // Each object list gets the parent control as its sync object before being cleared, so
            // list change notifications can be raised against the GUI thread. The lists are
            // emptied so a restart shows no stale data from an earlier session.
            _astObjList._SyncObject = _ParentControl;
            _astObjList.Clear();

            _astChannelsList._SyncObject = _ParentControl;
            _astChannelsList.Clear();

            _astCallsList._SyncObject = _ParentControl;
            _astCallsList.Clear();

            _astQueuesMembersList._SyncObject = _ParentControl;
            _astQueuesMembersList.Clear();

            _astQueuesEntriesList._SyncObject = _ParentControl;
            _astQueuesEntriesList.Clear();

            _astQueuesList._SyncObject = _ParentControl;
            _astQueuesList.Clear();

            _astAgentsList._SyncObject = _ParentControl;
            _astAgentsList.Clear();

            _astAgentsCallsList._SyncObject = _ParentControl;
            _astAgentsCallsList.Clear();

            _astConferencesList._SyncObject = _ParentControl;
            _astConferencesList.Clear();

            _astConferencesUsersList._SyncObject = _ParentControl;
            _astConferencesUsersList.Clear();

            // The configuration and dialplan lists are optional and may be null, so each is
            // cleared only when it exists.
            if (_AgentsConfigList != null)
            {
                _AgentsConfigList.Clear();
            }

            if (_ExtensionsConfigList != null)
            {
                _ExtensionsConfigList.Clear();
            }

            if (_GuiPreferencesConfigList != null)
            {
                _GuiPreferencesConfigList.Clear();
            }

            if (_DialplanApplicationsList != null)
            {
                _DialplanApplicationsList.Clear();
            }

            if (_DialplanConferencesList != null)
            {
                _DialplanConferencesList.Clear();
            }

            if (_DialplanQueuesList != null)
            {
                _DialplanQueuesList.Clear();
            }

            if (_DialplanVoiceMenusList != null)
            {
                _DialplanVoiceMenusList.Clear();
            }

            // The ping timer is created once and then kept across restarts. A value below 1000 is
            // taken as seconds and rescaled, for example 30 becomes 30000 ms. The rescaled value
            // is written back, so a later restart sees 30000 and does not scale it again.
            if (SendPingInterval > 0 && PingTimer == null)
            {
                PingTimer = new System.Windows.Forms.Timer();
                if(SendPingInterval<1000)
                {
                    SendPingInterval = SendPingInterval * 1000;
                }
                PingTimer.Interval = SendPingInterval;
                PingTimer.Tick += new EventHandler(PingTimerTick);
                PingTimer.Enabled = true;
            }

            // GUI Updates

            if (_ParentControl != null)
            {
                //DataGridViews

                DataGridViewLines DataGridViewLinesDisplay = (DataGridViewLines)FindControlRecursive(_ParentControl, "DataGridViewLines");
                // Grid views are rebound and handed this instance on every start. Their _InitDone
                // flag is only set here, never tested, because setting a data source twice does
                // not duplicate anything.
                if (DataGridViewLinesDisplay != null)
                {
                    DataGridViewLinesDisplay.SetDataSource(_astObjList);
                    DataGridViewLinesDisplay.AMI_ClientInstance = this;
                    DataGridViewLinesDisplay._InitDone = true;
                }

                DataGridViewChannels DataGridViewChannelsDisplay = (DataGridViewChannels)FindControlRecursive(_ParentControl, "DataGridViewChannels");
                if (DataGridViewChannelsDisplay != null)
                {
                    DataGridViewChannelsDisplay.SetDataSource(_astChannelsList);
                    DataGridViewChannelsDisplay.AMI_ClientInstance = this;
                    DataGridViewChannelsDisplay._InitDone = true;
                }

                DataGridViewQueues DataGridViewQueuesDisplay = (DataGridViewQueues)FindControlRecursive(_ParentControl, "DataGridViewQueues");
                if (DataGridViewQueuesDisplay != null)
                {
                    DataGridViewQueuesDisplay.SetDataSource(_astQueuesList);
                    DataGridViewQueuesDisplay.AMI_ClientInstance = this;
                    DataGridViewQueuesDisplay._InitDone = true;
                }

                DataGridViewQueueMembers DataGridViewQueueMembersDisplay = (DataGridViewQueueMembers)FindControlRecursive(_ParentControl, "DataGridViewQueueMembers");
                if (DataGridViewQueueMembersDisplay != null)
                {
                    DataGridViewQueueMembersDisplay.SetDataSource(_astQueuesMembersList);
                    DataGridViewQueueMembersDisplay.AMI_ClientInstance = this;
                    DataGridViewQueueMembersDisplay._InitDone = true;
                }

                DataGridViewQueuesEntries DataGridViewQueuesEntriesDisplay = (DataGridViewQueuesEntries)FindControlRecursive(_ParentControl, "DataGridViewQueuesEntries");
                if (DataGridViewQueuesEntriesDisplay != null)
                {
                    DataGridViewQueuesEntriesDisplay.SetDataSource(_astQueuesEntriesList);
                    DataGridViewQueuesEntriesDisplay.AMI_ClientInstance = this;
                    DataGridViewQueuesEntriesDisplay._InitDone = true;
                }

                DataGridViewAgents DataGridViewAgentsDisplay = (DataGridViewAgents)FindControlRecursive(_ParentControl, "DataGridViewAgents");
                if (DataGridViewAgentsDisplay != null)
                {
                    DataGridViewAgentsDisplay.SetDataSource(_astAgentsList);
                    DataGridViewAgentsDisplay.AMI_ClientInstance = this;
                    DataGridViewAgentsDisplay._InitDone = true;
                }

                DataGridViewAgentsEntries dataGridViewAgentsEntriesDisplay = (DataGridViewAgentsEntries)FindControlRecursive(_ParentControl, "DataGridViewAgentsEntries");
                if (dataGridViewAgentsEntriesDisplay != null)
                {
                    dataGridViewAgentsEntriesDisplay.SetDataSource(_astAgentsCallsList);
                    dataGridViewAgentsEntriesDisplay.AMI_ClientInstance = this;
                    dataGridViewAgentsEntriesDisplay._InitDone = true;
                }

                // Event-driven controls subscribe only while their _InitDone flag is false.
                // Without this check each restart would add another copy of every handler, and
                // every event would then be handled once per start.
                AMIgoCommandPanel AMgoCommandPanelDisplay = (AMIgoCommandPanel)FindControlRecursive(_ParentControl, "AMIgoCommandPanel");
                if (AMgoCommandPanelDisplay != null)
                {
                    AMgoCommandPanelDisplay.AMI_ClientInstance = this;
                    if (!AMgoCommandPanelDisplay._InitDone)
                    {
                        CommandListEvent += new RawMngrMsgHandler(AMgoCommandPanelDisplay.CommandListEventHandler);
                        ModuleListEvent += new RawMngrMsgHandler(AMgoCommandPanelDisplay.ModuleListEventHandler);
                        StateChangeEvent += new StateChangeEventHandler(AMgoCommandPanelDisplay.StateChangeEventHandler);
                        StatusEvent += new StatusEventHandler(AMgoCommandPanelDisplay.StatusEventHandler);
                        VersionEvent += new VersionEventHandler(AMgoCommandPanelDisplay.VersionEventHandler);
                        CmdResultEvent += new CmdResultHandler(AMgoCommandPanelDisplay.CmdResultEventHandler);
                        DialPlanCategsEvent += new RawMngrMsgHandler(AMgoCommandPanelDisplay.DialPlanCategsEventHandler);
                        ConfigFileListEvent += new RawMngrMsgHandler(AMgoCommandPanelDisplay.ConfigFileListEventHandler);
                        // The panel gets configuration results only when the client has no agents
                        // configuration list of its own to fill.
                        if (_AgentsConfigList == null)
                        {
                            GetConfigEvent += new GetConfigEventHandler(AMgoCommandPanelDisplay.GetConfigEventHandler);
                        }
                        AMgoCommandPanelDisplay._InitDone = true;
                    }
                }

                AMIgoStatusStrip AMgoStatusStripDisplay = (AMIgoStatusStrip)FindControlRecursive(_ParentControl, "AMIgoStatusStrip");
                if (AMgoStatusStripDisplay != null)
                {
                    AMgoStatusStripDisplay.AMI_ClientInstance = this;
                    if (!AMgoStatusStripDisplay._InitDone)
                    {
                        StateChangeEvent += new StateChangeEventHandler(AMgoStatusStripDisplay.StateChangeEventHandler);
                        StatusEvent += new StatusEventHandler(AMgoStatusStripDisplay.StatusEventHandler);
                        ErrorEvent += new ErrorEventHandler(AMgoStatusStripDisplay.ErrorEventHandler);
                        CmdResultEvent += new CmdResultHandler(AMgoStatusStripDisplay.CmdResultEventHandler);
                        UserEventEvent += new UserEventHandler(AMgoStatusStripDisplay.UserEventHandler);
                        OriginateResultEvent += new OriginateResultEventHandler(AMgoStatusStripDisplay.OriginateResultEventHandler);
                        ConfigUpdateBeginEvent += new EventHandler(AMgoStatusStripDisplay.ConfigUpdateBeginEventHandler);
                        ConfigUpdateEvent += new ConfigUpdateEventHandler(AMgoStatusStripDisplay.ConfigUpdateEventHandler);
                        AMgoStatusStripDisplay._InitDone = true;
                    }
                }

                // The message panel receives every raw manager message, plus status and error
                // text, so it can show a full trace of the session.
                AmigoMsgDisplayPanel AmigoMsgDisplayPanel = (AmigoMsgDisplayPanel)FindControlRecursive(_ParentControl, "AmigoMsgDisplayPanel");
                if (AmigoMsgDisplayPanel != null)
                {
                    AmigoMsgDisplayPanel.AMI_ClientInstance = this;
                    if (!AmigoMsgDisplayPanel._InitDone)
                    {
                        RawMngrMsgEvent += new RawMngrMsgHandler(AmigoMsgDisplayPanel.RawMngrMsgEventHandler);
                        StatusEvent += new StatusEventHandler(AmigoMsgDisplayPanel.StatusEventHandler);
                        ErrorEvent += new ErrorEventHandler(AmigoMsgDisplayPanel.ErrorEventHandler);
                        AmigoMsgDisplayPanel._InitDone = true;
                    }
                }

                //ListViews

                LinesListViewDisplay = (ListViewLines)FindControlRecursive(_ParentControl, "ListViewLines");
                if (LinesListViewDisplay != null)
                {
                    LinesListViewDisplay.ClearAll();
                    if (!LinesListViewDisplay._InitDone)
                    {
                        LinesListViewDisplay.AMI_ClientInstance = this;
                        _astObjList.ListChanged += new System.ComponentModel.ListChangedEventHandler(LinesListViewDisplay.ListChangedEventHandler);
                        LinesListViewDisplay._InitDone = true;
                    }
                }

                ListViewChannels ListViewChannelsDisplay = (ListViewChannels)FindControlRecursive(_ParentControl, "ListViewChannels");
                if (ListViewChannelsDisplay != null)
                {
                    ListViewChannelsDisplay.ClearAll();
                    if (!ListViewChannelsDisplay._InitDone)
                    {
                        ListViewChannelsDisplay.AMI_ClientInstance = this;
                        _astChannelsList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewChannelsDisplay.ListChangedEventHandler);
                        ListViewChannelsDisplay._InitDone = true;
                    }
                }

                // The calls view is cleared with ClearObjects rather than ClearAll. It is bound to
                // the calls list, which Start also clears.
                ListViewCalls ListViewCallsDisplay = (ListViewCalls)FindControlRecursive(_ParentControl, "ListViewCalls");
                if (ListViewCallsDisplay != null)
                {
                    ListViewCallsDisplay.ClearObjects();
                    if (!ListViewCallsDisplay._InitDone)
                    {
                        ListViewCallsDisplay.AMI_ClientInstance = this;
                        _astCallsList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewCallsDisplay.ListChangedEventHandler);
                        ListViewCallsDisplay._InitDone = true;
                    }
                }

                ListViewQueues ListViewQueuesDisplay = (ListViewQueues)FindControlRecursive(_ParentControl, "ListViewQueues");
                if (ListViewQueuesDisplay != null)
                {
                    ListViewQueuesDisplay.ClearAll();
                    if (!ListViewQueuesDisplay._InitDone)
                    {
                        ListViewQueuesDisplay.AMI_ClientInstance = this;
                        _astQueuesList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewQueuesDisplay.ListChangedEventHandler);
                        // The queue, agent and conference views also listen for the version event,
                        // presumably so they can adapt to the server version once it is known.
                        VersionEvent += new VersionEventHandler(ListViewQueuesDisplay.VersionEventHandler);
                        ListViewQueuesDisplay._InitDone = true;
                    }
                }

                ListViewQueueMembers ListViewQueueMembersDisplay = (ListViewQueueMembers)FindControlRecursive(_ParentControl, "ListViewQueueMembers");
                if (ListViewQueueMembersDisplay != null)
                {
                    ListViewQueueMembersDisplay.ClearAll();
                    if (!ListViewQueueMembersDisplay._InitDone)
                    {
                        ListViewQueueMembersDisplay.AMI_ClientInstance = this;
                        _astQueuesMembersList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewQueueMembersDisplay.ListChangedEventHandler);
                        ListViewQueueMembersDisplay._InitDone = true;
                    }
                }

                ListViewQueueEntries ListViewQueueEntriesDisplay = (ListViewQueueEntries)FindControlRecursive(_ParentControl, "ListViewQueueEntries");
                if (ListViewQueueEntriesDisplay != null)
                {
                    ListViewQueueEntriesDisplay.ClearAll();
                    if (!ListViewQueueEntriesDisplay._InitDone)
                    {
                        ListViewQueueEntriesDisplay.AMI_ClientInstance = this;
                        _astQueuesEntriesList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewQueueEntriesDisplay.ListChangedEventHandler);
                        ListViewQueueEntriesDisplay._InitDone = true;
                    }
                }

                ListViewAgents ListViewAgentsDisplay = (ListViewAgents)FindControlRecursive(_ParentControl, "ListViewAgents");
                if (ListViewAgentsDisplay != null)
                {
                    ListViewAgentsDisplay.ClearAll();
                    if (!ListViewAgentsDisplay._InitDone)
                    {
                        ListViewAgentsDisplay.AMI_ClientInstance = this;
                        _astAgentsList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewAgentsDisplay.ListChangedEventHandler);
                        VersionEvent += new VersionEventHandler(ListViewAgentsDisplay.VersionEventHandler);
                        ListViewAgentsDisplay._InitDone = true;
                    }
                }

                ListViewAgentsCalls ListViewAgentsCallsDisplay = (ListViewAgentsCalls)FindControlRecursive(_ParentControl, "ListViewAgentsCalls");
                if (ListViewAgentsCallsDisplay != null)
                {
                    ListViewAgentsCallsDisplay.ClearAll();
                    if (!ListViewAgentsCallsDisplay._InitDone)
                    {
                        ListViewAgentsCallsDisplay.AMI_ClientInstance = this;
                        _astAgentsCallsList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewAgentsCallsDisplay.ListChangedEventHandler);
                        ListViewAgentsCallsDisplay._InitDone = true;
                    }
                }

                ListViewConferences ListViewConferencesDisplay = (ListViewConferences)FindControlRecursive(_ParentControl, "ListViewConferences");
                if (ListViewConferencesDisplay != null)
                {
                    ListViewConferencesDisplay.ClearAll();
                    if (!ListViewConferencesDisplay._InitDone)
                    {
                        ListViewConferencesDisplay.AMI_ClientInstance = this;
                        _astConferencesList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewConferencesDisplay.ListChangedEventHandler);
                        VersionEvent += new VersionEventHandler(ListViewConferencesDisplay.VersionEventHandler);
                        ListViewConferencesDisplay._InitDone = true;
                    }
                }

                ListViewConferenceUsers ListViewConferenceUsersDisplay = (ListViewConferenceUsers)FindControlRecursive(_ParentControl, "ListViewConferenceUsers");
                if (ListViewConferenceUsersDisplay != null)
                {
                    ListViewConferenceUsersDisplay.ClearAll();
                    if (!ListViewConferenceUsersDisplay._InitDone)
                    {
                        ListViewConferenceUsersDisplay.AMI_ClientInstance = this;
                        _astConferencesUsersList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListViewConferenceUsersDisplay.ListChangedEventHandler);
                        ListViewConferenceUsersDisplay._InitDone = true;
                    }
                }

                //Setup.
                AMIgoSetupPanel AMgoSetupPanelDisplay = (AMIgoSetupPanel)FindControlRecursive(_ParentControl, "AMIgoSetupPanel");
                if (AMgoSetupPanelDisplay != null)
                {
                    if (!AMgoSetupPanelDisplay._InitDone)
                    {
                        AMgoSetupPanelDisplay.AMI_ClientInstance = this;

                        // The setup panel reads configuration files only when the client has no
                        // GUI preferences list of its own.
                        if (_GuiPreferencesConfigList == null)
                        {
                            ConfigFileReadEvent += new ConfigFileReadEventHandler(AMgoSetupPanelDisplay.ConfigFileReadEventHandler);
                        }

                        StateChangeEvent += new StateChangeEventHandler(AMgoSetupPanelDisplay.StateChangeEventHandler);
                        ModuleListEvent += new RawMngrMsgHandler(AMgoSetupPanelDisplay.ModuleListEventHandler);
                        AMgoSetupPanelDisplay._InitDone = true;
                    }
                }
            }

            // The RUNNING notification is raised on every successful call, including a restart
            // from RUNNING. Listeners therefore see it even when the state did not change.
            OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.RUNNING, "Running"));
            
            // Auto-login begins here only when a host is set. The chain then continues from
            // doConnect into Login when a user name is set.
            if (AutoLogin && (AstMngrHost != null) && (AstMngrHost.Length > 0))
            {
                Connect();
            }
        }

        /// <summary>
        /// Requests a shutdown that walks back through the states. With _stopping set, LOGGED goes
        /// to Logoff, then doLogoff moves to DISCONNECTING, then doDisconnect moves to STOPPING.
        /// CONNECTED goes straight to Disconnect, and RUNNING is set to STOPPING at once. In the
        /// transitional states only the flag is set, so those paths finish the stop when they
        /// complete.
        /// </summary>
        public void Stop()
        {
            _stopping = true;

            if (State != AMI_ClientState.IDLE)
            {
                if (State == AMI_ClientState.LOGGED)
                {
                    Logoff();
                }
                else if (State == AMI_ClientState.CONNECTED)
                {
                    Disconnect();
                }
                else if (State == AMI_ClientState.RUNNING)
                {
                    State = AMI_ClientState.STOPPING;
                }
            }
        }

        /// <summary>
        /// Only records the request by moving RUNNING to CONNECTING; the socket work is in
        /// doConnect. From any other state it raises an error event and leaves State as it was.
        /// </summary>
        public void Connect()
        {
            if (State != AMI_ClientState.RUNNING)
            {
                OnErrorEvent(new StringMsgEventArgs("Error: Not Started"));
            }
            else
            {
                State = AMI_ClientState.CONNECTING;
            }
        }

        /// <summary>
        /// Opens the TCP connection, reads the greeting line and checks it. It returns 0 when the
        /// greeting contains "Asterisk" and -1 otherwise or on any exception. Success moves the
        /// client to CONNECTED, a greeting without that word returns it to RUNNING, and an
        /// exception moves it to STOPPING.
        /// </summary>
        private int doConnect()
        {
            int Err = -1;
            string Str = "";

            try
            {
                OnStatusEvent(new StringMsgEventArgs("Connecting to: " + AstMngrHost + ":" + AstMngrPort.ToString() + "\r\n"));

                _TcpClient = new TcpClient();
                _TcpClient.ReceiveBufferSize = 65536;
                _TcpClient.SendBufferSize = 65536;
                // Connect blocks until the socket is open or fails, and a failure lands in the
                // catch below.
                _TcpClient.Connect(AstMngrHost, AstMngrPort);

                _NetStream = _TcpClient.GetStream();
                // The 5 second read timeout limits how long the greeting read may block. ASCII
                // encoding matches the text protocol, and AutoFlush sends each written line at
                // once, so a partly sent action never waits in the buffer.
                _NetStream.ReadTimeout = 5000;
                _NetStream.WriteTimeout = -1;

                _StreamReader = new StreamReader(_NetStream, System.Text.Encoding.ASCII, false, 65536);
                _StreamWriter = new StreamWriter(_NetStream, System.Text.Encoding.ASCII, 65536);
                _StreamWriter.AutoFlush = true;

                // The first line is the server greeting. Only its content decides success, so any
                // text containing "Asterisk" is accepted.
                Str = _StreamReader.ReadLine();
                _TcpClient.Client.Blocking = true;

                if (Str.IndexOf("Asterisk") != -1)
                {
                    Err = 0;
                    State = AMI_ClientState.CONNECTED;
                    OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.CONNECTED, "Connected"));
                    OnStatusEvent(new StringMsgEventArgs(Str + "\r\n\r\n"));
                    OnCmdResultEvent(new CmdResultEventArgs("Connect", Err, "Message: " + Str + "\r\n"));

                    // Auto-login continues only when a user name is set. Login itself only moves
                    // CONNECTED to LOGGING, which is the state just set above.
                    if (AutoLogin && (AstMngrUserName != null) && (AstMngrUserName.Length > 0))
                    {
                        Login();
                    }
                }
                else
                {
                    // A rejected greeting reports -1 and returns to RUNNING without closing the
                    // socket or disposing the streams opened above.
                    OnCmdResultEvent(new CmdResultEventArgs("Connect", Err, "Message: " + Str + "\r\n"));
                    State = AMI_ClientState.RUNNING;
                }
            }
            catch (Exception e)
            {
                // On failure the client goes to STOPPING rather than RUNNING, and the streams are
                // disposed and the client reference dropped, so a new connect must start from a
                // fresh TcpClient.
                OnErrorEvent(new StringMsgEventArgs(e.Message));
                State = AMI_ClientState.STOPPING;

                if (_StreamReader != null)
                {
                    _StreamReader.Dispose();
                }
                if (_StreamWriter != null)
                {
                    _StreamWriter.Dispose();
                }
                _TcpClient = null;
            }

            return Err;
        }

        /// <summary>
        /// Copies a saved site into the connection properties and then requests a connect. An empty
        /// or null port keeps the previous AstMngrPort. A non-numeric port makes int.Parse throw
        /// FormatException before any state changes.
        /// </summary>
        public void Connect(AstSite ASite)
        {
            AstMngrSiteName = ASite.SiteName;
            AstMngrHost = ASite.Host;
            if (ASite.Port != null && ASite.Port != "")
            {
                AstMngrPort = int.Parse(ASite.Port);
            }
            AstMngrUserName = ASite.UserName;
            AstMngrPassword = ASite.Password;
            Connect();
        }

        /// <summary>
        /// When logged in, a Ping is sent first. State is then set to DISCONNECTING whether or not
        /// a connection exists, and doDisconnect performs the actual close.
        /// </summary>
        public void Disconnect()
        {
            if(State== AMI_ClientState.LOGGED)
            {
                Ping();
            }
            State = AMI_ClientState.DISCONNECTING;
        }

        /// <summary>
        /// Closes the socket and settles the state. A pending stop goes to STOPPING and otherwise
        /// the client returns to RUNNING. The state-change event always reports RUNNING, even when
        /// the stored state is STOPPING. Returns 0 on success and -1 if closing threw.
        /// </summary>
        private int doDisconnect()
        {
            int Err = -1;

            try
            {
                _TcpClient.Close();

                Err = 0;
                if(_stopping)
                {
                    State = AMI_ClientState.STOPPING;
                }
                else
                {
                    State = AMI_ClientState.RUNNING;
                }
                OnStatusEvent(new StringMsgEventArgs("Disconnected\r\n"));
                OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.RUNNING, "Running"));
                OnCmdResultEvent(new CmdResultEventArgs("Disconnect", Err, "Message: Disconnected\r\n"));
            }

            catch (Exception e)
            {
                // While stopping, close errors are swallowed so that shutdown produces no error
                // output.
                if (!_stopping)
                {
                    OnCmdResultEvent(new CmdResultEventArgs("Disconnect", -1, "Message: " + e.Message + "\r\n"));
                    OnStatusEvent(new StringMsgEventArgs(e.Message));
                }
            }

            finally
            {
                // The streams are disposed in every case, after success or failure.
                _StreamReader.Dispose();
                _StreamWriter.Dispose();
            }

            return Err;
        }

        /// <summary>
        /// Queries all server information in one pass once logged in: lines, channels, queues,
        /// agents and voicemail, then the configuration files and dialplan lists. The ConfigGet
        /// methods check the version themselves, but the outer TestVersion(1, 4) tests keep older
        /// servers from getting an "Only available" error event for each skipped request.
        /// </summary>
        public void DoAutoGetConfig()
        {
            GetLinesInfos();

            ChannelsGetStatus();
            QueueGetStatus();
            if (TestVersion(1, 4))
            {
                ConfigGetUsers();
            }
            AgentsGetStatus();
            GetVoicemailInfos();
            if (TestVersion(1, 4))
            {
                ConfigGetAgents();
            }

            if (TestVersion(1, 4))
            {
                ConfigGetQueues();
            }

            if (TestVersion(1, 4))
            {
                ConfigGetPreferences();
                ConfigGetConferences();
                DialPlanGetApplicationsList();
                DialPlanGetConferencesList();
                DialPlanGetVoiceMenusList();
                DialPlanGetQueuesList();
            }
        }

        /// <summary>
        /// Only records a login request by moving CONNECTED to LOGGING; doLogin sends the
        /// credentials. In any other state it raises a "Not Connected" error event.
        /// </summary>
        public void Login()
        {
            if (State != AMI_ClientState.CONNECTED)
            {
                OnErrorEvent(new StringMsgEventArgs("Error: Not Connected"));
            }
            else
            {
                State = AMI_ClientState.LOGGING;
            }
        }

        /// <summary>
        /// Sends the Login action and reads the reply. Success is decided only by whether the reply
        /// contains "Success". The trailing \r\n on the Secret line marks the end of the action,
        /// since AMI ends each action with an empty line. The user name is echoed to the status
        /// event, but the password is not.
        /// </summary>
        private int doLogin()
        {
            int Err = -1;
            string Str="";

            OnStatusEvent(new StringMsgEventArgs("Logging: " + AstMngrUserName + "\r\n"));

            WriteString("Action: Login");
            WriteString("ActionID: Login");
            WriteString("Username: " + AstMngrUserName);
            WriteString("Secret: " + AstMngrPassword + "\r\n");

            ReadStrings(ref Str);
            OnStatusEvent(new StringMsgEventArgs(Str));

            // On rejection the state is set back to CONNECTED before doDisconnect runs, and
            // doDisconnect then moves it to RUNNING, or to STOPPING if a stop is pending. A failed
            // login therefore always drops the connection.
            if (Str.IndexOf("Success") == -1)
            {
                State = AMI_ClientState.CONNECTED;
                OnErrorEvent(new StringMsgEventArgs(Str));
                doDisconnect();
            }
            else
            {
                Err = 0;
                State = AMI_ClientState.LOGGED;
                OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.LOGGED, "Logged"));
                // Requesting the version right after login lets the server version be known before
                // anything calls TestVersion. DoAutoGetConfig depends on it for most of its
                // requests.
                GetAsteriskVersion();
            }

            OnCmdResultEvent(new CmdResultEventArgs("Login", Err, "Message: " + Str + "\r\n"));

            return Err;
        }

        /// <summary>
        /// Only acts when logged in, raising "Not Logged" otherwise. It moves to LOGGING_OFF and
        /// then sends a Ping, while doLogoff sends the Logoff action.
        /// </summary>
        public void Logoff()
        {
            if (TestLogged())
            {
                State = AMI_ClientState.LOGGING_OFF;
                Ping();
            }
        }

        /// <summary>
        /// Sends Logoff and reads the reply. Err is 0 only if the reply contains "Thanks". The
        /// whole reply is passed on as one raw message.
        /// </summary>
        private int doLogoff()
        {
            int Err = -1;
            string Str = "";

            WriteString("Action: Logoff");
            WriteString("ActionID: Logoff\r\n");
            ReadStrings(ref Str);
            OnRawMngrMsgEvent(new RawMngrMsgEventArgs(new string[] { Str }));

            if (Str.IndexOf("Thanks") != -1)
            {
                Err = 0;
            }
            // During Stop the next state is DISCONNECTING, so the shutdown goes on to close the
            // socket. A plain logoff returns to CONNECTED and keeps the socket open.
            if (_stopping)
            {
                State = AMI_ClientState.DISCONNECTING;
            }
            else
            {
                State = AMI_ClientState.CONNECTED;
            }

            OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.CONNECTED, "Connected"));
            OnCmdResultEvent(new CmdResultEventArgs("Logoff", Err, "Message: " + Str + "\r\n"));

            return Err;
        }

        /// <summary>
        /// Returns whether the state is LOGGED and raises a "Not Logged" error event when it is
        /// not, so callers can simply skip their work on false.
        /// </summary>
        public bool TestLogged()
        {
            bool Res = (State == AMI_ClientState.LOGGED);

            if (!Res)
            {
                OnErrorEvent(new StringMsgEventArgs("Error: Not Logged"));
            }

            return Res;
        }

        /// <summary>
        /// Compares the detected server version with major.minor. The minimum has undefined build
        /// and revision, which System.Version orders below any defined value. For example, 1.4.21
        /// against 1.4 gives true, 1.6 against 1.4 gives true, and 1.2 against 1.4 gives false. It
        /// raises no events.
        /// </summary>
        public bool TestVersion(int VersionMajor, int VersionMinor)
        {
            Version minVersion;

            minVersion = new Version(VersionMajor, VersionMinor);

            return _AsteriskVersion.CompareTo(minVersion) >= 0;
        }

        /// <summary>
        /// Like TestLogged, but also requires a minimum version. It raises a distinct error message
        /// for each kind of failure and returns false in both.
        /// </summary>
        bool TestLoggedAndVersion(int VersionMajor, int VersionMinor)
        {
            bool Res = (State == AMI_ClientState.LOGGED);

            if (!Res)
            {
                OnErrorEvent(new StringMsgEventArgs("Error: Not Logged"));
            }
            else if (!TestVersion(VersionMajor, VersionMinor))
            {
                OnErrorEvent(new StringMsgEventArgs("Only available on asterisk " + VersionMajor.ToString() + "." + VersionMinor.ToString() + " and up."));
                Res = false;
            }

            return Res;
        }

        /// <summary>
        /// The voicemail listing command differs by server version, so the version test chooses
        /// "voicemail show users" for 1.4 and later and "show voicemail users" for older servers.
        /// It does not check the login state before sending.
        /// </summary>
        public void GetVoicemailInfos()
        {
            if (TestVersion(1, 4))
            {
                CLI_SendCommand("voicemail show users");
            }
            else
            {
                CLI_SendCommand("show voicemail users");
            }
        }

        /// <summary>
        /// Requests users.conf through the GetConfig action. The ActionID carries a "GetSysInfo:"
        /// tag plus the file name, which keeps its response apart from the other configuration file
        /// requests below.
        /// </summary>
        public void ConfigGetUsers()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: users.conf");
                WriteString("Filename: users.conf\r\n");
            }
        }

        public void ConfigGetAgents()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: agents.conf");
                WriteString("Filename: agents.conf\r\n");
                // Along with agents.conf, the local agents status is requested, but only when the
                // login and version checks pass.
                LocalAgentsGetStatus();
            }
        }

        public void ConfigGetQueues()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: queues.conf");
                WriteString("Filename: queues.conf\r\n");
            }
        }

        public void ConfigGetConferences()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: meetme.conf");
                WriteString("Filename: meetme.conf\r\n");
            }
        }

        public void ConfigGetVoicemail()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: voicemail.conf");
                WriteString("Filename: voicemail.conf\r\n");
            }
        }

        public void ConfigGetPreferences()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: guipreferences.conf");
                WriteString("Filename: guipreferences.conf\r\n");
            }
        }

        public void GetExtensionsConfig()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: extensions.conf");
                WriteString("Filename: extensions.conf\r\n");
            }
        }

        /// <summary>
        /// The dialplan listing requests require only a login and have no version check of their
        /// own, while DoAutoGetConfig sends them only on 1.4 or later.
        /// </summary>
        public void DialPlanGetApplicationsList()
        {
            if (TestLogged())
            {
                CLI_SendCommand("dialplan show applications");
            }
        }

        public void DialPlanGetConferencesList()
        {
            if (TestLogged())
            {
                CLI_SendCommand("dialplan show conferences");
            }
        }

        public void DialPlanGetVoiceMenusList()
        {
            if (TestLogged())
            {
                CLI_SendCommand("dialplan show voicemenus");
            }
        }

        public void DialPlanGetQueuesList()
        {
            if (TestLogged())
            {
                CLI_SendCommand("dialplan show queues");
            }
        }

        /// <summary>
        /// Sends the version CLI command without a login check. It is called from doLogin right
        /// after the LOGGED state is set.
        /// </summary>
        public void GetAsteriskVersion()
        {
            CLI_SendCommand("core show version");
        }

        /// <summary>
        /// Queries all line types in a fixed order: Zap or DAHDI, SIP and IAX2 registries, then
        /// IAX2 and SIP peers. Returns 0 when logged in and -1 otherwise, in which case nothing is
        /// sent.
        /// </summary>
        public int GetLinesInfos()
        {
            int Res = -1;

            if (TestLogged())
            {
                // Invoke runs BeginUpdateListView on the parent control's GUI thread and waits for
                // it to finish, so the list view is in batch mode before the replies start
                // arriving.
                if (_ParentControl != null)
                {
                    if(LinesListViewDisplay != null)
                    {
                        _ParentControl.Invoke((ListViewUpdateHandler)LinesListViewDisplay.BeginUpdateListView);
                    }
                }

                ZAPorDAHDI_GetDef();
                SIP_GetRegistry();
                IAX2_GetRegistry();
                IAX2_PeersGetDef();
                SIP_PeersGetDef();
                Res = 0;
            }

            return Res;
        }

        /// <summary>
        /// Empties the lines list before requesting fresh data, and does so even when the request
        /// fails because the client is not logged in. On 1.4 or later users.conf is also requested,
        /// since it adds user information to the lines list. Returns 0 on success and -1 otherwise.
        /// </summary>
        public int LinesRefresh()
        {
            int Res = -1;

            _astObjList.Clear();
            if (GetLinesInfos() == 0)
            {
                if(TestVersion(1,4))
                {
                    ConfigGetUsers();
                }
                Res = 0;
            }

            return Res;
        }

        /// <summary>
        /// Clears the channels list and returns the status request's result code.
        /// </summary>
        public int ChannelsRefresh()
        {
            _astChannelsList.Clear();
            return ChannelsGetStatus();
        }

        public void AgentsClearList()
        {
            _astAgentsList.Clear();
        }

        /// <summary>
        /// agents.conf is requested only when the agents status request returned 0. The status
        /// request's code is returned either way.
        /// </summary>
        public int AgentsRefreshList()
        {
            int Res;

            _astAgentsList.Clear();
            if ((Res = AgentsGetStatus()) == 0)
            {
                ConfigGetAgents();
            }
            return Res;
        }

        /// <summary>
        /// Queue members and entries are cleared along with the queues, so no member or caller row
        /// is left pointing at a removed queue.
        /// </summary>
        public void QueuesClearList()
        {
            _astQueuesList.Clear();
            _astQueuesMembersList.Clear();
            _astQueuesEntriesList.Clear();
        }

        public int QueuesRefreshList()
        {
            QueuesClearList();
            return QueueGetStatus();
        }

        #region Object Build Lists

        /// <summary>
        /// Builds extension names for a picker, leaving out SrcName. The first branch accepts peers
        /// whose name does not contain "FXO" and whose Status is 0. Entries that fail that test
        /// fall through to the Zap or DAHDI branch, which accepts FXS ports with Status 0 and shows
        /// the alias when one is set. For example, a DAHDI FXS port named "1" with alias
        /// "Reception" gives "Reception", or "DAHDI/1" when UseFullName is true.
        /// </summary>
        public List<string> ExtensionsBuildList(string SrcName, bool UseFullName)
        {
            int I;
            List<string> L = new List<string>();

            for (I = 0; I < AstUsersObjectsList.Count; I++)
            {
                if ((SrcName != AstUsersObjectsList[I].ObjName) &&
                    AstUsersObjectsList[I].ObjName.IndexOf("FXO") == -1 &&
                    (AstUsersObjectsList[I].ObjectType == "peer") &&
                    (AstUsersObjectsList[I].Status == 0)
                   )
                {
                    if(!UseFullName)
                    {
                        L.Add(AstUsersObjectsList[I].ObjName);
                    }
                    else
                    {
                        L.Add(AstUsersObjectsList[I].ChannelType + "/" + AstUsersObjectsList[I].ObjName);
                    }
                }
                else if (AstUsersObjectsList[I].ChannelType == "Zap" || AstUsersObjectsList[I].ChannelType == "DAHDI")
                {
                    if (AstUsersObjectsList[I].ObjectType == "FXS" && AstUsersObjectsList[I].Status == 0)
                    {
                        if(!UseFullName)
                        {
                            if (AstUsersObjectsList[I].ZapAliasName == null || AstUsersObjectsList[I].ZapAliasName == "")
                            {
                                L.Add(AstUsersObjectsList[I].ObjName);
                            }
                            else
                            {
                                L.Add(AstUsersObjectsList[I].ZapAliasName);
                            }
                        }
                        else
                        {
                            L.Add(AstUsersObjectsList[I].ChannelType + "/" + AstUsersObjectsList[I].ObjName);
                        }
                    }
                }
            }

            return L;
        }

        /// <summary>
        /// Fills a combo box with the same entries as the list version above, replacing whatever
        /// items the box held before.
        /// </summary>
        public void ExtensionsBuildList(System.Windows.Forms.ComboBox.ObjectCollection Items, string SrcName, bool UseFullName)
        {
            List<string> L;
            int I;

            Items.Clear();
            L = ExtensionsBuildList(SrcName, UseFullName);
            for (I = 0; I < L.Count; I++)
            {
                Items.Add(L[I]);
            }
        }

        /// <summary>
        /// Lists channel IDs other than SrcName, leaving out any ID that contains "Local", compared
        /// case-insensitively under the current culture. For example, an ID containing "LOCAL" is
        /// also excluded.
        /// </summary>
        public List<string> ChannelsBuildList(string SrcName)
        {
            int I;
            List<string> L = new List<string>();

            for (I = 0; I < AstChannelsList.Count; I++)
            {
                if ((SrcName != AstChannelsList[I].ChannelID) &&
                    AstChannelsList[I].ChannelID.IndexOf("Local", StringComparison.CurrentCultureIgnoreCase) == -1
                   )
                {
                    L.Add(AstChannelsList[I].ChannelID);
                }
            }

            return L;
        }

        /// <summary>
        /// Applies the same filter as the list version above, but writes straight into the combo
        /// box items after clearing them.
        /// </summary>
        public void ChannelsBuildList(System.Windows.Forms.ComboBox.ObjectCollection Items, string SrcName)
        {
            int I;

            Items.Clear();

            for (I = 0; I < AstChannelsList.Count; I++)
            {
                if ((SrcName != AstChannelsList[I].ChannelID) &&
                    AstChannelsList[I].ChannelID.IndexOf("Local", StringComparison.CurrentCultureIgnoreCase) == -1
                   )
                {
                    Items.Add(AstChannelsList[I].ChannelID);
                }
            }
        }

        /// <summary>
        /// Formats each queue as number and name, for example "500-(Sales)". When AllQueues is true
        /// an "All" entry is put first, ahead of the queues.
        /// </summary>
        public List<string> QueuesBuildList(bool AllQueues)
        {
            int I;
            List<string> L = new List<string>();

            if (AllQueues)
            {
                L.Add("All");
            }

            for (I = 0; I < AstQueuesList.Count; I++)
            {
                L.Add(AstQueuesList[I].Queue + "-(" + AstQueuesList[I].QueueName + ")");
            }

            return L;
        }

        public void QueuesBuildList(System.Windows.Forms.ComboBox.ObjectCollection Items, bool AllQueues)
        {
            int I;

            Items.Clear();

            if (AllQueues)
            {
                Items.Add("All");
            }

            for (I = 0; I < AstQueuesList.Count; I++)
            {
                Items.Add(AstQueuesList[I].Queue + "-(" + AstQueuesList[I].QueueName + ")");
            }
        }

        /// <summary>
        /// Copies the dialplan conferences list and returns an empty list when that source is null,
        /// so callers never get null back.
        /// </summary>
        public List<string> ConferencesBuildList()
        {
            List<string> L = new List<string>();

            if (_DialplanConferencesList != null)
            {
                foreach (string a in _DialplanConferencesList)
                {
                    L.Add(a);
                }
            }

            return L;
        }

        /// <summary>
        /// When the source list is null the combo box is left untouched and keeps its old items.
        /// The List version returns an empty list in that case.
        /// </summary>
        public void ConferencesBuildList(System.Windows.Forms.ComboBox.ObjectCollection Items)
        {
            if (_DialplanConferencesList != null)
            {
                Items.Clear();
                foreach (string a in _DialplanConferencesList)
                {
                    Items.Add(a);
                }
            }
        }

        /// <summary>
        /// Copies the voice menus list and returns an empty list when that source is null.
        /// </summary>
        public List<string> VoiceMenusBuildList()
        {
            List<string> L = new List<string>();

            if (_DialplanVoiceMenusList != null)
            {
                foreach (string a in _DialplanVoiceMenusList)
                {
                    L.Add(a);
                }
            }

            return L;
        }

        /// <summary>
        /// As with conferences, the items are cleared and refilled only when a voice menus list
        /// exists.
        /// </summary>
        public void VoiceMenusBuildList(System.Windows.Forms.ComboBox.ObjectCollection Items)
        {
            if (_DialplanVoiceMenusList != null)
            {
                Items.Clear();
                foreach (string a in _DialplanVoiceMenusList)
                {
                    Items.Add(a);
                }
            }
        }

        /// <summary>
        /// Copies the dialplan applications list and returns an empty list when that source is
        /// null.
        /// </summary>
        public List<string> ApplicationsBuildList()
        {
            List<string> L = new List<string>();

            if (_DialplanApplicationsList != null)
            {
                foreach (string a in _DialplanApplicationsList)
                {
                    L.Add(a);
                }
            }

            return L;
        }

        /// <summary>
        /// The combo box is cleared and refilled only when an applications list exists; otherwise
        /// it keeps its previous items.
        /// </summary>
        public void ApplicationsBuildList(System.Windows.Forms.ComboBox.ObjectCollection Items)
        {
            if (_DialplanApplicationsList != null)
            {
                Items.Clear();
                foreach (string a in _DialplanApplicationsList)
                {
                    Items.Add(a);
                }
            }
        }

        #endregion

        #endregion
    }
}
