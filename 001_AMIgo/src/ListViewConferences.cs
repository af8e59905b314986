/*
 * Mirrors a list of conference objects held by the inherited client instance into a list view, one
 * row per conference keyed by its number. ListChangedEventHandler turns change notifications into
 * row adds, updates, removals or a full clear, then re-stamps every row's Tag with its
 * conference's current list position so later updates find the right row. Toolbar, context menu
 * and double-click switch the layout, refresh, open the setup form, or lock and unlock the
 * selected conference. Dropping an extension, channel or call row onto a conference row either
 * originates a call or redirects a channel into it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace AMIgo
{
	[ToolboxBitmapAttribute(typeof(ListViewConferences), "Resources.Control_ListView.bmp")]
	public class ListViewConferences : AMIgoListViewControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStripConferences;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonLayout;
		private System.Windows.Forms.ToolStripMenuItem largeIconstoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailstoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem smallIconstoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tiletoolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeaderConfNo;
		private System.Windows.Forms.ColumnHeader columnHeaderNbUsers;
		private System.Windows.Forms.ColumnHeader columnHeaderConfStart;
		private System.Windows.Forms.ColumnHeader columnHeaderDuration;
		private System.Windows.Forms.ColumnHeader columnHeaderTalkTime;
		private System.Windows.Forms.ColumnHeader columnHeaderSilenceTime;
		private System.Windows.Forms.ImageList imageListLarge;
		private System.Windows.Forms.ImageList imageListSmall;
		private System.Windows.Forms.ColumnHeader columnHeaderConfName;
		private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
		private System.Windows.Forms.ToolStripButton toolStripButtonTile;
		private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
		private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripConferences;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem locktoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unlockToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolStripButtonNewConference;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

		#region Constructor
        public ListViewConferences()
		{
			InitializeComponent();
			// Hands the designer-built list view to the inherited AlistView member; this must run
			// after InitializeComponent, which creates it.
			AlistView = listView;
		}
		#endregion
		#region Control properties
		/// <summary>
		/// Hides an inherited View member so that layout reads and writes go straight to the inner
		/// list view.
		/// </summary>
		public new View View
		{
			set
			{
				listView.View = value;
			}
			get
			{
				return listView.View;
			}
		}

		public Color ListViewBackColor
		{
			set
			{
				listView.BackColor = value;
			}
			get
			{
				return listView.BackColor;
			}
		}

		public Color ListViewForeColor
		{
			set
			{
				listView.ForeColor = value;
			}
			get
			{
				return listView.ForeColor;
			}
		}

		public Font ListViewFont
		{
			set
			{
				listView.Font = value;
			}
			get
			{
				return listView.Font;
			}
		}

		/// <summary>
		/// A null value restores the designer's own large image list instead of leaving the view
		/// without images; SmallImages does the same with the small list.
		/// </summary>
		public  ImageList LargeImages
		{
			set
			{
				if(value != null)
				{
					listView.LargeImageList = value;
				}
				else
				{
					listView.LargeImageList = imageListLarge;
				}
			}
			get
			{
				return listView.LargeImageList;
			}
		}

		public  ImageList SmallImages
		{
			set
			{
				if(value != null)
				{
					listView.SmallImageList = value;
				}
				else
				{
					listView.SmallImageList = imageListSmall;
				}
			}
			get
			{
				return listView.SmallImageList;
			}
		}
		#endregion
		#region Event Handler
		public void VersionEventHandler(object sender,VersionEventArgs ev)
		{
			// Shown when the major version is above 1 or the minor version is above 2. For
			// example, 1.2 hides the New button and the Edit item, while 1.4 or 2.0 shows them.
			toolStripButtonNewConference.Visible = (ev._versionMajor > 1) || (ev._versionMinor > 2);
			editToolStripMenuItem.Visible = (ev._versionMajor > 1) || (ev._versionMinor > 2);
		}

		public void ListChangedEventHandler(object sender,System.ComponentModel.ListChangedEventArgs ev)
		{
			int i;
			// The position comes from the event; a Reset clears every row but adds none back.
			switch(ev.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					// The row is appended at the end of the view whatever NewIndex is; the index
					// survives only in the row's Tag.
					AddObject(AMI_ClientInstance.AstConferencesList[ev.NewIndex],ev.NewIndex);
					break;
				case ListChangedType.ItemChanged:
					UpdateObject(AMI_ClientInstance.AstConferencesList[ev.NewIndex],ev.NewIndex);
					break;
				case ListChangedType.ItemDeleted:
					RemoveObject(listView,ev.NewIndex);
					break;
				case ListChangedType.Reset:
					ClearAll();
					break;
			}
			// A change can shift list positions, so each conference's row is found by its ConfNo
			// key and its Tag rewritten. For example, deleting entry 0 moves the conference at 1
			// to 0, and its row's Tag goes from 1 to 0. Conferences without a row (pos -1) are
			// skipped.
			for(i = 0;i<AMI_ClientInstance.AstConferencesList.Count;i++)
			{
				int pos = listView.Items.IndexOfKey(AMI_ClientInstance.AstConferencesList[i].ConfNo);
				if(pos != -1 && (int)listView.Items[pos].Tag != i)
				{
					listView.Items[pos].Tag = i; // update tag
				}
			}
		}
		#endregion
		#region Data Management
		/// <summary>
		/// Builds a row whose sub-item order must match the column order set in
		/// InitializeComponent: number, name, start, users, talk time, silence, duration. It
		/// returns 0 in every case.
		/// </summary>
		private int AddObject(AstConference Obj,int NewItemIndex)
		{
			int hr = -1;
			ListViewItem item = new ListViewItem();

			item.Tag = NewItemIndex;
			// The name doubles as the key that IndexOfKey uses in ListChangedEventHandler.
			item.Name = Obj.ConfNo;
			item.Text = Obj.ConfNo;
			item.SubItems.Add(Obj.ConfName);
			// A start time in year 1 shows as an empty cell instead of a date.
			item.SubItems.Add(Obj.StartTime.Year == 1 ? "":Obj.StartTime.ToString());
			// Sub-item 0 is the row's own text cell; its Tag records the object type, which drag
			// handlers read to tell what kind of row is being dragged.
			item.SubItems[0].Tag = ObjectType.AstConference;
			item.SubItems.Add(Obj.NbUsers.ToString());
			item.SubItems.Add(Obj.TalkTime.ToString());
			item.SubItems.Add(Obj.SilenceTime.ToString());
			item.SubItems.Add(Obj.Duration.ToString());
			// Image 1 marks a conference with users and image 0 an empty one; both image lists
			// hold two images.
			item.ImageIndex = Obj.NbUsers > 0 ? 1 : 0;
			listView.Items.Add(item);
			hr = 0;
			return hr;
		}

		/// <summary>
		/// The row is located by its Tag index; if no row carries that index, the update is
		/// silently dropped. Sub-item indices 1 to 6 follow the order AddObject used.
		/// </summary>
		private void UpdateObject(AstConference Obj,int ObjIndex)
		{
			int index;
			if((index = GetItemIndexByTagKey(listView,ObjIndex)) != -1)
			{
				listView.Items[index].Tag = ObjIndex; // can be modified by movement in list
				listView.Items[index].SubItems[1].Text = Obj.ConfName;
				listView.Items[index].SubItems[2].Text = Obj.StartTime.Year == 1 ? "":Obj.StartTime.ToString();
				listView.Items[index].SubItems[3].Text = Obj.NbUsers.ToString();
				listView.Items[index].SubItems[4].Text = Obj.TalkTime.ToString();
				listView.Items[index].SubItems[5].Text = Obj.SilenceTime.ToString();
				listView.Items[index].SubItems[6].Text = Obj.Duration.ToString();
				listView.Items[index].ImageIndex = Obj.NbUsers > 0 ? 1 : 0;
			}
		}

		public void ClearAll()
		{
			listView.Items.Clear();
		}
		#endregion
		#region ListView Event Handlers

		/// <summary>
		/// Cancels the menu unless the pointer is over a row, so Edit, Lock and Unlock only appear
		/// when a row was hit.
		/// </summary>
		private void contextMenuStripConferences_Opening(object sender, CancelEventArgs e)
		{
			// retrieve the item under the mouse...
			Point cp = listView.PointToClient(new Point(Control.MousePosition.X,Control.MousePosition.Y));
			ListViewItem item = listView.GetItemAt(cp.X,cp.Y);
			if(item == null)
				e.Cancel = true;
		}

		private void toolStripButtonRefresh_Click(object sender, System.EventArgs e)
		{
			if(AMI_ClientInstance != null)
				AMI_ClientInstance.ConfigGetConferences();
		}

		private void toolStripDropDownButtonLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Tag 4 is the Tile view; in that case the view is first set to LargeIcon and then to
			// Tile.
			if(Convert.ToInt32(e.ClickedItem.Tag) == (int)View.Tile)
			{
				View = View.LargeIcon;
			}

			// Menu item Tags hold the strings "0", "1", "2" and "4", converted to View values.
			View = (View)Convert.ToInt32(e.ClickedItem.Tag);
		}

		private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			// Details and Tile layouts already show the columns, so the tooltip only gives usage
			// hints. Icon layouts instead list each non-empty cell with its column header, such as
			// "ConfNo: 600" and "Nb Users: 2", one per line.
			if(listView.View == View.Details || listView.View == View.Tile)
			{
				e.Item.ToolTipText = "Right click for Menu.\r\nDouble click to Edit";
				return;
			}
			string strToolTip = "";
			for(int i = 0;i < e.Item.SubItems.Count;i++)
			{
				if(e.Item.SubItems[i].Text.Length > 0)
					strToolTip += listView.Columns[i].Text + ": " + e.Item.SubItems[i].Text + "\r\n";
			}
			e.Item.ToolTipText = strToolTip;
		}

		private void listView_DragOver(object sender, DragEventArgs e)
		{
			// Only list view item drags are considered; the drop is allowed only over a row and
			// only for extension or channel rows, and all other cases get None.
			if(e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
			{
				ListViewItem item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
				Point cp = listView.PointToClient(new Point(e.X,e.Y));
				ListViewItem dragtoItem = listView.GetItemAt(cp.X,cp.Y);
				if(dragtoItem != null)
				{
					if((ObjectType)item.SubItems[0].Tag == ObjectType.AstExtension ||  // originate only
						(ObjectType)item.SubItems[0].Tag == ObjectType.AstChannel)		// redirect
					{
						e.Effect = DragDropEffects.All;
						return;
					}
				}
					e.Effect = DragDropEffects.None;
			}
		}

		private void listView_DragDrop(object sender, DragEventArgs e)
		{
			// The dragged row's text and the target conference number go to
			// GetOriginateDataFromItems. An extension is then originated into the "conferences"
			// context with priority "1", while a channel or call is redirected there.
			ListViewItem item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
			Point cp = listView.PointToClient(new Point(e.X,e.Y));
			ListViewItem dragtoItem = listView.GetItemAt(cp.X,cp.Y);
			string channel;
			string context;

			if((ObjectType)item.SubItems[0].Tag == ObjectType.AstExtension)
			{
				AMI_ClientInstance.GetOriginateDataFromItems(item.Text,dragtoItem.Text,out channel,out context);
                AMI_ClientInstance.Originate(channel, "conferences", context, "1","");
				return;
			}
			else if((ObjectType)item.SubItems[0].Tag == ObjectType.AstChannel || (ObjectType)item.SubItems[0].Tag == ObjectType.AstCall)
			{
				AMI_ClientInstance.GetOriginateDataFromItems(item.Text,dragtoItem.Text,out channel,out context);
				AMI_ClientInstance.ChannelRedirect(channel,"conferences",context,"1");
			}
		}

		/// <summary>
		/// The four layout buttons share this handler; each button's Tag gives its View, and the
		/// Checked states are recomputed so only the matching button stays checked.
		/// </summary>
		private void toolStripButtonLayout_Click(object sender, EventArgs e)
		{
			ToolStripButton item = (ToolStripButton)sender;
			listView.View = (View)Convert.ToInt32(item.Tag);
			toolStripButtonDetails.Checked = listView.View == View.Details;
			toolStripButtonTile.Checked = listView.View == View.Tile;
			toolStripButtonLargeIcons.Checked = listView.View == View.LargeIcon;
			toolStripButtonSmallIcons.Checked = listView.View == View.SmallIcon;
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(listView.SelectedItems.Count > 0)
            {
				ListViewItem item = listView.SelectedItems[0];
				if(item != null && AMI_ClientInstance != null)
				{
					int index;
					// Finds the conference's configuration entry by its number; if none is found
					// (-1), nothing opens. Extensions configuration is requested after the form is
					// created, only if it has not been loaded yet.
					if((index = AMI_ClientInstance.GetDicoIndexInList(AMI_ClientInstance._ConferencesConfigList,item.Text)) != -1)
					{
						new AMIgoSetupConferenceForm(AMI_ClientInstance,index);
						if(AMI_ClientInstance._ExtensionsConfigList == null)
							AMI_ClientInstance.GetExtensionsConfig();
					}
				}
            }
		}

		private void toolStripButtonNewConference_Click(object sender, System.EventArgs e)
		{
			if(AMI_ClientInstance != null)
			{
				// Index -1 opens the setup form without an existing configuration entry.
				new AMIgoSetupConferenceForm(AMI_ClientInstance,-1);
				if(AMI_ClientInstance._ExtensionsConfigList == null)
					AMI_ClientInstance.GetExtensionsConfig();
			}
		}

		private void locktoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(listView.SelectedItems.Count > 0)
            {
				ListViewItem item = listView.SelectedItems[0];
				if(item != null && AMI_ClientInstance != null)
				{
					// The conference is addressed by its number, which is the row text; Unlock
					// below works the same way.
					AMI_ClientInstance.MeetmeLock(item.Text);
				}
			}
		}

		private void unlockToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(listView.SelectedItems.Count > 0)
            {
				ListViewItem item = listView.SelectedItems[0];
				if(item != null && AMI_ClientInstance != null)
				{
					AMI_ClientInstance.MeetmeUnlock(item.Text);
				}
			}
		}
		/// <summary>
		/// A double-click on a row reuses the Edit handler, which acts on the first selected row
		/// rather than on the row under the pointer.
		/// </summary>
		private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListViewItem item = listView.GetItemAt(e.X,e.Y);
			if(AMI_ClientInstance != null && item != null)
				editToolStripMenuItem_Click(this,null);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// The components container owns the image lists and the context menu, so disposing it
		/// releases them with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the column order here fixes the sub-item indices used by AddObject and
		/// UpdateObject, and the layout items' Tags are View values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewConferences));
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStripConferences = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.locktoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderConfNo = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderConfName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderConfStart = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNbUsers = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTalkTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSilenceTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDuration = new System.Windows.Forms.ColumnHeader();
			this.toolStripConferences = new System.Windows.Forms.ToolStrip();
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
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNewConference = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStripConferences.SuspendLayout();
			this.toolStripConferences.SuspendLayout();
			this.SuspendLayout();
			//
			// imageListLarge
			//
			this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
			this.imageListLarge.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListLarge.Images.SetKeyName(0, "CONF32_1.bmp");
			this.imageListLarge.Images.SetKeyName(1, "CONF32_2.bmp");
			//
			// imageListSmall
			//
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListSmall.Images.SetKeyName(0, "CONF16_1.bmp");
			this.imageListSmall.Images.SetKeyName(1, "CONF16_2.bmp");
			//
			// contextMenuStripConferences
			//
			this.contextMenuStripConferences.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.editToolStripMenuItem,
				this.toolStripSeparator4,
				this.locktoolStripMenuItem,
				this.unlockToolStripMenuItem});
			this.contextMenuStripConferences.Name = "contextMenuStripConferences";
			this.contextMenuStripConferences.Size = new System.Drawing.Size(153, 98);
			this.contextMenuStripConferences.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripConferences_Opening);
			//
			// editToolStripMenuItem
			//
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.editToolStripMenuItem.Text = "Edit";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			//
			// toolStripSeparator4
			//
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
			//
			// locktoolStripMenuItem
			//
			this.locktoolStripMenuItem.Name = "locktoolStripMenuItem";
			this.locktoolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.locktoolStripMenuItem.Text = "Lock";
			this.locktoolStripMenuItem.Click += new System.EventHandler(this.locktoolStripMenuItem_Click);
			//
			// unlockToolStripMenuItem
			//
			this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
			this.unlockToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.unlockToolStripMenuItem.Text = "Unlock";
			this.unlockToolStripMenuItem.Click += new System.EventHandler(this.unlockToolStripMenuItem_Click);
			//
			// listView
			//
			this.listView.AllowDrop = true;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderConfNo,
				this.columnHeaderConfName,
				this.columnHeaderConfStart,
				this.columnHeaderNbUsers,
				this.columnHeaderTalkTime,
				this.columnHeaderSilenceTime,
				this.columnHeaderDuration});
			this.listView.ContextMenuStrip = this.contextMenuStripConferences;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView.FullRowSelect = true;
			this.listView.LargeImageList = this.imageListLarge;
			this.listView.Location = new System.Drawing.Point(0, 25);
			this.listView.Name = "listView";
			this.listView.ShowItemToolTips = true;
			this.listView.Size = new System.Drawing.Size(634, 175);
			this.listView.SmallImageList = this.imageListSmall;
			this.listView.TabIndex = 2;
			this.listView.TileSize = new System.Drawing.Size(120, 100);
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
			this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
			this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
			//
			// columnHeaderConfNo
			//
			this.columnHeaderConfNo.Text = "ConfNo";
			this.columnHeaderConfNo.Width = 64;
			//
			// columnHeaderConfName
			//
			this.columnHeaderConfName.Text = "Name";
			//
			// columnHeaderConfStart
			//
			this.columnHeaderConfStart.Text = "Started";
			this.columnHeaderConfStart.Width = 128;
			//
			// columnHeaderNbUsers
			//
			this.columnHeaderNbUsers.Text = "Nb Users";
			this.columnHeaderNbUsers.Width = 80;
			//
			// columnHeaderTalkTime
			//
			this.columnHeaderTalkTime.Text = "TalkTime";
			this.columnHeaderTalkTime.Width = 80;
			//
			// columnHeaderSilenceTime
			//
			this.columnHeaderSilenceTime.Text = "Silence";
			//
			// columnHeaderDuration
			//
			this.columnHeaderDuration.Text = "Duration";
			this.columnHeaderDuration.Width = 80;
			//
			// toolStripConferences
			//
			this.toolStripConferences.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripConferences.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripConferences.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripLabel1,
				this.toolStripSeparator2,
				this.toolStripDropDownButtonLayout,
				this.toolStripSeparator3,
				this.toolStripButtonDetails,
				this.toolStripButtonTile,
				this.toolStripButtonLargeIcons,
				this.toolStripButtonSmallIcons,
				this.toolStripSeparator1,
				this.toolStripButtonRefresh,
				this.toolStripSeparator5,
				this.toolStripButtonNewConference,
				this.toolStripSeparator6});
			this.toolStripConferences.Location = new System.Drawing.Point(0, 0);
			this.toolStripConferences.Name = "toolStripConferences";
			this.toolStripConferences.Size = new System.Drawing.Size(634, 25);
			this.toolStripConferences.TabIndex = 1;
			this.toolStripConferences.Text = "toolStrip1";
			//
			// toolStripLabel1
			//
			this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(77, 22);
			this.toolStripLabel1.Text = "Conferences";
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
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			//
			// toolStripButtonRefresh
			//
			this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefresh.Image = global::AMIgo.Properties.Resources.refresh;
			this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonRefresh.Text = "Refresh";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			//
			// toolStripSeparator5
			//
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			//
			// toolStripButtonNewConference
			//
			this.toolStripButtonNewConference.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripButtonNewConference.Image = global::AMIgo.Properties.Resources.CONF_16;
			this.toolStripButtonNewConference.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNewConference.Name = "toolStripButtonNewConference";
			this.toolStripButtonNewConference.Size = new System.Drawing.Size(52, 22);
			this.toolStripButtonNewConference.Text = "New";
			this.toolStripButtonNewConference.Click += new System.EventHandler(this.toolStripButtonNewConference_Click);
			//
			// toolStripSeparator6
			//
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			//
			// ListViewConferences
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listView);
			this.Controls.Add(this.toolStripConferences);
			this.Name = "ListViewConferences";
			this.Size = new System.Drawing.Size(634, 200);
			this.contextMenuStripConferences.ResumeLayout(false);
			this.toolStripConferences.ResumeLayout(false);
			this.toolStripConferences.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
