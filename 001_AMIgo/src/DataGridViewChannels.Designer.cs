namespace AMIgo
{
    partial class DataGridViewChannels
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
            this.contextMenuStripChannels = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAbsTimeout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStoolStripMenuItemDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHangup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRedirect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxRedirectExten = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemPark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxChannelsList = new System.Windows.Forms.ToolStripComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.timeStampDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channelIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uniqueIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkToUniqueIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.secondsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceChannels = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripTextBoxAbsTimeout = new System.Windows.Forms.ToolStripTextBox();
            this.contextMenuStripChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChannels)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripChannels
            // 
            this.contextMenuStripChannels.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbsTimeout,
            this.toolStoolStripMenuItemDetails,
            this.toolStripMenuItemHangup,
            this.toolStripMenuItemRedirect,
            this.toolStripMenuItemPark});
            this.contextMenuStripChannels.Name = "contextMenuStripQueue";
            this.contextMenuStripChannels.ShowImageMargin = false;
            this.contextMenuStripChannels.Size = new System.Drawing.Size(144, 136);
            // 
            // toolStripMenuItemAbsTimeout
            // 
            this.toolStripMenuItemAbsTimeout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxAbsTimeout});
            this.toolStripMenuItemAbsTimeout.Name = "toolStripMenuItemAbsTimeout";
            this.toolStripMenuItemAbsTimeout.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemAbsTimeout.Text = "Absolute Timeout";
            // 
            // toolStoolStripMenuItemDetails
            // 
            this.toolStoolStripMenuItemDetails.Name = "toolStoolStripMenuItemDetails";
            this.toolStoolStripMenuItemDetails.Size = new System.Drawing.Size(143, 22);
            this.toolStoolStripMenuItemDetails.Text = "Details";
            this.toolStoolStripMenuItemDetails.Click += new System.EventHandler(this.toolStoolStripMenuItemDetails_Click);
            // 
            // toolStripMenuItemHangup
            // 
            this.toolStripMenuItemHangup.Name = "toolStripMenuItemHangup";
            this.toolStripMenuItemHangup.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemHangup.Text = "ChannelHangup";
            this.toolStripMenuItemHangup.Click += new System.EventHandler(this.toolStripMenuItemHangup_Click);
            // 
            // toolStripMenuItemRedirect
            // 
            this.toolStripMenuItemRedirect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxRedirectExten});
            this.toolStripMenuItemRedirect.Name = "toolStripMenuItemRedirect";
            this.toolStripMenuItemRedirect.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemRedirect.Text = "Redirect";
            this.toolStripMenuItemRedirect.DropDownOpening += new System.EventHandler(this.toolStripMenuItemRedirect_DropDownOpening);
            // 
            // toolStripComboBoxRedirectExten
            // 
            this.toolStripComboBoxRedirectExten.Name = "toolStripComboBoxRedirectExten";
            this.toolStripComboBoxRedirectExten.Size = new System.Drawing.Size(100, 21);
            this.toolStripComboBoxRedirectExten.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxRedirectExten_SelectedIndexChanged);
            // 
            // toolStripMenuItemPark
            // 
            this.toolStripMenuItemPark.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxChannelsList});
            this.toolStripMenuItemPark.Name = "toolStripMenuItemPark";
            this.toolStripMenuItemPark.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemPark.Text = "Park";
            this.toolStripMenuItemPark.DropDownOpening += new System.EventHandler(this.parkToolStripMenuItem_DropDownOpening);
            // 
            // toolStripComboBoxChannelsList
            // 
            this.toolStripComboBoxChannelsList.Name = "toolStripComboBoxChannelsList";
            this.toolStripComboBoxChannelsList.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxChannelsList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxChannelsList_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeStampDataGridViewTextBoxColumn,
            this.channelIDDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.callerIDDataGridViewTextBoxColumn,
            this.callerNameDataGridViewTextBoxColumn,
            this.uniqueIDDataGridViewTextBoxColumn,
            this.linkToUniqueIDDataGridViewTextBoxColumn,
            this.secondsDataGridViewTextBoxColumn});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripChannels;
            this.dataGridView1.DataSource = this.bindingSourceChannels;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(660, 185);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // timeStampDataGridViewTextBoxColumn
            // 
            this.timeStampDataGridViewTextBoxColumn.DataPropertyName = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn.HeaderText = "TimeStamp";
            this.timeStampDataGridViewTextBoxColumn.Name = "timeStampDataGridViewTextBoxColumn";
            this.timeStampDataGridViewTextBoxColumn.ReadOnly = true;
            this.timeStampDataGridViewTextBoxColumn.Width = 85;
            // 
            // channelIDDataGridViewTextBoxColumn
            // 
            this.channelIDDataGridViewTextBoxColumn.DataPropertyName = "ChannelID";
            this.channelIDDataGridViewTextBoxColumn.HeaderText = "ChannelID";
            this.channelIDDataGridViewTextBoxColumn.Name = "channelIDDataGridViewTextBoxColumn";
            this.channelIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.channelIDDataGridViewTextBoxColumn.Width = 82;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
            this.stateDataGridViewTextBoxColumn.HeaderText = "State";
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            this.stateDataGridViewTextBoxColumn.Width = 57;
            // 
            // callerIDDataGridViewTextBoxColumn
            // 
            this.callerIDDataGridViewTextBoxColumn.DataPropertyName = "CallerID";
            this.callerIDDataGridViewTextBoxColumn.HeaderText = "CallerID";
            this.callerIDDataGridViewTextBoxColumn.Name = "callerIDDataGridViewTextBoxColumn";
            this.callerIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.callerIDDataGridViewTextBoxColumn.Width = 69;
            // 
            // callerNameDataGridViewTextBoxColumn
            // 
            this.callerNameDataGridViewTextBoxColumn.DataPropertyName = "CallerName";
            this.callerNameDataGridViewTextBoxColumn.HeaderText = "CallerName";
            this.callerNameDataGridViewTextBoxColumn.Name = "callerNameDataGridViewTextBoxColumn";
            this.callerNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.callerNameDataGridViewTextBoxColumn.Width = 86;
            // 
            // uniqueIDDataGridViewTextBoxColumn
            // 
            this.uniqueIDDataGridViewTextBoxColumn.DataPropertyName = "UniqueID";
            this.uniqueIDDataGridViewTextBoxColumn.HeaderText = "UniqueID";
            this.uniqueIDDataGridViewTextBoxColumn.Name = "uniqueIDDataGridViewTextBoxColumn";
            this.uniqueIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.uniqueIDDataGridViewTextBoxColumn.Width = 77;
            // 
            // linkToUniqueIDDataGridViewTextBoxColumn
            // 
            this.linkToUniqueIDDataGridViewTextBoxColumn.DataPropertyName = "LinkToUniqueID";
            this.linkToUniqueIDDataGridViewTextBoxColumn.HeaderText = "LinkToUniqueID";
            this.linkToUniqueIDDataGridViewTextBoxColumn.Name = "linkToUniqueIDDataGridViewTextBoxColumn";
            this.linkToUniqueIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.linkToUniqueIDDataGridViewTextBoxColumn.Width = 110;
            // 
            // secondsDataGridViewTextBoxColumn
            // 
            this.secondsDataGridViewTextBoxColumn.DataPropertyName = "Seconds";
            this.secondsDataGridViewTextBoxColumn.HeaderText = "Seconds";
            this.secondsDataGridViewTextBoxColumn.Name = "secondsDataGridViewTextBoxColumn";
            this.secondsDataGridViewTextBoxColumn.ReadOnly = true;
            this.secondsDataGridViewTextBoxColumn.Width = 74;
            // 
            // bindingSourceChannels
            // 
            this.bindingSourceChannels.DataSource = typeof(AstChannel);
            // 
            // toolStripTextBoxAbsTimeout
            // 
            this.toolStripTextBoxAbsTimeout.Name = "toolStripTextBoxAbsTimeout";
            this.toolStripTextBoxAbsTimeout.Size = new System.Drawing.Size(100, 21);
            this.toolStripTextBoxAbsTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBoxAbsTimeout_KeyDown);
            // 
            // DataGridViewChannels
            // 
            this.Controls.Add(this.dataGridView1);
            this.Name = "DataGridViewChannels";
            this.Size = new System.Drawing.Size(660, 185);
            this.contextMenuStripChannels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChannels)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bindingSourceChannels;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChannels;
        private System.Windows.Forms.ToolStripMenuItem toolStoolStripMenuItemDetails;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHangup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedirect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPark;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxChannelsList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbsTimeout;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeStampDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn channelIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callerIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uniqueIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn linkToUniqueIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn secondsDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRedirectExten;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxAbsTimeout;
    }
}
