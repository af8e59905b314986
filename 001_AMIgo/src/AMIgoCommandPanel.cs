/*
 * A Windows Forms panel that drives AMI_ClientInstance: it connects and disconnects, sends CLI
 * text and requests config files. It shows results in a read-only text box. Its public
 * ...EventHandler methods match the client's events; only CommandOutputEvent is subscribed here,
 * on each Send. Handlers that may run on another thread re-post themselves with BeginInvoke before
 * touching controls. SetButtons enables the controls from the client state whenever that state
 * changes.
 */
using System;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Top panel: connect/disconnect, CLI commands and their results, config files, drop targets
    /// </summary>
    public class AMIgoCommandPanel : AMIgoControl
    {
        private ToolStrip toolStripCmd;
        private ToolStripButton toolStripButtonPanel;
        private ToolStripButton toolStripButtonConnect;
        private ToolStripButton toolStripButtonDisconnect;
        private ToolStripButton toolStripButtonTargets;
        private ToolStripComboBox toolStripComboBoxCmd;
        private ToolStripButton toolStripButtonSend;
        private ToolStripComboBox toolStripComboBoxFiles;
        private ToolStripLabel toolStripLabelStatus;
        private ToolStripLabel toolStripLabelVersion;
        private TextBox textBoxResult;
        /// <summary>
        /// Backing value of OpenStatus, mirrored by the Panel button's checked state.
        /// </summary>
        private bool _OpenStatus;
        /// <summary>
        /// Set on each Send, so CommandOutputEventHandler shows only output for the latest command.
        /// </summary>
        private string _LastCommand;

        public event HideEventHandler HideEvent;

        public bool ShowOnStart { get; set; }

        /// <summary>
        /// Available removes the item from the strip's layout, not only from view.
        /// </summary>
        public bool HideCmdPanelButton
        {
            get { return !toolStripButtonPanel.Available; }
            set { toolStripButtonPanel.Available = !value; }
        }

        /// <summary>
        /// One setting covers both connect buttons; the getter reads only the Connect button.
        /// </summary>
        public bool HideConnectionsButton
        {
            get { return !toolStripButtonConnect.Available; }
            set { toolStripButtonConnect.Available = toolStripButtonDisconnect.Available = !value; }
        }

        public bool HideTargetButton
        {
            get { return !toolStripButtonTargets.Available; }
            set { toolStripButtonTargets.Available = !value; }
        }

        /// <summary>
        /// The setter raises HideEvent even when the value does not change, so subscribers can
        /// resync on every assignment.
        /// </summary>
        public bool OpenStatus
        {
            get { return _OpenStatus; }
            set
            {
                _OpenStatus = value;
                toolStripButtonPanel.Checked = value;
                if (HideEvent != null)
                    HideEvent(this, new VisibleChangeEventArgs(value));
            }
        }

        /// <summary>
        /// The text box is added before the strip, so the strip, docked at the top by default, is
        /// laid out first and the Fill text box takes the remaining space. The final SetButtons
        /// call sets the initial enabled states, treating a missing client as IDLE.
        /// </summary>
        public AMIgoCommandPanel()
        {
            toolStripCmd = new ToolStrip();
            toolStripButtonPanel = new ToolStripButton("Panel", Properties.Resources.CmdPanel, new EventHandler(toolStripButtonPanel_Click));
            toolStripButtonConnect = new ToolStripButton("Connect", Properties.Resources.Connect, new EventHandler(toolStripButtonConnect_Click));
            toolStripButtonDisconnect = new ToolStripButton("Disconnect", Properties.Resources.Discon, new EventHandler(toolStripButtonDisconnect_Click));
            toolStripButtonTargets = new ToolStripButton("Targets", Properties.Resources.TARGET, new EventHandler(toolStripButtonTargets_Click));
            toolStripComboBoxCmd = new ToolStripComboBox();
            toolStripButtonSend = new ToolStripButton("Send", null, new EventHandler(toolStripButtonSend_Click));
            toolStripComboBoxFiles = new ToolStripComboBox();
            toolStripLabelStatus = new ToolStripLabel();
            toolStripLabelVersion = new ToolStripLabel();
            textBoxResult = new TextBox();
            toolStripCmd.SuspendLayout();
            SuspendLayout();

            toolStripButtonPanel.ToolTipText = "Open/close the command panel";
            toolStripButtonTargets.ToolTipText = "Drop targets";
            toolStripComboBoxCmd.ToolTipText = "CLI command";
            toolStripComboBoxCmd.Size = new System.Drawing.Size(300, 25);
            toolStripComboBoxCmd.KeyDown += new KeyEventHandler(toolStripComboBoxCmd_KeyDown);
            toolStripComboBoxFiles.ToolTipText = "Config files";
            toolStripComboBoxFiles.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxFiles.SelectedIndexChanged += new EventHandler(toolStripComboBoxFiles_SelectedIndexChanged);
            toolStripLabelStatus.Alignment = ToolStripItemAlignment.Right;
            toolStripLabelVersion.Alignment = ToolStripItemAlignment.Right;

            toolStripCmd.GripStyle = ToolStripGripStyle.Hidden;
            toolStripCmd.Items.AddRange(new ToolStripItem[] { toolStripButtonPanel, toolStripButtonConnect, toolStripButtonDisconnect, toolStripButtonTargets,
                new ToolStripSeparator(), new ToolStripLabel("CLI:"), toolStripComboBoxCmd, toolStripButtonSend, new ToolStripSeparator(), toolStripComboBoxFiles,
                toolStripLabelVersion, toolStripLabelStatus });

            textBoxResult.Dock = DockStyle.Fill;
            textBoxResult.Multiline = true;
            textBoxResult.ReadOnly = true;
            textBoxResult.ScrollBars = ScrollBars.Both;
            textBoxResult.WordWrap = false;

            Controls.Add(textBoxResult);
            Controls.Add(toolStripCmd);
            toolStripCmd.ResumeLayout(false);
            ResumeLayout(false);
            SetButtons();
        }

        /// <summary>
        /// ShowOnStart opens the panel on load by setting OpenStatus, which also raises HideEvent.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (ShowOnStart)
                OpenStatus = true;
        }

        /// <summary>
        /// Opens a new drop-target window on each call.
        /// </summary>
        public void OpenTargetsPanel()
        {
            if (AMI_ClientInstance != null)
                new AMIgoDropTarget(AMI_ClientInstance).Show();
        }

        #region private methods
        /// <summary>
        /// Connect works in IDLE or RUNNING; Disconnect works in any state except IDLE and
        /// STOPPING; Send, Targets and the file list work only in LOGGED or READY.
        /// </summary>
        private void SetButtons()
        {
            AMI_Client.AMI_ClientState State = (AMI_ClientInstance == null) ? AMI_Client.AMI_ClientState.IDLE : AMI_ClientInstance.State;

            toolStripButtonConnect.Enabled = State == AMI_Client.AMI_ClientState.IDLE || State == AMI_Client.AMI_ClientState.RUNNING;
            toolStripButtonDisconnect.Enabled = State != AMI_Client.AMI_ClientState.IDLE && State != AMI_Client.AMI_ClientState.STOPPING;
            toolStripButtonSend.Enabled = toolStripButtonTargets.Enabled = toolStripComboBoxFiles.Enabled = State == AMI_Client.AMI_ClientState.LOGGED || State == AMI_Client.AMI_ClientState.READY;
        }

        /// <summary>
        /// BeginInvoke does not wait, so a background caller continues before the text changes.
        /// Each call replaces the whole box.
        /// </summary>
        private void ShowResult(string Msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(ShowResult), Msg);
                return;
            }
            textBoxResult.Text = Msg;
        }

        /// <summary>
        /// Shows only the first non-empty line. A Msg of only line breaks leaves nothing to index,
        /// which StatusEventHandler avoids by skipping blank messages.
        /// </summary>
        private void SetLabel(ToolStripLabel Label, string Msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ToolStripLabel, string>(SetLabel), Label, Msg);
                return;
            }
            Label.Text = Msg.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        /// <summary>
        /// Adds Prefix + the value of each line starting with LineStart to a combo
        /// </summary>
        private void AddItems(ToolStripComboBox Combo, string Prefix, string[] Strs, string LineStart)
        {
            // Text is taken after the first ": ", or the whole line when there is none. With
            // Prefix "dialplan show ", the line "Category: default" adds "dialplan show default".
            // An empty LineStart accepts every non-null line. Empty results and duplicates are not
            // added.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ToolStripComboBox, string, string[], string>(AddItems), Combo, Prefix, Strs, LineStart);
                return;
            }
            foreach (string Str in Strs)
            {
                if (Str == null || !Str.StartsWith(LineStart))
                    continue;
                string Item = Prefix + Str.Substring(Str.IndexOf(": ") + 1).Trim();
                if (Item.Length > Prefix.Length && !Combo.Items.Contains(Item))
                    Combo.Items.Add(Item);
            }
        }
        #endregion

        #region Controls Event Handler
        private void toolStripButtonPanel_Click(object sender, EventArgs e)
        {
            OpenStatus = !OpenStatus;
        }

        /// <summary>
        /// A client in IDLE is started with the parent form; otherwise it is asked to connect
        /// again.
        /// </summary>
        private void toolStripButtonConnect_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance == null)
                return;
            if (AMI_ClientInstance.State == AMI_Client.AMI_ClientState.IDLE)
                AMI_ClientInstance.Start(ParentForm);
            else
                AMI_ClientInstance.Connect();
        }

        private void toolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
                AMI_ClientInstance.Stop();
        }

        private void toolStripButtonTargets_Click(object sender, EventArgs e)
        {
            OpenTargetsPanel();
        }

        /// <summary>
        /// Removing before adding keeps exactly one subscription, however often Send is pressed.
        /// The box is cleared before sending, so only the new output appears.
        /// </summary>
        private void toolStripButtonSend_Click(object sender, EventArgs e)
        {
            string Cmd = toolStripComboBoxCmd.Text.Trim();
            if (AMI_ClientInstance == null || Cmd.Length == 0)
                return;
            _LastCommand = Cmd;
            AMI_ClientInstance.CommandOutputEvent -= new CmdResultHandler(CommandOutputEventHandler);
            AMI_ClientInstance.CommandOutputEvent += new CmdResultHandler(CommandOutputEventHandler);
            textBoxResult.Text = "";
            AMI_ClientInstance.CLI_SendCommand(Cmd);
        }

        private void toolStripComboBoxCmd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter follows the Send button's enabled state, so it does nothing outside LOGGED or
            // READY.
            if (e.KeyCode == Keys.Enter && toolStripButtonSend.Enabled)
                toolStripButtonSend_Click(sender, e);
        }

        private void toolStripComboBoxFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is a DropDownList, so Text is always one of its items; the client sends the
            // request only with a login and version 1.4.
            if (AMI_ClientInstance != null && toolStripComboBoxFiles.SelectedIndex != -1)
                AMI_ClientInstance.ConfigGetFile(toolStripComboBoxFiles.Text);
        }
        #endregion

        #region Event Handler
        public void CommandOutputEventHandler(object sender, CmdResultEventArgs e)
        {
            // Output for any command other than the latest sent one is ignored.
            if (e.cmd == _LastCommand)
                ShowResult(e.msg);
        }

        public void CommandListEventHandler(object sender, RawMngrMsgEventArgs e)
        {
            AddItems(toolStripComboBoxCmd, "", e.strings, "");
        }

        public void ModuleListEventHandler(object sender, RawMngrMsgEventArgs e)
        {
            // Each listed module becomes a ready-made "module reload" command.
            AddItems(toolStripComboBoxCmd, "module reload ", e.strings, "");
        }

        public void DialPlanCategsEventHandler(object sender, RawMngrMsgEventArgs e)
        {
            AddItems(toolStripComboBoxCmd, "dialplan show ", e.strings, "Category");
        }

        public void ConfigFileListEventHandler(object sender, RawMngrMsgEventArgs e)
        {
            AddItems(toolStripComboBoxFiles, "", e.strings, "");
        }

        /// <summary>
        /// Arrives from the client's thread and is re-posted to the UI thread before labels and
        /// buttons change.
        /// </summary>
        public void StateChangeEventHandler(object sender, StateChangeEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new StateChangeEventHandler(StateChangeEventHandler), sender, e);
                return;
            }
            // Shows the new state text, then updates the buttons from the client state.
            toolStripLabelStatus.Text = e.string_msg;
            SetButtons();
            // fills the commands list
            if (e.state == AMI_Client.AMI_ClientState.READY && toolStripComboBoxCmd.Items.Count == 0)
                AMI_ClientInstance.CLI_SendCommand("core show help");
        }

        public void StatusEventHandler(object sender, StringMsgEventArgs e)
        {
            if (e.string_msg.Trim().Length > 0)
                SetLabel(toolStripLabelStatus, e.string_msg);
        }

        public void VersionEventHandler(object sender, VersionEventArgs e)
        {
            // The "Asterisk " prefix keeps the text non-empty for SetLabel.
            SetLabel(toolStripLabelVersion, "Asterisk " + e._version);
        }

        /// <summary>
        /// Shows each result as "cmd: msg", replacing the box, and skips results whose cmd contains
        /// "Command:", the form of the ActionID CLI_SendCommand builds.
        /// </summary>
        public void CmdResultEventHandler(object sender, CmdResultEventArgs e)
        {
            // a CLI command's output is shown whole by CommandOutputEventHandler
            if (e.cmd.IndexOf("Command:") == -1)
                ShowResult(e.cmd + ": " + e.msg);
        }

        public void GetConfigEventHandler(object sender, GetConfigEventArgs e)
        {
            // Shows the file name on the first line, followed by the file's lines joined with
            // \r\n.
            ShowResult(e.filename + "\r\n" + string.Join("\r\n", e.strings));
        }
        #endregion
    }
}
