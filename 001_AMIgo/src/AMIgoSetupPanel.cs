/*
 * The Setup tab: it hosts five setup panels in a tab control and keeps them wired to one client.
 * Setting AMI_ClientInstance passes the same client on to every hosted panel. The three public
 * event handlers are meant to be subscribed to client events. They refresh the dial plan tree when
 * extensions.conf is read or the client becomes READY. They also enable the queue, agent and
 * conference panels according to which Asterisk modules the module list names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// The Setup tab: the setup panels in tabs, 0 config files, 1 dial plan, 2 queues, 3 agents, 4 conferences.
    /// </summary>
    [ToolboxBitmap(typeof(AMIgoSetupPanel), "Resources.Control_TableLayoutPanel.bmp")]
    public class AMIgoSetupPanel : AMIgoControl
    {
        /// The queue the queue setup panel binds to (queues.conf category)
        public class QueueConfig
        {
            /// <summary>
            /// Queue settings are kept as text so they can be bound straight to text fields. The
            /// yes/no options are bools.
            /// </summary>
            public string QueueNumber { get; set; }
            public string FullName { get; set; }
            public string Strategy { get; set; }
            public string MusicClass { get; set; }
            public string Timeout { get; set; }
            public string WrapupTime { get; set; }
            public string MaxLen { get; set; }
            public string AnnounceFrequency { get; set; }
            public string PeriodicAnnounceFrequency { get; set; }
            public string ServiceLevel { get; set; }
            public bool JoinEmpty { get; set; }
            public bool Leavewhenempty { get; set; }
            public bool Autofill { get; set; }
            public bool Autopause { get; set; }
            public bool ReportHoldTime { get; set; }
            public bool EventWhenCalled { get; set; }
            public bool EventMemberStatus { get; set; }
            public bool RingInUse { get; set; }
        }

        /// The conference the conference setup panel binds to (meetme.conf room and general options)
        public class ConferenceConfig
        {
            /// <summary>
            /// A meetme room's number, name, PIN and options, plus the general extensions used for
            /// admin access, first available room and dynamic rooms.
            /// </summary>
            public string ConfNo { get; set; }
            public string ConfName { get; set; }
            public string ConfPIN { get; set; }
            public string Options { get; set; }
            public string AdminAccessExten { get; set; }
            public string FirstAvailableExten { get; set; }
            public string DynamicExten { get; set; }
        }

        private TabControl tabControlSetup = new TabControl();
        private AMIgoConfigEditorPanel amIgoConfigEditorPanel1 = new AMIgoConfigEditorPanel();
        private AMIgoDialplanEditorPanel amIgoDialplanEditorPanel1 = new AMIgoDialplanEditorPanel();
        private AMIgoSetupQueuePanel amIgoSetupQueuePanel1 = new AMIgoSetupQueuePanel();
        private AMIgoSetupAgentPanel amIgoSetupAgentPanel1 = new AMIgoSetupAgentPanel();
        private AMIgoSetupConferencePanel amIgoSetupConferencePanel1 = new AMIgoSetupConferencePanel();

        /// <summary>
        /// The tabs are added in a fixed order, and SelectedIndex numbers follow it: 0 Config
        /// Files, 1 Dial Plan, 2 Queues, 3 Agents, 4 Conferences.
        /// </summary>
        public AMIgoSetupPanel()
        {
            AddTab("Config Files", amIgoConfigEditorPanel1);
            AddTab("Dial Plan", amIgoDialplanEditorPanel1);
            AddTab("Queues", amIgoSetupQueuePanel1);
            AddTab("Agents", amIgoSetupAgentPanel1);
            AddTab("Conferences", amIgoSetupConferencePanel1);
            tabControlSetup.Dock = DockStyle.Fill;
            Controls.Add(tabControlSetup);
            Name = "AMIgoSetupPanel";
            Size = new Size(720, 420);
        }

        private void AddTab(string Text, Control Panel)
        {
            TabPage tabPage = new TabPage(Text);
            tabPage.AutoScroll = true;
            Panel.Dock = DockStyle.Fill;
            tabPage.Controls.Add(Panel);
            tabControlSetup.TabPages.Add(tabPage);
        }

        /// The hosted panels work with the same client
        public override AMI_Client AMI_ClientInstance
        {
            get { return base.AMI_ClientInstance; }
            set
            {
                // The chained assignment gives the base and all five hosted panels the same client
                // value in one statement, so they never refer to different clients.
                base.AMI_ClientInstance = amIgoConfigEditorPanel1.AMI_ClientInstance = amIgoDialplanEditorPanel1.AMI_ClientInstance =
                    amIgoSetupQueuePanel1.AMI_ClientInstance = amIgoSetupAgentPanel1.AMI_ClientInstance = amIgoSetupConferencePanel1.AMI_ClientInstance = value;
            }
        }

        public int SelectedIndex
        {
            // The index follows the tab order from the constructor, for example 3 selects Agents.
            get { return tabControlSetup.SelectedIndex; }
            set { tabControlSetup.SelectedIndex = value; }
        }

        public void ConfigFileReadEventHandler(object sender, ConfigFileReadEventArgs ev)
        {
            // Reading any other config file leaves the dial plan tree as it is.
            if (ev.filename == "extensions.conf")
            {
                amIgoDialplanEditorPanel1.UpdateContextsTree();
            }
        }

        public void StateChangeEventHandler(object sender, StateChangeEventArgs ev)
        {
            if (ev.state == AMI_Client.AMI_ClientState.READY)
            {
                // the dial plan tree, extensions.conf is asked for if not read yet
                amIgoDialplanEditorPanel1.UpdateContextsTree();
            }
        }

        /// <summary>
        /// The module list lines are joined into one string and searched by substring. For example,
        /// a list with chan_agent.so but without app_queue.so disables Queues and enables Agents.
        /// The Config Files and Dial Plan panels are not affected.
        /// </summary>
        public void ModuleListEventHandler(object sender, RawMngrMsgEventArgs ev)
        {
            string Modules = string.Join(" ", ev.strings);
            amIgoSetupQueuePanel1.Enabled = Modules.Contains("app_queue.so");
            amIgoSetupAgentPanel1.Enabled = Modules.Contains("app_queue.so") || Modules.Contains("chan_agent.so");
            amIgoSetupConferencePanel1.Enabled = Modules.Contains("app_meetme.so");
        }
    }
}
