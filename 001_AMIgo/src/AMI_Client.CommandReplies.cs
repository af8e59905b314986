/*
 * Interprets finished replies from the Asterisk manager connection, each handed in as an array of
 * CRLF-split lines. ParseConfigFile uses the file name carried in the ActionID to pick a branch.
 * AMIgoConfigParser fills that file's list of dictionaries, and the values are then merged into
 * the shared object, queue, agent and conference lists before events are raised. ParseCommand
 * reads the CLI command from the third line and branches on it. Several branches chain the login
 * sequence: a version reply calls ChannelsGetTypes, channel types lead to DoAutoGetConfig or the
 * logged state, the Local database reply calls ConfigGetVoicemail, and voicemail.conf ends
 * auto-login. A nested licence provider decides at load time whether a runtime or design-time
 * licence is returned and shows a trial dialog.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace AMIgo
{
	/// <summary>
	/// Main manager client class
	/// </summary>
	public partial class AMI_Client : System.ComponentModel.Component
	{
		#region Command Parsers
		/// <summary>
		/// Called when a commaand has been completed
		/// </summary>
		/// <param name="InStrs">
		/// Array of CRLF delimited strings
		/// </param>
		private void ParseConfigFile(string[] InStrs)
		{
			// The ActionID value is split on ": " and the second piece names the file, so a value
			// such as "X: users.conf" selects the users.conf branch; with no ": " in it, nothing
			// is parsed.
			string actionId = ExtractFromMsg(InStrs, "ActionID: ");
			string[] stringdelim = actionId.Split(new string[] { ": " }, StringSplitOptions.RemoveEmptyEntries);
			if (stringdelim.Length > 1)
			{
				// Each line is cut in place after its first colon and trimmed, so "A: b=c" becomes
				// "b=c" before parsing; lines without a colon stay as they are, and the caller's
				// array is changed.
				for (int i = 0; i < InStrs.Length; i++)
				{
					int index = InStrs[i].IndexOf(":");
					if (index != -1) InStrs[i] = InStrs[i].Substring(index + 1, InStrs[i].Length - (index + 1)).Trim();
				}
				if (stringdelim[1] == "users.conf")
				{
					// These locals are reused for every section; TryGetValue resets a local to
					// null when its key is missing, so no value carries over from the previous
					// user.
					string category = "", username="", zapchan = "", hassip="", hasiax="", label="", fullname="", email="",  context="",
						channeltype = "", iaxcontext = "", sipcontext = "", trunkstyle = "";

					// The parser fills _UsersConfigList through the ref argument; the code below
					// reads each entry as one section whose name is stored under "Category".
					new AMIgoConfigParser(InStrs, ref _UsersConfigList, "users.conf", false);
					if (_UsersConfigList.Count > 0)
						OnConfigFileReadEvent(new ConfigFileReadEventArgs("users.conf", _UsersConfigList, 0));

					for (int i = 0; i < _UsersConfigList.Count; i++)
					{
						// The "general" section holds defaults, not a user, so only the other
						// sections are matched against channel objects.
						_UsersConfigList[i].TryGetValue("Category", out category);
						if (category != null && category != "general")
						{
							_UsersConfigList[i].TryGetValue("username", out username);
							_UsersConfigList[i].TryGetValue("callgroup", out iaxcontext);
							_UsersConfigList[i].TryGetValue("context", out context);
							_UsersConfigList[i].TryGetValue("email", out email);
							_UsersConfigList[i].TryGetValue("group", out fullname);
							_UsersConfigList[i].TryGetValue("hassip", out hassip);
							_UsersConfigList[i].TryGetValue("hasiax", out hasiax);
							_UsersConfigList[i].TryGetValue("label", out label);
							_UsersConfigList[i].TryGetValue("zapchan", out zapchan);
							_UsersConfigList[i].TryGetValue("trunkstyle", out trunkstyle);
							channeltype = "";
							// The channel type starts as DAHDI or Zap, depending on which driver
							// was found. A section without zapchan becomes SIP when hassip is
							// "yes" and IAX otherwise, so hassip "no" with no zapchan gives "IAX".
							channeltype = _HasDAHDI ? "DAHDI" : "Zap";
							if (zapchan == null)channeltype = (hassip == "yes") ? "SIP" : "IAX";
							{
								// This is a linear scan and only the first match is updated. Zap
								// or DAHDI objects are matched on zapchan, and the others are
								// matched on the section name.
								for (int ii = 0; ii < _astObjList.Count; ii++)
								{
									if (_astObjList[ii].ChannelType == channeltype)
									 if (((channeltype == "Zap" || channeltype == "DAHDI") && _astObjList[ii].ObjName == zapchan) || ((channeltype != "Zap" && channeltype != "DAHDI") && _astObjList[ii].ObjName == category))
									{
										_astObjList[ii].UserDictionary = _UsersConfigList[i];
										// Context and LineUserName are only filled when still
										// null, so values already on the object win over
										// users.conf; label is reused here to hold the fullname
										// value.
										if (_astObjList[ii].Context == null && context != null) { _astObjList[ii].Context = context; }
										if (_astObjList[ii].LineUserName == null && _UsersConfigList[i].TryGetValue("fullname", out label)) { _astObjList[ii].LineUserName = label; }
										if (channeltype == "Zap" || channeltype == "DAHDI") { if (username != null && username != "") _astObjList[ii].ZapAliasName = username; }
										// Both paths leave the scan after the first match;
										// TrunkStyle is only written when the section gives a
										// non-empty value.
										if (string.IsNullOrEmpty(trunkstyle)) break;
										else _astObjList[ii].TrunkStyle = trunkstyle;
										break;
									}
								}
							}
						}
					}
					ExtensionsGetStatus();// this will order update of masq, monitor etc.
				}
				else if (stringdelim[1] == "queues.conf")
				{
					string fullname = "", queue = "";
					// Every queue section that has a fullname key renames each queue in
					// AstQueuesList whose Queue equals the section name. There is no break, so
					// duplicates are all renamed and each one raises its own event.
					new AMIgoConfigParser(InStrs, ref _QueuesConfigList, "queues.conf", false);
					for (int i = 0; i < _QueuesConfigList.Count; i++)
					{
						if (_QueuesConfigList[i].TryGetValue("Category", out queue))
						if (_QueuesConfigList[i].TryGetValue("fullname", out fullname))
						 {
							 AstQueue Queue;
							 for (int j = 0; j < AstQueuesList.Count; j++)
							{
								if (AstQueuesList[j].Queue == queue )
								{
									Queue = AstQueuesList[j];
									Queue.QueueName = fullname;
									// The changed copy is written back at index j so the list
									// holds the renamed entry.
									AstQueuesList[j] = Queue;
									OnQueueParamsEvent(new QueueParamsEventArgs(InStrs, Queue));
								}
							}
						}
					}
					// The file event follows the merge and is skipped when no sections were
					// parsed.
					if (_QueuesConfigList.Count > 0)
						OnConfigFileReadEvent(new ConfigFileReadEventArgs("queues.conf", _QueuesConfigList, 0));
				}
				else if (stringdelim[1] == "voicemail.conf")
				{
					new AMIgoConfigParser(InStrs, ref _VoicemailConfigList, "voicemail.conf", false);
					// The agent merge needs _AgentsConfigList to exist already, built either from
					// agents.conf or from the "database show Local" reply. Without it, only the
					// auto-login step below runs.
					if (_VoicemailConfigList != null && _AgentsConfigList != null)
					{
						int IndexOfVoice = -1, IndexOfAgentList = -1;
						string Password = "", fullname = "", email="";
						if ((IndexOfVoice = GetDicoIndexInList(_VoicemailConfigList, "agents")) != -1)
						{
							// Each key in the [agents] section other than FileName and Category is
							// an agent number. Its value is comma-separated password, name and
							// optional email, so "pw,Agent One" gives AgentPassword "pw" and
							// AgentName "Agent One".
							foreach(KeyValuePair<string, string> keyvalue in _VoicemailConfigList[IndexOfVoice])
							{
								if (keyvalue.Key != "FileName" && keyvalue.Key != "Category")
								{
									stringdelim = keyvalue.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
									// Nothing is stored unless the agent number already has an
									// entry in _AgentsConfigList and the value has at least two
									// fields. Existing keys are never overwritten; Password only
									// serves as a throwaway out value.
									if ((IndexOfAgentList = GetDicoIndexInList(_AgentsConfigList, keyvalue.Key)) != -1)
									if (stringdelim.Length > 1)
									{
										if (!_AgentsConfigList[IndexOfAgentList].TryGetValue("AgentPassword", out Password))
											_AgentsConfigList[IndexOfAgentList].Add("AgentPassword", stringdelim[0]);
										if (!_AgentsConfigList[IndexOfAgentList].TryGetValue("AgentName", out Password))
											_AgentsConfigList[IndexOfAgentList].Add("AgentName", stringdelim[1]);
										if (stringdelim.Length > 2)
										{
											if (!_AgentsConfigList[IndexOfAgentList].TryGetValue("AgentEmail", out Password))
												_AgentsConfigList[IndexOfAgentList].Add("AgentEmail", stringdelim[2]);
										}
										// this also updates AstAgentsList - if exists
										if ((IndexOfAgentList = GetAgentIndexByAgent(GetAgentChannelNameFromAgentNo(keyvalue.Key))) != -1)
										{
											// The updated copy is stored back so _astAgentsList
											// shows the new name.
											AstAgent Agent = _astAgentsList[IndexOfAgentList];
											Agent.AgentName = stringdelim[1];
											_astAgentsList[IndexOfAgentList] = Agent;
										}
									}
								}
							}
						}
						// Raised as an agents.conf event because the merged result lives in the
						// agents list; it fires whenever both lists exist, even without an agents
						// section.
						OnConfigFileReadEvent(new ConfigFileReadEventArgs("agents.conf", _AgentsConfigList, 0));
					}
					// This is the last step of auto-login. _autoLoginDone makes it run once, so
					// later reads of voicemail.conf do not raise the logged events again.
					if (AutoLogin && !_autoLoginDone)
					{
						_autoLoginDone = true;
						State = AMI_ClientState.LOGGED;
						OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.READY, "Logged"));
						OnCmdResultEvent(new CmdResultEventArgs("AutoLogin", 0, "Message: Completed successfully. Ready.\r\n"));
					}
				}
				else if (stringdelim[1] == "agents.conf")
				{
					// agents.conf is only stored here; its entries get names and passwords when
					// voicemail.conf is read afterwards.
					new AMIgoConfigParser(InStrs, ref _AgentsConfigList, "agents.conf", false);
				}
				else if (stringdelim[1] == "meetme.conf")
				{
					string ConfNo = "";
					new AMIgoConfigParser(InStrs, ref _ConferencesConfigList, "meetme.conf", false);
					// The conference list is rebuilt on each read. The "general" and "rooms"
					// sections are skipped, and ConfNo is reused to fetch ConfName.
					_astConferencesList.Clear();
					for (int conf = 0; conf < _ConferencesConfigList.Count; conf++)
					{
						if (_ConferencesConfigList[conf].TryGetValue("Category", out ConfNo) && ConfNo != "general" && ConfNo != "rooms")
						{
							AstConference astconf = new AstConference();
							astconf.ConfNo = ConfNo;
							if (_ConferencesConfigList[conf].TryGetValue("ConfName", out ConfNo))
							{ 
								astconf.ConfName = ConfNo;
							}
							_astConferencesList.Add(astconf);
						}
					}
					if (_ConferencesConfigList.Count > 0)
						OnConfigFileReadEvent(new ConfigFileReadEventArgs("meetme.conf", _ConferencesConfigList, 0));
				}
				else if (stringdelim[1] == "extensions.conf")
				{
					// Unlike the other files, this event is raised even when no sections were
					// parsed.
					new AMIgoConfigParser(InStrs, ref _ExtensionsConfigList, "extensions.conf", false);
					OnConfigFileReadEvent(new ConfigFileReadEventArgs("extensions.conf", _ExtensionsConfigList, 0));
				}
				else if (stringdelim[1] == "guipreferences.conf")
				{
					new AMIgoConfigParser(InStrs, ref _GuiPreferencesConfigList, "guipreferences.conf", false);
					if (_GuiPreferencesConfigList.Count > 0)
					{
						string dialplan = "";

						OnConfigFileReadEvent(new ConfigFileReadEventArgs("guipreferences.conf", _GuiPreferencesConfigList, 0));
						// Only the first parsed section is checked for default_dialplan.
						if (_GuiPreferencesConfigList[0].TryGetValue("default_dialplan", out dialplan))
							_DefaultDialPlan = dialplan;
					}
				}
			}
		}


		/// <summary>
		/// ParseCommand, called when an response has been completed
		/// </summary>
		/// <param name="InStrs">
		/// Array of CRLF delimited strings
		/// </param>
		private void ParseCommand(string[] InStrs)
		{
			int i = 0, j = 0, index;
			string command = "", data = "";

			// A reply whose third line has no ActionID is passed on raw and no command parsing is
			// done.
			if (InStrs.Length > 2 && InStrs[2].IndexOf("ActionID:") == -1)
			{
				// this is a response to a command without an ActionID. 
				OnRawMngrMsgEvent(new RawMngrMsgEventArgs(InStrs));
				return;
			}
			if (InStrs.Length > 2)
			{
				// Split without removing empties, the third piece of the ActionID line is the CLI
				// command, so "ActionID: X: core show help" yields "core show help"; the command
				// output starts at line index 3.
				string[] stringdelim = InStrs[2].Split(new string[] { ": " }, StringSplitOptions.None);
				if (stringdelim.Length > 2)
				{
					command = stringdelim[2].Trim();
					// The raw output of every such command is raised before the command-specific
					// branch runs.
					OnCommandOutputEvent(new CmdResultEventArgs(command, 0, string.Join("\r\n", InStrs, 3, InStrs.Length - 3)));
					if (command == "show version" || command == "core show version")
					{
						if(InStrs.Length > 3)
						{
							// When the server rejects one spelling, the other spelling of the
							// version command is sent and this reply is dropped, so
							// ChannelsGetTypes waits for the retry.
							if (InStrs[3].IndexOf("No such command") != -1)
							{
								if (command.IndexOf("core", StringComparison.CurrentCultureIgnoreCase) != -1)
									CLI_SendCommand("show version");
								else
									CLI_SendCommand("core show version");
								return;
							}
							else
							{
								// The second word of a line starting with "Asterisk" holds the
								// version. Its text from the character before the first dot is
								// parsed, with dashes turned into dots.
								string[] mystrs = InStrs[3].Split(new char[] { ' ' }, StringSplitOptions.None);
								if ((mystrs.Length > 1) && (mystrs[0].IndexOf("Asterisk") != -1) && (mystrs[1].Length > 4))
								{
									if ((index = mystrs[1].IndexOf(".")) > 0)
									{
										mystrs[1] = mystrs[1].Replace('-', '.');
										string checkstr = mystrs[1].Substring(index-1, mystrs[1].Length - (index-1));
										string[] res = checkstr.Split(new char[] { '.' }, StringSplitOptions.None);
										try
										{
											// For "1.8.0-rc1" the first dot is at 1 and the text
											// becomes "1.8.0.rc1", which Version rejects; the
											// catch then keeps the five characters "1.8.0".
											_AsteriskVersion = new Version(mystrs[1].Substring(index-1, mystrs[1].Length - (index-1)));
										}
										catch (Exception )
										{
											_AsteriskVersion = new Version(mystrs[1].Substring(index-1, 5));
										}
										_AsteriskVersionFullString = InStrs[3];
										OnVersionEvent(new VersionEventArgs(_AsteriskVersion, _AsteriskVersion.Major, _AsteriskVersion.Minor));
									}
								}
							}
							// Channel types are requested next whether or not a version was
							// parsed, which moves the login sequence on.
							ChannelsGetTypes();
						}
					}
					else if (command == "core show channeltypes" || command == "show channeltypes")
					{
						// All driver flags are cleared and then set from the first word of each
						// row. Rows start at index 4, and the final line is left out.
						_HasAgent = false; _HasIAX2 = false; _HasLocal = false; _HasSIP = false; _HasZAP = false; _HasDAHDI = false;
						for (i = 4; i < InStrs.Length - 1; i++)
						{
							stringdelim = InStrs[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
							if (stringdelim[0] == "Agent")
								_HasAgent = true;
							else if (stringdelim[0] == "IAX2")
								_HasIAX2 = true;
							else if (stringdelim[0] == "Local")
								_HasLocal = true;
							else if (stringdelim[0] == "SIP")
								_HasSIP = true;
							else if ((stringdelim[0] == "Zap"))
								_HasZAP = true;
							else if ((stringdelim[0] == "DAHDI"))
								_HasDAHDI = true;
						}
						// With AutoGetConfig and login still pending, the config files are fetched
						// and login finishes later; otherwise the client is marked logged here.
						if (AutoGetConfig && !_autoLoginDone)
						{
							DoAutoGetConfig();// get configs from users and queues
						}
						else
						{
							_autoLoginDone = true;
							State = AMI_ClientState.LOGGED;
							OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.READY, "Logged"));// sets stage to Settings.Logged state
						}
					}
					else if ((command.Length >= 16 && command.Substring(0, 16) == "zap show channel") || (command.Length >= 18 && command.Substring(0, 18) == "dahdi show channel"))
					{
						if(InStrs.Length > 3)
						if (InStrs[3].IndexOf("not found") != -1)
						{
							OnErrorEvent(new StringMsgEventArgs(InStrs[3]));
							return;
						}
						for (i = 3; i < InStrs.Length - 1; i++) data += InStrs[i] + "\r\n";
						OnPeerDetailsEvent(new StringMsgEventArgs(data));
					}
					else if ((command.Length >= 12 && command.Substring(0, 12) == "show channel") || (command.Length >= 17 && command.Substring(0, 17) == "core show channel"))
					{
						for (i = 3; i < InStrs.Length; i++)
						{
							string[] parts = InStrs[i].Split(new string[] { ": " }, StringSplitOptions.None);
							// Each line keeps its trimmed key and the piece after the first ": ";
							// lines without ": " keep only the trimmed text.
							data += parts[0].Trim() + ((parts.Length > 1) ? (": " + parts[1] + "\r\n") : "\r\n");
						}
						OnChannelDetailsEvent(new StringMsgEventArgs(data));
					}
					else if ((index = command.IndexOf("iax2 show peer")) != -1)
					{
						
						if (InStrs.Length > 3)
						if (InStrs[3].IndexOf("not found") != -1)
						{
							OnErrorEvent(new StringMsgEventArgs(InStrs[3]));
							return;
						}
						for (i = 3; i < InStrs.Length - 1; i++) data += InStrs[i] + "\r\n";
						if (InStrs.Length <= 3)
						{
							// When the reply carries no body lines, the text is filled through two
							// ReadStrings calls instead.
							ReadStrings(ref data);
							ReadStrings(ref data);
						}
						OnPeerDetailsEvent(new StringMsgEventArgs(data));
					}
					else if (command == "help" || command == "core show help")
					{
						// At least five lines are needed to reach the first command row at index
						// 4.
						if (InStrs.Length < 5)
						{
							OnErrorEvent(new StringMsgEventArgs("Error retreiving CLI commands"));
							return;
						}
						int count = 0;
						string str = "";
						// The array has one slot per row from index 4 to the second-last line.
						// Excluded dialplan rows leave null slots at the end, and count gives the
						// filled slots.
						string[] Cmndlist = new string[InStrs.Length - 5];
						_HasZAP = false; _HasDAHDI = false;
						for (i = 4; i < InStrs.Length - 1; i++)
						{
							stringdelim = InStrs[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
							str = "";
							for (j = 0; j < stringdelim.Length; j++)
							{
								// Words are kept until one starts below 'a' (upper case, digit or
								// sign), which drops the description. For example, "core show help
								// Display help" gives "core show help " with a trailing space.
								if (stringdelim[j][0] < 'a') break;
								str += stringdelim[j] + " ";
							}
							if ((str.IndexOf("dialplan add", StringComparison.CurrentCultureIgnoreCase) == -1) &&
								(str.IndexOf("dialplan remove", StringComparison.CurrentCultureIgnoreCase) == -1) &&
								(str.IndexOf("dialplan save", StringComparison.CurrentCultureIgnoreCase) == -1))
							{
								Cmndlist[count++] = str;
								// Zap and DAHDI support is also inferred here from the listed
								// command names, replacing the values set by the channel-types
								// reply.
								if(str.IndexOf("zap show") != -1) _HasZAP = true;
								else if(str.IndexOf("dahdi show") != -1) _HasDAHDI = true;
							}
						}
						OnCommandListEvent(new RawMngrMsgEventArgs(Cmndlist));
						OnCmdResultEvent(new CmdResultEventArgs("CLI Commands", 0, "Message: " + count.ToString() + " CLI commands\r\n"));
					}
					else if (command == "show modules" || command == "module show")
					{
						if (InStrs.Length > 6)
						{
							if (_ModulesList == null)
								_ModulesList = new List<string>();
							else _ModulesList.Clear();
							// Rows run from index 4 to the third-last line, which is InStrs.Length
							// - 6 rows, so each slot is filled after sorting; the same number is
							// reported as the module count.
							string[] _Mods = new string[InStrs.Length - 6];
							for (i = 4; i < InStrs.Length-2; i++)
							{
								stringdelim = InStrs[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
								if (stringdelim[0].Length > 0) 
									_ModulesList.Add(stringdelim[0]);
							}
							_ModulesList.Sort();
							for (i = 0; i < _ModulesList.Count; i++) _Mods[i] = _ModulesList[i];
							OnModuleListEvent(new RawMngrMsgEventArgs(_Mods));
							OnCmdResultEvent(new CmdResultEventArgs("Show Modules", 0, "Message: " + (InStrs.Length - 6).ToString() + " Modules loaded\r\n"));
						}
					}
					else if (command == "voicemail show users" || (command == "show voicemail users" && InStrs.Length > 6))
					{
						if (InStrs.Length > 6)
						{
							string stuff = "", agentno = "";
							_astVoicemailList.Clear();
							for (i = 4; i < InStrs.Length - 1; i++)
							{
								// Columns are split on double spaces, so single spaces inside a
								// name survive. For example, "default  1001  Some Name  0" gives
								// four columns.
								stringdelim = InStrs[i].Split(new string[] { "  " }, StringSplitOptions.RemoveEmptyEntries);
								if (stringdelim.Length > 2)
								{
									if (stringdelim[0].IndexOf("default", StringComparison.CurrentCultureIgnoreCase) != -1)
									{
										// For a "default" mailbox, the object whose ObjName equals
										// the mailbox number gets the name, if it has none, and
										// the new-message count from the last column.
										AddMailboxToList(stringdelim);
										for (j = 0; j < _astObjList.Count; j++)
										{
											if (stringdelim[1] == _astObjList[j].ObjName)
											{
												AstUsersObject AstObj = _astObjList[j];
												if (stringdelim.Length > 3)
												if (AstObj.LineUserName == null)
													AstObj.LineUserName = stringdelim[2].Trim();
												if (stringdelim[stringdelim.Length - 1] != "")
													AstObj.NewVmail = Convert.ToInt32(stringdelim[stringdelim.Length - 1]);
												_astObjList[j] = AstObj;
											}
										}
									}
									else if (stringdelim[0].IndexOf("agents", StringComparison.CurrentCultureIgnoreCase) != -1)
									if (stringdelim.Length > 1)
									{
										AddMailboxToList(stringdelim);
										agentno = stringdelim[1].Trim();
										for (j = 0; j < _astAgentsList.Count; j++)
										{
											// Agents from the "agents" context are matched as
											// "Local/" plus the mailbox number. An agent event is
											// raised for each match even when no name was read.
											string Agent = "Local/" + agentno;
											if (_astAgentsList[j].Agent == Agent)
											{
												AstAgent agent = _astAgentsList[j];
												if (stringdelim.Length > 3)
												{
													agent.AgentName = stringdelim[2].Trim();
													if (agent.AgentName != "")
													{
														SetQueueMemberName(Agent, agent.AgentName);
													}
													_astAgentsList[j] = agent;
												}
												OnAgentEvent(new AgentsEventArgs(InStrs, _astAgentsList[j]));

											}
										}
									}
								}
							}
						}
						// When TestVersion(1, 4) returns false, auto-login completes here instead
						// of after voicemail.conf.
						if (!TestVersion(1, 4) && AutoLogin && !_autoLoginDone)
						{
							_autoLoginDone = true;
							State = AMI_ClientState.LOGGED;
							OnStateChangeEvent(new StateChangeEventArgs(AMI_ClientState.READY, "Logged"));
						}
					}
					else if (command == "database show Local")
					{
						AstAgent agent;
						if (_AgentsConfigList == null) _AgentsConfigList = new List<Dictionary<string, string>>();
						for (i = 3; i < InStrs.Length - 1; i++)
						{
							// Rows containing " result" are skipped as the summary line. Every
							// other row has a key like "/Local/1001" and a value of "!"-separated
							// fields.
							if (InStrs[i].IndexOf(" result", StringComparison.CurrentCultureIgnoreCase) == -1)
							{
								string[] strschannel = InStrs[i].Split(new string[] { ": " }, StringSplitOptions.RemoveEmptyEntries);
								string[] strs = strschannel[0].Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
								string[] strdbvalues = strschannel[1].Split(new string[] { "!" }, StringSplitOptions.None);
								// With empty pieces removed, "/Local/1001 " splits into "Local"
								// and "1001 ", so the trimmed second piece is the agent number.
								string AgentNo = strs[1].Trim();
								if ((index = GetAgentIndexByAgent("Local/" + AgentNo)) == -1)
									agent = new AstAgent();
								else
									agent = _astAgentsList[index];

								// parse the DB entry
								AgentNo = strs[1].Trim();
								agent.Agent = "Local/" + AgentNo;
								agent.AgentType = AgentTypes.Local;
								// The fields are, in order, login channel, login time, default
								// callback location, queues or conferences and group number; any
								// field after the first may be absent.
								agent.Loginchan = strdbvalues[0].Trim(); //in Channel, also used by ast queues
								// An agent counts as logged in by callback only when a channel is
								// present and is not "n/a" or "OFF".
								if (agent.Loginchan != null && agent.Loginchan != "" && agent.Loginchan != "n/a" && agent.Loginchan != "OFF")
									agent.Status = "CB_LOGGIN";
								else
									agent.Status = "Unavailable";
								if (strdbvalues.Length > 1)
								{
									agent.LoggedInTime = strdbvalues[1].Trim();
									agent.Session = agent.LoggedInTime;
								}
								if (strdbvalues.Length > 2)
								{
									agent.DefaultCallbackLocation = strdbvalues[2].Trim();
								}
								if (strdbvalues.Length > 3)
									agent.MemberOfQueuesConfs = strdbvalues[3].Trim();
								if (strdbvalues.Length > 4)
								{
									agent.AgentGroupNo = strdbvalues[4].Trim();
								}
								// A config entry tagged FileName "AstDB" is added only for agent
								// numbers not yet listed, so entries read from agents.conf are
								// kept.
								if (GetDicoIndexInList(_AgentsConfigList, AgentNo) == -1)
								{
									Dictionary<string, string> AgentDeviceDictionary = new Dictionary<string, string>();
									AgentDeviceDictionary.Add("FileName", "AstDB");
									AgentDeviceDictionary.Add("Category", AgentNo);
									AgentDeviceDictionary.Add("AgentNo", AgentNo);
									AgentDeviceDictionary.Add("AgentType", "Local");
									if (agent.DefaultCallbackLocation != null)	AgentDeviceDictionary.Add("DefaultCallbackLocation", agent.DefaultCallbackLocation);
									if (agent.MemberOfQueuesConfs != null)	AgentDeviceDictionary.Add("MemberOfQueuesConfs", agent.MemberOfQueuesConfs);
									if (agent.AgentGroupNo != null)	AgentDeviceDictionary.Add("AgentGroupNo", agent.AgentGroupNo);
									_AgentsConfigList.Add(AgentDeviceDictionary);
								}

								// Known agents are replaced at their index and new ones are
								// appended, so repeating the command does not duplicate agents.
								if (index == -1)
									_astAgentsList.Add(agent);
								else _astAgentsList[index] = agent;
								OnAgentEvent(new AgentsEventArgs(InStrs, agent));
							}
						}
						// Voicemail config is requested next; its [agents] section supplies the
						// names and passwords for these agents.
						ConfigGetVoicemail();
					}
					else if (command.IndexOf("dialplan show") != -1)
					{
						// The list matching the keyword in the command is emptied so that only
						// this reply's contexts remain.
						if (command.IndexOf("applications") != -1)
						{
							if (_DialplanApplicationsList == null) _DialplanApplicationsList = new List<string>(); else _DialplanApplicationsList.Clear();
						}
						else if (command.IndexOf("conferences") != -1)
						{
							if (_DialplanConferencesList == null) _DialplanConferencesList = new List<string>(); else _DialplanConferencesList.Clear();
						}
						else if (command.IndexOf("voicemenus") != -1)
						{
							if (_DialplanVoiceMenusList == null) _DialplanVoiceMenusList = new List<string>(); else _DialplanVoiceMenusList.Clear();
						}
						else if (command.IndexOf("queues") != -1)
						{
							if (_DialplanQueuesList == null) _DialplanQueuesList = new List<string>(); else _DialplanQueuesList.Clear();
						 }
						string current = "";
						for (i = 4; i < InStrs.Length; i++)
						{
							string[] strs = InStrs[i].Split(new string[] { "=>" }, StringSplitOptions.RemoveEmptyEntries);
							if (strs.Length > 1)
							{
								// The left side of "=>" is the extension, with quotes removed. For
								// example, "'600' => 1. NoOp(Sales)" gives "600", and the NoOp
								// text "Sales" becomes its label.
								string dp = strs[0].Trim().Replace("\'", ""), noop = "";
								int indexexteninorderstart, indexexteninorderend;

								if ((indexexteninorderstart = strs[1].IndexOf("noop(", StringComparison.CurrentCultureIgnoreCase)) != -1)
								{
									if ((indexexteninorderend = strs[1].IndexOf(")", StringComparison.CurrentCultureIgnoreCase)) != -1)
									{
										// corresponds to deployed context
										if (strs[0].IndexOf("_") == -1)
											noop = strs[1].Substring(indexexteninorderstart + 5, indexexteninorderend - indexexteninorderstart - 5);
									}
								}
								// Only the first line of each extension is used, since later
								// priorities repeat the name. One-character names and pattern
								// extensions containing "_" are left out.
								if (dp != current && dp.Length > 1)
								if (strs[0].IndexOf("_") == -1)
								{
									if (command.IndexOf("applications") != -1)
									{
										// Entries are stored as name and label joined by a dash,
										// such as "600-Sales", or the bare name when there is no
										// NoOp.
										_DialplanApplicationsList.Add(dp + ((noop.Length > 0) ? ("-" + noop) : ""));
									}
									else if (command.IndexOf("conferences") != -1)
									{
										string Options = "";
										_DialplanConferencesList.Add(dp + ((noop.Length > 0) ? ("-" + noop) : ""));
										if ((index = GetDicoIndexInList(_ConferencesConfigList, dp)) != -1)
										{
											string[] splitarray = null;
											// The application's arguments are split on "|" or ","
											// (a comma split replaces a bar split). The second
											// argument up to ")" is stored as Options;
											// "MeetMe(600,Mi)" gives "Mi".
											if (strs[1].IndexOf("|") != -1)
											{
												splitarray = strs[1].Split(new char[] { '|' }, StringSplitOptions.None);
											}
											if (strs[1].IndexOf(",") != -1)
											{
												splitarray = strs[1].Split(new char[] { ',' }, StringSplitOptions.None);
											}
											if (splitarray != null)
											{
												if ((j = splitarray[1].IndexOf(")")) != -1)
												if (_ConferencesConfigList[index].TryGetValue("Options", out Options))
													_ConferencesConfigList[index]["Options"] = splitarray[1].Substring(0, j);
												else
													_ConferencesConfigList[index].Add("Options", splitarray[1].Substring(0, j));
											}
										}
									}
									else if (command.IndexOf("voicemenus") != -1)
									{
										_DialplanVoiceMenusList.Add(dp + ((noop.Length > 0) ? ("-" + noop) : ""));
									}
									else if (command.IndexOf("queues") != -1)
									{
										_DialplanQueuesList.Add(dp + ((noop.Length > 0) ? ("-" + noop) : ""));
									}
									current = dp;
								}  
							}
						}
					}
				}
			}
		}
		#endregion // Command Parsers

		#region Licence Implementation
		/// <summary>
		/// This registration code and key are shared by the licence provider and passed to each
		/// licence object and to the licence dialog.
		/// </summary>
		private static string _reg_code = null;
		private static string _reg_key = null;

		private partial class RegistryLicenseProvider : LicenseProvider
		{
			public RegistryLicenseProvider(){}
			/// <summary>
			/// The licence is chosen by usage mode. At runtime TestRegKey must return 0 and
			/// _day_diff must be -1 or below 31; at design time a return of 0 from TestRegKey is
			/// enough. Otherwise lic stays null.
			/// </summary>
			public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
			{
				Byte moth, indent;
				License lic = null;
				
				if (context.UsageMode == LicenseUsageMode.Runtime)
				{
					Byte D, M, B;
					string SubKey = null;
					if (SubKey != null && TestSavedLicenceKeyValid(type, SubKey, out D, out M, out B) == 0)
					{
						lic = new RuntimeRegistryLicense(type, _reg_code, SubKey, D, M);
						_day_diff = -1;
					}
					else if (TestRegKey(type, context, out moth, out indent) == 0)// test registry data for key, update alloted values
						if (_day_diff == -1 || _day_diff < 31)
						lic = new RuntimeRegistryLicense(type, _reg_code, _reg_key, moth, indent);
				}
				else
				{
					if (TestRegKey(type, context, out moth, out indent) == 0)
						lic = new DesigntimeRegistryLicense(type, _reg_code, _reg_key, moth, indent);
				}
				// A _day_diff of -1 means no trial dialog. Any other value shows the dialog with
				// the days capped at 31 of 31.
				if (_day_diff != -1)
				{
					FormLicense frm = new FormLicense(_reg_code, _reg_key);
					frm.SetTrialInfo(Math.Min(_day_diff, 31), 31);
					frm.ShowDialog();
					// The exception is thrown only after the dialog is closed, and only once more
					// than 30 days have passed.
					if (_day_diff > 30)
						throw new SystemException("Trial Expired. Invalid License");
				}
				return lic;
			}
		}
#endregion // Licence Implementation
	}
}
