/*
 * Shows a grid of call targets and turns a ListViewItem dropped on a cell into an AMI_Client
 * Originate or ChannelRedirect request. InitTargetDataGrid fills the columns from the client's
 * lists; while dragging, the grid's DragOver highlights the hovered cell and previews the action;
 * on drop, the column header text and cell text go to SendToTarget, which picks a dialplan context
 * from the header. A second path: dropping an item on the phone number box stores it in SrcItem,
 * and pressing Enter there originates a call to the typed number. SrcItem and the remembered
 * selected cell are shared across these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    public partial class AMIgoDropTarget : Form
    {
        /// <summary>
        /// Last dropped source item. It is set by the grid and phone box drop handlers and read
        /// later by SendToTarget and the Enter key handler, so it stays set after a drop.
        /// </summary>
        ListViewItem SrcItem = null;
        AMI_Client AMI_ClientInstance;
        /// <summary>
        /// Cell highlighted by the last accepted DragOver, kept so it can be deselected when the
        /// cursor moves off a valid cell; both start at 0, which is row 0, column 0.
        /// </summary>
        int _selected_row, _selected_col;

        /// <summary>
        /// Field initializers have run but nothing has assigned the client here, so the check below
        /// finds it null and the grid is left unfilled.
        /// </summary>
        public AMIgoDropTarget()
        {
            InitializeComponent();
            if (AMI_ClientInstance != null)
            {

                this.InitTargetDataGrid();
            }
        }

        /// <summary>
        /// The client must be stored before InitTargetDataGrid runs, because that method reads all
        /// of its target lists.
        /// </summary>
        public AMIgoDropTarget(AMI_Client AMI_ClientInstance)
        {
            InitializeComponent();
            this.AMI_ClientInstance = AMI_ClientInstance;
            this.InitTargetDataGrid();
        }
        private void RefreshTargetDataGrid()
        {
            InitTargetDataGrid();
        }

        /// <summary>
        /// Rebuilds every row from the client's lists. Column 0 gets one row per accepted user
        /// object, appended in order; the other columns write into row i by index and add blank
        /// rows when their list is longer. For example, 3 extensions and 5 queues give 5 rows, with
        /// rows 3 and 4 blank in column 0. Blank cells hold null and are refused as drop targets.
        /// </summary>
        private void InitTargetDataGrid()
        {
            int i;
            int _canvaswidth = 20;

            // Clearing first lets Refresh rebuild from scratch instead of appending to old rows.
            this.dataGridViewDropTargets.Rows.Clear();
            this.dataGridViewDropTargets.SuspendLayout();
            if (AMI_ClientInstance.AstUsersObjectsList != null)
            {
                for (i = 0; i < AMI_ClientInstance.AstUsersObjectsList.Count; i++)
                {
                    // Non-analog entries are listed unless they are of object type "reg" or their
                    // name contains "FXO". The text is "name-(user)", and SendToTarget later keeps
                    // only the part before the first "-".
                    if (AMI_ClientInstance.AstUsersObjectsList[i].ChannelType != "Zap" && AMI_ClientInstance.AstUsersObjectsList[i].ChannelType != "DAHDI" && AMI_ClientInstance.AstUsersObjectsList[i].ObjectType != "reg" && AMI_ClientInstance.AstUsersObjectsList[i].ObjName.IndexOf("FXO") == -1)
                    {
                        this.dataGridViewDropTargets.Rows.Add(AMI_ClientInstance.AstUsersObjectsList[i].ObjName + "-(" + AMI_ClientInstance.AstUsersObjectsList[i].LineUserName + ")");
                        // Any state other than "Idle" shades the cell gray.
                        if (AMI_ClientInstance.AstUsersObjectsList[i].State != "Idle")
                        {
                            dataGridViewDropTargets.Rows[this.dataGridViewDropTargets.Rows.Count-1].Cells[0].Style.BackColor = Color.LightGray;
                        }
                    }
                    else if (AMI_ClientInstance.AstUsersObjectsList[i].ChannelType == "Zap" || AMI_ClientInstance.AstUsersObjectsList[i].ChannelType == "DAHDI")
                    {
                        // Zap or DAHDI channels are listed only when they are FXS; the alias name
                        // is used when it is set and non-empty, otherwise the object name.
                        if (AMI_ClientInstance.AstUsersObjectsList[i].ObjectType == "FXS")
                        {
                            if (AMI_ClientInstance.AstUsersObjectsList[i].ZapAliasName == null || AMI_ClientInstance.AstUsersObjectsList[i].ZapAliasName == "")
                            {
                                this.dataGridViewDropTargets.Rows.Add(AMI_ClientInstance.AstUsersObjectsList[i].ObjName + "-(" + AMI_ClientInstance.AstUsersObjectsList[i].LineUserName + ")");
                            }
                            else
                            {
                                this.dataGridViewDropTargets.Rows.Add(AMI_ClientInstance.AstUsersObjectsList[i].ZapAliasName + "-(" + AMI_ClientInstance.AstUsersObjectsList[i].LineUserName + ")");
                            }
                            
                            // For these channels the numeric Status decides shading: any non-zero
                            // value is shown gray.
                            if (AMI_ClientInstance.AstUsersObjectsList[i].Status != 0)
                            {
                                dataGridViewDropTargets.Rows[this.dataGridViewDropTargets.Rows.Count - 1].Cells[0].Style.BackColor = Color.LightGray;
                            }
                        }
                    }

                }
            }

            if (AMI_ClientInstance.AstQueuesList != null)
            {
                for (i = 0; i < AMI_ClientInstance.AstQueuesList.Count; i++)
                {
                    if (this.dataGridViewDropTargets.Rows.Count < (i + 1))
                    {
                        this.dataGridViewDropTargets.Rows.Add();
                    }
                    // Column indexes follow the designer's column order: 2 Queues, 3 Conferences,
                    // 4 Voice Menus, 7 Applications.
                    this.dataGridViewDropTargets.Rows[i].Cells[2].Value = AMI_ClientInstance.AstQueuesList[i].Queue + "-(" + AMI_ClientInstance.AstQueuesList[i].QueueName + ")";
                }
            }

            if (AMI_ClientInstance._DialplanConferencesList != null)
            {
                for (i = 0; i < AMI_ClientInstance._DialplanConferencesList.Count; i++)
                {
                    if (this.dataGridViewDropTargets.Rows.Count < (i + 1))
                    {
                        this.dataGridViewDropTargets.Rows.Add();
                    }
                    this.dataGridViewDropTargets.Rows[i].Cells[3].Value = AMI_ClientInstance._DialplanConferencesList[i];
                }
            }

            if (AMI_ClientInstance._DialplanVoiceMenusList != null)
            {
                for (i = 0; i < AMI_ClientInstance._DialplanVoiceMenusList.Count; i++)
                {
                    if (this.dataGridViewDropTargets.Rows.Count < (i + 1))
                    {
                        this.dataGridViewDropTargets.Rows.Add();
                    }
                    this.dataGridViewDropTargets.Rows[i].Cells[4].Value = AMI_ClientInstance._DialplanVoiceMenusList[i];
                }
            }

            // Mailbox group and ring group columns are hidden on every rebuild and never filled.
            this.dataGridViewDropTargets.Columns[5].Visible = false;
            this.dataGridViewDropTargets.Columns[6].Visible = false;

            if (AMI_ClientInstance._DialplanApplicationsList != null)
            {
                for (i = 0; i < AMI_ClientInstance._DialplanApplicationsList.Count; i++)
                {
                    if (this.dataGridViewDropTargets.Rows.Count < (i + 1))
                    {
                        this.dataGridViewDropTargets.Rows.Add();
                    }
                    this.dataGridViewDropTargets.Rows[i].Cells[7].Value = AMI_ClientInstance._DialplanApplicationsList[i];
                }
            }
            // A trailing empty row is always added after the lists are written.
            this.dataGridViewDropTargets.Rows.Add();
            this.dataGridViewDropTargets.ResumeLayout();

            // The form width comes from the visible columns: start at 20, add each width plus 18,
            // then add 4. With two visible columns of 93 and 75 that is 20 + 111 + 93 + 4 = 228.
            for (i = 0; i < this.dataGridViewDropTargets.Columns.Count; i++)
            {
                if (this.dataGridViewDropTargets.Columns[i].Visible)
                {
                    _canvaswidth += this.dataGridViewDropTargets.Columns[i].Width + 18;
                }
            }

            Width = _canvaswidth + 4;

        }

        #region Get expected subitem column contents
        /// <summary>
        /// Finds the column whose Name matches and returns the item's subitem text at that index.
        /// Returns "" when no column matches or the item has fewer subitems than the column index.
        /// </summary>
        private string GetSubItemTextByColumnName(ListView ListView,ListViewItem Item, string ColumnName)
        {
            int i;
            string _text = "";
            for (i = 0; i < ListView.Columns.Count; i++)
            {
                if (ListView.Columns[i].Name == ColumnName)
                {
                    if (Item.SubItems.Count <= i)
                    {
                        break;
                    }
                    _text = Item.SubItems[i].Text;
                    break;
                }
            }
            return _text;
        }
        #endregion

        #region Get resolved item context column contents
        /// <summary>
        /// Reads the item's "Context" column and falls back to "default" when it is absent or
        /// blank.
        /// </summary>
        private string GetItemContext(ListView ListView, ListViewItem Item)
        {
            string _context;

            if ((_context = GetSubItemTextByColumnName(ListView, Item, "Context")) == "")
            {
                _context = "default";
            }
            return _context;
        }
        #endregion

        #region Drag over AMIgo Drop Target Form
        /// <summary>
        /// Decides per mouse move whether the dragged item may drop on the hovered cell. The effect
        /// is reset to None and the destination box cleared first, so any path that accepts nothing
        /// leaves the drop refused.
        /// </summary>
        private void AstMngrDropTarget_DragOver(object sender, DragEventArgs e)
        {
            this.textBoxDest.Text = "";
            e.Effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
            {
                // The mouse locations are relative to the screen, so they must be  
                // converted to client coordinates.
                ListViewItem _item = (ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                // HitTest works in the grid's own client coordinates, so the screen point is
                // converted against the grid, not the form.
                Point _pt = dataGridViewDropTargets.PointToClient(new Point(e.X, e.Y));
                // See where the cursor is.

                DataGridView.HitTestInfo _hit = dataGridViewDropTargets.HitTest(_pt.X, _pt.Y);
                // The dragged item's kind is stored as an ObjectType in the Tag of its first
                // subitem; kinds not listed here fall to default and stay refused.
                switch ((ObjectType)_item.SubItems[0].Tag)
                {
                    case ObjectType.AstUsersObject:
                    case ObjectType.AstChannel:
                    case ObjectType.AstCall:
                    case ObjectType.AstAgent:
                    case ObjectType.AstConferenceUser:

                        // Only a real cell with a non-null value accepts; headers, the blank area
                        // and empty cells are rejected.
                        if (_hit.RowIndex >= 0 && _hit.ColumnIndex >= 0 && this.dataGridViewDropTargets.Rows[_hit.RowIndex].Cells[_hit.ColumnIndex].Value != null)
                        {
                            e.Effect = DragDropEffects.All;
                            this.dataGridViewDropTargets.Rows[_hit.RowIndex].Cells[_hit.ColumnIndex].Selected = true;
                            _selected_row = _hit.RowIndex;
                            _selected_col = _hit.ColumnIndex;

                            // Preview only: user objects and agents are shown as "Originate", and
                            // channels, calls and conference users as "Redirect", matching the
                            // branches SendToTarget takes.
                            this.textBoxAction.Text = ((ObjectType)_item.SubItems[0].Tag == ObjectType.AstUsersObject || (ObjectType)_item.SubItems[0].Tag == ObjectType.AstAgent) ? "Originate" : "Redirect";
                            this.textBoxSrcItem.Text = _item.Text;
                            this.textBoxDest.Text = this.dataGridViewDropTargets.Rows[_hit.RowIndex].Cells[_hit.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            // Moving off a valid cell clears the highlight left by the last
                            // accepted cell.
                            this.dataGridViewDropTargets.Rows[_selected_row].Cells[_selected_col].Selected = false;
                            return;
                        }

                        break;
                    default:
                        break;

                }
            }
        }
        #endregion

        #region DragDrop AMIgo Drop Target Form
        /// <summary>
        /// Stores the dropped item when a client exists; it sends nothing itself.
        /// </summary>
        private void AstMngrDropTarget_DragDrop(object sender, DragEventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                SrcItem = (ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                Point _pt = this.PointToClient(new Point(e.X, e.Y));
            }
        }
        #endregion

        #region DragDrop DataGridView Items
        /// <summary>
        /// Repeats the DragOver hit test at drop time and, for a cell with a value, sends the
        /// column's header text as the target type. The headers set in the designer must therefore
        /// match the strings SendToTarget compares, including the space in "Voice Menus".
        /// </summary>
        private void dataGridViewDropTargets_DragDrop(object sender, DragEventArgs e)
        {
           string _dstitem = "";

            SrcItem = (ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));

            Point _pt = dataGridViewDropTargets.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo _hit = dataGridViewDropTargets.HitTest(_pt.X, _pt.Y);
            if (_hit.RowIndex >= 0 && _hit.ColumnIndex >= 0 && this.dataGridViewDropTargets.Rows[_hit.RowIndex].Cells[_hit.ColumnIndex].Value != null)
            {
               _dstitem = this.dataGridViewDropTargets.Rows[_hit.RowIndex].Cells[_hit.ColumnIndex].Value.ToString();

               SendToTarget(this.dataGridViewDropTargets.Columns[_hit.ColumnIndex].HeaderText, _dstitem);
            }
        }
        #endregion

        #region SendToTarget
        /// <summary>
        /// Builds and sends the AMI request for SrcItem. The target name is cut at its first "-",
        /// so "101-(Alice)" becomes "101". The header picks the context: Extensions default, Agents
        /// agents, Queues queues, Conferences conferences, Voice Menus voicemenus, Applications
        /// applications. User objects and agents are originated with from and to numbers resolved
        /// by GetOriginateDataFromItems; other kinds are redirected, using the source item's Name
        /// as the channel. An unknown header sends nothing but still updates the status text.
        /// </summary>
        private void SendToTarget(string TargetType, string TargetName)
        {
            if (AMI_ClientInstance != null && SrcItem != null)
            {
                int _ptr;
                string _context = "";
                string _originateTo = "";
                string _originateFrom = "";
                string _dstitem = "";
                ObjectType _type = (ObjectType)SrcItem.SubItems[0].Tag;

                // The cut happens before any branch, so every branch works on the bare name.
                if ((_ptr = TargetName.IndexOf("-")) != -1)
                {
                    TargetName = TargetName.Substring(0, _ptr);
                }

                if (TargetType == "Extensions")
                {
                    _context = "default";
                    _dstitem = TargetName;

                    // Extensions originate from both user objects and agents, to the resolved
                    // originate-to number.
                    if (_type == ObjectType.AstUsersObject || _type == ObjectType.AstAgent)
                    {
                        this.AMI_ClientInstance.GetOriginateDataFromItems(SrcItem.Text, _dstitem, out _originateFrom, out _originateTo);
                        this.AMI_ClientInstance.Originate(_originateFrom, _context, _originateTo, "1", "");
                        this.textBoxDest.Text = _originateTo;
                    }
                    else
                    {
                        // For a redirect to an extension only the part after the last "/" is used,
                        // so "SIP/101" redirects to "101".
                        string[] _channel = _dstitem.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(SrcItem.Name, _context, _channel[_channel.Length - 1], "1");
                        this.textBoxDest.Text = _channel[_channel.Length - 1];
                    }

                }
                else if (TargetType == "Agents")
                {
                    _context = "agents";
                    _dstitem = TargetName;

                    // In the Agents column only user objects originate, and the call goes to the
                    // agent name itself, not to the resolved number; a dropped agent takes the
                    // redirect branch.
                    if (_type == ObjectType.AstUsersObject)
                    {
                        this.AMI_ClientInstance.GetOriginateDataFromItems(SrcItem.Text, _dstitem, out _originateFrom, out _originateTo);
                        this.AMI_ClientInstance.Originate(_originateFrom, _context, _dstitem, "1", "");
                        this.textBoxDest.Text = _originateTo;
                    }
                    else
                    {
                        // The name was already cut at "-", so for a non-empty name the first piece
                        // is the whole name.
                        string[] _channel = _dstitem.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(SrcItem.Name, _context, _channel[0], "1");
                        this.textBoxDest.Text = _dstitem;
                    }

                }
                else if (TargetType == "Queues")
                {

                    _dstitem = TargetName;
                    _context = "queues";
                    if (_type == ObjectType.AstUsersObject || _type == ObjectType.AstAgent)
                    {
                        this.AMI_ClientInstance.GetOriginateDataFromItems(SrcItem.Text, _dstitem, out _originateFrom, out _originateTo);
                        this.AMI_ClientInstance.Originate(_originateFrom, _context, _originateTo, "1", "");
                        this.textBoxDest.Text = _originateTo;
                    }
                    else
                    {
                        string[] _channel = _dstitem.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(SrcItem.Name, _context, _channel[0], "1");
                        this.textBoxDest.Text = _dstitem;
                    }

                }
                else if (TargetType == "Conferences")
                {

                    _dstitem = TargetName;
                    _context = "conferences";
                    if (_type == ObjectType.AstUsersObject || _type == ObjectType.AstAgent)
                    {
                        this.AMI_ClientInstance.GetOriginateDataFromItems(SrcItem.Text, _dstitem, out _originateFrom, out _originateTo);
                        this.AMI_ClientInstance.Originate(_originateFrom, _context, _originateTo, "1", "");
                        this.textBoxDest.Text = _originateTo;
                    }
                    else
                    {
                        string[] _channel = _dstitem.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(SrcItem.Name, _context, _channel[0], "1");
                        this.textBoxDest.Text = _channel[0];
                    }

                }
                else if (TargetType == "Voice Menus")
                {

                    _dstitem = TargetName;
                    _context = "voicemenus";
                    if (_type == ObjectType.AstUsersObject || _type == ObjectType.AstAgent)
                    {
                        this.AMI_ClientInstance.GetOriginateDataFromItems(SrcItem.Text, _dstitem, out _originateFrom, out _originateTo);
                        this.AMI_ClientInstance.Originate(_originateFrom, _context, _originateTo, "1", "");
                        this.textBoxDest.Text = _originateTo;
                    }
                    else
                    {
                        string[] _channel = _dstitem.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(SrcItem.Name, _context, _channel[0], "1");
                        this.textBoxDest.Text = _channel[0];
                    }

                }
                // Plain "if" rather than "else if"; the header strings differ, so at most one
                // branch still runs.
                if (TargetType == "Applications")
                {

                    _dstitem = TargetName;
                    _context = "applications";
                    if (_type == ObjectType.AstUsersObject || _type == ObjectType.AstAgent)
                    {
                        this.AMI_ClientInstance.GetOriginateDataFromItems(SrcItem.Text, _dstitem, out _originateFrom, out _originateTo);
                        this.AMI_ClientInstance.Originate(_originateFrom, _context, _originateTo, "1", "");
                        this.textBoxDest.Text = _originateTo;
                    }
                    else
                    {
                        string[] _channel = _dstitem.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        AMI_ClientInstance.ChannelRedirect(SrcItem.Name, _context, _channel[0], "1");
                        this.textBoxDest.Text = _channel[0];
                    }

                }

                // The source box is overwritten only when an originate resolved a from number;
                // redirects leave the drag-time text.
                if (_originateFrom != "") { this.textBoxSrcItem.Text = _originateFrom; }

                // The status line follows the same type test as the branches, so a redirect
                // reports the destination box text.
                if (_type == ObjectType.AstUsersObject || _type == ObjectType.AstAgent)
                {
                    this.toolStripStatusLabel1.Text = "Originated call from: " + _originateFrom + " To: " + _originateTo + "@" + _context;
                }
                else
                {
                    this.toolStripStatusLabel1.Text = "Redirected: " + SrcItem.Name + " To: " + this.textBoxDest.Text + "@" + _context;
                }
            }
        }
        #endregion

        #region Textbox MouseDrag functions
        /// <summary>
        /// Accepts drops on the phone number box only for user objects and agents, the kinds that
        /// can originate a call.
        /// </summary>
        private void textBoxPhoneNo_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
            {
                ListViewItem _item = (ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                Point _pt = this.PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo _hit = dataGridViewDropTargets.HitTest(_pt.X, _pt.Y);

                switch ((ObjectType)_item.SubItems[0].Tag)
                {
                    case ObjectType.AstUsersObject:
                    case ObjectType.AstAgent:
                        e.Effect = DragDropEffects.All;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the dropped item and focuses the box so the user can type a number and press
        /// Enter.
        /// </summary>
        private void textBoxPhoneNo_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
            {
                SrcItem = (ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                ((TextBox)sender).Focus();
            }
        }
        #endregion

        #region textBoxDstPhoneNo_KeyDown
        /// <summary>
        /// Originates from SrcItem to the typed number on Enter. It needs a dropped item still
        /// attached to its ListView, because the context comes from that list's "Context" column,
        /// and text longer than 6 characters; shorter entries are ignored without notice.
        /// </summary>
        private void textBoxDstPhoneNo_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox _textBox = (TextBox)sender;
            if (e.KeyCode == Keys.Enter &&
                SrcItem != null &&
                SrcItem.ListView != null &&
                _textBox.Text.Length > 6 )
            {
                string _originateTo = "" ;
                string _originateFrom = "";
                // The context defaults to "default" when the source list has no Context value.
                string _context = GetItemContext(SrcItem.ListView, SrcItem);
                _context = _context == "" ? "default" : _context;

                this.AMI_ClientInstance.GetOriginateDataFromItems(SrcItem.Text, _textBox.Text, out _originateFrom, out _originateTo);
                this.AMI_ClientInstance.Originate(_originateFrom, _context, _originateTo, "1", "");
                this.toolStripStatusLabel1.Text = "Originated call from: " + _originateFrom + " To: " + _originateTo + "@" + _context;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the grid from the client's current lists, including row shading and form width.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            InitTargetDataGrid();
        }

    }
}
