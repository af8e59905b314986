/*
 * A list view that mirrors the client's SyncList<AstAgentCall> by handling its ListChanged events.
 * Each row's Tag holds the index of its call in that list, since the events carry only an index,
 * and rows are looked up by that Tag. A call that leaves the list keeps its row with its last
 * texts, so the view keeps a history of calls until a Reset clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// The calls offered to and taken by the agents (AMI_Client's agents calls list).
    /// </summary>
    [ToolboxBitmap(typeof(ListViewAgentsCalls), "Resources.Control_ListView.bmp")]
    public class ListViewAgentsCalls : AMIgoListViewControl
    {
        private ListView listView = new ListView();

        public ListViewAgentsCalls()
        {
            foreach (string Column in new string[] { "Agent", "Queue", "CallerID", "CallerIDName", "ChannelCalling", "HoldTime", "TalkTime" })
            {
                listView.Columns.Add(Column, Column, 80);
            }
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.View = View.Details;
            ToolStrip toolStrip1 = new ToolStrip(new ToolStripLabel("Agents Calls"));
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(listView);
            Controls.Add(toolStrip1);
            Size = new Size(400, 150);
            AlistView = listView;
        }

        public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
        {
            // sender is the client's agents calls list
            SyncList<AstAgentCall> List = (SyncList<AstAgentCall>)sender;
            int i = ev.NewIndex;
            int LViewIndex;
            if (ev.ListChangedType == ListChangedType.ItemAdded)
            {
                ListViewItem lvi = new ListViewItem(GetSubItemsTexts(List[i]));
                // The Tag is the only link between this row and its call: ItemChanged and
                // ItemDeleted events find the row again through it.
                lvi.Tag = i;
                listView.Items.Add(lvi);
            }
            else if (ev.ListChangedType == ListChangedType.ItemChanged && (LViewIndex = GetItemIndexByTagKey(listView, i)) != -1)
            {
                string[] Texts = GetSubItemsTexts(List[i]);
                for (int k = 0; k < Texts.Length; k++)
                    listView.Items[LViewIndex].SubItems[k].Text = Texts[k];
            }
            else if (ev.ListChangedType == ListChangedType.ItemDeleted)
            {
                //A completed call leaves the client's list: its row stays, with its talk time
                if ((LViewIndex = GetItemIndexByTagKey(listView, i)) != -1) listView.Items[LViewIndex].Tag = -1;
                //The calls after the deleted one moved down by one in the list
                foreach (ListViewItem lvi in listView.Items)
                {
                    // Example: rows tagged 0, 1 and 2, and call 1 deleted. Its row got -1 above
                    // and stays at -1, so it is never matched again. The row tagged 2 becomes 1,
                    // the call's new index.
                    if ((int)lvi.Tag > i) lvi.Tag = (int)lvi.Tag - 1;
                }
            }
            else if (ev.ListChangedType == ListChangedType.Reset)
                ClearAll();
        }

        string[] GetSubItemsTexts(AstAgentCall Obj)
        {
            // The order of these texts must match the column order set in the constructor, because
            // ItemChanged copies them into the subitems by position.
            return new string[] { Obj.Agent, Obj.Queue, Obj.CallerID, Obj.CallerIDName, Obj.ChannelCalling, Obj.HoldTime, Obj.TalkTime };
        }

        public void ClearAll()
        {
            listView.Items.Clear();
        }
    }
}
