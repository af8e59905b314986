/*
 * Mirrors the AMI client's AstCallsList into two side-by-side list views. listViewFrom gets one
 * row per call built from Channel1, CallerID1, CallerName1 and UniqueID1, and listViewTo gets the
 * matching row built from the second set of fields. ListChangedEventHandler receives change events
 * whose indexes point into AstCallsList and dispatches them to AddObject, UpdateObject,
 * RemoveObject or ClearAll. It then renumbers each row's Tag to its call's current list index,
 * because RemoveObject and UpdateObject find rows by that Tag. Inbound calls are always listed,
 * while outbound and internal calls are listed only when their flags are on, and toggling a flag
 * from the menu rebuilds both views through RefreshDisplay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    [ToolboxBitmap(typeof(ListViewCalls), "Resources.Control_ListView.bmp")]
    public partial class ListViewCalls : AMIgoControl
    {
        /// <summary>
        /// Backing fields for the two filter flags; the property setters also copy the value onto
        /// the matching menu check mark so the two never disagree.
        /// </summary>
        private bool _show_outbound_calls;
        private bool _show_internal_calls;
        public bool ShowAgentsChannels { get; set; }
        /// <summary>
        /// Setting this in code only changes the flag and the check mark; rows already shown stay
        /// until RefreshDisplay runs, which only the menu click handlers call here.
        /// </summary>
        public bool ShowOutboundCalls
        {
            get
            {
                return _show_outbound_calls;
            }
            set
            {
                _show_outbound_calls = value;
                outboundToolStripMenuItem.Checked = _show_outbound_calls;
            }
        }
        public bool ShowInternalCalls
        {
            get
            {
                return _show_internal_calls;
            }
            set
            {
                _show_internal_calls = value;
                internalToolStripMenuItem.Checked = _show_internal_calls;
            }
        }
        /// <summary>
        /// These colours are copied onto rows when AddObject creates them, so changing them later
        /// has no effect on existing rows until the display is rebuilt.
        /// </summary>
        public System.Drawing.Color InboundBackColor { get; set; }
        public System.Drawing.Color InboundForeColor { get; set; }
        public System.Drawing.Color OutboundBackColor { get; set; }
        public System.Drawing.Color OutboundForeColor { get; set; }
        public System.Drawing.Color InternalBackColor { get; set; }
        public System.Drawing.Color InternalForeColor { get; set; }
        /// <summary>
        /// The getter reads listViewFrom only; the setter keeps both lists in the same view.
        /// </summary>
        public View View
        {
            get
            {
                return listViewFrom.View;
            }
            set
            {
                listViewFrom.View = value;
                listViewTo.View = value;
            }
        }
        public System.Drawing.Color ListViewBackColor
        {
            get
            {
                return listViewFrom.BackColor;
            }
            set
            {
                listViewFrom.BackColor = value;
                listViewTo.BackColor = value;
            }
        }
        public System.Drawing.Color ListViewForeColor
        {
            get
            {
                return listViewFrom.ForeColor;
            }
            set
            {
                listViewFrom.ForeColor = value;
                listViewTo.ForeColor = value;
            }
        }
        public System.Drawing.Font ListViewFont
        {
            get
            {
                return listViewFrom.Font;
            }
            set
            {
                listViewFrom.Font = value;
                listViewTo.Font = value;
            }
        }
        /// <summary>
        /// Passing null restores the built-in imageListLarge, so both lists always keep an image
        /// list; the getter reports listViewFrom's.
        /// </summary>
        public ImageList LargeImages
        {
            get
            {
                return listViewFrom.LargeImageList;
            }
            set
            {
                if ((value != null))
                {
                    listViewFrom.LargeImageList = value;
                    listViewTo.LargeImageList = value;
                }
                else
                {
                    listViewFrom.LargeImageList = imageListLarge;
                    listViewTo.LargeImageList = imageListLarge;
                }
            }
        }
        /// <summary>
        /// Same null fallback as LargeImages, using the built-in imageListSmall.
        /// </summary>
        public ImageList SmallImages
        {
            get
            {
                return listViewFrom.SmallImageList;
            }
            set
            {
                if ((value != null))
                {
                    listViewFrom.SmallImageList = value;
                    listViewTo.SmallImageList = value;
                }
                else
                {
                    listViewFrom.SmallImageList = imageListSmall;
                    listViewTo.SmallImageList = imageListSmall;
                }
            }
        }
        /// <summary>
        /// Only the back colours get defaults; the fore colours stay at default(Color) unless a
        /// caller sets them.
        /// </summary>
        public ListViewCalls()
        {
            InboundBackColor = Color.MistyRose;
            OutboundBackColor = Color.LightGoldenrodYellow;
            InternalBackColor = Color.LightGray;

            InitializeComponent();
        }
        public void ClearObjects()
        {
            listViewFrom.Items.Clear();
            listViewTo.Items.Clear();
        }
        /// <summary>
        /// For ItemAdded and ItemChanged the call is read from AstCallsList at NewIndex, so the
        /// list must already hold the change when this runs; ItemDeleted only needs the index
        /// because rows are found by Tag.
        /// </summary>
        public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
        {
            ListChangedType ctype = ev.ListChangedType;
            int ChangedIndex = ev.NewIndex;
            int OldIndex = ev.OldIndex;

            if ((ctype == ListChangedType.ItemAdded))
            {
                AddObject(AMI_ClientInstance.AstCallsList[ChangedIndex], ChangedIndex);
            }
            else if ((ctype == ListChangedType.ItemChanged))
            {
                // UPDATE THE OBJECT IN QUESTION
                UpdateObject(AMI_ClientInstance.AstCallsList[ChangedIndex], ChangedIndex);
            }
            else if ((ctype == ListChangedType.ItemDeleted))
            {
                RemoveObject(ChangedIndex);
            }
            else if ((ctype == ListChangedType.Reset))
            {
                ClearAll();
            }

            // Update Tagged Indexes
            for (int i = 0; i < AMI_ClientInstance.AstCallsList.Count; i++)
            {
                // After a deletion the calls behind it move down one index, so stale Tags are
                // corrected here by finding each row by its Name, which holds the channel.
                // Example: calls at 0, 1, 2; index 1 is deleted; the old call 2 is now at 1, its
                // row is found by Channel1 and retagged 1, so a later RemoveObject(1) reaches it.
                int idx = listViewFrom.Items.IndexOfKey(AMI_ClientInstance.AstCallsList[i].Channel1);
                if ((idx != -1))
                {
                    if ((int)listViewFrom.Items[idx].Tag != i)
                    {
                        listViewFrom.Items[idx].Tag = i;
                    }
                }
            }
            // Same renumbering for the To list, keyed on Channel2.
            for (int i = 0; i < AMI_ClientInstance.AstCallsList.Count; i++)
            {
                int idx = listViewTo.Items.IndexOfKey(AMI_ClientInstance.AstCallsList[i].Channel2);
                if ((idx != -1))
                {
                    if ((int)listViewTo.Items[idx].Tag != i)
                    {
                        listViewTo.Items[idx].Tag = i;
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan that returns the position of the first row whose Tag unboxes to TagKey, or
        /// -1 when none matches; every row must carry an int Tag or the cast throws.
        /// </summary>
        private int GetItemIndexByTagKey(ListView List, int TagKey)
        {
            int i;
            int ret = -1;
            for (i = 0; i < List.Items.Count; i++)
            {
                if ((int)(List.Items[i].Tag) == TagKey)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Linear scan that returns the position of the first row whose Name equals ChannelID, or
        /// -1.
        /// </summary>
        private int GetItemIndexByChannelID(ListView List, string ChannelID)
        {
            int i;
            int ret = -1;
            for (i = 0; i < List.Items.Count; i++)
            {
                if (List.Items[i].Name == ChannelID)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Both items are built and coloured even when one side ends up hidden, and a call whose
        /// type fails the filter adds no row at all.
        /// </summary>
        private void AddObject(AstCall Obj, int NewItemIndex)
        {
            if (Obj.CallType == CallType.Inbound || ((Obj.CallType == CallType.Outbound && ShowOutboundCalls) || (Obj.CallType == CallType.Internal && ShowInternalCalls)))
            {
                ListViewItem item1 = new ListViewItem();
                ListViewItem item2 = new ListViewItem();
                if (Obj.CallType == CallType.Inbound)
                {
                    item1.BackColor = InboundBackColor;
                    item2.BackColor = InboundBackColor;
                    item1.ForeColor = InboundForeColor;
                    item2.ForeColor = InboundForeColor;
                }
                else if (Obj.CallType == CallType.Outbound)
                {
                    item1.BackColor = OutboundBackColor;
                    item2.BackColor = OutboundBackColor;
                    item1.ForeColor = OutboundForeColor;
                    item2.ForeColor = OutboundForeColor;
                }
                else if (Obj.CallType == CallType.Internal)
                {
                    item1.BackColor = InternalBackColor;
                    item2.BackColor = InternalBackColor;
                    item1.ForeColor = InternalForeColor;
                    item2.ForeColor = InternalForeColor;
                }
                // Each side is filtered on its own: a channel containing "Local" in any letter
                // case is left out unless ShowAgentsChannels is set, so a call can appear in only
                // one of the two lists.
                if ((ShowAgentsChannels || Obj.Channel1.IndexOf("Local", StringComparison.CurrentCultureIgnoreCase) == -1))
                {
                    item1.Tag = NewItemIndex;
                    // Name carries the channel for the IndexOfKey lookups in
                    // ListChangedEventHandler, and Tag carries the list index for the Tag lookups.
                    item1.Name = Obj.Channel1;
                    item1.Text = Obj.CallerID1;
                    item1.SubItems.Add(Obj.CallerName1);
                    item1.SubItems.Add(Obj.Channel1);

                    // SubItems[0] is the row's own text cell; the cells end up as caller ID, name,
                    // channel and unique id, the positions UpdateObject writes to by number.
                    item1.SubItems[0].Tag = ObjectType.AstCall;
                    item1.SubItems.Add(Obj.UniqueID1);
                    item1.ImageIndex = 0;
                    listViewFrom.Items.Add(item1);
                }
                if ((ShowAgentsChannels || Obj.Channel2.IndexOf("Local", StringComparison.CurrentCultureIgnoreCase) == -1))
                {
                    item2.Tag = NewItemIndex;
                    item2.Name = Obj.Channel2;

                    item2.Text = Obj.CallerID2;
                    item2.SubItems.Add(Obj.CallerName2);
                    item2.SubItems.Add(Obj.Channel2);

                    item2.SubItems[0].Tag = ObjectType.AstCall;
                    item2.SubItems.Add(Obj.UniqueID2);
                    item2.ImageIndex = 0;
                    listViewTo.Items.Add(item2);
                }
            }
        }
        /// <summary>
        /// Removes at most one row from each list, the first whose Tag equals ObjIndex; a side that
        /// was never shown is simply skipped.
        /// </summary>
        private void RemoveObject(int ObjIndex)
        {
            int idx;

            idx = GetItemIndexByTagKey(listViewFrom, ObjIndex);
            if ((idx != -1))
            {
                listViewFrom.Items.Remove(listViewFrom.Items[idx]);
            }

            idx = GetItemIndexByTagKey(listViewTo, ObjIndex);
            if ((idx != -1))
            {
                listViewTo.Items.Remove(listViewTo.Items[idx]);
            }
        }
        /// <summary>
        /// Only rewrites rows that already exist: a call that was hidden when added is not inserted
        /// here, colours are not reapplied, and if the call now fails the type filter its existing
        /// rows are left unchanged.
        /// </summary>
        private void UpdateObject(AstCall Obj, int ObjIndex)
        {
            if (Obj.CallType == CallType.Inbound || ((Obj.CallType == CallType.Outbound && ShowOutboundCalls) || (Obj.CallType == CallType.Internal && ShowInternalCalls)))
            {
                int idx;

                idx = GetItemIndexByTagKey(listViewFrom, ObjIndex);
                if ((idx != -1))
                {
                    listViewFrom.Items[idx].Name = Obj.Channel1;
                    listViewFrom.Items[idx].Text = Obj.CallerID1;
                    listViewFrom.Items[idx].SubItems[1].Text = Obj.CallerName1;
                    listViewFrom.Items[idx].SubItems[2].Text = Obj.Channel1;
                    listViewFrom.Items[idx].SubItems[3].Text = Obj.UniqueID1;
                    listViewFrom.Items[idx].Tag = ObjIndex;
                }
                idx = GetItemIndexByTagKey(listViewTo, ObjIndex);
                if ((idx != -1))
                {
                    listViewTo.Items[idx].Name = Obj.Channel2;
                    listViewTo.Items[idx].Text = Obj.CallerID2;
                    listViewTo.Items[idx].SubItems[1].Text = Obj.CallerName2;
                    listViewTo.Items[idx].SubItems[2].Text = Obj.Channel2;
                    listViewTo.Items[idx].SubItems[3].Text = Obj.UniqueID2;
                    listViewTo.Items[idx].Tag = ObjIndex;
                }
            }
        }
        private void ClearAll()
        {
            listViewFrom.Items.Clear();
            listViewTo.Items.Clear();
        }
        /// <summary>
        /// Rebuilds both lists from scratch so every Tag equals its call's index again; with no
        /// client instance the lists are just left empty.
        /// </summary>
        public void RefreshDisplay()
        {
            ClearAll();
            for (int i = 0; AMI_ClientInstance != null && i < AMI_ClientInstance.AstCallsList.Count; i++)
            {
                AddObject(AMI_ClientInstance.AstCallsList[i], i);
            }
        }
        /// <summary>
        /// CheckOnClick toggles Checked before Click is raised, so the menu item already holds the
        /// new state when it is read here.
        /// </summary>
        private void outboundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOutboundCalls = outboundToolStripMenuItem.Checked;
            RefreshDisplay();
        }
        private void internalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowInternalCalls = internalToolStripMenuItem.Checked;
            RefreshDisplay();
        }
        /// <summary>
        /// Builds the tooltip from the non-empty cells, one per line, and stores it on the item,
        /// which the list shows because ShowItemToolTips is on.
        /// </summary>
        private void listViewItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            ToolTip TempToolTip = new ToolTip();
            string tooltip_text = "";
            for (int i = 0; i < e.Item.SubItems.Count; i++)
            {
                if (e.Item.SubItems[i].Text.Length > 0)
                {
                    tooltip_text += e.Item.SubItems[i].Text + "\r\n";
                }
            }
            e.Item.ToolTipText = tooltip_text;
        }
        /// <summary>
        /// The dragged row itself is the drag data, with every effect allowed; what happens with it
        /// is up to the drop target.
        /// </summary>
        private void listViewFrom_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem DragItems = (ListViewItem)e.Item; // Get the items being dragged

            // Do the DragDrop and allow the items to be copied or moved 
            DoDragDrop(DragItems, DragDropEffects.All);

        }
        private void listViewTo_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem DragItems = (ListViewItem)e.Item; // Get the items being dragged

            // Do the DragDrop and allow the items to be copied or moved 
            DoDragDrop(DragItems, DragDropEffects.All);


        }
        /// <summary>
        /// Item Tags are the strings "0", "1", "2" and "4", which convert to LargeIcon, Details,
        /// SmallIcon and Tile. Choosing Tile passes through LargeIcon before Tile, and this path
        /// leaves the toolbar button check marks unchanged.
        /// </summary>
        private void toolStripDropDownButtonLayout_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            if (Convert.ToInt32(e.ClickedItem.Tag) == (int)View.Tile)
            {
                View = View.LargeIcon;
            }
            View = (View)Convert.ToInt32(e.ClickedItem.Tag);
        }
        /// <summary>
        /// Sets both views from the button's Tag, then checks only the button matching the
        /// resulting view, so the four buttons behave as one radio group.
        /// </summary>
        private void toolStripButtonLayout_Click(object sender, EventArgs e)
        {
            ToolStripButton toolStripButton = (ToolStripButton)sender;

            listViewFrom.View = (View)Convert.ToInt32(toolStripButton.Tag);
            listViewTo.View = (View)Convert.ToInt32(toolStripButton.Tag);

            toolStripButtonDetails.Checked = this.listViewFrom.View == View.Details;
            toolStripButtonTile.Checked = this.listViewFrom.View == View.Tile;
            toolStripButtonLargeIcons.Checked = this.listViewFrom.View == View.LargeIcon;
            toolStripButtonSmallIcons.Checked = this.listViewFrom.View == View.SmallIcon;
        }
    }
}
