/*
 * A list view that mirrors the client's SyncList<AstQueueEntry> from its ListChanged events, with
 * the rows grouped by queue. Each row has two keys: its Name is the entry's Uniqueid and its Tag
 * is the entry's index in the list. After every event, all Tags are set again from the Uniqueids,
 * so index shifts caused by deletes are corrected. The context menu's Hangup asks the client to
 * hang up the channel shown in the selected row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// The callers waiting in the queues (AMI_Client's queue entries list), grouped by queue.
    /// </summary>
    [ToolboxBitmap(typeof(ListViewQueueEntries), "Resources.Control_ListView.bmp")]
    public class ListViewQueueEntries : AMIgoListViewControl
    {
        private ListView listView = new ListView();
        private ContextMenuStrip contextMenuStripEntries = new ContextMenuStrip();

        public View View
        {
            get { return listView.View; }
            set { listView.View = value; }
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

        public ListViewQueueEntries()
        {
            InitializeComponent();
            AlistView = listView;
        }

        private void InitializeComponent()
        {
            foreach (string Column in new string[] { "CallerID", "CallerIDName", "Queue", "Position", "Wait", "Channel" })
            {
                listView.Columns.Add(Column, Column, 80);
            }
            contextMenuStripEntries.ShowImageMargin = false;
            contextMenuStripEntries.Items.Add("Hangup", null, new EventHandler(toolStripMenuItemHangup_Click));
            contextMenuStripEntries.Opening += new CancelEventHandler(contextMenuStripEntries_Opening);
            listView.ContextMenuStrip = contextMenuStripEntries;
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.MultiSelect = false;
            listView.View = View.Details;
            ToolStrip toolStrip1 = new ToolStrip(new ToolStripLabel("Queues Entries"));
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(listView);
            Controls.Add(toolStrip1);
            Size = new Size(400, 150);
        }

        public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
        {
            // sender is the client's queue entries list
            SyncList<AstQueueEntry> List = (SyncList<AstQueueEntry>)sender;
            int i = ev.NewIndex;
            if (ev.ListChangedType == ListChangedType.ItemAdded)
                AddObject(List[i], i);
            else if (ev.ListChangedType == ListChangedType.ItemChanged)
                UpdateObject(List[i], i);
            else if (ev.ListChangedType == ListChangedType.ItemDeleted)
                RemoveObject(listView, i);
            else if (ev.ListChangedType == ListChangedType.Reset)
                ClearAll();
            //Resync each item's Tag with its index in the queue entries list
            for (int j = 0; j < List.Count; j++)
            {
                int pos;
                // The item key is the Name, set to Uniqueid in AddObject. Example: entries 0, 1
                // and 2 with 1 removed; the row of the old entry 2 is found by its Uniqueid and
                // gets Tag 1.
                if ((pos = listView.Items.IndexOfKey(List[j].Uniqueid)) != -1)
                    listView.Items[pos].Tag = j;
            }
        }

        string[] GetSubItemsTexts(AstQueueEntry Obj)
        {
            return new string[] { Obj.CallerID, Obj.CallerIDName, Obj.Queue, Obj.Position, Obj.Wait, Obj.Channel };
        }

        ListViewGroup GetGroup(string Queue)
        {
            foreach (ListViewGroup g in listView.Groups)
            {
                if (g.Name == Queue) return g;
            }
            // A group is created the first time its queue appears and is named after the queue, so
            // later calls find it. Emptied groups stay, since ClearAll removes only the items.
            return listView.Groups.Add(Queue, "Queue: " + Queue);
        }

        void AddObject(AstQueueEntry Obj, int NewItemIndex)
        {
            ListViewItem lvi = new ListViewItem(GetSubItemsTexts(Obj));
            lvi.Tag = NewItemIndex;
            lvi.Name = Obj.Uniqueid;
            lvi.Group = GetGroup(Obj.Queue);
            listView.Items.Add(lvi);
        }

        void UpdateObject(AstQueueEntry Obj, int ListIndex)
        {
            int LViewIndex;
            if ((LViewIndex = GetItemIndexByTagKey(listView, ListIndex)) != -1)
            {
                string[] Texts = GetSubItemsTexts(Obj);
                for (int k = 0; k < Texts.Length; k++)
                    listView.Items[LViewIndex].SubItems[k].Text = Texts[k];
                // Moves the row to another group if the entry's queue has changed.
                listView.Items[LViewIndex].Group = GetGroup(Obj.Queue);
            }
        }

        public void ClearAll()
        {
            listView.Items.Clear();
        }

        private void contextMenuStripEntries_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling the opening when no row is selected keeps the menu from showing with
            // nothing to act on.
            e.Cancel = (listView.SelectedItems.Count == 0);
        }

        private void toolStripMenuItemHangup_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                // The channel is read from the row by column name, so the Channel column must stay
                // in the list.
                AMI_ClientInstance.ChannelHangup(GetSubItemTextByColumnName(listView.SelectedItems[0], "Channel"));
            }
        }
    }
}
