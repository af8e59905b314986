/*
 * Turns the lines of a config file into a list of string dictionaries, returned through the
 * constructor's ref ConfigList, which is created if null and emptied otherwise. Starting at the
 * third line, each line without "=" opens a category, and the "=" lines after it are gathered,
 * optionally sorted, and split at "=" (or at "=>" in extensions.conf). A plain category becomes
 * one dictionary holding FileName, Category and its key/value pairs. An entry whose key starts
 * with "agent" or "conf" and whose value contains a comma instead becomes its own dictionary, and
 * a header dictionary is added first while the list is still nearly empty.
 */
using System.Collections.Generic;

namespace AMIgo
{
    class AMIgoConfigParser
    {
        public
            AMIgoConfigParser
                (
                    string[] ConfigLines,
                    ref List<Dictionary<string, string>> ConfigList,
                    string FileName,
                    bool Sorted
                )
        {

            string str_cat = ""; string str_key = ""; string str_val = "";
            string[] str_list_elem, str_list_agent, str_list_conf;
            // conf_count numbers the entries of extensions.conf categories; it is reset only when
            // a plain category dictionary is added at the end of its block.
            int x, z, y, conf_count = 0;

            if (ConfigList == null) {
                ConfigList = new List<Dictionary<string, string>>();
            } else {
                ConfigList.Clear();
            }

            // Indexes 0 and 1 are never read; x is advanced inside the body, either by the header
            // and value reads or by the skip in the else branch.
            for (x = 2; x < ConfigLines.Length; ) {
                if (ConfigLines[x].IndexOf("=") == -1)
                {
                    // A header starts a fresh dictionary, kept in the user_dictionary field, which
                    // the per-entry code below may repoint.
                    str_cat = ConfigLines[x++].Trim();
                    user_dictionary = new Dictionary<string, string>();
                    user_dictionary.Add("FileName", FileName);
                    user_dictionary.Add("Category", str_cat);

                    str_list = new List<string>();
                    // Collects the run of "=" lines up to the next header or the end; a blank or
                    // other line without "=" ends the run and is then read as a header itself.
                    while ((x < ConfigLines.Length) && (ConfigLines[x].IndexOf("=") != -1))
                    {
                        str_list.Add(ConfigLines[x++].Trim());
                    }

                    bool bAgent = false;
                    if(Sorted){
                        // List.Sort uses the default string comparison, so entries are handled in
                        // sorted order rather than file order, and with duplicate keys this
                        // changes which one is kept.
                        str_list.Sort();
                    }

                    for (y = 0; y < str_list.Count; y++)
                    {
                        if((FileName == "extensions.conf") &&
                            (str_list[y].IndexOf("=>", System.StringComparison.CurrentCultureIgnoreCase) != -1))
                        {
                            // The two-character separator gives "exten=>100" as ["exten", "100"];
                            // splitting on "=" drops empty pieces, so "a==b" gives ["a", "b"].
                            str_list_elem = str_list[y].Split(new string[1] { "=>" },
                                System.StringSplitOptions.RemoveEmptyEntries);
                        } else {
                            str_list_elem = str_list[y].Split(new string[1] { "=" },
                                System.StringSplitOptions.RemoveEmptyEntries);
                        }

                        // Every collected line contains "=", so this always sets str_key and
                        // str_val from the first "=", independent of the split above; for
                        // "exten=>100" they are "exten" and ">100".
                        if ((z = str_list[y].IndexOf("=")) != -1)
                        {
                            str_key = str_list[y].Substring(0, z);
                            str_val = str_list[y].Substring(z + 1, str_list[y].Length - (z + 1));
                        }

                        // An entry with an empty key or value, such as "a=", splits into one piece
                        // and is not stored.
                        if ((str_list_elem.Length > 1) && (str_list_elem[0].Length > 0) &&
                            (str_list_elem[1].Length > 0))
                        {
                            // Matches any key that begins with "agent" in any case; an agent value
                            // without a comma is stored neither as an agent nor as a plain pair.
                            if(str_list_elem[0].IndexOf("agent", System.StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                if ((z = str_list_elem[1].IndexOf(",")) != -1)
                                {
                                    // Empty fields are removed, so later fields move up:
                                    // "1001,4321,Sales" gives AgentNo 1001, AgentPassword 4321 and
                                    // AgentName Sales, while "1001,,Sales" puts Sales in
                                    // AgentPassword.
                                    str_list_agent = str_list_elem[1].Split(new char[1] { ',' },
                                        System.StringSplitOptions.RemoveEmptyEntries);

                                    // The header is added only while the list holds at most one
                                    // dictionary; once it is added, the count of two or more keeps
                                    // later agents from adding another.
                                    if (ConfigList.Count <= 1)
                                    {
                                        user_dictionary = new Dictionary<string, string>();
                                        user_dictionary.Add("FileName", FileName);
                                        user_dictionary.Add("Category", "agents");
                                        ConfigList.Add(user_dictionary);
                                    }

                                    // Because user_dictionary is repointed, later plain pairs in
                                    // the same category go into this agent's dictionary, and since
                                    // bAgent is set, the header's category dictionary is never
                                    // added.
                                    user_dictionary = new Dictionary<string, string>();
                                    user_dictionary.Add("FileName", FileName);
                                    user_dictionary.Add("Category", str_list_agent[0]);
                                    user_dictionary.Add("ConfigLine", str_list_elem[1]);
                                    user_dictionary.Add("AgentNo", str_list_agent[0]);

                                    if (str_list_agent.Length > 1)
                                        user_dictionary.Add("AgentPassword", str_list_agent[1]);
                                    if (str_list_agent.Length > 2)
                                        user_dictionary.Add("AgentName", str_list_agent[2]);
                                    user_dictionary.Add("AgentType", "Channel");

                                    ConfigList.Add(user_dictionary);
                                    bAgent = true;
                                }
                            }
                            else if (str_list_elem[0].IndexOf(
                                "conf", System.StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                if ((z = str_list_elem[1].IndexOf(",")) != -1)
                                {

                                    // Unlike agents, empty fields are kept, so positions stay
                                    // fixed: "100,,1234" gives ConfNo 100, an empty ConfPIN and
                                    // AdminPIN 1234.
                                    str_list_conf = str_list_elem[1].Split(new char[1] { ',' }, 
                                        System.StringSplitOptions.None);

                                    // Same header rule as for agents, using the category name
                                    // rooms.
                                    if (ConfigList.Count <= 1)
                                    {
                                        user_dictionary = new Dictionary<string, string>();
                                        user_dictionary.Add("FileName", FileName);
                                        user_dictionary.Add("Category", "rooms");
                                        ConfigList.Add(user_dictionary);
                                    }

                                    user_dictionary = new Dictionary<string, string>();
                                    user_dictionary.Add("FileName", FileName);
                                    user_dictionary.Add("Category", str_list_conf[0]);
                                    user_dictionary.Add("ConfigLine", str_list_elem[1]);
                                    user_dictionary.Add("ConfNo", str_list_conf[0]);

                                    if (str_list_conf.Length > 1)
                                        user_dictionary.Add("ConfPIN", str_list_conf[1]);
                                    if (str_list_conf.Length > 2)
                                        user_dictionary.Add("AdminPIN", str_list_conf[2]);
                                    if (str_list_conf.Length > 3)
                                        user_dictionary.Add("Options", str_list_conf[3]);
                                    if (str_list_conf.Length > 4)
                                        user_dictionary.Add("ConfName", str_list_conf[4]);

                                    ConfigList.Add(user_dictionary);
                                    bAgent = true;
                                }
                            }
                            else
                            {
                                try
                                {
                                    if (FileName == "extensions.conf")
                                    {
                                        str_list_elem[1] = str_list_elem[0] + " => " + str_list_elem[1];
                                        // In extensions.conf the key becomes the running number
                                        // conf_count, so repeated keys are all stored; the value
                                        // is rebuilt around the first "=", so "a=b" is stored
                                        // under "0" as "a = b".
                                        str_list_elem[0] = conf_count.ToString();
                                        str_list_elem[1] = str_key + " = " + str_val;
                                    }
                                    // Dictionary.Add throws on a duplicate key, so the first value
                                    // wins and conf_count is not advanced; keys named FileName or
                                    // Category are dropped the same way.
                                    user_dictionary.Add(str_list_elem[0], str_list_elem[1]);
                                    conf_count++;
                                }
                                catch (System.Exception) { /* Key already exists! */ }
                            }
                        }
                    }

                    // The header's dictionary always holds FileName and Category, so in effect
                    // this only checks that no agent or conf entry was made in this block.
                    if ((user_dictionary.Count > 0) && (bAgent == false))
                    {
                        ConfigList.Add(user_dictionary);
                        conf_count = 0;
                    }
                }
                else
                {
                    // Only "=" lines before the first header reach this branch, because the inner
                    // loop consumes the rest; they are skipped.
                    x++;
                }
            }
        }

        /// <summary>
        /// Working state used only by the constructor; each header replaces both fields.
        /// </summary>
        List<string> str_list; Dictionary<string, string> user_dictionary = new Dictionary<string, string>();
    }
}
