namespace AMIgo
{
  partial class ListViewConferenceUsers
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewConferenceUsers));
      this.contextMenuConfUsers = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItemMute = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemUnMute = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemKick = new System.Windows.Forms.ToolStripMenuItem();
      this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
      this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
      this.listView = new System.Windows.Forms.ListView();
      this.columnHeaderConfNo = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderUserNo = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderChannelID = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderConfStart = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderDuration = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTalkTime = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderSilenceTime = new System.Windows.Forms.ColumnHeader();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripDropDownButtonLayout = new System.Windows.Forms.ToolStripDropDownButton();
      this.largeIconstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.detailstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.smallIconstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tiletoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonDetails = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonTile = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonLargeIcons = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSmallIcons = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabelMute = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabelUnMute = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabelKickOut = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.contextMenuConfUsers.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // contextMenuConfUsers
      // 
      this.contextMenuConfUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMute,
            this.toolStripMenuItemUnMute,
            this.toolStripSeparator1,
            this.toolStripMenuItemKick});
      this.contextMenuConfUsers.Name = "contextMenuConfUsers";
      this.contextMenuConfUsers.Size = new System.Drawing.Size(153, 98);
      this.contextMenuConfUsers.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuConfUsers_Opening);
      // 
      // toolStripMenuItemMute
      // 
      this.toolStripMenuItemMute.Name = "toolStripMenuItemMute";
      this.toolStripMenuItemMute.Size = new System.Drawing.Size(152, 22);
      this.toolStripMenuItemMute.Text = "Mute";
      this.toolStripMenuItemMute.Click += new System.EventHandler(this.toolStripMenuItemMute_Click);
      // 
      // toolStripMenuItemUnMute
      // 
      this.toolStripMenuItemUnMute.Name = "toolStripMenuItemUnMute";
      this.toolStripMenuItemUnMute.Size = new System.Drawing.Size(152, 22);
      this.toolStripMenuItemUnMute.Text = "Unmute";
      this.toolStripMenuItemUnMute.Click += new System.EventHandler(this.toolStripMenuItemUnMute_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
      // 
      // toolStripMenuItemKick
      // 
      this.toolStripMenuItemKick.Name = "toolStripMenuItemKick";
      this.toolStripMenuItemKick.Size = new System.Drawing.Size(152, 22);
      this.toolStripMenuItemKick.Text = "Kick";
      this.toolStripMenuItemKick.Click += new System.EventHandler(this.toolStripMenuItemKick_Click);
      // 
      // imageListLarge
      // 
      this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
      this.imageListLarge.TransparentColor = System.Drawing.Color.Magenta;
      this.imageListLarge.Images.SetKeyName(0, "ChanLG.bmp");
      this.imageListLarge.Images.SetKeyName(1, "ChanLY.bmp");
      this.imageListLarge.Images.SetKeyName(2, "ChanLR.bmp");
      // 
      // imageListSmall
      // 
      this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
      this.imageListSmall.TransparentColor = System.Drawing.Color.Magenta;
      this.imageListSmall.Images.SetKeyName(0, "ChanSG.bmp");
      this.imageListSmall.Images.SetKeyName(1, "ChanSY.bmp");
      this.imageListSmall.Images.SetKeyName(2, "ChanSR.bmp");
      // 
      // listView
      // 
      this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderConfNo,
            this.columnHeaderUserNo,
            this.columnHeaderChannelID,
            this.columnHeaderConfStart,
            this.columnHeaderDuration,
            this.columnHeaderTalkTime,
            this.columnHeaderSilenceTime});
      this.listView.ContextMenuStrip = this.contextMenuConfUsers;
      this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listView.FullRowSelect = true;
      this.listView.LargeImageList = this.imageListLarge;
      this.listView.Location = new System.Drawing.Point(0, 25);
      this.listView.Name = "listView";
      this.listView.ShowItemToolTips = true;
      this.listView.Size = new System.Drawing.Size(568, 128);
      this.listView.SmallImageList = this.imageListSmall;
      this.listView.TabIndex = 1;
      this.listView.TileSize = new System.Drawing.Size(120, 100);
      this.listView.UseCompatibleStateImageBehavior = false;
      this.listView.View = System.Windows.Forms.View.Details;
      this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
      this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
      // 
      // columnHeaderConfNo
      // 
      this.columnHeaderConfNo.Text = "ConfNo";
      this.columnHeaderConfNo.Width = 64;
      // 
      // columnHeaderUserNo
      // 
      this.columnHeaderUserNo.Text = "User";
      this.columnHeaderUserNo.Width = 48;
      // 
      // columnHeaderChannelID
      // 
      this.columnHeaderChannelID.Text = "Channel";
      this.columnHeaderChannelID.Width = 128;
      // 
      // columnHeaderConfStart
      // 
      this.columnHeaderConfStart.Text = "Started";
      this.columnHeaderConfStart.Width = 128;
      // 
      // columnHeaderDuration
      // 
      this.columnHeaderDuration.Text = "Duration";
      // 
      // columnHeaderTalkTime
      // 
      this.columnHeaderTalkTime.Text = "TalkTime";
      // 
      // columnHeaderSilenceTime
      // 
      this.columnHeaderSilenceTime.Text = "Silence";
      // 
      // toolStrip1
      // 
      this.toolStrip1.AllowDrop = true;
      this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.toolStripDropDownButtonLayout,
            this.toolStripSeparator3,
            this.toolStripButtonDetails,
            this.toolStripButtonTile,
            this.toolStripButtonLargeIcons,
            this.toolStripButtonSmallIcons,
            this.toolStripSeparator8,
            this.toolStripLabel4,
            this.toolStripSeparator4,
            this.toolStripLabelMute,
            this.toolStripSeparator5,
            this.toolStripLabelUnMute,
            this.toolStripSeparator7,
            this.toolStripLabelKickOut,
            this.toolStripSeparator6});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(568, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      this.toolStrip1.DragDrop += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragDrop);
      this.toolStrip1.DragOver += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragOver);
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(112, 22);
      this.toolStripLabel1.Text = "Conferences Users";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripDropDownButtonLayout
      // 
      this.toolStripDropDownButtonLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripDropDownButtonLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeIconstoolStripMenuItem,
            this.detailstoolStripMenuItem,
            this.smallIconstoolStripMenuItem,
            this.tiletoolStripMenuItem});
      this.toolStripDropDownButtonLayout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripDropDownButtonLayout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonLayout.Image")));
      this.toolStripDropDownButtonLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripDropDownButtonLayout.Name = "toolStripDropDownButtonLayout";
      this.toolStripDropDownButtonLayout.Size = new System.Drawing.Size(58, 22);
      this.toolStripDropDownButtonLayout.Text = "&Layout";
      this.toolStripDropDownButtonLayout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonLayout_DropDownItemClicked);
      // 
      // largeIconstoolStripMenuItem
      // 
      this.largeIconstoolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.largeIconstoolStripMenuItem.Name = "largeIconstoolStripMenuItem";
      this.largeIconstoolStripMenuItem.Size = new System.Drawing.Size(148, 22);
      this.largeIconstoolStripMenuItem.Tag = "0";
      this.largeIconstoolStripMenuItem.Text = "Large Icons";
      // 
      // detailstoolStripMenuItem
      // 
      this.detailstoolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.detailstoolStripMenuItem.Name = "detailstoolStripMenuItem";
      this.detailstoolStripMenuItem.Size = new System.Drawing.Size(148, 22);
      this.detailstoolStripMenuItem.Tag = "1";
      this.detailstoolStripMenuItem.Text = "Details";
      // 
      // smallIconstoolStripMenuItem
      // 
      this.smallIconstoolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.smallIconstoolStripMenuItem.Name = "smallIconstoolStripMenuItem";
      this.smallIconstoolStripMenuItem.Size = new System.Drawing.Size(148, 22);
      this.smallIconstoolStripMenuItem.Tag = "2";
      this.smallIconstoolStripMenuItem.Text = "Small Icons";
      // 
      // tiletoolStripMenuItem
      // 
      this.tiletoolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tiletoolStripMenuItem.Name = "tiletoolStripMenuItem";
      this.tiletoolStripMenuItem.Size = new System.Drawing.Size(148, 22);
      this.tiletoolStripMenuItem.Tag = "4";
      this.tiletoolStripMenuItem.Text = "Tile";
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButtonDetails
      // 
      this.toolStripButtonDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonDetails.Image = global::AMIgo.Properties.Resources.DETAILS;
      this.toolStripButtonDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonDetails.Name = "toolStripButtonDetails";
      this.toolStripButtonDetails.Size = new System.Drawing.Size(23, 22);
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
      this.toolStripButtonTile.Size = new System.Drawing.Size(23, 22);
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
      this.toolStripButtonLargeIcons.Size = new System.Drawing.Size(23, 22);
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
      this.toolStripButtonSmallIcons.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonSmallIcons.Tag = "2";
      this.toolStripButtonSmallIcons.Text = "Small Icons";
      this.toolStripButtonSmallIcons.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabel4
      // 
      this.toolStripLabel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripLabel4.Name = "toolStripLabel4";
      this.toolStripLabel4.Size = new System.Drawing.Size(54, 22);
      this.toolStripLabel4.Text = "Drop to: ";
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabelMute
      // 
      this.toolStripLabelMute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripLabelMute.Name = "toolStripLabelMute";
      this.toolStripLabelMute.Size = new System.Drawing.Size(35, 22);
      this.toolStripLabelMute.Text = "Mute";
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabelUnMute
      // 
      this.toolStripLabelUnMute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripLabelUnMute.Name = "toolStripLabelUnMute";
      this.toolStripLabelUnMute.Size = new System.Drawing.Size(50, 22);
      this.toolStripLabelUnMute.Text = "UnMute";
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabelKickOut
      // 
      this.toolStripLabelKickOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripLabelKickOut.Name = "toolStripLabelKickOut";
      this.toolStripLabelKickOut.Size = new System.Drawing.Size(55, 22);
      this.toolStripLabelKickOut.Text = "Kick Out";
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
      // 
      // ListViewConferenceUsers
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.listView);
      this.Controls.Add(this.toolStrip1);
      this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ListViewConferenceUsers";
      this.Size = new System.Drawing.Size(568, 153);
      this.contextMenuConfUsers.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonLayout;
    private System.Windows.Forms.ToolStripMenuItem largeIconstoolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem detailstoolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem smallIconstoolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tiletoolStripMenuItem;
    private System.Windows.Forms.ListView listView;
    private System.Windows.Forms.ColumnHeader columnHeaderConfNo;
    private System.Windows.Forms.ColumnHeader columnHeaderUserNo;
    private System.Windows.Forms.ColumnHeader columnHeaderConfStart;
    private System.Windows.Forms.ColumnHeader columnHeaderDuration;
    private System.Windows.Forms.ColumnHeader columnHeaderTalkTime;
    private System.Windows.Forms.ColumnHeader columnHeaderSilenceTime;
    private System.Windows.Forms.ImageList imageListLarge;
    private System.Windows.Forms.ImageList imageListSmall;
    private System.Windows.Forms.ColumnHeader columnHeaderChannelID;
    private System.Windows.Forms.ContextMenuStrip contextMenuConfUsers;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMute;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnMute;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKick;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripLabel toolStripLabel4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripLabel toolStripLabelMute;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripLabel toolStripLabelKickOut;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripLabel toolStripLabelUnMute;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
    private System.Windows.Forms.ToolStripButton toolStripButtonTile;
    private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
    private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
  }
}
