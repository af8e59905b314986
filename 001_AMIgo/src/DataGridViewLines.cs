/*
 * A read-only grid of line entries whose columns bind by DataPropertyName to AstUsersObject
 * properties. Its row actions send requests through AMI_ClientInstance. A double-click or
 * "Details" asks for details of the row's peer, chosen by channel type. "Extension Status" and
 * "Maibox Count" send the row's first cell as an extension or mailbox. Every handler does nothing
 * when no client is set or no row applies. Because AutoGenerateColumns is off, only the ten
 * designer columns appear, in a fixed order that the handlers rely on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    [System.Drawing.ToolboxBitmap(typeof( DataGridViewLines ), "Resources.Control_Grid.bmp")]
    public class DataGridViewLines : AMIgoControl
    {


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSourceVoipObject;
        private DataGridView dataGridView1;
        private ContextMenuStrip contextMenuStripLines;
        private ToolStripMenuItem toolStripMenuItemDetails;
        private ToolStripMenuItem extensionStatusToolStripMenuItem;
        private ToolStripMenuItem maiboxCountToolStripMenuItem;
        private DataGridViewTextBoxColumn objNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn channelTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn objectTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iPAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iPPortDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn linkedWithDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn newVmailDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn oldVmailDataGridViewTextBoxColumn;

        public DataGridViewLines()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's binding source. The objects supplied need the properties the
        /// columns name (ObjName, ChannelType and so on), or those cells stay empty.
        /// </summary>
        public void SetDataSource(object DataSrc)
        {
            dataGridView1.DataSource = DataSrc;
        }

        /// <summary>
        /// Relies on column order: cell 0 is the name and cell 1 is the channel type, and both must
        /// hold non-null values. SIP uses the client's peer-details call, while IAX, Zap and DAHDI
        /// send a CLI command. For example, a row ("201", "IAX") sends "iax2 show peer 201". Zap
        /// and DAHDI share the zap command, and any other type sends nothing.
        /// </summary>
        private void GetItemDetails(DataGridViewRow Row)
        {
            String PeerName = Row.Cells[0].Value.ToString();
            String type = Row.Cells[1].Value.ToString();

            switch (type)
            {
                case "SIP":
                    AMI_ClientInstance.SIP_GetPeerDetails(PeerName);
                    break;
                case "IAX":
                    AMI_ClientInstance.CLI_SendCommand("iax2 show peer " + PeerName);
                    break;
                case "Zap":
                case "DAHDI":
                    AMI_ClientInstance.CLI_SendCommand("zap show channel " + PeerName);
                    break;
                default:
                    break;
            }
        }

        private void DataGridViewLines_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                // Double-clicks on column headers report RowIndex -1 and are ignored.
                if (e.RowIndex > -1)
                {
                    DataGridViewRow Row = dataGridView1.Rows[e.RowIndex];
                    GetItemDetails(Row);
                }
            }
        }

        private void toolStripMenuItemDetails_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                // MultiSelect is off, so the first selected cell identifies the one row the menu
                // acts on.
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    DataGridViewRow Row = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                    GetItemDetails(Row);
                }
            }
        }

        private void extensionStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    DataGridViewRow Row = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                    String Number = Row.Cells[0].Value.ToString();
                    // The first cell (ObjName) is used as the extension, always looked up in the
                    // "default" context.
                    AMI_ClientInstance.ExtensionGetState(Number, "default");
                }
            }
        }

        private void maiboxCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    DataGridViewRow Row = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                    String Number = Row.Cells[0].Value.ToString();

                    // Sends the same first-cell value as the mailbox whose count is requested.
                    AMI_ClientInstance.MailboxGetCount(Number);
                }
            }
        }

        #region Component Designer

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the context menu and binding source that
            // InitializeComponent created in that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStripLines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.extensionStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maiboxCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.objNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channelTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iPAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iPPortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkedWithDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newVmailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldVmailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceVoipObject = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStripLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVoipObject)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripQueue
            // 
            this.contextMenuStripLines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDetails,
            this.extensionStatusToolStripMenuItem,
            this.maiboxCountToolStripMenuItem});
            this.contextMenuStripLines.Name = "contextMenuStripQueue";
            this.contextMenuStripLines.ShowImageMargin = false;
            this.contextMenuStripLines.Size = new System.Drawing.Size(142, 70);
            // 
            // toolStripMenuItemDetails
            // 
            this.toolStripMenuItemDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemDetails.Name = "toolStripMenuItemDetails";
            this.toolStripMenuItemDetails.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItemDetails.Text = "Details";
            this.toolStripMenuItemDetails.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolStripMenuItemDetails.ToolTipText = "Display details on selected Extension or Trunk.\r\n";
            this.toolStripMenuItemDetails.Click += new System.EventHandler(this.toolStripMenuItemDetails_Click);
            // 
            // extensionStatusToolStripMenuItem
            // 
            this.extensionStatusToolStripMenuItem.Name = "extensionStatusToolStripMenuItem";
            this.extensionStatusToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.extensionStatusToolStripMenuItem.Text = "Extension Status";
            this.extensionStatusToolStripMenuItem.Click += new System.EventHandler(this.extensionStatusToolStripMenuItem_Click);
            // 
            // maiboxCountToolStripMenuItem
            // 
            this.maiboxCountToolStripMenuItem.Name = "maiboxCountToolStripMenuItem";
            this.maiboxCountToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.maiboxCountToolStripMenuItem.Text = "Maibox Count";
            this.maiboxCountToolStripMenuItem.Click += new System.EventHandler(this.maiboxCountToolStripMenuItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.objNameDataGridViewTextBoxColumn,
            this.channelTypeDataGridViewTextBoxColumn,
            this.objectTypeDataGridViewTextBoxColumn,
            this.iPAddressDataGridViewTextBoxColumn,
            this.iPPortDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.linkedWithDataGridViewTextBoxColumn,
            this.newVmailDataGridViewTextBoxColumn,
            this.oldVmailDataGridViewTextBoxColumn});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripLines;
            this.dataGridView1.DataSource = this.bindingSourceVoipObject;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(725, 252);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewLines_CellMouseDoubleClick);
            // 
            // objNameDataGridViewTextBoxColumn
            // 
            this.objNameDataGridViewTextBoxColumn.DataPropertyName = "ObjName";
            this.objNameDataGridViewTextBoxColumn.HeaderText = "ObjName";
            this.objNameDataGridViewTextBoxColumn.Name = "objNameDataGridViewTextBoxColumn";
            this.objNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.objNameDataGridViewTextBoxColumn.Width = 76;
            // 
            // channelTypeDataGridViewTextBoxColumn
            // 
            this.channelTypeDataGridViewTextBoxColumn.DataPropertyName = "ChannelType";
            this.channelTypeDataGridViewTextBoxColumn.HeaderText = "ChannelType";
            this.channelTypeDataGridViewTextBoxColumn.Name = "channelTypeDataGridViewTextBoxColumn";
            this.channelTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.channelTypeDataGridViewTextBoxColumn.Width = 95;
            // 
            // objectTypeDataGridViewTextBoxColumn
            // 
            this.objectTypeDataGridViewTextBoxColumn.DataPropertyName = "ObjectType";
            this.objectTypeDataGridViewTextBoxColumn.HeaderText = "ObjectType";
            this.objectTypeDataGridViewTextBoxColumn.Name = "objectTypeDataGridViewTextBoxColumn";
            this.objectTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.objectTypeDataGridViewTextBoxColumn.Width = 87;
            // 
            // iPAddressDataGridViewTextBoxColumn
            // 
            this.iPAddressDataGridViewTextBoxColumn.DataPropertyName = "IP_Address";
            this.iPAddressDataGridViewTextBoxColumn.HeaderText = "IP_Address";
            this.iPAddressDataGridViewTextBoxColumn.Name = "iPAddressDataGridViewTextBoxColumn";
            this.iPAddressDataGridViewTextBoxColumn.ReadOnly = true;
            this.iPAddressDataGridViewTextBoxColumn.Width = 86;
            // 
            // iPPortDataGridViewTextBoxColumn
            // 
            this.iPPortDataGridViewTextBoxColumn.DataPropertyName = "IP_Port";
            this.iPPortDataGridViewTextBoxColumn.HeaderText = "IP_Port";
            this.iPPortDataGridViewTextBoxColumn.Name = "iPPortDataGridViewTextBoxColumn";
            this.iPPortDataGridViewTextBoxColumn.ReadOnly = true;
            this.iPPortDataGridViewTextBoxColumn.Width = 67;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
            this.stateDataGridViewTextBoxColumn.HeaderText = "State";
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            this.stateDataGridViewTextBoxColumn.Width = 57;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.Width = 62;
            // 
            // linkedWithDataGridViewTextBoxColumn
            // 
            this.linkedWithDataGridViewTextBoxColumn.DataPropertyName = "LinkedWith";
            this.linkedWithDataGridViewTextBoxColumn.HeaderText = "LinkedWith";
            this.linkedWithDataGridViewTextBoxColumn.Name = "linkedWithDataGridViewTextBoxColumn";
            this.linkedWithDataGridViewTextBoxColumn.ReadOnly = true;
            this.linkedWithDataGridViewTextBoxColumn.Width = 86;
            // 
            // newVmailDataGridViewTextBoxColumn
            // 
            this.newVmailDataGridViewTextBoxColumn.DataPropertyName = "NewVmail";
            this.newVmailDataGridViewTextBoxColumn.HeaderText = "NewVmail";
            this.newVmailDataGridViewTextBoxColumn.Name = "newVmailDataGridViewTextBoxColumn";
            this.newVmailDataGridViewTextBoxColumn.ReadOnly = true;
            this.newVmailDataGridViewTextBoxColumn.Width = 79;
            // 
            // oldVmailDataGridViewTextBoxColumn
            // 
            this.oldVmailDataGridViewTextBoxColumn.DataPropertyName = "OldVmail";
            this.oldVmailDataGridViewTextBoxColumn.HeaderText = "OldVmail";
            this.oldVmailDataGridViewTextBoxColumn.Name = "oldVmailDataGridViewTextBoxColumn";
            this.oldVmailDataGridViewTextBoxColumn.ReadOnly = true;
            this.oldVmailDataGridViewTextBoxColumn.Width = 73;
            // 
            // bindingSourceVoipObject
            // 
            this.bindingSourceVoipObject.DataSource = typeof(AstUsersObject);
            // 
            // DataGridViewLines
            // 
            this.Controls.Add(this.dataGridView1);
            this.Name = "DataGridViewLines";
            this.Size = new System.Drawing.Size(725, 252);
            this.contextMenuStripLines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVoipObject)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
