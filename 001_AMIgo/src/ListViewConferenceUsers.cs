/*
 * Mirrors the client's conference user list in a ListView grouped by conference number, and lets
 * the user mute, unmute or kick a participant from a context menu or by dragging a row onto
 * toolbar labels. ListChangedEventHandler is the entry point: it applies each list change to the
 * view, then rewrites every row's Tag to match that entry's current position in
 * AstConferenceUsersList. UpdateObject and RemoveObject locate rows through that Tag, so the
 * rewrite must follow every change. Rows are keyed by ChannelID and show "ConfNo-UserNo" as their
 * text, which the action handlers split to get the two arguments for the client calls.
 */
using AMIgo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
 [ToolboxBitmap(typeof(ListViewConferenceUsers),"Resources.Control_ListView.bmp")]
  public partial class ListViewConferenceUsers : AMIgoListViewControl
  {
    #region Properties

    public View View
    {
      get { return this.listView.View; }
      set { this.listView.View = value; }
    }

    public Color ListViewBackColor
    {
      get { return listView.BackColor; }
      set { listView.BackColor = value; }
    }

    public Color ListViewForeColor
    {
      get { return listView.ForeColor; }
      set { listView.ForeColor = value; }
    }

    public Font ListViewFont
    {
      get { return listView.Font; }
      set { listView.Font = value; }
    }

    /// <summary>
    /// A null value restores the control's own imageListLarge, so the list view never loses its
    /// large image list this way; SmallImages does the same with imageListSmall.
    /// </summary>
    public ImageList LargeImages
    {
      get { return this.listView.LargeImageList; }
      set
      {
        if (value != null)
          listView.LargeImageList = value;
        else
          listView.LargeImageList = imageListLarge;
      }
    }

    public ImageList SmallImages
    {
      get { return this.listView.SmallImageList; }
      set
      {
        if (value != null)
          listView.SmallImageList = value;
        else
          listView.SmallImageList = imageListSmall;
      }
    }
    #endregion Properties
    #region constructor
    public ListViewConferenceUsers() : base()
    {
      InitializeComponent();
      
      // Must follow InitializeComponent, because listView is only created there and would still be
      // null before it.
      this.AlistView = this.listView;
    }

    #endregion constructor

    /// <summary>
    /// ItemAdded and ItemChanged read the entry at NewIndex; ItemDeleted uses NewIndex as the Tag
    /// of the row to drop; Reset clears rows but leaves the groups in place. Any other change type
    /// only runs the Tag refresh below.
    /// </summary>
    public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
    {
      int i;
      int index;

      ListChangedType listChangedType = ev.ListChangedType;
      PropertyDescriptor propertyDescriptor = ev.PropertyDescriptor;
      int newIndex = ev.NewIndex;
      int oldIndex = ev.OldIndex;

      if (listChangedType == ListChangedType.ItemAdded)
      {
        this.AddObject(this.AMI_ClientInstance.AstConferenceUsersList[newIndex], newIndex);
      }
      else if (listChangedType == ListChangedType.ItemChanged)
      {
        this.UpdateObject(this.AMI_ClientInstance.AstConferenceUsersList[newIndex], newIndex);
      }
      else if (listChangedType == ListChangedType.ItemDeleted)
      {
        this.RemoveObject(newIndex);
      }
      else if (listChangedType == ListChangedType.Reset)
      {
        this.ClearAll();
      }
      
      // refresh tag    
      for (i = 0; i < AMI_ClientInstance.AstConferenceUsersList.Count; i++)
      {
        index = listView.Items.IndexOfKey(AMI_ClientInstance.AstConferenceUsersList[i].ChannelID);
        if (index != -1)
        {
          if ((int)listView.Items[index].Tag != i) listView.Items[index].Tag = i;
        }
      }
    }
    #region "Actions"

    private int AddObject(AstConferenceUser Obj, int NewItemIndex)
    {
      int i;

      int index = -1;

      ListViewGroup newGroup;
      ListViewItem newItem = new ListViewItem();
      // Tag holds the entry's index in AstConferenceUsersList; the row Name (ChannelID) is what
      // the Tag refresh uses to find it again.
      newItem.Tag = NewItemIndex;
      newItem.Name = Obj.ChannelID;       // Key
      newItem.Text = Obj.ConfNo + "-" + Obj.UserNo;
      newItem.SubItems.Add(Obj.UserNo);
      newItem.SubItems.Add(Obj.ChannelID);
      // SubItems[0] is the row's own text cell; this marker is what toolStrip1_DragOver checks
      // before it accepts a drop.
      newItem.SubItems[0].Tag = ObjectType.AstConferenceUser;
      newItem.SubItems.Add(Obj.StartTime.ToString());
      newItem.SubItems.Add(Obj.Duration.ToString());
      newItem.SubItems.Add(Obj.TalkTime.ToString());
      newItem.SubItems.Add(Obj.SilenceTime.ToString());
      // Starts on image 1, the same icon UpdateObject gives a user who is neither muted nor
      // talking.
      newItem.ImageIndex = 1;

      // add to a group
      for (i = 0; i < listView.Groups.Count; i++)
      {
        if (listView.Groups[i].Header == Obj.ConfNo)
        {
          newItem.Group = listView.Groups[i];
          break;
        }
      }

      // new Group
      if (newItem.Group == null)
      {
        newGroup = new ListViewGroup(Obj.ConfNo, Obj.ConfNo);
        listView.Groups.Add(newGroup);
        newItem.Group = newGroup;
      }

      listView.Items.Add(newItem);

      return index;
    }

    /// <summary>
    /// Only the channel, time columns and icon are refreshed; the row text and the User column keep
    /// their values from AddObject. Does nothing if no row carries ObjIndex as its Tag.
    /// </summary>
    private void UpdateObject(AstConferenceUser Obj, int ObjIndex)
    {
      int index = GetItemIndexByTagKey(listView, ObjIndex);
      if (index != -1)
      {
        listView.Items[index].Tag = ObjIndex;
        listView.Items[index].SubItems[2].Text= Obj.ChannelID;
        listView.Items[index].SubItems[3].Text = Obj.StartTime.ToString();
        listView.Items[index].SubItems[4].Text = Obj.Duration.ToString();
        listView.Items[index].SubItems[5].Text = Obj.TalkTime.ToString();
        listView.Items[index].SubItems[6].Text = Obj.SilenceTime.ToString();

        // Muted takes precedence: MutedStatus "on" gives image 2; otherwise TalkStatus "on" gives
        // 0 and anything else gives 1.
        if (Obj.MutedStatus == "on")
          listView.Items[index].ImageIndex = 2;
        else 
          listView.Items[index].ImageIndex = Obj.TalkStatus == "on" ? 0 : 1;
      }
    }

    private void RemoveObject(int ObjIndex)
    {
      int index = GetItemIndexByTagKey(listView, ObjIndex);
      if (index != -1)
        listView.Items.Remove(listView.Items[index]);
    }

    public void ClearAll()
    {
      listView.Items.Clear();
    }


    #endregion

    private void contextMenuConfUsers_Opening(object sender, CancelEventArgs e)
    {
      // Cancelling when the cursor is over no row means the menu only opens on a participant.
      Point cursorPosition = listView.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
      ListViewItem item = listView.GetItemAt(cursorPosition.X, cursorPosition.Y);
      if (item == null)
        e.Cancel = true;
    }

    private void toolStripDropDownButtonLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {

      // The item Tags "0", "1", "2" and "4" are cast to View values; for Tile (4) the view passes
      // through LargeIcon before being set to Tile.
      if (Convert.ToInt32(e.ClickedItem.Tag) == (int)View.Tile)
        this.View = View.LargeIcon;
      this.View = (View)Convert.ToInt32(e.ClickedItem.Tag);
    }

    private void listView_ItemDrag(object sender, ItemDragEventArgs e)
    {
      ListViewItem itemSelected = (ListViewItem)e.Item;
      DoDragDrop(itemSelected, DragDropEffects.All);
    }

    private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
    {
      // Details and Tile views get a fixed hint. Other views build one "Column: value" line for
      // each non-empty subitem, pairing it with the column header at the same index.
      if (listView.View == View.Details || listView.View == View.Tile)
        e.Item.ToolTipText = "Right click for menu.";
      else
      {
        ToolTip toolTip1 = new ToolTip();
        string tipText = "";
        for (int i = 0; i < e.Item.SubItems.Count; i++)
        {
          if (e.Item.SubItems[i].Text.Length > 0)
            tipText = tipText + listView.Columns[i].Text + ": " + e.Item.SubItems[i].Text + "\r\n";
        }
        e.Item.ToolTipText = tipText;
      }
    }

    private void toolStripMenuItemMute_Click(object sender, EventArgs e)
    {
      if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
      {
        ListViewItem item = listView.SelectedItems[0];

        if (item != null)
        {
          // Only the first selected row is used. A text such as "A-B" becomes MeetmeMute("A",
          // "B"); if there is no '-', nothing is sent, and any parts after the second are ignored.
          // The Unmute and Kick handlers follow the same pattern.
          string[] data = item.Text.Split('-');
          if (data.Length > 1)
            AMI_ClientInstance.MeetmeMute(data[0], data[1]);
        }
      }
    }

    private void toolStripMenuItemUnMute_Click(object sender, EventArgs e)
    {
      if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
      {
        ListViewItem item = listView.SelectedItems[0];

        if (item != null)
        {
          string[] data = item.Text.Split('-');
          if (data.Length > 1)
            AMI_ClientInstance.MeetmeUnmute(data[0], data[1]);
        }
      }
    }

    private void toolStripMenuItemKick_Click(object sender, EventArgs e)
    {
      if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
      {
        ListViewItem item = listView.SelectedItems[0];

        if (item != null)
        {
          string[] data = item.Text.Split('-');
          if (data.Length > 1)
            AMI_ClientInstance.MeetmeKick(data[0], data[1]);
        }
      }     
    }

    private void toolStrip1_DragOver(object sender, DragEventArgs e)
    {
      // Only ListViewItem data whose first cell is tagged AstConferenceUser is accepted;
      // everything else shows no drop effect.
      if (e.Data.GetDataPresent(typeof(ListViewItem)))
      {
        ListViewItem itemSelected = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

        if ((ObjectType)itemSelected.SubItems[0].Tag == ObjectType.AstConferenceUser)
          e.Effect = DragDropEffects.All;
        else
          e.Effect = DragDropEffects.None;
      }
      else
        e.Effect = DragDropEffects.None;
    }

    private void toolStrip1_DragDrop(object sender, DragEventArgs e)
    {
      ListViewItem itemSelected = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

      Point cursorPosition = listView.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));

      string[] data = itemSelected.Text.Split('-');
      if (data.Length < 2)
        return;
 
      // The action depends on which label's horizontal span contains the cursor X. The comparisons
      // are strict, so a drop exactly on a label edge, or outside all three labels, does nothing.
      // The Y position is not checked.
      if (cursorPosition.X > toolStripLabelMute.Bounds.X &&
          cursorPosition.X < toolStripLabelMute.Bounds.X + toolStripLabelMute.Bounds.Width)
             this.AMI_ClientInstance.MeetmeMute(data[0], data[1]);
      else
      if (cursorPosition.X > toolStripLabelUnMute.Bounds.X &&
          cursorPosition.X < toolStripLabelUnMute.Bounds.X + toolStripLabelUnMute.Bounds.Width)
             this.AMI_ClientInstance.MeetmeUnmute(data[0], data[1]);
      else
      if (cursorPosition.X > toolStripLabelKickOut.Bounds.X &&
          cursorPosition.X < toolStripLabelKickOut.Bounds.X + toolStripLabelKickOut.Bounds.Width)
             this.AMI_ClientInstance.MeetmeKick(data[0], data[1]);
    }

    private void toolStripButtonLayout_Click(object sender, EventArgs e)
    {
      ToolStripButton toolStripButton = (ToolStripButton)sender;

      // The button Tag is cast to a View value. Afterwards only the button matching the resulting
      // view is checked, so the four buttons act as a single choice.
      this.listView.View = (View)Convert.ToInt32(toolStripButton.Tag);

      this.toolStripButtonDetails.Checked = this.listView.View == View.Details;
      this.toolStripButtonTile.Checked = this.listView.View == View.Tile;
      this.toolStripButtonLargeIcons.Checked = this.listView.View == View.LargeIcon;
      this.toolStripButtonSmallIcons.Checked = this.listView.View == View.SmallIcon;
    }

  }
}
