/*
 * Main window logic: on load it restores saved menu check states and list view filters from the
 * application settings, then runs each View menu item through the same click handler so the split
 * panels collapse to match. It then opens a sites manager window over the AMI client. On closing
 * it writes the same values back and saves them. Menu handlers turn each item's Tag string into a
 * panel collapse, a tab index or a setup page. AMI client events open detail windows or report a
 * server shutdown.
 */
using System;
using System.Windows.Forms;
using AMIgo;

namespace AMIgoDemo
{
    public partial class Main : Form
    {
        private AMIgo.AMIgoConfigEditorForm ConfigEditor;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores view state in a fixed order: set each item's Checked from settings, then apply
        /// it. If any settings read throws, the catch skips every remaining line of the block, but
        /// the sites manager still opens.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                channelsToolStripMenuItem.Checked = Properties.Settings.Default.channelsToolStripMenuItem;
                // Setting Checked in code does not raise Click, so the handler is called directly.
                // It reads only the sender's Tag and the items' Checked values, so null EventArgs
                // is enough.
                ToolStripViewMenuItem_Click(channelsToolStripMenuItem, null);
                callsToolStripMenuItem.Checked = Properties.Settings.Default.callsToolStripMenuItem;
                ToolStripViewMenuItem_Click(callsToolStripMenuItem, null);
                membersToolStripMenuItem.Checked = Properties.Settings.Default.membersToolStripMenuItem;
                ToolStripViewMenuItem_Click(membersToolStripMenuItem, null);
                inQueueToolStripMenuItem.Checked = Properties.Settings.Default.inQueueToolStripMenuItem;
                ToolStripViewMenuItem_Click(inQueueToolStripMenuItem, null);
                agentsToolStripMenuItem.Checked = Properties.Settings.Default.agentsToolStripMenuItem;
                ToolStripViewMenuItem_Click(agentsToolStripMenuItem, null);
                membersToolStripMenuItemConfMembers.Checked = Properties.Settings.Default.membersToolStripMenuItemConfMembers;
                ToolStripViewMenuItem_Click(membersToolStripMenuItemConfMembers, null);

                // These filter flags go straight onto the list views and need no collapse step.
                listViewLines1.ShowInactiveObjects = Properties.Settings.Default.ShowInactiveObjects;
                listViewCalls1.ShowOutboundCalls = Properties.Settings.Default.ListViewCallsShowOutbound;
                listViewCalls1.ShowInternalCalls = Properties.Settings.Default.ListViewCallsShowInternal;
                listViewChannels1.ShowOutboundChannels = Properties.Settings.Default.ListViewChannelsShowOutbound;
                listViewChannels1.ShowInternalChannels = Properties.Settings.Default.ListViewChannelsShowInternal;
            }
            catch (Exception) { }

