/*
 * Loads the lines of a configuration file into a grid and sends the user's edits back through the
 * AMI client. The grid is bound to a BindingList of EditorLine rows owned by an EditorData object,
 * which is rebuilt on every load. There are three ways to load: raw "Category-…"/"Line-…" response
 * strings, parsed "key = value" strings under one context, or one category dictionary taken from a
 * list. In file mode, Update walks the rows and sends one append, update, delete or category
 * action for each row flagged as changed, then clears the flags. In category mode, Update writes
 * the rows back into the dictionary and sends the whole category, and the result event reloads the
 * grid from that dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AMIgo
{
    [ToolboxBitmap(typeof(AMIgoConfigEditorPanel), "Resources.EditCtrl.bmp")]

    public partial class AMIgoConfigEditorPanel : AMIgoConfigControl
    {
        #region private types
        /// <summary>
        /// Replaced by each Load method; every toolbar and grid handler reads it, so one of the
        /// loading constructors must have run first.
        /// </summary>
        private EditorData astEditorData;
        /// <summary>
        /// Chooses how Update and FormClosing save: true sends the whole category through
        /// UpdateConfigCategory, false sends per-line changes through UpdateConfigFile.
        /// </summary>
        private bool EditingCategory;

        /// <summary>
        /// Per-row edit state. UpdateConfigFile picks the action to send from it and resets it to
        /// EM_NONE once the row is handled.
        /// </summary>
        private enum EditorModification { EM_NONE, EM_MODIF, EM_ADDED, EM_DELETED };
        #endregion

        #region private types
        /// <summary>
        /// Contains all config. file lines for editing 
        /// </summary>
        class EditorData
        {
            #region public types
            /// <summary>
            /// one line in the config. file
            /// </summary>
            public BindingList <EditorLine> ConfigDataLines = new BindingList<EditorLine>();
            /// <summary>
            /// Passed as both file arguments of every ConfigUpdateLine call; the dictionary
            /// constructor never sets it.
            /// </summary>
            public string FileName;
            #endregion

            #region private vars
            private AMI_Client astMngrInstance;

            //Used when editing extensions.conf ...
            public List<Dictionary<string, string>> CurDicoList;
            /// <summary>
            /// Index of the edited category inside CurDicoList. A non-null CurDicoList marks
            /// category mode, which changes how deletes, inserts and update results are handled.
            /// </summary>
            public int IndexInCurDicoList;
            #endregion

            #region Create New file
            public EditorData(AMI_Client astMngrInstanceP, string FileNameP, string ContextP, string[] StringsP, bool IsParsed)
            {

                int i = 0;

                int start;
                string[] parts, sublinedotparts, subparts;
                string value;
                // Holds the name from the latest Category string, so following Line rows get it;
                // Line rows that come before any Category get "".
                string categname = "";

                astMngrInstance = astMngrInstanceP;

                FileName = FileNameP;

                if (StringsP != null)
                {
                    for (i = 0; i < StringsP.Length; i++)
                    {
                        if (!IsParsed)
                        {
                            parts = StringsP[i].Split(new string[]{": "}, StringSplitOptions.RemoveEmptyEntries); // to remove the Event: AstConfigUpdateLine from the beginning
                            // Example: "Line-000000-000001: host=dynamic" gives parts
                            // ["Line-000000-000001", "host=dynamic"] and sublinedotparts ["Line",
                            // "000000", "000001"].
                            sublinedotparts = parts[0].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                            // Keeps this object in file mode, so DeleteConfigLine sends its
                            // request and the update-result handler does not try to reload a
                            // category.
                            CurDicoList = null;

                            // The "Line" test runs first, so any key containing "Line" is never
                            // treated as a Category. Strings with no ": " separator give
                            // parts.Length 1 and are skipped.
                            if (parts[0].IndexOf("Line") != -1 && parts.Length > 1)
                            {
                                if (sublinedotparts.Length > 2)
                                {
                                    subparts = parts[1].Split(new string[] { "=" }, StringSplitOptions.None);
                                    // we need total care of blank since = sign can be part of the "Value" !
                                    if ((start = StringsP[i].IndexOf("=")) != -1)
                                    {
                                        // The value is taken from the whole string after its first
                                        // "=", so "host=a=b" keeps "a=b". Unlike the parsed
                                        // branch, it is not trimmed.
                                        value = StringsP[i].Substring(start + 1, StringsP[i].Length - (start + 1));
                                        // CategNo and Line come from the second and third
                                        // dash-separated fields of the key. Continuing the
                                        // example, this gives CategNo "000000", Line "000001",
                                        // Param "host", Value "dynamic".
                                        ConfigDataLines.Add(new EditorLine(sublinedotparts[1], categname, sublinedotparts[2], subparts[0].Trim(), (value.Length > 0) ? value : string.Empty, EditorModification.EM_NONE));
                                    }
                                }
                            }
                            else if (parts[0].IndexOf("Category") != -1 && parts.Length > 1 && sublinedotparts.Length > 1 && parts.Length > 1)
                            {
                                // A category header row has only CategNo and CategName set. Later
                                // code recognises such rows because Param and Value are both
                                // empty.
                                ConfigDataLines.Add(new EditorLine(sublinedotparts[1], parts[1], "", "", "", EditorModification.EM_NONE));
                                categname = parts[1];
                            }
                        }
                        else // parsed (internal) asterisk files
                        {
                            // Each parsed string is expected to look like "param = value". Strings
                            // without "=" are skipped, but i still advances, so the Line column
                            // keeps the string's position in the array.
                            subparts = StringsP[i].Split(new string[] { "=" }, StringSplitOptions.None);

                            // we need total care of blank since = sign can be part of the "Value" !
                            if ((start = StringsP[i].IndexOf("=")) != -1)
                            {
                                // Example: "exten => 100,1,Answer()" gives Param "exten" and Value
                                // "> 100,1,Answer()", because only the text before the first "="
                                // goes into Param.
                                value = StringsP[i].Substring(start + 1, StringsP[i].Length - (start + 1)).Trim();
                                // Parsed rows have CategNo "-" and all belong to the single
                                // context passed in as their CategName.
                                ConfigDataLines.Add(new EditorLine("-", ContextP, i.ToString(), subparts[0].Trim(), (value.Length > 0) ? value : string.Empty, EditorModification.EM_NONE));
                            }
                        }
                    }
                }
            }
            #endregion

            #region Create With extensions.conf Category
            public EditorData(AMI_Client astMngrInstanceP, List<Dictionary<string, string>> DicoList, int IndexInList)
            {
                int start;
                int i = 0;

                string categname = "";
                string value = "";

                // A dictionary holding only FileName and Category, or less, leaves the client and
                // CurDicoList unset. All send methods then do nothing, and UpdateConfigCategory
                // returns -1 without sending.
                if (DicoList[IndexInList].Count > 1)
                {
                    astMngrInstance = astMngrInstanceP;
                    CurDicoList = DicoList;
                    IndexInCurDicoList = IndexInList;

                    // The dictionary must contain a "Category" key, otherwise the indexer throws.
                    categname = DicoList[IndexInList]["Category"];

                    // Every entry except FileName and Category that contains "=" becomes one row.
                    // Line numbers count only the rows actually added: 0, 1, 2…
                    foreach (KeyValuePair<string, string> pair in DicoList[IndexInList])
                    {
                        if (pair.Key != "FileName" && pair.Key != "Category")
                        {
                            // we need total care of blank since = sign can be part of the "Value" !
                            if ((start = pair.Value.IndexOf("=")) != -1)
                            {
                                string[] subvalue = pair.Value.Split(new string[]{"="}, StringSplitOptions.None);
                                value = pair.Value.Substring(start + 1, (pair.Value.Length - (start + 1))).Trim();
                                ConfigDataLines.Add(new EditorLine(IndexInList.ToString(), categname, i.ToString(), subvalue[0].Trim(), (value.Length > 0) ? value.Trim() : string.Empty, EditorModification.EM_NONE));
                                i++;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Append/Modify/Deletes
            public void AppendConfigLine(EditorLine Line)
            {
                if (astMngrInstance != null)
                {
                    if (Line.Value == null) Line.Value = "";
                    string Value = Line.Value;
                    // Example: Param "exten" with Value "100,1,Answer()" is sent as
                    // ">100,1,Answer()". The matching ignores case and looks anywhere in Param, so
                    // "agents" also gets the prefix.
                    if (Line.Param.IndexOf("exten", StringComparison.CurrentCultureIgnoreCase) != -1 || Line.Param.IndexOf("agent", StringComparison.CurrentCultureIgnoreCase) != -1) Value = ">" + Line.Value; // exten or s => 
                    // OrigValue goes along with the new value, so the server side can tell which
                    // existing line is meant.
                    astMngrInstance.ConfigUpdateLine(FileName, FileName, "Append", Line.CategName, Line.Param, Value, Line.OrigValue, false);
                }
            }
            public void UpdateConfigLine(EditorLine Line)
            {
                if (astMngrInstance != null)
                {
                    if (Line.Value == null) Line.Value = "";
                    string Value = Line.Value;
                    if (Line.Param.IndexOf("exten", StringComparison.CurrentCultureIgnoreCase) != -1 || Line.Param.IndexOf("agent", StringComparison.CurrentCultureIgnoreCase) != -1) Value = ">" + Line.Value; // exten or s => 
                    astMngrInstance.ConfigUpdateLine(FileName, FileName, "Update", Line.CategName, Line.Param, Value, Line.OrigValue, false);
                }
            }
            /// <summary>
            /// In category mode nothing is sent here; the removal reaches the server only when
            /// UpdateConfigCategory rewrites the whole category.
            /// </summary>
            public void DeleteConfigLine(EditorLine Line)
            {
                // for deleting extensions.conf config lines call ConfigUpdateExtensionCategory
                if (astMngrInstance != null && CurDicoList == null)
                {
                    if (Line.Value == null) Line.Value = "";
                    astMngrInstance.ConfigUpdateLine(FileName, FileName, "Delete", Line.CategName, Line.Param, Line.Value, Line.OrigValue, false);
                }
            }
            /// <summary>
            /// Used for added header rows; the category to create is the CategName the user typed.
            /// </summary>
            public void AppendNewCateg(EditorLine Line)
            {
                if (astMngrInstance != null)
                {
                    if (Line.Value == null) Line.Value = "";
                    astMngrInstance.ConfigUpdateLine(FileName, FileName, "NewCat", Line.CategName, Line.Param, Line.Value, Line.OrigValue, false);
                }
            }
            public void DeleteCateg(EditorLine Line)
            {
                if (astMngrInstance != null)
                {
                    if (Line.Value == null) Line.Value = "";
                    astMngrInstance.ConfigUpdateLine(FileName, FileName, "DelCat", Line.CategName, Line.Param, Line.Value, Line.OrigValue, false);
                }
            }
            /// <summary>
            /// Used for header rows flagged EM_MODIF; CategName carries the edited name.
            /// </summary>
            public void RenameCateg(EditorLine Line)
            {
                if (astMngrInstance != null)
                {
                    if (Line.Value == null) Line.Value = "";
                    astMngrInstance.ConfigUpdateLine(FileName, FileName, "RenameCat", Line.CategName, Line.Param, Line.Value, Line.OrigValue, false);
                }
            }
            /// <summary>
            /// Walks every row once and returns how many requests it sent; 0 means no row was
            /// flagged.
            /// </summary>
            public int UpdateConfigFile()
            {
                int i;
                int updcount = 0;

                for (i = 0; i < ConfigDataLines.Count; i++)
                {
                    if (ConfigDataLines[i].Modified == EditorModification.EM_ADDED)
                    {
                        // A row counts as a category header when CategName is set and both Param
                        // and Value are empty. An inserted line left blank therefore also takes
                        // this path and is sent as NewCat.
                        if (ConfigDataLines[i].CategName != "" && ConfigDataLines[i].Param == "" && ConfigDataLines[i].Value == "")
                            AppendNewCateg(ConfigDataLines[i]);
                        else
                            AppendConfigLine(ConfigDataLines[i]);
                        updcount++;
                    }
                    else if (ConfigDataLines[i].Modified == EditorModification.EM_DELETED)
                    {
                        if (ConfigDataLines[i].CategName != "" && ConfigDataLines[i].Param == "" && ConfigDataLines[i].Value == "")
                            DeleteCateg(ConfigDataLines[i]);
                        else 
                            DeleteConfigLine(ConfigDataLines[i]);
                        updcount++;
                    }
                    else if (ConfigDataLines[i].Modified == EditorModification.EM_MODIF)
                    {
                        if (ConfigDataLines[i].CategName != "" && ConfigDataLines[i].Param == "" && ConfigDataLines[i].Value == "")
                            RenameCateg(ConfigDataLines[i]);
                        else 
                            UpdateConfigLine(ConfigDataLines[i]);
                        updcount++;
                    }

                    // Runs for every row, changed or not, so after a save OrigValue matches the
                    // value now on the server.
                    ConfigDataLines[i].Modified = EditorModification.EM_NONE;
                    ConfigDataLines[i].OrigValue = ConfigDataLines[i].Value;
                }
                return updcount;
            }
            /// <summary>
            /// Unlike UpdateConfigFile, this always returns -1, so the caller's "No changes."
            /// message never appears in category mode.
            /// </summary>
            public int UpdateConfigCategory()
            {
                int i;
                int updcount = -1;
                string value = "";

                List<string> items = new List<string>();

                if (astMngrInstance != null)
                {
                    if (CurDicoList != null)
                    {
                        for (i = 0; i < ConfigDataLines.Count; i++)
                        {
                            // Row i is stored under key i.ToString() as "Param = Value". Existing
                            // keys are overwritten and missing ones are added.
                            if (CurDicoList[IndexInCurDicoList].TryGetValue(i.ToString(), out value))
                                CurDicoList[IndexInCurDicoList][i.ToString()] = ConfigDataLines[i].Param + " = " + ConfigDataLines[i].Value;
                            else
                                CurDicoList[IndexInCurDicoList].Add(i.ToString(), ConfigDataLines[i].Param + " = " + ConfigDataLines[i].Value);
                        }
                        // Remove extra lines we dont need here don't consider lines found, only test for "not found"
                        while (CurDicoList[IndexInCurDicoList].TryGetValue(i.ToString(), out value) == true)
                        {
                            // i starts at the row count. Example: the dictionary had keys "0".."4"
                            // and the grid now has 3 rows, so "3" and "4" are removed; the loop
                            // stops at the first missing key.
                            CurDicoList[IndexInCurDicoList].Remove(i.ToString());
                            i++;
                        }
                        string categname = CurDicoList[IndexInCurDicoList]["Category"];

                        foreach (KeyValuePair<string, string> pair in CurDicoList[IndexInCurDicoList])
                        {
                            // Every entry that contains "=" is collected, including any under keys
                            // other than the numeric ones written above.
                            if (pair.Key != "FileName" && pair.Key != "Category" && pair.Value.IndexOf("=") != -1)
                            {
                                items.Add(pair.Value);
                            }
                        }

                        // The whole category is sent in one call, whatever changed.
                        astMngrInstance.ConfigUpdateExtensionCategory(categname, items, true);
                    }
                }
                return updcount;
            }

            #endregion
        }

        /// <summary>
        /// one line in the config. file
        /// </summary>
        class EditorLine
        {
            #region public types
            public string CategNo { get; set; }
            public string CategName { get; set; }
            public string Line { get; set; }
            public string Param { get; set; }
            public string Value { get; set; }
            /// <summary>
            /// A public field rather than a property, so the binding source shows no column for it.
            /// It holds the value the line had when it was loaded or last saved.
            /// </summary>
            public string OrigValue;
            /// <summary>
            /// Bound to the read-only "Modified" column, so each row's edit state is visible in the
            /// grid.
            /// </summary>
            public EditorModification Modified { get; set; }
            #endregion

            #region public functions
            public EditorLine(string CategP, string CategNameP, string LineP, string ParamP, string ValueP, EditorModification ModFlag)
            {
                CategNo = CategP;
                CategName = CategNameP;
                Line = LineP;
                Param = ParamP;
                Value = ValueP;
                OrigValue = ValueP;
                // New rows from Insert and New Categ pass EM_ADDED; loaded rows pass EM_NONE.
                Modified = ModFlag;
            }
            #endregion
        }
        #endregion

        #region public types
        #region Constructors
        public AMIgoConfigEditorPanel() 
        {
            // This constructor sets no client and loads no data, so the toolbar handlers cannot be
            // used until a Load method has run with a client.
            InitializeComponent();
        }
        #region with Config. FileName
        // When opening from "Config. File" Menu item:
        // FileName is the name of the required config. file : e.g. sip.conf. 
        // EditStrings are the config. file lines we are going to edit
        public AMIgoConfigEditorPanel(AMI_Client AMIgoClientInstance, string FileName, string[] EditStrings, bool IsParsed)
        {
            InitializeComponent();

            AMI_ClientInstance = AMIgoClientInstance;
            // Creating new files is disabled when the connected server fails TestVersion(1, 6).
            if (AMI_ClientInstance.TestVersion(1, 6) == false) toolStripButtonNewFile.Enabled = false;

            // Update results from the client are shown in the status bar by
            // AstConfigEditor_UpdateResult.
            AMI_ClientInstance.ConfigUpdateEvent += AstConfigEditor_UpdateResult;
            // Grid columns by index: 0 CategNo, 1 CategName, 2 Line, 3 Param, 4 Value, 5 Modified,
            // in the order the designer adds them.
            dataGridView1.Columns[0].Visible = true;

            toolStripButtonGet.Visible = true;
            toolStripSeparatorGet.Visible = true;
            toolStripComboBoxFname.Enabled = true;

            toolStripButtonNewCateg.Visible = true;
            toolStripSeparatorNewCat.Visible = true;

            EditingCategory = false;
            // Whole-file mode: Get, the file combo and New Categ are available.
            LoadConfig(FileName, EditStrings, IsParsed);
        }
        #endregion

        #region When opening from Edit Categ from the selected extensions.conf
        // When opening from "Edit Categ" from the selected extensions.conf in Extensions list
        // FileName is the name of the required config. file : e.g. extensions.conf. 
        // EditStrings are the config. file lines we are going to edit
        public AMIgoConfigEditorPanel(AMI_Client AMIgoClientInstance, string FileName, string Context, string[] EditStrings) // Args, actually we are using full Category lines
        {
            InitializeComponent();

            AMI_ClientInstance = AMIgoClientInstance;
            if (AMI_ClientInstance.TestVersion(1, 6) == false) toolStripButtonNewFile.Enabled = false;

            AMI_ClientInstance.ConfigUpdateEvent += AstConfigEditor_UpdateResult;

            // Context mode shows a single context, so CategNo, Get, file switching and New Categ
            // are hidden or disabled.
            dataGridView1.Columns[0].Visible = false;

            toolStripButtonGet.Visible = false;
            toolStripSeparatorGet.Visible = false;
            toolStripComboBoxFname.Enabled = false;

            toolStripButtonNewCateg.Visible = false;
            toolStripSeparatorNewCat.Visible = false;

            // Always loaded as parsed strings. EditingCategory stays false, so Update sends
            // per-line requests with the context as their category.
            LoadConfigContext(FileName, Context, EditStrings, true);

            EditingCategory = false;
        }
        #region Config File Categ
        // When opening from Edit Categ from the selected Extensions.conf
        // DicoList contains all the categories
        // IndexInList identifies the relevant category
        public AMIgoConfigEditorPanel(AMI_Client AMIgoClientInstance, List<Dictionary<string, string>> DicoList, int IndexInList) // Args
        {
            InitializeComponent();

            AMI_ClientInstance = AMIgoClientInstance;
            if (AMI_ClientInstance.TestVersion(1, 6) == false) toolStripButtonNewFile.Enabled = false;

            AMI_ClientInstance.ConfigUpdateEvent += AstConfigEditor_UpdateResult;

            dataGridView1.Columns[0].Visible = false;
            toolStripButtonGet.Visible = false;
            toolStripSeparatorGet.Visible = false;
            toolStripComboBoxFname.Enabled = false;
            toolStripButtonNewCateg.Visible = false;
            toolStripSeparatorNewCat.Visible = false;

            // EditingCategory is set after the load as well, because LoadConfigCategory sets it
            // only when the dictionary holds lines.
            LoadConfigCategory(DicoList, IndexInList);

            EditingCategory = true;
        }
        #endregion
        #endregion
        #endregion

        #region Load Config
        /// <summary>
        /// EditorData accepts a null array, but the status text reads EditStrings.Length here, so
        /// callers must pass an array.
        /// </summary>
        public void LoadConfig(string FileName, string[] EditStrings, bool IsParsed)
        {
            astEditorData = new EditorData(AMI_ClientInstance, FileName, "", EditStrings, IsParsed);
            editorDataBindingSource.DataSource = astEditorData.ConfigDataLines; // have to do here so that the datagrigview refreshes Columns as it is.
            dataGridView1.DataSource = editorDataBindingSource;
            dataGridView1.Columns[0].Visible = true;
            dataGridView1.Columns[1].Visible = true;
            // A name not in the list gives index -1, which clears the selection; setting Text
            // afterwards still shows the name.
            toolStripComboBoxFname.SelectedIndex = toolStripComboBoxFname.Items.IndexOf(FileName);
            toolStripComboBoxFname.Text = FileName;
            // Reports the array length minus 2; for example, 10 strings show "8 lines loaded".
            toolStripStatusLabel.Text = (EditStrings.Length - 2).ToString() + " lines loaded";

            EditingCategory = false;
        }
        #region Load Context
        public void LoadConfigContext(string FileName, string Context, string[] EditStrings, bool IsParsed)
        {
            astEditorData = new EditorData(AMI_ClientInstance, FileName, Context, EditStrings, IsParsed);
            editorDataBindingSource.DataSource = astEditorData.ConfigDataLines; // have to do here so that the datagrigview refreshes Columns as it is.
            dataGridView1.DataSource = editorDataBindingSource;
            // Both category columns are hidden, since every row carries the same context.
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[1].Visible = false;
            toolStripComboBoxFname.SelectedIndex = toolStripComboBoxFname.Items.IndexOf(FileName);
            toolStripComboBoxFname.Text = FileName;
            toolStripStatusLabel.Text = (EditStrings.Length - 2).ToString() + " lines loaded";

            EditingCategory = false;
        }
        #region Load extensions.conf Categ
        /// <summary>
        /// Load only the selected category from extensions.conf
        /// DicoList contains all the categories
        /// IndexInList identifies the relevant category
        /// </summary>
        /// <param name="DicoList"></param>
        /// <param name="IndexInList"></param>
        public void LoadConfigCategory( List<Dictionary<string, string>> DicoList, int IndexInList)
        {
            string FileName = "";

            // Dictionaries with one entry or none are ignored, and the grid keeps its previous
            // data.
            if (DicoList[IndexInList].Count > 1)
            {
                // The dictionary must have a "FileName" key as well as "Category".
                FileName = DicoList[IndexInList]["FileName"];

                astEditorData = new EditorData(AMI_ClientInstance, DicoList, IndexInList);
                editorDataBindingSource.DataSource = astEditorData.ConfigDataLines; // have to do here so that the datagrigview refreshes Columns as it is.
                dataGridView1.DataSource = editorDataBindingSource;
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].Visible = false;
                toolStripComboBoxFname.SelectedIndex = toolStripComboBoxFname.Items.IndexOf(FileName);
                toolStripComboBoxFname.Text = FileName;
                // The count excludes the FileName and Category entries; for example, 5 entries
                // show "3 lines loaded".
                toolStripStatusLabel.Text = (DicoList[IndexInList].Count - 2).ToString() + " lines loaded";

                EditingCategory = true;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Toolstrip
        #region Get File
        // Ask for the config. file (supposedly one of the list shown in ToolStripComboBox.Items())
        private void toolStripButtonGet_Click(object sender, EventArgs e)
        {
            // Sends whatever text is in the combo, typed or picked, so it need not be one of the
            // listed names.
            AMI_ClientInstance.ConfigGetFile(toolStripComboBoxFname.Text);
        }
        #endregion
        #region Insert Line
        // Insert key pressed -> insert a line
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 45) // 45 is Insert
            {
                // Reuses the toolbar Insert handler; passing null is harmless because that handler
                // does not read its EventArgs.
                toolStripButtonInsert_Click(sender, null);
            }
        }
        #endregion
        #region 'Update' -> Update Asterisk conf file
        // Rewrites the config. file 
        private void toolStripButtonUpdate_Click(object sender, EventArgs e)
        {
            int modif = 0;

            // Non-zero values, including the -1 from category mode, leave the status text to the
            // update-result handler.
            if (EditingCategory == false)
                modif = astEditorData.UpdateConfigFile();
            else  
                modif = astEditorData.UpdateConfigCategory();
            
            if (modif == 0) toolStripStatusLabel.Text = "No changes.";
        }
        #endregion
        #region Rows Added
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            EditorLine Line = astEditorData.ConfigDataLines[e.RowIndex];
        }
        #endregion
        #region Rows Removed
        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }
        #endregion
        #region Row deleting
        // user cancel deleting rows
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DataGridViewRow dgvrow = e.Row;
            // When the user confirms, the delete has already been sent by AskDelete; cancelling
            // keeps the row in the grid.
            EditorLine Line = astEditorData.ConfigDataLines[e.Row.Index];

            if (AskDelete(Line) == false) e.Cancel = true;
            else Line.Modified = EditorModification.EM_DELETED;
        }
        #endregion
        #region AskDelete
        private bool AskDelete(EditorLine line)
        {
            bool delete = false;
            DialogResult drslt;
            // Uses the same header test as UpdateConfigFile to choose between deleting a whole
            // category and deleting one line.
            bool categ = (line.CategName != "" && line.Param == "" && line.Value == "");

            if (categ == false)
                drslt = MessageBox.Show("Delete line ? Please confirm.", "Delete Line", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            else
                drslt = MessageBox.Show("Delete whole category ? Please confirm.", "Delete Category", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (drslt == DialogResult.Yes)
            {
                // The request goes out right away rather than waiting for Update. In category mode
                // DeleteConfigLine sends nothing.
                if (categ == true)
                    astEditorData.DeleteCateg(line);
                else
                    astEditorData.DeleteConfigLine(line);
                delete = true;
            }
            return delete;
        }
        #endregion
        #region 'Cell modified'
        // Any cell modified - mark the line as modified
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 refers to the header row, not a data row.
            if (e.RowIndex > -1)
            {
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                EditorLine Line = astEditorData.ConfigDataLines[e.RowIndex];
                // Only unchanged rows become EM_MODIF. Rows already EM_ADDED keep that state, so
                // Update still sends them as appends or new categories.
                if (Line.Modified == EditorModification.EM_NONE) Line.Modified = EditorModification.EM_MODIF;
            }

        }
        #endregion

        #region Form Closing
        /// <summary>
        /// Public so a hosting form can attach it. It never cancels the close: answering No just
        /// discards the edits.
        /// </summary>
        public void AstConfigEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;
            int index = 0;

            bool modified = false;
            // Any row whose Modified state is not EM_NONE, whether added, modified or deleted,
            // counts as an unsaved change.
            while (index < astEditorData.ConfigDataLines.Count)
            {
                if (astEditorData.ConfigDataLines[index].Modified != EditorModification.EM_NONE)
                    modified = true;
                index++;
            }

            if (modified == true)
            {
                result = MessageBox.Show("Save before exit ?", "Config File modified", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (EditingCategory == false)
                        astEditorData.UpdateConfigFile();
                    else
                        astEditorData.UpdateConfigCategory();
                }
            }
        }
        #endregion
        #region Update Results
        // To show result of Config. Update in Status bar
        private void AstConfigEditor_UpdateResult(object sender, CmdResultEventArgs ev) // sender is the control that fired the event
        {
            // ev.msg is shown as it comes, whether it reports success or failure.
            toolStripStatusLabel.Text = ev.msg;

            if (astEditorData.CurDicoList != null)
            {
                // In category mode the grid is rebuilt from the dictionary that
                // UpdateConfigCategory rewrote, so rows reappear numbered 0..n-1 with cleared
                // flags.
                LoadConfigCategory(astEditorData.CurDicoList, astEditorData.IndexInCurDicoList);
            }

            AMI_ClientInstance.GetExtensionsConfig();
            // we have to do this because sometimes the Reload doesn't come to us
            // and then Extension Widget doesn't update
        }
        #endregion
        #region New File
        private void toolStripButtonNewFile_Click(object sender, EventArgs e)
        {
            // An empty name is rejected before any request is sent.
            if (toolStripTextBoxFileName.Text.Length == 0)
            {
                MessageBox.Show("Enter a filename for the new config. file.");
                return;
            }

            AMI_ClientInstance.ConfigCreateNewFile(toolStripTextBoxFileName.Text);
        }
        #endregion
        #region Insert Line
        private void toolStripButtonInsert_Click(object sender, EventArgs e)
        {
            string categname = "";

            int cur;
            int offset = 1;

            // With no cell selected, categname is still empty at this point, so the user gets the
            // error and no row is added.
            if (dataGridView1.SelectedCells.Count == 0)
            {
                if (categname.Length == 0) // No categ -> GUI Error
                {
                    MessageBox.Show("No category ! Create a new category first", "Config Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                    astEditorData.ConfigDataLines.Add(new EditorLine(string.Empty, (categname.Length > 0 ? categname : string.Empty), string.Empty, string.Empty, string.Empty, EditorModification.EM_ADDED));
            }
            else
            {
                cur = dataGridView1.SelectedCells[0].RowIndex;
                // The new line joins the category of the selected row; a selected header row has
                // the same CategName as its lines.
                categname = astEditorData.ConfigDataLines[cur].CategName;
                // In category mode every row belongs to one category, so the line goes right after
                // the selected row (offset stays 1).
                if (astEditorData.CurDicoList == null)
                {
                    // Ensure Insert must be date before the next NewCateg
                    // if we select the last of a Categ e.g. : exten => 7000,3,Hangup
                    // the next ProcessParsedConfig One will be a NewCateg e.g. : [ TEST ]
                    // so we have to insert before that NewCateg
                    bool stop = false;
                    // Example: rows 0 [general], 1 and 2 general lines, 3 [test]. Selecting row 1
                    // moves offset to 2, row 3 differs, so the insert lands at index 3, the end of
                    // general.
                    do
                    {
                        if (cur + offset < astEditorData.ConfigDataLines.Count)
                        {
                            if (astEditorData.ConfigDataLines[cur + offset].CategName != categname)
                            {
                                stop = true;
                                break;
                            }
                            offset++;
                        }
                        else
                        {
                            stop = true;
                        }
                    }
                    while (stop == false);
                }
                // Inserting into the bound list adds the grid row; EM_ADDED makes Update send it
                // as an append.
                astEditorData.ConfigDataLines.Insert(cur + offset, new EditorLine(string.Empty, (categname.Length > 0 ? categname : string.Empty), string.Empty, string.Empty, string.Empty, EditorModification.EM_ADDED));
            }

            // Switches the whole columns for line entry: CategName is locked and loses its grey
            // style, while Param and Value become editable for every row.
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[1].DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridView1.Columns[3].ReadOnly = false;
            dataGridView1.Columns[4].ReadOnly = false;
        }
        #endregion
        #region New Category
        private void toolStripButtonNewCateg_Click(object sender, EventArgs e)
        {
            // A fully blank EM_ADDED row. Once the user types only a CategName, the header test
            // makes Update send it as NewCat.
            astEditorData.ConfigDataLines.Add(new EditorLine(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, EditorModification.EM_ADDED));

            // The reverse of Insert's column setup: only CategName can be edited until Insert is
            // used again.
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[1].DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridView1.Columns[3].ReadOnly = true;
            dataGridView1.Columns[4].ReadOnly = true;
        }
        #endregion
        #region Delete Line
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            int cur;
            if (dataGridView1.SelectedCells.Count == 0)
            {
                MessageBox.Show("Select a line first");
                return;
            }
            cur = dataGridView1.SelectedCells[0].RowIndex;

            // AskDelete has already sent the delete, so the row is removed from the list rather
            // than kept with an EM_DELETED flag.
            if (AskDelete(astEditorData.ConfigDataLines[cur]) == true)
                astEditorData.ConfigDataLines.RemoveAt(cur);
        }
        #endregion
        #endregion
        #endregion
    }
}
