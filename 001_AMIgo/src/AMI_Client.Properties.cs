using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;


namespace AMIgo
{
    [ToolboxBitmap(typeof(AMI_Client), "Amigo.bmp")]
    [LicenseProvider(typeof(RegistryLicenseProvider))]
    public partial class AMI_Client : Component
    {
        #region Declarations

        private AMIgoConfigEditorForm ConfigEditor;
        bool _autoLoginDone = false; 
        System.ComponentModel.License _license = null;
        private ListViewLines LinesListViewDisplay;

        private string _curActionID;
        private string _db_action;
        private string _db_family;
        private string _db_key;
        private string _db_value;
        private int _updateConfigCount;
        /// <summary>
        /// Static: every AMI_Client in the process shares this one value.
        /// </summary>
        private static int _day_diff;
        private Control _ParentControl;

        public bool AutoStart { get; set; }
        public bool AutoLogin { get; set; }
        public bool AutoGetConfig { get; set; }
        /// <summary>
        /// Returns null until _AsteriskVersion is assigned, so test it before comparing versions.
        /// </summary>
        public System.Version AsteriskVersion {
            get { return _AsteriskVersion; }
        }

        public string AstMngrSiteName { get; set; }
        public string AstMngrHost { get; set; }
        public int AstMngrPort { get; set; }
        public string AstMngrUserName { get; set; }
        public string AstMngrPassword { get; set; }

        public string _AsteriskVersionFullString;
        System.Version _AsteriskVersion;
        /// <summary>
        /// These lists are null until assigned. Callers test for null first, as UpdateContextsTree
        /// does before requesting the extensions config.
        /// </summary>
        public List <Dictionary<string, string>> _UsersConfigList;
        public List<Dictionary<string, string>> _QueuesConfigList;
        public List<Dictionary<string, string>> _ConferencesConfigList;
        public List<Dictionary<string, string>> _VoicemailConfigList;
        public List<Dictionary<string, string>> _AgentsConfigList;
        /// <summary>
        /// Each context dictionary holds a "Category" entry, one other non-line key, and its text
        /// lines keyed "0" to Count-3. With Count 5 there are three lines.
        /// </summary>
        public List<Dictionary<string, string>> _ExtensionsConfigList;
        /// <summary>
        /// Only the first dictionary is read, by GetNextUnusedExtension, for the extension range
        /// bounds.
        /// </summary>
        public List<Dictionary<string, string>> _GuiPreferencesConfigList;
        public List<string> _DialplanApplicationsList;
        public List<string> _DialplanConferencesList;
        public List<string> _DialplanQueuesList;
        public List<string> _DialplanVoiceMenusList;
        public List<string> _ManagerCommandsList;
        public List<string> _ModulesList;

        public bool _HasAgent;
        public bool _HasIAX2;
        public bool _HasLocal;
        public bool _HasSIP;
        public bool _HasDAHDI;
        public bool _HasZAP;

        /// <summary>
        /// No validation on set. RegCode below has no setter, so only code inside the class can
        /// change it.
        /// </summary>
        public string RegKey
        {
            get { return _reg_key; }
            set { _reg_key = value; }
        }
        public string RegCode
        {
            get { return _reg_code; }
        }

        public bool ShowNewExten { get; set; }
        public int SendPingInterval { get; set; }

        public string DialPlanTemplate { get; set; }
        public string _DefaultDialPlan;

        /// <summary>
        /// A Windows Forms timer raises Tick on the thread that created it and needs that thread's
        /// message loop running.
        /// </summary>
        System.Windows.Forms.Timer PingTimer;
        #endregion

        #region AMI
              
        /// <summary>
        /// Only the client changes State. AMIgoCommandPanel reads it to enable its buttons and
        /// treats a missing client as IDLE.
        /// </summary>
        public AMI_ClientState State { get; private set; }
        /// <summary>
        /// ErrorEvent reports exceptions from the event receiving thread, so handlers must not
        /// assume they run on the UI thread. AMIgoCommandPanel marshals with BeginInvoke.
        /// </summary>
        Thread _AstMngrthread;
        TcpClient _TcpClient;
        NetworkStream _NetStream;
        StreamReader _StreamReader;
        StreamWriter _StreamWriter;
        /// <summary>
        /// Exposed read-only through IsStopping.
        /// </summary>
        private bool _stopping = false;
        public bool IsStopping
        {
            get { return _stopping; }
        }
 
