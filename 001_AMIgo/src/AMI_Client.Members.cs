/*
 * Holds the client's state lists and their public read-only properties, builds the component,
 * raises its events and provides string helpers for the parsers and actions. The constructor runs
 * InitProps, InitializeComponent and InitParser, and only then starts the timer. Every On...Event
 * method passes through RaiseEvent, which switches to the parent control's thread when one is set.
 * The helpers pull fields out of manager lines and channel or agent names, convert Unix timestamps
 * and search category dictionaries read from config files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AMIgo
{
    public partial class AMI_Client : Component
    {
        #region Lists
        /// <summary>
        /// Maps a key to the ParserFunction that handles it; being a Dictionary, it holds one
        /// parser per key.
        /// </summary>
        private Dictionary<string, ParserFunction> EventsParserFunctions = new Dictionary<string, ParserFunction>();

        /// <summary>
        /// SyncList collections shared with the UI through the properties below; the queue entry
        /// and agent call lists are not exposed.
        /// </summary>
        private SyncList<AstUsersObject> _astObjList = new SyncList<AstUsersObject>();
        private SyncList<AstChannel> _astChannelsList = new SyncList<AstChannel>();
        private SyncList<AstCall> _astCallsList = new SyncList<AstCall>();
        private SyncList<AstQueue> _astQueuesList = new SyncList<AstQueue>();
        private SyncList<AstQueueMember> _astQueuesMembersList = new SyncList<AstQueueMember>();
        private SyncList<AstQueueEntry> _astQueuesEntriesList = new SyncList<AstQueueEntry>();
        private SyncList<AstAgent> _astAgentsList = new SyncList<AstAgent>();
        private SyncList<AstAgentCall> _astAgentsCallsList = new SyncList<AstAgentCall>();
        private SyncList<AstConference> _astConferencesList = new SyncList<AstConference>();
        private SyncList<AstConferenceUser> _astConferencesUsersList = new SyncList<AstConferenceUser>();
        /// <summary>
        /// A plain List, filled only by AddMailboxToList and not exposed.
        /// </summary>
        private List<AstVoicemail> _astVoicemailList = new List<AstVoicemail>();

        public SyncList<AstUsersObject> AstUsersObjectsList { get { return _astObjList; } }
        public SyncList<AstChannel> AstChannelsList { get { return _astChannelsList; } }
        public SyncList<AstCall> AstCallsList { get { return _astCallsList; } }
        public SyncList<AstQueue> AstQueuesList { get { return _astQueuesList; } }
        public SyncList<AstQueueMember> AstQueuesMembersList { get { return _astQueuesMembersList; } }
        public SyncList<AstAgent> AstAgentsList { get { return _astAgentsList; } }
        public SyncList<AstConference> AstConferencesList { get { return _astConferencesList; } }
        public SyncList<AstConferenceUser> AstConferenceUsersList { get { return _astConferencesUsersList; } }
        #endregion

        #region Constructors
        public AMI_Client()
        {
            // InitParser runs after the component is initialised, and the timer starts only after
            // that, so parsing is set up before the timer runs; in the designer no timer is
            // started.
            InitProps();
            InitializeComponent();

            InitParser();
            if (!DesignMode) {
                StartTimer();
            }
        }

        public AMI_Client(IContainer container)
            : this()
        {
            // Adding the component to the container lets the container dispose it together with
            // its owner.
            container.Add(this);
        }
        #endregion

        #region Event raisers
        // Events are raised on the thread of the parent control, as SyncList does for the lists
        private void RaiseEvent(Delegate Handler, EventArgs e)
        {
            // With no subscriber the event is dropped. A call from another thread is marshalled
            // with the synchronous Invoke, so the caller waits for the handler. If the parent
            // control is disposed or has no handle, the resulting exception is swallowed and the
            // event is lost. Otherwise DynamicInvoke runs the handler on the current thread.
            if (Handler == null) {
                return;
            }
            if (_ParentControl != null && _ParentControl.InvokeRequired) {
                try {
                    _ParentControl.Invoke(Handler, new object[] { this, e });
                } catch (ObjectDisposedException) {
                } catch (InvalidOperationException) {
                }
            } else {
                Handler.DynamicInvoke(this, e);
            }
        }

        protected virtual void OnVersionEvent(VersionEventArgs e) { RaiseEvent(VersionEvent, e); }
        protected virtual void OnStatusEvent(StringMsgEventArgs e) { RaiseEvent(StatusEvent, e); }
        protected virtual void OnStateChangeEvent(StateChangeEventArgs e) { RaiseEvent(StateChangeEvent, e); }
        protected virtual void OnErrorEvent(StringMsgEventArgs e) { RaiseEvent(ErrorEvent, e); }
        protected virtual void OnWriteErrorEvent(StringMsgEventArgs e) { RaiseEvent(WriteErrorEvent, e); }
        protected virtual void OnPeerDetailsEvent(StringMsgEventArgs e) { RaiseEvent(PeerDetailsEvent, e); }
        protected virtual void OnCommandListEvent(RawMngrMsgEventArgs e) { RaiseEvent(CommandListEvent, e); }
        protected virtual void OnManagerCommandsListEvent(RawMngrMsgEventArgs e) { RaiseEvent(ManagerCommandsListEvent, e); }
        protected virtual void OnModuleListEvent(RawMngrMsgEventArgs e) { RaiseEvent(ModuleListEvent, e); }
        protected virtual void OnConfigFileListEvent(RawMngrMsgEventArgs e) { RaiseEvent(ConfigFileListEvent, e); }
        protected virtual void OnDialPlanCategsEvent(RawMngrMsgEventArgs e) { RaiseEvent(DialPlanCategsEvent, e); }
        protected virtual void OnChannelDetailsEvent(StringMsgEventArgs e) { RaiseEvent(ChannelDetailsEvent, e); }
        protected virtual void OnCmdResultEvent(CmdResultEventArgs e) { RaiseEvent(CmdResultEvent, e); }
        protected virtual void OnRawMngrMsgEvent(RawMngrMsgEventArgs e) { RaiseEvent(RawMngrMsgEvent, e); }
        protected virtual void OnUserEventEvent(RawMngrMsgEventArgs e) { RaiseEvent(UserEventEvent, e); }
        protected virtual void OnMbxCountEvent(MbxCountEventArgs e) { RaiseEvent(MbxCountEvent, e); }
        protected virtual void OnNewCallEvent(NewCallEventArgs e) { RaiseEvent(NewCallEvent, e); }
        protected virtual void OnGetConfigEvent(GetConfigEventArgs e) { RaiseEvent(GetConfigEvent, e); }
        protected virtual void OnConfigUpdateBeginEvent(EventArgs e) { RaiseEvent(ConfigUpdateBeginEvent, e); }
        protected virtual void OnConfigUpdateEvent(CmdResultEventArgs e) { RaiseEvent(ConfigUpdateEvent, e); }
        protected virtual void OnGetChannelVariableEvent(GetChannelVarEventArgs e) { RaiseEvent(GetChannelVariableEvent, e); }
        protected virtual void OnSetChannelVariableEvent(CmdResultEventArgs e) { RaiseEvent(SetChannelVariableEvent, e); }
        protected virtual void OnNewExtenEvent(AstChannelEventArgs e) { RaiseEvent(NewExtenEvent, e); }
        protected virtual void OnAstUsersObjectEvent(AstUsersObjectEventArgs e) { RaiseEvent(AstUsersObjectEvent, e); }
        protected virtual void OnHangupEvent(AstChannelEventArgs e) { RaiseEvent(HangupEvent, e); }
        protected virtual void OnAstChannelEvent(AstChannelEventArgs e) { RaiseEvent(AstChannelEvent, e); }
        protected virtual void OnQueueParamsEvent(QueueParamsEventArgs e) { RaiseEvent(QueueParamsEvent, e); }
        protected virtual void OnQueueMemberEvent(QueueMemberEventArgs e) { RaiseEvent(QueueMemberEvent, e); }
        protected virtual void OnQueueEntryEvent(QueueEntryEventArgs e) { RaiseEvent(QueueEntryEvent, e); }
        protected virtual void OnAgentEvent(AgentsEventArgs e) { RaiseEvent(AgentEvent, e); }
        protected virtual void OnAgentSessionEvent(AgentSessionEventArgs e) { RaiseEvent(AgentSessionEvent, e); }
        protected virtual void OnAgentCallEvent(AgentCallEventArgs e) { RaiseEvent(AgentCallEvent, e); }
        protected virtual void OnConferenceEvent(ConferenceEventArgs e) { RaiseEvent(ConferenceEvent, e); }
        protected virtual void OnConferenceUserEvent(ConferenceUserEventArgs e) { RaiseEvent(ConferenceUserEvent, e); }
        protected virtual void OnCDR_Event(CDR_EventArgs e) { RaiseEvent(CDR_Event, e); }
        protected virtual void OnDBEvent(DBEventArgs e) { RaiseEvent(DB_Event, e); }
        protected virtual void OnOriginateResultEvent(OriginateEventArgs e) { RaiseEvent(OriginateResultEvent, e); }
        protected virtual void OnConfigFileReadEvent(ConfigFileReadEventArgs e) { RaiseEvent(ConfigFileReadEvent, e); }
        protected virtual void OnShutdownEvent(ShutdownEventArgs e) { RaiseEvent(ShutdownEvent, e); }
        protected virtual void OnCommandOutputEvent(CmdResultEventArgs e) { RaiseEvent(CommandOutputEvent, e); }
        protected virtual void OnTransferEvent(RawMngrMsgEventArgs e) { RaiseEvent(TransferEvent, e); }
        #endregion

        #region Helpers
        /// <summary>
        /// Returns the rest of the first line that begins with Param, by ordinal comparison, or ""
        /// when no line matches. With Param "Channel: ", the line "Channel: SIP/1001-0a" gives
        /// "SIP/1001-0a". A line equal to Param is skipped, because it must be longer than the
        /// prefix.
        /// </summary>
        private string ExtractFromMsg(string[] InStrs, string Param)
        {
            for (int i = 0; i < InStrs.Length; i++) {
                if (InStrs[i].Length > Param.Length && InStrs[i].Substring(0, Param.Length) == Param) {
                    return InStrs[i].Substring(Param.Length);
                }
            }
            return "";
        }

        public static string TimeNowToUnixTimeStamp()
        {
            // Whole seconds since 1970-01-01 UTC; the cast to long drops the fraction.
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }

        /// <summary>
        /// Empty, unparsable, zero or negative input gives "". "3600" gives 1970-01-01 01:00 UTC,
        /// converted to local time if asked and formatted in the current culture.
        /// </summary>
        public static string UnixTimestampToString(string TimeStamp, bool LocalTime)
        {
            double Seconds;
            if (!double.TryParse(TimeStamp, out Seconds) || Seconds <= 0) {
                return "";
            }
            DateTime Time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Seconds);
            return (LocalTime ? Time.ToLocalTime() : Time).ToString();
        }

        /// Index of the category in a list read from a config file, -1 if absent
        public int GetDicoIndexInList(List<Dictionary<string, string>> DicoList, string Category)
        {
            // A null list or a missing "Category" key counts as absent; the first matching
            // dictionary wins.
            string Value;
            for (int i = 0; DicoList != null && i < DicoList.Count; i++) {
                if (DicoList[i].TryGetValue("Category", out Value) && Value == Category) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the category's index and sets Value only when both the category and Key exist;
        /// otherwise it returns -1 and leaves Value unchanged.
        /// </summary>
        public int GetValueFromDictionaryList(List<Dictionary<string, string>> DicoList, string Category, string Key, ref string Value)
        {
            int Index = GetDicoIndexInList(DicoList, Category);
            string Found;
            if (Index != -1 && DicoList[Index].TryGetValue(Key, out Found)) {
                Value = Found;
                return Index;
            }
            return -1;
        }

        /// "Agent/1001", "Local/1001@default/n" or "1001" give "1001"
        public string ExtractAgentNo(string Agent)
        {
            // Without a '/' the whole string is kept, since IndexOf returns -1 and the cut starts
            // at 0; a null Agent throws.
            string No = Agent.Substring(Agent.IndexOf('/') + 1);
            return No.IndexOf('@') != -1 ? No.Substring(0, No.IndexOf('@')) : No;
        }

        /// "SIP/1001", "SIP/1001-0a1b" or "DAHDI/1 (201)" give "1001" or "201"
        public string ExtractExtensionNo(string Item)
        {
            // Text between the first '(' and the first ')' wins only when that ')' comes after the
            // '('. Otherwise the part after the first '/' is trimmed and cut at its first '-'.
            int Pos;
            if ((Pos = Item.IndexOf('(')) != -1 && Item.IndexOf(')') > Pos) {
                return Item.Substring(Pos + 1, Item.IndexOf(')') - Pos - 1);
            }
            string No = Item.Substring(Item.IndexOf('/') + 1).Trim();
            return No.IndexOf('-') != -1 ? No.Substring(0, No.IndexOf('-')) : No;
        }

        /// The channel to call from a dragged item and the extension to dial from the item it is dropped on
        public void GetOriginateDataFromItems(string SrcItem, string DstItem, out string Channel, out string Exten)
        {
            // Channel is the first space-separated token, so "SIP/1001 (201)" gives "SIP/1001".
            Channel = SrcItem.Trim().Split(' ')[0];
            Exten = ExtractExtensionNo(DstItem);
        }

        /// <summary>
        /// Needs at least two fields: group, number, and the new-message count as the last field. A
        /// user name is read from Fields[2] only when there are more than three fields, so with
        /// exactly three, Fields[2] is taken as the count.
        /// </summary>
        private void AddMailboxToList(string[] Fields)
        {
            AstVoicemail Mailbox = new AstVoicemail();
            Mailbox.MailboxGroup = Fields[0].Trim();
            Mailbox.MaiboxNo = Fields[1].Trim();
            if (Fields.Length > 3) {
                Mailbox.UserName = Fields[2].Trim();
            }
            Mailbox.NewVmail = Fields[Fields.Length - 1].Trim();
            _astVoicemailList.Add(Mailbox);
        }

        public void ConfigOpenEditor(string FileName, string[] Lines)
        {
            // The old editor is closed before the field is reassigned, so its FormClosed handler
            // clears the field first. The handler sets the field itself to null, whichever form
            // the field holds at that moment.
            if (ConfigEditor != null) {
                ConfigEditor.Close();
            }
            ConfigEditor = new AMIgoConfigEditorForm(this, FileName, Lines, false);
            ConfigEditor.FormClosed += delegate { ConfigEditor = null; };
            ConfigEditor.Show();
        }
        #endregion
    }
}
