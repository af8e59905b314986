/*
 * A Windows Forms control that shows the client's AstChannelsList as rows in a ListView and turns
 * user actions into channel commands on AMI_ClientInstance. Load subscribes
 * ListChangedEventHandler to the list, and each change is routed to AddObject, UpdateObject,
 * RemoveObject or ClearAll. Each row keeps its channel's list index in Tag and its ChannelID in
 * Name, and a resync pass after every change corrects stale Tags. Context-menu items and
 * double-click act on the selected row by Name. Dragging a row onto another row bridges the two
 * channels. Dropping a row on a toolbar button either acts at once or stores the row and target in
 * _drop_src_item and _drop_dest; the next pick in the drop combo completes the command and clears
 * that state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace AMIgo
{
    /// <summary>
    /// The Toolbox icon comes from an embedded bitmap resource.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ListViewChannels), "Resources.Control_ListView.bmp")]
    public class ListViewChannels : AMIgoListViewControl
    {
        #region PROPERTIES AND INNER VARS
        /// <summary>
        /// These are the backing fields for the Outbound and Internal filters that AddObject and
        /// UpdateObject read.
        /// </summary>
        bool _show_outbound_channels, _show_internal_channels;
        public View View
        {
            get
            {
                return this.listView.View;
            }
            set
            {
                this.listView.View = value;
            }
        }
        /// <summary>
        /// When this is false, AddObject skips any channel whose ID contains "Local", compared
        /// case-insensitively.
        /// </summary>
        public bool ShowAgentsChannels { get; set; }
        /// <summary>
        /// The setter also sets the Show menu's check mark, so a value set in code shows in the
        /// menu. It does not rebuild the rows; RefreshDisplay must be called for that.
        /// </summary>
        public bool ShowOutboundChannels
        {
            get
            {
                return _show_outbound_channels;
            }
            set
            {
                _show_outbound_channels = value;
                this.outboundToolStripMenuItem.Checked = _show_outbound_channels;
            }
        }
        /// <summary>
        /// This works like ShowOutboundChannels, but for Internal calls and the Internal menu item.
        /// </summary>
        public bool ShowInternalChannels
        {
            get {
                return _show_internal_channels;
            }
            set {
                _show_internal_channels = value;
                this.internalToolStripMenuItem.Checked = _show_internal_channels;
            }
        }
           
        /// <summary>
        /// SetItemColors applies these colours. The constructors give only the three fore colours a
        /// value, so the back colours stay at the default Color value until they are set.
        /// </summary>
        public Color InboundBackColor { get; set; }
        public Color InboundForeColor { get; set; }
        public Color OutboundBackColor { get; set; }
        public Color OutboundForeColor { get; set; }
        public Color InternalBackColor { get; set; }
        public Color InternalForeColor { get; set; }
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
                return this.listView.Font;
            }
            set
            {
                this.listView.Font = value;
            }
        }
        /// <summary>
        /// Assigning null does not clear the large icons. It puts back the control's own
        /// imageListLarge.
        /// </summary>
        public ImageList LargeImages
        {
            get
            {
                return this.listView.LargeImageList;
            }
            set
            {
                if (value != null)
                {
                    this.listView.LargeImageList = value;
                    return;
                }
                this.listView.LargeImageList = this.imageListLarge;
            }
        }
        /// <summary>
        /// Assigning null puts back imageListSmall, just as LargeImages does.
        /// </summary>
        public ImageList SmallImages
        {
            get
            {
                return this.listView.SmallImageList;
            }
            set
            {
                if (value != null)
                {
                    this.listView.SmallImageList = value;
                    return;
                }
                this.listView.SmallImageList = this.imageListSmall;
            }
        }

        #endregion

        #region DRAG & DROP
        /// <summary>
        /// An empty string means no toolbar drop is waiting for a combo choice. toolStrip1_DragDrop
        /// sets it to "Queues", "Extensions", "Conferences", "Applications" or "Park", and the
        /// drop-combo handler reads it.
        /// </summary>
        string _drop_dest = "";
        /// <summary>
        /// This is the row dropped on the toolbar, kept until the drop combo picks a target or the
        /// drop is cancelled.
        /// </summary>
        System.Windows.Forms.ListViewItem _drop_src_item;
        #endregion

        #region CONSTRUCTORS AND GUI HANDLERS
        /// <summary>
        /// This constructor leaves AMI_ClientInstance unset. Load then subscribes to nothing, and
        /// every handler that checks the client does nothing until a client is assigned.
        /// </summary>
        public ListViewChannels()
        {

            this.InboundForeColor = Color.Red;
            this.OutboundForeColor = Color.DodgerBlue;
            this.InternalForeColor = Color.DarkGray;

            // InitializeComponent must run before SetupGroups and the AlistView assignment,
            // because both use the listView it creates.
            InitializeComponent();
            SetupGroups();
            this.AlistView = listView;
        }
        /// <summary>
        /// Setting the client before Load lets ListViewChannels_Load subscribe to the client's
        /// channel list.
        /// </summary>
        public ListViewChannels(AMI_Client AMI_ClientInstance)
        {
            this.AMI_ClientInstance = AMI_ClientInstance;
            this.InboundForeColor = Color.Red;
            this.OutboundForeColor = Color.DodgerBlue;
            this.InternalForeColor = Color.DarkGray;

            InitializeComponent();
            
            SetupGroups();

            AlistView = listView;

        }
        /// <summary>
        /// Builds the "Active Channels" and "Parked Calls" groups in code and adds them to
        /// listView. AddObject and UpdateObject assign rows to these two fields, so this must run
        /// before any row is added.
        /// </summary>
        void SetupGroups()
        {
            this.listViewGroup1 = new System.Windows.Forms.ListViewGroup("Active Channels", System.Windows.Forms.HorizontalAlignment.Left);
            this.listViewGroup2 = new System.Windows.Forms.ListViewGroup("Parked Calls", System.Windows.Forms.HorizontalAlignment.Left);
            // 
            // listViewGroup1
            // 
            this.listViewGroup1.Header = "Active Channels";
            this.listViewGroup1.Name = "listViewGroup1";
            // 
            // listViewGroup2
            // 
            this.listViewGroup2.Header = "Parked Calls";
            this.listViewGroup2.Name = "listViewGroup2";
            this.listView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            this.listViewGroup1,
            this.listViewGroup2});

        }

        #endregion

        #region AMI EVENT HANDLING OVERRIDES
        /// <summary>
        /// _InitDone keeps the ListChanged subscription to one, even if Load is raised again. If
        /// the client is still null at Load, this method never subscribes.
        /// </summary>
        private void ListViewChannels_Load(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && !_InitDone)
            {
                AMI_ClientInstance.AstChannelsList.ListChanged += new System.ComponentModel.ListChangedEventHandler(ListChangedEventHandler);
                _InitDone = true;
            }
        }
        #endregion

        #region LIST HANDLERS
        /// <summary>
        /// NewIndex is the position of the changed channel in AstChannelsList. Change types not
        /// listed here, such as ItemMoved, only run the Tag resync below.
        /// </summary>
        public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
        {
            int __i; // Counter
            int ListIndex = ev.NewIndex;
            ListChangedType LChangeType = ev.ListChangedType;

            if (LChangeType == ListChangedType.ItemAdded)
            {
                // The channel is read from the client list at NewIndex, so the row's Tag starts as
                // that index.
                this.AddObject(AMI_ClientInstance.AstChannelsList[ListIndex], ListIndex);
            }
            else if (LChangeType == ListChangedType.ItemChanged)
            {
                this.UpdateObject(AMI_ClientInstance.AstChannelsList[ListIndex], ListIndex);
            }
            else if (LChangeType == ListChangedType.ItemDeleted)
            {
                // Only the index is available here because the channel has already left the list.
                // The row is found through its Tag.
                this.RemoveObject(ListIndex);
            }
            else if (LChangeType == ListChangedType.Reset)
            {
                // A Reset clears every row but adds none back. RefreshDisplay is the method that
                // rebuilds from the list.
                this.ClearAll();
            }
            // This "Sync" routine avoids deleted items still referenced in the Tag property
            // otherwise Index Out of Bound error will popup
            for (__i = 0; __i < this.AMI_ClientInstance.AstChannelsList.Count; __i++)
            {
                // The resync matches rows to channels by Name, which is the ChannelID key.
                // Example: the list holds A, B, C at 0, 1, 2 and B is deleted. C is now at 1, but
                // its row still has Tag 2, so the loop sets it to 1. Filtered channels have no
                // row, so IndexOfKey returns -1 and they are skipped.
                System.Windows.Forms.ListViewItem __item;
                int __index;
                if (
                        (__index = listView.Items.IndexOfKey(this.AMI_ClientInstance.AstChannelsList[__i].ChannelID)) != -1
                        && ( __item = listView.Items[__index]) != null
                        && (int)__item.Tag != __i
                    )
                {
                    // Rows are updated and removed by their Tag index, so a stale Tag would point
                    // a later change at the wrong row.
                    __item.Tag = __i;
                }
            }
        }
        #endregion

        #region GUI INTERACTION WITH INNER LIST
        /// <summary>
        /// The result is 2 for every State, so each row uses the third image (keys ChanLR / ChanSR)
        /// in both image lists.
        /// </summary>
        int GetImageIndexFromState(string State)
        {
            int __Result = 2;
            return __Result;
        }
        /// <summary>
        /// NOT_SET is drawn with the Internal colours. A CallType value that matches none of the
        /// branches leaves the item's colours unchanged.
        /// </summary>
        void SetItemColors(ListViewItem Item, CallType CallType)
        {
            if (CallType == AMIgo.CallType.Inbound)
            {
                Item.BackColor = InboundBackColor;
                Item.ForeColor = InboundForeColor;
            }
            else if (CallType == AMIgo.CallType.Outbound)
            {
                Item.BackColor = OutboundBackColor;
                Item.ForeColor = OutboundForeColor;
            }
            else if ((CallType == AMIgo.CallType.Internal) || (CallType == AMIgo.CallType.NOT_SET))
            {
                Item.BackColor = InternalBackColor;
                Item.ForeColor = InternalForeColor;
            }
        }
        /// <summary>
        /// This filter is repeated in UpdateObject: NOT_SET and Inbound channels always pass, while
        /// Outbound and Internal channels pass only when their Show flag is on. A channel that
        /// fails the filter, or the "Local" test below, gets no row.
        /// </summary>
        void AddObject(AstChannel Obj, int NewItemIndex)
        {
            if (
                    (Obj.CallType == AMIgo.CallType.NOT_SET)
                    ||
                    (Obj.CallType == AMIgo.CallType.Inbound)
                    ||
                    (Obj.CallType == AMIgo.CallType.Outbound && this.ShowOutboundChannels)
                    ||
                    (Obj.CallType == AMIgo.CallType.Internal && this.ShowInternalChannels)

                    )
            {
                int ImageIndex = GetImageIndexFromState(Obj.State);
                // Column 0 shows ChannelID. The other columns are added below in header order, so
                // SubItems 1–5 are State, CallerID, CallerName, UniqueID and LinkToUniqueID, and
                // UpdateObject writes to those fixed positions.
                ListViewItem Item = new ListViewItem(Obj.ChannelID, ImageIndex);
                if (
                        this.ShowAgentsChannels
                        ||
                        Obj.ChannelID.IndexOf("Local", System.StringComparison.CurrentCultureIgnoreCase) == -1
                    )
                {
                    // Tag holds the list index used by UpdateObject, RemoveObject and the resync.
                    // Name is the key for IndexOfKey and the channel name passed to every AMI
                    // command.
                    Item.Tag = NewItemIndex;
                    Item.Name = Obj.ChannelID;
                    Item.SubItems.Add(Obj.State);
                    // This marks the row as a channel, which both DragOver handlers check before
                    // they allow a drop.
                    Item.SubItems[0].Tag = ObjectType.AstChannel;
                    // A State containing "Park" (any case) puts the row under Parked Calls. Any
                    // other State, including null, puts it under Active Channels.
                    if (Obj.State != null && Obj.State.IndexOf("Park", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        Item.Group = this.listViewGroup2;
                    }
                    else
                    {
                        Item.Group = this.listViewGroup1;
                    }
                    Item.SubItems.Add(Obj.CallerID);
                    Item.SubItems.Add(Obj.CallerName);
                    Item.SubItems.Add(Obj.UniqueID);
                    Item.SubItems.Add(Obj.LinkToUniqueID);

                    SetItemColors(Item, Obj.CallType);
                    listView.Items.Add(Item);
                }
            }
          }
        /// <summary>
        /// If the channel passes the filter and already has a row, only its non-null fields are
        /// written, so a null field keeps the old text. If no row exists, AddObject makes one at
        /// the same index, for example after a filter was turned on. If the channel fails the
        /// filter, the method returns and leaves any existing row as it is.
        /// </summary>
        void UpdateObject(AstChannel Obj, int ObjIndex)
        {
            if (
                    (Obj.CallType == AMIgo.CallType.NOT_SET)
                    ||
                    (Obj.CallType == AMIgo.CallType.Inbound)
                    ||
                    (Obj.CallType == AMIgo.CallType.Outbound && this.ShowOutboundChannels)
                    ||
                    (Obj.CallType == AMIgo.CallType.Internal && this.ShowInternalChannels)

                    )
            {
                // This looks up the row by its Tag list index; -1 means no row.
                int ItemIndex = GetItemIndexByTagKey(listView, ObjIndex);
                if (ItemIndex != -1)
                {
                    int ImageIndex = GetImageIndexFromState(Obj.State);
                    listView.Items[ItemIndex].ImageIndex = ImageIndex;
                    listView.Items[ItemIndex].Name = Obj.ChannelID;
                    listView.Items[ItemIndex].Text = Obj.ChannelID;
                    // A null State keeps both the old State text and the old group.
                    if (Obj.State != null)
                    {
                        listView.Items[ItemIndex].SubItems[1].Text = Obj.State;
                        if (Obj.State.IndexOf("Park", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            listView.Items[ItemIndex].Group = listViewGroup2;
                        }
                        else
                        {
                            listView.Items[ItemIndex].Group = listViewGroup1;
                        }
                    }
                    if (Obj.CallerID != null)
                    {
                        listView.Items[ItemIndex].SubItems[2].Text = Obj.CallerID;
                    }
                    if (Obj.CallerName != null)
                    {
                        listView.Items[ItemIndex].SubItems[3].Text = Obj.CallerName;
                    }
                    if (Obj.UniqueID != null)
                    {
                        listView.Items[ItemIndex].SubItems[4].Text = Obj.UniqueID;
                    }
                    if (Obj.LinkToUniqueID != null)
                    {
                        listView.Items[ItemIndex].SubItems[5].Text = Obj.LinkToUniqueID;
                    }
                    // Colours are reapplied because the channel's CallType may have changed since
                    // the row was added.
                    SetItemColors(listView.Items[ItemIndex], Obj.CallType);
                }
                else
                {
                    AddObject(Obj, ObjIndex);
                }
            }

        }
        /// <summary>
        /// A channel that was filtered out has no row, so the lookup gives -1 and nothing is
        /// removed.
        /// </summary>
        void RemoveObject(int ObjIndex)
        {
            int ItemIndex = this.GetItemIndexByTagKey(this.listView, ObjIndex);

            if (ItemIndex != -1)
            {
                this.listView.Items.Remove(this.listView.Items[ItemIndex]);
            }
        }
        public void ClearAll()
        {
            this.listView.Items.Clear();
        }
        /// <summary>
        /// Rebuilds every row from the client list in list order, so every Tag equals its current
        /// index. The loop tests the client for null each pass, so without a client this only
        /// clears the rows.
        /// </summary>
        public void RefreshDisplay()
        {
            this.ClearAll();
            for (int ListIndex = 0; this.AMI_ClientInstance != null && ListIndex < this.AMI_ClientInstance.AstChannelsList.Count; ListIndex++)
            {
                this.AddObject(this.AMI_ClientInstance.AstChannelsList[ListIndex], ListIndex);
            }
        }
        #endregion

        #region GUI EVENTS HANDLERS
        public void SetView(View ViewP)
        {
            this.listView.View = ViewP;
        }  
        /// <summary>
        /// CheckOnClick has already flipped the menu check when Click fires. The new state is
        /// copied into the filter and the rows are rebuilt so the change takes effect at once.
        /// </summary>
        private void outboundToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ShowOutboundChannels = this.outboundToolStripMenuItem.Checked;
            RefreshDisplay();
        }
        /// <summary>
        /// This does the same as the Outbound handler, for Internal channels.
        /// </summary>
        private void internalToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.ShowInternalChannels = this.internalToolStripMenuItem.Checked;
            this.RefreshDisplay();
        }
        /// <summary>
        /// Only views without columns (icons or list) need this tooltip. It joins the text of every
        /// non-empty column, one per CRLF line; ShowItemToolTips is enabled in the designer.
        /// </summary>
        private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            if (this.listView.View != View.Details && this.listView.View != View.Tile)
            {
                System.Windows.Forms.ToolTip tt = new ToolTip();
                string tooltip_text = "";
                for (int Indx = 0; Indx < e.Item.SubItems.Count; Indx++)
                {
                    if (e.Item.SubItems[Indx].Text.Length > 0)
                    {
                        tooltip_text += e.Item.SubItems[Indx].Text + "\r\n";
                    }
                }
                e.Item.ToolTipText = tooltip_text;
            }
        }
        /// <summary>
        /// Copies the Outbound check state into the filter without rebuilding the rows.
        /// </summary>
        private void outboundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOutboundChannels = this.outboundToolStripMenuItem.Checked;

        }
        /// <summary>
        /// Copies the Internal check state into the filter without rebuilding the rows.
        /// </summary>
        private void internalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowInternalChannels = this.internalToolStripMenuItem.Checked;

        }
        /// <summary>
        /// The clicked item's Tag is converted to an int and cast to View. When it equals Tile (4),
        /// the view is set to LargeIcon first and then to Tile.
        /// </summary>
        private void toolStripDropDownButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (Convert.ToInt32(e.ClickedItem.Tag) == (int)View.Tile)
            {
                this.View = View.LargeIcon;
            }
            this.View = (View)Convert.ToInt32(e.ClickedItem.Tag);
        }
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The ListViewItem itself is the drag data, so drop targets look it up by the type's
            // full name "System.Windows.Forms.ListViewItem".
            ListViewItem item = (ListViewItem)e.Item;
            this.DoDragDrop(item, DragDropEffects.All);
        }
        /// <summary>
        /// A drop is allowed only when a client exists, the dragged row is tagged as AstChannel,
        /// and the pointer is over a row. e.X and e.Y are screen coordinates, so they are first
        /// converted to listView client coordinates.
        /// </summary>
        private void listView_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (AMI_ClientInstance != null && e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
            {
                ListViewItem __item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                if ((ObjectType)__item.SubItems[0].Tag == ObjectType.AstChannel)
                {
                    // Get the item located at the DragOver point
                    Point __pt = this.listView.PointToClient(new Point(e.X, e.Y));
                    ListViewItem __dest_item = this.listView.GetItemAt(__pt.X, __pt.Y);
                    if (__dest_item != null)
                    {
                        e.Effect = DragDropEffects.All;
                    }
                }
            }
        }
        /// <summary>
        /// Dropping one channel row on another asks the client to bridge the dragged channel's text
        /// with the target's text, passing true as the third argument.
        /// </summary>
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                ListViewItem drag_item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                Point __pt = this.listView.PointToClient(new Point(e.X, e.Y));
                ListViewItem drop_item = this.listView.GetItemAt(__pt.X, __pt.Y);
                if ((ObjectType)drop_item.SubItems[0].Tag == ObjectType.AstChannel)
                {
                    AMI_ClientInstance.ChannelBridge(drag_item.Text, drop_item.Text, true);
                }
            }
        }
        /// <summary>
        /// The row is found from the click point, and its Name (ChannelID) is sent to
        /// ChannelGetDetails.
        /// </summary>
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = this.listView.GetItemAt(e.X, e.Y);
            if (AMI_ClientInstance != null && item != null)
            {
                AMI_ClientInstance.ChannelGetDetails(item.Name);
            }
        }
        /// <summary>
        /// MultiSelect is off in the designer, so SelectedItems[0] is the only selected row.
        /// </summary>
        private void toolStripMenuItemDetails_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                ListViewItem item = listView.SelectedItems[0];
                AMI_ClientInstance.ChannelGetDetails(item.Name);
            }
        }
        /// <summary>
        /// Hangs up the selected row's channel, then closes the context menu so it does not stay
        /// open after the command.
        /// </summary>
        private void hangupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                ListViewItem item = listView.SelectedItems[0];
                if (item != null)
                {
                    AMI_ClientInstance.ChannelHangup(item.Name);
                }
                this.contextMenuStripChannels.Close();
            }
        }
        /// <summary>
        /// Fills the Park combo from the client, passing the selected channel's name. Clearing Text
        /// stops a previous choice from showing.
        /// </summary>
        private void parkToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                ListViewItem item = listView.SelectedItems[0];
                AMI_ClientInstance.ChannelsBuildList(toolStripComboBoxChannelsList.Items, item.Name);
                toolStripComboBoxChannelsList.Text = "";
            }
        }
        /// <summary>
        /// Picking a callback channel parks the selected channel with that callback and 300 as the
        /// third argument.
        /// </summary>
        private void toolStripComboBoxChannelsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                string _callback_channel = (string)this.toolStripComboBoxChannelsList.SelectedItem;
                if (_callback_channel != null)
                {
                    ListViewItem item = listView.SelectedItems[0];
                    AMI_ClientInstance.ChannelParkCall(item.Name, _callback_channel, 300);
                    this.contextMenuStripChannels.Close();
                }
            }
        }
        /// <summary>
        /// Only the Enter key sends anything. The typed text is passed unchanged as the
        /// absolute-timeout value for the selected channel.
        /// </summary>
        private void toolStripTextBoxTimeout_KeyDown(object sender, KeyEventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0 && e.KeyCode == Keys.Return)
            {
                ListViewItem item = listView.SelectedItems[0];
                AMI_ClientInstance.ChannelAbsoluteTimeout(item.Name, this.toolStripTextBoxTimeout.Text);
                this.contextMenuStripChannels.Close();
            }
        }
        /// <summary>
        /// The designer wires this to both the Redirect item and its Extension item, so the
        /// extension combo is refilled whenever either one opens.
        /// </summary>
        private void redirectToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                ListViewItem item = listView.SelectedItems[0];
                AMI_ClientInstance.ExtensionsBuildList(toolStripComboBoxRedirect.Items, item.Name, false);
                toolStripComboBoxRedirect.Text = "";
            }
        }
        /// <summary>
        /// Redirects the selected channel to the chosen extension, with context "default" and "1"
        /// as the last argument.
        /// </summary>
        private void toolStripComboBoxRedirect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                string _extension = (string)toolStripComboBoxRedirect.SelectedItem;
                if (_extension != null)
                {
                    ListViewItem item = listView.SelectedItems[0];
                    AMI_ClientInstance.ChannelRedirect(item.Name, "default", _extension, "1");
                    this.contextMenuStripChannels.Close();
                }
            }
        }
        /// <summary>
        /// Enter redirects to whatever is typed, so an extension that is not in the list can still
        /// be used.
        /// </summary>
        private void toolStripComboBoxRedirect_KeyDown(object sender, KeyEventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0 && e.KeyCode == Keys.Return)
            {
                ListViewItem item = listView.SelectedItems[0];
                string _extension = toolStripComboBoxRedirect.Text;

                AMI_ClientInstance.ChannelRedirect(item.Name, "default", _extension, "1");
                this.contextMenuStripChannels.Close();
            }
        }
        /// <summary>
        /// Fills the queue combo; the second argument is false here, as in the other
        /// QueuesBuildList call.
        /// </summary>
        private void toolStripMenuItemRedirectQueue_DropDownOpening(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                AMI_ClientInstance.QueuesBuildList(toolStripComboBoxQueueList.Items, false);
                this.toolStripComboBoxQueueList.Text = "";
            }
        }
        /// <summary>
        /// The combo text is split on '-' and only the first part is sent as the queue. For
        /// example, "600-Sales" sends "600" with context "queues".
        /// </summary>
        private void toolStripComboBoxQueueList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                string _queue = (string)toolStripComboBoxQueueList.SelectedItem;

                if (_queue != null)
                {
                    ListViewItem item = listView.SelectedItems[0];
                    string[] _queue_number;
                    _queue_number = toolStripComboBoxQueueList.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    AMI_ClientInstance.ChannelRedirect(item.Name, "queues", _queue_number[0], "1");
                    this.contextMenuStripChannels.Close();
                }
            }
        }
        private void toolStripMenuItemRedirectConference_DropDownOpening(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                AMI_ClientInstance.ConferencesBuildList(toolStripComboBoxConferencesList.Items);
                toolStripComboBoxConferencesList.Text = "";
            }
        }
        /// <summary>
        /// The first '-'-separated part of the conference text is used, with context "conferences".
        /// </summary>
        private void toolStripComboBoxConferencesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0 && toolStripComboBoxConferencesList.SelectedItem != null)
            {
                ListViewItem item = listView.SelectedItems[0];
                string[] _conference;
                _conference = toolStripComboBoxConferencesList.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                AMI_ClientInstance.ChannelRedirect(item.Name, "conferences", _conference[0], "1");
                this.contextMenuStripChannels.Close();
            }
        }
        private void toolStripMenuItemRedirectApplication_DropDownOpening(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                AMI_ClientInstance.ApplicationsBuildList(toolStripComboBoxApplicationsList.Items);
                this.toolStripComboBoxApplicationsList.Text = "";
            }
        }
        /// <summary>
        /// The first '-'-separated part of the application text is used, with context
        /// "applications".
        /// </summary>
        private void toolStripComboBoxApplicationsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0 && toolStripComboBoxApplicationsList.SelectedItem != null)
            {
                ListViewItem item = listView.SelectedItems[0];
                string[] _appl;
                _appl = toolStripComboBoxApplicationsList.Text.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                AMI_ClientInstance.ChannelRedirect(item.Name, "applications", _appl[0], "1");
                this.contextMenuStripChannels.Close();
            }
        }
        /// <summary>
        /// The toolbar accepts rows tagged as AstChannel or AstCall, so rows dragged from another
        /// list that uses the same ObjectType tags can be dropped here too.
        /// </summary>
        private void toolStrip1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
            {
                ListViewItem drag_item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                if ((ObjectType)drag_item.SubItems[0].Tag == ObjectType.AstChannel || (ObjectType)drag_item.SubItems[0].Tag == ObjectType.AstCall)
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// The mouse position is converted to listView client coordinates, and only its X is
        /// compared with each button's Bounds. In the designer layout the toolbar and listView both
        /// start at X 0, so the two X values line up. The strict comparisons mean a drop exactly on
        /// a button edge matches nothing.
        /// </summary>
        private void toolStrip1_DragDrop(object sender, DragEventArgs e)
        {
            ListViewItem active_item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
            Point __pt = this.listView.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            if (AMI_ClientInstance != null && active_item != null)
            {
                _drop_dest = "";
                _drop_src_item = active_item;
                if (__pt.X > this.toolStripButtonQueues.Bounds.X && __pt.X < (this.toolStripButtonQueues.Bounds.X + this.toolStripButtonQueues.Bounds.Width))
                {
                    // With two or more queues, the user picks one from the combo. With exactly
                    // one, the call is redirected at once. With none, the drop does nothing.
                    if (AMI_ClientInstance.AstQueuesList.Count > 1)
                    {
                        AMI_ClientInstance.QueuesBuildList(toolStripComboBoxDropList.Items, false);
                        toolStripComboBoxDropList.Text = "";
                        toolStripLabelListSelect.Text = "Select Queue: ";
                        _drop_dest = "Queues";
                    }
                    else if (AMI_ClientInstance.AstQueuesList.Count > 0)
                    {
                        AMI_ClientInstance.ChannelRedirect(active_item.Name, "queues", AMI_ClientInstance.AstQueuesList[0].Queue, "1");

                    }
                }
                else if (__pt.X > this.toolStripButtonExtensions.Bounds.X && __pt.X < (this.toolStripButtonExtensions.Bounds.X + this.toolStripButtonExtensions.Bounds.Width))
                {
                    AMI_ClientInstance.ExtensionsBuildList(toolStripComboBoxDropList.Items, active_item.Name, false);
                    toolStripComboBoxDropList.Text = "";
                    toolStripLabelListSelect.Text = "Select Extension: ";
                    _drop_dest = "Extensions";
                }
                else if (__pt.X > this.toolStripButtonConferences.Bounds.X && __pt.X < (this.toolStripButtonConferences.Bounds.X + this.toolStripButtonConferences.Bounds.Width))
                {
                    AMI_ClientInstance.ConferencesBuildList(toolStripComboBoxDropList.Items);
                    toolStripComboBoxDropList.Text = "";
                    toolStripLabelListSelect.Text = "Select AstConference: ";
                    _drop_dest = "Conferences";
                }
                else if (__pt.X > this.toolStripButtonApplications.Bounds.X && __pt.X < (this.toolStripButtonApplications.Bounds.X + this.toolStripButtonApplications.Bounds.Width))
                {
                    AMI_ClientInstance.ApplicationsBuildList(toolStripComboBoxDropList.Items);
                    toolStripComboBoxDropList.Text = "";
                    toolStripLabelListSelect.Text = "Select App.: ";
                    _drop_dest = "Applications";
                }
                else if (__pt.X > this.toolStripButtonPark.Bounds.X && __pt.X < (this.toolStripButtonPark.Bounds.X + this.toolStripButtonPark.Bounds.Width))
                {
                    AMI_ClientInstance.ChannelsBuildList(toolStripComboBoxDropList.Items, active_item.Name);
                    toolStripComboBoxDropList.Text = "";
                    toolStripLabelListSelect.Text = "Select Callback Chan.: ";
                    _drop_dest = "Park";
                }
                else if (__pt.X > this.toolStripButtonHangup.Bounds.X && __pt.X < (this.toolStripButtonHangup.Bounds.X + this.toolStripButtonHangup.Bounds.Width))
                {
                    // Hangup acts at once and leaves _drop_dest empty, so the combo is never
                    // shown.
                    AMI_ClientInstance.ChannelHangup(active_item.Name);
                }
                // For the list targets, the combo and the cancel "X" are shown, and the combo is
                // opened and focused so the next pick finishes the drop.
                if (_drop_dest != "")
                {
                    this.toolStripComboBoxDropList.ComboBox.ResetText();
                    this.toolStripComboBoxDropList.Visible = true;
                    this.toolStripLabelCancel.Visible = true;
                    this.toolStripComboBoxDropList.DroppedDown = true;
                    this.toolStripComboBoxDropList.Focus();
                }
            }

        }
        /// <summary>
        /// Finishes a toolbar drop with the chosen entry. The Queues case reads AstQueuesList at
        /// the selected index, so the combo rows must be in the same order as that list.
        /// </summary>
        private void toolStripComboBoxDropQueuesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                int index = this.toolStripComboBoxDropList.SelectedIndex;
                if (index != -1 && _drop_src_item != null && _drop_dest != null)
                {
                    if (_drop_dest == "Queues")
                    {
                        string _queue = AMI_ClientInstance.AstQueuesList[index].Queue;
                        AMI_ClientInstance.ChannelRedirect(_drop_src_item.Name, "queues", _queue, "1");
                    }
                    else if (_drop_dest == "Extensions")
                    {
                        // Extension entries are split on '/' and the first part is the redirect
                        // target.
                        string _extension = this.toolStripComboBoxDropList.Items[this.toolStripComboBoxDropList.SelectedIndex].ToString();
                        string[] parts = _extension.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(_drop_src_item.Name, "default", parts[0], "1");
                    }
                    else if (_drop_dest == "Conferences")
                    {
                        string _conference = this.toolStripComboBoxDropList.Items[this.toolStripComboBoxDropList.SelectedIndex].ToString();
                        string[] parts = _conference.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(_drop_src_item.Name, "conferences", parts[0], "1");
                    }
                    else if (_drop_dest == "Applications")
                    {
                        string _application = this.toolStripComboBoxDropList.Items[this.toolStripComboBoxDropList.SelectedIndex].ToString();
                        string[] parts = _application.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(_drop_src_item.Name, "applications", parts[0], "1");
                    }
                    else if (_drop_dest == "Park")
                    {
                        string _callback_channel = this.toolStripComboBoxDropList.Items[this.toolStripComboBoxDropList.SelectedIndex].ToString();
                        // For Park, the whole entry text is the callback channel, and 300 is
                        // passed as for the context-menu park.
                        AMI_ClientInstance.ChannelParkCall(_drop_src_item.Name, _callback_channel, 300);
                    }
                }
                // The drop state is reset whenever a client exists, even if nothing was selected.
                // This hides the combo and restores the "Drop here: " label.
                _drop_src_item = null;
                _drop_dest = "";
                this.toolStripComboBoxDropList.Visible = false;
                this.toolStripLabelListSelect.Text = "Drop here: ";
                this.toolStripLabelCancel.Visible = false;
            }
        }
        /// <summary>
        /// Escape cancels the pending drop with the same reset as a completed selection.
        /// </summary>
        private void toolStripComboBoxDropList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _drop_src_item = null;
                _drop_dest = "";
                this.toolStripComboBoxDropList.Visible = false;
                this.toolStripLabelListSelect.Text = "Drop here: ";
                this.toolStripLabelCancel.Visible = false;
            }
        }
        /// <summary>
        /// Clicking the red "X" cancels the pending drop in the same way.
        /// </summary>
        private void toolStripLabelCancel_Click(object sender, EventArgs e)
        {
            _drop_src_item = null;
            _drop_dest = "";
            this.toolStripComboBoxDropList.Visible = false;
            this.toolStripLabelListSelect.Text = "Drop here: ";
            this.toolStripLabelCancel.Visible = false;
        }
        /// <summary>
        /// Each layout button's Tag holds a View value as text: "0" LargeIcon, "1" Details, "2"
        /// SmallIcon, "4" Tile. The four Checked lines then leave only the current view's button
        /// checked.
        /// </summary>
        private void toolStripButtonLayout_Click(object sender, EventArgs e)
        {
            ToolStripButton item = (ToolStripButton)sender;
            this.AlistView.View = (View)Convert.ToInt32(item.Tag);
            this.toolStripButtonDetails.Checked = this.AlistView.View == View.Details;
            this.toolStripButtonTile.Checked = this.AlistView.View == View.Tile;
            this.toolStripButtonLargeIcons.Checked = this.AlistView.View == View.LargeIcon;
            this.toolStripButtonSmallIcons.Checked = this.AlistView.View == View.SmallIcon;

        }
        /// <summary>
        /// This only asks the client to refresh its channels; the method itself does not change any
        /// row.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                AMI_ClientInstance.ChannelsRefresh();
            }
        }
        #endregion

        #region Designer generates here dont change

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu and both image lists, so disposing it releases them
            // together.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListViewChannels));
            this.contextMenuStripChannels = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxTimeout = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItemDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.hangupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redirectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRedirectExtension = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxRedirect = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemRedirectQueue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxQueueList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemRedirectConference = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxConferencesList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemRedirectApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxApplicationsList = new System.Windows.Forms.ToolStripComboBox();
            this.parkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxChannelsList = new System.Windows.Forms.ToolStripComboBox();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView = new System.Windows.Forms.ListView();
            this.ChannelID = new System.Windows.Forms.ColumnHeader();
            this.State = new System.Windows.Forms.ColumnHeader();
            this.CallerID = new System.Windows.Forms.ColumnHeader();
            this.CallerName = new System.Windows.Forms.ColumnHeader();
            this.UniqueID = new System.Windows.Forms.ColumnHeader();
            this.LinkToUniqueID = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLargeIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSmallIcons = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShow = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.outboundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelListSelect = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxDropList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelCancel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExtensions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonQueues = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonConferences = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonApplications = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPark = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHangup = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStripChannels.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripChannels
            // 
            this.contextMenuStripChannels.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItemDetails,
            this.hangupToolStripMenuItem,
            this.redirectToolStripMenuItem,
            this.parkToolStripMenuItem});
            this.contextMenuStripChannels.Name = "contextMenuStripQueue";
            this.contextMenuStripChannels.ShowImageMargin = false;
            this.contextMenuStripChannels.Size = new System.Drawing.Size(144, 114);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxTimeout});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem1.Text = "Absolute Timeout";
            // 
            // toolStripTextBoxTimeout
            // 
            this.toolStripTextBoxTimeout.Name = "toolStripTextBoxTimeout";
            this.toolStripTextBoxTimeout.Size = new System.Drawing.Size(100, 21);
            this.toolStripTextBoxTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBoxTimeout_KeyDown);
            // 
            // toolStripMenuItemDetails
            // 
            this.toolStripMenuItemDetails.Name = "toolStripMenuItemDetails";
            this.toolStripMenuItemDetails.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemDetails.Text = "Details";
            this.toolStripMenuItemDetails.Click += new System.EventHandler(this.toolStripMenuItemDetails_Click);
            // 
            // hangupToolStripMenuItem
            // 
            this.hangupToolStripMenuItem.Name = "hangupToolStripMenuItem";
            this.hangupToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.hangupToolStripMenuItem.Text = "Hangup";
            this.hangupToolStripMenuItem.Click += new System.EventHandler(this.hangupToolStripMenuItem_Click);
            // 
            // redirectToolStripMenuItem
            // 
            this.redirectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRedirectExtension,
            this.toolStripMenuItemRedirectQueue,
            this.toolStripMenuItemRedirectConference,
            this.toolStripMenuItemRedirectApplication});
            this.redirectToolStripMenuItem.Name = "redirectToolStripMenuItem";
            this.redirectToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.redirectToolStripMenuItem.Text = "Redirect";
            this.redirectToolStripMenuItem.DropDownOpening += new System.EventHandler(this.redirectToolStripMenuItem_DropDownOpening);
            // 
            // toolStripMenuItemRedirectExtension
            // 
            this.toolStripMenuItemRedirectExtension.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxRedirect});
            this.toolStripMenuItemRedirectExtension.Name = "toolStripMenuItemRedirectExtension";
            this.toolStripMenuItemRedirectExtension.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItemRedirectExtension.Text = "Extension";
            this.toolStripMenuItemRedirectExtension.DropDownOpening += new System.EventHandler(this.redirectToolStripMenuItem_DropDownOpening);
            // 
            // toolStripComboBoxRedirect
            // 
            this.toolStripComboBoxRedirect.Name = "toolStripComboBoxRedirect";
            this.toolStripComboBoxRedirect.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxRedirect.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxRedirect_SelectedIndexChanged);
            this.toolStripComboBoxRedirect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxRedirect_KeyDown);
            // 
            // toolStripMenuItemRedirectQueue
            // 
            this.toolStripMenuItemRedirectQueue.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxQueueList});
            this.toolStripMenuItemRedirectQueue.Name = "toolStripMenuItemRedirectQueue";
            this.toolStripMenuItemRedirectQueue.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItemRedirectQueue.Text = "Queue";
            this.toolStripMenuItemRedirectQueue.DropDownOpening += new System.EventHandler(this.toolStripMenuItemRedirectQueue_DropDownOpening);
            // 
            // toolStripComboBoxQueueList
            // 
            this.toolStripComboBoxQueueList.Name = "toolStripComboBoxQueueList";
            this.toolStripComboBoxQueueList.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxQueueList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxQueueList_SelectedIndexChanged);
            // 
            // toolStripMenuItemRedirectConference
            // 
            this.toolStripMenuItemRedirectConference.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxConferencesList});
            this.toolStripMenuItemRedirectConference.Name = "toolStripMenuItemRedirectConference";
            this.toolStripMenuItemRedirectConference.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItemRedirectConference.Text = "AstConference";
            this.toolStripMenuItemRedirectConference.DropDownOpening += new System.EventHandler(this.toolStripMenuItemRedirectConference_DropDownOpening);
            // 
            // toolStripComboBoxConferencesList
            // 
            this.toolStripComboBoxConferencesList.Name = "toolStripComboBoxConferencesList";
            this.toolStripComboBoxConferencesList.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxConferencesList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxConferencesList_SelectedIndexChanged);
            // 
            // toolStripMenuItemRedirectApplication
            // 
            this.toolStripMenuItemRedirectApplication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxApplicationsList});
            this.toolStripMenuItemRedirectApplication.Name = "toolStripMenuItemRedirectApplication";
            this.toolStripMenuItemRedirectApplication.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItemRedirectApplication.Text = "Application";
            this.toolStripMenuItemRedirectApplication.DropDownOpening += new System.EventHandler(this.toolStripMenuItemRedirectApplication_DropDownOpening);
            // 
            // toolStripComboBoxApplicationsList
            // 
            this.toolStripComboBoxApplicationsList.Name = "toolStripComboBoxApplicationsList";
            this.toolStripComboBoxApplicationsList.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxApplicationsList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxApplicationsList_SelectedIndexChanged);
            // 
            // parkToolStripMenuItem
            // 
            this.parkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxChannelsList});
            this.parkToolStripMenuItem.Name = "parkToolStripMenuItem";
            this.parkToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.parkToolStripMenuItem.Text = "Park";
            this.parkToolStripMenuItem.DropDownOpening += new System.EventHandler(this.parkToolStripMenuItem_DropDownOpening);
            // 
            // toolStripComboBoxChannelsList
            // 
            this.toolStripComboBoxChannelsList.Name = "toolStripComboBoxChannelsList";
            this.toolStripComboBoxChannelsList.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBoxChannelsList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxChannelsList_SelectedIndexChanged);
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
            // panel2
            // 
            this.panel2.Controls.Add(this.listView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(951, 140);
            this.panel2.TabIndex = 3;
            // 
            // listView
            // 
            this.listView.AllowDrop = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChannelID,
            this.State,
            this.CallerID,
            this.CallerName,
            this.UniqueID,
            this.LinkToUniqueID});
            this.listView.ContextMenuStrip = this.contextMenuStripChannels;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView.FullRowSelect = true;
            this.listView.LargeImageList = this.imageListLarge;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.Size = new System.Drawing.Size(951, 140);
            this.listView.SmallImageList = this.imageListSmall;
            this.listView.TabIndex = 1;
            this.listView.TileSize = new System.Drawing.Size(150, 120);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
            this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
            this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
            this.listView.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // ChannelID
            // 
            this.ChannelID.Text = "Channel ID";
            this.ChannelID.Width = 128;
            // 
            // State
            // 
            this.State.Name = "State";
            this.State.Text = "State";
            this.State.Width = 64;
            // 
            // CallerID
            // 
            this.CallerID.Name = "CallerID";
            this.CallerID.Text = "CallerID";
            this.CallerID.Width = 128;
            // 
            // CallerName
            // 
            this.CallerName.Name = "CallerName";
            this.CallerName.Text = "CallerName";
            this.CallerName.Width = 128;
            // 
            // UniqueID
            // 
            this.UniqueID.Name = "UniqueID";
            this.UniqueID.Text = "UniqueID";
            this.UniqueID.Width = 96;
            // 
            // LinkToUniqueID
            // 
            this.LinkToUniqueID.Name = "LinkToUniqueID";
            this.LinkToUniqueID.Text = "LinkToUniqueID";
            this.LinkToUniqueID.Width = 96;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(951, 24);
            this.panel1.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowDrop = true;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.toolStripButtonDetails,
            this.toolStripButtonTile,
            this.toolStripButtonLargeIcons,
            this.toolStripButtonSmallIcons,
            this.toolStripSeparator8,
            this.toolStripButtonRefresh,
            this.toolStripSeparator9,
            this.toolStripButtonShow,
            this.toolStripSeparator2,
            this.toolStripLabelListSelect,
            this.toolStripComboBoxDropList,
            this.toolStripLabelCancel,
            this.toolStripSeparator7,
            this.toolStripButtonExtensions,
            this.toolStripSeparator6,
            this.toolStripButtonQueues,
            this.toolStripSeparator4,
            this.toolStripButtonConferences,
            this.toolStripSeparator5,
            this.toolStripButtonApplications,
            this.toolStripSeparator3,
            this.toolStripButtonPark,
            this.toolStripSeparator10,
            this.toolStripButtonHangup});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(951, 24);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DragDrop += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragDrop);
            this.toolStrip1.DragOver += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragOver);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(67, 21);
            this.toolStripLabel1.Text = "Channels";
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
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::AMIgo.Properties.Resources.refresh;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 21);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.ToolTipText = "Refresh active channels";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonShow
            // 
            this.toolStripButtonShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.outboundToolStripMenuItem,
            this.internalToolStripMenuItem});
            this.toolStripButtonShow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonShow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShow.Image")));
            this.toolStripButtonShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShow.Name = "toolStripButtonShow";
            this.toolStripButtonShow.Size = new System.Drawing.Size(52, 21);
            this.toolStripButtonShow.Text = "Show";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem2.Enabled = false;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(138, 22);
            this.toolStripMenuItem2.Text = "Inbound";
            // 
            // outboundToolStripMenuItem
            // 
            this.outboundToolStripMenuItem.CheckOnClick = true;
            this.outboundToolStripMenuItem.Name = "outboundToolStripMenuItem";
            this.outboundToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.outboundToolStripMenuItem.Text = "Outbound";
            this.outboundToolStripMenuItem.Click += new System.EventHandler(this.outboundToolStripMenuItem_Click_1);
            // 
            // internalToolStripMenuItem
            // 
            this.internalToolStripMenuItem.CheckOnClick = true;
            this.internalToolStripMenuItem.Name = "internalToolStripMenuItem";
            this.internalToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.internalToolStripMenuItem.Text = "Internal";
            this.internalToolStripMenuItem.Click += new System.EventHandler(this.internalToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripLabelListSelect
            // 
            this.toolStripLabelListSelect.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelListSelect.Name = "toolStripLabelListSelect";
            this.toolStripLabelListSelect.Size = new System.Drawing.Size(79, 21);
            this.toolStripLabelListSelect.Text = "Drop here: ";
            // 
            // toolStripComboBoxDropList
            // 
            this.toolStripComboBoxDropList.DropDownWidth = 128;
            this.toolStripComboBoxDropList.Name = "toolStripComboBoxDropList";
            this.toolStripComboBoxDropList.Size = new System.Drawing.Size(120, 24);
            this.toolStripComboBoxDropList.ToolTipText = "Select the item.";
            this.toolStripComboBoxDropList.Visible = false;
            this.toolStripComboBoxDropList.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxDropQueuesList_SelectedIndexChanged);
            this.toolStripComboBoxDropList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxDropList_KeyDown);
            // 
            // toolStripLabelCancel
            // 
            this.toolStripLabelCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelCancel.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabelCancel.Name = "toolStripLabelCancel";
            this.toolStripLabelCancel.Size = new System.Drawing.Size(17, 21);
            this.toolStripLabelCancel.Text = "X";
            this.toolStripLabelCancel.ToolTipText = "Click to cancel";
            this.toolStripLabelCancel.Visible = false;
            this.toolStripLabelCancel.Click += new System.EventHandler(this.toolStripLabelCancel_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonExtensions
            // 
            this.toolStripButtonExtensions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonExtensions.Image = global::AMIgo.Properties.Resources.Ext_16_1;
            this.toolStripButtonExtensions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExtensions.Name = "toolStripButtonExtensions";
            this.toolStripButtonExtensions.Size = new System.Drawing.Size(58, 21);
            this.toolStripButtonExtensions.Text = "Exts.";
            this.toolStripButtonExtensions.ToolTipText = "Drop here to Transfer to an Extension";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonQueues
            // 
            this.toolStripButtonQueues.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonQueues.Image = global::AMIgo.Properties.Resources.QueueS;
            this.toolStripButtonQueues.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQueues.Name = "toolStripButtonQueues";
            this.toolStripButtonQueues.Size = new System.Drawing.Size(76, 21);
            this.toolStripButtonQueues.Text = "Queues";
            this.toolStripButtonQueues.ToolTipText = "Drop here to Transfer to a Queue";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonConferences
            // 
            this.toolStripButtonConferences.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonConferences.Image = global::AMIgo.Properties.Resources.CONF_16;
            this.toolStripButtonConferences.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConferences.Name = "toolStripButtonConferences";
            this.toolStripButtonConferences.Size = new System.Drawing.Size(67, 21);
            this.toolStripButtonConferences.Text = "Confs.";
            this.toolStripButtonConferences.ToolTipText = "Drop here to Transfer to a AstConference.";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonApplications
            // 
            this.toolStripButtonApplications.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonApplications.Image = global::AMIgo.Properties.Resources.APPLIC;
            this.toolStripButtonApplications.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonApplications.Name = "toolStripButtonApplications";
            this.toolStripButtonApplications.Size = new System.Drawing.Size(63, 21);
            this.toolStripButtonApplications.Text = "Apps.";
            this.toolStripButtonApplications.ToolTipText = "Drop here to Transfer to an Application.";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonPark
            // 
            this.toolStripButtonPark.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonPark.Image = global::AMIgo.Properties.Resources.PARK;
            this.toolStripButtonPark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPark.Name = "toolStripButtonPark";
            this.toolStripButtonPark.Size = new System.Drawing.Size(57, 21);
            this.toolStripButtonPark.Text = "Park";
            this.toolStripButtonPark.ToolTipText = "Drop here to Transfer to Park the active channel.";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonHangup
            // 
            this.toolStripButtonHangup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonHangup.Image = global::AMIgo.Properties.Resources.Hangup;
            this.toolStripButtonHangup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHangup.Name = "toolStripButtonHangup";
            this.toolStripButtonHangup.Size = new System.Drawing.Size(77, 21);
            this.toolStripButtonHangup.Text = "Hangup";
            this.toolStripButtonHangup.ToolTipText = "Drop here to Hangup the active channel\r\n";
            // 
            // ListViewChannels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ListViewChannels";
            this.Size = new System.Drawing.Size(951, 164);
            this.Load += new System.EventHandler(this.ListViewChannels_Load);
            this.contextMenuStripChannels.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// This is the control that AlistView also points to once the constructors have run.
        /// </summary>
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader ChannelID;
        private System.Windows.Forms.ColumnHeader State;
        private System.Windows.Forms.ColumnHeader UniqueID;
        private System.Windows.Forms.ColumnHeader CallerID;
        private System.Windows.Forms.ColumnHeader CallerName;
        private System.Windows.Forms.ColumnHeader LinkToUniqueID;
        /// <summary>
        /// LargeImages and SmallImages fall back to these two lists when they are set to null.
        /// </summary>
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChannels;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDetails;
        private System.Windows.Forms.ToolStripMenuItem hangupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redirectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parkToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxChannelsList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxTimeout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedirectExtension;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedirectQueue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedirectConference;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedirectApplication;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRedirect;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxQueueList;
        private System.Windows.Forms.ToolStripButton toolStripButtonQueues;
        private System.Windows.Forms.ToolStripButton toolStripButtonExtensions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonConferences;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonApplications;
        /// <summary>
        /// This combo is hidden until a toolbar drop needs a choice. Its SelectedIndexChanged
        /// handler finishes the pending drop.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxDropList;
        private System.Windows.Forms.ToolStripLabel toolStripLabelListSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStripLabelCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonPark;
        private System.Windows.Forms.ToolStripButton toolStripButtonHangup;
        private System.Windows.Forms.ToolStripButton toolStripButtonDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonTile;
        private System.Windows.Forms.ToolStripButton toolStripButtonLargeIcons;
        private System.Windows.Forms.ToolStripButton toolStripButtonSmallIcons;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxConferencesList;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxApplicationsList;
        /// <summary>
        /// These two groups are created in SetupGroups rather than in InitializeComponent, and they
        /// split active channels from parked ones.
        /// </summary>
        private System.Windows.Forms.ListViewGroup listViewGroup1;
        private System.Windows.Forms.ListViewGroup listViewGroup2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonShow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// This menu item and the Internal one below keep their check marks in step with the two
        /// filter properties.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem outboundToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internalToolStripMenuItem;

    }
}
