namespace AMIgo
{
	partial class ListViewQueueMembers
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.ColumnHeader CallsTaken;
        private System.Windows.Forms.ColumnHeader LastCall;
        private System.Windows.Forms.ColumnHeader Status;
		private System.Windows.Forms.ImageList imageListLarge;
		private System.Windows.Forms.ImageList imageListSmall;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripQueuesMembers;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLogoff;
		private System.Windows.Forms.ColumnHeader Paused;
		private System.Windows.Forms.ToolStripButton toolStripButtonShowGroups;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
		private System.Windows.Forms.ToolStripButton toolStripButtonTile;
		private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
		private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ColumnHeader AgentName;
        private System.Windows.Forms.ColumnHeader MemberName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPause;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnpause;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewQueueMembers));
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripQueuesMembers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLogoff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemPause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnpause = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView = new System.Windows.Forms.ListView();
            this.MemberName = new System.Windows.Forms.ColumnHeader();
            this.AgentName = new System.Windows.Forms.ColumnHeader();
            this.Queue = new System.Windows.Forms.ColumnHeader();
            this.CallsTaken = new System.Windows.Forms.ColumnHeader();
            this.LastCall = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.Paused = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLargeIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSmallIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShowGroups = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripQueuesMembers.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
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
            // contextMenuStripQueuesMembers
            // 
            this.contextMenuStripQueuesMembers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLogoff,
            this.toolStripSeparator6,
            this.toolStripMenuItemPause,
            this.toolStripMenuItemUnpause});
            this.contextMenuStripQueuesMembers.Name = "contextMenuStripQueue";
            this.contextMenuStripQueuesMembers.ShowImageMargin = false;
            this.contextMenuStripQueuesMembers.Size = new System.Drawing.Size(128, 98);
            this.contextMenuStripQueuesMembers.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripQueuesMembers_Opening);
            // 
            // toolStripMenuItemLogoff
            // 
            this.toolStripMenuItemLogoff.Name = "toolStripMenuItemLogoff";
            this.toolStripMenuItemLogoff.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemLogoff.Text = "LogOff";
            this.toolStripMenuItemLogoff.Click += new System.EventHandler(this.toolStripMenuItemQueueRemove_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(124, 6);
            // 
            // toolStripMenuItemPause
            // 
            this.toolStripMenuItemPause.Name = "toolStripMenuItemPause";
            this.toolStripMenuItemPause.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemPause.Text = "Pause";
            this.toolStripMenuItemPause.Click += new System.EventHandler(this.toolStripMenuItemPause_Click);
            // 
            // toolStripMenuItemUnpause
            // 
            this.toolStripMenuItemUnpause.Name = "toolStripMenuItemUnpause";
            this.toolStripMenuItemUnpause.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemUnpause.Text = "Unpause";
            this.toolStripMenuItemUnpause.Click += new System.EventHandler(this.toolStripMenuItemUnpause_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(648, 157);
            this.panel2.TabIndex = 5;
            // 
            // listView
            // 
            this.listView.AllowDrop = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MemberName,
            this.AgentName,
            this.Queue,
            this.CallsTaken,
            this.LastCall,
            this.Status,
            this.Paused});
            this.listView.ContextMenuStrip = this.contextMenuStripQueuesMembers;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView.FullRowSelect = true;
            this.listView.LargeImageList = this.imageListLarge;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.Size = new System.Drawing.Size(648, 157);
            this.listView.SmallImageList = this.imageListSmall;
            this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView.TabIndex = 1;
            this.listView.TileSize = new System.Drawing.Size(150, 100);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
            this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // MemberName
            // 
            this.MemberName.Name = "MemberName";
            this.MemberName.Text = "Agent";
            this.MemberName.Width = 96;
            // 
            // AgentName
            // 
            this.AgentName.Text = "Name";
            // 
            // Queue
            // 
            this.Queue.Name = "Queue";
            this.Queue.Text = "Queue";
            this.Queue.Width = 64;
            // 
            // CallsTaken
            // 
            this.CallsTaken.Name = "CallsTaken";
            this.CallsTaken.Text = "CallsTaken";
            this.CallsTaken.Width = 80;
            // 
            // LastCall
            // 
            this.LastCall.Name = "LastCall";
            this.LastCall.Text = "LastCall";
            this.LastCall.Width = 128;
            // 
            // Status
            // 
            this.Status.Name = "Status";
            this.Status.Text = "Status";
            this.Status.Width = 96;
            // 
            // Paused
            // 
            this.Paused.Text = "Paused";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 24);
            this.panel1.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowDrop = true;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.toolStripDropDownButton1,
            this.toolStripSeparator1,
            this.toolStripButtonDetails,
            this.toolStripButtonTile,
            this.toolStripButtonLargeIcons,
            this.toolStripButtonSmallIcons,
            this.toolStripSeparator5,
            this.toolStripButtonShowGroups,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(648, 24);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DragDrop += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragDrop);
            this.toolStrip1.DragOver += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragOver);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(118, 21);
            this.toolStripLabel1.Text = "Queues Members";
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
            // largeIconsToolStripMenuItem
            // 
            this.largeIconsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.largeIconsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.largeIconsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
            this.largeIconsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.largeIconsToolStripMenuItem.Tag = "0";
            this.largeIconsToolStripMenuItem.Text = "Large Icons";
            this.largeIconsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.detailsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detailsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.detailsToolStripMenuItem.Tag = "1";
            this.detailsToolStripMenuItem.Text = "Details";
            // 
            // smallIconsToolStripMenuItem
            // 
            this.smallIconsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.smallIconsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smallIconsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.smallIconsToolStripMenuItem.Name = "smallIconsToolStripMenuItem";
            this.smallIconsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.smallIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.smallIconsToolStripMenuItem.Tag = "2";
            this.smallIconsToolStripMenuItem.Text = "Small Icons";
            // 
            // tileToolStripMenuItem
            // 
            this.tileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tileToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
            this.tileToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.tileToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.tileToolStripMenuItem.Tag = "4";
            this.tileToolStripMenuItem.Text = "Tile";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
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
            this.toolStripButtonTile.Image = (global::AMIgo.Properties.Resources.TILE);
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
            this.toolStripButtonLargeIcons.Image = (global::AMIgo.Properties.Resources.LargeI);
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
            this.toolStripButtonSmallIcons.Image = (global::AMIgo.Properties.Resources.SMALLI);
            this.toolStripButtonSmallIcons.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSmallIcons.Name = "toolStripButtonSmallIcons";
            this.toolStripButtonSmallIcons.Size = new System.Drawing.Size(23, 21);
            this.toolStripButtonSmallIcons.Tag = "2";
            this.toolStripButtonSmallIcons.Text = "Small Icons";
            this.toolStripButtonSmallIcons.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonShowGroups
            // 
            this.toolStripButtonShowGroups.Checked = true;
            this.toolStripButtonShowGroups.CheckOnClick = true;
            this.toolStripButtonShowGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonShowGroups.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowGroups.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonShowGroups.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowGroups.Image")));
            this.toolStripButtonShowGroups.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowGroups.Name = "toolStripButtonShowGroups";
            this.toolStripButtonShowGroups.Size = new System.Drawing.Size(57, 21);
            this.toolStripButtonShowGroups.Text = "Groups";
            this.toolStripButtonShowGroups.Click += new System.EventHandler(this.toolStripButtonShowGroups_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(164, 21);
            this.toolStripLabel2.Text = "Drop Icon here to LogOff";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 24);
            // 
            // ListViewQueueMembers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ListViewQueueMembers";
            this.Size = new System.Drawing.Size(648, 181);
            this.contextMenuStripQueuesMembers.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
