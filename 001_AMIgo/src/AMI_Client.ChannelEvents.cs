/*
 * Turns Asterisk Manager Interface event messages, each passed in as an array of text lines, into
 * updates of the client's in-memory state, and raises events that report each change. Each parser
 * reads fields with ExtractFromMsg using a "Key: " prefix. It finds the matching entry through an
 * index lookup helper, where -1 means not found. It then changes the entry, writes it back into
 * the same slot of its list, and raises the matching On...Event. The lists are shared across the
 * parsers: channels, user objects, calls, queues, queue members, queue entries and agents. When an
 * entry is removed, the event is raised before RemoveAt so that handlers still see the entry.
 * Where newer and older Asterisk messages use different keys, a key that yields an empty string
 * falls back to the other key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace AMIgo
{
    public partial class AMI_Client : System.ComponentModel.Component
    {
		// Processing of a specific AMI event
		private void ParseChannelStatus(string[] InStrs)
		{
			int nAstObjIdx;
			AstChannel nAstCall;
			string chanName;

			// Upserts a channel keyed by its Channel name. An entry found by
			// GetChannelObjIndexByChannelID is reused; otherwise a new AstChannel is filled and
			// appended. Every field below is assigned, so a key missing from this message replaces
			// the stored value with what ExtractFromMsg returns for it.
			chanName = ExtractFromMsg(InStrs, "Channel: ");
			if ((nAstObjIdx = GetChannelObjIndexByChannelID(chanName)) != -1)
			{
				nAstCall = _astChannelsList[nAstObjIdx];
			}
			else
			{
				nAstCall = new AstChannel();
			}
			
			nAstCall.ChannelID = chanName;
			// An empty CallerIDNum selects the CallerID key instead.
			if ((nAstCall.CallerID = ExtractFromMsg(InStrs, "CallerIDNum: ")) == "") // 1.4 compatibility
			{
				nAstCall.CallerID = ExtractFromMsg(InStrs, "CallerID: ");
			}
			nAstCall.CallerName = ExtractFromMsg(InStrs, "CallerIDName: ");
			// State works the same way: an empty State result selects ChannelStateDesc.
			if ((nAstCall.State = ExtractFromMsg(InStrs, "State: ")) == "") // 1.4 compatibility
			{
				nAstCall.State = ExtractFromMsg(InStrs, "ChannelStateDesc: ");
			}

			nAstCall.Context = ExtractFromMsg(InStrs, "Context: ");
			nAstCall.Extension = ExtractFromMsg(InStrs, "Extension: ");
			nAstCall.Priority = ExtractFromMsg(InStrs, "Priority: ");
			nAstCall.Seconds = ExtractFromMsg(InStrs, "Seconds: ");
			nAstCall.LinkToUniqueID = ExtractFromMsg(InStrs, "Link: ");
			nAstCall.UniqueID = ExtractFromMsg(InStrs, "Uniqueid: ");
			nAstCall.BridgedChannel = ExtractFromMsg(InStrs, "BridgedChannel: ");
			nAstCall.BridgedUniqueid = ExtractFromMsg(InStrs, "BridgedUniqueid: ");
			nAstCall.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
            
			// We have a call state event for a single channel
			if (nAstObjIdx != -1)
			{
				_astChannelsList[nAstObjIdx] = nAstCall;
			}
			else
			{
				_astChannelsList.Add(nAstCall);
				nAstObjIdx = _astChannelsList.Count - 1;
			}
			// The event is raised only after the list holds the updated channel, so handlers that
			// read the list see the new values.
			OnAstChannelEvent(new AstChannelEventArgs(InStrs, nAstCall));
		}

		/// <summary>
		/// Always appends a new AstChannel built from this message, then sets its CallType from the
		/// user object that owns the channel name.
		/// </summary>
		private void ParseNewChannel(string[] InStrs)
		{
			int nAstObjIdx;
			AstChannel nAstCall = new AstChannel();

			nAstCall.ChannelID = ExtractFromMsg(InStrs, "Channel: ");
			nAstCall.State = ExtractFromMsg(InStrs, "State: ");
			nAstCall.UniqueID = ExtractFromMsg(InStrs, "Uniqueid: ");
			nAstCall.CallerID = ExtractFromMsg(InStrs, "CallerIDNum: ");
			nAstCall.CallerName = ExtractFromMsg(InStrs, "CallerIDName: ");
			nAstCall.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");

			// CallType becomes Internal when the channel name matches a user object of type "peer"
			// or "FXS", and also when no user object matches. A match of any other type, such as
			// "reg" or "FXO", leaves CallType at the AstChannel default.
			if ((nAstObjIdx = GetUserObjIndexByChannelName(nAstCall.ChannelID)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				if (nAstObj.ObjectType == "peer" || nAstObj.ObjectType == "FXS")
				{
					nAstCall.CallType = CallType.Internal;
				}
			}
			else
				nAstCall.CallType = CallType.Internal;// we are assuming that subsciber channel doesn't exists
            
			_astChannelsList.Add(nAstCall);
			OnAstChannelEvent(new AstChannelEventArgs(InStrs, nAstCall));
		}

		/// <summary>
		/// Applies one state change to two stores: the user object whose channel name matches
		/// Channel, and the channel whose Uniqueid matches. Either, both or neither may be found,
		/// and each one found raises its own event.
		/// </summary>
		private void ParseNewState(string[] InStrs)
		{
			int nAstObjIdx;
			string channel = "";
			string nUniqueIDStr = "";
			string stateStr = "";

			channel = ExtractFromMsg(InStrs, "Channel: ");
			if ((nAstObjIdx = GetUserObjIndexByChannelName(channel)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				// When TestVersion(1, 6) is false, the text state comes from State. Otherwise the
				// numeric ChannelState goes to Status and the text comes from ChannelStateDesc.
				// Convert.ToInt32 throws if ChannelState is present but is not an integer.
				if (!TestVersion(1, 6))
				{
					nAstObj.State = ExtractFromMsg(InStrs, "State: ");
				}
				else
				{
					if ((stateStr = ExtractFromMsg(InStrs, "ChannelState: ")) != "") // 1.6 compatibility
					{
						nAstObj.Status = Convert.ToInt32(stateStr);
					}
					nAstObj.State = ExtractFromMsg(InStrs, "ChannelStateDesc: "); // 1.6 compatibility
				}
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}

			nUniqueIDStr = ExtractFromMsg(InStrs, "Uniqueid: ");
			if ((nAstObjIdx = GetChannelObjIndexByUniqueID(nUniqueIDStr)) != -1)
			{
				AstChannel nAstCall;

				nAstCall = _astChannelsList[nAstObjIdx];
				// The same version test picks the key for the channel's text state, so the user
				// object and the channel get the same state string.
				nAstCall.State = ExtractFromMsg(InStrs, TestVersion(1, 6) ? "ChannelStateDesc: " : "State: ");
				nAstCall.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				_astChannelsList[nAstObjIdx] = nAstCall;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, nAstCall));
			}
		}

		private void ParseOriginateResponse(string[] InStrs)
		{
			OriginateResponse originateResponse = new OriginateResponse();

			// result is 0 for success and -1 for failure. With a Response field, a value
			// containing "Success" (case-sensitive) counts as success and anything else as
			// failure. Without one, the first line is searched case-insensitively for "Success",
			// then "Failure". If neither appears, result keeps the OriginateResponse default.
			if ((originateResponse.response = ExtractFromMsg(InStrs, "Response: ")) != "")
			{
				originateResponse.result = originateResponse.response.IndexOf("Success") != -1 ? 0 : -1;
			}
			else if (InStrs[0].IndexOf("Success", StringComparison.CurrentCultureIgnoreCase) != -1)
				originateResponse.result = 0;
			else if (InStrs[0].IndexOf("Failure", StringComparison.CurrentCultureIgnoreCase) != -1)
				originateResponse.result = -1;

			originateResponse.timeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
			// An empty or "0" timestamp is replaced with the value from TimeNowToUnixTimeStamp, so
			// subscribers always get a time to work with.
			if (originateResponse.timeStamp == "" || originateResponse.timeStamp == "0") // 1.4 compatibility
				originateResponse.timeStamp = TimeNowToUnixTimeStamp();

			originateResponse.channel = ExtractFromMsg(InStrs, "Channel: ");
			originateResponse.context = ExtractFromMsg(InStrs, "Context: ");
			originateResponse.extension = ExtractFromMsg(InStrs, "Exten: ");
			originateResponse.reason = ExtractFromMsg(InStrs, "Reason: ");
			originateResponse.uniqueid = ExtractFromMsg(InStrs, "Uniqueid: ");
			OnOriginateResultEvent(new OriginateEventArgs(InStrs, originateResponse));
		}

		//// Peer packets parsing

		private void ParsePeerStatus(string[] InStrs)
		{
			int nAstObjIdx;
			string channelName = "";

			// The Peer field is matched against user object channel names, and the PeerStatus text
			// becomes that object's State. An unknown peer raises no event.
			channelName = ExtractFromMsg(InStrs, "Peer: ");
			if ((nAstObjIdx = GetUserObjIndexByChannelName(channelName)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.State = ExtractFromMsg(InStrs, "PeerStatus: ");
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}
		}

		private void ParsePing(string[] InStrs)
		{
			string response;

			response = ExtractFromMsg(InStrs, "Response: ");
		}

		//// Call manipulation event parsing functions

		private void ParseNewCallerID(string[] InStrs)
		{
			int nAstObjIdx;
			string uniqueIdStr;

			// Only a channel already known by Uniqueid is updated. Here CallerID is tried before
			// CallerIDNum, the reverse of the order used in ParseChannelStatus.
			uniqueIdStr = ExtractFromMsg(InStrs, "Uniqueid: ");
			if ((nAstObjIdx = GetChannelObjIndexByUniqueID(uniqueIdStr)) != -1)
			{
				AstChannel nAstCall = _astChannelsList[nAstObjIdx];

				nAstCall.UniqueID = uniqueIdStr;
				if ((nAstCall.CallerID = ExtractFromMsg(InStrs, "CallerID: ")) == "")
				{
					nAstCall.CallerID = ExtractFromMsg(InStrs, "CallerIDNum: "); // 1.4 compatibility
				}
				nAstCall.CallerName = ExtractFromMsg(InStrs, "CallerIDName: ");
				nAstCall.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				_astChannelsList[nAstObjIdx] = nAstCall;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, nAstCall));
			}
		}

		private void ParseDial(string[] InStrs)
		{
			int nAstObjIdx;
			string uniqueIdStr = "";
			string sourceStr = "";

			// Marks the calling side as "Dial" in both stores: the user object by Source channel
			// name and the channel by SrcUniqueID. The destination side is not changed here.
			sourceStr = ExtractFromMsg(InStrs, "Source: ");
			if ((nAstObjIdx = GetUserObjIndexByChannelName(sourceStr)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.State = "Dial";
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}

			uniqueIdStr = ExtractFromMsg(InStrs, "SrcUniqueID: ");
			if ((nAstObjIdx = GetChannelObjIndexByUniqueID(uniqueIdStr)) != -1)
			{
				AstChannel nAstCall = _astChannelsList[nAstObjIdx];

				nAstCall.State = "Dial";
				nAstCall.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				_astChannelsList[nAstObjIdx] = nAstCall;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, nAstCall));
			}
		}

		private void ParseLink(string[] InStrs)
		{
			// isNew becomes true when at least one of the two channels found by unique id has a
			// null LinkToUniqueID. Only then is an AstCall built, classified, stored in
			// _astCallsList and announced with OnNewCallEvent. If neither channel is found, isNew
			// stays false and no call is created.
			bool isNew = false;
			int nAstObjIdx, channel1Idx, channel2Idx;
			AstCall nAstCall = null;
			AstChannel channel1Call = null, channel2Call = null;
			string callerId1 = "", callerId2 = "", callerName1 = "", callerName2 = "";
			string timeStamp = "";
			string channel1 = ExtractFromMsg(InStrs, "Channel1: ");
			string channel2 = ExtractFromMsg(InStrs, "Channel2: ");
			string uniqueId1 = ExtractFromMsg(InStrs, "Uniqueid1: ");
			string uniqueId2 = ExtractFromMsg(InStrs, "Uniqueid2: ");


			// Each side found by unique id is set to "Link" and pointed at the other side's unique
			// id, and its caller data feeds the new call. A side that is not found keeps empty
			// caller fields and an index of -1.
			if ((channel1Idx = GetChannelObjIndexByUniqueID(uniqueId1)) != -1)
			{
				channel1Call = _astChannelsList[channel1Idx];
				if (channel1Call.LinkToUniqueID == null)
					isNew = true;
				channel1Call.State = "Link";
				channel1Call.LinkToUniqueID = uniqueId2;
				timeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				channel1Call.TimeStamp = timeStamp;
				callerId1 = channel1Call.CallerID;
				callerName1 = channel1Call.CallerName;
			}

			if ((channel2Idx = GetChannelObjIndexByUniqueID(uniqueId2)) != -1)
			{
				channel2Call = _astChannelsList[channel2Idx];
				if (channel2Call.LinkToUniqueID == null)
					isNew = true;
				channel2Call.State = "Link";
				channel2Call.LinkToUniqueID = uniqueId1;
				// timeStamp is read again for the second side. Either read gives the same value,
				// so the call gets the timestamp whenever at least one side was found.
				timeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				channel2Call.TimeStamp = timeStamp;
				callerId2 = channel2Call.CallerID;
				callerName2 = channel2Call.CallerName;
			}
			if (isNew)
			{
				nAstCall = new AstCall();
				nAstCall.Channel1 = channel1;
				nAstCall.Channel2 = channel2;
				nAstCall.CallerID1 = callerId1;
				nAstCall.CallerID2 = callerId2;
				nAstCall.CallerName1 = callerName1;
				nAstCall.CallerName2 = callerName2;
				nAstCall.UniqueID1 = uniqueId1;
				nAstCall.UniqueID2 = uniqueId2;
				nAstCall.TimeStamp = timeStamp;
			}

			// A channel name that matches a user object moves that object to "Link". For a new
			// call, the object also supplies the channel type and object type used for
			// classification. A channel with no user object whose name contains "Agent" or
			// "Local", in any case, counts as a "peer".
			if ((nAstObjIdx = GetUserObjIndexByChannelName(channel1)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.State = "Link";
				if (isNew)
				{
					nAstCall.Channel1Type = nAstObj.ChannelType;
					nAstCall.Channel1ObjType = nAstObj.ObjectType;
				}
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}
			else if (nAstCall != null)
			{
				if (channel1.IndexOf("Agent", StringComparison.CurrentCultureIgnoreCase) != -1 ||
					channel1.IndexOf("Local", StringComparison.CurrentCultureIgnoreCase) != -1)
				{
					nAstCall.Channel1ObjType = "peer";
				}
			}
			if ((nAstObjIdx = GetUserObjIndexByChannelName(channel2)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.State = "Link";
				if (isNew)
				{
					nAstCall.Channel2Type = nAstObj.ChannelType;
					nAstCall.Channel2ObjType = nAstObj.ObjectType;
				}
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}
			else if (nAstCall != null)
			{
				if (channel2.IndexOf("Agent", StringComparison.CurrentCultureIgnoreCase) != -1 ||
					channel2.IndexOf("Local", StringComparison.CurrentCultureIgnoreCase) != -1)
				{
					nAstCall.Channel2ObjType = "peer";
				}
			}

			// "peer" and "FXS" count as local sides; "reg" and "FXO" count as trunk sides. Local
			// with local is Internal. Trunk on Channel1 with local on Channel2 is Inbound, and
			// that is also stamped on channel1Call. Local then trunk is Outbound, stamped on
			// channel2Call. Any other pair, such as trunk with trunk or an unknown type, leaves
			// CallType at its default. Example: Channel1 of type "reg" and Channel2 of type "peer"
			// gives Inbound.
			if (isNew)
			{
				if ((nAstCall.Channel1ObjType == "peer" || nAstCall.Channel1ObjType == "FXS") &&
					(nAstCall.Channel2ObjType == "peer" || nAstCall.Channel2ObjType == "FXS"))
				{
					nAstCall.CallType = CallType.Internal;
				}
				else if ((nAstCall.Channel1ObjType == "reg" || nAstCall.Channel1ObjType == "FXO") &&
					(nAstCall.Channel2ObjType == "peer" || nAstCall.Channel2ObjType == "FXS"))
				{
					nAstCall.CallType = CallType.Inbound;
					if (channel1Call != null) channel1Call.CallType = CallType.Inbound;
				}
				else if ((nAstCall.Channel1ObjType == "peer" || nAstCall.Channel1ObjType == "FXS") &&
					(nAstCall.Channel2ObjType == "reg" || nAstCall.Channel2ObjType == "FXO"))
				{
					nAstCall.CallType = CallType.Outbound;
					if (channel2Call != null) channel2Call.CallType = CallType.Outbound;
				}
				_astCallsList.Add(nAstCall);
				OnNewCallEvent(new NewCallEventArgs(nAstCall.CallType,
					channel1, channel2, callerId1, callerId2,
					uniqueId1, uniqueId2, timeStamp));
			}
			// The channel changes, including any CallType set above, are stored in the list only
			// here, after the new-call event. Each side that was found raises its own channel
			// event.
			if (channel1Call != null)
			{
				_astChannelsList[channel1Idx] = channel1Call;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, channel1Call));
			}
			if (channel2Call != null)
			{
				_astChannelsList[channel2Idx] = channel2Call;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, channel2Call));
			}
		}


		private void ParseMasquerade(string[] InStrs)
		{
			string cloneStr = ExtractFromMsg(InStrs, "Clone: ");
			string originalStr = ExtractFromMsg(InStrs, "Original: ");

			GetChannelObjIndexByChannelID(cloneStr);
			GetChannelObjIndexByChannelID(originalStr);
		}


		private void ParseUnlink(string[] InStrs)
		{
			int nAstObjIdx;
			string uniqueId1 = "";
			string uniqueId2 = "";
			string channelStr = "";

			// Returns both user objects (by Channel1 and Channel2 names) and both channels (by
			// Uniqueid1 and Uniqueid2) to "Up". The AstCall stays in _astCallsList; in this file
			// only ParseHangup removes calls.
			uniqueId1 = ExtractFromMsg(InStrs, "Uniqueid1: ");
			uniqueId2 = ExtractFromMsg(InStrs, "Uniqueid2: ");
			channelStr = ExtractFromMsg(InStrs, "Channel1: ");
			if ((nAstObjIdx = GetUserObjIndexByChannelName(channelStr)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.State = "Up";
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}
			channelStr = ExtractFromMsg(InStrs, "Channel2: ");
			if ((nAstObjIdx = GetUserObjIndexByChannelName(channelStr)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.State = "Up";
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}
			if ((nAstObjIdx = GetChannelObjIndexByUniqueID(uniqueId1)) != -1)
			{
				AstChannel channel1Call = _astChannelsList[nAstObjIdx];

				channel1Call.State = "Up";
				channel1Call.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				_astChannelsList[nAstObjIdx] = channel1Call;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, channel1Call));
			}
			if ((nAstObjIdx = GetChannelObjIndexByUniqueID(uniqueId2)) != -1)
			{
				AstChannel channel2Call = _astChannelsList[nAstObjIdx];

				channel2Call.State = "Up";
				channel2Call.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				_astChannelsList[nAstObjIdx] = channel2Call;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, channel2Call));
			}

		}

		private void ParseRename(string[] InStrs)
		{
			int nAstObjIdx = -1;
			string oldname = "", newname = "";
			string uniqueId;



			// The channel is found by its old name and renamed. Its UniqueID is replaced only when
			// the message carries a non-empty Uniqueid.
			if ((oldname = ExtractFromMsg(InStrs, "Oldname: ")) == "") // 1.4 compatibility
			{
				oldname = ExtractFromMsg(InStrs, "Channel: ");
			}

			newname = ExtractFromMsg(InStrs, "Newname: ");
			uniqueId = ExtractFromMsg(InStrs, "Uniqueid: ");


			if ((nAstObjIdx = GetChannelObjIndexByChannelID(oldname)) != -1)
			{
				AstChannel nAstCall = _astChannelsList[nAstObjIdx];

				nAstCall.ChannelID = newname;
				if (uniqueId != "")
				{
					nAstCall.UniqueID = uniqueId;
				}
				_astChannelsList[nAstObjIdx] = nAstCall;
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, nAstCall));
			}

			// A call whose Channel1 or Channel2 equals the old name is renamed on that side, using
			// the single index each lookup returns. No event is raised for calls.
			if ((nAstObjIdx = GetCallIndexByChannelName("Channel1", oldname)) != -1)
			{
				AstCall nAstCall = _astCallsList[nAstObjIdx];
				if (uniqueId != "")
				{
					nAstCall.UniqueID1 = uniqueId;
				}
				nAstCall.Channel1 = newname;
				_astCallsList[nAstObjIdx] = nAstCall;
			}
			if ((nAstObjIdx = GetCallIndexByChannelName("Channel2", oldname)) != -1)
			{
				AstCall nAstCall = _astCallsList[nAstObjIdx];
				if (uniqueId != "")
				{
					nAstCall.UniqueID2 = uniqueId;
				}
				nAstCall.Channel2 = newname;
				_astCallsList[nAstObjIdx] = nAstCall;
			}
		}

		private void ParseTransfer(string[] InStrs)
		{
			// Transfer messages change no state; the raw lines go straight to OnTransferEvent.
			OnTransferEvent(new RawMngrMsgEventArgs(InStrs));
		}

		private void ParseHangup(string[] InStrs)
		{
			int nAstObjIdx;
			string uniqueId = "";
			string channelStr = "";

			// The channel event and hangup event are raised with the final timestamp while the
			// channel is still in the list. RemoveAt comes last, so handlers can still find the
			// channel during both events.
			uniqueId = ExtractFromMsg(InStrs, "Uniqueid: ");
			channelStr = ExtractFromMsg(InStrs, "Channel: ");

			if ((nAstObjIdx = GetChannelObjIndexByUniqueID(uniqueId)) != -1)
			{
				AstChannel nAstCall = _astChannelsList[nAstObjIdx];

				nAstCall.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				OnAstChannelEvent(new AstChannelEventArgs(InStrs, nAstCall));
				OnHangupEvent(new AstChannelEventArgs(InStrs, nAstCall));
				_astChannelsList.RemoveAt(nAstObjIdx);
			}

			if ((nAstObjIdx = GetUserObjIndexByChannelName(channelStr)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				// The user object on the hung-up channel goes to "Idle".
				nAstObj.State = "Idle";
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}

			// A call is dropped when the hung-up channel is its Channel1 or its Channel2. The
			// second lookup runs after the first removal, so it searches the shortened list.
			if ((nAstObjIdx = GetCallIndexByChannelName("Channel1", channelStr)) != -1)
			{
				_astCallsList.RemoveAt(nAstObjIdx);
			}
			if ((nAstObjIdx = GetCallIndexByChannelName("Channel2", channelStr)) != -1)
			{
				_astCallsList.RemoveAt(nAstObjIdx);
			}

		}

		//// Cdr event handling

        private void ParseCDR(string[] InStrs)
        {
            // CDR fields are copied as raw strings without parsing, so numeric ones such as
            // Duration and BillableSeconds stay text for the handler to convert.
            CDR cdrEvent = new CDR();
            cdrEvent.Privilege = ExtractFromMsg(InStrs, "Privilege: ");
            cdrEvent.Timestamp = ExtractFromMsg(InStrs, "Timestamp: ");
            cdrEvent.AccountCode = ExtractFromMsg(InStrs, "AccountCode: ");
            cdrEvent.Source = ExtractFromMsg(InStrs, "Source: ");
            cdrEvent.Destination = ExtractFromMsg(InStrs, "Destination: ");
            cdrEvent.DestinationContext = ExtractFromMsg(InStrs, "DestinationContext: ");
            cdrEvent.CallerID = ExtractFromMsg(InStrs, "CallerID: ");
            cdrEvent.Channel = ExtractFromMsg(InStrs, "Channel: ");
            cdrEvent.DestinationChannel = ExtractFromMsg(InStrs, "DestinationChannel: ");
            cdrEvent.LastApplication = ExtractFromMsg(InStrs, "LastApplication: ");
            cdrEvent.LastData = ExtractFromMsg(InStrs, "LastData: ");
            cdrEvent.StartTime = ExtractFromMsg(InStrs, "StartTime: ");
            cdrEvent.AnswerTime = ExtractFromMsg(InStrs, "AnswerTime: ");
            cdrEvent.EndTime = ExtractFromMsg(InStrs, "EndTime: ");
            cdrEvent.Duration = ExtractFromMsg(InStrs, "Duration: ");
            cdrEvent.BillableSeconds = ExtractFromMsg(InStrs, "BillableSeconds: ");
            cdrEvent.Disposition = ExtractFromMsg(InStrs, "Disposition: ");
            cdrEvent.AMAFlags = ExtractFromMsg(InStrs, "AMAFlags: ");
            cdrEvent.UniqueID = ExtractFromMsg(InStrs, "UniqueID: ");
            cdrEvent.UserField = ExtractFromMsg(InStrs, "UserField: ");
            OnCDR_Event(new CDR_EventArgs(InStrs, cdrEvent));
        }

		//// Manager responses on queries parsing

		private void ParseMailboxCount(string[] InStrs)
		{
			string msgResponse = "";
			string nMbxStr = "";
			string nNewMsgStr = "";
			string nOldMsgStr = "";
			int nAstObjIdx;

			int nNewMsg = 0, nOldMsg = 0;

			msgResponse = ExtractFromMsg(InStrs, "Response: ");
			msgResponse.IndexOf("Success");

			nMbxStr = ExtractFromMsg(InStrs, "Mailbox: ");
			nNewMsgStr = ExtractFromMsg(InStrs, "NewMessages: ");
			nOldMsgStr = ExtractFromMsg(InStrs, "OldMessages: ");

			// int.TryParse leaves 0 when a count is missing or not a number. For example, an
			// absent NewMessages line reports 0 new messages.
			int.TryParse(nNewMsgStr, out nNewMsg);
			int.TryParse(nOldMsgStr, out nOldMsg);


			// The mailbox string is matched against user object names. When a match is found the
			// counts are stored on the object; the mailbox count event is raised either way.
			if ((nAstObjIdx = GetUserObjIndexByName(nMbxStr)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.NewVmail = nNewMsg;
				nAstObj.OldVmail = nOldMsg;
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}
			OnMbxCountEvent(new MbxCountEventArgs(nMbxStr, nNewMsg, nOldMsg));
		}

		//// Queues status parsing
		private void ParseQueueParams(string[] InStrs)
		{
			int nAstObjIdx;
			string queueName = "";

			// Upserts a queue keyed by name. Every parameter field is reassigned from this message
			// on both the update path and the insert path.
			queueName = ExtractFromMsg(InStrs, "Queue: ");
			AstQueue nAstQueue;
			if ((nAstObjIdx = GetQueueParamsIndexByName(queueName)) != -1)
			{
				nAstQueue = _astQueuesList[nAstObjIdx];
			}
			else
				nAstQueue = new AstQueue();

			nAstQueue.Queue = ExtractFromMsg(InStrs, "Queue: ");
			nAstQueue.Max = ExtractFromMsg(InStrs, "Max: ");
			nAstQueue.Calls = ExtractFromMsg(InStrs, "Calls: ");
			nAstQueue.Holdtime = ExtractFromMsg(InStrs, "Holdtime: ");
			nAstQueue.Completed = ExtractFromMsg(InStrs, "Completed: ");
			nAstQueue.Abandoned = ExtractFromMsg(InStrs, "Abandoned: ");
			nAstQueue.ServiceLevel = ExtractFromMsg(InStrs, "ServiceLevel: ");
			nAstQueue.ServicelevelPerf = ExtractFromMsg(InStrs, "ServicelevelPerf: ");
			nAstQueue.Weight = ExtractFromMsg(InStrs, "Weight: ");

			if (nAstObjIdx == -1)
			{
				_astQueuesList.Add(nAstQueue);
			}
			else
			{
				_astQueuesList[nAstObjIdx] = nAstQueue;
			}
			OnQueueParamsEvent(new QueueParamsEventArgs(InStrs, nAstQueue));
		}

		private void ParseQueueMember(string[] InStrs)
		{
			int nAstObjIdx;
			string location = "";
			string queueName = "";
			string strStatus = "";

			location = ExtractFromMsg(InStrs, "Location: ");
			queueName = ExtractFromMsg(InStrs, "Queue: ");
			AstQueueMember nAstMember;
			// Upserts a member keyed by queue and location together, so the same location in two
			// queues makes two entries.
			if ((nAstObjIdx = GetQueueMemberIndexByLocation(queueName, location)) != -1)
			{
				nAstMember = _astQueuesMembersList[nAstObjIdx];
			}
			else
				nAstMember = new AstQueueMember();


			nAstMember.Queue = ExtractFromMsg(InStrs, "Queue: ");
			nAstMember.Location = ExtractFromMsg(InStrs, "Location: ");
			nAstMember.Membership = ExtractFromMsg(InStrs, "Membership: ");
			nAstMember.Penalty = ExtractFromMsg(InStrs, "Penalty: ");
			nAstMember.CallsTaken = ExtractFromMsg(InStrs, "CallsTaken: ");
			nAstMember.LastCall = ExtractFromMsg(InStrs, "LastCall: ");

			// Status is replaced only when present, so a message without it keeps the member's
			// earlier status. QMStatus is the digit value of the first character: "1" has
			// character code 49, and 49 - 48 gives 1. Only the first character is used, so "12"
			// also gives 1.
			if ((strStatus = ExtractFromMsg(InStrs, "Status: ")) != "") // asterisk 1.4
			{
				nAstMember.Status = strStatus;
				nAstMember.QMStatus = (QueueMemberStatus)(nAstMember.Status[0] - 48);
			}
			nAstMember.Paused = ExtractFromMsg(InStrs, "Paused: ");

			if (nAstObjIdx == -1)
			{
				_astQueuesMembersList.Add(nAstMember);
			}
			else
			{
				_astQueuesMembersList[nAstObjIdx] = nAstMember;
			}
			OnQueueMemberEvent(new QueueMemberEventArgs(InStrs, nAstMember));

		}

		private void ParseQueueMemberStatus(string[] InStrs)
		{
			int nAstObjIdx;
			string location = "";
			string queueName = "";

			location = ExtractFromMsg(InStrs, "Location: ");
			queueName = ExtractFromMsg(InStrs, "Queue: ");
			AstQueueMember nAstMember;
			if ((nAstObjIdx = GetQueueMemberIndexByLocation(queueName, location)) != -1)
			{
				nAstMember = _astQueuesMembersList[nAstObjIdx];
			}
			else
				nAstMember = new AstQueueMember();


			nAstMember.Queue = ExtractFromMsg(InStrs, "Queue: ");
			nAstMember.Location = ExtractFromMsg(InStrs, "Location: ");
			nAstMember.Membership = ExtractFromMsg(InStrs, "Membership: ");
			nAstMember.Penalty = ExtractFromMsg(InStrs, "Penalty: ");
			nAstMember.CallsTaken = ExtractFromMsg(InStrs, "CallsTaken: ");
			nAstMember.LastCall = ExtractFromMsg(InStrs, "LastCall: ");
			// Unlike ParseQueueMember, Status is always overwritten here. An empty status clears
			// the text but leaves QMStatus as it was, because the conversion is skipped.
			nAstMember.Status = ExtractFromMsg(InStrs, "Status: ");
			if (nAstMember.Status != "") nAstMember.QMStatus = (QueueMemberStatus)(nAstMember.Status[0] - 48);
			nAstMember.Paused = ExtractFromMsg(InStrs, "Paused: ");

			if (nAstObjIdx != -1)
			{
				_astQueuesMembersList[nAstObjIdx] = nAstMember;
			}
			else
			{
				_astQueuesMembersList.Add(nAstMember);
			}
			OnQueueMemberEvent(new QueueMemberEventArgs(InStrs, nAstMember));
		}

		void ParseQueueStatusComplete(string[] InStrs)
		{

		}

		// Queue entry updates
		private void ParseQueueEntry(string[] InStrs)
		{
			int nAstObjIdx;
			string uniqueId = "";
			string eventStr = "";

			// Queue entries are keyed by Uniqueid. A message without one changes nothing and
			// raises no event.
			uniqueId = ExtractFromMsg(InStrs, "Uniqueid: ");
			eventStr = ExtractFromMsg(InStrs, "Event: ");
			if (uniqueId != "")
			{
				AstQueueEntry nAstEntry;
				if ((nAstObjIdx = GetQueueEntryIndexByUniqueId(uniqueId)) != -1)
				{
					nAstEntry = _astQueuesEntriesList[nAstObjIdx];
				}
				else
					nAstEntry = new AstQueueEntry();

				// A Leave for a known entry raises the event with the entry's stored values,
				// removes it, requests status through QueueGetStatus and returns before any field
				// would be updated.
				if (nAstObjIdx != -1 && eventStr == "Leave")
				{
					OnQueueEntryEvent(new QueueEntryEventArgs(InStrs, nAstEntry));
					_astQueuesEntriesList.RemoveAt(nAstObjIdx);
					QueueGetStatus();
					return;
				}

				nAstEntry.Queue = ExtractFromMsg(InStrs, "Queue: ");
				nAstEntry.Position = ExtractFromMsg(InStrs, "Position: ");
				nAstEntry.Count = ExtractFromMsg(InStrs, "Count: ");
				nAstEntry.Channel = ExtractFromMsg(InStrs, "Channel: ");
				nAstEntry.CallerID = ExtractFromMsg(InStrs, "CallerID: ");
				nAstEntry.CallerIDName = ExtractFromMsg(InStrs, "CallerIDName: ");
				nAstEntry.Wait = ExtractFromMsg(InStrs, "Wait: ");
				nAstEntry.Uniqueid = ExtractFromMsg(InStrs, "Uniqueid: ");

				if (nAstObjIdx == -1)
				{
					_astQueuesEntriesList.Add(nAstEntry);
				}
				else
				{
					_astQueuesEntriesList[nAstObjIdx] = nAstEntry;
				}
				OnQueueEntryEvent(new QueueEntryEventArgs(InStrs, nAstEntry));
				// A Join also calls QueueGetStatus, but only after the entry has been stored and
				// announced.
				if (eventStr == "Join")
				{
					QueueGetStatus();
				}

			}
		}

		private void ParseQueueMemberRemoved(string[] InStrs)
		{
			int nAstObjIdx, nAstAgentIdx;
			string location = "";
			string queueName = "";

			// Location falls back to MemberName when it is empty. The scan handles the first
			// member whose location and queue both match, removes it and returns, so at most one
			// entry is removed per message.
			location = ExtractFromMsg(InStrs, "Location: ");
			if (location.Length == 0)
				location = ExtractFromMsg(InStrs, "MemberName: ");
			queueName = ExtractFromMsg(InStrs, "Queue: ");
			for (nAstObjIdx = 0; nAstObjIdx < _astQueuesMembersList.Count; nAstObjIdx++)
			{
				if (_astQueuesMembersList[nAstObjIdx].Location == location && _astQueuesMembersList[nAstObjIdx].Queue == queueName)
				{
					// A location containing "local", in any case, marks an agent. The agent is
					// looked up as "Local/" plus the number that ExtractAgentNo takes from the
					// location, and is then logged off.
					if (location.IndexOf("local", StringComparison.CurrentCultureIgnoreCase) != -1)
					{ // Agent
						string strAgentNo = ExtractAgentNo(location);
						if (strAgentNo.Length > 0)
						{
							if ((nAstAgentIdx = GetAgentIndexByAgent("Local/" + strAgentNo)) != -1)
							{
								double dTime1, dTime2;
								AstAgent nAstAgent = _astAgentsList[nAstAgentIdx];

								if (nAstAgent.Site == null)
									nAstAgent.Site = AstMngrSiteName;
								nAstAgent.Loginchan = "";
								nAstAgent.TimeStamp = TimeNowToUnixTimeStamp();
								double dTime;
								// Logintime is the number of whole seconds between LoggedInTime
								// and now, with both read as numbers. For example, LoggedInTime
								// "1000" and a current stamp of "1090.7" give Math.Floor(90.7),
								// which is "90". Without LoggedInTime, Logintime is empty, and the
								// session Duration below then becomes 0.
								if (nAstAgent.LoggedInTime != null && nAstAgent.LoggedInTime.Length > 0)
								{
									dTime1 = System.Convert.ToDouble(nAstAgent.LoggedInTime);
									dTime2 = System.Convert.ToDouble(TimeNowToUnixTimeStamp());
									dTime = dTime2 - dTime1;
									nAstAgent.Logintime = Math.Floor(dTime).ToString();
								}
								else
									nAstAgent.Logintime = "";
								nAstAgent.Status = "CB_LOGGOFF";
								// An existing Reason is kept; only a missing or empty one defaults
								// to "AgentLogoff".
								if (nAstAgent.Reason == null || nAstAgent.Reason.Length == 0)
									nAstAgent.Reason = "AgentLogoff";

								_astAgentsList[nAstAgentIdx] = nAstAgent;

								OnAgentEvent(new AgentsEventArgs(InStrs, nAstAgent));

								// The session record spans from LoggedInTime to the logoff
								// TimeStamp. It takes CallsTaken from the queue member while that
								// member is still in the list, before the RemoveAt below. Empty
								// strings become 0, and other text goes through Convert.ToInt32.
								AstAgentSession agSessionRec = new AstAgentSession();

								agSessionRec.Site = nAstAgent.Site;
								agSessionRec.Agent = nAstAgent.Agent;
								agSessionRec.Queue = queueName;
								agSessionRec.Session = nAstAgent.Session;
								agSessionRec.Start = nAstAgent.LoggedInTime;
								agSessionRec.End = nAstAgent.TimeStamp;
								agSessionRec.CallsTaken = _astQueuesMembersList[nAstObjIdx].CallsTaken == "" ? 0 : Convert.ToInt32((_astQueuesMembersList[nAstObjIdx]).CallsTaken);
								agSessionRec.Duration = nAstAgent.Logintime == "" ? 0 : Convert.ToInt32(nAstAgent.Logintime, 10);
								agSessionRec.Reason = nAstAgent.Reason;
								OnAgentSessionEvent(new AgentSessionEventArgs(InStrs, agSessionRec));
							}
						}
					}
					// The member event carries the entry as stored, and only after that is the
					// entry removed.
					OnQueueMemberEvent(new QueueMemberEventArgs(InStrs, _astQueuesMembersList[nAstObjIdx]));
					_astQueuesMembersList.RemoveAt(nAstObjIdx);
					return;
				}
			}
		}

		private void ParseQueueMemberAdded(string[] InStrs)
		{
			// Always appends a new member built from this message and announces it.
			AstQueueMember nAstMember = new AstQueueMember();

			nAstMember.Queue = ExtractFromMsg(InStrs, "Queue: ");
			nAstMember.Location = ExtractFromMsg(InStrs, "Location: ");
			nAstMember.Membership = ExtractFromMsg(InStrs, "Membership: ");
			nAstMember.Penalty = ExtractFromMsg(InStrs, "Penalty: ");
			nAstMember.CallsTaken = ExtractFromMsg(InStrs, "CallsTaken: ");
			nAstMember.LastCall = ExtractFromMsg(InStrs, "LastCall: ");
			nAstMember.Status = ExtractFromMsg(InStrs, "Status: ");
			if (nAstMember.Status != "") nAstMember.QMStatus = (QueueMemberStatus)(nAstMember.Status[0] - 48);
			nAstMember.Paused = ExtractFromMsg(InStrs, "Paused: ");

			_astQueuesMembersList.Add(nAstMember);
			OnQueueMemberEvent(new QueueMemberEventArgs(InStrs, nAstMember));

			// On agent login the agent is looked up by the full Location string, whereas removal
			// looks it up as "Local/" plus the extracted number. The LoggedInTime set here is the
			// start that ParseQueueMemberRemoved subtracts from. The agent event receives a
			// one-element array holding an empty string in place of the message lines.
			if (nAstMember.Location.IndexOf("local", StringComparison.CurrentCultureIgnoreCase) != -1)
			{ // Agent login
				int nAstAgentIdx;
				if ((nAstAgentIdx = GetAgentIndexByAgent(nAstMember.Location)) != -1)
				{
					AstAgent nAstAgent = _astAgentsList[nAstAgentIdx];
					nAstAgent.LoggedInTime = TimeNowToUnixTimeStamp();
					nAstAgent.Status = "CB_LOGGIN";
					_astAgentsList[nAstAgentIdx] = nAstAgent;

					OnAgentEvent(new AgentsEventArgs(new string[] { "" }, nAstAgent));
				}
			}
		}

		//// New Exten event
		private void ParseNewExten(string[] InStrs)
		{
			int nAstObjIdx;
			string uniqueId = "";
			string str = "";

			// Only a channel already known by Uniqueid is updated. Each dialplan field is replaced
			// only when it is non-empty in this message, so earlier values survive partial
			// messages. The result is reported through OnNewExtenEvent, not OnAstChannelEvent.
			uniqueId = ExtractFromMsg(InStrs, "Uniqueid: ");
			if ((nAstObjIdx = GetChannelObjIndexByUniqueID(uniqueId)) != -1)
			{
				AstChannel nAstCall = _astChannelsList[nAstObjIdx];

				if ((str = ExtractFromMsg(InStrs, "Context: ")) != "")
				{
					nAstCall.Context = str;
				}
				if ((str = ExtractFromMsg(InStrs, "Extension: ")) != "")
				{
					nAstCall.Extension = str;
				}
				if ((str = ExtractFromMsg(InStrs, "Priority: ")) != "")
				{
					nAstCall.Priority = str;
				}
				if ((str = ExtractFromMsg(InStrs, "Application: ")) != "")
				{
					nAstCall.Application = str;
				}
				if ((str = ExtractFromMsg(InStrs, "AppData: ")) != "")
				{
					nAstCall.AppData = str;
				}
				if ((str = ExtractFromMsg(InStrs, "Context: ")) != "")
				{
					nAstCall.Context = str;
				}
				nAstCall.TimeStamp = ExtractFromMsg(InStrs, "Timestamp: ");
				_astChannelsList[nAstObjIdx] = nAstCall;
				OnNewExtenEvent(new AstChannelEventArgs(InStrs, nAstCall));
			}
		}

		//// Peer registered
		void ParseRegistry(string[] InStrs)
		{
			int nAstObjIdx;
			string chDriver;
			string domain;


			// A registration is matched to a user object by channel driver and domain through
			// GetUserObjIndexByTypeAndIP, and a matching object is marked "Registered". With no
			// match, nothing changes and no event is raised.
			chDriver = ExtractFromMsg(InStrs, "ChannelDriver: ");
			domain = ExtractFromMsg(InStrs, "Domain: ");
			if ((nAstObjIdx = GetUserObjIndexByTypeAndIP(chDriver, domain)) != -1)
			{
				AstUsersObject nAstObj;

				nAstObj = _astObjList[nAstObjIdx];
				nAstObj.State = "Registered";
				_astObjList[nAstObjIdx] = nAstObj;
				OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, nAstObj));
			}

		}
    }
}
