#region

using System.Windows.Forms;

#endregion

namespace AMIgo
{
    partial class DataGridViewAgents
    {
        #region Class Implementation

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
            components = new System.ComponentModel.Container();
            contextMenuStripAgent = new ContextMenuStrip(components);
            deleteToolStripMenuItem = new ToolStripMenuItem();
            loginToolStripMenuItem = new ToolStripMenuItem();
            logoffToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripMenuItemAddToQueue = new ToolStripMenuItem();
            toolStripComboBoxAddQueue = new ToolStripComboBox();
            toolStripMenuItemDeleteFromQueue = new ToolStripMenuItem();
            toolStripComboBoxRemoveQueue = new ToolStripComboBox();
            dataGridView1 = new DataGridView();
            agentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            agentNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            statusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            loggedInTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            loginchanDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            logintimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            reasonDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bindingSourceAgents = new BindingSource(components);
            contextMenuStripAgent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (bindingSourceAgents)).BeginInit();
            SuspendLayout();
            // 
            // contextMenuStripAgent
            // 
            contextMenuStripAgent.Items.AddRange(new ToolStripItem[]
                                                     {
                                                         deleteToolStripMenuItem, loginToolStripMenuItem,
                                                         logoffToolStripMenuItem, toolStripSeparator2,
                                                         toolStripMenuItemAddToQueue, toolStripMenuItemDeleteFromQueue
                                                     });
            contextMenuStripAgent.Name = "contextMenuStrip1";
            contextMenuStripAgent.Size = new System.Drawing.Size(179, 142);
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            deleteToolStripMenuItem.Text = "Delete Agent";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
            // 
            // loginToolStripMenuItem
            // 
            loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            loginToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            loginToolStripMenuItem.Text = "Login";
            loginToolStripMenuItem.Click += loginToolStripMenuItem_Click;
            // 
            // logoffToolStripMenuItem
            // 
            logoffToolStripMenuItem.Name = "logoffToolStripMenuItem";
            logoffToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            logoffToolStripMenuItem.Text = "Logoff";
            logoffToolStripMenuItem.Click += logoffToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // toolStripMenuItemAddToQueue
            // 
            toolStripMenuItemAddToQueue.DropDownItems.AddRange(new ToolStripItem[]
                                                                   {toolStripComboBoxAddQueue});
            toolStripMenuItemAddToQueue.Name = "toolStripMenuItemAddToQueue";
            toolStripMenuItemAddToQueue.Size = new System.Drawing.Size(178, 22);
            toolStripMenuItemAddToQueue.Text = "Add To Queue";
            toolStripMenuItemAddToQueue.DropDownOpening += toolStripMenuItemAddToQueue_DropDownOpening;
            // 
            // toolStripComboBoxAddQueue
            // 
            toolStripComboBoxAddQueue.DropDownHeight = 128;
            toolStripComboBoxAddQueue.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxAddQueue.IntegralHeight = false;
            toolStripComboBoxAddQueue.Name = "toolStripComboBoxAddQueue";
            toolStripComboBoxAddQueue.Size = new System.Drawing.Size(121, 21);
            toolStripComboBoxAddQueue.Sorted = true;
            toolStripComboBoxAddQueue.SelectedIndexChanged += toolStripComboBoxAddQueue_SelectedIndexChanged_1;
            toolStripComboBoxAddQueue.TextChanged += toolStripComboBoxAddQueue_SelectedIndexChanged_1;
            // 
            // toolStripMenuItemDeleteFromQueue
            // 
            toolStripMenuItemDeleteFromQueue.DropDownItems.AddRange(new ToolStripItem[]
                                                                        {toolStripComboBoxRemoveQueue});
            toolStripMenuItemDeleteFromQueue.Name = "toolStripMenuItemDeleteFromQueue";
            toolStripMenuItemDeleteFromQueue.Size = new System.Drawing.Size(178, 22);
            toolStripMenuItemDeleteFromQueue.Text = "Delete From Queue";
            toolStripMenuItemDeleteFromQueue.DropDownOpening += toolStripMenuItemDeleteFromQueue_DropDownOpening;
            // 
            // toolStripComboBoxRemoveQueue
            // 
            toolStripComboBoxRemoveQueue.DropDownHeight = 128;
            toolStripComboBoxRemoveQueue.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxRemoveQueue.IntegralHeight = false;
            toolStripComboBoxRemoveQueue.Name = "toolStripComboBoxRemoveQueue";
            toolStripComboBoxRemoveQueue.Size = new System.Drawing.Size(121, 21);
            toolStripComboBoxRemoveQueue.Sorted = true;
            toolStripComboBoxRemoveQueue.SelectedIndexChanged += toolStripComboBoxRemoveQueue_SelectedIndexChanged_1;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
                                               {
                                                   agentDataGridViewTextBoxColumn, agentNameDataGridViewTextBoxColumn,
                                                   statusDataGridViewTextBoxColumn,
                                                   loggedInTimeDataGridViewTextBoxColumn,
                                                   loginchanDataGridViewTextBoxColumn,
                                                   logintimeDataGridViewTextBoxColumn, reasonDataGridViewTextBoxColumn
                                               });
            dataGridView1.ContextMenuStrip = contextMenuStripAgent;
            dataGridView1.DataSource = bindingSourceAgents;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new System.Drawing.Size(869, 177);
            dataGridView1.TabIndex = 0;
            // 
            // agentDataGridViewTextBoxColumn
            // 
            agentDataGridViewTextBoxColumn.DataPropertyName = "Agent";
            agentDataGridViewTextBoxColumn.HeaderText = "Agent";
            agentDataGridViewTextBoxColumn.Name = "agentDataGridViewTextBoxColumn";
            agentDataGridViewTextBoxColumn.ReadOnly = true;
            agentDataGridViewTextBoxColumn.Width = 60;
            // 
            // agentNameDataGridViewTextBoxColumn
            // 
            agentNameDataGridViewTextBoxColumn.DataPropertyName = "AgentName";
            agentNameDataGridViewTextBoxColumn.HeaderText = "AgentName";
            agentNameDataGridViewTextBoxColumn.Name = "agentNameDataGridViewTextBoxColumn";
            agentNameDataGridViewTextBoxColumn.ReadOnly = true;
            agentNameDataGridViewTextBoxColumn.Width = 88;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            statusDataGridViewTextBoxColumn.HeaderText = "Status";
            statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            statusDataGridViewTextBoxColumn.ReadOnly = true;
            statusDataGridViewTextBoxColumn.Width = 62;
            // 
            // loggedInTimeDataGridViewTextBoxColumn
            // 
            loggedInTimeDataGridViewTextBoxColumn.DataPropertyName = "LoggedInTime";
            loggedInTimeDataGridViewTextBoxColumn.HeaderText = "LoggedInTime";
            loggedInTimeDataGridViewTextBoxColumn.Name = "loggedInTimeDataGridViewTextBoxColumn";
            loggedInTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // loginchanDataGridViewTextBoxColumn
            // 
            loginchanDataGridViewTextBoxColumn.DataPropertyName = "Loginchan";
            loginchanDataGridViewTextBoxColumn.HeaderText = "Loginchan";
            loginchanDataGridViewTextBoxColumn.Name = "loginchanDataGridViewTextBoxColumn";
            loginchanDataGridViewTextBoxColumn.ReadOnly = true;
            loginchanDataGridViewTextBoxColumn.Width = 82;
            // 
            // logintimeDataGridViewTextBoxColumn
            // 
            logintimeDataGridViewTextBoxColumn.DataPropertyName = "Logintime";
            logintimeDataGridViewTextBoxColumn.HeaderText = "Logintime";
            logintimeDataGridViewTextBoxColumn.Name = "logintimeDataGridViewTextBoxColumn";
            logintimeDataGridViewTextBoxColumn.ReadOnly = true;
            logintimeDataGridViewTextBoxColumn.Width = 77;
            // 
            // reasonDataGridViewTextBoxColumn
            // 
            reasonDataGridViewTextBoxColumn.DataPropertyName = "Reason";
            reasonDataGridViewTextBoxColumn.HeaderText = "Reason";
            reasonDataGridViewTextBoxColumn.Name = "reasonDataGridViewTextBoxColumn";
            reasonDataGridViewTextBoxColumn.ReadOnly = true;
            reasonDataGridViewTextBoxColumn.Width = 69;
            // 
            // bindingSourceAgents
            // 
            bindingSourceAgents.DataSource = typeof (AstAgent);
            // 
            // DataGridViewAgents
            // 
            Controls.Add(dataGridView1);
            Name = "DataGridViewAgents";
            Size = new System.Drawing.Size(869, 177);
            contextMenuStripAgent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (bindingSourceAgents)).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #endregion

        #region Instance Fields

        private System.ComponentModel.IContainer components;
        private BindingSource bindingSourceAgents;
        private DataGridView dataGridView1;
        private ContextMenuStrip contextMenuStripAgent;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem loginToolStripMenuItem;
        private ToolStripMenuItem logoffToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemAddToQueue;
        private ToolStripMenuItem toolStripMenuItemDeleteFromQueue;
        private DataGridViewTextBoxColumn agentDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn agentNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn loggedInTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn loginchanDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn logintimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn reasonDataGridViewTextBoxColumn;
        private ToolStripComboBox toolStripComboBoxAddQueue;
        private ToolStripComboBox toolStripComboBoxRemoveQueue;

        #endregion
    }
}
