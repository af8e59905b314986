/*
 * Plain data holders for users, channels, calls, voicemail boxes, queues and their members and
 * entries, agents and their calls and sessions, conferences and their users, CDR rows, originate
 * responses and connection sites. Nearly every member is an auto-property with no validation. Most
 * values, including counts and times, are kept as strings, so callers convert them themselves.
 * Only OriginateResponse and AstSite declare constructors. In the other classes every string and
 * reference starts null, numbers start at zero and DateTime members start at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace AMIgo
{
    #region AMIEntities

    #region User entities

    /// <summary>
    /// Status and the two voicemail counts are integers, while the address, port and state stay
    /// strings.
    /// </summary>
    public class AstUsersObject
    {
        public string ObjName { get; set; }

        public string ZapAliasName { get; set; }

        public string LineUserName { get; set; }

        public string ChannelType { get; set; }

        public string ObjectType { get; set; }

        public string TrunkStyle { get; set; }

        public string Context { get; set; }

        public string IP_Address { get; set; }

        public string IP_Port { get; set; }

        public string State { get; set; }

        public int Status { get; set; }

        public int NewVmail { get; set; }

        public int OldVmail { get; set; }

        /// <summary>
        /// Not initialized here, so it is null until a caller assigns a dictionary.
        /// </summary>
        public Dictionary<string, string> UserDictionary { get; set; }
    }

    #endregion

    #region Channel entities

    /// <summary>
    /// Every member is a string except CallType, so values such as Seconds and Priority need
    /// parsing before any arithmetic.
    /// </summary>
    public class AstChannel
    {
        public string ChannelID { get; set; }

        public string State { get; set; }

        public string UniqueID { get; set; }

        public string LinkToUniqueID { get; set; }

        public string CallerID { get; set; }

        public string CallerName { get; set; }

        public string Context { get; set; }
               
        public string Extension { get; set; }

        public string Priority { get; set; }

        public string Application { get; set; }

        public string AppData { get; set; }

        public string Seconds { get; set; }

        public string BridgedChannel { get; set; }

        public string BridgedUniqueid { get; set; }

        public string ParkingExtension { get; set; }

        public string ParkingTimeout { get; set; }

        public string MeetMeConf { get; set; }

        public string MeetMeUserNo { get; set; }

        public String TimeStamp { get; set; }

        public CallType CallType { get; set; }
    }

    /// <summary>
    /// Holds the two sides of a call, suffixed 1 and 2, each with its channel, types, unique ID and
    /// caller identity.
    /// </summary>
    public class AstCall
    {
        public string Channel1 { get; set; }

        public string Channel1Type { get; set; }

        public string Channel1ObjType { get; set; }

        public string UniqueID1 { get; set; }

        public string CallerID1 { get; set; }

        public string CallerName1 { get; set; }

        public string Channel2 { get; set; }

        public string Channel2Type { get; set; }

        public string Channel2ObjType { get; set; }

        public string UniqueID2 { get; set; }

        public string CallerID2 { get; set; }

        public string CallerName2 { get; set; }

        public CallType CallType { get; set; }

        public String TimeStamp { get; set; }
    }

    #endregion

    #region Voicemail entities

    public class AstVoicemail
    {
        /// <summary>
        /// MaiboxNo is spelled as declared, so anything binding or reflecting by name must use that
        /// spelling.
        /// </summary>
        public String MaiboxNo { get; set; }

        public String Password { get; set; }

        public String UserName { get; set; }

        public String UserEmail { get; set; }

        public String MailboxGroup { get; set; }

        /// <summary>
        /// Stored as a string, unlike the integer NewVmail count on AstUsersObject.
        /// </summary>
        public String NewVmail { get; set; }

        public String ConfigLine { get; set; }
    }

    #endregion

    #region Queue Entities

    /// <summary>
    /// Counts and times such as Calls, Holdtime and ServicelevelPerf are strings here.
    /// </summary>
    public class AstQueue
    {
        public String Queue { get; set; }

        public String QueueName { get; set; }

        public String Max { get; set; }

        public String Calls { get; set; }

        public String Holdtime { get; set; }

        public String Completed { get; set; }

        public String Abandoned { get; set; }

        public String ServiceLevel { get; set; }

        public String ServicelevelPerf { get; set; }

        public String Weight { get; set; }
    }

    public class AstQueueMember
    {
        public String Queue { get; set; }

        public String MemberName { get; set; }

        public AgentTypes AgentType { get; set; }

        public String Location { get; set; }

        public String Membership { get; set; }

        public String Penalty { get; set; }

        public String CallsTaken { get; set; }

        public String LastCall { get; set; }

        /// <summary>
        /// Status keeps text, while QMStatus holds the typed value; nothing in this class keeps the
        /// two in step.
        /// </summary>
        public String Status { get; set; }

        public QueueMemberStatus QMStatus { get; set; }

        public String Paused { get; set; }
    }

    /// <summary>
    /// Position, Count and Wait are strings and are not checked against each other.
    /// </summary>
    public class AstQueueEntry
    {
        public String Queue { get; set; }

        public String Position { get; set; }

        public String Count { get; set; }

        public String Channel { get; set; }

        public String CallerID { get; set; }

        public String CallerIDName { get; set; }

        public String Uniqueid { get; set; }

        public String Wait { get; set; }
    }

    public class AstAgent
    {
        public String Agent { get; set; }

        public String AgentName { get; set; }

        public AgentTypes AgentType { get; set; }

        public String AgentGroupNo { get; set; }

        public String Site { get; set; }

        public String Status { get; set; }

        public String LoggedInTime { get; set; }

        public String DefaultCallbackLocation { get; set; }

        public String MemberOfQueuesConfs { get; set; }

        public String Session { get; set; }

        public String Loginchan { get; set; }

        public String Logintime { get; set; }

        public String Reason { get; set; }

        /// <summary>
        /// Kept as a string, like the other time fields of this class.
        /// </summary>
        public String TimeStamp { get; set; }
    }

    public class AstAgentCall
    {
        public String Agent { get; set; }

        public String Session { get; set; }

        public String Site { get; set; }

        public String Queue { get; set; }

        public String Uniqueid { get; set; }

        public String AgentCalled { get; set; }

        public String ChannelCalling { get; set; }

        public String CallerID { get; set; }

        public String CallerIDName { get; set; }

        public String Context { get; set; }

        public String Extension { get; set; }

        public String Priority { get; set; }

        public String Channel { get; set; }

        public String Member { get; set; }

        public String MemberName { get; set; }

        public String HoldTime { get; set; }

        public String TalkTime { get; set; }

        public String Reason { get; set; }

        public String TimeStamp { get; set; }

        public String BridgedChannel { get; set; }
    }

    /// <summary>
    /// Duration and CallsTaken are integers, but Start and End are strings, so Duration is not
    /// derived from them here.
    /// </summary>
    public class AstAgentSession
    {
        public String Session { get; set; }

        public String Site { get; set; }

        public String Agent { get; set; }

        public String Queue { get; set; }

        public String Start { get; set; }

        public String End { get; set; }

        public Int32 Duration { get; set; }

        public String Reason { get; set; }

        public Int32 CallsTaken { get; set; }
    }

    #endregion

    #region Conference entities

    /// <summary>
    /// StartTime and EndTime stay at DateTime.MinValue until set; Duration, TalkTime and
    /// SilenceTime are plain integers.
    /// </summary>
    public class AstConference
    {
        public String ConfNo { get; set; }

        public String ConfID { get; set; }

        public String ConfName { get; set; }

        public Int32 MaxUsers { get; set; }

        public Int32 NbUsers { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public Int32 Duration { get; set; }

        public Int32 TalkTime { get; set; }

        public Int32 SilenceTime { get; set; }
    }

    public class AstConferenceUser
    {
        public String ConfID { get; set; }

        public String ChannelID { get; set; }

        public String UniqueId { get; set; }

        public String ConfNo { get; set; }

        public String UserNo { get; set; }

        public String CallerID { get; set; }

        public String CallerName { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// A third DateTime alongside the start and end times; it is also DateTime.MinValue until
        /// set.
        /// </summary>
        public DateTime MeetMeTimeStamp { get; set; }

        public Int32 Duration { get; set; }

        public Int32 TalkTime { get; set; }

        public Int32 SilenceTime { get; set; }

        public String TalkStatus { get; set; }

        public String MutedStatus { get; set; }

        public string Admin { get; set; }

        public string MarkedUser { get; set; }

        public String Role { get; set; }
    }

    #endregion

    #region CDRZ objects

    /// <summary>
    /// All members, including Duration and BillableSeconds, are strings.
    /// </summary>
    public class CDR
    {
        public string Privilege { get; set; }

        public string Timestamp { get; set; }

        public string AccountCode { get; set; }

        public string Source { get; set; }

        public string Destination { get; set; }

        public string DestinationContext { get; set; }

        public string CallerID { get; set; }

        public string Channel { get; set; }

        public string DestinationChannel { get; set; }

        public string LastApplication { get; set; }

        public string LastData { get; set; }

        public string StartTime { get; set; }

        public string AnswerTime { get; set; }

        public string EndTime { get; set; }

        public string Duration { get; set; }

        public string BillableSeconds { get; set; }

        public string Disposition { get; set; }

        public string AMAFlags { get; set; }

        public string UniqueID { get; set; }

        public string UserField { get; set; }
    }
    #endregion

    #region Originate Entities

    public class OriginateResponse
    {
        /// <summary>
        /// result is a public field, not a property, so property-based reflection and data binding
        /// do not see it.
        /// </summary>
        public Int32 result;
        public string timeStamp { get; set; }

        public string response { get; set; }

        public string channel { get; set; }

        public string context { get; set; }

        public string extension { get; set; }

        public string reason { get; set; }

        public string uniqueid { get; set; }

        public OriginateResponse() { }

        /// <summary>
        /// Assigns each argument to the member of the same name; Result goes into the result field.
        /// </summary>
        public OriginateResponse(string TimeStamp, string Response, string Channel, string Context, string Extension, string Reason, string Uniqueid, Int32 Result)
        {
            this.timeStamp = TimeStamp;
            this.response = Response;
            this.channel = Channel;
            this.context = Context;
            this.extension = Extension;
            this.reason = Reason;
            this.uniqueid = Uniqueid;
            this.result = Result;
        }
    }

    #endregion

    #endregion

    #region SiteData
    public class AstSite
    {
        public long RecID { get; set; }
        public String SiteName { get; set; }
        public String Host { get; set; }
        public String Port { get; set; }
        public String UserName { get; set; }
        public String Password { get; set; }
        public Boolean IsDefault { get; set; }

        public AstSite(String SiteName, String Host, String Port, String UserName, String Password, Boolean IsDefault)
        {
            this.RecID = RecID;
            this.SiteName = SiteName;
            this.Host = Host;
            this.Port = Port;
            this.UserName = UserName;
            this.Password = Password;
            this.IsDefault = IsDefault;
        }

        /// <summary>
        /// Reads a row-style array by position: 0 RecID, 1 SiteName, 2 Host, 3 Port, 4 UserName, 5
        /// Password, 6 IsDefault. Each slot must hold exactly the boxed type it is cast to, so a
        /// boxed int in slot 0 or DBNull in slot 6 throws InvalidCastException. A shorter array
        /// throws IndexOutOfRangeException.
        /// </summary>
        public AstSite(Object[] ItemArray)
        {
            RecID = (long)ItemArray[0];
            SiteName = (String)ItemArray[1];
            Host = (String)ItemArray[2];
            Port = (String)ItemArray[3];
            UserName = (String)ItemArray[4];
            Password = (String)ItemArray[5];
            IsDefault = (Boolean)ItemArray[6];
        }

        /// <summary>
        /// Presets only Port to 5038; the other strings stay null and IsDefault is false.
        /// </summary>
        public AstSite() 
        {
            Port = "5038";
        }
    }
    #endregion
}
