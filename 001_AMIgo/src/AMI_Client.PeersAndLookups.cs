/*
 * Keeps conference and agent settings on the telephony server in step with a local cache, and
 * turns incoming manager messages into entries in in-memory lists of peers, channels, calls,
 * queues, agents and conferences. The configuration methods change meetme.conf, agents.conf and
 * extensions.conf through ConfigUpdateLine or ConfigUpdateLines, then rebuild the conferences
 * dialplan context and send CLI reload commands so the server picks up the change. The lookup
 * helpers do a linear search and return the first matching index or -1, and the parsers use that
 * result to choose between updating an entry in place and appending a new one. Each parser takes
 * one message as an array of lines and pulls fields out by header prefix or by column position. It
 * reads the stored entry, changes it, writes it back at the same index and raises an event
 * carrying the updated object. Each public method, directly or through the methods it calls, does
 * nothing unless TestLoggedAndVersion(1, 4) returns true.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections;
using System.Drawing;

namespace AMIgo
{
    // Main class
    public partial class AMI_Client : System.ComponentModel.Component
    {
        #region Component Designer generated code

        /// <summary>
        /// Releases the designer components and the license object only when disposing is true and
        /// components is non-null, so _license is disposed only on that same path; the base class
        /// is called on every path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                if (_license != null)
                {
                    _license.Dispose();
                    // Clearing the field makes a second Dispose call skip the license instead of
                    // disposing it again.
                    _license = null;
                }
            }

            base.Dispose(disposing);
        }


        #endregion


        #region public methods

        /// <summary>
        /// Adds up to three extension pairs to OutStrsList, taken from the "general" category of
        /// the conference cache. The keys are firstavailable, dynamic and admin, each with its own
        /// Meetme option string. For example, firstavailable "800" gives "exten= 800,1,Noop(First
        /// Avail.)" followed by "exten= 800,n,Meetme(,AaEMITcos)". A key that is missing or empty
        /// adds nothing, and nothing is added when the category is absent.
        /// </summary>
        public void ConfigWriteDiaplanConferencesAdminToList(List<string> OutStrsList)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                string Value = "";

                if (GetDicoIndexInList(_ConferencesConfigList, "general") != -1)
                {
                    // Value is reused for all three keys; the -1 test means a failed lookup never
                    // writes lines using the value left over from the previous key.
                    if (GetValueFromDictionaryList(_ConferencesConfigList, "general", "firstavailable", ref Value) != -1 && Value != null && Value.Length > 0)
                    {
                        OutStrsList.Add("exten= " + Value + ",1,Noop(First Avail.)");
                        OutStrsList.Add("exten= " + Value + ",n,Meetme(,AaEMITcos)");
                    }
                    if (GetValueFromDictionaryList(_ConferencesConfigList, "general", "dynamic", ref Value) != -1 && Value != null && Value.Length > 0)
                    {
                        OutStrsList.Add("exten= " + Value + ",1,Noop(Dynamic)");
                        OutStrsList.Add("exten= " + Value + ",n,Meetme(,AadMITots)");
                    }
                    if (GetValueFromDictionaryList(_ConferencesConfigList, "general", "admin", ref Value) != -1 && Value != null && Value.Length > 0)
                    {
                        OutStrsList.Add("exten= " + Value + ",1,Noop(Admin)");
                        OutStrsList.Add("exten= " + Value + ",n,Meetme(,AaMITcos)");
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole conferences dialplan context from the cached configuration and pushes
        /// it to the server; called after every conference create and after a delete that asks for
        /// list updates.
        /// </summary>
        private void UpdateDialplanConferences()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                List<string> Lines = new List<string>();

                ConfigWriteDiaplanConferencesToList(Lines);
                // The first produced line is dropped and the rest are sorted, which groups each
                // extension's lines and puts priority 1 ahead of n, since "exten= 300,1,..."
                // orders before "exten= 300,n,...".
                Lines.RemoveAt(0);
                Lines.Sort();
                // The admin entries are appended after sorting, so they always come last and in
                // their fixed order rather than being mixed in with the room extensions.
                ConfigWriteDiaplanConferencesAdminToList(Lines);
                // The extension category is written before the default include is set, so the
                // include refers to a context that already holds the new lines.
                ConfigUpdateExtensionCategory("conferences", Lines, true);
                ConfigUpdateDefaultInclude("conferences");
            }
        }

        /// <summary>
        /// Writes pattern extensions for queue login (suffix 1) and logout (suffix 0), where the
        /// dialed digits carry an agent number and a queue number, each ExtSize digits long. With
        /// ExtSize 3 and a dialed 1012001, ${EXTEN:0:3} is 101 (the agent and its mailbox) and
        /// ${EXTEN:3:3} is 200 (the queue), and the final 1 selects login. It then adds optional
        /// entries from the agents cache.
        /// </summary>
        public void ConfigWriteAgentAdminDiaplan(List<string> OutStrsList, string AgentQueueExtDef, int ExtSize)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                string Value = "";
                // Size is inserted as text into the substring expressions, so it must match the
                // digit count the pattern in AgentQueueExtDef allows for each part.
                string Size = ExtSize.ToString();

                // Queue login
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "1,1,Noop(Agent/Queue CB login)");
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "1,n,Answer()");
                // The caller must authenticate against the mailbox in the agents context before
                // the login macro runs; a failed authentication never reaches the macro.
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "1,n,VMAuthenticate(${EXTEN:0:" + Size + "}@agents)");
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "1,n,Macro(queue-login,${EXTEN:0:" + Size + "},${EXTEN:" + Size + ":" + Size + "})");
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "1,n,Hangup()");

                // Queue logout
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "0,1,Noop(Agent/Queue CB logout)");
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "0,n,Answer()");
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "0,n,VMAuthenticate(${EXTEN:0:" + Size + "}@agents)");
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "0,n,Macro(queue-logout,${EXTEN:0:" + Size + "},${EXTEN:" + Size + ":" + Size + "})");
                OutStrsList.Add("exten= _" + AgentQueueExtDef + "0,n,Hangup()");

                // The optional login entries come only from the "general" category of the agents
                // cache; a null cache or a missing category adds only the fixed login and logout
                // lines.
                if (_AgentsConfigList != null && GetDicoIndexInList(_AgentsConfigList, "general") != -1)
                {
                    if (GetValueFromDictionaryList(_AgentsConfigList, "general", "loginexten", ref Value) != -1 && Value != null && Value.Length > 0)
                    {
                        OutStrsList.Add("exten= " + Value + ",1,Noop(Agent Login)");
                        OutStrsList.Add("exten= " + Value + ",n,AgentLogin()");
                        OutStrsList.Add("exten= " + Value + ",n,Hangup()");
                    }
                    if (GetValueFromDictionaryList(_AgentsConfigList, "general", "cbloginexten", ref Value) != -1 && Value != null && Value.Length > 0)
                    {
                        // The embedded dialplan resource is split on CRLF only, so its lines must
                        // use that line ending for the section search to find separate lines.
                        string[] DialplanLines = Properties.Resources.dialplan.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                        for (int i = 0; i < DialplanLines.Length; i++)
                        {
                            // Finds each uncommented line containing the "[agentcblogin]" header
                            // and copies the body that follows, up to the next empty line,
                            // prefixing each copied line with the callback login extension. With
                            // cbloginexten 8000, a body line "n,Hangup()" becomes "exten=
                            // 8000,n,Hangup()".
                            if (DialplanLines[i].Length > 0 && DialplanLines[i][0] != ';' && DialplanLines[i].IndexOf("[agentcblogin]") != -1)
                            {
                                // Copy the lines of the section up to the next empty line
                                i++;
                                // When the inner loop stops on the empty terminator, the outer
                                // loop's increment steps past it. A later line carrying the same
                                // header would start another copy.
                                for (; i < DialplanLines.Length && DialplanLines[i].Length > 0; i++)
                                {
                                    // Comment lines inside the section are skipped, but an empty
                                    // line still ends the section.
                                    if (DialplanLines[i][0] != ';')
                                        OutStrsList.Add("exten= " + Value + "," + DialplanLines[i]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 on success and -1 when the gate fails or the conference cache is null. It
        /// makes sure the general and rooms categories exist and removes any existing conf line for
        /// ConfNo. It then appends the new line, adds ConfDico to the cache and refreshes the
        /// dialplan, the module and both lists. For example, ConfNo 300, PIN 1234, Options M and no
        /// name produce "300,1234,,M,Conf. 300".
        /// </summary>
        public int ConfigCreateConference(Dictionary<string, string> ConfDico, string ConfName, string ConfNo, string ConfPIN, string Options)
        {
            int Result = -1;

            if (TestLoggedAndVersion(1, 4))
            {
                bool HasRooms = false;
                bool HasConf = false;
                string ConfigLine = "";
                string AdminPIN = "";

                if (_ConferencesConfigList != null)
                {
                    if (GetDicoIndexInList(_ConferencesConfigList, "general") == -1)
                        ConfigUpdateLine("meetme.conf", "meetme.conf", "NewCat", "general", "", "", "", false);

                    // Rooms must exist before the conf line is appended into it; a missing
                    // category is created first.
                    HasRooms = GetDicoIndexInList(_ConferencesConfigList, "rooms") != -1;
                    if (!HasRooms)
                        ConfigUpdateLine("meetme.conf", "meetme.conf", "NewCat", "rooms", "", "", "", false);

                    // The existing conference is found by a category named after ConfNo, and its
                    // stored ConfigLine is used as the exact value to delete, so creating over an
                    // existing number replaces its line instead of adding a second one.
                    HasConf = GetValueFromDictionaryList(_ConferencesConfigList, ConfNo, "ConfigLine", ref ConfigLine) != -1;
                    if (HasConf)
                        ConfigUpdateLine("meetme.conf", "meetme.conf", "Delete", "rooms", "conf", ConfigLine, ConfigLine, false);

                    // A null or empty name falls back to "Conf. " plus the number, which keeps the
                    // last comma-separated field from being empty.
                    if (ConfName == null || ConfName.Length == 0)
                        ConfName = "Conf. " + ConfNo;

                    ConfigUpdateLine("meetme.conf", "meetme.conf", "Append", "rooms", "conf", ConfNo + "," + ConfPIN + "," + AdminPIN + "," + Options + "," + ConfName, "", false);
                    _ConferencesConfigList.Add(ConfDico);

                    // The order matters: the dialplan is rebuilt from the cache before the module
                    // reload, and the conference config and dialplan lists are read back only
                    // after the server has reloaded.
                    UpdateDialplanConferences();
                    CLI_SendCommand("module reload app_meetme.so");
                    ConfigGetConferences();
                    DialPlanGetConferencesList();
                    Result = 0;
                }
            }
            return Result;
        }

        /// <summary>
        /// Deletes without reloading and then creates, so the reloads run once, inside the create.
        /// The delete result is ignored, so updating a number that does not exist just creates it.
        /// The create's result is returned.
        /// </summary>
        public int ConfigUpdateConference(Dictionary<string, string> ConfDico, string ConfName, string ConfNo, string ConfPIN, string Options)
        {
            int Result = -1;

            ConfigDeleteConference(ConfNo, false);
            Result = ConfigCreateConference(ConfDico, ConfName, ConfNo, ConfPIN, Options);
            return Result;
        }

        /// <summary>
        /// Returns 0 whenever a cached category named ConfNo exists, even if it has no ConfigLine
        /// and nothing is removed. It returns -1 when the gate fails or no such category exists.
        /// With UpdateLists false, the dialplan rebuild and reloads are left to the caller, which
        /// is how ConfigUpdateConference batches them.
        /// </summary>
        public int ConfigDeleteConference(string ConfNo, bool UpdateLists)
        {
            int Index;
            int Result = -1;

            if (TestLoggedAndVersion(1, 4))
            {
                if ((Index = GetDicoIndexInList(_ConferencesConfigList, ConfNo)) != -1)
                {
                    string ConfigLine = "";

                    if (_ConferencesConfigList[Index].TryGetValue("ConfigLine", out ConfigLine))
                    {
                        ConfigUpdateLine("meetme.conf", "meetme.conf", "Delete", "rooms", "conf", ConfigLine, ConfigLine, true);
                        // The cache entry is removed only together with its config line, so an
                        // entry without ConfigLine stays in the list.
                        _ConferencesConfigList.RemoveAt(Index);
                    }

                    if (UpdateLists)
                    {
                        UpdateDialplanConferences();
                        CLI_SendCommand("module reload app_meetme.so");
                        // Besides the module reload, deletion also reloads the dialplan so the
                        // removed extension stops answering.
                        CLI_SendCommand("dialplan reload");
                        ConfigGetConferences();
                        DialPlanGetConferencesList();
                    }
                    Result = 0;
                }
            }
            return Result;
        }

        /// <summary>
        /// Replaces the admin, firstavailable and dynamic keys in the general category of
        /// meetme.conf. For each key it deletes the old line when the cache shows one, then appends
        /// the new value, so the file never holds two lines for the same key. An empty argument is
        /// still appended as an empty value.
        /// </summary>
        public void ConfigSaveConferenceAdminOptions(string AdminExtension, string FirstAvailable, string Dynamic)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                string Value = "";

                // The general category must exist before any Append into it; it is created when
                // the cache has no such category.
                if (GetDicoIndexInList(_ConferencesConfigList, "general") == -1)
                    ConfigUpdateLine("meetme.conf", "meetme.conf", "NewCat", "general", "", "", "", false);

                if (GetValueFromDictionaryList(_ConferencesConfigList, "general", "admin", ref Value) != -1)
                    ConfigUpdateLine("meetme.conf", "meetme.conf", "Delete", "general", "admin", "", "", false);
                ConfigUpdateLine("meetme.conf", "meetme.conf", "Append", "general", "admin", AdminExtension, "", true);

                if (GetValueFromDictionaryList(_ConferencesConfigList, "general", "firstavailable", ref Value) != -1)
                    ConfigUpdateLine("meetme.conf", "meetme.conf", "Delete", "general", "firstavailable", "", "", false);
                ConfigUpdateLine("meetme.conf", "meetme.conf", "Append", "general", "firstavailable", FirstAvailable, "", true);

                if (GetValueFromDictionaryList(_ConferencesConfigList, "general", "dynamic", ref Value) != -1)
                    ConfigUpdateLine("meetme.conf", "meetme.conf", "Delete", "general", "dynamic", "", "", false);
                ConfigUpdateLine("meetme.conf", "meetme.conf", "Append", "general", "dynamic", Dynamic, "", true);
            }
        }

        /// <summary>
        /// Replaces loginexten and cbloginexten in the general category of agents.conf with the
        /// same delete-then-append steps as the conference options.
        /// </summary>
        public void ConfigSaveAgentsAdminOptions(string LoginExtension, string CBLoginExtension)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                string Value = "";

                // When general is missing it is created and persistentagents=yes is added once; an
                // existing category keeps whatever persistentagents setting it has.
                if (GetDicoIndexInList(_AgentsConfigList, "general") == -1)
                {
                    ConfigUpdateLine("agents.conf", "agents.conf", "NewCat", "general", "", "", "", false);
                    ConfigUpdateLine("agents.conf", "agents.conf", "Append", "general", "persistentagents", "yes", "", true);
                }

                if (GetValueFromDictionaryList(_AgentsConfigList, "general", "loginexten", ref Value) != -1)
                    ConfigUpdateLine("agents.conf", "agents.conf", "Delete", "general", "loginexten", "", "", false);
                ConfigUpdateLine("agents.conf", "agents.conf", "Append", "general", "loginexten", LoginExtension, "", true);

                if (GetValueFromDictionaryList(_AgentsConfigList, "general", "cbloginexten", ref Value) != -1)
                    ConfigUpdateLine("agents.conf", "agents.conf", "Delete", "general", "cbloginexten", "", "", false);
                ConfigUpdateLine("agents.conf", "agents.conf", "Append", "general", "cbloginexten", CBLoginExtension, "", true);
            }
        }

        /// <summary>
        /// Rebuilds the AMIgoCommands context from the embedded commands resource. It deletes the
        /// category first, then builds a batch of numbered action headers and sends them in one
        /// ConfigUpdateLines call. Each uncommented, non-empty resource line becomes four headers:
        /// a bracketed line becomes NewCat, and any other line becomes an Append of an exten whose
        /// value is the line prefixed with '&gt;'. It returns ConfigUpdateLines's result, or -1
        /// when the gate fails.
        /// </summary>
        public int ConfigAddAMIgoCommandsToDialplan()
        {
            int Result = -1;

            if (TestLoggedAndVersion(1, 4))
            {
                int i = 0;
                int Count = 0;
                string Num;
                string[] CmdLines = Properties.Resources.AMC_Commands.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // The array is sized for four entries per resource line. When lines are skipped,
                // the entries after Count * 4 stay null.
                string[] Actions = new string[CmdLines.Length * 4];

                // The category is deleted first so running this again replaces the commands
                // instead of appending duplicates.
                ConfigUpdateLine("extensions.conf", "extensions.conf", "DelCat", "AMIgoCommands", "", "", "", false);

                for (i = 0; i < CmdLines.Length; i++)
                {
                    // The number comes from Count, not i, so action numbers run without gaps over
                    // the kept lines; the third kept line uses 000002, whatever its position in
                    // the resource.
                    Num = Count.ToString().PadLeft(6, '0');
                    if (CmdLines[i].Length > 0 && CmdLines[i][0] != ';')
                    {
                        // Every bracketed header maps to the AMIgoCommands category, whatever name
                        // it carries in the resource.
                        if (CmdLines[i][0] == '[')
                        {
                            Actions[Count * 4] = "Action-" + Num + ": NewCat";
                            Actions[Count * 4 + 1] = "Cat-" + Num + ": AMIgoCommands";
                            Actions[Count * 4 + 2] = "Var-" + Num + ":";
                            Actions[Count * 4 + 3] = "Value-" + Num + ":";
                        }
                        else
                        {
                            Actions[Count * 4] = "Action-" + Num + ": Append";
                            Actions[Count * 4 + 1] = "Cat-" + Num + ": AMIgoCommands";
                            Actions[Count * 4 + 2] = "Var-" + Num + ": exten";
                            Actions[Count * 4 + 3] = "Value-" + Num + ": >" + CmdLines[i];
                        }
                        Count++;
                    }
                }

                Result = ConfigUpdateLines("extensions.conf", "extensions.conf", Actions, true);
            }
            return Result;
        }

        /// <summary>
        /// Sends one CLI command built from the arguments and returns 0 once it has been sent,
        /// without looking at the command's outcome; -1 only when the gate fails. Context
        /// "default", Extension "100", Priority "1", App "Dial" and AppData "SIP/100" give
        /// "dialplan add extension 100,1,Dial,SIP/100 into default replace".
        /// </summary>
        public int ConfigAddExtensionsToDialplan(string Context, string Extension, string Priority, string App, string AppData)
        {
            int Result = -1;

            if (TestLoggedAndVersion(1, 4))
            {
                CLI_SendCommand("dialplan add extension " + Extension + "," + Priority + "," + App + "," + AppData + " into " + Context + " replace");
                Result = 0;
            }
            return Result;
        }

        #endregion



        #region Helper Methods

        /// <summary>
        /// Returns the index of the first object whose ObjName equals Name exactly
        /// (case-sensitive), or -1; the parsers use -1 to decide to append a new object.
        /// </summary>
        private int GetUserObjIndexByName(string Name)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astObjList.Count; i++)
            {
                if (_astObjList[i].ObjName == Name)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Also matches ZapAliasName, so extension reports can find an object by its label as well
        /// as its name; the first object matching either field wins.
        /// </summary>
        private int GetUserObjIndexByNameOrLabel(string Name)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astObjList.Count; i++)
            {
                if (_astObjList[i].ObjName == Name || _astObjList[i].ZapAliasName == Name)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Requires both the name and the IP address to match, so the same name at two addresses
        /// yields separate indexes.
        /// </summary>
        private int GetUserObjIndexByNameAndIP(string Name, string IP)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astObjList.Count; i++)
            {
                if (_astObjList[i].ObjName == Name && _astObjList[i].IP_Address == IP)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Finds by channel type and address, which is how IAX peers and registrations with a known
        /// host are matched when the name is not reliable.
        /// </summary>
        private int GetUserObjIndexByTypeAndIP(string ChannelType, string IP)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astObjList.Count; i++)
            {
                if (_astObjList[i].ChannelType == ChannelType && _astObjList[i].IP_Address == IP)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        private int GetUserObjIndexByTypeAndName(string ChannelType, string Name)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astObjList.Count; i++)
            {
                if (_astObjList[i].ChannelType == ChannelType && _astObjList[i].ObjName == Name)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Takes the object name out of a channel name of the form Type/Name-Id and matches it
        /// against ObjName. For example, "SIP/alice-0000001a" gives the name "alice". A name
        /// without '/' returns -1.
        /// </summary>
        private int GetUserObjIndexByChannelName(string ChannelName)
        {
            int i;
            int Index = -1;
            string[] Parts, NameParts;

            // Channel names look like Type/Name-Id
            Parts = ChannelName.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            if (Parts.Length > 1)
            {
                NameParts = Parts[1].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                for (i = 0; i < _astObjList.Count; i++)
                {
                    if (_astObjList[i].ObjName == NameParts[0])
                    {
                        Index = i;
                        break;
                    }
                }
            }
            return Index;
        }

        /// <summary>
        /// Matches ChannelID exactly; the first match is returned, so duplicate IDs hide later
        /// entries.
        /// </summary>
        private int GetChannelObjIndexByChannelID(string ChannelID)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astChannelsList.Count; i++)
            {
                if (_astChannelsList[i].ChannelID == ChannelID)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        private int GetChannelObjIndexByUniqueID(string UniqueID)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astChannelsList.Count; i++)
            {
                if (_astChannelsList[i].UniqueID == UniqueID)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// WhichChannel selects the leg: "Channel1" compares Channel1, and any other value compares
        /// Channel2.
        /// </summary>
        private int GetCallIndexByChannelName(string WhichChannel, string ChannelName)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astCallsList.Count; i++)
            {
                string CallChannel = (WhichChannel == "Channel1") ? _astCallsList[i].Channel1 : _astCallsList[i].Channel2;
                if (ChannelName == CallChannel)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// A queue member is identified by the pair of queue and location, so the same location in
        /// two queues gives two entries.
        /// </summary>
        private int GetQueueMemberIndexByLocation(string Queue, string Location)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astQueuesMembersList.Count; i++)
            {
                if (_astQueuesMembersList[i].Queue == Queue && _astQueuesMembersList[i].Location == Location)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Renames only the first member whose Location equals Agent, in whichever queue it is, by
        /// reading the entry, changing MemberName and storing it back at the same index; nothing
        /// happens when no member matches.
        /// </summary>
        private void SetQueueMemberName(string Agent, string Name)
        {
            for (int i = 0; i < _astQueuesMembersList.Count; i++)
            {
                if (_astQueuesMembersList[i].Location == Agent)
                {
                    AstQueueMember Member = _astQueuesMembersList[i];
                    Member.MemberName = Name;
                    _astQueuesMembersList[i] = Member;
                    return;
                }
            }
        }

        private int GetQueueEntryIndexByName(string Channel)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astQueuesEntriesList.Count; i++)
            {
                if (_astQueuesEntriesList[i].Channel == Channel)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        private int GetQueueEntryIndexByUniqueId(string UniqueId)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astQueuesEntriesList.Count; i++)
            {
                if (_astQueuesEntriesList[i].Uniqueid == UniqueId)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        private int GetQueueParamsIndexByName(string Queue)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astQueuesList.Count; i++)
            {
                if (_astQueuesList[i].Queue == Queue)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Anything from '@' onward is removed before comparing, so "Agent/1001@x" is looked up as
        /// "Agent/1001".
        /// </summary>
        private int GetAgentIndexByAgent(string Agent)
        {
            int i;
            int Index = -1;
            int Location;

            if ((Location = Agent.IndexOf("@")) != -1)
                Agent = Agent.Substring(0, Location);

            for (i = 0; i < _astAgentsList.Count; i++)
            {
                if (_astAgentsList[i].Agent == Agent)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Matches only agent call records whose Uniqueid is still null, that is records not yet
        /// tied to a call's unique id.
        /// </summary>
        private int GetAgentCallIndexByAgent(string Agent)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astAgentsCallsList.Count; i++)
            {
                if (_astAgentsCallsList[i].Agent == Agent && _astAgentsCallsList[i].Uniqueid == null)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        private int GetAgentCallIndexByUniqueId(string UniqueId)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astAgentsCallsList.Count; i++)
            {
                if (_astAgentsCallsList[i].Uniqueid == UniqueId)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        private int GetConferenceIndexByConfNo(string ConfNo)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astConferencesList.Count; i++)
            {
                if (_astConferencesList[i].ConfNo == ConfNo)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        private int GetConferenceUserIndexByConfNoAndUserNo(string ConfNo, string UserNo)
        {
            int i;
            int Index = -1;

            for (i = 0; i < _astConferencesUsersList.Count; i++)
            {
                if (_astConferencesUsersList[i].ConfNo == ConfNo && _astConferencesUsersList[i].UserNo == UserNo)
                {
                    Index = i;
                    break;
                }
            }
            return Index;
        }

        /// <summary>
        /// Builds the Local channel name for an agent, so "42" becomes "Local/42".
        /// </summary>
        private string GetAgentChannelNameFromAgentNo(string AgentNo)
        {
            return "Local/" + AgentNo;
        }

        /// <summary>
        /// Raises the error event with the Message text when a Response header is present and does
        /// not contain "Success". For example, "Response: Error" with "Message: Permission denied"
        /// reports "Permission denied". A message without a Response header raises nothing.
        /// </summary>
        private void ParseResult(string[] InStrs)
        {
            // Variables for parsing.
            string Success = "";
            string ActionID = "";
            string Message = "";

            Success = ExtractFromMsg(InStrs, "Response: ");
            ActionID = ExtractFromMsg(InStrs, "ActionID: ");
            if (ActionID == "") ActionID = ExtractFromMsg(InStrs, "Event: ");
            Message = ExtractFromMsg(InStrs, "Message: ");

            if (Success != "" && Success.IndexOf("Success") == -1)
            {
                OnErrorEvent(new StringMsgEventArgs(Message));
            }
        }

        /// <summary>
        /// Merges one SIP peer entry into the object list, keyed by ObjectName; a message without
        /// that header is ignored. A new object takes every field. An existing object that is a
        /// registration ("reg") keeps its type and IP address, but its channel type and port are
        /// still overwritten. An event is raised after every merge.
        /// </summary>
        private void ParseSIP_PeerEntry(string[] InStrs)
        {
            int Index;
            string ObjName = "";

            ObjName = ExtractFromMsg(InStrs, "ObjectName: ");

            if (ObjName != "")
            {
                string ObjType;
                AstUsersObject AstObj;
                Index = GetUserObjIndexByName(ObjName);
                if (Index != -1)
                    AstObj = _astObjList[Index];
                else
                    AstObj = new AstUsersObject();
                AstObj.ChannelType = ExtractFromMsg(InStrs, "Channeltype: ");
                AstObj.ObjName = ExtractFromMsg(InStrs, "ObjectName: ");
                ObjType = ExtractFromMsg(InStrs, "ChanObjectType: ");
                // Registration data wins over peer data for type and address, so a peer entry
                // arriving after a registry entry does not turn the object back into a peer.
                if (Index == -1 || AstObj.ObjectType != "reg")
                {
                    AstObj.ObjectType = ObjType;
                    AstObj.IP_Address = ExtractFromMsg(InStrs, "IPaddress: ");
                }
                AstObj.IP_Port = ExtractFromMsg(InStrs, "IPport: ");
                if (Index == -1)
                    _astObjList.Add(AstObj);
                else
                    _astObjList[Index] = AstObj;
                OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, AstObj));
            }
        }

        /// <summary>
        /// Extension status is polled only when TestVersion(1, 4) is false.
        /// </summary>
        private void ParsePeerlistComplete(string[] InStrs)
        {
            if (!TestVersion(1, 4))
            {
                ExtensionsGetStatus();
            }
        }

        /// <summary>
        /// Joins every line after the first two into one CRLF-terminated text, including a trailing
        /// CRLF, and hands it to the peer details event.
        /// </summary>
        private void ParsePeerDetails(string[] InStrs)
        {
            string Detail = "";
            for (int i = 2; i < InStrs.Length; i++)
            {
                Detail += InStrs[i] + "\r\n";
            }
            OnPeerDetailsEvent(new StringMsgEventArgs(Detail));
        }

        /// <summary>
        /// Parses a text table of IAX peers, one row per line, from the third line up to but not
        /// including the last. Columns are split on runs of spaces: column 0 is the name (only the
        /// part before '/' is kept), 1 the address, 4 the port and 5 the state. An "Unspecified"
        /// address is matched by type and name; any other address is matched by type and IP.
        /// </summary>
        private void ParseIAX_PeerEntries(string[] InStrs)
        {
            string[] Fields;
            int Index;
            string[] NameParts;
            AstUsersObject AstObj;
            // The first line is renamed so event handlers see "Event: IAXPeers" as the header of
            // each row's message.
            InStrs[0] = "Event: IAXPeers";
            for (int i = 2; i < InStrs.Length - 1; i++)
            {
                Fields = InStrs[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                if (Fields[1].IndexOf("Unspecified") != -1)
                    Index = GetUserObjIndexByTypeAndName("IAX", Fields[0]);
                else
                    Index = GetUserObjIndexByTypeAndIP("IAX", Fields[1]);
                if (Index != -1)
                    AstObj = _astObjList[Index];
                else
                    AstObj = new AstUsersObject();

                AstObj.ChannelType = "IAX";
                // An object already marked as a registration keeps that type; anything else
                // becomes a peer.
                if (AstObj.ObjectType != "reg")
                    AstObj.ObjectType = "peer";

                NameParts = Fields[0].Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                AstObj.ObjName = NameParts[0];
                AstObj.IP_Address = Fields[1];
                AstObj.IP_Port = Fields[4];
                AstObj.State = Fields[5];
                if (Index != -1)
                    _astObjList[Index] = AstObj;
                else
                    _astObjList.Add(AstObj);

                OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, AstObj));
            }

            // After all rows, the list view's EndUpdateListView is run on the parent control's
            // thread through Control.Invoke, and only when both the control and the display are
            // set.
            if (_ParentControl != null)
            {
                if (LinesListViewDisplay != null)
                {
                    _ParentControl.Invoke(new ListViewUpdateHandler(LinesListViewDisplay.EndUpdateListView));
                }
            }
        }

        /// <summary>
        /// Merges one analog channel entry, keyed by the Channel header, or by DAHDIChannel when
        /// only DAHDI is present. It sets type, trunk style, channel type, name and context. When
        /// both flags are set, Zap is used; when neither is, the name and channel type stay as they
        /// were.
        /// </summary>
        private void ParseZAPorDAHDI_Entry(string[] InStrs)
        {
            int Index;
            string Channel;
            string Signalling = "";
            AstUsersObject AstObj;
            Channel = ExtractFromMsg(InStrs, (!_HasZAP && _HasDAHDI) ? "DAHDIChannel: " : "Channel: ");
            Index = GetUserObjIndexByName(Channel);
            if (Index != -1)
                AstObj = _astObjList[Index];
            else
                AstObj = new AstUsersObject();
            Signalling = ExtractFromMsg(InStrs, "Signalling: ");
            // The signalling descriptor should be FXOKS/FXSGS/EMUtc/etc.  If it has a FXO
            // in it then the channel is tagged as an FXO channel so for us that is considered
            // an FXS channel (confusing, no but its tricky).  After all we want to know WHERE
            // the line is connected so the answer is we are only interested in lines that are
            // connected to a FXS on the Asterisk server.
            if (Signalling.IndexOf("FXO") != -1)
                AstObj.ObjectType = "FXS";
            else
                AstObj.ObjectType = "FXO";
            // Only the FXO type is tagged as an analog trunk; an FXS object keeps whatever
            // TrunkStyle it already had.
            if (AstObj.ObjectType == "FXO")
                AstObj.TrunkStyle = "analog";
            if (_HasZAP)
            {
                AstObj.ChannelType = "Zap";
                AstObj.ObjName = ExtractFromMsg(InStrs, "Channel: ");
            }
            else if (_HasDAHDI)
            {
                AstObj.ChannelType = "DAHDI";
                AstObj.ObjName = ExtractFromMsg(InStrs, "DAHDIChannel: ");
            }
            AstObj.Context = ExtractFromMsg(InStrs, "Context: ");
            if (Index == -1)
                _astObjList.Add(AstObj);
            else
                _astObjList[Index] = AstObj;
            OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, AstObj));
        }

        private void ParseSIP_Registries(string[] InStrs)
        {
            string[] Fields;
            int Index;
            string[] HostPort;
            AstUsersObject AstObj;
            InStrs[0] = "Event: SipRegistry";
            for (int i = 4; i < InStrs.Length - 1; i++)
            {
                Fields = InStrs[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                if(Fields.Length > 3)
                {
                    Index = GetUserObjIndexByName(Fields[1]);

                    if (Index != -1)
                        AstObj = _astObjList[Index];
                    else
                        AstObj = new AstUsersObject();

                    AstObj.ChannelType = "SIP";
                    AstObj.ObjectType = "reg";
                    AstObj.TrunkStyle = "voip";

                    if (Fields[0].IndexOf(":") != -1)
                    {
                        // Special case to parse IP:Port address
                        HostPort = Fields[0].Split(':');
                        Fields[0] = HostPort[0];
                    }
                    AstObj.IP_Address = Fields[0];
                    AstObj.ObjName = Fields[1];
                    AstObj.State = Fields[3];
                    if (Index == -1)
                        _astObjList.Add(AstObj);
                    else
                        _astObjList[Index] = AstObj;
                    OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, AstObj));
                }
            }
        }

        /// <summary>
        /// Parses a text table of IAX registrations from the fifth line up to but not including the
        /// last, keeping only rows with more than four columns. Column 0 must be host:port, and the
        /// host with channel type IAX is the lookup key. A five-column row, or any row under server
        /// version 1.2, reads name from column 1 and state from column 4; otherwise name and state
        /// are one column further right.
        /// </summary>
        private void ParseIAX_Registries(string[] InStrs)
        {
            string[] Fields;
            int Index;
            string[] HostPort;
            AstUsersObject AstObj;

            InStrs[0] = "Event: IaxRegistry";
            for (int i = 4; i < InStrs.Length - 1; i++)
            {
                Fields = InStrs[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                if (Fields.Length > 4)
                {
                    HostPort = Fields[0].Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

                    Index = GetUserObjIndexByTypeAndIP("IAX", HostPort[0]);
                    if (Index != -1)
                        AstObj = _astObjList[Index];
                    else
                        AstObj = new AstUsersObject();

                    AstObj.ChannelType = "IAX";
                    HostPort = Fields[0].Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    AstObj.IP_Address = HostPort[0];
                    AstObj.IP_Port = HostPort[1];
                    if (Fields.Length == 5 || (_AsteriskVersion.Major == 1 && _AsteriskVersion.Minor == 2))
                    {
                        // An object already known as a peer keeps its peer name, and only objects
                        // of another type take the registration username; the type is set to "reg"
                        // afterwards either way.
                        if (AstObj.ObjectType != "peer") AstObj.ObjName = Fields[1];
                        AstObj.State = Fields[4];
                    }
                    else
                    {
                        if (AstObj.ObjectType != "peer") AstObj.ObjName = Fields[2];
                        AstObj.State = Fields[5];
                    }
                    AstObj.ObjectType = "reg";
                    AstObj.TrunkStyle = "voip";
                    if (Index == -1)
                    {
                        _astObjList.Add(AstObj);
                        Index = _astObjList.Count - 1;
                    }
                    else
                        _astObjList[Index] = AstObj;

                    OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, AstObj));
                }
            }

            // When the whole table is done, the display update is closed on the UI thread, as with
            // the IAX peer table.
            if (_ParentControl != null)
            {
                if (LinesListViewDisplay != null)
                {
                    _ParentControl.Invoke(new ListViewUpdateHandler(LinesListViewDisplay.EndUpdateListView));
                }
            }
        }

        // Used for directly polling extension states, NOT listening to device state events
        private void ParseExtensionState(string[] InStrs)
        {
            // Handles replies to direct extension polls. The Exten value "ExtenStatusComplete"
            // marks the end of the list and closes the list view update. Any other value loses
            // everything up to its first '/', so "SIP/100" becomes "100", and is then matched by
            // name or label.
            int Index, Location;
            string ObjName = "";
            string Context = "";
            string Hint = "";
            string State = "";

            ObjName = ExtractFromMsg(InStrs, "Exten: ");
            if (ObjName == "ExtenStatusComplete")
            {
                if (_ParentControl != null)
                {
                    if (LinesListViewDisplay != null)
                    {
                        _ParentControl.Invoke(new ListViewUpdateHandler(LinesListViewDisplay.EndUpdateListView));
                    }
                }
            }
            else
            {
                if (ObjName.Length > 1)
                {
                    if ((Location = ObjName.IndexOf("/")) != -1)
                    {
                        ObjName = ObjName.Substring(Location + 1, ObjName.Length - Location - 1);
                    }
                }
                Index = GetUserObjIndexByNameOrLabel(ObjName);
                if (Index != -1)
                {
                    AstUsersObject AstObj = _astObjList[Index];
                    Context = ExtractFromMsg(InStrs, "Context: ");
                    Hint = ExtractFromMsg(InStrs, "Hint: ");
                    State = ExtractFromMsg(InStrs, "Status: ");
                    // A reply without a Status header changes nothing and raises no event.
                    if (State != "")
                    {
                        // The numeric status is stored as sent, and the text is set only for the
                        // listed codes, so 8 gives "Ringing". A code outside the list, such as 3,
                        // updates Status but leaves the previous State text.
                        AstObj.Status = Convert.ToInt32(State);

                        if (AstObj.Status == -1)
                            AstObj.State = "Unknown / Not Found";
                        else if (AstObj.Status == 0)
                            AstObj.State = "Idle";
                        else if (AstObj.Status == 1)
                            AstObj.State = "In Use";
                        else if (AstObj.Status == 2)
                            AstObj.State = "Busy";
                        else if (AstObj.Status == 4)
                            AstObj.State = "Unavailable";
                        else if (AstObj.Status == 8)
                            AstObj.State = "Ringing";
                        else if (AstObj.Status == 16)
                            AstObj.State = "On Hold";

                        _astObjList[Index] = AstObj;
                        OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, AstObj));
                    }
                }
            }
        }

        /// <summary>
        /// Matches the Exten value as sent, with no prefix stripping, and stores only the numeric
        /// status. A missing or non-numeric Status stores 0 through TryParse. The State text is not
        /// touched, and an event is raised for every matched object.
        /// </summary>
        private void ParseExtensionStatus(string[] InStrs)
        {
            // Parse an extension report received after manual "SHOW HINTS"
            int Index;
            string ObjName = "";
            string State = "";

            int Value = 0;

            ObjName = ExtractFromMsg(InStrs, "Exten: ");
            Index = GetUserObjIndexByNameOrLabel(ObjName);
            if (Index != -1)
            {
                AstUsersObject AstObj = _astObjList[Index];
                
                State = ExtractFromMsg(InStrs, "Status: ");
                int.TryParse(State, out Value);
                AstObj.Status = Value;

                _astObjList[Index] = AstObj;
                OnAstUsersObjectEvent(new AstUsersObjectEventArgs(InStrs, AstObj));
            }
        }

        private void ParseStatusComplete(string[] InStrs)
        {
        }
    }

    #endregion
}
