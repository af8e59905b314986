/*
 * Builds manager-interface configuration requests (ListCategories, ShowDialPlan, GetConfig,
 * UpdateConfig, CreateConfig) as text lines sent through WriteString, and uses them to add,
 * replace and delete users, agents, mailboxes, queues and dialplan categories. Most methods first
 * call TestLoggedAndVersion and, when it is false, return -1 or do nothing without writing; a
 * return of 0 only means the lines were written, since no reply is read here. Bulk edits are
 * encoded as numbered Action/Cat/Var/Value quadruples, batched 30 per UpdateConfig action, each
 * action counted in _updateConfigCount and announced through OnConfigUpdateBeginEvent. Whether a
 * category or line already exists is decided from cached lists such as _AgentsConfigList,
 * _QueuesConfigList and _VoicemailConfigList, which some methods also edit so a following dialplan
 * rebuild sees the change. Updates are done as delete then create, followed by CLI reloads and
 * status or config refresh calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace AMIgo
{
    #region AMI_Client class

    /// <summary>
    /// AMI_Client.
    /// </summary>
    public partial class AMI_Client : System.ComponentModel.Component
    {
        #region config methods

        /// <summary>
        /// Sends a ListCategories request for one configuration file; it needs the 1.6 level from
        /// TestLoggedAndVersion, otherwise it returns -1 and writes nothing.
        /// </summary>
        public int ConfigListCategories(string Filename)
        {
            if (TestLoggedAndVersion(1, 6))
            {
                WriteString("Action: ListCategories");
                // The file name is folded into the ActionID, so requests for different files carry
                // different IDs.
                WriteString("ActionID: ListCategories: " + Filename);
                // The extra \r\n on the last line closes the action; every action in this file
                // ends with a line carrying it, so any added header must be written before that
                // line.
                WriteString("Filename: " + Filename + "\r\n");
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Requests the dialplan, optionally narrowed to a context and, only when a context is
        /// given, to one extension; an extension passed with a null or empty context is not sent.
        /// </summary>
        public int ConfigShowDialPlan(string Context, string Extension)
        {
            if (TestLoggedAndVersion(1, 6))
            {
                WriteString("Action: ShowDialPlan");
                if (Context != null && Context.Length > 0)
                {
                    WriteString("Context: " + Context);
                    if (Extension != null && Extension.Length > 0)
                    {
                        WriteString("Extension: " + Extension);
                    }
                }
                WriteString("ActionID: ShowDialPlan\r\n");
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Queues five GetConfig requests back to back, for extensions.conf, guipreferences.conf,
        /// sip.conf, users.conf and queues.conf, each with its own ActionID of the form GetSysInfo:
        /// file name.
        /// </summary>
        public int ConfigGetInfo()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: extensions.conf");
                WriteString("Filename: extensions.conf\r\n");

                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: guipreferences.conf");
                WriteString("Filename: guipreferences.conf\r\n");

                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: sip.conf");
                WriteString("Filename: sip.conf\r\n");

                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: users.conf");
                WriteString("Filename: users.conf\r\n");

                WriteString("Action: GetConfig");
                WriteString("ActionID: GetSysInfo: queues.conf");
                WriteString("Filename: queues.conf\r\n");

                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Writes one UpdateConfig action holding a single change at index 000000; Action is the
        /// edit verb as used in this file (NewCat, DelCat, Append, Delete). Match is sent only when
        /// non-empty, so callers pass an empty string to leave it out. Each call adds one to
        /// _updateConfigCount and raises OnConfigUpdateBeginEvent after writing.
        /// </summary>
        public int ConfigUpdateLine(string SrcFileName, string DstFileName, string Action, string Category, string Variable, string Value, string Match, bool Reload)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: UpdateConfig");
                WriteString("SrcFilename: " + SrcFileName);
                WriteString("DstFilename: " + DstFileName);
                WriteString("Reload: " + (Reload ? "yes" : "no"));
                WriteString("Action-000000: " + Action);
                WriteString("Cat-000000: " + Category);
                WriteString("Var-000000: " + Variable);
                WriteString("Value-000000: " + Value);
                if (Match.Length > 0)
                    WriteString("Match-000000: " + Match);
                WriteString("ActionID: UpdateConfig\r\n");
                // _updateConfigCount counts actions written, not lines; ConfigGetUpdateCount
                // exposes it.
                _updateConfigCount++;
                OnConfigUpdateBeginEvent(new EventArgs());
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Sends prebuilt Action/Cat/Var/Value lines, dropping null entries first so callers can
        /// pass a partly filled array. Lines are consumed four at a time and wrapped into
        /// UpdateConfig actions of at most 120 lines, that is 30 changes each, matching the 000000
        /// to 000029 suffix range the builders in this file wrap at.
        /// </summary>
        public int ConfigUpdateLines(string SrcFileName, string DstFileName, string[] Lines, bool Reload)
        {
            int counter = 0;
            int ret = -1;
            List<string> strList = new List<string>();
            if (TestLoggedAndVersion(1, 4))
            {
                // Null slots are skipped, e.g. an array of 12 with 8 filled yields 8 lines, or two
                // changes.
                for (int i = 0; i < Lines.Length; i++)
                {
                    if (Lines[i] == null)
                        continue;
                    strList.Add(Lines[i]);
                }
                counter = 0;
                while (counter < strList.Count)
                {
                    // A fresh action header is written whenever the index is at a multiple of 120,
                    // including the very first line.
                    if (counter % 120 == 0)
                    {
                        WriteString("Action: UpdateConfig");
                        WriteString("SrcFilename: " + SrcFileName);
                        WriteString("DstFilename: " + DstFileName);
                        WriteString("Reload: " + (Reload ? "yes" : "no"));
                    }
                    // The four writes take one change per quadruple, so the list length is
                    // expected to be a multiple of four.
                    WriteString(strList[counter++]);
                    WriteString(strList[counter++]);
                    WriteString(strList[counter++]);
                    WriteString(strList[counter++]);
                    if (counter != 0 && counter % 120 == 0)
                    {
                        WriteString("ActionID: UpdateConfig\r\n");
                        _updateConfigCount++;
                    }
                }
                if (counter % 120 != 0)
                {
                    WriteString("ActionID: UpdateConfig\r\n");
                    _updateConfigCount++;
                }
                OnConfigUpdateBeginEvent(new EventArgs());
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Replaces a whole category: one action deletes it, a second recreates it empty, then
        /// every dictionary entry except the FileName and Category keys is appended. The delete and
        /// create actions carry no Reload line; only the append batches carry the Reload flag.
        /// </summary>
        public int ConfigUpdateCategory(string FileName, string Category, Dictionary<string,string> Dico, bool Reload)
        {
            int count = 0;
            int ret = -1;
            string suffix;
            List<string> strList = new List<string>();
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: UpdateConfig");
                WriteString("SrcFilename: " + FileName);
                WriteString("DstFilename: " + FileName);
                WriteString("Action-000000: DelCat");
                WriteString("Cat-000000: " + Category);
                WriteString("ActionID: UpdateConfig\r\n");
                _updateConfigCount++;

                WriteString("Action: UpdateConfig");
                WriteString("SrcFilename: " + FileName);
                WriteString("DstFilename: " + FileName);
                WriteString("Action-000000: NewCat");
                WriteString("Cat-000000: " + Category);
                WriteString("ActionID: UpdateConfig\r\n");
                _updateConfigCount++;
                foreach (KeyValuePair<string, string> entry in Dico)
                {
                    // FileName and Category keys are left out of the written variables; elsewhere
                    // in this file the Category key of a cached dictionary is read as the
                    // category's name.
                    if (entry.Key != "FileName" && entry.Key != "Category")
                    {
                        // The suffix runs 000000 to 000029 and then wraps, so the 31st entry gets
                        // 000000 again, which is exactly where the batching below starts a new
                        // action.
                        suffix = count.ToString().PadLeft(6, '0');
                        strList.Add("Action-" + suffix + ": Append");
                        strList.Add("Cat-" + suffix + ": " + Category);
                        strList.Add("Var-" + suffix + ": " + entry.Key);
                        strList.Add("Value-" + suffix + ": " + entry.Value);
                        count++;
                        if (count > 29)
                            count = 0;
                    }
                }
                // Batching below is the same as in ConfigUpdateLines: 120 lines, 30 changes, per
                // action.
                count = 0;
                while (count < strList.Count)
                {
                    if (count % 120 == 0)
                    {
                        WriteString("Action: UpdateConfig");
                        WriteString("SrcFilename: " + FileName);
                        WriteString("DstFilename: " + FileName);
                        WriteString("Reload: " + (Reload ? "yes" : "no"));
                    }
                    WriteString(strList[count++]);
                    WriteString(strList[count++]);
                    WriteString(strList[count++]);
                    WriteString(strList[count++]);
                    if (count != 0 && count % 120 == 0)
                    {
                        WriteString("ActionID: UpdateConfig\r\n");
                        _updateConfigCount++;
                    }
                }
                if (count % 120 != 0)
                {
                    WriteString("ActionID: UpdateConfig\r\n");
                    _updateConfigCount++;
                }
                ret = 0;
                OnConfigUpdateBeginEvent(new EventArgs());
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds an extensions.conf category from name = value lines, such as those produced by
        /// UpdateCategToDiaplan or ConfigWriteDialplanQueuesList. The category is deleted and
        /// recreated first, then each line becomes one Append change, batched 30 per action as in
        /// ConfigUpdateCategory.
        /// </summary>
        public int ConfigUpdateExtensionCategory(string Category, List<string> StrList, bool Reload)
        {
            int count = 0;
            int eqPos, ret = -1;
            string suffix;
            string varName = "", varValue = "";
            List<string> elemList = new List<string>();
            if (TestLoggedAndVersion(1, 4))
            {
                WriteString("Action: UpdateConfig");
                WriteString("SrcFilename: extensions.conf");
                WriteString("DstFilename: extensions.conf");
                WriteString("Action-000000: DelCat");
                WriteString("Cat-000000: " + Category);
                WriteString("ActionID: UpdateConfig\r\n");
                _updateConfigCount++;

                WriteString("Action: UpdateConfig");
                WriteString("SrcFilename: extensions.conf");
                WriteString("DstFilename: extensions.conf");
                WriteString("Action-000000: NewCat");
                WriteString("Cat-000000: " + Category);
                WriteString("ActionID: UpdateConfig\r\n");
                _updateConfigCount++;

                for (int i = 0; i < StrList.Count; i++)
                {
                    // Lines without '=' are dropped and use no suffix, so a section header such as
                    // [queues] produces nothing.
                    if ((eqPos = StrList[i].IndexOf("=")) != -1)
                    {
                        suffix = count.ToString().PadLeft(6, '0');
                        elemList.Add("Action-" + suffix + ": Append");
                        elemList.Add("Cat-" + suffix + ": " + Category);
                        // The split is at the first '=', so later '=' characters stay in the
                        // value; both sides are trimmed.
                        varName = StrList[i].Substring(0, eqPos).Trim();
                        varValue = StrList[i].Substring(eqPos + 1, StrList[i].Length - eqPos - 1).Trim();
                        elemList.Add("Var-" + suffix + ": " + varName);
                        // exten values get a leading '>', e.g. "exten= _8XX,1,Answer()" is sent as
                        // Var exten and Value >_8XX,1,Answer(); ConfigUpdateDefaultInclude uses
                        // the same prefix for include values.
                        if (varName == "exten")
                        {
                            elemList.Add("Value-" + suffix + ": >" + varValue);
                        }
                        else
                        {
                            elemList.Add("Value-" + suffix + ": " + varValue);
                        }
                        count++;
                        if (count > 29)
                            count = 0;
                    }
                }
                count = 0;
                while (count < elemList.Count)
                {
                    if (count % 120 == 0)
                    {
                        WriteString("Action: UpdateConfig");
                        WriteString("SrcFilename: extensions.conf");
                        WriteString("DstFilename: extensions.conf");
                        WriteString("Reload: " + (Reload ? "yes" : "no"));
                    }
                    WriteString(elemList[count++]);
                    WriteString(elemList[count++]);
                    WriteString(elemList[count++]);
                    WriteString(elemList[count++]);
                    if (count != 0 && count % 120 == 0)
                    {
                        WriteString("ActionID: UpdateConfig\r\n");
                        _updateConfigCount++;
                    }
                }
                if (count % 120 != 0)
                {
                    WriteString("ActionID: UpdateConfig\r\n");
                    _updateConfigCount++;
                }
                OnConfigUpdateBeginEvent(new EventArgs());
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Creates an empty category through ConfigUpdateLine, sending the category name as Match.
        /// </summary>
        public int ConfigAppendCategory(string FileName, string Category, bool Reload)
        {
            int ret = -1;
            if (TestLoggedAndVersion(1, 4))
            {
                ret = ConfigUpdateLine(FileName, FileName, "NewCat", Category, "", "", Category, Reload);
            }
            return ret;
        }

        /// <summary>
        /// Deletes the named category through ConfigUpdateLine, sending the name again as Match.
        /// </summary>
        public int ConfigDeleteCategory(string FileName, string Category, bool Reload)
        {
            int ret = -1;
            if (TestLoggedAndVersion(1, 4))
            {
                ret = ConfigUpdateLine(FileName, FileName, "DelCat", Category, "", "", Category, Reload);
            }
            return ret;
        }

        /// <summary>
        /// Number of UpdateConfig actions this client has written; nothing in this file resets it.
        /// </summary>
        public int ConfigGetUpdateCount()
        {
            return _updateConfigCount;
        }

        /// <summary>
        /// Makes sure the default context of extensions.conf includes IncludeValue, deciding from
        /// the cached _ExtensionsConfigList rather than asking the server. Returns 0 whenever the
        /// version check passes, whether or not anything was written.
        /// </summary>
        public int ConfigUpdateDefaultInclude(string IncludeValue)
        {
            int categoryIndex;
            bool includeTest = false;
            int ret = -1;
            if (TestLoggedAndVersion(1, 4))
            {
                if ((categoryIndex = GetDicoIndexInList(_ExtensionsConfigList, "default")) != -1)
                {
                    foreach (KeyValuePair<string, string> entry in _ExtensionsConfigList[categoryIndex])
                    {
                        // An entry counts as present when its value contains both "include" and
                        // IncludeValue, compared ignoring case under the current culture.
                        if (entry.Value.IndexOf("include", StringComparison.CurrentCultureIgnoreCase) != -1
                            && entry.Value.IndexOf(IncludeValue, StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            includeTest = true;
                        }
                    }
                    if (!includeTest)
                    {
                        ConfigUpdateLine("extensions.conf", "extensions.conf", "Append",
                            "default", "include", ">" + IncludeValue, "", true);
                    }
                }
                else if (_ExtensionsConfigList != null)
                {
                    // No default category in the cache but a cache exists: the category is
                    // created, then the include appended. With a null cache nothing is sent.
                    ConfigUpdateLine("extensions.conf", "extensions.conf", "NewCat", "default", "", "", "", true);
                    ConfigUpdateLine("extensions.conf", "extensions.conf", "Append",
                        "default", "include", ">" + IncludeValue, "", true);
                }
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// CreateConfig needs the 1.6 level; it carries no Reload line and does not change
        /// _updateConfigCount.
        /// </summary>
        public int ConfigCreateNewFile(string NewFileName)
        {
            int ret = -1;
            if (TestLoggedAndVersion(1, 6))
            {
                WriteString("Action: CreateConfig");
                WriteString("Filename: " + NewFileName);
                WriteString("ActionID: CreateConfig\r\n");
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Creates a users.conf category named UserNumber and fills it from UserDico, then re-reads
        /// line and user information. Every key containing "codec" is merged into one Allow
        /// variable instead of being written on its own.
        /// </summary>
        public int ConfigCreateUser(Dictionary<string, string> UserDico, string UserNumber)
        {
            int count = 0;
            int index = 0;
            int ret = -1;
            string suffix = "";
            string codecStr = "";
            if (TestLoggedAndVersion(1, 4))
            {
                // Sized for four lines per entry; codec, FileName and Category keys leave their
                // slots null, which ConfigUpdateLines skips. The Allow change is only written when
                // at least one codec key left its four slots unused, so the array always has room
                // for it.
                string[] Lines = new string[UserDico.Count*4];
                // NewCat is sent without reload and before the appends, since the appends target
                // this category.
                ConfigUpdateLine("users.conf", "users.conf", "NewCat", UserNumber, "", "", "", false);
                foreach (KeyValuePair<string, string> entry in UserDico)
                {
                    suffix = count.ToString().PadLeft(6, '0');
                    // Example: codec1=ulaw, codec2 empty and codec3=alaw put ulaw and alaw into
                    // codecStr, each followed by a comma; empty values are ignored.
                    if (entry.Key.IndexOf("codec") != -1)
                    {
                        if (entry.Value != "")
                            codecStr += entry.Value + ",";
                    }
                    else if (entry.Key != "FileName" && entry.Key != "Category")
                    {
                        Lines[index++] = ("Action-" + suffix + ": Append");
                        Lines[index++] = ("Cat-" + suffix + ": " + UserNumber);
                        Lines[index++] = ("Var-" + suffix + ": " + entry.Key);
                        Lines[index++] = ("Value-" + suffix + ": " + entry.Value);
                        count++;
                        count = count > 29 ? 0 : count;
                    }
                }
                // Length above 1 means at least one codec was collected; the trailing comma is cut
                // off, so "ulaw,alaw," is sent as ulaw,alaw.
                if (codecStr.Length > 1)
                {
                    suffix = count.ToString().PadLeft(6, '0');
                    Lines[index++] = ("Action-" + suffix + ": Append");
                    Lines[index++] = ("Cat-" + suffix + ": " + UserNumber);
                    Lines[index++] = ("Var-" + suffix + ": Allow");
                    Lines[index++] = ("Value-" + suffix + ": " + codecStr.Substring(0, codecStr.Length - 1));
                }
                // The whole set is sent with Reload yes, and GetLinesInfos and ConfigGetUsers are
                // then called to re-read the result.
                ConfigUpdateLines("users.conf", "users.conf", Lines, true);
                GetLinesInfos();
                ConfigGetUsers();
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Replaces a user by deleting its category without refresh and creating it again; the
        /// create step does the refresh, and nothing is created if the delete returns -1.
        /// </summary>
        public int ConfigUpdateUser(Dictionary<string, string> UserDico, string UserNumber)
        {
            int ret = -1;
            if ((ret = ConfigDeleteUser(UserNumber, false)) == 0)
                ret = ConfigCreateUser(UserDico, UserNumber);
            return ret;
        }

        /// <summary>
        /// Deletes the users.conf category named UserExtension with reload; Refresh only controls
        /// whether the user list is read again.
        /// </summary>
        public int ConfigDeleteUser(string UserExtension, bool Refresh)
        {
            int ret = -1;
            if (TestLoggedAndVersion(1, 4))
            {
                ConfigUpdateLine("users.conf", "users.conf", "DelCat", UserExtension, "", "", UserExtension, true);
                if (Refresh)
                    ConfigGetUsers();
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Adds an agent of one of two kinds. Agent type: raises an error event if the status list
        /// already holds "Agent/" plus AgentNo, otherwise uses the cached agents.conf data to
        /// create the agents category if absent and append an agent variable whose value is '&gt;'
        /// then number,password,name. Local type: stores the agent in the Local database family,
        /// creates its mailbox and reloads the agent and voicemail modules. Returns -1 if the
        /// version check fails, the agent exists, or the agents.conf cache is null.
        /// </summary>
        public int ConfigCreateAgent(AgentTypes AgentType, string AgentNo, string AgentPassword, string Name,
            string AgentEmail, string DefaultCallbackLocation, string MemberOf, string AgentGroupNo)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                bool agentCatExists = false, agentAlreadyExists = false;
                string existingLine = "";
                int agentIndex = -1;
                if (AgentType == AgentTypes.Agent)
                {
                    if ((agentIndex = GetAgentIndexByAgent("Agent/" + AgentNo)) != -1)
                    {
                        OnErrorEvent(new StringMsgEventArgs("Channel Agent Already exists"));
                        return -1;
                    }
                    else if (_AgentsConfigList != null)
                    {
                        // Both flags come from the cached _AgentsConfigList; a number already
                        // present in the agents category makes the method return -1 below.
                        agentCatExists = GetDicoIndexInList(_AgentsConfigList, "agents") == -1 ? false : true;
                        agentAlreadyExists = GetValueFromDictionaryList(_AgentsConfigList, "agents", AgentNo, ref existingLine)
                            == -1 ? false : true;

                        if (!agentAlreadyExists)
                        {
                            if (!agentCatExists)
                                ConfigUpdateLine("agents.conf", "agents.conf", "NewCat", "agents", "", "", "", false);
                            if (agentAlreadyExists)
                            {
                                ConfigUpdateLine("agents.conf", "agents.conf", "Delete",
                                    "agents", "agent", existingLine, existingLine, true);
                            }
                            ConfigUpdateLine("agents.conf", "agents.conf",
                                "Append",
                                "agents",
                                "agent",
                                ">" + AgentNo + "," + AgentPassword + "," + Name,
                                "", true);
                            // Status and config are requested again so the cached lists pick up
                            // the new agent.
                            AgentsGetStatus();
                            ConfigGetAgents();
                            return 0;
                        }
                        return -1;
                    }
                }
                else if (AgentType == AgentTypes.Local)
                {
                    if ((agentIndex = GetAgentIndexByAgent("Local/" + AgentNo)) != -1)
                    {
                        OnErrorEvent(new StringMsgEventArgs("Local Agent Already exists"));
                        return -1;
                    }
                    else
                    {
                        // The database value has five '!'-separated fields; ConfigUpdateAgent
                        // writes the same layout with login channel and logged-in time in the
                        // first two places, so a new agent starts with n/a and 0. Example:
                        // callback 1001, member of 600, group 2 gives n/a!0!1001!600!2.
                        DBPut("Local", AgentNo, "n/a" + "!" + "0" + "!" + DefaultCallbackLocation
                            + "!" + MemberOf + "!" + AgentGroupNo);
                        ConfigCreateAgentMailbox(AgentNo, AgentPassword, Name, AgentEmail);
                        // After the module reloads the calling thread blocks for one second before
                        // status and config are requested again.
                        CLI_SendCommand("module reload chan_agent.so");
                        CLI_SendCommand("module reload app_voicemail.so");
                        Thread.Sleep(1000);
                        AgentsGetStatus();
                        ConfigGetAgents();
                        return 0;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Replaces an agent by delete then create. For Local agents the current login channel and
        /// logged-in time are read from AstAgentsList first, before the delete removes the agent
        /// from the cached list, and after a successful create they are written back into the
        /// database entry. There is no version check here; the method relies on ConfigDeleteAgent
        /// returning -1 when it fails.
        /// </summary>
        public int ConfigUpdateAgent(AgentTypes AgentType, string AgentNo, string AgentPassword, string Name,
            string AgentEmail, string DefaultLocation, string MemberOf, string AgentGroupNo)
        {
            int ret = -1;
            int agentIndex;
            string currentLoginChan = "";
            string currentLoggedInTime = "";
            if (AgentType == AgentTypes.Local)
            {
                // AgentNo may arrive with or without the Local prefix: "Local/1001" is used as is,
                // "1001" becomes "Local/1001".
                string localAgentNoStr = AgentNo.IndexOf("Local") != -1 ? AgentNo : "Local/" + AgentNo;
                if ((agentIndex = GetAgentIndexByAgent(localAgentNoStr)) != -1)
                {
                    currentLoginChan = AstAgentsList[agentIndex].Loginchan;
                    currentLoggedInTime = AstAgentsList[agentIndex].LoggedInTime;
                }
            }
            if (ConfigDeleteAgent(AgentType, AgentNo, false) == 0)
            {
                ret = ConfigCreateAgent(AgentType, AgentNo, AgentPassword, Name, AgentEmail, DefaultLocation, MemberOf, AgentGroupNo);
                //Avoid leaving an orphan agent
                if (AgentType == AgentTypes.Local && ret == 0)
                {
                    // Only a logged-in agent is restored; n/a is the login channel
                    // ConfigCreateAgent stores for a fresh agent, so in that case the fresh entry
                    // is kept.
                    if (currentLoginChan != null && currentLoggedInTime != null && currentLoginChan != "n/a")
                    {
                        DBPut("Local", AgentNo, currentLoginChan + "!" + currentLoggedInTime
                             + "!" + DefaultLocation + "!" + MemberOf + "!" + AgentGroupNo);
                        //Need to force reload local agents to get the new agent live.
                        LocalAgentsGetStatus();
                    }
                }
                
            }
            return ret;
        }

        /// <summary>
        /// Removes an agent. Agent type: finds it in the status list, then its agents.conf line
        /// through the ConfigLine value of the cached config dictionary keyed by AgentNo, and sends
        /// a Delete matching that line. Local type: deletes the database entry and the agent's
        /// mailbox. On success the agent is also removed from the cached lists, and Refresh reloads
        /// the modules and re-reads status.
        /// </summary>
        public int ConfigDeleteAgent(AgentTypes AgentType, string AgentNo, bool Refresh)
        {
            int ret = -1;
            if (TestLoggedAndVersion(1, 4))
            {
                int agentIndex = -1;
                int configIndex;
                if (AgentType == AgentTypes.Agent)
                {
                    // "1001" becomes "Agent/1001"; an argument already containing "Agent/" is kept
                    // as is.
                    string agentNoStr = AgentNo.IndexOf("Agent/") != -1 ? AgentNo : "Agent/" + AgentNo;
                    if ((agentIndex = GetAgentIndexByAgent(agentNoStr)) == -1)
                    {
                        OnErrorEvent(new StringMsgEventArgs("Local Agent does not exists"));
                        return -1;
                    }
                    else if ((configIndex = GetDicoIndexInList(_AgentsConfigList, AgentNo)) != -1)
                    {
                        string lineStr= "";
                        // If no cached config entry or no ConfigLine value exists, ret stays -1
                        // and neither the server nor the caches are changed.
                        if (_AgentsConfigList[configIndex].TryGetValue("ConfigLine", out lineStr))
                        {
                            ConfigUpdateLine("agents.conf", "agents.conf", "Delete", "agents", "agent", lineStr, lineStr, true);
                            ret = 0;
                        }
                    }
                }
                else if (AgentType == AgentTypes.Local)
                {
                    string agentNoStr = AgentNo.IndexOf("Local") != -1 ? AgentNo : "Local/" + AgentNo;
                    if ((agentIndex = GetAgentIndexByAgent(agentNoStr)) == -1)
                    {
                        OnErrorEvent(new StringMsgEventArgs("Local Agent does not exists"));
                        return -1;
                    }
                    else
                    {
                        DBDel("Local", ExtractAgentNo(AgentNo));
                        ConfigDeleteAgentMailbox(ExtractAgentNo(AgentNo));
                        ret = 0;
                    }
                }
                // Cached lists are only edited after a successful delete, and only when the agent
                // was found in the status list.
                if (ret == 0 && agentIndex != -1)
                {
                    _astAgentsList.RemoveAt(agentIndex);
                    if ((configIndex = GetDicoIndexInList(_AgentsConfigList, AgentNo)) != -1)
                    {
                        _AgentsConfigList.RemoveAt(configIndex);
                    }
                    if (Refresh)
                    {
                        CLI_SendCommand("module reload chan_agent.so");
                        CLI_SendCommand("module reload app_voicemail.so");
                        Thread.Sleep(1000);
                        AgentsGetStatus();
                        ConfigGetAgents();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads the dialplan template as lines split on \r\n: from the file named by
        /// DialPlanTemplate when it is set and readable, otherwise from the embedded dialplan
        /// resource. Read errors are swallowed, so an unreadable file falls back silently. The
        /// result is both stored in Strs and returned.
        /// </summary>
        string[] GetDialplanTemplate(ref string[] Strs)
        {
            if (DialPlanTemplate != null && DialPlanTemplate.Length > 0)
            {
                try
                {
                    FileStream fileSource = new FileStream(DialPlanTemplate, FileMode.Open);
                    StreamReader streamSource = new StreamReader(fileSource);

                    Strs = streamSource.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    streamSource.Close();
                }
                catch (Exception) { }
            }
            // Split always returns at least one element, so this fallback applies only when no
            // file was read and the caller passed null or an empty array.
            if (Strs == null || Strs.Length == 0)
            {
                Strs = AMIgo.Properties.Resources.dialplan.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            }
            return Strs;
        }

        /// <summary>
        /// Copies one template section into OutStrsList as exten= lines. A section starts at a
        /// non-comment line containing [Category] and runs to the next empty line; lines starting
        /// with ';' inside it are skipped. Ordinary sections get a pattern built from AgentExt in
        /// front of each line, macro sections use each line as is.
        /// </summary>
        void UpdateCategToDiaplan(List<string> OutStrsList, string Category, string AgentExt, string QueueExt, int ExtSize, bool IsMacro)
        {
            int counter = 0;
            string[] Strs = null;
            GetDialplanTemplate(ref Strs);
            for (counter = 0; counter < Strs.Length; counter++)
            {
                // Index 0 is only read after the length test, so empty lines never throw.
                if (Strs[counter].Length > 0 && Strs[counter][0] != ';')
                {
                    if (Strs[counter].IndexOf("[" + Category + "]") != -1)
                    {
                        counter++;
                        for (; counter < Strs.Length && Strs[counter].Length > 0; counter++)
                        {
                            if (Strs[counter][0] != ';')
                            {
                                if (IsMacro == false)
                                    OutStrsList.Add("exten= _" + AgentExt + "," + Strs[counter]);
                                else
                                    OutStrsList.Add("exten= " + Strs[counter]);
                            }
                        }
                        // For the agents section the per-agent admin lines are appended after the
                        // template lines, with AgentExt and QueueExt joined into one string.
                        if (Category == "agents" && _AgentsConfigList != null)
                        {
                            ConfigWriteAgentAdminDiaplan(OutStrsList, AgentExt + QueueExt, ExtSize);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Installs agent support in extensions.conf: adds an include of agents to the default
        /// context, then rebuilds the agents, macro-queue-login and macro-queue-logout categories
        /// from the template, each replaced through ConfigUpdateExtensionCategory without reload.
        /// </summary>
        public void ConfigAddAgentSupportToDialplan(string AgentExtRange, string QueueExtRange, int ExtSize)
        {
            List<string> OutStrsList = new List<string>();
            ConfigUpdateDefaultInclude("agents");
            //----------------------------------------------------------
            //-------------------- [agents] category -------------------
            //----------------------------------------------------------
            UpdateCategToDiaplan(OutStrsList, "agents", AgentExtRange, QueueExtRange, ExtSize, false);
            ConfigUpdateExtensionCategory("agents", OutStrsList, false);

            // The list must be cleared between sections because UpdateCategToDiaplan only appends
            // to it.
            OutStrsList.Clear();
            UpdateCategToDiaplan(OutStrsList, "macro-queue-login", "", "", ExtSize, true);
            ConfigUpdateExtensionCategory("macro-queue-login", OutStrsList, false);

            OutStrsList.Clear();
            UpdateCategToDiaplan(OutStrsList, "macro-queue-logout", "", "", ExtSize, true);
            ConfigUpdateExtensionCategory("macro-queue-logout", OutStrsList, false);
        }

        /// <summary>
        /// Adds or replaces a mailbox in the default context of voicemail.conf, using the cached
        /// _VoicemailConfigList to decide whether the context must be created and whether an
        /// existing line must be deleted first. The value is password,name,email; only the final
        /// append asks for reload, after which voicemail config and info are re-read.
        /// </summary>
        public int ConfigCreateMailbox(string MailboxNo, string Password, string Name, string Email)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                bool voicemailCatExists = false, agentMailboxExists = false;
                string existingLine = "";
                voicemailCatExists = GetDicoIndexInList(_VoicemailConfigList, "default") == -1 ? false : true;
                agentMailboxExists = GetValueFromDictionaryList(_VoicemailConfigList, "default", MailboxNo, ref existingLine)
                    == -1 ? false : true;

                if (!voicemailCatExists)
                    ConfigUpdateLine("voicemail.conf", "voicemail.conf", "NewCat", "default", "", "", "", false);
                if (agentMailboxExists)
                {
                    ConfigUpdateLine("voicemail.conf", "voicemail.conf", "Delete",
                        "default", MailboxNo, existingLine, existingLine, false);
                }
                ConfigUpdateLine("voicemail.conf", "voicemail.conf",
                    "Append",
                    "default",
                    MailboxNo,
                    Password + "," + Name + "," + Email,
                    "", true);
                ConfigGetVoicemail();
                GetVoicemailInfos();
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Same steps as ConfigCreateMailbox, but in the agents context of voicemail.conf.
        /// </summary>
        public int ConfigCreateAgentMailbox(string AgentNo, string Password, string AgentName, string Email)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                bool voicemailCatExists = false, agentMailboxExists = false;
                string existingLine = "";
                voicemailCatExists = GetDicoIndexInList(_VoicemailConfigList, "agents") == -1 ? false : true;
                agentMailboxExists = GetValueFromDictionaryList(_VoicemailConfigList, "agents", AgentNo, ref existingLine)
                    == -1 ? false : true;

                if (!voicemailCatExists)
                    ConfigUpdateLine("voicemail.conf", "voicemail.conf", "NewCat", "agents", "", "", "", false);
                if (agentMailboxExists)
                {
                    ConfigUpdateLine("voicemail.conf", "voicemail.conf", "Delete",
                        "agents", AgentNo, existingLine, existingLine, false);
                }
                ConfigUpdateLine("voicemail.conf", "voicemail.conf",
                    "Append",
                    "agents",
                    AgentNo,
                    Password + "," + AgentName + "," + Email,
                    "", true);
                ConfigGetVoicemail();
                GetVoicemailInfos();
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Deletes an agent's mailbox from the agents context only when the cached voicemail data
        /// holds it; otherwise returns -1 without sending anything. Match is passed empty, so none
        /// is sent.
        /// </summary>
        public int ConfigDeleteAgentMailbox(string AgentNo)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                string existingLine = "";

                if (GetValueFromDictionaryList(_VoicemailConfigList, "agents", AgentNo, ref existingLine) != -1)
                {
                    ConfigUpdateLine("voicemail.conf", "voicemail.conf", "Delete",
                        "agents", AgentNo, existingLine, "", true);
                    ConfigGetVoicemail();
                    GetVoicemailInfos();
                    return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// Appends the [queues] header and dialplan lines for each cached queue except the general
        /// category. Example: queue 600 with fullname Sales gives "exten= 600,1,Noop(Sales)" and
        /// "exten= 600,n,Queue(600)"; without a fullname only "exten= 600,1,Queue(600)".
        /// </summary>
        public void ConfigWriteDialplanQueuesList(List<string> OutStrsList)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                if (_QueuesConfigList != null)
                {
                    string Category = "";
                    string FullName = "";
                    OutStrsList.Add("[queues]");
                    for (int i = 0; i < _QueuesConfigList.Count; i++)
                    {
                        if (_QueuesConfigList[i].TryGetValue("Category", out Category))
                        {
                            if (Category != "general")
                            {
                                _QueuesConfigList[i].TryGetValue("fullname", out FullName);
                                if (FullName != null && FullName != "")
                                {
                                    OutStrsList.Add("exten= " + Category + ",1,Noop(" + FullName + ")");
                                    OutStrsList.Add("exten= " + Category + ",n,Queue(" + Category + ")");
                                }
                                else
                                {
                                    OutStrsList.Add("exten= " + Category + ",1,Queue(" + Category + ")");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the cached queue list, returning early when it is null or empty; for a single
        /// entry it reads its Category value, and it sends nothing in any case.
        /// </summary>
        void CheckQueueSetup()
        {
            if (_QueuesConfigList != null)
            {
                if (_QueuesConfigList.Count == 0)
                    return;
                if (_QueuesConfigList.Count < 2)
                {
                    string Category;
                    _QueuesConfigList[0].TryGetValue("Category", out Category);                   
                }
            }
        }

        /// <summary>
        /// Regenerates the queues category of extensions.conf from the cached queue list and makes
        /// sure the default context includes it; the [queues] header at index 0 is removed because
        /// the category name is passed separately.
        /// </summary>
        void UpdateDialplanQueues()
        {
            if (TestLoggedAndVersion(1, 4))
            {
                List<string> Strs = new List<string>();
                ConfigWriteDialplanQueuesList(Strs);
                Strs.RemoveAt(0);
                ConfigUpdateExtensionCategory("queues", Strs, true);
                ConfigUpdateDefaultInclude("queues");
            }
        }

        /// <summary>
        /// Creates a queues.conf category for QueueNumber and fills it from QueueDico, skipping
        /// FileName and Category keys, in the same four-line, 30-change layout as ConfigCreateUser.
        /// The dictionary is added to the cached queue list before UpdateDialplanQueues so the
        /// regenerated dialplan includes the new queue; then the dialplan is reloaded and queue
        /// data re-read after a one-second pause.
        /// </summary>
        public int ConfigCreateQueue(Dictionary<string, string> QueueDico, string QueueNumber)
        {
            int count = 0;
            int index = 0;
            int ret = -1;
            string suffix = "";
            if (TestLoggedAndVersion(1, 4))
            {
                // Four slots per entry; skipped keys leave null slots that ConfigUpdateLines
                // drops.
                string[] Lines = new string[QueueDico.Count * 4];
                CheckQueueSetup();
                ConfigUpdateLine("queues.conf", "queues.conf", "NewCat", QueueNumber, "", "", "", false);
                foreach (KeyValuePair<string, string> entry in QueueDico)
                {
                    if (entry.Key != "FileName" && entry.Key != "Category")
                    {
                        suffix = count.ToString().PadLeft(6, '0');
                        Lines[index++] = ("Action-" + suffix + ": Append");
                        Lines[index++] = ("Cat-" + suffix + ": " + QueueNumber);
                        Lines[index++] = ("Var-" + suffix + ": " + entry.Key);
                        Lines[index++] = ("Value-" + suffix + ": " + entry.Value);
                        count++;
                        count = count > 29 ? 0 : count;
                    }
                }
                ConfigUpdateLines("queues.conf", "queues.conf", Lines, true);
                _QueuesConfigList.Add(QueueDico);
                //Should update dialplan
                UpdateDialplanQueues();
                CLI_SendCommand("dialplan reload");
                Thread.Sleep(1000);
                QueueGetStatus();
                ConfigGetQueues();
                DialPlanGetQueuesList();
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Delete without refresh, then create; the create step rebuilds the dialplan and
        /// refreshes, and nothing is created if the delete returns -1.
        /// </summary>
        public int ConfigUpdateQueue(Dictionary<string, string> QueueDico, string QueueNumber)
        {
            int ret = -1;
            if ((ret = ConfigDeleteQueue(QueueNumber, false)) == 0)
            {
                ret = ConfigCreateQueue(QueueDico, QueueNumber);
            }
            return ret;
        }

        /// <summary>
        /// Deletes the queues.conf category and removes the queue from the cached list, so a later
        /// dialplan rebuild leaves it out. With Refresh the queues dialplan is rebuilt, the thread
        /// sleeps two seconds, app_queue and the dialplan are reloaded, and queue lists are cleared
        /// and read again. Returns 0 whenever the version check passes, even if the queue was not
        /// cached.
        /// </summary>
        public int ConfigDeleteQueue(string QueueExtension, bool Refresh)
        {
            int queueIndex;
            int ret = -1;
            if (TestLoggedAndVersion(1, 4))
            {
                ConfigUpdateLine("queues.conf", "queues.conf", "DelCat", QueueExtension, "", "", QueueExtension, true);
                if ((queueIndex = GetDicoIndexInList(_QueuesConfigList, QueueExtension)) != -1)
                {
                    _QueuesConfigList.RemoveAt(queueIndex);
                }
                if (Refresh)
                {
                    UpdateDialplanQueues();
                    Thread.Sleep(2000);
                    CLI_SendCommand("module reload app_queue.so");
                    CLI_SendCommand("dialplan reload");
                    QueuesClearList();
                    QueueGetStatus();
                    ConfigGetQueues();
                    DialPlanGetQueuesList();
                }
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Builds the [conferences] dialplan lines from the cached conference list, skipping the
        /// general and rooms categories. Example: category 300 with ConfName Team and Options M
        /// gives "exten= 300,1,Noop(Team)" and "exten= 300,n,Meetme(300,M)"; a missing Options
        /// value concatenates as an empty string, giving Meetme(300,).
        /// </summary>
        public void ConfigWriteDiaplanConferencesToList(List<string> OutStrsList)
        {
            if (TestLoggedAndVersion(1, 4))
            {
                if (_ConferencesConfigList != null)
                {
                    string Category = "";
                    string ConfName = "";
                    string Options = "";
                    OutStrsList.Add("[conferences]");
                    for (int i = 0; i < _ConferencesConfigList.Count; i++)
                    {
                        if (_ConferencesConfigList[i].TryGetValue("Category", out Category))
                        {
                            if (Category != "general" && Category != "rooms")
                            {
                                _ConferencesConfigList[i].TryGetValue("ConfName", out ConfName);
                                _ConferencesConfigList[i].TryGetValue("Options", out Options);                                
                                if (ConfName != null && ConfName != "")
                                {
                                    OutStrsList.Add("exten= " + Category + ",1,Noop(" + ConfName + ")");
                                    OutStrsList.Add("exten= " + Category + ",n,Meetme(" + Category + "," + Options + ")");
                                }
                                else
                                {
                                    OutStrsList.Add("exten= " + Category + ",1,Meetme(" + Category + "," + Options + ")");
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
