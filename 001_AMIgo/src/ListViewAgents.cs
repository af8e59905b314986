/*
 * Shows the agents in the client's AstAgentsList in a WinForms ListView and turns the toolbar and
 * the row context menu into AMI commands. ListChangedEventHandler copies add, change, delete and
 * reset notifications into rows. Each row keeps the agent string in Name, which is its lookup key,
 * and the agent's list index in Tag. After each notification, every Tag is re-synced to the
 * agent's current index. Menu handlers take the selected row, find its agent through that Tag, and
 * call login, logoff, queue, delete or edit methods on AMI_ClientInstance. Dropdown openers refill
 * their combo boxes and clear the text, so the next selection is what sends a command.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AMIgo
{
	/// <summary>
    /// Summary description for ListViewAgents.
    /// 
	/// UserControl that wraps the listview control for Asterisk Ast Agents.  
    /// Handles ListChanged events, sorting, event if list changed.  Also 
    /// handles item mouse hovering tooltip.
	/// </summary>
	[ToolboxBitmap(typeof(ListViewAgents), "Resources.Control_ListView.bmp")]
	public class ListViewAgents : AMIgoListViewControl
	{
		/// <summary>
		/// The inner list view, which is also handed to the base class in the constructor. Rows
		/// carry SubItems 0 to 6: agent, name, type, status, login time, login channel and reason.
		/// Only six have columns, so the reason text shows up only in hover tooltips.
		/// </summary>
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader Agent;
		private System.Windows.Forms.ColumnHeader AgentName;
		private System.Windows.Forms.ColumnHeader Status;
		private System.Windows.Forms.ColumnHeader LoggedInTime;
		private System.Windows.Forms.ColumnHeader LoggedInChan;
		/// <summary>
		/// Holds four images, and GetImageIndexFromStatus picks among indexes 0 to 3. If callers
		/// supply their own lists, they need at least four images too.
		/// </summary>
		private System.Windows.Forms.ImageList imageListLarge;
		private System.Windows.Forms.ImageList imageListSmall;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem largeIconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem smallIconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
		private System.Windows.Forms.ToolStripButton toolStripButtonTile;
		private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
		private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAgent;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDefaults;
		private System.Windows.Forms.ToolStripMenuItem logoffToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddToQueue;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteFromQueue;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton toolStripButtonNewAgent;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxAddQueue;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRemoveQueue;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLineList;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCBLoginQueueList;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLogoffQueueList;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAll;
		private System.Windows.Forms.ColumnHeader AgentType;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Owns the context menu and both image lists, so disposing it in Dispose releases them
		/// together.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Dispose of memory and close handles...
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed children are released only on an explicit Dispose, not from a finalizer
			// path.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewAgents));
			this.contextMenuStripAgent = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDefaults = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxCBLoginQueueList = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripComboBoxLineList = new System.Windows.Forms.ToolStripComboBox();
			this.logoffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxLogoffQueueList = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItemAddToQueue = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxAddQueue = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItemDeleteFromQueue = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxRemoveQueue = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.listView = new System.Windows.Forms.ListView();
			this.Agent = new System.Windows.Forms.ColumnHeader();
			this.AgentName = new System.Windows.Forms.ColumnHeader();
			this.AgentType = new System.Windows.Forms.ColumnHeader();
			this.Status = new System.Windows.Forms.ColumnHeader();
			this.LoggedInTime = new System.Windows.Forms.ColumnHeader();
			this.LoggedInChan = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDetails = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonTile = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonLargeIcons = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSmallIcons = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNewAgent = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStripAgent.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStripAgent
			// 
			this.contextMenuStripAgent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator6,
            this.loginToolStripMenuItem,
            this.logoffToolStripMenuItem,
            this.toolStripMenuItemAddToQueue,
            this.toolStripMenuItemDeleteFromQueue});
			this.contextMenuStripAgent.Name = "contextMenuStrip1";
			this.contextMenuStripAgent.Size = new System.Drawing.Size(201, 164);
			this.contextMenuStripAgent.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAgent_Opening);
			// 
			// toolStripMenuItemEdit
			// 
			this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
			this.toolStripMenuItemEdit.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemEdit.Text = "Edit Agent";
			this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.deleteToolStripMenuItem.Text = "Delete Agent";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(197, 6);
			// 
			// loginToolStripMenuItem
			// 
			this.loginToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDefaults,
            this.toolStripComboBoxCBLoginQueueList,
            this.toolStripComboBoxLineList});
			this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
			this.loginToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.loginToolStripMenuItem.Text = "Callback Login";
			this.loginToolStripMenuItem.DropDownOpening += new System.EventHandler(this.loginToolStripMenuItem_DropDownOpening);
			// 
			// toolStripMenuItemDefaults
			// 
			this.toolStripMenuItemDefaults.Name = "toolStripMenuItemDefaults";
			this.toolStripMenuItemDefaults.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemDefaults.Text = "Defaults";
			this.toolStripMenuItemDefaults.ToolTipText = "Login with the default Callback extension to the defaults queue(s). (Local agent " +
				"only)";
			this.toolStripMenuItemDefaults.Click += new System.EventHandler(this.toolStripMenuItemDefaults_Click);
			// 
			// toolStripComboBoxCBLoginQueueList
			// 
			this.toolStripComboBoxCBLoginQueueList.Name = "toolStripComboBoxCBLoginQueueList";
			this.toolStripComboBoxCBLoginQueueList.Size = new System.Drawing.Size(121, 21);
			this.toolStripComboBoxCBLoginQueueList.ToolTipText = "Select Queue to Login to.";
			this.toolStripComboBoxCBLoginQueueList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxCBLoginQueueList_SelectedIndexChanged);
			// 
			// toolStripComboBoxLineList
			// 
			this.toolStripComboBoxLineList.Name = "toolStripComboBoxLineList";
			this.toolStripComboBoxLineList.Size = new System.Drawing.Size(121, 21);
			this.toolStripComboBoxLineList.ToolTipText = "Select Callback Extension";
			this.toolStripComboBoxLineList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLineList_SelectedIndexChanged);
			this.toolStripComboBoxLineList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxLineList_KeyDown);
			// 
			// logoffToolStripMenuItem
			// 
			this.logoffToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAll,
            this.toolStripComboBoxLogoffQueueList});
			this.logoffToolStripMenuItem.Name = "logoffToolStripMenuItem";
			this.logoffToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.logoffToolStripMenuItem.Text = "Logoff";
			this.logoffToolStripMenuItem.DropDownOpening += new System.EventHandler(this.logoffToolStripMenuItem_DropDownOpening);
			// 
			// toolStripMenuItemAll
			// 
			this.toolStripMenuItemAll.Name = "toolStripMenuItemAll";
			this.toolStripMenuItemAll.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemAll.Text = "All";
			this.toolStripMenuItemAll.Click += new System.EventHandler(this.toolStripMenuItemAll_Click);
			// 
			// toolStripComboBoxLogoffQueueList
			// 
			this.toolStripComboBoxLogoffQueueList.Name = "toolStripComboBoxLogoffQueueList";
			this.toolStripComboBoxLogoffQueueList.Size = new System.Drawing.Size(121, 21);
			this.toolStripComboBoxLogoffQueueList.ToolTipText = "Select Queue to Logoff from";
			this.toolStripComboBoxLogoffQueueList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLogoffQueueList_SelectedIndexChanged);
			// 
			// toolStripMenuItemAddToQueue
			// 
			this.toolStripMenuItemAddToQueue.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxAddQueue});
			this.toolStripMenuItemAddToQueue.Name = "toolStripMenuItemAddToQueue";
			this.toolStripMenuItemAddToQueue.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemAddToQueue.Text = "Add Queue Member";
			this.toolStripMenuItemAddToQueue.DropDownOpening += new System.EventHandler(this.toolStripMenuItemAddToQueue_DropDownOpening);
			// 
			// toolStripComboBoxAddQueue
			// 
			this.toolStripComboBoxAddQueue.Name = "toolStripComboBoxAddQueue";
			this.toolStripComboBoxAddQueue.Size = new System.Drawing.Size(121, 21);
			this.toolStripComboBoxAddQueue.ToolTipText = "Select Queue";
			this.toolStripComboBoxAddQueue.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxAddQueue_SelectedIndexChanged);
			// 
			// toolStripMenuItemDeleteFromQueue
			// 
			this.toolStripMenuItemDeleteFromQueue.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxRemoveQueue});
			this.toolStripMenuItemDeleteFromQueue.Name = "toolStripMenuItemDeleteFromQueue";
			this.toolStripMenuItemDeleteFromQueue.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemDeleteFromQueue.Text = "Remove Queue Member";
			this.toolStripMenuItemDeleteFromQueue.DropDownOpening += new System.EventHandler(this.toolStripMenuItemDeleteFromQueue_DropDownOpening);
			// 
			// toolStripComboBoxRemoveQueue
			// 
			this.toolStripComboBoxRemoveQueue.Name = "toolStripComboBoxRemoveQueue";
			this.toolStripComboBoxRemoveQueue.Size = new System.Drawing.Size(121, 21);
			this.toolStripComboBoxRemoveQueue.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxRemoveQueue_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
			// 
			// imageListLarge
			// 
			this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
			this.imageListLarge.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListLarge.Images.SetKeyName(0, "AG_32_1.bmp");
			this.imageListLarge.Images.SetKeyName(1, "AG_32_2.bmp");
			this.imageListLarge.Images.SetKeyName(2, "AG_32_3.bmp");
			this.imageListLarge.Images.SetKeyName(3, "AG_32_4.bmp");
			// 
			// imageListSmall
			// 
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListSmall.Images.SetKeyName(0, "AG_16_1.bmp");
			this.imageListSmall.Images.SetKeyName(1, "AG_16_2.bmp");
			this.imageListSmall.Images.SetKeyName(2, "AG_16_3.bmp");
			this.imageListSmall.Images.SetKeyName(3, "AG_16_4.bmp");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.listView);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 24);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(803, 142);
			this.panel2.TabIndex = 5;
			// 
			// listView
			// 
			this.listView.AllowDrop = true;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Agent,
            this.AgentName,
            this.AgentType,
            this.Status,
            this.LoggedInTime,
            this.LoggedInChan});
			this.listView.ContextMenuStrip = this.contextMenuStripAgent;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView.FullRowSelect = true;
			this.listView.LargeImageList = this.imageListLarge;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.ShowGroups = false;
			this.listView.ShowItemToolTips = true;
			this.listView.Size = new System.Drawing.Size(803, 142);
			this.listView.SmallImageList = this.imageListSmall;
			this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView.TabIndex = 1;
			this.listView.TileSize = new System.Drawing.Size(160, 100);
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
			this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewItemMouseHover);
			this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
			// 
			// Agent
			// 
			this.Agent.Name = "Agent";
			this.Agent.Text = "Agent";
			this.Agent.Width = 96;
			// 
			// AgentName
			// 
			this.AgentName.Text = "Name";
			this.AgentName.Width = 128;
			// 
			// AgentType
			// 
			this.AgentType.Text = "Type";
			this.AgentType.Width = 96;
			// 
			// Status
			// 
			this.Status.Name = "Status";
			this.Status.Text = "Status";
			this.Status.Width = 128;
			// 
			// LoggedInTime
			// 
			this.LoggedInTime.Name = "LoggedInTime";
			this.LoggedInTime.Text = "LoggedInTime";
			this.LoggedInTime.Width = 128;
			// 
			// LoggedInChan
			// 
			this.LoggedInChan.Name = "LoggedInChan";
			this.LoggedInChan.Text = "LoggedInChan";
			this.LoggedInChan.Width = 128;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(803, 24);
			this.panel1.TabIndex = 4;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.toolStripDropDownButton1,
            this.toolStripSeparator3,
            this.toolStripButtonDetails,
            this.toolStripButtonTile,
            this.toolStripButtonLargeIcons,
            this.toolStripButtonSmallIcons,
            this.toolStripSeparator1,
            this.toolStripButtonRefresh,
            this.toolStripSeparator5,
            this.toolStripButtonNewAgent,
            this.toolStripSeparator7});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(803, 24);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(51, 21);
			this.toolStripLabel1.Text = "Agents";
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeIconsToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.smallIconsToolStripMenuItem,
            this.tileToolStripMenuItem});
			this.toolStripDropDownButton1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(64, 21);
			this.toolStripDropDownButton1.Text = "Layout";
			this.toolStripDropDownButton1.ToolTipText = "Select Layout";
			this.toolStripDropDownButton1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButton1_DropDownItemClicked);
			// 
			// largeIconsToolStripMenuItem
			// 
			this.largeIconsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.largeIconsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
			this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.largeIconsToolStripMenuItem.Tag = "0";
			this.largeIconsToolStripMenuItem.Text = "&Large Icons";
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.detailsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.detailsToolStripMenuItem.Tag = "1";
			this.detailsToolStripMenuItem.Text = "Details";
			// 
			// smallIconsToolStripMenuItem
			// 
			this.smallIconsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.smallIconsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.smallIconsToolStripMenuItem.Name = "smallIconsToolStripMenuItem";
			this.smallIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.smallIconsToolStripMenuItem.Tag = "2";
			this.smallIconsToolStripMenuItem.Text = "Small Icons";
			// 
			// tileToolStripMenuItem
			// 
			this.tileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tileToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
			this.tileToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.tileToolStripMenuItem.Tag = "4";
			this.tileToolStripMenuItem.Text = "Tile";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
			// 
			// toolStripButtonDetails
			// 
			this.toolStripButtonDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDetails.Image = global::AMIgo.Properties.Resources.DETAILS;
			this.toolStripButtonDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDetails.Name = "toolStripButtonDetails";
			this.toolStripButtonDetails.Size = new System.Drawing.Size(23, 21);
			this.toolStripButtonDetails.Tag = "1";
			this.toolStripButtonDetails.Text = "Details";
			this.toolStripButtonDetails.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
			// 
			// toolStripButtonTile
			// 
			this.toolStripButtonTile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTile.Image = global::AMIgo.Properties.Resources.TILE;
			this.toolStripButtonTile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTile.Name = "toolStripButtonTile";
			this.toolStripButtonTile.Size = new System.Drawing.Size(23, 21);
			this.toolStripButtonTile.Tag = "4";
			this.toolStripButtonTile.Text = "Tile";
			this.toolStripButtonTile.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
			// 
			// toolStripButtonLargeIcons
			// 
			this.toolStripButtonLargeIcons.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonLargeIcons.Image = global::AMIgo.Properties.Resources.LargeI;
			this.toolStripButtonLargeIcons.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonLargeIcons.Name = "toolStripButtonLargeIcons";
			this.toolStripButtonLargeIcons.Size = new System.Drawing.Size(23, 21);
			this.toolStripButtonLargeIcons.Tag = "0";
			this.toolStripButtonLargeIcons.Text = "Large Icons";
			this.toolStripButtonLargeIcons.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
			// 
			// toolStripButtonSmallIcons
			// 
			this.toolStripButtonSmallIcons.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSmallIcons.Image = global::AMIgo.Properties.Resources.SMALLI;
			this.toolStripButtonSmallIcons.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSmallIcons.Name = "toolStripButtonSmallIcons";
			this.toolStripButtonSmallIcons.Size = new System.Drawing.Size(23, 21);
			this.toolStripButtonSmallIcons.Tag = "2";
			this.toolStripButtonSmallIcons.Text = "Small Icons";
			this.toolStripButtonSmallIcons.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
			// 
			// toolStripButtonRefresh
			// 
			this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefresh.Image = global::AMIgo.Properties.Resources.refresh;
			this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 21);
			this.toolStripButtonRefresh.Text = "Refresh";
			this.toolStripButtonRefresh.ToolTipText = "Refresh agents";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 24);
			// 
			// toolStripButtonNewAgent
			// 
			this.toolStripButtonNewAgent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButtonNewAgent.Image = global::AMIgo.Properties.Resources.AG_16_1;
			this.toolStripButtonNewAgent.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNewAgent.Name = "toolStripButtonNewAgent";
			this.toolStripButtonNewAgent.Size = new System.Drawing.Size(56, 21);
			this.toolStripButtonNewAgent.Text = "New";
			this.toolStripButtonNewAgent.Click += new System.EventHandler(this.toolStripButtonNewAgent_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 24);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// ListViewAgents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "ListViewAgents";
			this.Size = new System.Drawing.Size(803, 166);
			this.contextMenuStripAgent.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        #region Public Properties

		/// <summary>
		/// Exposes the listview View property to caller
		/// </summary>
		public View View
		{
			get 
			{ 
				return this.listView.View;
			}
			// Lets a host switch layouts from code. This does not update the toolbar buttons'
			// check marks; only toolStripButtonLayout_Click does that.
			set 
			{ 
				this.listView.View = value;
			}
		}

		/// <summary>
		/// Exposes the backcolor...
		/// </summary>
		public Color ListViewBackColor
		{
			get { return this.listView.BackColor; }
			set { this.listView.BackColor = value; }
		}

		/// <summary>
		/// Exposes the forecolor...
		/// </summary>
		public Color ListViewForeColor
		{
			get { return this.listView.ForeColor; }
			set { this.listView.ForeColor = value; }
		}

		/// <summary>
		/// Exposes the font...
		/// </summary>
		public Font ListViewFont
		{
			get { return this.listView.Font; }
			set { this.listView.Font = value; }
		}

        /// <summary>
        /// Exposes the imagelist...
        /// </summary>
        public ImageList LargeImages
        {
            get { return this.listView.LargeImageList; }
            // Passing null restores the built-in 32-pixel list instead of leaving the view without
            // large images.
            set 
            {
                if (value != null)
                {
                    this.listView.LargeImageList = value;
                }
                else
                {
                    this.listView.LargeImageList = imageListLarge;
                }
            }
        }

        /// <summary>
        /// Exposes the imagelist...
        /// </summary>
        public ImageList SmallImages
        {
            get { return this.listView.SmallImageList; }
            // Passing null restores the built-in 16-pixel list, mirroring LargeImages.
            set 
            {
                if (value != null)
                {
                    this.listView.SmallImageList = value;
                }
                else
                {
                    this.listView.SmallImageList = imageListSmall;
                }
            }
        }
        #endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public ListViewAgents()
		{
			InitializeComponent();

            // Gives the base class the inner list view, presumably so inherited helpers such as
            // RemoveObject and GetItemIndexByTagKey can work on it. This must follow
            // InitializeComponent, because listView is null before that call.
            AlistView = listView;

		}

		/// <summary>
		/// Show or hide buttons if version is compatible...
		/// </summary>
		public void VersionEventHandler(object sender, VersionEventArgs ev)
		{
			// Each of the three items is visible when the major version is above 1 or the minor is
			// above 2. For example, 1.4 shows them, 1.2 hides them, and 2.0 shows them.
			toolStripButtonNewAgent.Visible = (ev._versionMajor > 1 || ev._versionMinor > 2);
			toolStripMenuItemEdit.Visible = (ev._versionMajor > 1 || ev._versionMinor > 2);
			deleteToolStripMenuItem.Visible = (ev._versionMajor > 1 || ev._versionMinor > 2);
		}


        /// <summary>
        /// Handles list changed events
        /// </summary>
        public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
        {
            // Handle other list changed events...
            switch (ev.ListChangedType)
            {
                // The new agent's list index becomes the row's Tag, and the agent string becomes
                // its Name.
                case ListChangedType.ItemAdded:
                    {
                        AddObject(AMI_ClientInstance.AstAgentsList[ev.NewIndex], ev.NewIndex);
                        break;
                    }
                case ListChangedType.ItemChanged:
                    {
                        // Refreshes the row whose Tag matches the changed index. Later in this
                        // method, Tags are re-synced after every notification so that this lookup
                        // keeps working.
                        UpdateObject(AMI_ClientInstance.AstAgentsList[ev.NewIndex], ev.NewIndex);
                        break;
                    }
                case ListChangedType.ItemDeleted:
                    {
                        // Removal goes through the inherited helper with the deleted list index.
                        // The Tag re-sync below then fixes rows whose agents moved up.
                        RemoveObject(listView, ev.NewIndex);
                        break;
                    }
                case ListChangedType.Reset:
                    {
                        // A reset drops every row. The list is then expected to be refilled
                        // through later ItemAdded notifications.
                        ClearAll();
                        break;
                    }
            }

            // Check if sort changed list index ...
            for(int ix = 0 ; ix < AMI_ClientInstance.AstAgentsList.Count ; ix++)
            {
                // Rows are found by key, meaning the full agent string, not by position. This
                // means ListView sorting never breaks the link to the list.
                int ItemIndex = listView.Items.IndexOfKey(AMI_ClientInstance.AstAgentsList[ix].Agent);
                // Only Tags that differ are rewritten. For example, after deleting index 2, the
                // agent now at index 2 gets Tag 2 in place of its old 3. Agents with no row yet
                // (-1) are skipped.
                if (ItemIndex != -1 && ((int)listView.Items[ItemIndex].Tag != ix))
                {
                    listView.Items[ItemIndex].Tag = ix;
                }
            }

        }

		/// <summary>
		/// Local function to return an image index from status
		/// </summary>
		private int GetImageIndexFromStatus(string Status)
		{
			// Index 0 is the default image for any status not matched below, including null.
			int ImageIndex = 0;
			switch(Status)
			{
				case "CALLED":
					{
						ImageIndex = 1;
						break;
					}
				case "CONNECTED":
					{
						ImageIndex = 2;
						break;
					}
				// The match is exact and case-sensitive, so a status such as "UNAVAILABLE" does
				// not land here. It falls to the "OFF" test in the default case.
				case "Unavailable":
					{
						ImageIndex = 3;
						break;
					}
				default:
					{
						if(Status == null)
						{
						}
						else if(Status.IndexOf("OFF") != -1)
						{
							ImageIndex = 3;
						}
						break;
					}
			}
			return ImageIndex;
		}


		/// <summary>
		/// Adds objects into listview.
		/// </summary>
		private void AddObject(AstAgent Obj, int NewItemIndex)
		{
			ListViewItem LvItem = new ListViewItem();
            // Tag must stay the agent's index in AstAgentsList. The context menu and the login and
            // logoff handlers cast it to int and use it to index that list.
            LvItem.Tag = NewItemIndex;
            // Name holds the full agent string because ListChangedEventHandler finds rows with
            // IndexOfKey on it. Delete, queue calls and local logins also send Name, not the
            // shortened Text.
            LvItem.Name = Obj.Agent;
            if (Obj.Agent.IndexOf("local/", StringComparison.CurrentCultureIgnoreCase) != -1 && Obj.Agent.IndexOf('@') != -1)
            {
                // Shortens local agents for display. For example, "Local/1001@agents" has '@' at
                // index 10, so Substring(6, 4) gives "1001" and the text becomes "Local/1001". The
                // code assumes the six-character "Local/" prefix sits at the start.
                LvItem.Text = "Local/" + Obj.Agent.Substring(6, Obj.Agent.IndexOf('@') - 6);
            }
            else
            {
                LvItem.Text = Obj.Agent;
            }
			LvItem.SubItems.Add(Obj.AgentName);
            LvItem.SubItems[0].Tag = ObjectType.AstAgent;
			// This text is what LoginAgent later compares with "Local", so the two literals must
			// stay in step.
			LvItem.SubItems.Add((Obj.AgentType == AgentTypes.Channel) ? "Channel" : "Local");
			LvItem.SubItems.Add(Obj.Status);
            // A null status leaves ImageIndex unset, so the row has no image. UpdateObject, by
            // contrast, always assigns an index, which is 0 for null.
            if (Obj.Status != null)
            {
                LvItem.ImageIndex = GetImageIndexFromStatus(Obj.Status);
            }
			// The second argument is passed as true; the trailing comment marks it as local date
			// and time.
			LvItem.SubItems.Add(AMI_Client.UnixTimestampToString(Obj.LoggedInTime, true));		//local Date/Time
			LvItem.SubItems.Add(Obj.Loginchan);
            // Stored as a seventh sub-item with no column. In non-detail views it appears only in
            // the hover tooltip.
            LvItem.SubItems.Add(Obj.Reason);
			listView.Items.Add(LvItem);
		}

		/// <summary>
		/// Updates objects in listview.
		/// </summary>
		private void UpdateObject(AstAgent Obj, int ObjIndex)
		{
			// A result of -1 means no row carries this Tag yet, and the update is silently
			// dropped.
			int SrcIndex = GetItemIndexByTagKey(listView, ObjIndex);
			if (SrcIndex != -1)
			{
				listView.Items[SrcIndex].ImageIndex = GetImageIndexFromStatus(Obj.Status);
                // Null fields leave the old text in place, so partial updates from the server
                // don't blank columns. The type column and image are always rewritten.
                if (Obj.AgentName != null)
                {
                    listView.Items[SrcIndex].SubItems[1].Text = Obj.AgentName;
                }
				listView.Items[SrcIndex].SubItems[2].Text = (Obj.AgentType == AgentTypes.Channel) ? "Channel" : "Local";
                if (Obj.Status != null)
                {
                    listView.Items[SrcIndex].SubItems[3].Text = Obj.Status;
                }
                if (Obj.LoggedInTime != null)
                {
                    listView.Items[SrcIndex].SubItems[4].Text = AMI_Client.UnixTimestampToString(Obj.LoggedInTime, true);
                }
                if (Obj.Loginchan != null)
                {
                    listView.Items[SrcIndex].SubItems[5].Text = Obj.Loginchan;
                }
			}
		}

		/// <summary>
		/// Clears all items...
		/// </summary>
		public void ClearAll()
		{
			listView.Items.Clear();
		}

		/// <summary>
		/// Shows tooltip for custom mouse hovering...
		/// </summary>
		private void listViewItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			// Show tooltip, anyway, with all listview content information...
            if ((listView.View != System.Windows.Forms.View.Details) && (listView.View != System.Windows.Forms.View.Tile))
            {
                ToolTip localTooltip = new ToolTip();
                string HoverString = "";
                // Joins every non-empty sub-item, each followed by CRLF. For example, agent, name,
                // type and status give a four-line tooltip. Tooltips are on because
                // ShowItemToolTips is set in InitializeComponent.
                for (int ix = 0; ix < e.Item.SubItems.Count; ix++)
                {
                    if (e.Item.SubItems[ix].Text.Length > 0)
                    {
                        HoverString += e.Item.SubItems[ix].Text + "\r\n";
                    }
                }

                e.Item.ToolTipText = HoverString;
            }
            else
            {
                // Show tip regarding double-click to edit...
                if (AMI_ClientInstance != null && AMI_ClientInstance.TestVersion(1, 4))
                {
                    e.Item.ToolTipText = "Right Click for menu.\r\nDouble click to edit.";
                }
            }
		}


		/// <summary>
		/// Layout selection...
		/// </summary>
		private void toolStripDropDownButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The Tags 0, 1, 2 and 4 match the View enum values LargeIcon, Details, SmallIcon and
			// Tile. Choosing Tile first passes through LargeIcon before being set to Tile.
			if (Convert.ToInt32(e.ClickedItem.Tag) == (int)View.Tile)
			{
				View = View.LargeIcon;
			}
			View = (View)Convert.ToInt32(e.ClickedItem.Tag);
		}

		/// <summary>
		/// Begins drag/drop of item to other windows...
		/// </summary>
		private void listView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListViewItem Item = (ListViewItem)e.Item;
			// Drags the ListViewItem itself as the data object, so drop targets elsewhere must
			// accept that type.
			DoDragDrop(Item, DragDropEffects.All);
		}

        /// <summary>
        /// Mouse double-click
        /// </summary>
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point pt = listView.PointToClient(new Point(e.X, e.Y));
            // The event coordinates are already client-relative and are used as they are.
            ListViewItem Item = listView.GetItemAt(e.X, e.Y);
            // Editing by double-click is offered only when TestVersion(1, 4) passes, and only over
            // a row.
            if (AMI_ClientInstance != null && AMI_ClientInstance.TestVersion(1, 4))
            {
                if (Item != null)
                {
                    toolStripMenuItemEdit_Click(this, null);
                }
            }
        }

		/// <summary>
		/// Context menu handler
		/// </summary>
		private void contextMenuStripAgent_Opening(object sender, CancelEventArgs e)
		{
			// The opening event has no location, so the current screen mouse position is turned
			// into list coordinates to find the row under the cursor.
			Point pt = listView.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
			ListViewItem Item = listView.GetItemAt(pt.X, pt.Y);
			if (Item == null)
			{
				// Cancelling keeps the menu from opening on empty space. This matters because the
				// handlers below assume a row with a valid Tag.
				e.Cancel = true;
				return;
			}

			// Tag is the list index that ListChangedEventHandler keeps in sync.
			AstAgent AgentObj = AMI_ClientInstance.AstAgentsList[(int)Item.Tag];
			bool IsChannelBased = (AgentObj.AgentType == AgentTypes.Channel);

			// Allow/disallow menu based on source...
			toolStripMenuItemAddToQueue.Enabled = IsChannelBased;
			// Adding to or removing from a queue is enabled only for channel-type agents.
			toolStripMenuItemDeleteFromQueue.Enabled = IsChannelBased;

			// Login is re-enabled on every opening and then disabled for channel agents when
			// TestVersion(1, 6) passes.
			loginToolStripMenuItem.Enabled = true;
			if (AMI_ClientInstance != null)
			{
				if (IsChannelBased && AMI_ClientInstance.TestVersion(1, 6))
				{
					loginToolStripMenuItem.Enabled = false;
				}
			}
		}


		/// <summary>
		/// Delete the selected agent
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				if (listView.SelectedItems.Count > 0)
				{
					ListViewItem SrcItem = listView.SelectedItems[0];
					if (SrcItem != null)
					{
						if (MessageBox.Show("Please confirm.", "Delete Agent ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// The agent type is decided from the key. A Name containing "Agent/"
							// is treated as a channel agent, and anything else as local.
							if (SrcItem.Name.IndexOf("Agent/") != -1)
							{
								AMI_ClientInstance.ConfigDeleteAgent(AgentTypes.Channel, SrcItem.Name, true);
							}
                            else
                            {
                                AMI_ClientInstance.ConfigDeleteAgent(AgentTypes.Local, SrcItem.Name, true);
                            }
						}
					}
				}
			}
		}

		/// <summary>
		/// Prepare submenu ready for any logged-in queues...
		/// </summary>
		private void logoffToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				// Refills the queue choices on each opening and clears the text, so picking an
				// entry counts as a change and triggers the logoff.
				AMI_ClientInstance.QueuesBuildList(toolStripComboBoxLogoffQueueList.Items, true);
				toolStripComboBoxLogoffQueueList.Text = "";
			}
		}

		/// <summary>
		/// Handle logoff command
		/// </summary>
		private void toolStripComboBoxLogoffQueueList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				if (listView.SelectedItems.Count > 0)
				{
					ListViewItem SrcItem = listView.SelectedItems[0];
					if (SrcItem != null)
					{
                        // For example, "Agent/1001" splits into "Agent" and "1001", giving "1001".
                        // Text without a slash is used whole.
                        string[] AgentNo = SrcItem.Text.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                        string AgentField = (AgentNo.Length > 1) ? AgentNo[1] : SrcItem.Text;

                        AgentTypes AgentType = AMI_ClientInstance.AstAgentsList[(int)SrcItem.Tag].AgentType;
						string QueueId = toolStripComboBoxLogoffQueueList.Text;
						// Combo entries may carry a suffix starting at "-(". For example,
						// "sales-(3)" gives QueueId "sales".
						int LookHere = toolStripComboBoxLogoffQueueList.Text.IndexOf("-(");
						if (LookHere != -1)
						{
							QueueId = toolStripComboBoxLogoffQueueList.Text.Substring(0, LookHere);
						}

						if (AgentType == AgentTypes.Local)
						{
							// "All" logs the local agent off every queue whose member Location
							// contains its Name, which is a substring match.
							if (QueueId != "All")
							{
								AMI_ClientInstance.LocalAgentLogoff(QueueId, SrcItem.Name);
							}
							else
							{
								for (int ix = 0; ix < AMI_ClientInstance.AstQueuesMembersList.Count; ix++)
								{
									if (AMI_ClientInstance.AstQueuesMembersList[ix].Location.IndexOf(SrcItem.Name) != -1)
									{
										AMI_ClientInstance.LocalAgentLogoff(AMI_ClientInstance.AstQueuesMembersList[ix].Queue, SrcItem.Name);
									}
								}
							}
						}
						else
						{
							if (QueueId != "All")
							{
								// A channel agent is removed from the single queue by its display
								// text, then logged off as an agent.
								AMI_ClientInstance.QueueRemove(QueueId, SrcItem.Text);
								AMI_ClientInstance.AgentLogoff(AgentField);
							}
							else
							{
								for (int ix = 0; ix < AMI_ClientInstance.AstQueuesMembersList.Count; ix++)
								{
									// For "All", channel agents are matched by exact Location
									// equality, then logged off once after the loop.
									if (AMI_ClientInstance.AstQueuesMembersList[ix].Location == SrcItem.Name)
									{
										AMI_ClientInstance.QueueRemove(AMI_ClientInstance.AstQueuesMembersList[ix].Queue, SrcItem.Text);
									}
								}
								AMI_ClientInstance.AgentLogoff(AgentField);
							}
						}
						// Closes the whole menu after the command so the next action starts from a
						// fresh DropDownOpening.
						contextMenuStripAgent.Close();
					}
				}
			}
		}

		/// <summary>
		/// If checked sends 'All'...
		/// </summary>
		private void toolStripMenuItemAll_Click(object sender, EventArgs e)
		{
			// Assigning "All" is left to raise the combo's selection change, which runs the
			// logoff. When the text already reads "All", assigning it again would change nothing,
			// so the handler is called directly.
			if (toolStripComboBoxLogoffQueueList.Text != "All")
			{
				toolStripComboBoxLogoffQueueList.Text = "All";
			}
			else
			{
				toolStripComboBoxLogoffQueueList_SelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// Prepare submenu ready to add queue dynamic queue members...
		/// </summary>
		private void toolStripMenuItemAddToQueue_DropDownOpening(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				// The list is rebuilt each time the submenu opens and the text is cleared, for the
				// same reason as the logoff menu.
				AMI_ClientInstance.QueuesBuildList(toolStripComboBoxAddQueue.Items, true);
				toolStripComboBoxAddQueue.Text = "";
			}
		}

		/// <summary>
		/// When queue selected, add to queue...
		/// </summary>
		private void toolStripComboBoxAddQueue_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				// Runs only with exactly one row selected. Unlike logoff, it does not check
				// SrcItem for null.
				if (listView.SelectedItems.Count == 1)
				{
					ListViewItem SrcItem = listView.SelectedItems[0];
					string QueueId = toolStripComboBoxAddQueue.Text;
					int LookHere = toolStripComboBoxAddQueue.Text.IndexOf("-(");
					if (LookHere != -1)
					{
						QueueId = toolStripComboBoxAddQueue.Text.Substring(0, LookHere);
					}

					{
						// Add queue member...
						if (toolStripComboBoxAddQueue.Text == "All")
						{
							// "All" is tested against the raw text, not QueueId, and adds the
							// agent's Name to every queue in AstQueuesList.
							for (int ix = 0; ix < AMI_ClientInstance.AstQueuesList.Count; ix++)
							{
                                // 20140410T1049 - Changed penalty from 0 to blank.  
								AMI_ClientInstance.QueueAdd(AMI_ClientInstance.AstQueuesList[ix].Queue, SrcItem.Name, "", "");
							}
						}
						else
						{
                            // 20140410T1049 - Changed penalty from 0 to blank.  
							AMI_ClientInstance.QueueAdd(QueueId, SrcItem.Name, "", "");
						}
					}

					contextMenuStripAgent.Close();
				}
			}
		}

		/// <summary>
		/// Prepare submenu ready to delete queue dynamic queue members...
		/// </summary>
		private void toolStripMenuItemDeleteFromQueue_DropDownOpening(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				// Rebuilt on each opening, with the text cleared, so a selection always triggers
				// the removal.
				AMI_ClientInstance.QueuesBuildList(toolStripComboBoxRemoveQueue.Items, true);
				toolStripComboBoxRemoveQueue.Text = "";
			}
		}

		/// <summary>
		/// When queue selected, delete from queue...
		/// </summary>
		private void toolStripComboBoxRemoveQueue_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				if (listView.SelectedItems.Count == 1)
				{
					ListViewItem SrcItem = listView.SelectedItems[0];
					string QueueId = toolStripComboBoxRemoveQueue.Text;
					int LookHere = toolStripComboBoxRemoveQueue.Text.IndexOf("-(");
					if (LookHere != -1)
					{
						QueueId = toolStripComboBoxRemoveQueue.Text.Substring(0, LookHere);
					}

					// Remove queue member...
					if (toolStripComboBoxRemoveQueue.Text == "All")
					{
						// "All" removes the agent's Name from every known queue, whether or not it
						// is a member there.
						for (int ix = 0; ix < AMI_ClientInstance.AstQueuesList.Count; ix++)
						{
							AMI_ClientInstance.QueueRemove(AMI_ClientInstance.AstQueuesList[ix].Queue, SrcItem.Name);
						}
					}
					else
					{
						AMI_ClientInstance.QueueRemove(QueueId, SrcItem.Name);
					}


					contextMenuStripAgent.Close();
				}
			}
		}

		/// <summary>
		/// Prepare submenu ready to logon agent with callback...
		/// </summary>
		private void loginToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
				ListViewItem SrcItem = listView.SelectedItems[0];
				// Runs without a null check on AMI_ClientInstance, unlike most handlers here.
				AstAgent AgentObj = AMI_ClientInstance.AstAgentsList[(int)SrcItem.Tag];

				// "Defaults" needs a local agent with both a default callback location and a
				// configured queue list. Otherwise there is nothing to log in with.
				toolStripMenuItemDefaults.Enabled = (AgentObj.AgentType == AgentTypes.Local &&
														!string.IsNullOrEmpty(AgentObj.DefaultCallbackLocation) &&
														!string.IsNullOrEmpty(AgentObj.MemberOfQueuesConfs));

				// Allow extensions button list to be all extensions by passing ""...
				AMI_ClientInstance.ExtensionsBuildList(toolStripComboBoxLineList.Items, "", false);
				// Both combos are cleared here because the selection handlers log in only once
				// both have text. Clearing keeps stale values from firing an early login.
				toolStripComboBoxLineList.Text = "";

				// Same queue source as the other submenus.
				AMI_ClientInstance.QueuesBuildList(toolStripComboBoxCBLoginQueueList.Items, true);
				toolStripComboBoxCBLoginQueueList.Text = "";
			}
		}


		/// <summary>
		/// Handle defaults callback autologin to setup queues...
		/// </summary>
		private void toolStripMenuItemDefaults_Click(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
				ListViewItem SrcItem = listView.SelectedItems[0];
				AstAgent AgentObj = AMI_ClientInstance.AstAgentsList[(int)SrcItem.Tag];
				string MemberOfQueues = AgentObj.MemberOfQueuesConfs;
				// For example, "100,200" gives two queues and therefore two LoginAgent calls.
				// Empty entries such as in "100,,200" are dropped.
				string[] QueueList = MemberOfQueues.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				// The line combo must be set before the queue loop, because LoginAgent reads the
				// extension from its text.
				toolStripComboBoxLineList.Text = AgentObj.DefaultCallbackLocation;
				for (int ix = 0; ix < QueueList.Length; ix++)
				{
					toolStripComboBoxCBLoginQueueList.Text = QueueList[ix];
					LoginAgent(SrcItem);
				}
				contextMenuStripAgent.Close();

				if (AMI_ClientInstance != null)
				{
					// Reloads agents so status changes from the logins reach the list through
					// ListChanged notifications.
					AMI_ClientInstance.AgentsRefreshList();
				}
			}
		}


		/// <summary>
		/// Handle Extension Selection changed...
		/// </summary>
		private void toolStripComboBoxLineList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Either combo can be chosen first. Whichever change finds the other one already
			// filled sends the login.
			if (AMI_ClientInstance != null)
			{
				if (listView.SelectedItems.Count > 0)
				{
					ListViewItem SrcItem = listView.SelectedItems[0];
					if (SrcItem != null)
					{
						// Login AFTER BOTH FIELDS ENTERED!...
						if (toolStripComboBoxCBLoginQueueList.Text != "")
						{
							LoginAgent(SrcItem);
							AMI_ClientInstance.AgentsRefreshList();
							contextMenuStripAgent.Close();
						}
					}
				}
			}
		}

        /// <summary>
		/// Handle Extension Selection changed...
		/// </summary>
		private void toolStripComboBoxLineList_KeyDown(object sender, KeyEventArgs e)
		{
			// Return submits an extension typed by hand, which raises no SelectedIndexChanged, as
			// long as a queue is already chosen.
			if (e.KeyCode == Keys.Return && listView.SelectedItems.Count > 0)
			{
				ListViewItem SrcItem = listView.SelectedItems[0];
				if (SrcItem != null)
				{
					// Login AFTER BOTH FIELDS ENTERED!...
					if (toolStripComboBoxCBLoginQueueList.Text != "")
					{
						LoginAgent(SrcItem);
						AMI_ClientInstance.AgentsRefreshList();
						contextMenuStripAgent.Close();
					}
				}
			}
		}

        /// <summary>
		/// Handle Queue selection..
		/// </summary>
		private void toolStripComboBoxCBLoginQueueList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This is the queue-side half of the two-field rule. It logs in only if an extension
			// is already present.
			if (AMI_ClientInstance != null)
			{
				if (listView.SelectedItems.Count > 0)
				{
					ListViewItem SrcItem = listView.SelectedItems[0];
					if (SrcItem != null)
					{
						// Login AFTER BOTH FIELDS ENTERED!...
						if (toolStripComboBoxLineList.Text != "")
						{
							LoginAgent(SrcItem);
							AMI_ClientInstance.AgentsRefreshList();
							contextMenuStripAgent.Close();
						}
					}
				}
			}
		}


		/// <summary>
		/// Function to call LoginAgent...
		/// </summary>
		private void LoginAgent(ListViewItem SrcItem)
		{
			// Note: When QueueId is 'ALL' QueueList Selection, this should login one queue at a time...
			string[] AgentNo = SrcItem.Text.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
			// Same split as in logoff. "Agent/1001" gives "1001", the agent number sent with
			// AgentCallbackLogin.
			string AgentField = (AgentNo.Length > 1) ? AgentNo[1] : SrcItem.Text;
			// Reads the type from the row's "Type" text written by AddObject and UpdateObject, not
			// from the agent object.
			string AgentType = SrcItem.SubItems[2].Text;
			string QueueId = toolStripComboBoxCBLoginQueueList.Text;
			// Strips the "-(" suffix the same way the queue handlers do.
			int LookHere = toolStripComboBoxCBLoginQueueList.Text.IndexOf("-(");
			if (LookHere != -1)
			{
				QueueId = toolStripComboBoxCBLoginQueueList.Text.Substring(0, LookHere);
			}
			if (AgentType == "Local")
			{
				if (QueueId != "All")
				{
					// Local agents log in by full Name, with the extension text passed unparsed.
					AMI_ClientInstance.LocalAgentCallbackLogin(QueueId, SrcItem.Name, toolStripComboBoxLineList.Text);
				}
				else
				{
					for (int ix = 0; ix < AMI_ClientInstance.AstQueuesList.Count; ix++)
					{
						// "All" sends one local callback login per known queue.
						AMI_ClientInstance.LocalAgentCallbackLogin(AMI_ClientInstance.AstQueuesList[ix].Queue, SrcItem.Name, toolStripComboBoxLineList.Text);
					}
				}
			}
			else
			{
				// Channel agents need a bare extension number, extracted from the combo text. It
				// is then passed with the context "default".
				string LineNo = AMI_ClientInstance.ExtractExtensionNo(toolStripComboBoxLineList.Text);
				if (QueueId != "All")
				{
					// For one queue, the agent is logged in and then added to the queue by its
					// display text.
					AMI_ClientInstance.AgentCallbackLogin(AgentField, LineNo, "default");
					AMI_ClientInstance.QueueAdd(QueueId, SrcItem.Text, "", "");
				}
				else
				{
					for (int ix = 0; ix < AMI_ClientInstance.AstQueuesList.Count; ix++)
					{
						// For "All", every queue gets the agent's Name, and the callback login is
						// repeated once per queue.
						AMI_ClientInstance.QueueAdd(AMI_ClientInstance.AstQueuesList[ix].Queue, SrcItem.Name, "", "");
						AMI_ClientInstance.AgentCallbackLogin(AgentField, LineNo, "default");
					}
				}
			}
		}


		/// <summary>
		/// Layout setting
		/// </summary>
		private void toolStripButtonLayout_Click(object sender, EventArgs e)
		{
			ToolStripButton StripButton = (ToolStripButton)sender;
			// The button's Tag is cast straight to View, using the same 0, 1, 2 and 4 values as
			// the dropdown items.
			listView.View = (View)Convert.ToInt32(StripButton.Tag);
			// Rechecks all four buttons so only the one matching the current view stays checked.
			toolStripButtonDetails.Checked = (this.listView.View == View.Details);
			toolStripButtonTile.Checked = (this.listView.View == View.Tile);
			toolStripButtonLargeIcons.Checked = (this.listView.View == View.LargeIcon);
			toolStripButtonSmallIcons.Checked = (this.listView.View == View.SmallIcon);
		}


		/// <summary>
		/// Refresh button pressed...
		/// </summary>
		private void toolStripButtonRefresh_Click(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				// Re-fetches agents from the client. Rows then update through
				// ListChangedEventHandler, not here.
				AMI_ClientInstance.AgentsRefreshList();
			}
		}


		/// <summary>
		/// Edit Agent Details
		/// </summary>
		private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
		{
			string AgentId;
			int AgentConfigIndex;

			if (AMI_ClientInstance != null)
			{
				if (listView.SelectedItems.Count > 0)
				{
					ListViewItem SrcItem = listView.SelectedItems[0];

					// Turns the display text into an agent id, then finds it in _AgentsConfigList.
					// With -1, nothing more happens.
					AgentId = AMI_ClientInstance.ExtractAgentNo(SrcItem.Text);
					AgentConfigIndex = AMI_ClientInstance.GetDicoIndexInList(AMI_ClientInstance._AgentsConfigList, AgentId);
					if (AgentConfigIndex != -1)
					{
						// The form is given the config index of the selected agent.
						AMIgoSetupAgentForm SetupAgent = new AMIgoSetupAgentForm(AMI_ClientInstance, AgentConfigIndex);

						// Extensions configuration is fetched only when it has not been loaded
						// yet.
						if (AMI_ClientInstance._ExtensionsConfigList == null)
						{
							// ExtenstionsConfig must be obtained 'on the fly'.
							AMI_ClientInstance.GetExtensionsConfig();
						}
					}
				}
			}
		}


		/// <summary>
		/// Edit new agent
		/// </summary>
		private void toolStripButtonNewAgent_Click(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null)
			{
				// An index of -1 passed to the setup form, in place of a config index, is what
				// marks this as a new agent.
				AMIgoSetupAgentForm SetupAgent = new AMIgoSetupAgentForm(AMI_ClientInstance, -1);

				if (AMI_ClientInstance._ExtensionsConfigList == null)
				{
					// ExtenstionsConfig must be obtained 'on the fly'.
					AMI_ClientInstance.GetExtensionsConfig();
				}
			}
		}

	}
}
