/*
 * Shows queue members in a list view that mirrors AMI_ClientInstance.AstQueuesMembersList, and
 * turns user actions on those rows into calls on that client. ListChangedEventHandler receives
 * list changes and routes them to AddObject, UpdateObject, RemoveObject or ClearAll. It then
 * rewrites each row's Tag to hold the member's current index in the list, which UpdateObject
 * relies on to find the row. Each row is named by the member's Location, with sub-items in the
 * order name, queue, calls taken, last call, status and paused, and rows are grouped by queue.
 * Double-clicking a row, dragging it onto the tool strip, or using the context menu calls the
 * client's login, logoff, queue remove and pause methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace AMIgo
{
	[ToolboxBitmap(typeof(ListViewQueueMembers), "Resources.Control_ListView.bmp")]

    public partial class ListViewQueueMembers : AMIgoListViewControl
    {
		/// <summary>
		/// Reads and writes the inner list view directly; unlike the layout buttons, this setter
		/// leaves their checked states as they were.
		/// </summary>
		public View View
		{
			get
			{
				return listView.View;
			}
			set
			{
				listView.View = value;
			}
		}

		public Color ListViewBackColor
		{
			get
			{
				return listView.BackColor;
			}
			set
			{
				listView.BackColor = value;
			}
		}

		public Color ListViewForeColor
		{
			get
			{
				return listView.ForeColor;
			}
			set
			{
				listView.ForeColor = value;
			}
		}
		public Font ListViewFont
		{
			get
			{
				return listView.Font;
			}
			set
			{
				listView.Font = value;
			}
		}

		/// <summary>
		/// Assigning null restores the control's own imageListLarge rather than leaving the list
		/// view without large images.
		/// </summary>
		public ImageList LargeImages
		{
			get
			{
				return listView.LargeImageList;
			}
			set
			{
				if (value != null)
				{
					listView.LargeImageList = value;
				}
				else
				{
					listView.LargeImageList = imageListLarge;
				}
			}
		}

		/// <summary>
		/// Assigning null restores the control's own imageListSmall.
		/// </summary>
		public ImageList SmallImages
		{
			get
			{
				return listView.SmallImageList;
			}
			set
			{
				if (value != null)
				{
					listView.SmallImageList = value;
				}
				else
				{
					listView.SmallImageList = imageListSmall;
				}
			}
		}

		/// <summary>
		/// Indexed by the first character of a status taken as a digit, so "0" through "9" each map
		/// to one of these ten entries.
		/// </summary>
		private string[] StatusStrs = { "Unknown", "Idle", "In Use", "Busy", "Invalid", "Unavailable", "Ringing", "RingInUse", "On Hold", "In Use/Ringing" };

		public ListViewQueueMembers()
		{
			InitializeComponent();
			// AlistView points at the same list view, so layout changes made through it act on
			// this control's rows.
			AlistView = listView;
		}

		/// <summary>
		/// The event's NewIndex is an index into AstQueuesMembersList, not into the list view, so
		/// adds and updates read the member from that list.
		/// </summary>
		public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
		{
			int i = ev.NewIndex;
			ListChangedType LCE = ev.ListChangedType;
			if (LCE == ListChangedType.ItemAdded)
			{
				AddObject(AMI_ClientInstance.AstQueuesMembersList[i], i);
			}
			else if (LCE == ListChangedType.ItemChanged)
			{
				UpdateObject(AMI_ClientInstance.AstQueuesMembersList[i], i);
			}
			else if (LCE == ListChangedType.ItemDeleted)
			{
				RemoveObject(listView, i);
			}
			else if (LCE == ListChangedType.Reset)
			{
				ClearAll();
			}
			//Resync each item's Tag with its index in the queue members list
			for (int j = 0; j < AMI_ClientInstance.AstQueuesMembersList.Count; j++)
			{
				// After a deletion at index 2, the member formerly at 3 moves to 2, so its row's
				// Tag must drop from 3 to 2; otherwise later ItemChanged events would update the
				// wrong row.
				int k;
				// A row matches only when both its Name equals the member's Location and its Queue
				// column equals the member's Queue, because one location can belong to several
				// queues.
				for (k = 0; k < listView.Items.Count; k++)
				if (listView.Items[k].Name == AMI_ClientInstance.AstQueuesMembersList[j].Location)
				{
					if (AMI_ClientInstance.AstQueuesMembersList[j].Queue == listView.Items[k].SubItems[2].Text)
					{
						if ((int)listView.Items[k].Tag != j)
						{
							listView.Items[k].Tag = j;
						}
					}
				}
			}
		}

		/// <summary>
		/// Paused "1" gives image 1 whatever the status. A status that is null or longer than one
		/// character, such as "10", counts as 0 and is compared as that value.
		/// </summary>
		int GetImageIndex(AstQueueMember Obj)
		{
			int index = 1;
			int Status = Obj.Status != null && Obj.Status.Length == 1 ? Obj.Status[0] - '0' : 0;
			if (Status == (int)QueueMemberStatus.Unknown || Obj.Paused == "1") index = 1;
			else if (Status == (int)QueueMemberStatus.Invalid || Status == (int)QueueMemberStatus.Unavailable) index = 3;
			else if (Status == (int)QueueMemberStatus.Idle) index = 0;
			else index = 2;
			return index;
		}

		/// <summary>
		/// Only the first character is used: "6" gives "Ringing", while null, empty or a character
		/// such as 'A' (17 after subtracting '0') falls back to "Unknown".
		/// </summary>
		string GetStatusString(string Status)
		{
			string StatusStr = StatusStrs[0];
			if(Status != null && Status.Length > 0 && (Status[0] - '0') < StatusStrs.Length) 
				StatusStr = StatusStrs[Status[0] - '0'];
			return StatusStr;
		}

		/// <summary>
		/// The Tag carries the member's list index so UpdateObject and the resync loop can find
		/// this row again.
		/// </summary>
		void AddObject(AstQueueMember Obj, int NewItemIndex)
		{
			ListViewItem lvi = new ListViewItem();
			//Set the Tag to the index of the newly added item in the queue members list
			//So that we can be able to retrieve this index
			lvi.Tag = NewItemIndex;
			lvi.Name = Obj.Location;
			// For "Local/1001@default/n" the text becomes "Local/1001", the characters from
			// position 6 up to the '@'; other locations are shown unchanged.
			if (Obj.Location.IndexOf("local/", StringComparison.CurrentCultureIgnoreCase) != -1 && Obj.Location.IndexOf('@') != -1) lvi.Text = "Local/" + Obj.Location.Substring(6, Obj.Location.IndexOf('@') - 6);
			else lvi.Text = lvi.Name;
			lvi.SubItems.Add(Obj.MemberName);
			lvi.SubItems.Add(Obj.Queue);
			// This marker is what toolStrip1_DragOver checks before it accepts a dropped row.
			lvi.SubItems[0].Tag = ObjectType.AstQueueMember;
			lvi.SubItems.Add(Obj.CallsTaken);
			// A LastCall of "0" shows as "-" instead of a formatted timestamp.
			lvi.SubItems.Add((Obj.LastCall != "0")?
				AMI_Client.UnixTimestampToString(Obj.LastCall, true) : "-");
			lvi.SubItems.Add(GetStatusString(Obj.Status));
			lvi.SubItems.Add(Obj.Paused);
			lvi.ImageIndex = GetImageIndex(Obj);
			// Rows share one group per queue name, which is created with the header "Queue: " plus
			// the name the first time that queue appears.
			for(int i = 0; i < listView.Groups.Count; i++)
			{
				if (listView.Groups[i].Name == Obj.Queue)
				{
					lvi.Group = listView.Groups[i];
					break;
				}
			}
			if (lvi.Group == null)
			{
				ListViewGroup g = new ListViewGroup(Obj.Queue, "Queue: " + Obj.Queue);
				listView.Groups.Add(g);
				lvi.Group = g;
			}
			listView.Items.Add(lvi);
		}

		/// <summary>
		/// Fields that are null leave their cell unchanged, so a partial update keeps earlier
		/// values; LastCall and Status also skip empty strings.
		/// </summary>
		void UpdateObject(AstQueueMember Obj, int ListIndex)
		{
			int LViewIndex = -1;
			if ((LViewIndex = GetItemIndexByTagKey(listView, ListIndex)) != -1)
			{
				listView.Items[LViewIndex].Name = Obj.Location;
				if (Obj.MemberName != null) listView.Items[LViewIndex].SubItems[1].Text = Obj.MemberName;
				if (Obj.Queue != null) listView.Items[LViewIndex].SubItems[2].Text = Obj.Queue;
				if (Obj.CallsTaken != null) listView.Items[LViewIndex].SubItems[3].Text = Obj.CallsTaken;
				if (Obj.LastCall != null && Obj.LastCall != "")
				{
					listView.Items[LViewIndex].SubItems[4].Text =
						AMI_Client.UnixTimestampToString(Obj.LastCall, true);
				}
				if (Obj.Status != null && Obj.Status != "")
				{
					listView.Items[LViewIndex].SubItems[5].Text = GetStatusString(Obj.Status);
				}
				if (Obj.Paused != null) listView.Items[LViewIndex].SubItems[6].Text = Obj.Paused;
				listView.Items[LViewIndex].ImageIndex = GetImageIndex(Obj);
			}
		}

		/// <summary>
		/// In Details and Tile views the columns are already visible; in the other views, the
		/// item's tooltip lists every non-empty sub-item on its own line.
		/// </summary>
		private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			if (listView.View != View.Details && listView.View != View.Tile)
			{
				ToolTip t = new ToolTip();
				string tip = "";
				for (int i = 0; i < e.Item.SubItems.Count; i++)
				{
					if (e.Item.SubItems[i].Text.Length > 0) tip += e.Item.SubItems[i].Text + "\r\n";
				}
				e.Item.ToolTipText = tip;
			}
		}

		/// <summary>
		/// Only items are cleared; groups stay, and AddObject reuses them by queue name.
		/// </summary>
		public void ClearAll()
		{
			listView.Items.Clear();
		}

		/// <summary>
		/// The menu opens only when the pointer is over a row, although its actions then work on
		/// the selected row.
		/// </summary>
		private void contextMenuStripQueuesMembers_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			System.Drawing.Point pX = listView.PointToClient(new System.Drawing.Point(
				System.Windows.Forms.Control.MousePosition.X,
				System.Windows.Forms.Control.MousePosition.Y));

			ListViewItem lvi = listView.GetItemAt(pX.X, pX.Y);
			if (lvi == null)
			{
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Tags "0", "1", "2" and "4" match View.LargeIcon, Details, SmallIcon and Tile; for Tile
		/// the view is first set to LargeIcon and then to Tile.
		/// </summary>
		private void toolStripDropDownButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (Convert.ToInt32(e.ClickedItem.Tag) == (int)View.Tile)
			{
				View = (View.LargeIcon);
			}
			View = (View)Convert.ToInt32(e.ClickedItem.Tag);
		}

		private void listView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// Set the drag object
			ListViewItem lvi = (ListViewItem)e.Item;
			// The dragged ListViewItem itself is the drag data that toolStrip1_DragOver and
			// toolStrip1_DragDrop read back.
			DoDragDrop(lvi, System.Windows.Forms.DragDropEffects.All);
		}

		private void toolStrip1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ListViewItem lvi = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
			if (AMI_ClientInstance != null && lvi != null) LogOffItem(lvi);
		}

		private void toolStrip1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
			{
				ListViewItem lvi = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
				if ((ObjectType)lvi.SubItems[0].Tag == ObjectType.AstQueueMember)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.All;
					return;
				}
				else e.Effect = System.Windows.Forms.DragDropEffects.None;
			}
			else e.Effect = System.Windows.Forms.DragDropEffects.None;
		}

		/// <summary>
		/// Both "Agent/1001" and "Local/1001" yield "1001" as the location. A row whose Status
		/// column contains "Unavailable" is logged in; any other row is logged off.
		/// </summary>
		private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			//Log the agent in if unavailable, otherwise log it off
			Point pX = listView.PointToClient(new System.Drawing.Point(e.X, e.Y));
			ListViewItem lvi = listView.GetItemAt(e.X, e.Y);
			if (AMI_ClientInstance != null && lvi != null)
			{
				string Location = lvi.Text; //We need the agent name only
				if(lvi.Text.IndexOf("/") != -1)
				{
					string[] res = lvi.Text.Split(new string[]{"/"}, StringSplitOptions.RemoveEmptyEntries);
					Location = res.Length > 1 ? res[1] : lvi.Text;
				}
				string Status = GetSubItemTextByColumnName(listView, lvi, "Status");
				if (lvi.Text.IndexOf("local", StringComparison.CurrentCultureIgnoreCase) == -1)
				{
					if (Status.IndexOf("Unavailable") != -1)
					{
						AMI_ClientInstance.AgentCallbackLogin(Location, Location, "");
					}
					else
					{
						AMI_ClientInstance.AgentLogoff(Location);
					}
				}
				else
				{
					if (Status.IndexOf("Unavailable") != -1)
					{
						AMI_ClientInstance.LocalAgentCallbackLogin(lvi.Group.Name, Location, "");
					}
					else
					{
						// The local channel is rebuilt from the short name, for example
						// "Local/1001@default/n", and the row's group name supplies the queue.
						AMI_ClientInstance.LocalAgentLogoff(lvi.Group.Name, "Local/" + Location + "@default/n");
					}
				}
			}
		}

		private void toolStripMenuItemQueueRemove_Click(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
			{
				//Get the selected Item
				ListViewItem lvi = listView.SelectedItems[0];
				LogOffItem(lvi);
			}
		}

		/// <summary>
		/// Rows with one or no sub-items are ignored. A non-local row is removed from its queue
		/// using its full Name and is also logged off if that name contains "agent/". A local row
		/// is logged off using its shortened text.
		/// </summary>
		void LogOffItem(ListViewItem Item)
		{
			if (AMI_ClientInstance != null && Item != null)
			{
				if (Item.SubItems.Count > 1)
				{
					string Queue = GetSubItemTextByColumnName(listView, Item, "Queue");
					if (Item.Name.IndexOf("local/", StringComparison.CurrentCultureIgnoreCase) == -1)
					{
						AMI_ClientInstance.QueueRemove(Queue, Item.Name);
						//Now log off the agent as well.
						if (Item.Name.IndexOf("agent/", StringComparison.CurrentCultureIgnoreCase) != -1)
						{
							AMI_ClientInstance.AgentLogoff(Item.Name);
						}
					}
					else
					{
						AMI_ClientInstance.LocalAgentLogoff(Queue, Item.Text);
					}
				}
			}
		}

		private void toolStripButtonShowGroups_Click(object sender, System.EventArgs e)
		{
			// CheckOnClick has already flipped Checked by the time Click fires, so the list shows
			// groups exactly when the button appears pressed.
			listView.ShowGroups = toolStripButtonShowGroups.Checked;
		}

		private void toolStripButtonLayout_Click(object sender, EventArgs e)
		{
			ToolStripButton tsb = (ToolStripButton)sender;
			// The button's Tag gives the View value, and afterwards only the button for the
			// current view is left checked.
			AlistView.View = (View)Convert.ToInt32(tsb.Tag);
			toolStripButtonDetails.Checked = (AlistView.View == View.Details);
			toolStripButtonTile.Checked = (AlistView.View == View.Tile);
			toolStripButtonLargeIcons.Checked = (AlistView.View == View.LargeIcon);
			toolStripButtonSmallIcons.Checked = (AlistView.View == View.SmallIcon);
		}

		private void toolStripMenuItemPause_Click(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
			{
				//Get the selected Item
				ListViewItem lvi = listView.SelectedItems[0];
				string Queue = GetSubItemTextByColumnName(listView, lvi, "Queue");
				// "1" pauses the selected member, identified by its Location, in the queue shown
				// in its row; the unpause handler sends "0" instead.
				AMI_ClientInstance.QueuePause(Queue, lvi.Name, "1");
			}
		}

		private void toolStripMenuItemUnpause_Click(object sender, EventArgs e)
		{
			if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
			{
				//Get the selected Item
				ListViewItem lvi = listView.SelectedItems[0];
				string Queue = GetSubItemTextByColumnName(listView, lvi, "Queue");
				AMI_ClientInstance.QueuePause(Queue, lvi.Name, "0");
			}
		}
	}
}
