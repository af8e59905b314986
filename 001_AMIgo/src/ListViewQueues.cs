/*
 * Keeps a ListView in step with the client's queue list (AMI_ClientInstance.AstQueuesList) and
 * lets the user act on the queues it shows. ListChangedEventHandler turns each list notification
 * into an add, update, removal or clear of rows, then rewrites every row's Tag to its current list
 * position, because UpdateObject finds rows by that Tag. The context menu and toolbar add members
 * to the selected queue (agents, local agents or lines), delete, refresh, edit or create queues,
 * all through calls on the client. Dropping an agent on a queue saves the dragged row and the
 * target row in _src_item and _dst_item and shows an extension combo. Picking an extension there
 * finishes the login, so the drop must come before that pick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace AMIgo
{
	/// <summary>
	/// A ListViewQueues control.  
	/// <b>AMIgo Library 1.1</b><br></br>
	/// <br></br>
	/// <b>LastEditDate:</b>   2009/11/22<br></br>
	/// <b>Version:</b>        1.1<br></br>
	/// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ListViewQueues), "Resources.Control_ListView.bmp")]
    public partial class ListViewQueues : AMIgoListViewControl
    {
        /// <summary>
        /// Row dragged in by the last DragDrop; set to null after a channel redirect so that
        /// neither the agent branch nor the later extension handler acts on it.
        /// </summary>
        System.Windows.Forms.ListViewItem _src_item;
        /// <summary>
        /// Queue row under the drop point, or null when the drop missed every row; the login combo
        /// handler reads it later as the target queue.
        /// </summary>
        System.Windows.Forms.ListViewItem _dst_item;

        // COnstructor
        public ListViewQueues()
        {
            // Must run first, because listView and every menu item are created inside
            // InitializeComponent.
            InitializeComponent();
            // Hands the same ListView to the base class; toolStripButtonLayout_Click changes the
            // view through AlistView.
            AlistView = listView;
        } // end ListViewQueues

        #region ====== Properties ======

        /// <summary>
        /// Passes straight through to the inner ListView, so a value set here replaces the Details
        /// view chosen in the designer.
        /// </summary>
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

        /// <summary>
        /// Assigning null restores the designer's built-in large image list instead of leaving the
        /// view without images.
        /// </summary>
        public ImageList LargeImages
        {
            get { return listView.LargeImageList; }
            set
            {
                if (value != null)
                    listView.LargeImageList = value;
                else
                    listView.LargeImageList = imageListLarge;
            }
        }

        /// <summary>
        /// Assigning null restores the designer's built-in small image list, the same way
        /// LargeImages does.
        /// </summary>
        public ImageList SmallImages
        {
            get { return listView.SmallImageList; }
            set
            {
                if (value != null)
                    listView.SmallImageList = value;
                else
                    listView.SmallImageList = imageListSmall;
            }
        }
        #endregion

        /// <summary>
        ///  an AMI Version was issued
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        public void VersionEventHandler(object sender, VersionEventArgs ev)
        {
            // Shows New and Edit only when the major version is above 1 or the minor version is
            // above 2: 1.2 hides both, while 1.4 and 2.0 show both.
            toolStripButtonNewQueue.Visible = ev._versionMajor > 1 || ev._versionMinor > 2;
            toolStripMenuItemEdit.Visible = ev._versionMajor > 1 || ev._versionMinor > 2;
        }

        /// <summary>
        /// A changed occurred in the Queue list
        /// This method is called after the change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        public void ListChangedEventHandler(object sender, ListChangedEventArgs ev)
        {
            int n;
            // NewIndex is a position in AstQueuesList. For ItemDeleted it is the position the
            // queue had before it was removed.
            int i = ev.NewIndex;

            switch (ev.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // AddObject saves i as the row's Tag, and that Tag is what later updates look
                    // up.
                    AddObject(AMI_ClientInstance.AstQueuesList[i], i);
                    break;

                case ListChangedType.ItemChanged:
                    // UpdateObject finds the row by its Tag, not by queue key, so it depends on
                    // the Tags that the loop below rewrites.
                    UpdateObject(AMI_ClientInstance.AstQueuesList[i], i);
                    break;

                case ListChangedType.ItemDeleted:
                    // This call uses the base-class overload that takes the ListView and an index,
                    // not the AstQueue overload defined below.
                    RemoveObject(this.listView, i);
                    break;

                // the whole list was cleared !
                case ListChangedType.Reset:
                    ClearAll();
                    break;
            } // end switch

            // also update the index of the items avoiding subsequent updates
            for (n = 0; n < AMI_ClientInstance.AstQueuesList.Count; n++)
            {
                // Insertions and deletions shift list positions. For example, after index 2 of 5
                // is deleted, the queues at 3 and 4 move to 2 and 3, and their rows are retagged
                // so a later ItemChanged for index 2 reaches the right row. Queues that have no
                // row (-1) are skipped.
                int foundIndex = this.listView.Items.IndexOfKey(AMI_ClientInstance.AstQueuesList[n].Queue);
                if (foundIndex != -1)
                    if ((int)this.listView.Items[foundIndex].Tag != n)
                        this.listView.Items[foundIndex].Tag = n;
            }

        } // end ListChangedEventHandler

        // PRIVATE METHOD ////////
        #region ===== private methods =====

        // Add queue
        private int AddObject(AstQueue Obj, int NewItemIndex)
        {
            // Builds one row per queue. Name and Text both hold the queue number, and Name is the
            // key that IndexOfKey searches. The sub-items are added in column order, and
            // UpdateObject writes to those same positions 1 to 6.
            int ret = -1;
            ListViewItem item = new ListViewItem();
            item.Tag = NewItemIndex;
            item.Name = Obj.Queue;
            item.Text = Obj.Queue;
            item.SubItems.Add(Obj.QueueName);
            // Marks the first cell with the row's object type. DragDrop and DragOver read this Tag
            // on rows dragged in from other lists to decide what a drop does.
            item.SubItems[0].Tag = ObjectType.AstQueue;
            item.SubItems.Add(Obj.Calls);
            item.SubItems.Add(Obj.Holdtime);
            item.SubItems.Add(Obj.Completed);
            item.SubItems.Add(Obj.Abandoned);
            item.SubItems.Add(Obj.ServicelevelPerf);
            // Index 0 is the only image in both the small and the large designer image list.
            item.ImageIndex = 0;
            // drag and drop  automatically set		
            listView.Items.Add(item);
            // Looks the row up again by key, because Sorting is Ascending and the row's position
            // can differ from NewItemIndex.
            ret = this.listView.Items.IndexOfKey(Obj.Queue);
            return ret;
        } // end AddQueue

        /// <summary>
        /// Removes the row whose key is this queue's number; does nothing when no such row exists.
        /// </summary>
        private void RemoveObject(AstQueue Obj)
        {
            int i;
            if ((i = this.listView.Items.IndexOfKey(Obj.Queue)) != -1)
                this.listView.Items.Remove(this.listView.Items[i]);
        } // end RemoveQueue

        /// <summary>
        /// Updates one row in place. A null field leaves its cell unchanged, so an event that fills
        /// only some fields does not blank the others.
        /// </summary>
        private void UpdateObject(AstQueue Obj, int ListIndex)
        {
            int ItemIndex;
            // Finds the row whose Tag equals ListIndex, the Tag that AddObject and the resync loop
            // set. A result of -1 means there is no row, and nothing is changed.
            if ((ItemIndex = GetItemIndexByTagKey(this.listView, ListIndex)) != -1)
            {
                // Updating the key keeps later IndexOfKey lookups pointing at this row.
                this.listView.Items[ItemIndex].Name = Obj.Queue;
                // optional
                if (Obj.QueueName != null)
                    this.listView.Items[ItemIndex].SubItems[1].Text = Obj.QueueName;
                if (Obj.Calls != null)
                    this.listView.Items[ItemIndex].SubItems[2].Text = Obj.Calls;
                if (Obj.Holdtime != null)
                    this.listView.Items[ItemIndex].SubItems[3].Text = Obj.Holdtime;
                if (Obj.Completed != null)
                    this.listView.Items[ItemIndex].SubItems[4].Text = Obj.Completed;
                if (Obj.Abandoned != null)
                    this.listView.Items[ItemIndex].SubItems[5].Text = Obj.Abandoned;
                if (Obj.ServicelevelPerf != null)
                    this.listView.Items[ItemIndex].SubItems[6].Text = Obj.ServicelevelPerf;
            }
        }

        /// <summary>
        /// Empties the rows only. The client's list is not touched, and the next additions rebuild
        /// the view.
        /// </summary>
        public void ClearAll()
        {
            this.listView.Items.Clear();
        }

        #endregion
        ////////////////////////////

        #region ===== toolstrip =====
        private void toolStripDropDownButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // large icons
            if (Convert.ToInt32(e.ClickedItem.Tag) == (int)View.Tile)
                this.View = View.LargeIcon;
            // Tags hold View enum values as strings: "0" LargeIcon, "1" Details, "2" SmallIcon,
            // "4" Tile. For example, "4" converts to 4, which is View.Tile.
            this.View = (View)Convert.ToInt32(e.ClickedItem.Tag);            
        }
        #endregion

        #region ====== events ======

        /// <summary>
        /// In Details and Tile views the columns are already visible, so the tooltip shows a usage
        /// hint. Otherwise it lists every non-empty cell: cells "600", "Sales" and "0" give
        /// "600\r\nSales\r\n0\r\n".
        /// </summary>
        private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            if (this.listView.View != View.Details && this.listView.View != View.Tile)
            {
                ToolTip listTip = new ToolTip();
                string tip = "";
                for (int n = 0; n < e.Item.SubItems.Count; n++)
                {
                    if (e.Item.SubItems[n].Text.Length > 0)
                    {
                        tip += (e.Item.SubItems[n].Text + "\r\n");
                    }
                }
                e.Item.ToolTipText = tip;
            }
            else
            {
                e.Item.ToolTipText = "Right click for Menu.\r\nDouble click to Edit";
            }
        }

        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            // Reads the dragged row from the ListViewItem data format; its type comes from the
            // object-type Tag on its first cell.
            _src_item = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
            ObjectType _type = (ObjectType)_src_item.SubItems[0].Tag;

            // The drag coordinates are screen coordinates, so they are converted before the hit
            // test.
            Point p = listView.PointToClient(new Point(e.X, e.Y));
            _dst_item = listView.GetItemAt(p.X, p.Y);

            // For a dragged channel, the redirect target is the drop row's text (the queue number)
            // in context "default". Clearing _src_item then stops the agent branch below.
            if (this.AMI_ClientInstance != null && _type == ObjectType.AstChannel)
            {
                // do the same job in Peers and Queues
                this.AMI_ClientInstance.ChannelRedirect(_src_item.Name, "default", _dst_item.Text, "1");
                _src_item = null;
            }

            // dropping an agent over a queue
            if (_src_item != null && _dst_item != null && _type == ObjectType.AstAgent)
            {
                // Selects the target queue so it stays highlighted while the extension is chosen.
                _dst_item.Selected = true;
                // Fills the hidden login combo with the current extensions and clears its text
                // before showing it.
                this.AMI_ClientInstance.ExtensionsBuildList(toolStripComboBoxCbLoginExtension.Items, "", false);
                toolStripComboBoxCbLoginExtension.Text = "";
                // Shows the prompt, combo and cancel button; the login itself continues in
                // toolStripComboBoxCbLoginExtension_SelectedIndexChanged.
                toolStripComboBoxCbLoginExtension.Visible = true;
                toolStripLabelSelectExt.Visible = true;
                toolStripButtonCancel.Visible = true;
            }
        }



        /// <summary>
        /// Allows a drop only when an agent row is over a queue row. Any other source type, or a
        /// point over empty space, gets None, and then DragDrop is not raised.
        /// </summary>
        private void listView_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
            {
                ListViewItem s = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                Point p = listView.PointToClient(new Point(e.X, e.Y));
                ListViewItem d = listView.GetItemAt(p.X, p.Y);
                if (d != null)
                {
                    ObjectType _type = (ObjectType)s.SubItems[0].Tag;
                    string destination_peer = d.Name;
                    if (_type == ObjectType.AstAgent)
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
        }

        /// <summary>
        /// Cursor.Position is in screen coordinates, so it is converted for the hit test. A right
        /// click over empty space cancels the menu, so the menu items always open with a row under
        /// the cursor.
        /// </summary>
        private void contextMenuStripQueue_Opening(object sender, CancelEventArgs e)
        {
            Point p1 = this.listView.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            ListViewItem item = this.listView.GetItemAt(p1.X, p1.Y);
            if (item == null)
            {
                e.Cancel = true;
                return;
            }


            // Enable Add agent ONLY if exists one o more registered agents
            bool hasAgents = false;
            bool hasLocalAgents = false;
            // An agent whose name contains "Local" (case-sensitive) counts as local; any other
            // agent counts as regular. For example, "Local/200" enables Local and "1001" enables
            // Agent.
            if (AMI_ClientInstance.AstAgentsList.Count > 0)
            {
                for (int k = 0; k < AMI_ClientInstance.AstAgentsList.Count; k++)
                    if (AMI_ClientInstance.AstAgentsList[k].Agent.IndexOf("Local") == -1)
                        hasAgents = true;
                    else
                        hasLocalAgents = true;
            }

            this.agentToolStripMenuItem.Enabled = hasAgents;
            this.localToolStripMenuItem.Enabled = hasLocalAgents;
           
        }

		/// <summary>
		/// we select an extension from the list to login an agent in the queue
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void toolStripComboBoxCbLoginExtension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides the prompt first, so it closes even when no login follows.
            toolStripComboBoxCbLoginExtension.Visible = false;
            toolStripLabelSelectExt.Visible = false;
            toolStripButtonCancel.Visible = false;

            // dropping an agent over a queue login the agent from the dragdrop event
            if (_src_item != null && _dst_item != null)
            {
                // The case-insensitive "local/" test separates local agents. A regular agent is
                // logged in by callback on the extracted extension number, and is added to the
                // queue only when that login returns 0.
                if (_src_item.Name.IndexOf("local/", System.StringComparison.CurrentCultureIgnoreCase) == -1)
                {
                    string extension_no = this.AMI_ClientInstance.ExtractExtensionNo(toolStripComboBoxCbLoginExtension.Text);
                    if (AMI_ClientInstance.AgentCallbackLogin(_src_item.Text, extension_no, "") == 0)
                    {
                        this.AMI_ClientInstance.QueueAdd(_dst_item.Text, _src_item.Name, "", "");
                    }
                }
                else
                {
                    // Local agents get the raw combo text, not the result of ExtractExtensionNo.
                    string extension_no = toolStripComboBoxCbLoginExtension.Text;
                    AMI_ClientInstance.LocalAgentCallbackLogin(_dst_item.Text, _src_item.Name, extension_no);
                }
            }
        } // end toolStripComboBoxCbLoginExtension_SelectedIndexChanged

        /// <summary>
        /// Hides the prompt only; _src_item and _dst_item stay set until the next drop.
        /// </summary>
        private void toolStripButtonCancel_Click(object sender, EventArgs e)
        {
            toolStripComboBoxCbLoginExtension.Visible = false;
            toolStripLabelSelectExt.Visible = false;
            toolStripButtonCancel.Visible = false;
        }

        private void toolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                MessageBox.Show("Add queue: Not implemented ...");
            }
        } // end toolStripMenuItemNew_Click

        /// <summary>
        /// Asks for confirmation, then sends "DelCat" for the category named after the queue number
        /// in queues.conf. The row is not removed here.
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
				if (listView.SelectedItems.Count > 0)
				{
					ListViewItem item = listView.SelectedItems[0];
					if (item != null)
					{
						DialogResult r = MessageBox.Show("Delete queue ? Please confirm.", "Delete Queue", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (r == DialogResult.Yes)
						{
							this.AMI_ClientInstance.ConfigUpdateLine("queues.conf", "queues.conf", "DelCat", item.Text, "", "", item.Text, true);
						}
					}
				}
            }
        } // end toolStripMenuItemDelete_Click

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                // The context-menu Refresh calls QueueGetStatus, while the toolbar refresh button
                // calls QueuesRefreshList.
                this.AMI_ClientInstance.QueueGetStatus();
            }
        } // end refreshToolStripMenuItem_Click

        #region == menu * new queue member ==

        /// <summary>
        /// add a new agent: gui the list of available agents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void agentToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilds the agent list each time the submenu opens, so it holds only the agents
            // currently known whose names lack "Local".
            if (AMI_ClientInstance != null)
            {
                toolStripComboBoxAgentsList.Items.Clear();
                for (int n = 0; n < AMI_ClientInstance.AstAgentsList.Count; n++)
                {
                    if (AMI_ClientInstance.AstAgentsList[n].Agent.IndexOf("Local") == -1)
                    {
                        toolStripComboBoxAgentsList.Items.Add(AMI_ClientInstance.AstAgentsList[n].Agent);
                    }
                }
                // also refresh extensions list
                this.AMI_ClientInstance.ExtensionsBuildList(toolStripComboBoxAgentExtension.Items, "", false);
                // Clearing the extension text means both combos must be chosen anew before a
                // member is added.
                toolStripComboBoxAgentExtension.Text = "";
            }
        } // end agentToolStripMenuItem_DropDownOpening

        /// <summary>
        /// Runs only when both combos are filled, so whichever is chosen second adds the member.
        /// This handler passes "default" as the last login argument, while the extension handler
        /// below passes "".
        /// </summary>
        private void toolStripComboBoxAgentsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                ListViewItem item = listView.SelectedItems[0];
                if (item != null)
                {
                    // check extension
                    if (toolStripComboBoxAgentExtension.Text != "") 
                    {
                        // The combo entry goes through ExtractExtensionNo, and only the result is
                        // used as the callback extension.
                        string extension_no = AMI_ClientInstance.ExtractExtensionNo(toolStripComboBoxAgentExtension.Text);
                        this.AMI_ClientInstance.QueueAdd(item.Text, toolStripComboBoxAgentsList.Text, "", "");
                        // login agent from menu strip: do a callback with autologin/autorelogin
                        this.AMI_ClientInstance.AgentCallbackLogin(toolStripComboBoxAgentsList.Text, extension_no, "default");
                        // Closes the menu so the chosen agent is not added twice by a later
                        // selection.
                        this.contextMenuStripQueue.Close();
                    } // end if
                }
            }
        } // end toolStripComboBoxAgentsList_SelectedIndexChanged

        /// <summary>
        /// we select an extension from the list to login an agent in the queue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripComboBoxAgentExtension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Counterpart of the agent-list handler: it fires when the extension is chosen after
            // the agent, and adds the agent to the queue before logging it in.
            if (AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                ListViewItem item = listView.SelectedItems[0];
                if (item != null)
                {
                    // check extension
                    if (toolStripComboBoxAgentsList.Text != "") 
                    {
                        string extension_no = AMI_ClientInstance.ExtractExtensionNo(toolStripComboBoxAgentExtension.Text);                            
                        this.AMI_ClientInstance.QueueAdd(item.Text, toolStripComboBoxAgentsList.Text, "", "");
                        // login agent from menu strip: do a callback with autologin/autorelogin
                        this.AMI_ClientInstance.AgentCallbackLogin(toolStripComboBoxAgentsList.Text, extension_no, "");
                        this.contextMenuStripQueue.Close();
                    } // end if
                }
            }


        } // end toolStripComboBoxAgentExtension_SelectedIndexChanged

        #region ====== Local ======

        /// <summary>
        /// arriving at Local menu, load the list of local agents and extensions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void localToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Collects agents whose names contain "Local" (case-insensitive) and cuts each name at
            // the first '@': "Local/200@ctx" becomes "Local/200".
            if (this.AMI_ClientInstance != null)
            {
                toolStripComboBoxLocalList.Items.Clear();
                // Clearing the text stops an earlier choice from being combined with a new
                // extension.
                toolStripComboBoxLocalList.Text = "";
                for (int n = 0; n < this.AMI_ClientInstance.AstAgentsList.Count; n++)
                {
                    if (this.AMI_ClientInstance.AstAgentsList[n].Agent.IndexOf("Local", System.StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        // for simplicity just include the extension: up to the @ if exists
                        string agentName = AMI_ClientInstance.AstAgentsList[n].Agent;
                        int pos;
                        if ((pos = AMI_ClientInstance.AstAgentsList[n].Agent.IndexOf("@")) != -1)
                        {
                            agentName = AMI_ClientInstance.AstAgentsList[n].Agent.Substring(0, pos);
                        }
                        toolStripComboBoxLocalList.Items.Add(agentName);
                    }
                }
                // also refresh extensions list
                this.AMI_ClientInstance.ExtensionsBuildList(this.toolStripComboBoxLocalExtension.Items, "", false);
                this.toolStripComboBoxLocalExtension.Text = "";
            }

        } // end localToolStripMenuItem_DropDownOpening

		/// <summary>
		/// select the local user to connect, wait until also the extension number is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void toolStripComboBoxLocalList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Waits until both the local agent and the extension are chosen; whichever comes
            // second triggers the login to the selected queue.
            if (AMI_ClientInstance != null)
            {
                ListViewItem item = listView.SelectedItems.Count > 0 ? listView.SelectedItems[0] : null;
                if (item != null)
                {
                    // check extension
                    if (toolStripComboBoxLocalExtension.Text != "")
                    {
                        // Passes the queue number, the trimmed local agent name and the raw
                        // extension text, with no number extraction.
                        this.AMI_ClientInstance.LocalAgentCallbackLogin(item.Text, toolStripComboBoxLocalList.Text, toolStripComboBoxLocalExtension.Text);
                        this.contextMenuStripQueue.Close();
                    }
                }
            }
        }

		/// <summary>
		/// select the local extension, we already have the user selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBoxLocalExtension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of the local-list handler, for when the extension is chosen after the local
            // agent.
            if (this.AMI_ClientInstance != null && listView.SelectedItems.Count > 0)
            {
                ListViewItem item = listView.SelectedItems[0];
                if (item != null)
                {
                    // check extension
                    if (toolStripComboBoxLocalList.Text != "")
                    {
                        this.AMI_ClientInstance.LocalAgentCallbackLogin(item.Text, toolStripComboBoxLocalList.Text, toolStripComboBoxLocalExtension.Text);
                        this.contextMenuStripQueue.Close();
                    } // end if
                }
            }
        }
		#endregion


        /// <summary>
        /// Same extension list as the other submenus, except that true is passed as the last
        /// argument here.
        /// </summary>
        private void lineToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (this.AMI_ClientInstance != null)
            {
                // extensions
                this.AMI_ClientInstance.ExtensionsBuildList(toolStripComboBoxLines.Items, "", true);
                toolStripComboBoxLines.Text = "";
            }
        } // end lineToolStripMenuItem_DropDownOpening

        /// <summary>
        /// Adds the chosen line text directly as a queue member. The menu closes even when no row
        /// is selected.
        /// </summary>
        private void toolStripComboBoxLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.AMI_ClientInstance != null)
            {
                ListViewItem item = listView.SelectedItems.Count > 0 ? listView.SelectedItems[0] : null;
                if (item != null)
                {
                    this.AMI_ClientInstance.QueueAdd(item.Text, toolStripComboBoxLines.Text, "", "");
                }
                this.contextMenuStripQueue.Close();
            }
        } // end toolStripComboBoxLines_SelectedIndexChanged		
			
		#endregion == menu ===

        // layouts buttons
        private void toolStripButtonLayout_Click(object sender, EventArgs e)
        {
            // Only the four layout buttons are wired to this handler, and each Tag holds a View
            // value as in the Layout menu.
            System.Windows.Forms.ToolStripButton btn_sender = (System.Windows.Forms.ToolStripButton)sender;
            this.AlistView.View = (View)Convert.ToInt32(btn_sender.Tag);
            // Check states are derived from the resulting view, so exactly one layout button is
            // checked after each click.
            toolStripButtonDetails.Checked = (this.AlistView.View == View.Details) ? true : false;
            toolStripButtonTile.Checked = (this.AlistView.View == View.Tile) ? true : false;
            toolStripButtonLargeIcons.Checked = (this.AlistView.View == View.LargeIcon) ? true : false;
            toolStripButtonSmallIcons.Checked = (this.AlistView.View == View.SmallIcon) ? true : false;
        } // end toolStripButtonLayout_Click

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (this.AMI_ClientInstance != null)
                this.AMI_ClientInstance.QueuesRefreshList();
        }

        // menu double click  and menu contextual / Edit option, double click event 
        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            // Opens the setup form for the selected queue. When the queue has no entry in
            // _QueuesConfigList (index -1), nothing opens.
            int index;

            ListViewItem item = listView.SelectedItems.Count > 0 ? listView.SelectedItems[0] : null;
            if (this.AMI_ClientInstance != null && item != null)
            {
                // retrieve the Dict index of the queue
                index = this.AMI_ClientInstance.GetDicoIndexInList(AMI_ClientInstance._QueuesConfigList, item.Text);
                if (index != -1)
                {
                    // No reference to the form is kept. The extensions config is fetched only when
                    // it has not been loaded yet.
                    new AMIgoSetupQueueForm(this.AMI_ClientInstance, index);
                    if (this.AMI_ClientInstance._ExtensionsConfigList == null)
                        this.AMI_ClientInstance.GetExtensionsConfig();
                }                                
            }
        } // end toolStripMenuItemEdit_Click

        // also double click
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point p1 = this.listView.PointToClient(new Point(e.X, e.Y));
            // The mouse coordinates are already relative to the ListView, so they are used
            // directly for the hit test.
            ListViewItem item = this.listView.GetItemAt(e.X, e.Y);
            if (this.AMI_ClientInstance != null && item != null)
            {
                // Passes null EventArgs, which the edit handler never reads; the edit acts on the
                // selected row.
                this.toolStripMenuItemEdit_Click(this, null);
            }
        } // end listView_MouseDoubleClick

        private void toolStripButtonNewQueue_Click(object sender, EventArgs e)
        {
            if (this.AMI_ClientInstance != null)
            {
                // Index -1 is passed where Edit passes a found position. The extensions config is
                // fetched only if it is still missing.
                new AMIgoSetupQueueForm(this.AMI_ClientInstance, -1);
                if (this.AMI_ClientInstance._ExtensionsConfigList == null)
                    this.AMI_ClientInstance.GetExtensionsConfig();
            }
        } // end toolStripButtonNewQueue_Click
		
        #endregion == events ==
    } // end ListViewQueues    
} // end namespace AMIgo