        /// Fires when asterisk returns its version
        public event VersionEventHandler VersionEvent;
        /// Fires when there's some message to pass to the UI.
        public event StatusEventHandler StatusEvent;
        /// Fires when there's a change of state in the agent, connecting, connected, loggingin, loggedin, ready....
        public event StateChangeEventHandler StateChangeEvent;
        /// Fires when there's some exceptions within the event receiving thread
        public event ErrorEventHandler ErrorEvent;
        /// Fires when there's communication error when posting an action to the host
        public event ErrorEventHandler WriteErrorEvent;
        /// Fires when peer information was received.
        public event StatusEventHandler PeerDetailsEvent;
        /// Fires when the agent has received the full manager command list from asterisk
        public event RawMngrMsgHandler CommandListEvent;
        /// Fires when the complete list of asterisk manager commands are received.
        public event ManagerCommandListHandler ManagerCommandsListEvent;
        /// Fires when the agent has received the full module list from asterisk
        public event RawMngrMsgHandler ModuleListEvent;
        /// Fires when the dial plan categories were received from asterisk
        public event RawMngrMsgHandler ConfigFileListEvent;
        /// Fires when the details from dial plan were sent from asterisk, giving the same details as 'show dialplan' from asterisk console
        public event RawMngrMsgHandler DialPlanCategsEvent;
        /// Fires when the details from a channel are received
        public event StatusEventHandler ChannelDetailsEvent;
        /// Fires when the result of a command action is received
        public event CmdResultHandler CmdResultEvent;
        /// Fires when a raw message is received from the host, this event would forward all messages received from the host
        /// that are not registery to one of the events above
        public event RawMngrMsgHandler RawMngrMsgEvent;
        /// Fires when a user status is received or updated
        public event UserEventHandler UserEventEvent;
        /// Fires when a new mailbox message count event is received
        public event MbxCountHandler MbxCountEvent;
        /// Fires when a new call is received
        public event NewCallEventHandler NewCallEvent;
        /// Fires when the configuration for the Control Panel objects are received
        public event GetConfigEventHandler GetConfigEvent;
        /// Fires when the agent is receivin a new configuration
        public event EventHandler ConfigUpdateBeginEvent;
        /// Fires when the config for an objet is posted
        public event ConfigUpdateEventHandler ConfigUpdateEvent;
        /// Fires when the result for a GetVar request is obtained
        public event GetChannelVarEventHandler GetChannelVariableEvent;
        /// Fires when the result for a SetVar request is obtained
        public event CmdResultHandler SetChannelVariableEvent;
        /// Fires when a new extension is returned
        public event AstChannelEventHandler NewExtenEvent;
        /// Fires when a new user is configured
        public event AstUsersObjectEventHandler AstUsersObjectEvent;
        /// Fires when the user line is hung up
        public event AstChannelEventHandler HangupEvent;
        /// Fires when a new channel is received
        public event AstChannelEventHandler AstChannelEvent;

        /// Event to carry queue parameters
        public event QueueParamsEventHandler QueueParamsEvent;
        /// Event to carry queue member variables
        public event QueueMemberEventHandler QueueMemberEvent;
        /// Event to carry queue entry paramenters
        public event QueueEntryEventHandler QueueEntryEvent;

        public event AgentEventHandler AgentEvent;

        public event AgentSessionEventHandler AgentSessionEvent;

        public event AgentCallEventHandler AgentCallEvent;

        /// Event to carry conference room parameters
        public event ConferenceEventHandler ConferenceEvent;

        /// Event to carry conference user information
        public event ConferenceUserEventHandler ConferenceUserEvent;

        /// Event to carry CDR manager data with it
        public event CDR_EventHandler CDR_Event;

        /// Event to carry DB get data with it
        public event DBEventHandler DB_Event;

        /// Event to carry the result of Originate action (true for success, false for failure)
        public event OriginateResultEventHandler OriginateResultEvent;

        /// Event To carry a line from a read config file
        public event ConfigFileReadEventHandler ConfigFileReadEvent;

        /// Event to carry shutdown information
        public event ShutdownEventHandler ShutdownEvent;

        /// Event to carry Command response
        public event CmdResultHandler CommandOutputEvent;

        public event TransferEventHandler TransferEvent;

        #endregion
    }
}
