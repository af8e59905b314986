/*
 * Shows the Asterisk extensions and trunks held in AMI_ClientInstance.AstUsersObjectsList as items
 * in a grouped ListView, and turns drag and drop between those items into originate or redirect
 * requests. After the control loads, each ListChanged event on that list is routed to AddObject,
 * UpdateObject, RemoveObject or ClearAll, and then every item's Tag is reset to its object's
 * current position in the source list. Items are keyed by Name (the object's ObjName), and their
 * eight sub-items follow the column order, which UpdateObject and the drag handlers read by index.
 * The toolbar changes the view and the inactive filter, and it requests refreshes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace AMIgo
{
	/// <summary>
	/// The toolbox icon is loaded from an embedded resource of this assembly.
	/// </summary>
	[ToolboxBitmap(typeof(ListViewLines),"Resources.Control_ListView.bmp")]
	public class ListViewLines : AMIgoListViewControl
	{  
		
		/// <summary>
		/// When false, AddObject skips objects that fail its activity test. Set it only through
		/// ShowInactiveObjects so that the menu check mark and the refresh request stay in step.
		/// </summary>
		private bool					show_inactive;
		/// <summary>
		/// Both groups are built in SetupGroups rather than by the designer. Drag code tells trunks
		/// apart by the header text "Trunks", not by these fields.
		/// </summary>
		private ListViewGroup			listViewGroup1;
		private ListViewGroup			listViewGroup2;
		/// <summary>
		/// Each item carries an int Tag holding its object's index in AstUsersObjectsList, and a
		/// Name equal to ObjName; sub-items 0 to 7 match the eight columns.
		/// </summary>
		private ListView				listView;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Indexes 0 to 3 are extension state icons and 4 to 7 are the trunk versions. Indexes 8
		/// and 9 are the arrow images that the column sort uses as header ImageKeys.
		/// </summary>
		private System.Windows.Forms.ImageList imageListSmall;
		private System.Windows.Forms.ImageList imageListLarge;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem largeIconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem smallIconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripLines;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDetails;
		private System.Windows.Forms.ToolStripMenuItem extensionStatusToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem maiboxCountToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ColumnHeader ObjName;
		private System.Windows.Forms.ColumnHeader UserName;
		private System.Windows.Forms.ColumnHeader ObjectType;
		private System.Windows.Forms.ColumnHeader Context;
		private System.Windows.Forms.ColumnHeader IP_Address;
		private System.Windows.Forms.ColumnHeader IP_Port;
		private System.Windows.Forms.ColumnHeader State;
		private System.Windows.Forms.ColumnHeader NewVmail;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowInactive;
		private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
		private System.Windows.Forms.ToolStripButton toolStripButtonTile;
		private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
		private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		/// <summary>
		/// Show inactive Peers.
		/// </summary>
		public bool ShowInactiveObjects
		{
			get{return show_inactive; }
			set  
			{
				// The flag is stored before the refresh is requested, so any item that AddObject
				// handles afterwards is filtered with the new value.
				show_inactive = value; 
				toolStripMenuItemShowInactive.Checked = show_inactive;
				if (AMI_ClientInstance != null)
				{
					AMI_ClientInstance.LinesRefresh();
				}
			} 
		}

		/// <summary>
		/// The view property of the listview.
		/// </summary>
		public System.Windows.Forms.View View
		{
			get{ return listView.View; }
			set{ listView.View=value;}
		}
		
		/// <summary>
		/// The background color of the listview.
		/// </summary>
		public System.Drawing.Color ListViewBackColor
		{
			get{ return listView.BackColor; }
			set{ listView.BackColor=value;}
		}

		/// <summary>
		/// The forecole of the listview.
		/// </summary>
		public System.Drawing.Color ListViewForeColor
		{
			get{ return listView.ForeColor; }
			set{ listView.ForeColor=value;}
		}

		/// <summary>
		/// The font of the listview.
		/// </summary>
		public System.Drawing.Font ListViewFont
		{
			get{ return listView.Font; }
			set{ listView.Font=value;}
		}

		/// <summary>
		/// The large image list for the listview.
		/// </summary>
		public System.Windows.Forms.ImageList LargeImages
		{
			get {return listView.LargeImageList; }
			// Passing null puts back the built-in image list, so the view never loses its image
			// list. The same holds for SmallImages.
			set {if (value!=null) listView.LargeImageList=value;else listView.LargeImageList=imageListLarge;}
		}
		
		/// <summary>
		/// The small image list for the listview.
		/// </summary>
		public System.Windows.Forms.ImageList SmallImages
		{
			get {return listView.SmallImageList; }
			set {if (value!=null) listView.SmallImageList=value;else listView.SmallImageList=imageListSmall;}
		}
	
		/// <summary>
		/// With this constructor AMI_ClientInstance stays null, so Load does not subscribe and the
		/// client-dependent handlers do nothing.
		/// </summary>
		public ListViewLines()
		{
			InitializeComponent();
			// AlistView can only be assigned after InitializeComponent, because listView is
			// created there.
			AlistView=listView;
			SetupGroups();
		}
		
		public ListViewLines(AMI_Client AMI_ClientInstance)
		{
			this.AMI_ClientInstance = AMI_ClientInstance;
			InitializeComponent();
			AlistView=listView;
			SetupGroups();
		}

		/// <summary>
		/// Must run after InitializeComponent, since it adds the groups to the listView that method
		/// creates.
		/// </summary>
		private void SetupGroups()
		{
			listViewGroup1=new ListViewGroup("Extensions", HorizontalAlignment.Left);
			listViewGroup2=new ListViewGroup("Trunks", HorizontalAlignment.Left);
			listViewGroup1.Header="Extensions";
			listViewGroup1.Name="listViewGroup1";
			listViewGroup2.Header="Trunks";
			listViewGroup2.Name="listViewGroup2";
			listView.Groups.AddRange(new ListViewGroup[] {listViewGroup1,listViewGroup2});
		}

		private void ListViewLines_Load(object sender, System.EventArgs e)
		{
			// _InitDone makes sure the ListChanged handler is attached once, even if Load is
			// raised again.
			if (AMI_ClientInstance != null && _InitDone == false)
			{
				AMI_ClientInstance.AstUsersObjectsList.ListChanged+=new ListChangedEventHandler(ListChangedEventHandler);				
				this._InitDone=true;
			}
		}
	
		/// <summary>
		/// NewIndex is the position of the affected object in AstUsersObjectsList. After the
		/// dispatch, the loop re-syncs every Tag, because inserts and deletes shift positions.
		/// Example: for the list [A,B,C], deleting B (NewIndex 1) removes the item tagged 1, and
		/// then C's item is found by name and its Tag changes from 2 to 1.
		/// </summary>
		public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
		{
			int							i,j;

			int							NewItemIndex	=	ev.NewIndex;
			ListChangedType				ChangeType		=	ev.ListChangedType;
			if (ChangeType == ListChangedType.ItemAdded)
			{
				// AddObject may still decline the object because of the inactive filter.
				AddObject(AMI_ClientInstance.AstUsersObjectsList[NewItemIndex],NewItemIndex);
			}
			else if (ChangeType == ListChangedType.ItemChanged)
			{
				// If the object has no item yet, UpdateObject adds one when it now passes the
				// filter.
				UpdateObject(AMI_ClientInstance.AstUsersObjectsList[NewItemIndex],NewItemIndex);
			}
			else if (ChangeType == ListChangedType.ItemDeleted)
			{
				RemoveObject(NewItemIndex);
			}
			else if (ChangeType == ListChangedType.Reset)
			{
				// After a reset the view is empty, so the loop below finds no items to re-tag.
				ClearAll();
			}

			for (i=0;i<AMI_ClientInstance.AstUsersObjectsList.Count;i++)
			{
				// IndexOfKey matches on Name. It returns -1 for objects hidden by the filter, and
				// only the first item is found if two objects share an ObjName.
				int item_index_in_list_view = listView.Items.IndexOfKey(AMI_ClientInstance.AstUsersObjectsList[i].ObjName);
				j = item_index_in_list_view;
				if (item_index_in_list_view != -1) 
				{
					// The cast relies on every item having an int Tag, which AddObject always
					// sets.
					if ((int) listView.Items[j].Tag != i)
						listView.Items[j].Tag = i;
				}
			}
		}

		/// <summary>
		/// Matches exact, case-sensitive state strings. Idle, Registered and Reachable give 0; Up,
		/// In Use, OnHold and Link give 2; Unavailable, Unmonitored, empty and null give 3; any
		/// other text gives 1. Callers add 4 for trunks, so a trunk "In Use" gets 6, which is the
		/// key TRUNK_S3.bmp.
		/// </summary>
		private int GetImageIndexFromState(string State)
		{
			int ImageIndex=3;
			switch (State)
			{
				case "Idle":
				{
					ImageIndex=0;
					break;
				}
				case "Registered":
				{
					ImageIndex=0;
					break;
				}
				case "Reachable":
				{
					ImageIndex=0;
					break;
				}
				case "Up":
				{
					ImageIndex=2;
					break;
				}
				case "In Use":
				{
					ImageIndex=2;
					break;
				}
				case "OnHold":
				{
					ImageIndex=2;
					break;
				}
				case "Link":
				{
					ImageIndex=2;
					break;
				}
				case "Unavailable":
				{
					ImageIndex=3;
					break;
				}
				case "Unmonitored":
				{
					ImageIndex=3;
					break;
				}
				case "":
				{
					ImageIndex=3;
					break;
				}
				case null:
				{
					ImageIndex=3;
					break;
				}
				default:
				{
					ImageIndex=1;
					break;
				}
			}
			return ImageIndex;
		}

		private void SetItemObjectGroup(ListViewItem Item, AstUsersObject Obj)
		{
			Item.Group=listViewGroup1;
			// Type "FXO" or "reg", or "FXO" anywhere in the name, makes a trunk. AddObject and
			// UpdateObject repeat this test to shift the icon by 4, so change all three together.
			if ((Obj.ObjectType == "FXO") || (Obj.ObjectType == "reg") || (Obj.ObjName.IndexOf("FXO") != -1))
				Item.Group=listViewGroup2;
		}

		private void AddObject(AstUsersObject Obj,int NewItemIndex)
		{
			// An object is shown if inactive objects are shown, if it is a Zap or DAHDI channel,
			// if its Status is not 4 and its IP_Address contains a dot, or if its state is
			// Registered. For example, a peer with Status 4 and state "Unreachable" is hidden
			// unless ShowInactiveObjects is on.
			if (ShowInactiveObjects == true || Obj.ChannelType == "Zap" || Obj.ChannelType == "DAHDI" || (Obj.Status != 4 && Obj.IP_Address.IndexOf('.') != -1) || (Obj.State != null && Obj.State == "Registered"))
			{   
				int ImageIndex;
				ListViewItem Item=new ListViewItem();
				// The Tag holds the source list index that RemoveObject and UpdateObject pass to
				// GetItemIndexByTagKey.
				Item.Tag =	NewItemIndex;
				// The "ChannelType/ObjName" text is what GetItemDetails scans for the channel type
				// and what DragDrop passes to GetOriginateDataFromItems.
				Item.Text=	Obj.ChannelType+@"/"+Obj.ObjName;
				if (Obj.ZapAliasName != null && Obj.ZapAliasName.Length >0)
					Item.Text = Item.Text + " ("+Obj.ZapAliasName+")";
				// Name is the key that ListChangedEventHandler looks up and that DragOver compares
				// to stop an item being dropped on itself.
				Item.Name=  Obj.ObjName;
				Item.SubItems.Add(Obj.LineUserName);
				// SubItems[0] is the item's own text cell. Its Tag marks the item as an
				// AstUsersObject, which DragDrop uses to choose originate rather than redirect.
				Item.SubItems[0].Tag = AMIgo.ObjectType.AstUsersObject;
				Item.SubItems.Add(	Obj.ObjectType);
				Item.SubItems.Add(	Obj.Context);
				Item.SubItems.Add(	Obj.IP_Address);
				Item.SubItems.Add(	Obj.IP_Port);
				Item.SubItems.Add(	Obj.State);
				ImageIndex=GetImageIndexFromState(Obj.State);
				if ((Obj.ObjectType == "FXO")  || (Obj.ObjectType == "reg") || (Obj.ObjName.IndexOf("FXO") != -1))
					ImageIndex += 4;
				Item.ImageIndex=ImageIndex;
				// New voicemail is added last so it sits at index 7, the slot UpdateObject
				// overwrites.
				Item.SubItems.Add(	Obj.NewVmail.ToString());
				SetItemObjectGroup(Item, Obj);
				listView.Items.Add(Item);
			}
		}
		
		private void RemoveObject(int ObjecIndexInList)
		{   
			int ItemIndex;
			// A result of -1 means the object has no item, for example because the filter hid it,
			// and nothing is removed.
			ItemIndex=GetItemIndexByTagKey(listView,ObjecIndexInList);
			if (ItemIndex != -1)
			{	
				listView.Items.Remove(listView.Items[ItemIndex]);
			}
		}

		/// <summary>
		/// Updates the item in place by sub-item index. A null IP address, port or state leaves the
		/// old cell text unchanged. The group and icon are recalculated on every update, so an
		/// object that changes type can move between groups.
		/// </summary>
		private void UpdateObject(AstUsersObject Obj, int ObjIndex)
		{
			int ItemIndex;
			ItemIndex=GetItemIndexByTagKey(listView,ObjIndex);

			if (ItemIndex != -1)
			{   
				int ImageIndex;
				listView.Items[ItemIndex].Text= Obj.ChannelType+@"/"+Obj.ObjName;
				if (Obj.ZapAliasName != null && Obj.ZapAliasName.Length >0)
					listView.Items[ItemIndex].Text = listView.Items[ItemIndex].Text + " ("+Obj.ZapAliasName+")";
				listView.Items[ItemIndex].Name=Obj.ObjName;
				listView.Items[ItemIndex].SubItems[1].Text = Obj.LineUserName;
				listView.Items[ItemIndex].SubItems[2].Text = Obj.ObjectType;
				listView.Items[ItemIndex].SubItems[3].Text = Obj.Context;
				if(Obj.IP_Address!=null) listView.Items[ItemIndex].SubItems[4].Text = Obj.IP_Address;
				if(Obj.IP_Port!=null) listView.Items[ItemIndex].SubItems[5].Text = Obj.IP_Port;
				if(Obj.State!=null) listView.Items[ItemIndex].SubItems[6].Text = Obj.State;
				listView.Items[ItemIndex].SubItems[7].Text = Obj.NewVmail.ToString();
				SetItemObjectGroup(listView.Items[ItemIndex], Obj);
				ImageIndex=GetImageIndexFromState(Obj.State);
				if ((Obj.ObjectType == "FXO")  || (Obj.ObjectType == "reg") || (Obj.ObjName.IndexOf("FXO") != -1))
					ImageIndex +=4;
				listView.Items[ItemIndex].ImageIndex=ImageIndex;
			}
			else
				if (ShowInactiveObjects == true || Obj.ChannelType == "Zap" || Obj.ChannelType == "DAHDI" || (Obj.Status != 4 && Obj.IP_Address.IndexOf('.') != -1) || (Obj.State != null && Obj.State == "Registered"))
				AddObject(Obj,ObjIndex);
		}

		/// <summary>
		/// Only the view is emptied; AstUsersObjectsList is left as it is.
		/// </summary>
		public void ClearAll()
		{   
			listView.Items.Clear();
		}

		public void SetView(System.Windows.Forms.View ViewP)
		{
			View=ViewP;
		}

		/// <summary>
		/// The Details and Tile views already show the columns, so they get a usage hint instead.
		/// The icon views build a tooltip from every non-empty sub-item, one per line.
		/// </summary>
		private void listView_ItemMouseHover(object sender, System.Windows.Forms.ListViewItemMouseHoverEventArgs e)
		{
			if (listView.View != System.Windows.Forms.View.Details && listView.View != System.Windows.Forms.View.Tile)
			{
				string FullOut="";
				for (int index=0;index < e.Item.SubItems.Count;index++)
				{
					if (e.Item.SubItems[index].Text.Length > 0)
						FullOut = FullOut + e.Item.SubItems[index].Text +"\r\n";  
				}               
				e.Item.ToolTipText = FullOut;
			}
			else
				e.Item.ToolTipText = "Right Click for menu.\r\nDrag & Drop to extension or Target panel \r\nto originate call.";
		}

		private void toolStripDropDownButton1_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// Menu Tags hold View enum values: "0" LargeIcon, "1" Details, "2" SmallIcon, "4"
			// Tile. Choosing Tile passes through LargeIcon before Tile is set. This path leaves
			// the toolbar layout buttons' check marks unchanged.
			if (Convert.ToInt32(e.ClickedItem.Tag) == (int)System.Windows.Forms.View.Tile)
			{
				View=System.Windows.Forms.View.LargeIcon;
			}
			View=(System.Windows.Forms.View) Convert.ToInt32(e.ClickedItem.Tag);
		}

		private void listView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			listView.Focus();
			// Only data in ListViewItem format is accepted, whether it comes from this list or
			// from another control.
			if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
				e.Effect = DragDropEffects.All;
			else
				e.Effect = DragDropEffects.None;
		}

		private void listView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem Item = (ListViewItem) e.Item;
			// Items with no group, and items in the Trunks group, cannot be dragged.
			if (Item.Group != null)
				if (Item.Group.Header != "Trunks")
					DoDragDrop(Item,DragDropEffects.All);
		}

		private void listView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point targetPoint;
			ListViewItem targetItem;
			ListViewItem itemDragged;
			// The effect starts as None, so a drop is allowed only over a different, non-trunk
			// item whose State column (sub-item 6) reads exactly "Idle" or "Registered".
			e.Effect = DragDropEffects.None;
			if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
			{
				targetPoint = listView.PointToClient(new Point(e.X, e.Y));
				targetItem = listView.GetItemAt(targetPoint.X,targetPoint.Y);
				if (targetItem != null && targetItem.Group != null && targetItem.Group.Header != "Trunks")
				{
					itemDragged = (ListViewItem) e.Data.GetData("System.Windows.Forms.ListViewItem");
					if (itemDragged.Name != targetItem.Name)
					{
						if (targetItem.SubItems[6].Text == "Idle" || targetItem.SubItems[6].Text == "Registered")
							e.Effect = DragDropEffects.All;
					}
				}
			} 	
		}

		private void listView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// WinForms raises DragDrop only where DragOver left an effect other than None, so the
			// target is an idle or registered extension item.
			if (AMI_ClientInstance != null)
			{	
				ListViewItem draggedItem;
				ListViewItem targetItem ;
				Point targetPoint;	  
				draggedItem = (ListViewItem) e.Data.GetData("System.Windows.Forms.ListViewItem");
				targetPoint = listView.PointToClient(new Point(e.X,e.Y));
				targetItem = listView.GetItemAt(targetPoint.X,targetPoint.Y);
				// Items from this list are marked AstUsersObject and start a new call. Items
				// marked AstChannel or AstCall, dragged in from other views, redirect the existing
				// channel instead. Both paths get the extension and context from the two items'
				// texts.
				if ((ObjectType)draggedItem.SubItems[0].Tag == AMIgo.ObjectType.AstUsersObject)
				{
					string origin_ext, origin_ctx;
					AMI_ClientInstance.GetOriginateDataFromItems(draggedItem.Text,targetItem.Text,out origin_ext,out origin_ctx);
					AMI_ClientInstance.Originate(origin_ext, "default", origin_ctx, "1", "");				
				}
				else if ((ObjectType)draggedItem.SubItems[0].Tag == AMIgo.ObjectType.AstChannel || (ObjectType)draggedItem.SubItems[0].Tag == AMIgo.ObjectType.AstCall)
				{
					string origin_ext, origin_ctx;
					AMI_ClientInstance.GetOriginateDataFromItems(draggedItem.Text,targetItem.Text,out origin_ext,out origin_ctx);
					AMI_ClientInstance.ChannelRedirect(origin_ext, "default", origin_ctx, "1");
				}
			}
		}

		private void contextMenuStripLines_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The cursor position at the moment the menu opens decides the item; over empty space
			// the menu is cancelled.
			Point clickPoint = listView.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
			ListViewItem clickItem = listView.GetItemAt(clickPoint.X,clickPoint.Y);
			if (clickItem == null)
				e.Cancel = true;
		}
	
		private void GetItemDetails(ListViewItem Item)
		{
			// The first channel-type substring found in the item text picks the query, checked in
			// the order SIP, IAX, Zap, DAHDI. The object name goes to the server as is, and text
			// with none of these substrings sends nothing.
			if (AMI_ClientInstance != null && Item != null && Item.Text.IndexOf("SIP") != -1)
				AMI_ClientInstance.SIP_GetPeerDetails(Item.Name);
			else if (AMI_ClientInstance != null && Item != null && Item.Text.IndexOf("IAX") != -1)
				AMI_ClientInstance.CLI_SendCommand("iax2 show peer " + Item.Name);
			else if (AMI_ClientInstance != null && Item != null && Item.Text.IndexOf("Zap") != -1)
				AMI_ClientInstance.CLI_SendCommand("zap show channel " + Item.Name);
			else if (AMI_ClientInstance != null && Item != null && Item.Text.IndexOf("DAHDI") != -1)
				AMI_ClientInstance.CLI_SendCommand("dahdi show channel " + Item.Name);
		}

		private void listView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// On empty space the item is null, and GetItemDetails ignores it.
			ListViewItem Item = listView.GetItemAt(e.X,e.Y);
			GetItemDetails(Item);
		}

		private void toolStripMenuItemDetails_Click(object sender, System.EventArgs e)
		{
			if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
			{   
				// MultiSelect is off, so the first selected item is the only one.
				ListViewItem SelectedItem = listView.SelectedItems[0];
				if (SelectedItem != null)
					GetItemDetails(SelectedItem);
			}
		}

		private void listView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{	
			// The first click sorts the clicked column ascending. After that, clicking the same
			// column reverses the order, while clicking another column keeps the current order and
			// clears the old column's arrow. Example: column 2 ascending, click 2 gives
			// descending; then click 4 sorts column 4 descending.
			if (listView.ListViewItemSorter == null)
			{
				// Set the ListViewItemSorter property to a new ListViewItemComparer 
				// object. Setting this property immediately sorts the 
				// ListView using the ListViewItemComparer object.
				listView.Sorting=SortOrder.Ascending;
				listView.ListViewItemSorter = new ListViewItemComparer(e.Column,SortOrder.Ascending);
				//Set column picture
				listView.Columns[e.Column].ImageKey = "uparrow.JPG";
			}
			else
			{
				int col=((ListViewItemComparer)listView.ListViewItemSorter).col;
				SortOrder order=((ListViewItemComparer)listView.ListViewItemSorter).sortOrder;
				listView.Sorting=SortOrder.None;
				//Check to see if sorting has switched columns and reset to first order
				if (col==e.Column)
				{
					listView.Sorting=(order==SortOrder.Ascending?SortOrder.Descending:SortOrder.Ascending);
					//Switch Column picture
					listView.Columns[e.Column].ImageKey = listView.Sorting==SortOrder.Ascending ? "uparrow.JPG" : "downarrow.JPG";
				}
				else
				{
					///Need to reset col header on previous col
					listView.Columns[col].ImageKey = "";
					listView.Sorting=order;
					//Switch Column picture
					listView.Columns[e.Column].ImageKey = listView.Sorting==SortOrder.Ascending ? "uparrow.JPG" : "downarrow.JPG";
				}
				// Assigning a new comparer re-sorts the items at once with the chosen column and
				// order.
				listView.ListViewItemSorter = new ListViewItemComparer(e.Column,listView.Sorting);
				((ListViewItemComparer)listView.ListViewItemSorter).col=e.Column; 
				((ListViewItemComparer)listView.ListViewItemSorter).sortOrder=listView.Sorting;
			}
		}

		private void extensionStatusToolStripMenuItem_Click(object sender, System.EventArgs e)
		{   
			if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
			{   
				ListViewItem SelectedItem = listView.SelectedItems[0];
				if (SelectedItem != null)
					AMI_ClientInstance.ExtensionGetState(SelectedItem.Name,"default");
			}
		}

		private void maiboxCountToolStripMenuItem_Click(object sender, System.EventArgs e)
		{   
			if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
			{   
				ListViewItem SelectedItem = listView.SelectedItems[0];
				if (SelectedItem != null)
					AMI_ClientInstance.MailboxGetCount(SelectedItem.Name);
			}
		}

		private void toolStripMenuItemShowInactive_Click(object sender, System.EventArgs e)
		{	
			// The setter already updates the check mark and requests a refresh. The view is then
			// emptied, and only ListChangedEventHandler adds items back.
			ShowInactiveObjects=!ShowInactiveObjects;
			toolStripMenuItemShowInactive.Checked = ShowInactiveObjects;
			ClearAll();
		}

		private void toolStripButtonLayout_Click(object sender, System.EventArgs e)
		{
			// All four layout buttons share this handler. The sender's Tag gives the View value,
			// and only the matching button ends up checked.
			ToolStripButton button = (ToolStripButton) sender;
			View=(System.Windows.Forms.View) Convert.ToInt32(button.Tag);
			toolStripButtonDetails.Checked=(View==System.Windows.Forms.View.Details);
			toolStripButtonTile.Checked=(View==System.Windows.Forms.View.Tile);
			toolStripButtonLargeIcons.Checked=(View==System.Windows.Forms.View.LargeIcon);
			toolStripButtonSmallIcons.Checked=(View==System.Windows.Forms.View.SmallIcon);
		}

		private void toolStripButtonRefresh_Click(object sender, System.EventArgs e)
		{
			if (AMI_ClientInstance != null)
					AMI_ClientInstance.LinesRefresh();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the image lists, context menu and tooltip created in
			// InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The image key order set here must match the indexes from GetImageIndexFromState plus the
		/// trunk offset of 4. The event hookups made here are the only wiring for this control's
		/// handlers, apart from ListChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewLines));
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStripLines = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.extensionStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maiboxCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.listView = new System.Windows.Forms.ListView();
			this.ObjName = new System.Windows.Forms.ColumnHeader();
			this.UserName = new System.Windows.Forms.ColumnHeader();
			this.ObjectType = new System.Windows.Forms.ColumnHeader();
			this.Context = new System.Windows.Forms.ColumnHeader();
			this.IP_Address = new System.Windows.Forms.ColumnHeader();
			this.IP_Port = new System.Windows.Forms.ColumnHeader();
			this.State = new System.Windows.Forms.ColumnHeader();
			this.NewVmail = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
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
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemShowInactive = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStripLines.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListSmall
			// 
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListSmall.Images.SetKeyName(0, "Ext_16_1.bmp");
			this.imageListSmall.Images.SetKeyName(1, "Ext_16_2.bmp");
			this.imageListSmall.Images.SetKeyName(2, "Ext_16_3.bmp");
			this.imageListSmall.Images.SetKeyName(3, "Ext_16_4.bmp");
			this.imageListSmall.Images.SetKeyName(4, "TRUNK_S1.bmp");
			this.imageListSmall.Images.SetKeyName(5, "TRUNK_S2.bmp");
			this.imageListSmall.Images.SetKeyName(6, "TRUNK_S3.bmp");
			this.imageListSmall.Images.SetKeyName(7, "TRUNK_S4.bmp");
			this.imageListSmall.Images.SetKeyName(8, "uparrow.JPG");
			this.imageListSmall.Images.SetKeyName(9, "downarrow.JPG");
			// 
			// imageListLarge
			// 
			this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
			this.imageListLarge.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListLarge.Images.SetKeyName(0, "Ext_32_1.bmp");
			this.imageListLarge.Images.SetKeyName(1, "Ext_32_2.bmp");
			this.imageListLarge.Images.SetKeyName(2, "Ext_32_3.bmp");
			this.imageListLarge.Images.SetKeyName(3, "Ext_32_4.bmp");
			this.imageListLarge.Images.SetKeyName(4, "TRUNK_L1.bmp");
			this.imageListLarge.Images.SetKeyName(5, "TRUNK_L2.bmp");
			this.imageListLarge.Images.SetKeyName(6, "TRUNK_L3.bmp");
			this.imageListLarge.Images.SetKeyName(7, "TRUNK_L4.bmp");
			// 
			// contextMenuStripLines
			// 
			this.contextMenuStripLines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemDetails,
				this.extensionStatusToolStripMenuItem,
				this.maiboxCountToolStripMenuItem});
			this.contextMenuStripLines.Name = "contextMenuStripQueue";
			this.contextMenuStripLines.ShowImageMargin = false;
			this.contextMenuStripLines.Size = new System.Drawing.Size(142, 70);
			this.contextMenuStripLines.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLines_Opening);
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
			// panel2
			// 
			this.panel2.Controls.Add(this.listView);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 24);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(798, 176);
			this.panel2.TabIndex = 2;
			// 
			// listView
			// 
			this.listView.AllowColumnReorder = true;
			this.listView.AllowDrop = true;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.ObjName,
				this.UserName,
				this.ObjectType,
				this.Context,
				this.IP_Address,
				this.IP_Port,
				this.State,
				this.NewVmail});
			this.listView.ContextMenuStrip = this.contextMenuStripLines;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView.FullRowSelect = true;
			this.listView.LargeImageList = this.imageListLarge;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.ShowItemToolTips = true;
			this.listView.Size = new System.Drawing.Size(798, 176);
			this.listView.SmallImageList = this.imageListSmall;
			this.listView.TabIndex = 1;
			this.listView.TileSize = new System.Drawing.Size(130, 120);
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
			this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
			this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
			this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			this.listView.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
			this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
			// 
			// ObjName
			// 
			this.ObjName.Name = "ObjName";
			this.ObjName.Text = "Obj Name";
			this.ObjName.Width = 96;
			// 
			// UserName
			// 
			this.UserName.Name = "UserName";
			this.UserName.Text = "User Name";
			this.UserName.Width = 128;
			// 
			// ObjectType
			// 
			this.ObjectType.Name = "ObjectType";
			this.ObjectType.Text = "Type";
			this.ObjectType.Width = 64;
			// 
			// Context
			// 
			this.Context.Name = "Context";
			this.Context.Text = "Context";
			this.Context.Width = 96;
			// 
			// IP_Address
			// 
			this.IP_Address.Name = "IP_Address";
			this.IP_Address.Text = "IP Address";
			this.IP_Address.Width = 128;
			// 
			// IP_Port
			// 
			this.IP_Port.Name = "IP_Port";
			this.IP_Port.Text = "IP Port";
			this.IP_Port.Width = 64;
			// 
			// State
			// 
			this.State.Name = "State";
			this.State.Text = "State";
			this.State.Width = 128;
			// 
			// NewVmail
			// 
			this.NewVmail.Name = "NewVmail";
			this.NewVmail.Text = "New Vmail";
			this.NewVmail.Width = 79;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(798, 24);
			this.panel1.TabIndex = 1;
			// 
			// toolStrip1
			// 
			this.toolStrip1.AllowDrop = true;
			this.toolStrip1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripLabel1,
				this.toolStripSeparator5,
				this.toolStripDropDownButton1,
				this.toolStripSeparator1,
				this.toolStripButtonDetails,
				this.toolStripButtonTile,
				this.toolStripButtonLargeIcons,
				this.toolStripButtonSmallIcons,
				this.toolStripSeparator3,
				this.toolStripButtonRefresh,
				this.toolStripSeparator4,
				this.toolStripSplitButton1,
				this.toolStripSeparator2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(798, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(74, 22);
			this.toolStripLabel1.Text = "Ext/Trunks";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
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
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(64, 22);
			this.toolStripDropDownButton1.Text = "Layout";
			this.toolStripDropDownButton1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButton1_DropDownItemClicked);
			// 
			// largeIconsToolStripMenuItem
			// 
			this.largeIconsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.largeIconsToolStripMenuItem.Image = global::AMIgo.Properties.Resources.LargeI;
			this.largeIconsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
			this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.largeIconsToolStripMenuItem.Tag = "0";
			this.largeIconsToolStripMenuItem.Text = "Large Icons";
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.detailsToolStripMenuItem.Image = global::AMIgo.Properties.Resources.DETAILS;
			this.detailsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.detailsToolStripMenuItem.Tag = "1";
			this.detailsToolStripMenuItem.Text = "Details";
			// 
			// smallIconsToolStripMenuItem
			// 
			this.smallIconsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.smallIconsToolStripMenuItem.Image = global::AMIgo.Properties.Resources.SMALLI;
			this.smallIconsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.smallIconsToolStripMenuItem.Name = "smallIconsToolStripMenuItem";
			this.smallIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.smallIconsToolStripMenuItem.Tag = "2";
			this.smallIconsToolStripMenuItem.Text = "Small Icons";
			// 
			// tileToolStripMenuItem
			// 
			this.tileToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tileToolStripMenuItem.Image = global::AMIgo.Properties.Resources.TILE;
			this.tileToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
			this.tileToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.tileToolStripMenuItem.Tag = "4";
			this.tileToolStripMenuItem.Text = "Tile";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonDetails
			// 
			this.toolStripButtonDetails.Checked = true;
			this.toolStripButtonDetails.CheckState = System.Windows.Forms.CheckState.Checked;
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
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonRefresh
			// 
			this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefresh.Image = global::AMIgo.Properties.Resources.refresh;
			this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonRefresh.Text = "Refresh";
			this.toolStripButtonRefresh.ToolTipText = "Refresh VoipObjects";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemShowInactive});
			this.toolStripSplitButton1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(69, 22);
			this.toolStripSplitButton1.Text = "Options";
			// 
			// toolStripMenuItemShowInactive
			// 
			this.toolStripMenuItemShowInactive.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripMenuItemShowInactive.Name = "toolStripMenuItemShowInactive";
			this.toolStripMenuItemShowInactive.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.toolStripMenuItemShowInactive.Size = new System.Drawing.Size(197, 22);
			this.toolStripMenuItemShowInactive.Text = "Show &Inactive";
			this.toolStripMenuItemShowInactive.Click += new System.EventHandler(this.toolStripMenuItemShowInactive_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// ListViewLines
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "ListViewLines";
			this.Size = new System.Drawing.Size(798, 200);
			this.toolTip1.SetToolTip(this, "Right Click for menu.\r\nDrag & Drop to extension or Target panel \r\nto originate call.");
			this.Load += new System.EventHandler(this.ListViewLines_Load);
			this.contextMenuStripLines.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
