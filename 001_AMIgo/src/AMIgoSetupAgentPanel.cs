/*
 * A panel for viewing, creating, updating and deleting agents on the client held in
 * AMI_ClientInstance. SelectAgent fills the fields from two sources: the client's agents config
 * list gives number, password, name, email and type, and its live AstAgentsList gives callback
 * location, queue membership and group number. The panel has two modes. In view mode, Agent No is
 * read-only, the type is fixed, and Update and Delete are shown. In create mode, entered through
 * New or SelectAgent(-1), Agent No and the type become editable, and only Create and Cancel act.
 * Every action that changes configuration goes through a Config* method of the client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Agent setup: create, update and delete an agent (agents.conf channel agent, or Local agent).
    /// </summary>
    [ToolboxBitmap(typeof(AMIgoSetupAgentPanel), "Resources.Control_TableLayoutPanel.bmp")]
    public class AMIgoSetupAgentPanel : AMIgoConfigControl
    {
        private TableLayoutPanel tableLayoutPanelAgent = new TableLayoutPanel();
        private FlowLayoutPanel flowLayoutPanelButtons = new FlowLayoutPanel();
        private ComboBox comboBoxAgentType = new ComboBox();
        /// <summary>
        /// These are filled by SelectAgent, cleared by New, and read as the arguments of the
        /// Config* calls.
        /// </summary>
        private TextBox textBoxAgentNo, textBoxPassword, textBoxName, textBoxEmail, textBoxLocation, textBoxMemberOf, textBoxGroupNo;
        private Button buttonNewAgent, buttonCreateAgent, buttonCancelCreateAgent, buttonUpdateAgent, buttonDeleteAgent, buttonClose;

        public AMIgoSetupAgentPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// At start, New, Update and Delete are visible. Create and Cancel stay hidden until New is
        /// clicked, and Close stays hidden until SetCloseButtonVisible is called.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanelAgent.ColumnCount = 2;
            tableLayoutPanelAgent.Dock = DockStyle.Fill;
            textBoxAgentNo = AddTextBox("Agent No");
            textBoxAgentNo.ReadOnly = true;
            AddRow("Type", comboBoxAgentType);
            comboBoxAgentType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAgentType.Items.AddRange(new object[] { AgentTypes.Agent, AgentTypes.Local });
            comboBoxAgentType.SelectedIndex = 0;
            comboBoxAgentType.Enabled = false;
            textBoxPassword = AddTextBox("Password");
            textBoxName = AddTextBox("Name");
            textBoxEmail = AddTextBox("Email");
            textBoxLocation = AddTextBox("Callback Location");
            textBoxMemberOf = AddTextBox("Member of");
            textBoxGroupNo = AddTextBox("Group No");
            flowLayoutPanelButtons.Dock = DockStyle.Bottom;
            flowLayoutPanelButtons.Height = 34;
            buttonNewAgent = AddButton("New", buttonNewAgent_Click, true);
            buttonCreateAgent = AddButton("Create", buttonCreateAgent_Click, false);
            buttonCancelCreateAgent = AddButton("Cancel", buttonCancelCreateAgent_Click, false);
            buttonUpdateAgent = AddButton("Update", buttonUpdateAgent_Click, true);
            buttonDeleteAgent = AddButton("Delete", buttonDeleteAgent_Click, true);
            buttonClose = AddButton("Close", buttonClose_Click, false);
            Controls.Add(tableLayoutPanelAgent);
            Controls.Add(flowLayoutPanelButtons);
            Name = "AMIgoSetupAgentPanel";
            Size = new Size(480, 300);
        }

        /// <summary>
        /// The label cell and the control cell fill one row of the two-column table, because the
        /// table places controls left to right in the order they are added.
        /// </summary>
        private void AddRow(string Label, Control Ctrl)
        {
            Label label = new Label();
            label.Text = Label;
            label.AutoSize = true;
            label.Font = new Font(Font, FontStyle.Bold);
            // Every input control gets the same fixed width of 200, so the input column lines up.
            Ctrl.Width = 200;
            tableLayoutPanelAgent.Controls.Add(label);
            tableLayoutPanelAgent.Controls.Add(Ctrl);
        }

        private TextBox AddTextBox(string Label)
        {
            TextBox textBox = new TextBox();
            AddRow(Label, textBox);
            return textBox;
        }

        /// <summary>
        /// Buttons appear in the flow panel in the order they are added: New, Create, Cancel,
        /// Update, Delete, Close.
        /// </summary>
        private Button AddButton(string Text, EventHandler Click, bool Visible)
        {
            Button button = new Button();
            button.Text = Text;
            button.Visible = Visible;
            button.Click += Click;
            flowLayoutPanelButtons.Controls.Add(button);
            return button;
        }

        /// Shows the agent at IndexInList in AMI_Client's agents config list, a new agent if -1
        public void SelectAgent(int IndexInList)
        {
            // Nothing happens when no client is attached.
            if (AMI_ClientInstance != null)
            {
                // Index -1 means "no existing agent", so the panel switches to create mode instead
                // of reading the list.
                if (IndexInList == -1)
                {
                    buttonNewAgent_Click(this, null);
                    return;
                }
                // An index at or past the end of the list, or a null list, leaves the fields as
                // they are.
                if (AMI_ClientInstance._AgentsConfigList != null && AMI_ClientInstance._AgentsConfigList.Count > IndexInList)
                {
                    Dictionary<string, string> Dico = AMI_ClientInstance._AgentsConfigList[IndexInList];
                    string Value;
                    // The agent number comes from the entry's "Category" key. Any missing key
                    // shows as an empty field.
                    textBoxAgentNo.Text = Dico.TryGetValue("Category", out Value) ? Value : "";
                    textBoxPassword.Text = Dico.TryGetValue("AgentPassword", out Value) ? Value : "";
                    textBoxName.Text = Dico.TryGetValue("AgentName", out Value) ? Value : "";
                    textBoxEmail.Text = Dico.TryGetValue("AgentEmail", out Value) ? Value : "";
                    // Only an AgentType value of exactly "Local" selects Local. Anything else, or
                    // a missing key, gives Agent.
                    comboBoxAgentType.SelectedItem = Dico.TryGetValue("AgentType", out Value) && Value == "Local" ? AgentTypes.Local : AgentTypes.Agent;
                    // These three fields are cleared first because only a matching live agent
                    // below refills them.
                    textBoxLocation.Text = textBoxMemberOf.Text = textBoxGroupNo.Text = "";
                    // the Local agent's settings are in AMI_Client's agents list
                    foreach (AstAgent Agent in AMI_ClientInstance.AstAgentsList)
                    {
                        // Every live agent whose extracted number equals the shown number is
                        // applied. If several match, the last one's values remain.
                        if (AMI_ClientInstance.ExtractAgentNo(Agent.Agent) == textBoxAgentNo.Text)
                        {
                            // A matching live Local agent makes the type Local even when the
                            // config entry did not say so.
                            if (Agent.AgentType == AgentTypes.Local) comboBoxAgentType.SelectedItem = AgentTypes.Local;
                            textBoxLocation.Text = Agent.DefaultCallbackLocation;
                            textBoxMemberOf.Text = Agent.MemberOfQueuesConfs;
                            textBoxGroupNo.Text = Agent.AgentGroupNo;
                        }
                    }
                }
            }
        }

        private void buttonNewAgent_Click(object sender, EventArgs e)
        {
            // All seven fields are emptied. The type combo keeps its last selection.
            textBoxAgentNo.Text = textBoxPassword.Text = textBoxName.Text = textBoxEmail.Text = "";
            textBoxLocation.Text = textBoxMemberOf.Text = textBoxGroupNo.Text = "";
            buttonNewAgent.Enabled = false;
            buttonUpdateAgent.Visible = false;
            buttonDeleteAgent.Visible = false;
            textBoxAgentNo.ReadOnly = false;
            comboBoxAgentType.Enabled = true;
            buttonCreateAgent.Visible = true;
            buttonCancelCreateAgent.Visible = true;
        }

        private void buttonCancelCreateAgent_Click(object sender, EventArgs e)
        {
            // Switches back to view mode, but does not restore the fields that New cleared.
            buttonNewAgent.Enabled = true;
            textBoxAgentNo.ReadOnly = true;
            comboBoxAgentType.Enabled = false;
            buttonCreateAgent.Visible = false;
            buttonUpdateAgent.Visible = true;
            buttonDeleteAgent.Visible = true;
            buttonCancelCreateAgent.Visible = false;
        }

        private void buttonCreateAgent_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                // With an empty agent number no agent is created, yet the panel still leaves
                // create mode below.
                if (textBoxAgentNo.Text.Length > 0)
                    AMI_ClientInstance.ConfigCreateAgent((AgentTypes)comboBoxAgentType.SelectedItem, textBoxAgentNo.Text, textBoxPassword.Text, textBoxName.Text,
                        textBoxEmail.Text, textBoxLocation.Text, textBoxMemberOf.Text, textBoxGroupNo.Text);

                buttonCancelCreateAgent_Click(sender, e);
            }
        }

        private void buttonUpdateAgent_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && textBoxAgentNo.Text.Length > 0)
            {
                // The type is read from the combo, which is locked in view mode, so it is the type
                // SelectAgent found.
                AMI_ClientInstance.ConfigUpdateAgent((AgentTypes)comboBoxAgentType.SelectedItem, textBoxAgentNo.Text, textBoxPassword.Text, textBoxName.Text,
                    textBoxEmail.Text, textBoxLocation.Text, textBoxMemberOf.Text, textBoxGroupNo.Text);
            }
        }

        private void buttonDeleteAgent_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null && textBoxAgentNo.Text.Length > 0)
            {
                // The delete request is sent only after the user answers Yes.
                if (MessageBox.Show("Delete agent ? Please confirm.", "Delete Agent", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AMI_ClientInstance.ConfigDeleteAgent((AgentTypes)comboBoxAgentType.SelectedItem, textBoxAgentNo.Text, true);
                }
            }
        }

        /// <summary>
        /// Lets a host that shows this panel inside its own form give the user a way to close that
        /// form.
        /// </summary>
        public void SetCloseButtonVisible()
        {
            buttonClose.Visible = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // This closes the form that contains the panel, not only the panel itself.
            ParentForm.Close();
        }
    }
}
