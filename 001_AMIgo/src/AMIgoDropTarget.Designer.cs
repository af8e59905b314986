namespace AMIgo
{
    partial class AMIgoDropTarget
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AMIgoDropTarget));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxDstPhoneNo = new System.Windows.Forms.TextBox();
            this.textBoxDest = new System.Windows.Forms.TextBox();
            this.textBoxAction = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSrcItem = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridViewDropTargets = new System.Windows.Forms.DataGridView();
            this.Extensions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Agents = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Queues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Conferences = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoiceMenus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MbxGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RingGroups = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Applications = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDropTargets)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.buttonRefresh);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.textBoxDstPhoneNo);
            this.panel1.Controls.Add(this.textBoxDest);
            this.panel1.Controls.Add(this.textBoxAction);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBoxSrcItem);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(733, 54);
            this.panel1.TabIndex = 4;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(59, 23);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(63, 23);
            this.buttonRefresh.TabIndex = 14;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(358, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = "Dest Phone No:";
            // 
            // textBoxDstPhoneNo
            // 
            this.textBoxDstPhoneNo.AllowDrop = true;
            this.textBoxDstPhoneNo.Location = new System.Drawing.Point(448, 26);
            this.textBoxDstPhoneNo.Name = "textBoxDstPhoneNo";
            this.textBoxDstPhoneNo.Size = new System.Drawing.Size(128, 20);
            this.textBoxDstPhoneNo.TabIndex = 10;
            this.textBoxDstPhoneNo.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxPhoneNo_DragDrop);
            this.textBoxDstPhoneNo.DragOver += new System.Windows.Forms.DragEventHandler(this.textBoxPhoneNo_DragOver);
            this.textBoxDstPhoneNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDstPhoneNo_KeyDown);
            // 
            // textBoxDest
            // 
            this.textBoxDest.Location = new System.Drawing.Point(448, 1);
            this.textBoxDest.Name = "textBoxDest";
            this.textBoxDest.ReadOnly = true;
            this.textBoxDest.Size = new System.Drawing.Size(128, 20);
            this.textBoxDest.TabIndex = 9;
            // 
            // textBoxAction
            // 
            this.textBoxAction.Location = new System.Drawing.Point(51, 1);
            this.textBoxAction.Name = "textBoxAction";
            this.textBoxAction.ReadOnly = true;
            this.textBoxAction.Size = new System.Drawing.Size(81, 20);
            this.textBoxAction.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "Action";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(358, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "To: ";
            // 
            // textBoxSrcItem
            // 
            this.textBoxSrcItem.Location = new System.Drawing.Point(224, 0);
            this.textBoxSrcItem.Name = "textBoxSrcItem";
            this.textBoxSrcItem.ReadOnly = true;
            this.textBoxSrcItem.Size = new System.Drawing.Size(128, 20);
            this.textBoxSrcItem.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(135, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Item: ";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 307);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(733, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(553, 17);
            this.toolStripStatusLabel1.Text = "Drop an Extension or Agent on selected target to Originate call. Drop active chan" +
                "nel to Transfer to selected target.";
            // 
            // dataGridViewDropTargets
            // 
            this.dataGridViewDropTargets.AllowDrop = true;
            this.dataGridViewDropTargets.AllowUserToAddRows = false;
            this.dataGridViewDropTargets.AllowUserToDeleteRows = false;
            this.dataGridViewDropTargets.AllowUserToOrderColumns = true;
            this.dataGridViewDropTargets.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewDropTargets.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridViewDropTargets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDropTargets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Extensions,
            this.Agents,
            this.Queues,
            this.Conferences,
            this.VoiceMenus,
            this.MbxGroup,
            this.RingGroups,
            this.Applications});
            this.dataGridViewDropTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDropTargets.Location = new System.Drawing.Point(0, 54);
            this.dataGridViewDropTargets.MultiSelect = false;
            this.dataGridViewDropTargets.Name = "dataGridViewDropTargets";
            this.dataGridViewDropTargets.ReadOnly = true;
            this.dataGridViewDropTargets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDropTargets.Size = new System.Drawing.Size(733, 253);
            this.dataGridViewDropTargets.TabIndex = 7;
            this.dataGridViewDropTargets.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewDropTargets_DragDrop);
            this.dataGridViewDropTargets.DragOver += new System.Windows.Forms.DragEventHandler(this.AstMngrDropTarget_DragOver);
            // 
            // Extensions
            // 
            this.Extensions.HeaderText = "Extensions";
            this.Extensions.Name = "Extensions";
            this.Extensions.ReadOnly = true;
            this.Extensions.Width = 93;
            // 
            // Agents
            // 
            this.Agents.HeaderText = "Agents";
            this.Agents.Name = "Agents";
            this.Agents.ReadOnly = true;
            this.Agents.Visible = false;
            this.Agents.Width = 72;
            // 
            // Queues
            // 
            this.Queues.HeaderText = "Queues";
            this.Queues.Name = "Queues";
            this.Queues.ReadOnly = true;
            this.Queues.Width = 75;
            // 
            // Conferences
            // 
            this.Conferences.HeaderText = "Conferences";
            this.Conferences.Name = "Conferences";
            this.Conferences.ReadOnly = true;
            this.Conferences.Width = 104;
            // 
            // VoiceMenus
            // 
            this.VoiceMenus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.VoiceMenus.HeaderText = "Voice Menus";
            this.VoiceMenus.Name = "VoiceMenus";
            this.VoiceMenus.ReadOnly = true;
            this.VoiceMenus.Width = 104;
            // 
            // MbxGroup
            // 
            this.MbxGroup.HeaderText = "Mbx. Groups";
            this.MbxGroup.Name = "MbxGroup";
            this.MbxGroup.ReadOnly = true;
            this.MbxGroup.Width = 102;
            // 
            // RingGroups
            // 
            this.RingGroups.HeaderText = "RingGroups";
            this.RingGroups.Name = "RingGroups";
            this.RingGroups.ReadOnly = true;
            this.RingGroups.Width = 97;
            // 
            // Applications
            // 
            this.Applications.HeaderText = "Applications";
            this.Applications.Name = "Applications";
            this.Applications.ReadOnly = true;
            // 
            // AMIgoDropTarget
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 329);
            this.Controls.Add(this.dataGridViewDropTargets);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AMIgoDropTarget";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AMIgo Drop Target";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDropTargets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxSrcItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAction;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxDest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.DataGridView dataGridViewDropTargets;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxDstPhoneNo;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Extensions;
        private System.Windows.Forms.DataGridViewTextBoxColumn Agents;
        private System.Windows.Forms.DataGridViewTextBoxColumn Queues;
        private System.Windows.Forms.DataGridViewTextBoxColumn Conferences;
        private System.Windows.Forms.DataGridViewTextBoxColumn VoiceMenus;
        private System.Windows.Forms.DataGridViewTextBoxColumn MbxGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn RingGroups;
        private System.Windows.Forms.DataGridViewTextBoxColumn Applications;
    }
}