            // Placed outside the try so that a settings failure does not stop the sites manager
            // from opening. It receives this form and the shared AMI_Client1.
            new AMIgoSitesManager(this, AMI_Client1).Show();
        }

        /// <summary>
        /// Mirrors FormMain_Load property by property, so a setting added to one method must also
        /// be added to the other. Nothing persists until Save runs.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.channelsToolStripMenuItem = channelsToolStripMenuItem.Checked;
            Properties.Settings.Default.callsToolStripMenuItem = callsToolStripMenuItem.Checked;
            Properties.Settings.Default.membersToolStripMenuItem = membersToolStripMenuItem.Checked;
            Properties.Settings.Default.inQueueToolStripMenuItem = inQueueToolStripMenuItem.Checked;
            Properties.Settings.Default.agentsToolStripMenuItem = agentsToolStripMenuItem.Checked;
            Properties.Settings.Default.membersToolStripMenuItemConfMembers = membersToolStripMenuItemConfMembers.Checked;

            Properties.Settings.Default.ShowInactiveObjects = listViewLines1.ShowInactiveObjects;
            Properties.Settings.Default.ListViewCallsShowOutbound = listViewCalls1.ShowOutboundCalls;
            Properties.Settings.Default.ListViewCallsShowInternal = listViewCalls1.ShowInternalCalls;
            Properties.Settings.Default.ListViewChannelsShowOutbound = listViewChannels1.ShowOutboundChannels;
            Properties.Settings.Default.ListViewChannelsShowInternal = listViewChannels1.ShowInternalChannels;

            Properties.Settings.Default.Save();
        }

        private void ConfigEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            ConfigEditor.Dispose();
            ConfigEditor = null;
        }

        #region AMI_Client1_Event_Handler
        /// <summary>
        /// Hands the file name and lines from the event back to the client's own config editor.
        /// </summary>
        private void AMI_Client1_GetConfigEvent(object sender, GetConfigEventArgs ev)
        {
            AMI_Client1.ConfigOpenEditor(ev.filename, ev.strings);
        }

        /// <summary>
        /// Each event opens a new non-modal window that the form does not track, so repeated events
        /// stack up windows.
        /// </summary>
        private void AMI_Client1_PeerDetailsEvent(object sender, StringMsgEventArgs ev)
        {
            AMIgoDisplayForm f = new AMIgoDisplayForm("Peer Details", ev.string_msg);
            f.Show();
        }

        private void AMI_Client1_ChannelDetailsEvent(object sender, StringMsgEventArgs ev)
        {
            AMIgoDisplayForm f = new AMIgoDisplayForm("Channel Details", ev.string_msg);
            f.Show();
        }

        private void AMIgoCommandPanel1_HideEvent(object sender, VisibleChangeEventArgs ev)
        {
            // Expands the top panel to 190 pixels when the command panel shows itself, and shrinks
            // it to 30 when it hides. The designer starts the panel at 28.
            panelTop.Height = ev.Show ? 190 : 30;
        }

        private void AMI_Client1_ShutdownEvent(object sender, ShutdownEventArgs ev)
        {
            // restart is compared as text. "False" shows a modal box, "True" shows only a status
            // strip message, and any other value, including null, is ignored.
            if (ev.restart == "False")
            {
                MessageBox.Show("Asterisk has shutdown. Disconnected ...", "ShutDown Event",  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                if (ev.restart == "True")
                {
                    astMngrStatusStrip1.ShowMessage("Asterisk is restarting. Disconnected ...");
                }
        }

        private void AMI_Client1_OriginateResultEvent(object sender, OriginateEventArgs ev)
        {
        }
        #endregion AMI_Client1_Event_Handler

        #region ToolStripMenu_Click_Methods
        /// <summary>
        /// Every sender must carry a Tag, because Tag.ToString() is called without a null check.
        /// The Channels and Calls branches are identical. Each recomputes both inner panes from
        /// both items, so toggling one can never leave the other pane out of step.
        /// </summary>
        private void ToolStripViewMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string itemtag = item.Tag.ToString();

            if (itemtag == "ExtTrunks")
                splitContainerLines.Panel1Collapsed = !extTrunksToolStripMenuItem.Checked;
            else
                if (itemtag == "Channels")
                {
                    splitContainerChannels.Panel1Collapsed = !channelsToolStripMenuItem.Checked;
                    splitContainerChannels.Panel2Collapsed = !callsToolStripMenuItem.Checked;
                    // The outer lower pane collapses only when both are unchecked. For example,
                    // with channels unchecked and calls checked, the channels pane hides and the
                    // calls pane still shows.
                    splitContainerLines.Panel2Collapsed = (!channelsToolStripMenuItem.Checked && !callsToolStripMenuItem.Checked);
                }
                else
                    if (itemtag == "Calls")
                {
                        splitContainerChannels.Panel1Collapsed = !channelsToolStripMenuItem.Checked;
                        splitContainerChannels.Panel2Collapsed = !callsToolStripMenuItem.Checked;
                        splitContainerLines.Panel2Collapsed = (!channelsToolStripMenuItem.Checked && !callsToolStripMenuItem.Checked);
                    }
                    else
                        if (itemtag == "QueuesMembers")
                        {
                            splitContainerQueueMembers.Panel2Collapsed = !membersToolStripMenuItem.Checked;
                        }
                        else
                            if (itemtag == "InQueue")
                            {
                                splitContainerQueues.Panel2Collapsed = !inQueueToolStripMenuItem.Checked;
                            }
                            else
                                if (itemtag == "Agents")
                                {
                                    splitContainerAgent.Panel2Collapsed = !agentsToolStripMenuItem.Checked;
                                }
                                else
                                    if (itemtag == "Conferences")
                                    {
                                    }
                                    else
                                        if (itemtag == "ConferencesMembers")
                                        {
                                            splitContainerConfMembers.Panel2Collapsed = !membersToolStripMenuItemConfMembers.Checked;
                                        }
        }

        /// <summary>
        /// A null Tag does nothing. The indexes follow the designer's tab order: 0
        /// Extensions/Trunks, 1 Agents/Queues, 2 Conferences, 3 Setup, 4 Messages.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Tag != null)
            {
                string itemtag = ((ToolStripMenuItem)sender).Tag.ToString();

                if (itemtag == "Queues" || itemtag == "Agents")
                    tabControlMain.SelectedIndex = 1;
                else
                    if (itemtag == "Conferences")
                        tabControlMain.SelectedIndex = 2;
            }
        }

        private void SetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Tag != null)
            {
                string itemtag = ((ToolStripMenuItem)sender).Tag.ToString();
                // Switches to the Setup tab before the tag is checked, so an unrecognised tag
                // still lands on Setup with the current setup page unchanged.
                tabControlMain.SelectedIndex = 3;

                // Maps Queues to setup page 2, Agents to page 3 and Conferences to page 4.
                if (itemtag == "Queues")
                    AMIgoSetupPanel1.SelectedIndex = 2;
                else
                    if (itemtag == "Agents")
                        AMIgoSetupPanel1.SelectedIndex = 3;
                    else
                        if (itemtag == "Conferences")
                            AMIgoSetupPanel1.SelectedIndex = 4;
            }
        }

        private void toolStripMenuItemLicense_Click(object sender, EventArgs e)
        {
            // Passes the client's current RegCode and RegKey values to the license window.
            FormLicense licenseForm = new FormLicense(AMI_Client1.RegCode, AMI_Client1.RegKey);
            licenseForm.Show();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the Show and Setup handlers, this has no Tag null check. The chosen setup
            // form is built with the client and not stored, so showing it is left to its
            // constructor.
            string itemtag = ((ToolStripMenuItem)sender).Tag.ToString();

            if (itemtag == "Queues")
                new AMIgoSetupQueueForm(AMI_Client1);
            else
                if (itemtag == "Agents")
                    new AMIgoSetupAgentForm(AMI_Client1);
                else
                    if (itemtag == "Conferences")
                        new AMIgoSetupConferenceForm(AMI_Client1);
        }

        private void toolStripMenuItemCmdPanel_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click fires, so this already reads the new
            // state.
            AMIgoCommandPanel1.OpenStatus = toolStripMenuItemCmdPanel.Checked;
        }

        private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Re-reads OpenStatus each time the View menu opens, so the check shows the panel's
            // current state rather than the last menu click.
            toolStripMenuItemCmdPanel.Checked = AMIgoCommandPanel1.OpenStatus;
        }

        private void toolStripMenuItemDropTargets_Click(object sender, EventArgs e)
        {
            AMIgoCommandPanel1.OpenTargetsPanel();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the settings before the window goes away.
            this.Close();
        }
        #endregion ToolStripMenu_Click_Methods
    }
}
