/*
 * Shared enums and event delegate types for the client and its controls. Each delegate follows the
 * usual (sender, args) event pattern, so a handler method with the matching arguments can
 * subscribe to the client event that uses that delegate.
 */
using System;

namespace AMIgo
{
    /// <summary>
    /// NOT_SET has the value 0, so it is the default of an unassigned CallType.
    /// </summary>
    public enum CallType { NOT_SET, Inbound, Outbound, Internal }

    /// <summary>
    /// Channel is an alias with the same value as Agent, so both compare equal, and only Local
    /// differs.
    /// </summary>
    public enum AgentTypes { Agent, Channel = Agent, Local }

    /// <summary>
    /// Unknown is 0, and the members follow in order up to InUseRinging as 9.
    /// </summary>
    public enum QueueMemberStatus { Unknown, Idle, InUse, Busy, Invalid, Unavailable, Ringing, RingInUse, OnHold, InUseRinging }

    /// <summary>
    /// AstExtension shares the value 0 with AstUsersObject, so the two cannot be told apart.
    /// </summary>
    public enum ObjectType { AstUsersObject, AstChannel, AstCall, AstAgent, AstConference, AstConferenceUser, AstQueue, AstQueueMember, AstExtension = AstUsersObject }

    public delegate void VersionEventHandler(object sender, VersionEventArgs e);
    public delegate void StatusEventHandler(object sender, StringMsgEventArgs e);
    public delegate void ErrorEventHandler(object sender, StringMsgEventArgs e);
    public delegate void StateChangeEventHandler(object sender, StateChangeEventArgs e);
    /// <summary>
    /// These four delegates take the same RawMngrMsgEventArgs, so one handler method fits any of
    /// them.
    /// </summary>
    public delegate void RawMngrMsgHandler(object sender, RawMngrMsgEventArgs e);
    public delegate void ManagerCommandListHandler(object sender, RawMngrMsgEventArgs e);
    public delegate void UserEventHandler(object sender, RawMngrMsgEventArgs e);
    public delegate void TransferEventHandler(object sender, RawMngrMsgEventArgs e);
    /// <summary>
    /// Command results and config updates share CmdResultEventArgs.
    /// </summary>
    public delegate void CmdResultHandler(object sender, CmdResultEventArgs e);
    public delegate void ConfigUpdateEventHandler(object sender, CmdResultEventArgs e);
    public delegate void MbxCountHandler(object sender, MbxCountEventArgs e);
    public delegate void NewCallEventHandler(object sender, NewCallEventArgs e);
    public delegate void GetConfigEventHandler(object sender, GetConfigEventArgs e);
    public delegate void GetChannelVarEventHandler(object sender, GetChannelVarEventArgs e);
    public delegate void AstChannelEventHandler(object sender, AstChannelEventArgs e);
    public delegate void AstUsersObjectEventHandler(object sender, AstUsersObjectEventArgs e);
    public delegate void QueueParamsEventHandler(object sender, QueueParamsEventArgs e);
    public delegate void QueueMemberEventHandler(object sender, QueueMemberEventArgs e);
    public delegate void QueueEntryEventHandler(object sender, QueueEntryEventArgs e);
    public delegate void AgentEventHandler(object sender, AgentsEventArgs e);
    public delegate void AgentSessionEventHandler(object sender, AgentSessionEventArgs e);
    public delegate void AgentCallEventHandler(object sender, AgentCallEventArgs e);
    public delegate void ConferenceEventHandler(object sender, ConferenceEventArgs e);
    public delegate void ConferenceUserEventHandler(object sender, ConferenceUserEventArgs e);
    public delegate void CDR_EventHandler(object sender, CDR_EventArgs e);
    public delegate void DBEventHandler(object sender, DBEventArgs e);
    public delegate void OriginateResultEventHandler(object sender, OriginateEventArgs e);
    public delegate void ConfigFileReadEventHandler(object sender, ConfigFileReadEventArgs e);
    public delegate void ShutdownEventHandler(object sender, ShutdownEventArgs e);
    public delegate void HideEventHandler(object sender, VisibleChangeEventArgs e);
    /// <summary>
    /// Takes no arguments, so the subscriber is only told to refresh.
    /// </summary>
    public delegate void ListViewUpdateHandler();
}

namespace AMIgo.Configuration
{
}
