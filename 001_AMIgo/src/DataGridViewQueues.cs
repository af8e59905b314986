/*
 * Shows queue statistics in a read-only grid whose seven columns bind by property name to AstQueue
 * objects, and turns the grid's context menu into queue actions on the AMI_Client instance. Every
 * handler does nothing while that instance is unset. The row-based handlers read the queue name
 * from the first cell of the row that holds the first selected cell. The agent and line lists are
 * rebuilt from the client each time their submenu opens, so a choice sends QueueAdd using the
 * current lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
	[ToolboxBitmap(typeof(DataGridViewQueues), "Resources.Control_Grid.bmp")]
	public class DataGridViewQueues : AMIgoControl
	{
		private IContainer components;
		private System.Windows.Forms.DataGridView dataGridView1;
		private BindingSource bindingSourceQueues;
		private DataGridViewTextBoxColumn queueDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn callsDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn holdtimeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn completedDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn abandonedDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn servicelevelPerfDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn weightDataGridViewTextBoxColumn;
		private ContextMenuStrip contextMenuStripQueue;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem agentToolStripMenuItem;
		private ToolStripComboBox toolStripComboBoxAgentsList;
		private ToolStripMenuItem lineToolStripMenuItem;
		private ToolStripComboBox toolStripComboBoxLines;
		private ToolStripMenuItem localToolStripMenuItem;
		private ToolStripTextBox toolStripTextBoxLocal;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItemDelete;
		private ToolStripMenuItem toolStripMenuItemNew;
		private ToolStripMenuItem refreshToolStripMenuItem;
		
		
		/// <summary>
		/// Builds only the designer layout; AMI_ClientInstance must be set afterwards for any menu
		/// action to have an effect.
		/// </summary>
		public DataGridViewQueues()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Replaces the grid's data source, so the bindingSourceQueues attached by the designer no
		/// longer feeds the grid.
		/// </summary>
		public void SetDataSource(object DataSrc)
		{
			this.dataGridView1.DataSource = DataSrc;
		}
		
		void RefreshToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null) {
				// Only requests status from the client; nothing in this control updates the grid
				// here.
				AMI_ClientInstance.QueueGetStatus();
			}
		}
		
		void ToolStripMenuItemNewClick(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null) {
				// Only shows a notice; no queue is created.
				MessageBox.Show("Add queue: Not implemented ...");
			}
		}
		
		void AgentToolStripMenuItemDropDownOpening(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null) {
				// Cleared first so that repeated openings do not duplicate agents.
				toolStripComboBoxAgentsList.Items.Clear();
				
				for (int i = 0; i < AMI_ClientInstance.AstAgentsList.Count; i++) {
					toolStripComboBoxAgentsList.Items.Add(AMI_ClientInstance.AstAgentsList[i].Agent);
				}
			}
		}

		void ToolStripComboBoxAgentsListSelectedIndexChanged(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null && dataGridView1.SelectedCells.Count > 0) {
				// Uses the row of the cell listed first in SelectedCells, so with several rows
				// selected only that row's queue gets the member.
				var selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
				string Queue = selectedRow.Cells[0].Value.ToString();

				AMI_ClientInstance.QueueAdd(Queue, toolStripComboBoxAgentsList.Text, "", "");
				// Closes the whole menu once the member request has been sent.
				contextMenuStripQueue.Close();
			}
		}
		
		void LineToolStripMenuItemDropDownOpening(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null) {
				toolStripComboBoxLines.Items.Clear();
				
				for (int i = 0; i < AMI_ClientInstance.AstUsersObjectsList.Count; i++) {
					// Only peer objects become lines, written as ChannelType/ObjName; for example,
					// ChannelType "SIP" and ObjName "200" give "SIP/200".
					if (AMI_ClientInstance.AstUsersObjectsList[i].ObjectType == "peer") {
						string PeerName = AMI_ClientInstance.AstUsersObjectsList[i].ChannelType + "/" + AMI_ClientInstance.AstUsersObjectsList[i].ObjName;
						toolStripComboBoxLines.Items.Add(PeerName);
					}
				}
			}
		}
		
		void ToolStripComboBoxLinesSelectedIndexChanged(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null && dataGridView1.SelectedCells.Count > 0) {
				var selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
				string Queue = selectedRow.Cells[0].Value.ToString();
				
				AMI_ClientInstance.QueueAdd(Queue, toolStripComboBoxLines.Text, "", "");
				contextMenuStripQueue.Close();
			}
		}
		
		void ToolStripTextBox1KeyDown(object sender, KeyEventArgs e)
		{
			// Sends only on Return and prefixes the typed text with "Local/", so typing 300 adds
			// the member "Local/300".
			if (AMI_ClientInstance != null && e.KeyCode == Keys.Return && dataGridView1.SelectedCells.Count > 0) {
				var selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
				string Queue = selectedRow.Cells[0].Value.ToString();

				AMI_ClientInstance.QueueAdd(Queue, "Local/" + toolStripTextBoxLocal.Text, "", "");
				contextMenuStripQueue.Close();
			}
		}
		
		void ToolStripMenuItemDeleteClick(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null && dataGridView1.SelectedCells.Count > 0) {
				var selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
				string Queue = selectedRow.Cells[0].Value.ToString();

				// Asks for Yes/No confirmation, and only Yes calls ConfigDeleteQueue.
				DialogResult dr = MessageBox.Show("Delete queue " + Queue + " ? Please confirm.", "Delete Queue", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				
				if (dr == DialogResult.Yes) {
					AMI_ClientInstance.ConfigDeleteQueue(Queue, true);
				}
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Code generated by the Windows Forms Designer
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStripQueue = new System.Windows.Forms.ContextMenuStrip(components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.agentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxAgentsList = new System.Windows.Forms.ToolStripComboBox();
			this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxLines = new System.Windows.Forms.ToolStripComboBox();
			this.localToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripTextBoxLocal = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.queueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.callsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.holdtimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.completedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.abandonedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.servicelevelPerfDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.weightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceQueues = new System.Windows.Forms.BindingSource(this.components);
			this.contextMenuStripQueue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceQueues)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuStripQueue
			// 
			this.contextMenuStripQueue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripMenuItem1,
									this.toolStripSeparator1,
									this.toolStripMenuItemDelete,
									this.toolStripMenuItemNew,
									this.refreshToolStripMenuItem});
			this.contextMenuStripQueue.Name = "contextMenuStripQueue";
			this.contextMenuStripQueue.ShowImageMargin = false;
			this.contextMenuStripQueue.Size = new System.Drawing.Size(128, 120);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.agentToolStripMenuItem,
									this.lineToolStripMenuItem,
									this.localToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
			this.toolStripMenuItem1.Text = "Add Member";
			// 
			// agentToolStripMenuItem
			// 
			this.agentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripComboBoxAgentsList});
			this.agentToolStripMenuItem.Name = "agentToolStripMenuItem";
			this.agentToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.agentToolStripMenuItem.Text = "Agent";
			this.agentToolStripMenuItem.DropDownOpening += new System.EventHandler(this.AgentToolStripMenuItemDropDownOpening);
			// 
			// toolStripComboBoxAgentsList
			// 
			this.toolStripComboBoxAgentsList.Name = "toolStripComboBoxAgentsList";
			this.toolStripComboBoxAgentsList.Size = new System.Drawing.Size(121, 21);
			this.toolStripComboBoxAgentsList.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxAgentsListSelectedIndexChanged);
			// 
			// lineToolStripMenuItem
			// 
			this.lineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripComboBoxLines});
			this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
			this.lineToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.lineToolStripMenuItem.Text = "Line";
			this.lineToolStripMenuItem.DropDownOpening += new System.EventHandler(this.LineToolStripMenuItemDropDownOpening);
			// 
			// toolStripComboBoxLines
			// 
			this.toolStripComboBoxLines.Name = "toolStripComboBoxLines";
			this.toolStripComboBoxLines.Size = new System.Drawing.Size(121, 21);
			this.toolStripComboBoxLines.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxLinesSelectedIndexChanged);
			// 
			// localToolStripMenuItem
			// 
			this.localToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripTextBoxLocal});
			this.localToolStripMenuItem.Name = "localToolStripMenuItem";
			this.localToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.localToolStripMenuItem.Text = "Local";
			// 
			// toolStripTextBoxLocal
			// 
			this.toolStripTextBoxLocal.Name = "toolStripTextBoxLocal";
			this.toolStripTextBoxLocal.Size = new System.Drawing.Size(100, 21);
			this.toolStripTextBoxLocal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ToolStripTextBox1KeyDown);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(124, 6);
			// 
			// toolStripMenuItemDelete
			// 
			this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
			this.toolStripMenuItemDelete.Size = new System.Drawing.Size(127, 22);
			this.toolStripMenuItemDelete.Text = "Delete Queue";
			this.toolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDeleteClick);
			// 
			// toolStripMenuItemNew
			// 
			this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
			this.toolStripMenuItemNew.Size = new System.Drawing.Size(127, 22);
			this.toolStripMenuItemNew.Text = "New Queue";
			this.toolStripMenuItemNew.Click += new System.EventHandler(this.ToolStripMenuItemNewClick);
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.refreshToolStripMenuItem.Text = "Refresh";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.RefreshToolStripMenuItemClick);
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
									this.queueDataGridViewTextBoxColumn,
									this.callsDataGridViewTextBoxColumn,
									this.holdtimeDataGridViewTextBoxColumn,
									this.completedDataGridViewTextBoxColumn,
									this.abandonedDataGridViewTextBoxColumn,
									this.servicelevelPerfDataGridViewTextBoxColumn,
									this.weightDataGridViewTextBoxColumn});
			this.dataGridView1.ContextMenuStrip = this.contextMenuStripQueue;
			this.dataGridView1.DataSource = this.bindingSourceQueues;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.Size = new System.Drawing.Size(703, 171);
			this.dataGridView1.TabIndex = 0;
			// 
			// queueDataGridViewTextBoxColumn
			// 
			this.queueDataGridViewTextBoxColumn.DataPropertyName = "Queue";
			this.queueDataGridViewTextBoxColumn.HeaderText = "Queue";
			this.queueDataGridViewTextBoxColumn.Name = "queueDataGridViewTextBoxColumn";
			this.queueDataGridViewTextBoxColumn.ReadOnly = true;
			this.queueDataGridViewTextBoxColumn.Width = 64;
			// 
			// callsDataGridViewTextBoxColumn
			// 
			this.callsDataGridViewTextBoxColumn.DataPropertyName = "Calls";
			this.callsDataGridViewTextBoxColumn.HeaderText = "In Queue";
			this.callsDataGridViewTextBoxColumn.Name = "callsDataGridViewTextBoxColumn";
			this.callsDataGridViewTextBoxColumn.ReadOnly = true;
			this.callsDataGridViewTextBoxColumn.Width = 76;
			// 
			// holdtimeDataGridViewTextBoxColumn
			// 
			this.holdtimeDataGridViewTextBoxColumn.DataPropertyName = "Holdtime";
			this.holdtimeDataGridViewTextBoxColumn.HeaderText = "Holdtime";
			this.holdtimeDataGridViewTextBoxColumn.Name = "holdtimeDataGridViewTextBoxColumn";
			this.holdtimeDataGridViewTextBoxColumn.ReadOnly = true;
			this.holdtimeDataGridViewTextBoxColumn.Width = 73;
			// 
			// completedDataGridViewTextBoxColumn
			// 
			this.completedDataGridViewTextBoxColumn.DataPropertyName = "Completed";
			this.completedDataGridViewTextBoxColumn.HeaderText = "Completed";
			this.completedDataGridViewTextBoxColumn.Name = "completedDataGridViewTextBoxColumn";
			this.completedDataGridViewTextBoxColumn.ReadOnly = true;
			this.completedDataGridViewTextBoxColumn.Width = 82;
			// 
			// abandonedDataGridViewTextBoxColumn
			// 
			this.abandonedDataGridViewTextBoxColumn.DataPropertyName = "Abandoned";
			this.abandonedDataGridViewTextBoxColumn.HeaderText = "Abandoned";
			this.abandonedDataGridViewTextBoxColumn.Name = "abandonedDataGridViewTextBoxColumn";
			this.abandonedDataGridViewTextBoxColumn.ReadOnly = true;
			this.abandonedDataGridViewTextBoxColumn.Width = 87;
			// 
			// servicelevelPerfDataGridViewTextBoxColumn
			// 
			this.servicelevelPerfDataGridViewTextBoxColumn.DataPropertyName = "ServicelevelPerf";
			this.servicelevelPerfDataGridViewTextBoxColumn.HeaderText = "Serv.Perf";
			this.servicelevelPerfDataGridViewTextBoxColumn.Name = "servicelevelPerfDataGridViewTextBoxColumn";
			this.servicelevelPerfDataGridViewTextBoxColumn.ReadOnly = true;
			this.servicelevelPerfDataGridViewTextBoxColumn.Width = 76;
			// 
			// weightDataGridViewTextBoxColumn
			// 
			this.weightDataGridViewTextBoxColumn.DataPropertyName = "Weight";
			this.weightDataGridViewTextBoxColumn.HeaderText = "Weight";
			this.weightDataGridViewTextBoxColumn.Name = "weightDataGridViewTextBoxColumn";
			this.weightDataGridViewTextBoxColumn.ReadOnly = true;
			this.weightDataGridViewTextBoxColumn.Width = 66;
			// 
			// bindingSourceQueues
			// 
			this.bindingSourceQueues.DataSource = typeof(AMIgo.AstQueue);
			// 
			// DataGridViewQueues
			// 
			this.Controls.Add(this.dataGridView1);
			this.Name = "DataGridViewQueues";
			this.Size = new System.Drawing.Size(703, 171);
			this.contextMenuStripQueue.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceQueues)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
