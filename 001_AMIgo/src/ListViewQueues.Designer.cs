namespace AMIgo
{
    partial class ListViewQueues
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewQueues));
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripQueue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.agentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxAgentsList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBoxAgentExtension = new System.Windows.Forms.ToolStripComboBox();
            this.localToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxLocalList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBoxLocalExtension = new System.Windows.Forms.ToolStripComboBox();
            this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxLines = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView = new System.Windows.Forms.ListView();
            this.Queue = new System.Windows.Forms.ColumnHeader();
            this.QueueName = new System.Windows.Forms.ColumnHeader();
            this.Calls = new System.Windows.Forms.ColumnHeader();
            this.Holdtime = new System.Windows.Forms.ColumnHeader();
            this.Completed = new System.Windows.Forms.ColumnHeader();
            this.Abandoned = new System.Windows.Forms.ColumnHeader();
            this.PerfLevel = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLargeIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSmallIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNewQueue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelSelectExt = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxCbLoginExtension = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonCancel = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStripQueue.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListLarge.Images.SetKeyName(0, "QueueL.bmp");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListSmall.Images.SetKeyName(0, "QueueS.bmp");
            // 
            // contextMenuStripQueue
            // 
            this.contextMenuStripQueue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit,
            this.toolStripSeparator5,
            this.toolStripMenuItemAdd,
            this.toolStripSeparator1,
            this.toolStripMenuItemDelete,
            this.refreshToolStripMenuItem});
            this.contextMenuStripQueue.Name = "contextMenuStripQueue";
            this.contextMenuStripQueue.ShowImageMargin = false;
            this.contextMenuStripQueue.Size = new System.Drawing.Size(127, 104);
            this.contextMenuStripQueue.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripQueue_Opening);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItemEdit.Text = "Edit";
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(123, 6);
            // 
            // toolStripMenuItemAdd
            // 
            this.toolStripMenuItemAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agentToolStripMenuItem,
            this.localToolStripMenuItem,
            this.lineToolStripMenuItem});
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            this.toolStripMenuItemAdd.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItemAdd.Text = "Add Member";
            // 
            // agentToolStripMenuItem
            // 
            this.agentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxAgentsList,
            this.toolStripComboBoxAgentExtension});
            this.agentToolStripMenuItem.Name = "agentToolStripMenuItem";
            this.agentToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.agentToolStripMenuItem.Text = "Agent";
            this.agentToolStripMenuItem.ToolTipText = "Add a agent to the queue";
            this.agentToolStripMenuItem.DropDownOpening += new System.EventHandler(this.agentToolStripMenuItem_DropDownOpening);
            // 
            // toolStripComboBoxAgentsList
            // 
            this.toolStripComboBoxAgentsList.Name = "toolStripComboBoxAgentsList";
            this.toolStripComboBoxAgentsList.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxAgentsList.ToolTipText = "Select the agent to add to the queue";
            this.toolStripComboBoxAgentsList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxAgentsList_SelectedIndexChanged);
            // 
            // toolStripComboBoxAgentExtension
            // 
            this.toolStripComboBoxAgentExtension.Name = "toolStripComboBoxAgentExtension";
            this.toolStripComboBoxAgentExtension.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxAgentExtension.ToolTipText = "Select the agent's extension";
            this.toolStripComboBoxAgentExtension.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxAgentExtension_SelectedIndexChanged);
            // 
            // localToolStripMenuItem
            // 
            this.localToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxLocalList,
            this.toolStripComboBoxLocalExtension});
            this.localToolStripMenuItem.Name = "localToolStripMenuItem";
            this.localToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.localToolStripMenuItem.Text = "Local";
            this.localToolStripMenuItem.ToolTipText = "Add a local agent to the queue";
            this.localToolStripMenuItem.DropDownOpening += new System.EventHandler(this.localToolStripMenuItem_DropDownOpening);
            // 
            // toolStripComboBoxLocalList
            // 
            this.toolStripComboBoxLocalList.Name = "toolStripComboBoxLocalList";
            this.toolStripComboBoxLocalList.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxLocalList.ToolTipText = "Select local agent";
            this.toolStripComboBoxLocalList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLocalList_SelectedIndexChanged);
            // 
            // toolStripComboBoxLocalExtension
            // 
            this.toolStripComboBoxLocalExtension.Name = "toolStripComboBoxLocalExtension";
            this.toolStripComboBoxLocalExtension.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxLocalExtension.ToolTipText = "Select the agent's extension";
            this.toolStripComboBoxLocalExtension.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLocalExtension_SelectedIndexChanged);
            // 
            // lineToolStripMenuItem
            // 
            this.lineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxLines});
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.lineToolStripMenuItem.Text = "Line";
            this.lineToolStripMenuItem.ToolTipText = "Add an extension to the queue";
            this.lineToolStripMenuItem.DropDownOpening += new System.EventHandler(this.lineToolStripMenuItem_DropDownOpening);
            // 
            // toolStripComboBoxLines
            // 
            this.toolStripComboBoxLines.Name = "toolStripComboBoxLines";
            this.toolStripComboBoxLines.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxLines.ToolTipText = "Select the line to add to ";
            this.toolStripComboBoxLines.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLines_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(123, 6);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItemDelete.Text = "Delete Queue";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // largeIconsToolStripMenuItem
            // 
            this.largeIconsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.largeIconsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
            this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.largeIconsToolStripMenuItem.Tag = "0";
            this.largeIconsToolStripMenuItem.Text = "Large Icons";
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
            this.smallIconsToolStripMenuItem.ShortcutKeyDisplayString = "";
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
            // panel2
            // 
            this.panel2.Controls.Add(this.listView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(693, 155);
            this.panel2.TabIndex = 4;
            // 
            // listView
            // 
            this.listView.AllowDrop = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Queue,
            this.QueueName,
            this.Calls,
            this.Holdtime,
            this.Completed,
            this.Abandoned,
            this.PerfLevel});
            this.listView.ContextMenuStrip = this.contextMenuStripQueue;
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
            this.listView.Size = new System.Drawing.Size(693, 155);
            this.listView.SmallImageList = this.imageListSmall;
            this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView.TabIndex = 1;
            this.listView.TileSize = new System.Drawing.Size(100, 120);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
            this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
            this.listView.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // Queue
            // 
            this.Queue.Name = "Queue";
            this.Queue.Text = "Queue";
            this.Queue.Width = 64;
            // 
            // QueueName
            // 
            this.QueueName.Text = "Name";
            this.QueueName.Width = 64;
            // 
            // Calls
            // 
            this.Calls.Name = "Calls";
            this.Calls.Text = "Calls";
            this.Calls.Width = 40;
            // 
            // Holdtime
            // 
            this.Holdtime.Name = "Holdtime";
            this.Holdtime.Text = "Holdtime";
            this.Holdtime.Width = 64;
            // 
            // Completed
            // 
            this.Completed.Name = "Completed";
            this.Completed.Text = "Completed";
            this.Completed.Width = 72;
            // 
            // Abandoned
            // 
            this.Abandoned.Name = "Abandoned";
            this.Abandoned.Text = "Abandoned";
            this.Abandoned.Width = 72;
            // 
            // PerfLevel
            // 
            this.PerfLevel.Name = "PerfLevel";
            this.PerfLevel.Text = "PerfLevel";
            this.PerfLevel.Width = 64;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 24);
            this.panel1.TabIndex = 3;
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
            this.toolStripSeparator4,
            this.toolStripButtonRefresh,
            this.toolStripSeparator6,
            this.toolStripButtonNewQueue,
            this.toolStripSeparator8,
            this.toolStripLabelSelectExt,
            this.toolStripComboBoxCbLoginExtension,
            this.toolStripButtonCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(693, 24);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 21);
            this.toolStripLabel1.Text = "Queues";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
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
            this.toolStripDropDownButton1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButton1_DropDownItemClicked);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::AMIgo.Properties.Resources.refresh;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 21);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.ToolTipText = "Refresh queues";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonNewQueue
            // 
            this.toolStripButtonNewQueue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonNewQueue.Image = global::AMIgo.Properties.Resources.QueueS;
            this.toolStripButtonNewQueue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewQueue.Name = "toolStripButtonNewQueue";
            this.toolStripButtonNewQueue.Size = new System.Drawing.Size(56, 21);
            this.toolStripButtonNewQueue.Text = "New";
            this.toolStripButtonNewQueue.Click += new System.EventHandler(this.toolStripButtonNewQueue_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripLabelSelectExt
            // 
            this.toolStripLabelSelectExt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelSelectExt.Name = "toolStripLabelSelectExt";
            this.toolStripLabelSelectExt.Size = new System.Drawing.Size(122, 21);
            this.toolStripLabelSelectExt.Text = "Select Extension: ";
            this.toolStripLabelSelectExt.Visible = false;
            // 
            // toolStripComboBoxCbLoginExtension
            // 
            this.toolStripComboBoxCbLoginExtension.Name = "toolStripComboBoxCbLoginExtension";
            this.toolStripComboBoxCbLoginExtension.Size = new System.Drawing.Size(121, 24);
            this.toolStripComboBoxCbLoginExtension.Visible = false;
            this.toolStripComboBoxCbLoginExtension.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxCbLoginExtension_SelectedIndexChanged);
            // 
            // toolStripButtonCancel
            // 
            this.toolStripButtonCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonCancel.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCancel.Image")));
            this.toolStripButtonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCancel.Name = "toolStripButtonCancel";
            this.toolStripButtonCancel.Size = new System.Drawing.Size(23, 21);
            this.toolStripButtonCancel.Text = "X";
            this.toolStripButtonCancel.ToolTipText = "Cancel operation";
            this.toolStripButtonCancel.Visible = false;
            this.toolStripButtonCancel.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
            // 
            // ListViewQueues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ListViewQueues";
            this.Size = new System.Drawing.Size(693, 179);
            this.contextMenuStripQueue.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem largeIconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallIconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader Queue;
        private System.Windows.Forms.ColumnHeader Calls;
        private System.Windows.Forms.ColumnHeader Holdtime;
        private System.Windows.Forms.ColumnHeader Completed;
        private System.Windows.Forms.ColumnHeader Abandoned;
        private System.Windows.Forms.ColumnHeader PerfLevel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripQueue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem agentToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxAgentsList;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLines;
        private System.Windows.Forms.ToolStripMenuItem localToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLocalList;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLocalExtension;
        private System.Windows.Forms.ColumnHeader QueueName;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxAgentExtension;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSelectExt;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCbLoginExtension;
        private System.Windows.Forms.ToolStripButton toolStripButtonCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonTile;
        private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
        private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewQueue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
