/*
 * Defines the argument objects that carry AMI client events, configuration reads and internal
 * visibility changes to their subscribers. Each class is a plain holder: its constructor copies
 * the given values into public fields with no validation, so nulls, empty arrays and out-of-range
 * numbers reach subscribers unchanged. Arrays, lists and parsed objects are stored by reference,
 * so a subscriber that changes them changes what every other subscriber of the same event sees.
 * Most event classes pair the raw message lines in event_strs with a parsed object, so a handler
 * can use either form.
 */
using System;
using System.Collections.Generic;

namespace AMIgo
{
    #region Event Class Content
    /// <summary>
    /// Has only one text field, and whatever status or error wording the raiser passes in arrives
    /// as is, including null.
    /// </summary>
    public class StringMsgEventArgs : System.EventArgs
    {
        public string string_msg; // Error message

        public StringMsgEventArgs(string StatusMsg)
        {
            string_msg = StatusMsg;
        }
    }
    /// <summary>
    /// Pairs the client's new state, a type nested in AMI_Client, with a readable status text; the
    /// constructor sets both together and does not check them against each other.
    /// </summary>
    public class StateChangeEventArgs : System.EventArgs
    {
        public AMI_Client.AMI_ClientState state;
        public string string_msg;                   // Status msg

        public StateChangeEventArgs(AMI_Client.AMI_ClientState State, string StatusMsg)
        {
            state = State;
            string_msg = StatusMsg;
        }
    }
    /// <summary>
    /// Keeps the full version object and separate major and minor numbers; each is stored as given,
    /// so nothing makes _versionMajor and _versionMinor match _version.Major and _version.Minor.
    /// </summary>
    public class VersionEventArgs : System.EventArgs // AMI version handshake
    {
        public int _versionMajor; 
        public int _versionMinor;
        public Version _version;

        public VersionEventArgs(Version AsteriskVersion, int VersionMajor, int VersionMinor)
        {
            _version = AsteriskVersion;
            _versionMajor = VersionMajor;
            _versionMinor = VersionMinor;
        }
    }
    /// <summary>
    /// Outcome of a command sent from the GUI; the constructor takes (Cmd, Result, Msg), an order
    /// that differs from the order the fields are declared in, so check argument positions when
    /// raising it.
    /// </summary>
    public class CmdResultEventArgs : System.EventArgs // GUI asterisk commands results
    {
        public int result;
        public string cmd;
        public string msg;

        public CmdResultEventArgs(string Cmd, int Result, string Msg)
        {
            cmd = Cmd;
            result = Result;
            msg = Msg;
        }
    }
    /// <summary>
    /// Both values stay strings, and handlers must interpret them; no conversion to flags is done.
    /// </summary>
    public class ShutdownEventArgs : System.EventArgs
    {
        public string shutdown;
        public string restart;
        public ShutdownEventArgs(string Shutdown, string Restart)
        {
            shutdown = Shutdown;
            restart = Restart;
        }
    }
    /// <summary>
    /// Carries a database action with its family, key and value, plus a result and message; every
    /// field is a string, including result, unlike the integer result in CmdResultEventArgs and
    /// GetChannelVarEventArgs.
    /// </summary>
    public class DBEventArgs : System.EventArgs
    {
        public string action;
        public string family;
        public string key;
        public string value;
        public string result;
        public string message;

        public DBEventArgs(string Action, string Family, string Key,
                            string Value, string Result, string Message)
        {
            action = Action;
            family = Family;
            key = Key;
            value = Value;
            result = Result;
            message = Message;
        }
    }
    /// <summary>
    /// Counts are plain ints copied as given, and no check keeps them non-negative.
    /// </summary>
    public class MbxCountEventArgs : System.EventArgs
    {
        public string mailbox;
        public int new_msgs_count;
        public int old_msgs_count;

        public MbxCountEventArgs(string Mailbox, int NewMsgsCount, int OldMsgsCount)
        {
            mailbox = Mailbox;
            new_msgs_count = NewMsgsCount;
            old_msgs_count = OldMsgsCount;
        }
    }
    /// <summary>
    /// Holds the message lines as received, without parsing; the array is the caller's own, not a
    /// copy.
    /// </summary>
    public class RawMngrMsgEventArgs : System.EventArgs // Raw Asterisk Manager Event Msgs
    {
        public string[] strings;

        public RawMngrMsgEventArgs(string[] Strings)
        {
            strings = Strings;
        }
    }
    /// <summary>
    /// Names the file that was read and carries its lines unparsed.
    /// </summary>
    public class GetConfigEventArgs : System.EventArgs
    {
        public string filename;
        public string[] strings;

        public GetConfigEventArgs(string FileName, string[] Strings)
        {
            filename = FileName;
            strings = Strings;
        }
    }
    /// <summary>
    /// Source and destination data come in matching pairs of channel, caller id and unique id, plus
    /// the call type and a timestamp kept as text rather than a date value.
    /// </summary>
    public class NewCallEventArgs : System.EventArgs
    {
        public CallType call_type;
        public string src_channel;
        public string dst_channel;
        public string src_caller_id;
        public string dst_caller_id;
        public string src_unique_id;
        public string dst_unique_id;
        public string timestamp;

