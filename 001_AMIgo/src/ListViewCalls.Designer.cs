namespace AMIgo
{
    partial class ListViewCalls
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewCalls));
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewFrom = new System.Windows.Forms.ListView();
            this.columnHeaderFromCallerID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFromCallerName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFromChannel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFromUniqueId = new System.Windows.Forms.ColumnHeader();
            this.listViewTo = new System.Windows.Forms.ListView();
            this.columnHeaderToCallerID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderToCallerName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderToChannel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderToUniqueId = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonLayout = new System.Windows.Forms.ToolStripDropDownButton();
            this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLargeIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSmallIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShow = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.outboundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "CALL_L.jpg");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListSmall.Images.SetKeyName(0, "Call_S.bmp");
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewFrom);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listViewTo);
            this.splitContainer1.Size = new System.Drawing.Size(858, 150);
            this.splitContainer1.SplitterDistance = 410;
            this.splitContainer1.TabIndex = 1;
            // 
            // listViewFrom
            // 
            this.listViewFrom.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.listViewFrom.AllowColumnReorder = true;
            this.listViewFrom.AutoArrange = false;
            this.listViewFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFromCallerID,
            this.columnHeaderFromCallerName,
            this.columnHeaderFromChannel,
            this.columnHeaderFromUniqueId});
            this.listViewFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFrom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewFrom.FullRowSelect = true;
            this.listViewFrom.GridLines = true;
            this.listViewFrom.LargeImageList = this.imageListLarge;
            this.listViewFrom.Location = new System.Drawing.Point(0, 0);
            this.listViewFrom.MultiSelect = false;
            this.listViewFrom.Name = "listViewFrom";
            this.listViewFrom.ShowGroups = false;
            this.listViewFrom.ShowItemToolTips = true;
            this.listViewFrom.Size = new System.Drawing.Size(410, 150);
            this.listViewFrom.SmallImageList = this.imageListSmall;
            this.listViewFrom.TabIndex = 0;
            this.listViewFrom.TileSize = new System.Drawing.Size(120, 80);
            this.listViewFrom.UseCompatibleStateImageBehavior = false;
            this.listViewFrom.View = System.Windows.Forms.View.Details;
            this.listViewFrom.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewFrom_ItemDrag);
            this.listViewFrom.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewItemMouseHover);
            // 
            // columnHeaderFromCallerID
            // 
            this.columnHeaderFromCallerID.Text = "From";
            this.columnHeaderFromCallerID.Width = 96;
            // 
            // columnHeaderFromCallerName
            // 
            this.columnHeaderFromCallerName.Text = "Caller Name";
            this.columnHeaderFromCallerName.Width = 96;
            // 
            // columnHeaderFromChannel
            // 
            this.columnHeaderFromChannel.Text = "From Channel";
            this.columnHeaderFromChannel.Width = 108;
            // 
            // columnHeaderFromUniqueId
            // 
            this.columnHeaderFromUniqueId.Text = "UniqueId";
            this.columnHeaderFromUniqueId.Width = 108;
            // 
            // listViewTo
            // 
            this.listViewTo.AllowColumnReorder = true;
            this.listViewTo.AutoArrange = false;
            this.listViewTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderToCallerID,
            this.columnHeaderToCallerName,
            this.columnHeaderToChannel,
            this.columnHeaderToUniqueId});
            this.listViewTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewTo.FullRowSelect = true;
            this.listViewTo.GridLines = true;
            this.listViewTo.LargeImageList = this.imageListLarge;
            this.listViewTo.Location = new System.Drawing.Point(0, 0);
            this.listViewTo.MultiSelect = false;
            this.listViewTo.Name = "listViewTo";
            this.listViewTo.ShowGroups = false;
            this.listViewTo.ShowItemToolTips = true;
            this.listViewTo.Size = new System.Drawing.Size(444, 150);
            this.listViewTo.SmallImageList = this.imageListSmall;
            this.listViewTo.TabIndex = 1;
            this.listViewTo.TileSize = new System.Drawing.Size(120, 80);
            this.listViewTo.UseCompatibleStateImageBehavior = false;
            this.listViewTo.View = System.Windows.Forms.View.Details;
            this.listViewTo.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewTo_ItemDrag);
            this.listViewTo.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewItemMouseHover);
            // 
            // columnHeaderToCallerID
            // 
            this.columnHeaderToCallerID.Text = "To";
            this.columnHeaderToCallerID.Width = 96;
            // 
            // columnHeaderToCallerName
            // 
            this.columnHeaderToCallerName.Text = "Caller Name";
            this.columnHeaderToCallerName.Width = 96;
            // 
            // columnHeaderToChannel
            // 
            this.columnHeaderToChannel.Text = "To Channel";
            this.columnHeaderToChannel.Width = 108;
            // 
            // columnHeaderToUniqueId
            // 
            this.columnHeaderToUniqueId.Text = "UniqueId";
            this.columnHeaderToUniqueId.Width = 108;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(858, 24);
            this.panel1.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.toolStripDropDownButtonLayout,
            this.toolStripSeparator1,
            this.toolStripButtonDetails,
            this.toolStripButtonTile,
            this.toolStripButtonLargeIcons,
            this.toolStripButtonSmallIcons,
            this.toolStripSeparator3,
            this.toolStripButtonShow});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(858, 24);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(39, 21);
            this.toolStripLabel1.Text = "Calls";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripDropDownButtonLayout
            // 
            this.toolStripDropDownButtonLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeIconsToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.smallIconsToolStripMenuItem,
            this.tileToolStripMenuItem});
            this.toolStripDropDownButtonLayout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDropDownButtonLayout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonLayout.Image")));
            this.toolStripDropDownButtonLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonLayout.Name = "toolStripDropDownButtonLayout";
            this.toolStripDropDownButtonLayout.Size = new System.Drawing.Size(58, 21);
            this.toolStripDropDownButtonLayout.Text = "Layout";
            this.toolStripDropDownButtonLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonLayout_DropDownItemClicked);
            // 
            // largeIconsToolStripMenuItem
            // 
            this.largeIconsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
            this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.largeIconsToolStripMenuItem.Tag = "0";
            this.largeIconsToolStripMenuItem.Text = "Large Icons";
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.detailsToolStripMenuItem.Tag = "1";
            this.detailsToolStripMenuItem.Text = "Details";
            // 
            // smallIconsToolStripMenuItem
            // 
            this.smallIconsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.smallIconsToolStripMenuItem.Name = "smallIconsToolStripMenuItem";
            this.smallIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.smallIconsToolStripMenuItem.Tag = "2";
            this.smallIconsToolStripMenuItem.Text = "Small Icons";
            // 
            // tileToolStripMenuItem
            // 
            this.tileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
            this.tileToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonShow
            // 
            this.toolStripButtonShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.outboundToolStripMenuItem,
            this.internalToolStripMenuItem});
            this.toolStripButtonShow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonShow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShow.Image")));
            this.toolStripButtonShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShow.Name = "toolStripButtonShow";
            this.toolStripButtonShow.Size = new System.Drawing.Size(52, 21);
            this.toolStripButtonShow.Text = "Show";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Checked = true;
            this.toolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem1.Enabled = false;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(138, 22);
            this.toolStripMenuItem1.Text = "Inbound";
            // 
            // outboundToolStripMenuItem
            // 
            this.outboundToolStripMenuItem.CheckOnClick = true;
            this.outboundToolStripMenuItem.Name = "outboundToolStripMenuItem";
            this.outboundToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.outboundToolStripMenuItem.Text = "Outbound";
            this.outboundToolStripMenuItem.Click += new System.EventHandler(this.outboundToolStripMenuItem_Click);
            // 
            // internalToolStripMenuItem
            // 
            this.internalToolStripMenuItem.CheckOnClick = true;
            this.internalToolStripMenuItem.Name = "internalToolStripMenuItem";
            this.internalToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.internalToolStripMenuItem.Text = "Internal";
            this.internalToolStripMenuItem.Click += new System.EventHandler(this.internalToolStripMenuItem_Click);
            // 
            // ListViewCalls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ListViewCalls";
            this.Size = new System.Drawing.Size(858, 174);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listViewFrom;
        private System.Windows.Forms.ListView listViewTo;
        private System.Windows.Forms.ColumnHeader columnHeaderFromCallerID;
        private System.Windows.Forms.ColumnHeader columnHeaderFromChannel;
        private System.Windows.Forms.ColumnHeader columnHeaderFromUniqueId;
        private System.Windows.Forms.ColumnHeader columnHeaderToCallerID;
        private System.Windows.Forms.ColumnHeader columnHeaderToChannel;
        private System.Windows.Forms.ColumnHeader columnHeaderToUniqueId;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonLayout;
        private System.Windows.Forms.ToolStripMenuItem largeIconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallIconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonTile;
        private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
        private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ColumnHeader columnHeaderFromCallerName;
        private System.Windows.Forms.ColumnHeader columnHeaderToCallerName;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonShow;
        private System.Windows.Forms.ToolStripMenuItem outboundToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
