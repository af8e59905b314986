/*
 * Edits queue settings through a form whose controls bind to a QueueConfig object by way of
 * queueConfigBindingSource. SelectQueue loads one string dictionary from
 * AMI_ClientInstance._QueuesConfigList into queueConf. The button handlers then switch between
 * browse and create modes and pass queueConf back to the client as a dictionary for create, update
 * or delete. queueConf is the state that every handler shares, and each replacement of it has to
 * be re-assigned to the binding source for the controls to follow. Flags travel as "yes"/"no"
 * strings in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AMIgo;

namespace AMIgo
{
    [ToolboxBitmapAttribute(typeof(AMIgoSetupQueuePanel), "Resources.Control_TableLayoutPanel.bmp")]
    public class AMIgoSetupQueuePanel : AMIgoConfigControl
    {
        public AMIgoSetupQueuePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The queue now shown in the controls. SelectQueue and buttonNewQueue_Click replace it
        /// rather than change it, so they must rebind it afterwards.
        /// </summary>
        AMIgoSetupPanel.QueueConfig queueConf = new AMIgoSetupPanel.QueueConfig();

        /// <summary>
        /// Key matching is case-sensitive. "FileName" and unknown keys are skipped, and keys that
        /// are absent leave the property as it was. A flag becomes true only when its value is
        /// exactly "yes", so "Yes" or "1" reads as false.
        /// </summary>
        void DicoToQueueConfig(System.Collections.Generic.Dictionary<string, string> Dico, AMIgoSetupPanel.QueueConfig QueueConf)
        {
            foreach (KeyValuePair<string, string> keyval in Dico)
            {
                if (keyval.Key != "FileName")
                {
                    if (keyval.Key == "Category")
                        QueueConf.QueueNumber = keyval.Value;
                    else if (keyval.Key == "fullname")
                        QueueConf.FullName = keyval.Value;
                    else if (keyval.Key == "strategy")
                        QueueConf.Strategy = keyval.Value;
                    else if (keyval.Key == "musicclass")
                        QueueConf.MusicClass = keyval.Value;
                    else if (keyval.Key == "timeout")
                        QueueConf.Timeout = keyval.Value;
                    else if (keyval.Key == "wrapuptime")
                        QueueConf.WrapupTime = keyval.Value;
                    else if (keyval.Key == "maxlen")
                        QueueConf.MaxLen = keyval.Value;
                    else if (keyval.Key == "joinempty")
                        QueueConf.JoinEmpty = (keyval.Value == "yes");
                    else if (keyval.Key == "leavewhenempty")
                        QueueConf.Leavewhenempty = (keyval.Value == "yes");
                    else if (keyval.Key == "autofill")
                        QueueConf.Autofill = (keyval.Value == "yes");
                    else if (keyval.Key == "autopause")
                        QueueConf.Autopause = (keyval.Value == "yes");
                    else if (keyval.Key == "reportholdtime")
                        QueueConf.ReportHoldTime = (keyval.Value == "yes");
                    else if (keyval.Key == "eventwhencalled")
                        QueueConf.EventWhenCalled = (keyval.Value == "yes");
                    else if (keyval.Key == "eventmemberstatus")
                        QueueConf.EventMemberStatus = (keyval.Value == "yes");
                    else if (keyval.Key == "announce-frequency")
                        QueueConf.AnnounceFrequency = keyval.Value;
                    else if (keyval.Key == "periodic-announce-frequency")
                        QueueConf.PeriodicAnnounceFrequency = keyval.Value;
                    else if (keyval.Key == "servicelevel")
                        QueueConf.ServiceLevel = keyval.Value;
                    else if (keyval.Key == "ringinuse")
                        QueueConf.RingInUse = (keyval.Value == "yes");
                }
            } 
        }

        /// <summary>
        /// The target is cleared first because Dictionary.Add throws on a key that already exists.
        /// It then always holds 19 entries, starting with FileName "queues.conf", with the queue
        /// number stored under "Category". This produces the same keys that DicoToQueueConfig
        /// reads, so the two round-trip.
        /// </summary>
        void QueueConfigToDico(AMIgoSetupPanel.QueueConfig QueueConf, System.Collections.Generic.Dictionary<string, string> Dico)
        {
            Dico.Clear();
            Dico.Add("FileName", "queues.conf");
            Dico.Add("Category", QueueConf.QueueNumber);
            Dico.Add("fullname", QueueConf.FullName);
            Dico.Add("strategy", QueueConf.Strategy);
            Dico.Add("musicclass", QueueConf.MusicClass);
            Dico.Add("timeout", QueueConf.Timeout);
            Dico.Add("wrapuptime", QueueConf.WrapupTime);
            Dico.Add("maxlen", QueueConf.MaxLen);
            Dico.Add("joinempty", QueueConf.JoinEmpty ? "yes" : "no");
            Dico.Add("leavewhenempty", QueueConf.Leavewhenempty ? "yes" : "no");
            Dico.Add("autofill", QueueConf.Autofill ? "yes" : "no");
            Dico.Add("autopause", QueueConf.Autopause ? "yes" : "no");
            Dico.Add("reportholdtime", QueueConf.ReportHoldTime ? "yes" : "no");
            Dico.Add("eventwhencalled", QueueConf.EventWhenCalled ? "yes" : "no");
            Dico.Add("eventmemberstatus", QueueConf.EventMemberStatus ? "yes" : "no");
            Dico.Add("announce-frequency", QueueConf.AnnounceFrequency);
            Dico.Add("periodic-announce-frequency", QueueConf.PeriodicAnnounceFrequency);
            Dico.Add("servicelevel", QueueConf.ServiceLevel);
            Dico.Add("ringinuse", QueueConf.RingInUse ? "yes" : "no");
        }

        /// <summary>
        /// Does nothing while there is no client. An index of -1 enters create mode instead of
        /// loading a queue.
        /// </summary>
        public void SelectQueue(int IndexInList)
        {
            if (AMI_ClientInstance != null)
            {
                if (IndexInList == -1)
                {
                    buttonNewQueue_Click(this, null);
                    return;
                }
                // A fresh object keeps keys missing from the selected entry from inheriting values
                // of the previously shown queue. An index past the end of the list leaves it
                // blank.
                queueConf = new AMIgoSetupPanel.QueueConfig();
                if (AMI_ClientInstance._QueuesConfigList.Count > IndexInList)
                {
                    DicoToQueueConfig(AMI_ClientInstance._QueuesConfigList[IndexInList], queueConf);
                }
                // Assigning DataSource makes every bound control show the new object.
                queueConfigBindingSource.DataSource = queueConf;
            }
        }

        private void buttonNewQueue_Click(object sender, EventArgs e)
        {
            queueConf = new AMIgoSetupPanel.QueueConfig();
			// The extension comes from GetNextUnusedExtension, given the setting names qe_start
			// and qe_end plus the existing queue list. Autofill is preset on for new queues.
			queueConf.QueueNumber = GetNextUnusedExtension("qe_start", "qe_end", AMI_ClientInstance._QueuesConfigList);
			queueConf.Autofill = true;
            queueConfigBindingSource.DataSource = queueConf;

            // Create mode disables New, hides Update and Delete, unlocks the extension box and
            // shows Create and Cancel. buttonCancelCreateQueue_Click reverses each of these steps.
            this.buttonNewQueue.Enabled = false;
 
            this.buttonUpdateQueue.Visible = false;
            this.buttonDeleteQueue.Visible = false;
            textBoxQueueExtension.ReadOnly = false;
            this.buttonCreateQueue.Visible = true;
            this.buttonCancelCreateQueue.Visible = true;
        }

        /// <summary>
        /// Restores browse mode only. The blank or just-created queueConf stays bound until
        /// SelectQueue is called again.
        /// </summary>
        private void buttonCancelCreateQueue_Click(object sender, EventArgs e)
        {
            this.buttonNewQueue.Enabled = true;
            textBoxQueueExtension.ReadOnly = true;
            this.buttonCreateQueue.Visible = false;
            this.buttonUpdateQueue.Visible = true;
            this.buttonDeleteQueue.Visible = true;
            this.buttonCancelCreateQueue.Visible = false;
        }

        private void buttonCreateQueue_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                System.Collections.Generic.Dictionary<string, string> NewQueueConfig = new System.Collections.Generic.Dictionary<string, string>();
                QueueConfigToDico(queueConf, NewQueueConfig);
                // The queue is sent only when its number has more than one character: "5" is
                // dropped, while "600" is sent. Either way, the panel leaves create mode
                // afterwards.
                if (queueConf.QueueNumber.Length > 1)
                    AMI_ClientInstance.ConfigCreateQueue(NewQueueConfig, queueConf.QueueNumber);

                this.buttonCancelCreateQueue_Click(sender, e);
            }
        }

        /// <summary>
        /// Acts only when a queue number is present. The local list is updated through
        /// UpdateDicolist before the client is told, so reselecting the queue shows the new values.
        /// </summary>
        private void buttonUpdateQueue_Click(object sender, EventArgs e)
        {
            if (queueConf.QueueNumber != null)
            {
                System.Collections.Generic.Dictionary<string, string> UpdQueueConfig = new System.Collections.Generic.Dictionary<string, string>();
                QueueConfigToDico(queueConf, UpdQueueConfig);

                UpdateDicolist(AMI_ClientInstance._QueuesConfigList, UpdQueueConfig);
                AMI_ClientInstance.ConfigUpdateQueue(UpdQueueConfig, queueConf.QueueNumber);
            }
        }

        private void buttonDeleteQueue_Click(object sender, EventArgs e)
        {
            if (queueConf.QueueNumber != null)
            {
				// Nothing is sent unless the user answers Yes to the confirmation box.
				if (MessageBox.Show("Delete queue ? Please confirm.", "Delete Queue", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					AMI_ClientInstance.ConfigDeleteQueue(queueConf.QueueNumber, true);
				}
            }
        }

        /// <summary>
        /// The Close button starts hidden. A host that shows this panel inside its own form calls
        /// this method to reveal it.
        /// </summary>
        public void SetCloseButtonVisible()
        {
            this.buttonClose.Visible = true; 
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closes the whole containing form, not only this panel.
            this.ParentForm.Close();
        }

        /// <summary>
        /// Releases the designer components, such as the tooltip and binding source, before base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two docked group boxes: a nine-row table of queue fields and a box of flag
        /// checkboxes and buttons. The binding source starts with the type QueueConfig, so each
        /// binding can resolve its property name before an instance is assigned. Bindings name
        /// properties as strings, so renaming a QueueConfig property breaks its binding only at run
        /// time. Preset texts such as "20" or "rrmemory" are replaced once an object is bound.
        /// PeriodicAnnounceFrequency and RingInUse have no control, so they keep whatever values
        /// were loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.queueConfigBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCancelCreateQueue = new System.Windows.Forms.Button();
            this.buttonDeleteQueue = new System.Windows.Forms.Button();
            this.buttonUpdateQueue = new System.Windows.Forms.Button();
            this.buttonNewQueue = new System.Windows.Forms.Button();
            this.checkBoxEventsStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsCalls = new System.Windows.Forms.CheckBox();
            this.buttonCreateQueue = new System.Windows.Forms.Button();
            this.checkBoxReportTime = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoPause = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoFill = new System.Windows.Forms.CheckBox();
            this.checkBoxJoinEmpty = new System.Windows.Forms.CheckBox();
            this.checkBoxLeaveEmpty = new System.Windows.Forms.CheckBox();
            this.groupBoxQueue = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelQueue = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxAnnounceFrequency = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxQueueExtension = new System.Windows.Forms.TextBox();
            this.textBoxQueueName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxQueueTimeout = new System.Windows.Forms.TextBox();
            this.textBoxWrapupTime = new System.Windows.Forms.TextBox();
            this.textBoxQueueMaxLength = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxStrategy = new System.Windows.Forms.ComboBox();
            this.comboBoxMOH = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.textBoxServiceLevel = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.queueConfigBindingSource)).BeginInit();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxQueue.SuspendLayout();
            this.tableLayoutPanelQueue.SuspendLayout();
            this.SuspendLayout();
            // 
            // queueConfigBindingSource
            // 
            this.queueConfigBindingSource.DataSource = typeof(AMIgoSetupPanel.QueueConfig);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxOptions.Controls.Add(this.buttonClose);
            this.groupBoxOptions.Controls.Add(this.buttonCancelCreateQueue);
            this.groupBoxOptions.Controls.Add(this.buttonDeleteQueue);
            this.groupBoxOptions.Controls.Add(this.buttonUpdateQueue);
            this.groupBoxOptions.Controls.Add(this.buttonNewQueue);
            this.groupBoxOptions.Controls.Add(this.checkBoxEventsStatus);
            this.groupBoxOptions.Controls.Add(this.checkBoxEventsCalls);
            this.groupBoxOptions.Controls.Add(this.buttonCreateQueue);
            this.groupBoxOptions.Controls.Add(this.checkBoxReportTime);
            this.groupBoxOptions.Controls.Add(this.checkBoxAutoPause);
            this.groupBoxOptions.Controls.Add(this.checkBoxAutoFill);
            this.groupBoxOptions.Controls.Add(this.checkBoxJoinEmpty);
            this.groupBoxOptions.Controls.Add(this.checkBoxLeaveEmpty);
            this.groupBoxOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxOptions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxOptions.Location = new System.Drawing.Point(0, 257);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(697, 98);
            this.groupBoxOptions.TabIndex = 47;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(511, 66);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(63, 26);
            this.buttonClose.TabIndex = 22;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Visible = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCancelCreateQueue
            // 
            this.buttonCancelCreateQueue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancelCreateQueue.Location = new System.Drawing.Point(237, 66);
            this.buttonCancelCreateQueue.MaximumSize = new System.Drawing.Size(64, 29);
            this.buttonCancelCreateQueue.Name = "buttonCancelCreateQueue";
            this.buttonCancelCreateQueue.Size = new System.Drawing.Size(64, 26);
            this.buttonCancelCreateQueue.TabIndex = 19;
            this.buttonCancelCreateQueue.Text = "Cancel";
            this.buttonCancelCreateQueue.UseVisualStyleBackColor = true;
            this.buttonCancelCreateQueue.Visible = false;
            this.buttonCancelCreateQueue.Click += new System.EventHandler(this.buttonCancelCreateQueue_Click);
            // 
            // buttonDeleteQueue
            // 
            this.buttonDeleteQueue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDeleteQueue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteQueue.Location = new System.Drawing.Point(400, 66);
            this.buttonDeleteQueue.Name = "buttonDeleteQueue";
            this.buttonDeleteQueue.Size = new System.Drawing.Size(63, 26);
            this.buttonDeleteQueue.TabIndex = 21;
            this.buttonDeleteQueue.Text = "Delete";
            this.buttonDeleteQueue.UseVisualStyleBackColor = true;
            this.buttonDeleteQueue.Click += new System.EventHandler(this.buttonDeleteQueue_Click);
            // 
            // buttonUpdateQueue
            // 
            this.buttonUpdateQueue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonUpdateQueue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateQueue.Location = new System.Drawing.Point(328, 66);
            this.buttonUpdateQueue.Name = "buttonUpdateQueue";
            this.buttonUpdateQueue.Size = new System.Drawing.Size(66, 26);
            this.buttonUpdateQueue.TabIndex = 20;
            this.buttonUpdateQueue.Text = "Update";
            this.buttonUpdateQueue.UseVisualStyleBackColor = true;
            this.buttonUpdateQueue.Click += new System.EventHandler(this.buttonUpdateQueue_Click);
            // 
            // buttonNewQueue
            // 
            this.buttonNewQueue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonNewQueue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNewQueue.Location = new System.Drawing.Point(86, 66);
            this.buttonNewQueue.Name = "buttonNewQueue";
            this.buttonNewQueue.Size = new System.Drawing.Size(75, 26);
            this.buttonNewQueue.TabIndex = 17;
            this.buttonNewQueue.Text = "New";
            this.buttonNewQueue.UseVisualStyleBackColor = true;
            this.buttonNewQueue.Click += new System.EventHandler(this.buttonNewQueue_Click);
            // 
            // checkBoxEventsStatus
            // 
            this.checkBoxEventsStatus.AutoSize = true;
            this.checkBoxEventsStatus.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.queueConfigBindingSource, "EventMemberStatus", true));
            this.checkBoxEventsStatus.Location = new System.Drawing.Point(482, 40);
            this.checkBoxEventsStatus.Name = "checkBoxEventsStatus";
            this.checkBoxEventsStatus.Size = new System.Drawing.Size(108, 20);
            this.checkBoxEventsStatus.TabIndex = 16;
            this.checkBoxEventsStatus.Tag = "EventMemberStatus";
            this.checkBoxEventsStatus.Text = "Events status";
            this.toolTip1.SetToolTip(this.checkBoxEventsStatus, "Send agent and queue status event. This should normally be checked");
            this.checkBoxEventsStatus.UseVisualStyleBackColor = true;
            // 
            // checkBoxEventsCalls
            // 
            this.checkBoxEventsCalls.AutoSize = true;
            this.checkBoxEventsCalls.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.queueConfigBindingSource, "EventWhenCalled", true));
            this.checkBoxEventsCalls.Location = new System.Drawing.Point(482, 21);
            this.checkBoxEventsCalls.Name = "checkBoxEventsCalls";
            this.checkBoxEventsCalls.Size = new System.Drawing.Size(150, 20);
            this.checkBoxEventsCalls.TabIndex = 13;
            this.checkBoxEventsCalls.Tag = "EventWhenCalled";
            this.checkBoxEventsCalls.Text = "Events when called";
            this.toolTip1.SetToolTip(this.checkBoxEventsCalls, "Send agents call events. This should normally be checked to get agent status.");
            this.checkBoxEventsCalls.UseVisualStyleBackColor = true;
            // 
            // buttonCreateQueue
            // 
            this.buttonCreateQueue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCreateQueue.Location = new System.Drawing.Point(167, 66);
            this.buttonCreateQueue.MaximumSize = new System.Drawing.Size(64, 29);
            this.buttonCreateQueue.Name = "buttonCreateQueue";
            this.buttonCreateQueue.Size = new System.Drawing.Size(64, 26);
            this.buttonCreateQueue.TabIndex = 18;
            this.buttonCreateQueue.Text = "Create";
            this.buttonCreateQueue.UseVisualStyleBackColor = true;
            this.buttonCreateQueue.Visible = false;
            this.buttonCreateQueue.Click += new System.EventHandler(this.buttonCreateQueue_Click);
            // 
            // checkBoxReportTime
            // 
            this.checkBoxReportTime.AutoSize = true;
            this.checkBoxReportTime.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.queueConfigBindingSource, "ReportHoldTime", true));
            this.checkBoxReportTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxReportTime.Location = new System.Drawing.Point(320, 21);
            this.checkBoxReportTime.Name = "checkBoxReportTime";
            this.checkBoxReportTime.Size = new System.Drawing.Size(138, 20);
            this.checkBoxReportTime.TabIndex = 12;
            this.checkBoxReportTime.Tag = "ReportHoldTime";
            this.checkBoxReportTime.Text = "Report Hold Time";
            this.toolTip1.SetToolTip(this.checkBoxReportTime, "Report caller hold time to agent.");
            this.checkBoxReportTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoPause
            // 
            this.checkBoxAutoPause.AutoSize = true;
            this.checkBoxAutoPause.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.queueConfigBindingSource, "Autopause", true));
            this.checkBoxAutoPause.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoPause.Location = new System.Drawing.Point(182, 40);
            this.checkBoxAutoPause.Name = "checkBoxAutoPause";
            this.checkBoxAutoPause.Size = new System.Drawing.Size(99, 20);
            this.checkBoxAutoPause.TabIndex = 15;
            this.checkBoxAutoPause.Tag = "Autopause";
            this.checkBoxAutoPause.Text = "Auto Pause";
            this.toolTip1.SetToolTip(this.checkBoxAutoPause, "Pause agent when they fail to answer a call.");
            this.checkBoxAutoPause.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoFill
            // 
            this.checkBoxAutoFill.AutoSize = true;
            this.checkBoxAutoFill.Checked = true;
            this.checkBoxAutoFill.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoFill.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.queueConfigBindingSource, "Autofill", true));
            this.checkBoxAutoFill.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoFill.Location = new System.Drawing.Point(182, 21);
            this.checkBoxAutoFill.Name = "checkBoxAutoFill";
            this.checkBoxAutoFill.Size = new System.Drawing.Size(80, 20);
            this.checkBoxAutoFill.TabIndex = 11;
            this.checkBoxAutoFill.Tag = "Autofill";
            this.checkBoxAutoFill.Text = "Auto Fill";
            this.toolTip1.SetToolTip(this.checkBoxAutoFill, "Allow the queue to process multiple call simultaneously. This should normally be checked.");
            this.checkBoxAutoFill.UseVisualStyleBackColor = true;
            // 
            // checkBoxJoinEmpty
            // 
            this.checkBoxJoinEmpty.AutoSize = true;
            this.checkBoxJoinEmpty.Checked = true;
            this.checkBoxJoinEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxJoinEmpty.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.queueConfigBindingSource, "JoinEmpty", true));
            this.checkBoxJoinEmpty.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxJoinEmpty.Location = new System.Drawing.Point(6, 21);
            this.checkBoxJoinEmpty.Name = "checkBoxJoinEmpty";
            this.checkBoxJoinEmpty.Size = new System.Drawing.Size(97, 20);
            this.checkBoxJoinEmpty.TabIndex = 10;
            this.checkBoxJoinEmpty.Tag = "JoinEmpty";
            this.checkBoxJoinEmpty.Text = "Join Empty";
            this.toolTip1.SetToolTip(this.checkBoxJoinEmpty, "Allow callers to join queue when no agent logged in.");
            this.checkBoxJoinEmpty.UseVisualStyleBackColor = true;
            // 
            // checkBoxLeaveEmpty
            // 
            this.checkBoxLeaveEmpty.AutoSize = true;
            this.checkBoxLeaveEmpty.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.queueConfigBindingSource, "Leavewhenempty", true));
            this.checkBoxLeaveEmpty.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLeaveEmpty.Location = new System.Drawing.Point(6, 40);
            this.checkBoxLeaveEmpty.Name = "checkBoxLeaveEmpty";
            this.checkBoxLeaveEmpty.Size = new System.Drawing.Size(148, 20);
            this.checkBoxLeaveEmpty.TabIndex = 14;
            this.checkBoxLeaveEmpty.Tag = "Leavewhenempty";
            this.checkBoxLeaveEmpty.Text = "Leave when Empty";
            this.toolTip1.SetToolTip(this.checkBoxLeaveEmpty, "Force caller to leave when no agent logged in.");
            this.checkBoxLeaveEmpty.UseVisualStyleBackColor = true;
            // 
            // groupBoxQueue
            // 
            this.groupBoxQueue.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxQueue.Controls.Add(this.tableLayoutPanelQueue);
            this.groupBoxQueue.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxQueue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxQueue.Location = new System.Drawing.Point(0, 0);
            this.groupBoxQueue.Name = "groupBoxQueue";
            this.groupBoxQueue.Size = new System.Drawing.Size(697, 257);
            this.groupBoxQueue.TabIndex = 46;
            this.groupBoxQueue.TabStop = false;
            this.groupBoxQueue.Text = "Queue";
            // 
            // tableLayoutPanelQueue
            // 
            this.tableLayoutPanelQueue.ColumnCount = 3;
            this.tableLayoutPanelQueue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.75676F));
            this.tableLayoutPanelQueue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.24324F));
            this.tableLayoutPanelQueue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 465F));
            this.tableLayoutPanelQueue.Controls.Add(this.textBoxAnnounceFrequency, 1, 8);
            this.tableLayoutPanelQueue.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanelQueue.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanelQueue.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanelQueue.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanelQueue.Controls.Add(this.textBoxQueueExtension, 1, 0);
            this.tableLayoutPanelQueue.Controls.Add(this.textBoxQueueName, 1, 1);
            this.tableLayoutPanelQueue.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanelQueue.Controls.Add(this.label11, 2, 1);
            this.tableLayoutPanelQueue.Controls.Add(this.label12, 2, 2);
            this.tableLayoutPanelQueue.Controls.Add(this.label13, 2, 3);
            this.tableLayoutPanelQueue.Controls.Add(this.label14, 0, 4);
            this.tableLayoutPanelQueue.Controls.Add(this.label15, 0, 5);
            this.tableLayoutPanelQueue.Controls.Add(this.label16, 0, 6);
            this.tableLayoutPanelQueue.Controls.Add(this.textBoxQueueTimeout, 1, 4);
            this.tableLayoutPanelQueue.Controls.Add(this.textBoxWrapupTime, 1, 5);
            this.tableLayoutPanelQueue.Controls.Add(this.textBoxQueueMaxLength, 1, 6);
            this.tableLayoutPanelQueue.Controls.Add(this.label18, 2, 5);
            this.tableLayoutPanelQueue.Controls.Add(this.label19, 2, 6);
            this.tableLayoutPanelQueue.Controls.Add(this.comboBoxStrategy, 1, 2);
            this.tableLayoutPanelQueue.Controls.Add(this.comboBoxMOH, 1, 3);
            this.tableLayoutPanelQueue.Controls.Add(this.label57, 0, 7);
            this.tableLayoutPanelQueue.Controls.Add(this.textBoxServiceLevel, 1, 7);
            this.tableLayoutPanelQueue.Controls.Add(this.label59, 2, 7);
            this.tableLayoutPanelQueue.Controls.Add(this.label17, 2, 4);
            this.tableLayoutPanelQueue.Controls.Add(this.label1, 0, 8);
            this.tableLayoutPanelQueue.Controls.Add(this.label3, 2, 8);
            this.tableLayoutPanelQueue.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanelQueue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelQueue.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanelQueue.Name = "tableLayoutPanelQueue";
            this.tableLayoutPanelQueue.RowCount = 9;
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelQueue.Size = new System.Drawing.Size(687, 236);
            this.tableLayoutPanelQueue.TabIndex = 0;
            // 
            // textBoxAnnounceFrequency
            // 
            this.textBoxAnnounceFrequency.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "AnnounceFrequency", true));
            this.textBoxAnnounceFrequency.Location = new System.Drawing.Point(129, 211);
            this.textBoxAnnounceFrequency.MaxLength = 3;
            this.textBoxAnnounceFrequency.Name = "textBoxAnnounceFrequency";
            this.textBoxAnnounceFrequency.Size = new System.Drawing.Size(32, 22);
            this.textBoxAnnounceFrequency.TabIndex = 9;
            this.textBoxAnnounceFrequency.Tag = "ServiceLevel";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 3);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Queue Extension";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 29);
            this.label6.Margin = new System.Windows.Forms.Padding(3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Queue Name";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 55);
            this.label7.Margin = new System.Windows.Forms.Padding(3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "Strategy";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 81);
            this.label8.Margin = new System.Windows.Forms.Padding(3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "Music on Hold";
            // 
            // textBoxQueueExtension
            // 
            this.textBoxQueueExtension.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "QueueNumber", true));
            this.textBoxQueueExtension.Location = new System.Drawing.Point(129, 3);
            this.textBoxQueueExtension.MaxLength = 4;
            this.textBoxQueueExtension.Name = "textBoxQueueExtension";
            this.textBoxQueueExtension.ReadOnly = true;
            this.textBoxQueueExtension.Size = new System.Drawing.Size(53, 22);
            this.textBoxQueueExtension.TabIndex = 1;
            this.textBoxQueueExtension.Tag = "categname";
            this.toolTip1.SetToolTip(this.textBoxQueueExtension, "The queue number and dialplan extension to reach this queue");
            // 
            // textBoxQueueName
            // 
            this.textBoxQueueName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "FullName", true));
            this.textBoxQueueName.Location = new System.Drawing.Point(129, 29);
            this.textBoxQueueName.MaxLength = 15;
            this.textBoxQueueName.Name = "textBoxQueueName";
            this.textBoxQueueName.Size = new System.Drawing.Size(89, 22);
            this.textBoxQueueName.TabIndex = 2;
            this.textBoxQueueName.Tag = "FullName";
            this.toolTip1.SetToolTip(this.textBoxQueueName, "A name to identify this queue.");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(224, 3);
            this.label10.Margin = new System.Windows.Forms.Padding(3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(204, 16);
            this.label10.TabIndex = 9;
            this.label10.Text = "The extension to reach this queue";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(224, 29);
            this.label11.Margin = new System.Windows.Forms.Padding(3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(327, 16);
            this.label11.TabIndex = 10;
            this.label11.Text = "A name to identify this queue (ex. Sales, Support, etc.)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(224, 55);
            this.label12.Margin = new System.Windows.Forms.Padding(3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(173, 16);
            this.label12.TabIndex = 11;
            this.label12.Text = "The call distribution Strategy";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(224, 81);
            this.label13.Margin = new System.Windows.Forms.Padding(3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(246, 16);
            this.label13.TabIndex = 12;
            this.label13.Text = "Music on hold class to use for this queue";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(3, 107);
            this.label14.Margin = new System.Windows.Forms.Padding(3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 16);
            this.label14.TabIndex = 15;
            this.label14.Text = "Timeout";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(3, 133);
            this.label15.Margin = new System.Windows.Forms.Padding(3);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 16);
            this.label15.TabIndex = 16;
            this.label15.Text = "Wrapup Time";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(3, 159);
            this.label16.Margin = new System.Windows.Forms.Padding(3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 16);
            this.label16.TabIndex = 17;
            this.label16.Text = "Max Length";
            // 
            // textBoxQueueTimeout
            // 
            this.textBoxQueueTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "Timeout", true));
            this.textBoxQueueTimeout.Location = new System.Drawing.Point(129, 107);
            this.textBoxQueueTimeout.MaxLength = 3;
            this.textBoxQueueTimeout.Name = "textBoxQueueTimeout";
            this.textBoxQueueTimeout.Size = new System.Drawing.Size(32, 22);
            this.textBoxQueueTimeout.TabIndex = 5;
            this.textBoxQueueTimeout.Tag = "Timeout";
            this.textBoxQueueTimeout.Text = "20";
            // 
            // textBoxWrapupTime
            // 
            this.textBoxWrapupTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "WrapupTime", true));
            this.textBoxWrapupTime.Location = new System.Drawing.Point(129, 133);
            this.textBoxWrapupTime.MaxLength = 3;
            this.textBoxWrapupTime.Name = "textBoxWrapupTime";
            this.textBoxWrapupTime.Size = new System.Drawing.Size(32, 22);
            this.textBoxWrapupTime.TabIndex = 6;
            this.textBoxWrapupTime.Tag = "WrapupTime";
            this.textBoxWrapupTime.Text = "10";
            // 
            // textBoxQueueMaxLength
            // 
            this.textBoxQueueMaxLength.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "MaxLen", true));
            this.textBoxQueueMaxLength.Location = new System.Drawing.Point(129, 159);
            this.textBoxQueueMaxLength.MaxLength = 3;
            this.textBoxQueueMaxLength.Name = "textBoxQueueMaxLength";
            this.textBoxQueueMaxLength.Size = new System.Drawing.Size(32, 22);
            this.textBoxQueueMaxLength.TabIndex = 7;
            this.textBoxQueueMaxLength.Tag = "MaxLen";
            this.textBoxQueueMaxLength.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(224, 133);
            this.label18.Margin = new System.Windows.Forms.Padding(3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(323, 16);
            this.label18.TabIndex = 23;
            this.label18.Text = "Number of seconds of pause before sending a new call";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(224, 159);
            this.label19.Margin = new System.Windows.Forms.Padding(3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(317, 16);
            this.label19.TabIndex = 24;
            this.label19.Text = "Max number of caller waiting in queue. (0 = unlimited)";
            // 
            // comboBoxStrategy
            // 
            this.comboBoxStrategy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "Strategy", true));
            this.comboBoxStrategy.FormattingEnabled = true;
            this.comboBoxStrategy.Items.AddRange(new object[] {
            "rrmemory",
            "ringall",
            "random",
            "leastrecent",
            "fewestcalls",
            "roundrobin"});
            this.comboBoxStrategy.Location = new System.Drawing.Point(129, 55);
            this.comboBoxStrategy.Name = "comboBoxStrategy";
            this.comboBoxStrategy.Size = new System.Drawing.Size(89, 24);
            this.comboBoxStrategy.TabIndex = 3;
            this.comboBoxStrategy.Tag = "Strategy";
            this.comboBoxStrategy.Text = "rrmemory";
            // 
            // comboBoxMOH
            // 
            this.comboBoxMOH.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "MusicClass", true));
            this.comboBoxMOH.FormattingEnabled = true;
            this.comboBoxMOH.Items.AddRange(new object[] {
            "default"});
            this.comboBoxMOH.Location = new System.Drawing.Point(129, 81);
            this.comboBoxMOH.Name = "comboBoxMOH";
            this.comboBoxMOH.Size = new System.Drawing.Size(89, 24);
            this.comboBoxMOH.TabIndex = 4;
            this.comboBoxMOH.Tag = "MusicClass";
            this.comboBoxMOH.Text = "default";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(2, 184);
            this.label57.Margin = new System.Windows.Forms.Padding(2);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(91, 16);
            this.label57.TabIndex = 27;
            this.label57.Text = "Servicelevel ";
            // 
            // textBoxServiceLevel
            // 
            this.textBoxServiceLevel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.queueConfigBindingSource, "ServiceLevel", true));
            this.textBoxServiceLevel.Location = new System.Drawing.Point(129, 185);
            this.textBoxServiceLevel.MaxLength = 3;
            this.textBoxServiceLevel.Name = "textBoxServiceLevel";
            this.textBoxServiceLevel.Size = new System.Drawing.Size(32, 22);
            this.textBoxServiceLevel.TabIndex = 8;
            this.textBoxServiceLevel.Tag = "ServiceLevel";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(224, 185);
            this.label59.Margin = new System.Windows.Forms.Padding(3);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(448, 16);
            this.label59.TabIndex = 30;
            this.label59.Text = "Second settings for service level. Report % calls answered within time given.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(224, 107);
            this.label17.Margin = new System.Windows.Forms.Padding(3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(252, 16);
            this.label17.TabIndex = 22;
            this.label17.Text = "Max. ringing time before trying next agent ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 210);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 16);
            this.label1.TabIndex = 31;
            this.label1.Text = "Announce Frequ.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 211);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(407, 16);
            this.label3.TabIndex = 33;
            this.label3.Text = "Nb secs. to announce queue position or est. holdtime to caller (0=off)";
            // 
            // AMIgoSetupQueuePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxQueue);
            this.Name = "AMIgoSetupQueuePanel";
            this.Size = new System.Drawing.Size(697, 358);
            ((System.ComponentModel.ISupportInitialize)(this.queueConfigBindingSource)).EndInit();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxQueue.ResumeLayout(false);
            this.tableLayoutPanelQueue.ResumeLayout(false);
            this.tableLayoutPanelQueue.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the binding source and tooltip, which Dispose releases through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxQueue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelQueue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxQueueExtension;
        private System.Windows.Forms.TextBox textBoxQueueName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxQueueTimeout;
        private System.Windows.Forms.TextBox textBoxWrapupTime;
        private System.Windows.Forms.TextBox textBoxQueueMaxLength;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBoxStrategy;
        private System.Windows.Forms.ComboBox comboBoxMOH;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBoxServiceLevel;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.Button buttonCancelCreateQueue;
        private System.Windows.Forms.Button buttonDeleteQueue;
        private System.Windows.Forms.Button buttonUpdateQueue;
        private System.Windows.Forms.Button buttonNewQueue;
        private System.Windows.Forms.CheckBox checkBoxEventsStatus;
        private System.Windows.Forms.CheckBox checkBoxEventsCalls;
        private System.Windows.Forms.Button buttonCreateQueue;
        private System.Windows.Forms.CheckBox checkBoxReportTime;
        private System.Windows.Forms.CheckBox checkBoxAutoPause;
        private System.Windows.Forms.CheckBox checkBoxAutoFill;
        private System.Windows.Forms.CheckBox checkBoxJoinEmpty;
        private System.Windows.Forms.CheckBox checkBoxLeaveEmpty;
        /// <summary>
        /// Connects queueConf to every data-bound control. Its DataSource is reassigned each time
        /// queueConf is replaced.
        /// </summary>
        private System.Windows.Forms.BindingSource queueConfigBindingSource;
        private System.Windows.Forms.TextBox textBoxAnnounceFrequency;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
