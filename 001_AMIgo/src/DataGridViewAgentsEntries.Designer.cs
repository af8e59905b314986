namespace AMIgo
{
    partial class DataGridViewAgentsEntries
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSourceAgentsEntries = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.siteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.queueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uniqueidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agentCalledDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channelCallingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callerIDNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priorityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memberNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.holdTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.talkTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reasonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bridgedChannelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAgentsEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSourceAgentsEntries
            // 
            this.bindingSourceAgentsEntries.DataSource = typeof(AstAgentCall);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.siteDataGridViewTextBoxColumn,
            this.agentDataGridViewTextBoxColumn,
            this.queueDataGridViewTextBoxColumn,
            this.uniqueidDataGridViewTextBoxColumn,
            this.agentCalledDataGridViewTextBoxColumn,
            this.channelCallingDataGridViewTextBoxColumn,
            this.callerIDDataGridViewTextBoxColumn,
            this.callerIDNameDataGridViewTextBoxColumn,
            this.contextDataGridViewTextBoxColumn,
            this.extensionDataGridViewTextBoxColumn,
            this.priorityDataGridViewTextBoxColumn,
            this.channelDataGridViewTextBoxColumn,
            this.memberDataGridViewTextBoxColumn,
            this.memberNameDataGridViewTextBoxColumn,
            this.holdTimeDataGridViewTextBoxColumn,
            this.talkTimeDataGridViewTextBoxColumn,
            this.reasonDataGridViewTextBoxColumn,
            this.timeStampDataGridViewTextBoxColumn,
            this.bridgedChannelDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.bindingSourceAgentsEntries;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(676, 200);
            this.dataGridView1.TabIndex = 0;
            // 
            // siteDataGridViewTextBoxColumn
            // 
            this.siteDataGridViewTextBoxColumn.DataPropertyName = "Site";
            this.siteDataGridViewTextBoxColumn.HeaderText = "Site";
            this.siteDataGridViewTextBoxColumn.Name = "siteDataGridViewTextBoxColumn";
            this.siteDataGridViewTextBoxColumn.ReadOnly = true;
            this.siteDataGridViewTextBoxColumn.Width = 50;
            // 
            // agentDataGridViewTextBoxColumn
            // 
            this.agentDataGridViewTextBoxColumn.DataPropertyName = "Agent";
            this.agentDataGridViewTextBoxColumn.HeaderText = "Agent";
            this.agentDataGridViewTextBoxColumn.Name = "agentDataGridViewTextBoxColumn";
            this.agentDataGridViewTextBoxColumn.ReadOnly = true;
            this.agentDataGridViewTextBoxColumn.Width = 60;
            // 
            // queueDataGridViewTextBoxColumn
            // 
            this.queueDataGridViewTextBoxColumn.DataPropertyName = "Queue";
            this.queueDataGridViewTextBoxColumn.HeaderText = "Queue";
            this.queueDataGridViewTextBoxColumn.Name = "queueDataGridViewTextBoxColumn";
            this.queueDataGridViewTextBoxColumn.ReadOnly = true;
            this.queueDataGridViewTextBoxColumn.Width = 64;
            // 
            // uniqueidDataGridViewTextBoxColumn
            // 
            this.uniqueidDataGridViewTextBoxColumn.DataPropertyName = "Uniqueid";
            this.uniqueidDataGridViewTextBoxColumn.HeaderText = "Uniqueid";
            this.uniqueidDataGridViewTextBoxColumn.Name = "uniqueidDataGridViewTextBoxColumn";
            this.uniqueidDataGridViewTextBoxColumn.ReadOnly = true;
            this.uniqueidDataGridViewTextBoxColumn.Width = 74;
            // 
            // agentCalledDataGridViewTextBoxColumn
            // 
            this.agentCalledDataGridViewTextBoxColumn.DataPropertyName = "AgentCalled";
            this.agentCalledDataGridViewTextBoxColumn.HeaderText = "AgentCalled";
            this.agentCalledDataGridViewTextBoxColumn.Name = "agentCalledDataGridViewTextBoxColumn";
            this.agentCalledDataGridViewTextBoxColumn.ReadOnly = true;
            this.agentCalledDataGridViewTextBoxColumn.Width = 89;
            // 
            // channelCallingDataGridViewTextBoxColumn
            // 
            this.channelCallingDataGridViewTextBoxColumn.DataPropertyName = "ChannelCalling";
            this.channelCallingDataGridViewTextBoxColumn.HeaderText = "ChannelCalling";
            this.channelCallingDataGridViewTextBoxColumn.Name = "channelCallingDataGridViewTextBoxColumn";
            this.channelCallingDataGridViewTextBoxColumn.ReadOnly = true;
            this.channelCallingDataGridViewTextBoxColumn.Width = 102;
            // 
            // callerIDDataGridViewTextBoxColumn
            // 
            this.callerIDDataGridViewTextBoxColumn.DataPropertyName = "CallerID";
            this.callerIDDataGridViewTextBoxColumn.HeaderText = "CallerID";
            this.callerIDDataGridViewTextBoxColumn.Name = "callerIDDataGridViewTextBoxColumn";
            this.callerIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.callerIDDataGridViewTextBoxColumn.Width = 69;
            // 
            // callerIDNameDataGridViewTextBoxColumn
            // 
            this.callerIDNameDataGridViewTextBoxColumn.DataPropertyName = "CallerIDName";
            this.callerIDNameDataGridViewTextBoxColumn.HeaderText = "CallerIDName";
            this.callerIDNameDataGridViewTextBoxColumn.Name = "callerIDNameDataGridViewTextBoxColumn";
            this.callerIDNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.callerIDNameDataGridViewTextBoxColumn.Width = 97;
            // 
            // contextDataGridViewTextBoxColumn
            // 
            this.contextDataGridViewTextBoxColumn.DataPropertyName = "Context";
            this.contextDataGridViewTextBoxColumn.HeaderText = "Context";
            this.contextDataGridViewTextBoxColumn.Name = "contextDataGridViewTextBoxColumn";
            this.contextDataGridViewTextBoxColumn.ReadOnly = true;
            this.contextDataGridViewTextBoxColumn.Width = 68;
            // 
            // extensionDataGridViewTextBoxColumn
            // 
            this.extensionDataGridViewTextBoxColumn.DataPropertyName = "Extension";
            this.extensionDataGridViewTextBoxColumn.HeaderText = "Extension";
            this.extensionDataGridViewTextBoxColumn.Name = "extensionDataGridViewTextBoxColumn";
            this.extensionDataGridViewTextBoxColumn.ReadOnly = true;
            this.extensionDataGridViewTextBoxColumn.Width = 78;
            // 
            // priorityDataGridViewTextBoxColumn
            // 
            this.priorityDataGridViewTextBoxColumn.DataPropertyName = "Priority";
            this.priorityDataGridViewTextBoxColumn.HeaderText = "Priority";
            this.priorityDataGridViewTextBoxColumn.Name = "priorityDataGridViewTextBoxColumn";
            this.priorityDataGridViewTextBoxColumn.ReadOnly = true;
            this.priorityDataGridViewTextBoxColumn.Width = 63;
            // 
            // channelDataGridViewTextBoxColumn
            // 
            this.channelDataGridViewTextBoxColumn.DataPropertyName = "Channel";
            this.channelDataGridViewTextBoxColumn.HeaderText = "Channel";
            this.channelDataGridViewTextBoxColumn.Name = "channelDataGridViewTextBoxColumn";
            this.channelDataGridViewTextBoxColumn.ReadOnly = true;
            this.channelDataGridViewTextBoxColumn.Width = 71;
            // 
            // memberDataGridViewTextBoxColumn
            // 
            this.memberDataGridViewTextBoxColumn.DataPropertyName = "Member";
            this.memberDataGridViewTextBoxColumn.HeaderText = "Member";
            this.memberDataGridViewTextBoxColumn.Name = "memberDataGridViewTextBoxColumn";
            this.memberDataGridViewTextBoxColumn.ReadOnly = true;
            this.memberDataGridViewTextBoxColumn.Width = 70;
            // 
            // memberNameDataGridViewTextBoxColumn
            // 
            this.memberNameDataGridViewTextBoxColumn.DataPropertyName = "MemberName";
            this.memberNameDataGridViewTextBoxColumn.HeaderText = "MemberName";
            this.memberNameDataGridViewTextBoxColumn.Name = "memberNameDataGridViewTextBoxColumn";
            this.memberNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.memberNameDataGridViewTextBoxColumn.Width = 98;
            // 
            // holdTimeDataGridViewTextBoxColumn
            // 
            this.holdTimeDataGridViewTextBoxColumn.DataPropertyName = "HoldTime";
            this.holdTimeDataGridViewTextBoxColumn.HeaderText = "HoldTime";
            this.holdTimeDataGridViewTextBoxColumn.Name = "holdTimeDataGridViewTextBoxColumn";
            this.holdTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.holdTimeDataGridViewTextBoxColumn.Width = 77;
            // 
            // talkTimeDataGridViewTextBoxColumn
            // 
            this.talkTimeDataGridViewTextBoxColumn.DataPropertyName = "TalkTime";
            this.talkTimeDataGridViewTextBoxColumn.HeaderText = "TalkTime";
            this.talkTimeDataGridViewTextBoxColumn.Name = "talkTimeDataGridViewTextBoxColumn";
            this.talkTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.talkTimeDataGridViewTextBoxColumn.Width = 76;
            // 
            // reasonDataGridViewTextBoxColumn
            // 
            this.reasonDataGridViewTextBoxColumn.DataPropertyName = "Reason";
            this.reasonDataGridViewTextBoxColumn.HeaderText = "Reason";
            this.reasonDataGridViewTextBoxColumn.Name = "reasonDataGridViewTextBoxColumn";
            this.reasonDataGridViewTextBoxColumn.ReadOnly = true;
            this.reasonDataGridViewTextBoxColumn.Width = 69;
            // 
            // timeStampDataGridViewTextBoxColumn
            // 
            this.timeStampDataGridViewTextBoxColumn.DataPropertyName = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn.HeaderText = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn.Name = "timeStampDataGridViewTextBoxColumn";
            this.timeStampDataGridViewTextBoxColumn.ReadOnly = true;
            this.timeStampDataGridViewTextBoxColumn.Width = 85;
            // 
            // bridgedChannelDataGridViewTextBoxColumn
            // 
            this.bridgedChannelDataGridViewTextBoxColumn.DataPropertyName = "BridgedChannel";
            this.bridgedChannelDataGridViewTextBoxColumn.HeaderText = "BridgedChannel";
            this.bridgedChannelDataGridViewTextBoxColumn.Name = "bridgedChannelDataGridViewTextBoxColumn";
            this.bridgedChannelDataGridViewTextBoxColumn.ReadOnly = true;
            this.bridgedChannelDataGridViewTextBoxColumn.Width = 107;
            // 
            // DataGridViewAgentsEntries
            // 
            this.Controls.Add(this.dataGridView1);
            this.Name = "DataGridViewAgentsEntries";
            this.Size = new System.Drawing.Size(676, 200);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAgentsEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bindingSourceAgentsEntries;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn agentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn queueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uniqueidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn agentCalledDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn channelCallingDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callerIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callerIDNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contextDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn extensionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priorityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn channelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn memberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn memberNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn holdTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn talkTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reasonDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeStampDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bridgedChannelDataGridViewTextBoxColumn;
    }
}