        public NewCallEventArgs(CallType CallType, string SrcChannel, string DstChannel,
                                             string SrcCallerId, string DstCallerId,
                                             string SrcUniqueId, string DstUniqueId,
                                             string TimeStamp)
        {
            call_type = CallType;
            src_channel = SrcChannel;
            dst_channel = DstChannel;
            src_caller_id = SrcCallerId;
            dst_caller_id = DstCallerId;   
            src_unique_id = SrcUniqueId;
            dst_unique_id = DstUniqueId;      
            timestamp = TimeStamp;
        }
    }
    /// <summary>
    /// Integer result code alongside the variable name and its value as strings.
    /// </summary>
    public class GetChannelVarEventArgs : System.EventArgs
    {
        public int result;
        public string variable;
        public string value;

        public GetChannelVarEventArgs(int Result, string Variable, string Value)
        {
            result = Result;
            variable = Variable;
            value = Value;
        }
    }
    public class AstUsersObjectEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstUsersObject user_object;

        public AstUsersObjectEventArgs(string[] EventStrs, AstUsersObject UserObject)
        {
            event_strs = EventStrs;
            user_object = UserObject;
        }
    }
    public class AstChannelEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstChannel ast_channel;

        public AstChannelEventArgs(string[] EventStrs, AstChannel Channel)
        {
            event_strs = EventStrs;
            ast_channel = Channel;
        }
    }
    public class QueueParamsEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstQueue queue_params;

        public QueueParamsEventArgs(string[] EventStrs, AstQueue Params)
        {
            event_strs = EventStrs;
            queue_params = Params;
        }
    }
    public class QueueMemberEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstQueueMember queue_member;

        public QueueMemberEventArgs(string[] EventStrs, AstQueueMember Member)
        {
            event_strs = EventStrs;
            queue_member = Member;
        }
    }
    public class QueueEntryEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstQueueEntry queue_entry;

        public QueueEntryEventArgs(string[] EventStrs, AstQueueEntry Entry)
        {
            event_strs = EventStrs;
            queue_entry = Entry;
        }
    }
    public class AgentsEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstAgent agent;

        public AgentsEventArgs(string[] EventStrs,  AstAgent Agent)
        {
            event_strs = EventStrs;
            agent = Agent;
        }
    }
    public class AgentCallEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstAgentCall agent_call;

        public AgentCallEventArgs(string[] EventStrs, AstAgentCall AgentCall)
        {
            event_strs = EventStrs;
            agent_call = AgentCall;
        }
    }
    public class AgentSessionEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstAgentSession agent_session;

        public AgentSessionEventArgs(string[] EventStrs, AstAgentSession AgentSession)
        {
            event_strs = EventStrs;
            agent_session = AgentSession;
        }
    }
    public class ConferenceEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstConference conference;

        public ConferenceEventArgs(string[] EventStrs, AstConference Conference)
        {
            event_strs = EventStrs;
            conference = Conference;
        }
    }
    public class ConferenceUserEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public AstConferenceUser conference_user;

        public ConferenceUserEventArgs(string[] EventStrs, AstConferenceUser ConferenceUser)
        {
            event_strs = EventStrs;
            conference_user = ConferenceUser;
        }
    }
    /// <summary>
    /// The parsed record and its raw lines describe the same event, and a handler may use either.
    /// </summary>
    public class CDR_EventArgs : System.EventArgs
    {
        public string[] event_strs;
        public CDR cdr;

        public CDR_EventArgs(string[] EventStrs, CDR Cdr)
        {
            event_strs = EventStrs;
            cdr = Cdr;
        }
    }
    /// <summary>
    /// Carries the parsed response to an originate request together with the lines it came from.
    /// </summary>
    public class OriginateEventArgs : System.EventArgs
    {
        public string[] event_strs;
        public OriginateResponse response;

        public OriginateEventArgs(string[] EventStrs, OriginateResponse Response)
        {
            event_strs = EventStrs;
            response = Response;
        }
    }
    #endregion

    // AMIgo configuration file specific events argument
    public class ConfigFileReadEventArgs : System.EventArgs
    {
        private int dico_index;
        public string filename;
        /// <summary>
        /// A list of string-to-string dictionaries stored as passed, so later changes the raiser
        /// makes to it are visible to handlers.
        /// </summary>
        public List<Dictionary<string, string>> dico_list;

        public ConfigFileReadEventArgs(string FileName,
            List<Dictionary<string, string>> DicoList, int DicoIndex)
        {
            filename = FileName;
            dico_list = DicoList;
            dico_index = DicoIndex;
        }
    }

    // AMIgo internal used events arguments
    public class VisibleChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// True asks for showing, false for hiding; the field is public and can be read or written
        /// directly.
        /// </summary>
        public bool Show;

        public VisibleChangeEventArgs(bool doShow)
        {
            Show = doShow;
        }
    }
}
