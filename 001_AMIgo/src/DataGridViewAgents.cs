/*
 * Shows a read-only grid of agents with a right-click menu that turns the selected row into
 * commands on the AMI client inherited from AMIgoControl. Each command handler reads the agent
 * identifier from the first cell of the selected row. It does nothing while AMI_ClientInstance is
 * null or no cell is selected. The two queue submenus rebuild their combo boxes from AstQueuesList
 * each time they open. Picking an entry there sends the queue command and closes the menu.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace AMIgo
{
    [ToolboxBitmap(typeof (DataGridViewAgents), "Resources.Control_Grid.bmp")]
    public partial class DataGridViewAgents : AMIgoControl
    {
        #region Class Implementation

        #region Constructor & Destructor

        public DataGridViewAgents()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void SetDataSource(Object DataSrc)
        {
            dataGridView1.DataSource = DataSrc;
        }

        #endregion

        #region Context Menu Methods

        /// <summary>
        /// Asks for confirmation, then deletes the agent. A name containing "Agent/" is deleted as
        /// a channel agent, and any other name as a local one.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    // Only the row of SelectedCells[0] is used, so with cells from several rows
                    // selected, just one agent is acted on.
                    DataGridViewRow selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];

                    var agentname = selectedRow.Cells[0].Value.ToString();
                    DialogResult dialogresult = MessageBox.Show("Please confirm.", "Delete Agent ?",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogresult == DialogResult.Yes)
                    {
                        if (agentname.IndexOf("Agent/") != -1)
                        {
                            AMI_ClientInstance.ConfigDeleteAgent(AgentTypes.Channel, agentname, true);
                        }
                        else
                        {
                            AMI_ClientInstance.ConfigDeleteAgent(AgentTypes.Local, agentname, true);
                        }
                    }
                }
            }
        }

        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    DataGridViewRow selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                    var agentname = selectedRow.Cells[0].Value.ToString();
                    // Drops a channel prefix: "Agent/1001" splits into two parts and yields
                    // "1001", while a plain "1001" has one part and is kept as is.
                    string[] separator = {"/"};
                    string[] parts = agentname.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    agentname = (parts.Length > 1) ? parts[1] : agentname;
                    // The bare agent name goes in as both of the first two arguments, with an
                    // empty third.
                    AMI_ClientInstance.AgentCallbackLogin(agentname, agentname, "");
                }
            }
        }

        private void logoffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    DataGridViewRow selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                    var agentname = selectedRow.Cells[0].Value.ToString();
                    string[] separator = {"/"};
                    string[] parts = agentname.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    // Uses the same prefix stripping as login, so logoff receives the bare name
                    // rather than "Agent/1001".
                    agentname = (parts.Length > 1) ? parts[1] : agentname;
                    AMI_ClientInstance.AgentLogoff(agentname);
                }
            }
        }

        private void toolStripMenuItemAddToQueue_DropDownOpening(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                // Rebuilt on every opening so the list follows the current AstQueuesList. "All" is
                // added first, but the combo box is Sorted, so it takes its alphabetical place
                // among the queue names.
                toolStripComboBoxAddQueue.Items.Clear();
                toolStripComboBoxAddQueue.Items.Add("All");
                for (int i = 0; i < AMI_ClientInstance.AstQueuesList.Count; i++)
                {
                    toolStripComboBoxAddQueue.Items.Add(AMI_ClientInstance.AstQueuesList[i].Queue);
                }
            }
        }

        private void toolStripMenuItemDeleteFromQueue_DropDownOpening(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                // Rebuilt the same way as the add list, so removal offers the same queues plus
                // "All".
                toolStripComboBoxRemoveQueue.Items.Clear();
                toolStripComboBoxRemoveQueue.Items.Add("All");
                for (int i = 0; i < AMI_ClientInstance.AstQueuesList.Count; i++)
                {
                    toolStripComboBoxRemoveQueue.Items.Add(AMI_ClientInstance.AstQueuesList[i].Queue);
                }
            }
        }

        private void toolStripComboBoxAddQueue_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && dataGridView1.SelectedCells.Count > 0)
            {
                DataGridViewRow selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                var agentname = selectedRow.Cells[0].Value.ToString();

                // "All" sends one QueueAdd for each queue in AstQueuesList. Unlike login, the full
                // cell text, prefix included, is passed as the member.
                if (toolStripComboBoxAddQueue.Text == "All")
                {
                    for (int i = 0; i < AMI_ClientInstance.AstQueuesList.Count; i++)
                    {
                        AMI_ClientInstance.QueueAdd(AMI_ClientInstance.AstQueuesList[i].Queue, agentname, "", "");
                    }
                }
                else
                {
                    AMI_ClientInstance.QueueAdd(toolStripComboBoxAddQueue.Text, agentname, "", "");
                }
                // Closes the whole context menu once the command is sent, instead of leaving the
                // submenu open.
                contextMenuStripAgent.Close();
            }
        }

        private void toolStripComboBoxRemoveQueue_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && dataGridView1.SelectedCells.Count > 0)
            {
                DataGridViewRow selectedRow = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                var agentname = selectedRow.Cells[0].Value.ToString();

                // Mirrors the add handler: "All" removes the member from every listed queue, one
                // QueueRemove call each, and the full cell text is the member.
                if (toolStripComboBoxRemoveQueue.Text == "All")
                {
                    for (int i = 0; i < AMI_ClientInstance.AstQueuesList.Count; i++)
                    {
                        AMI_ClientInstance.QueueRemove(AMI_ClientInstance.AstQueuesList[i].Queue, agentname);
                    }
                }
                else
                {
                    AMI_ClientInstance.QueueRemove(toolStripComboBoxRemoveQueue.Text, agentname);
                }
                contextMenuStripAgent.Close();
            }
        }

        #endregion

        #endregion
    }
}
