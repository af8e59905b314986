namespace AMIgoDemo
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.panelTop = new System.Windows.Forms.Panel();
            this.AMIgoCommandPanel1 = new AMIgo.AMIgoCommandPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLines = new System.Windows.Forms.TabPage();
            this.splitContainerLines = new System.Windows.Forms.SplitContainer();
            this.listViewLines1 = new AMIgo.ListViewLines();
            this.splitContainerChannels = new System.Windows.Forms.SplitContainer();
            this.listViewChannels1 = new AMIgo.ListViewChannels();
            this.listViewCalls1 = new AMIgo.ListViewCalls();
            this.tabPageQueues = new System.Windows.Forms.TabPage();
            this.splitContainerAgent = new System.Windows.Forms.SplitContainer();
            this.splitContainerQueues = new System.Windows.Forms.SplitContainer();
            this.splitContainerQueueMembers = new System.Windows.Forms.SplitContainer();
            this.listViewQueues1 = new AMIgo.ListViewQueues();
            this.listViewQueueMembers1 = new AMIgo.ListViewQueueMembers();
            this.listViewQueuesEntries1 = new AMIgo.ListViewQueueEntries();
            this.listViewAgents1 = new AMIgo.ListViewAgents();
            this.tabPageConf = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainerConfMembers = new System.Windows.Forms.SplitContainer();
            this.listViewConferences1 = new AMIgo.ListViewConferences();
            this.listViewConferenceUsers1 = new AMIgo.ListViewConferenceUsers();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.AMIgoSetupPanel1 = new AMIgo.AMIgoSetupPanel();
            this.tabPageMessages = new System.Windows.Forms.TabPage();
            this.amigoMsgDisplayPanel1 = new AMIgo.AmigoMsgDisplayPanel();
            this.imageListTabPages = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linestoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extTrunksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.callsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queuesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.membersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conferencesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.membersToolStripMenuItemConfMembers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCmdPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDropTargets = new System.Windows.Forms.ToolStripMenuItem();
            this.queuesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.queuesSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agentsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newAgentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showAgentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.agentsSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conferencesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.showConfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.astMngrStatusStrip1 = new AMIgo.AMIgoStatusStrip();
            this.AMI_Client1 = new AMIgo.AMI_Client(this.components);
            this.panelTop.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageLines.SuspendLayout();
            this.splitContainerLines.Panel1.SuspendLayout();
            this.splitContainerLines.Panel2.SuspendLayout();
            this.splitContainerLines.SuspendLayout();
            this.splitContainerChannels.Panel1.SuspendLayout();
            this.splitContainerChannels.Panel2.SuspendLayout();
            this.splitContainerChannels.SuspendLayout();
            this.tabPageQueues.SuspendLayout();
            this.splitContainerAgent.Panel1.SuspendLayout();
            this.splitContainerAgent.Panel2.SuspendLayout();
            this.splitContainerAgent.SuspendLayout();
            this.splitContainerQueues.Panel1.SuspendLayout();
            this.splitContainerQueues.Panel2.SuspendLayout();
            this.splitContainerQueues.SuspendLayout();
            this.splitContainerQueueMembers.Panel1.SuspendLayout();
            this.splitContainerQueueMembers.Panel2.SuspendLayout();
            this.splitContainerQueueMembers.SuspendLayout();
            this.tabPageConf.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainerConfMembers.Panel1.SuspendLayout();
            this.splitContainerConfMembers.Panel2.SuspendLayout();
            this.splitContainerConfMembers.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.tabPageMessages.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.AMIgoCommandPanel1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 24);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1016, 28);
            this.panelTop.TabIndex = 12;
            // 
            // AMIgoCommandPanel1
            // 
            this.AMIgoCommandPanel1.AMI_ClientInstance = null;
            this.AMIgoCommandPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AMIgoCommandPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AMIgoCommandPanel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AMIgoCommandPanel1.HideCmdPanelButton = false;
            this.AMIgoCommandPanel1.HideConnectionsButton = false;
            this.AMIgoCommandPanel1.HideTargetButton = false;
            this.AMIgoCommandPanel1.Location = new System.Drawing.Point(0, 0);
            this.AMIgoCommandPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMIgoCommandPanel1.Name = "AMIgoCommandPanel1";
            this.AMIgoCommandPanel1.OpenStatus = false;
            this.AMIgoCommandPanel1.ShowOnStart = false;
            this.AMIgoCommandPanel1.Size = new System.Drawing.Size(1016, 28);
            this.AMIgoCommandPanel1.TabIndex = 0;
            this.AMIgoCommandPanel1.HideEvent += new AMIgo.HideEventHandler(this.AMIgoCommandPanel1_HideEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControlMain);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1016, 684);
            this.panel3.TabIndex = 13;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLines);
            this.tabControlMain.Controls.Add(this.tabPageQueues);
            this.tabControlMain.Controls.Add(this.tabPageConf);
            this.tabControlMain.Controls.Add(this.tabPageSetup);
            this.tabControlMain.Controls.Add(this.tabPageMessages);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMain.ImageList = this.imageListTabPages;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1016, 684);
            this.tabControlMain.TabIndex = 3;
            // 
            // tabPageLines
            // 
            this.tabPageLines.Controls.Add(this.splitContainerLines);
            this.tabPageLines.ImageIndex = 1;
            this.tabPageLines.Location = new System.Drawing.Point(4, 24);
            this.tabPageLines.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPageLines.Name = "tabPageLines";
            this.tabPageLines.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPageLines.Size = new System.Drawing.Size(1008, 656);
            this.tabPageLines.TabIndex = 0;
            this.tabPageLines.Text = "Extensions / Trunks";
            this.tabPageLines.UseVisualStyleBackColor = true;
            // 
            // splitContainerLines
            // 
            this.splitContainerLines.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainerLines.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerLines.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::AMIgoDemo.Properties.Settings.Default, "splitContainer2SplitterDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainerLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLines.Location = new System.Drawing.Point(2, 3);
            this.splitContainerLines.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainerLines.Name = "splitContainerLines";
            this.splitContainerLines.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLines.Panel1
            // 
            this.splitContainerLines.Panel1.Controls.Add(this.listViewLines1);
            // 
            // splitContainerLines.Panel2
            // 
            this.splitContainerLines.Panel2.Controls.Add(this.splitContainerChannels);
            this.splitContainerLines.Size = new System.Drawing.Size(1004, 650);
            this.splitContainerLines.SplitterDistance = global::AMIgoDemo.Properties.Settings.Default.splitContainer2SplitterDistance;
            this.splitContainerLines.SplitterWidth = 6;
            this.splitContainerLines.TabIndex = 3;
            // 
            // listViewLines1
            // 
            this.listViewLines1.AMI_ClientInstance = null;
            this.listViewLines1.DataBindings.Add(new System.Windows.Forms.Binding("View", global::AMIgoDemo.Properties.Settings.Default, "ListViewLinesView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.listViewLines1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLines1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewLines1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewLines1.ListViewFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewLines1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewLines1.Location = new System.Drawing.Point(0, 0);
            this.listViewLines1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewLines1.MinimumSize = new System.Drawing.Size(200, 200);
            this.listViewLines1.Name = "listViewLines1";
            this.listViewLines1.ShowInactiveObjects = false;
            this.listViewLines1.Size = new System.Drawing.Size(1000, 296);
            this.listViewLines1.TabIndex = 0;
            this.listViewLines1.View = global::AMIgoDemo.Properties.Settings.Default.ListViewLinesView;
            // 
            // splitContainerChannels
            // 
            this.splitContainerChannels.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::AMIgoDemo.Properties.Settings.Default, "splitContainer4SplitterDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainerChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerChannels.Location = new System.Drawing.Point(0, 0);
            this.splitContainerChannels.Name = "splitContainerChannels";
            this.splitContainerChannels.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerChannels.Panel1
            // 
            this.splitContainerChannels.Panel1.Controls.Add(this.listViewChannels1);
            // 
            // splitContainerChannels.Panel2
            // 
            this.splitContainerChannels.Panel2.Controls.Add(this.listViewCalls1);
            this.splitContainerChannels.Size = new System.Drawing.Size(1000, 340);
            this.splitContainerChannels.SplitterDistance = global::AMIgoDemo.Properties.Settings.Default.splitContainer4SplitterDistance;
            this.splitContainerChannels.TabIndex = 1;
            // 
            // listViewChannels1
            // 
            this.listViewChannels1.AMI_ClientInstance = null;
            this.listViewChannels1.DataBindings.Add(new System.Windows.Forms.Binding("View", global::AMIgoDemo.Properties.Settings.Default, "ListViewChannelsView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.listViewChannels1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewChannels1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewChannels1.InboundBackColor = System.Drawing.Color.White;
            this.listViewChannels1.InboundForeColor = System.Drawing.Color.Red;
            this.listViewChannels1.InternalBackColor = System.Drawing.Color.White;
            this.listViewChannels1.InternalForeColor = System.Drawing.Color.DarkGray;
            this.listViewChannels1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewChannels1.ListViewFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewChannels1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewChannels1.Location = new System.Drawing.Point(0, 0);
            this.listViewChannels1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewChannels1.Name = "listViewChannels1";
            this.listViewChannels1.OutboundBackColor = System.Drawing.Color.White;
            this.listViewChannels1.OutboundForeColor = System.Drawing.Color.DodgerBlue;
            this.listViewChannels1.ShowAgentsChannels = true;
            this.listViewChannels1.ShowInternalChannels = false;
            this.listViewChannels1.ShowOutboundChannels = false;
            this.listViewChannels1.Size = new System.Drawing.Size(1000, 130);
            this.listViewChannels1.TabIndex = 1;
            this.listViewChannels1.View = global::AMIgoDemo.Properties.Settings.Default.ListViewChannelsView;
            // 
            // listViewCalls1
            // 
            this.listViewCalls1.AMI_ClientInstance = null;
            this.listViewCalls1.DataBindings.Add(new System.Windows.Forms.Binding("View", global::AMIgoDemo.Properties.Settings.Default, "ListViewCallsView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.listViewCalls1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCalls1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewCalls1.InboundBackColor = System.Drawing.Color.White;
            this.listViewCalls1.InboundForeColor = System.Drawing.Color.Red;
            this.listViewCalls1.InternalBackColor = System.Drawing.Color.White;
            this.listViewCalls1.InternalForeColor = System.Drawing.Color.Gray;
            this.listViewCalls1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewCalls1.ListViewFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewCalls1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewCalls1.Location = new System.Drawing.Point(0, 0);
            this.listViewCalls1.Name = "listViewCalls1";
            this.listViewCalls1.OutboundBackColor = System.Drawing.Color.White;
            this.listViewCalls1.OutboundForeColor = System.Drawing.Color.DodgerBlue;
            this.listViewCalls1.ShowAgentsChannels = false;
            this.listViewCalls1.ShowInternalCalls = false;
            this.listViewCalls1.ShowOutboundCalls = false;
            this.listViewCalls1.Size = new System.Drawing.Size(1000, 206);
            this.listViewCalls1.TabIndex = 0;
            this.listViewCalls1.View = global::AMIgoDemo.Properties.Settings.Default.ListViewCallsView;
            // 
            // tabPageQueues
            // 
            this.tabPageQueues.Controls.Add(this.splitContainerAgent);
            this.tabPageQueues.ImageIndex = 2;
            this.tabPageQueues.Location = new System.Drawing.Point(4, 24);
            this.tabPageQueues.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPageQueues.Name = "tabPageQueues";
            this.tabPageQueues.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPageQueues.Size = new System.Drawing.Size(1008, 656);
            this.tabPageQueues.TabIndex = 1;
            this.tabPageQueues.Text = "Agents/Queues";
            this.tabPageQueues.UseVisualStyleBackColor = true;
            // 
            // splitContainerAgent
            // 
            this.splitContainerAgent.BackColor = System.Drawing.Color.DodgerBlue;
            this.splitContainerAgent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerAgent.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::AMIgoDemo.Properties.Settings.Default, "splitContainer1SplitterDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainerAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAgent.Location = new System.Drawing.Point(2, 3);
            this.splitContainerAgent.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainerAgent.Name = "splitContainerAgent";
            this.splitContainerAgent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerAgent.Panel1
            // 
            this.splitContainerAgent.Panel1.Controls.Add(this.splitContainerQueues);
            // 
            // splitContainerAgent.Panel2
            // 
            this.splitContainerAgent.Panel2.Controls.Add(this.listViewAgents1);
            this.splitContainerAgent.Size = new System.Drawing.Size(188, 68);
            this.splitContainerAgent.SplitterDistance = global::AMIgoDemo.Properties.Settings.Default.splitContainer1SplitterDistance;
            this.splitContainerAgent.TabIndex = 0;
            // 
            // splitContainerQueues
            // 
            this.splitContainerQueues.BackColor = System.Drawing.Color.DodgerBlue;
            this.splitContainerQueues.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerQueues.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::AMIgoDemo.Properties.Settings.Default, "splitContainer3SplitterDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainerQueues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerQueues.Location = new System.Drawing.Point(0, 0);
            this.splitContainerQueues.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainerQueues.Name = "splitContainerQueues";
            this.splitContainerQueues.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerQueues.Panel1
            // 
            this.splitContainerQueues.Panel1.Controls.Add(this.splitContainerQueueMembers);
            // 
            // splitContainerQueues.Panel2
            // 
            this.splitContainerQueues.Panel2.Controls.Add(this.listViewQueuesEntries1);
            this.splitContainerQueues.Size = new System.Drawing.Size(188, 54);
            this.splitContainerQueues.SplitterDistance = global::AMIgoDemo.Properties.Settings.Default.splitContainer3SplitterDistance;
            this.splitContainerQueues.TabIndex = 7;
            // 
            // splitContainerQueueMembers
            // 
            this.splitContainerQueueMembers.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::AMIgoDemo.Properties.Settings.Default, "splitContainer5SplitterDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainerQueueMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerQueueMembers.Location = new System.Drawing.Point(0, 0);
            this.splitContainerQueueMembers.Name = "splitContainerQueueMembers";
            // 
            // splitContainerQueueMembers.Panel1
            // 
            this.splitContainerQueueMembers.Panel1.Controls.Add(this.listViewQueues1);
            // 
            // splitContainerQueueMembers.Panel2
            // 
            this.splitContainerQueueMembers.Panel2.Controls.Add(this.listViewQueueMembers1);
            this.splitContainerQueueMembers.Size = new System.Drawing.Size(184, 21);
            this.splitContainerQueueMembers.SplitterDistance = global::AMIgoDemo.Properties.Settings.Default.splitContainer5SplitterDistance;
            this.splitContainerQueueMembers.TabIndex = 1;
            // 
            // listViewQueues1
            // 
            this.listViewQueues1.AMI_ClientInstance = null;
            this.listViewQueues1.DataBindings.Add(new System.Windows.Forms.Binding("View", global::AMIgoDemo.Properties.Settings.Default, "ListViewQueuesView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.listViewQueues1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewQueues1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewQueues1.ListViewFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewQueues1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewQueues1.Location = new System.Drawing.Point(0, 0);
            this.listViewQueues1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewQueues1.Name = "listViewQueues1";
            this.listViewQueues1.Size = new System.Drawing.Size(155, 21);
            this.listViewQueues1.TabIndex = 1;
            this.listViewQueues1.View = global::AMIgoDemo.Properties.Settings.Default.ListViewQueuesView;
            // 
            // listViewQueueMembers1
            // 
            this.listViewQueueMembers1.AMI_ClientInstance = null;
            this.listViewQueueMembers1.DataBindings.Add(new System.Windows.Forms.Binding("View", global::AMIgoDemo.Properties.Settings.Default, "ListViewQueuesMembersView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.listViewQueueMembers1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewQueueMembers1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewQueueMembers1.ListViewFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewQueueMembers1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewQueueMembers1.Location = new System.Drawing.Point(0, 0);
            this.listViewQueueMembers1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewQueueMembers1.Name = "listViewQueueMembers1";
            this.listViewQueueMembers1.Size = new System.Drawing.Size(25, 21);
            this.listViewQueueMembers1.TabIndex = 3;
            this.listViewQueueMembers1.View = global::AMIgoDemo.Properties.Settings.Default.ListViewQueuesMembersView;
            // 
            // listViewQueuesEntries1
            // 
            this.listViewQueuesEntries1.AMI_ClientInstance = null;
            this.listViewQueuesEntries1.DataBindings.Add(new System.Windows.Forms.Binding("View", global::AMIgoDemo.Properties.Settings.Default, "ListViewQueuesEntriesView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.listViewQueuesEntries1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewQueuesEntries1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewQueuesEntries1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewQueuesEntries1.ListViewFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewQueuesEntries1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewQueuesEntries1.Location = new System.Drawing.Point(0, 0);
            this.listViewQueuesEntries1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.listViewQueuesEntries1.Name = "listViewQueuesEntries1";
            this.listViewQueuesEntries1.Size = new System.Drawing.Size(184, 21);
            this.listViewQueuesEntries1.TabIndex = 3;
            this.listViewQueuesEntries1.View = global::AMIgoDemo.Properties.Settings.Default.ListViewQueuesEntriesView;
            // 
            // listViewAgents1
            // 
            this.listViewAgents1.AMI_ClientInstance = null;
            this.listViewAgents1.DataBindings.Add(new System.Windows.Forms.Binding("View", global::AMIgoDemo.Properties.Settings.Default, "ListViewAgentsView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.listViewAgents1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAgents1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewAgents1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewAgents1.ListViewFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewAgents1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewAgents1.Location = new System.Drawing.Point(0, 0);
            this.listViewAgents1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.listViewAgents1.Name = "listViewAgents1";
            this.listViewAgents1.Size = new System.Drawing.Size(184, 21);
            this.listViewAgents1.TabIndex = 5;
            this.listViewAgents1.View = global::AMIgoDemo.Properties.Settings.Default.ListViewAgentsView;
            // 
            // tabPageConf
            // 
            this.tabPageConf.Controls.Add(this.panel1);
            this.tabPageConf.ImageIndex = 0;
            this.tabPageConf.Location = new System.Drawing.Point(4, 24);
            this.tabPageConf.Name = "tabPageConf";
            this.tabPageConf.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConf.Size = new System.Drawing.Size(1008, 656);
            this.tabPageConf.TabIndex = 6;
            this.tabPageConf.Text = "Conferences";
            this.tabPageConf.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainerConfMembers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(186, 68);
            this.panel1.TabIndex = 1;
            // 
            // splitContainerConfMembers
            // 
            this.splitContainerConfMembers.BackColor = System.Drawing.Color.Blue;
            this.splitContainerConfMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerConfMembers.Location = new System.Drawing.Point(0, 0);
            this.splitContainerConfMembers.Name = "splitContainerConfMembers";
            this.splitContainerConfMembers.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerConfMembers.Panel1
            // 
            this.splitContainerConfMembers.Panel1.Controls.Add(this.listViewConferences1);
            // 
            // splitContainerConfMembers.Panel2
            // 
            this.splitContainerConfMembers.Panel2.Controls.Add(this.listViewConferenceUsers1);
            this.splitContainerConfMembers.Size = new System.Drawing.Size(186, 68);
            this.splitContainerConfMembers.SplitterDistance = 25;
            this.splitContainerConfMembers.TabIndex = 1;
            // 
            // listViewConferences1
            // 
            this.listViewConferences1.AMI_ClientInstance = null;
            this.listViewConferences1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewConferences1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewConferences1.ListViewFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewConferences1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewConferences1.Location = new System.Drawing.Point(0, 0);
            this.listViewConferences1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewConferences1.Name = "listViewConferences1";
            this.listViewConferences1.Size = new System.Drawing.Size(186, 25);
            this.listViewConferences1.TabIndex = 3;
            this.listViewConferences1.View = System.Windows.Forms.View.Details;
            // 
            // listViewConferenceUsers1
            // 
            this.listViewConferenceUsers1.AMI_ClientInstance = null;
            this.listViewConferenceUsers1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewConferenceUsers1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewConferenceUsers1.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.listViewConferenceUsers1.ListViewFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewConferenceUsers1.ListViewForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewConferenceUsers1.Location = new System.Drawing.Point(0, 0);
            this.listViewConferenceUsers1.Name = "listViewConferenceUsers1";
            this.listViewConferenceUsers1.Size = new System.Drawing.Size(186, 39);
            this.listViewConferenceUsers1.TabIndex = 2;
            this.listViewConferenceUsers1.View = System.Windows.Forms.View.Details;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.AMIgoSetupPanel1);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 24);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Size = new System.Drawing.Size(1008, 656);
            this.tabPageSetup.TabIndex = 4;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // AMIgoSetupPanel1
            // 
            this.AMIgoSetupPanel1.AMI_ClientInstance = null;
            this.AMIgoSetupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AMIgoSetupPanel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AMIgoSetupPanel1.Location = new System.Drawing.Point(3, 3);
            this.AMIgoSetupPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMIgoSetupPanel1.Name = "AMIgoSetupPanel1";
            this.AMIgoSetupPanel1.SelectedIndex = 0;
            this.AMIgoSetupPanel1.Size = new System.Drawing.Size(1002, 650);
            this.AMIgoSetupPanel1.TabIndex = 0;
            // 
            // tabPageMessages
            // 
            this.tabPageMessages.Controls.Add(this.amigoMsgDisplayPanel1);
            this.tabPageMessages.Location = new System.Drawing.Point(4, 24);
            this.tabPageMessages.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPageMessages.Name = "tabPageMessages";
            this.tabPageMessages.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPageMessages.Size = new System.Drawing.Size(1008, 656);
            this.tabPageMessages.TabIndex = 2;
            this.tabPageMessages.Text = "Messages";
            this.tabPageMessages.UseVisualStyleBackColor = true;
            // 
            // amigoMsgDisplayPanel1
            // 
            this.amigoMsgDisplayPanel1.Active = true;
            this.amigoMsgDisplayPanel1.AMI_ClientInstance = null;
            this.amigoMsgDisplayPanel1.BufferSize = 100000;
            this.amigoMsgDisplayPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amigoMsgDisplayPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amigoMsgDisplayPanel1.Location = new System.Drawing.Point(2, 3);
            this.amigoMsgDisplayPanel1.Name = "amigoMsgDisplayPanel1";
            this.amigoMsgDisplayPanel1.Size = new System.Drawing.Size(188, 68);
            this.amigoMsgDisplayPanel1.TabIndex = 0;
            // 
            // imageListTabPages
            // 
            this.imageListTabPages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabPages.ImageStream")));
            this.imageListTabPages.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListTabPages.Images.SetKeyName(0, "CONF_16.bmp");
            this.imageListTabPages.Images.SetKeyName(1, "Ext_16_1.bmp");
            this.imageListTabPages.Images.SetKeyName(2, "QueueS.bmp");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.queuesToolStripMenuItem2,
            this.agentsToolStripMenuItem1,
            this.conferencesToolStripMenuItem2,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(38, 20);
            this.toolStripMenuItem1.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linestoolStripMenuItem,
            this.queuesToolStripMenuItem,
            this.conferencesToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItemCmdPanel,
            this.toolStripMenuItemDropTargets});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.viewToolStripMenuItem.Text = "&View";
            this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
            // 
            // linestoolStripMenuItem
            // 
            this.linestoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extTrunksToolStripMenuItem,
            this.channelsToolStripMenuItem,
            this.callsToolStripMenuItem});
            this.linestoolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.Ext_16_1;
            this.linestoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.linestoolStripMenuItem.Name = "linestoolStripMenuItem";
            this.linestoolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.linestoolStripMenuItem.Text = "Lines";
            // 
            // extTrunksToolStripMenuItem
            // 
            this.extTrunksToolStripMenuItem.Checked = true;
            this.extTrunksToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extTrunksToolStripMenuItem.Enabled = false;
            this.extTrunksToolStripMenuItem.Name = "extTrunksToolStripMenuItem";
            this.extTrunksToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.extTrunksToolStripMenuItem.Tag = "ExtTrunks";
            this.extTrunksToolStripMenuItem.Text = "Ext/Trunks";
            // 
            // channelsToolStripMenuItem
            // 
            this.channelsToolStripMenuItem.Checked = true;
            this.channelsToolStripMenuItem.CheckOnClick = true;
            this.channelsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.channelsToolStripMenuItem.Name = "channelsToolStripMenuItem";
            this.channelsToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.channelsToolStripMenuItem.Tag = "Channels";
            this.channelsToolStripMenuItem.Text = "Channels";
            this.channelsToolStripMenuItem.Click += new System.EventHandler(this.ToolStripViewMenuItem_Click);
            // 
            // callsToolStripMenuItem
            // 
            this.callsToolStripMenuItem.Checked = true;
            this.callsToolStripMenuItem.CheckOnClick = true;
            this.callsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.callsToolStripMenuItem.Name = "callsToolStripMenuItem";
            this.callsToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.callsToolStripMenuItem.Tag = "Calls";
            this.callsToolStripMenuItem.Text = "Calls";
            this.callsToolStripMenuItem.Click += new System.EventHandler(this.ToolStripViewMenuItem_Click);
            // 
            // queuesToolStripMenuItem
            // 
            this.queuesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.queuesToolStripMenuItem1,
            this.membersToolStripMenuItem,
            this.inQueueToolStripMenuItem,
            this.agentsToolStripMenuItem});
            this.queuesToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.QueueS;
            this.queuesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.queuesToolStripMenuItem.Name = "queuesToolStripMenuItem";
            this.queuesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.queuesToolStripMenuItem.Text = "Queues";
            // 
            // queuesToolStripMenuItem1
            // 
            this.queuesToolStripMenuItem1.Checked = true;
            this.queuesToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.queuesToolStripMenuItem1.Enabled = false;
            this.queuesToolStripMenuItem1.Name = "queuesToolStripMenuItem1";
            this.queuesToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.queuesToolStripMenuItem1.Tag = "Queues";
            this.queuesToolStripMenuItem1.Text = "Queues";
            // 
            // membersToolStripMenuItem
            // 
            this.membersToolStripMenuItem.Checked = true;
            this.membersToolStripMenuItem.CheckOnClick = true;
            this.membersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.membersToolStripMenuItem.Name = "membersToolStripMenuItem";
            this.membersToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.membersToolStripMenuItem.Tag = "QueuesMembers";
            this.membersToolStripMenuItem.Text = "Members";
            this.membersToolStripMenuItem.Click += new System.EventHandler(this.ToolStripViewMenuItem_Click);
            // 
            // inQueueToolStripMenuItem
            // 
            this.inQueueToolStripMenuItem.Checked = true;
            this.inQueueToolStripMenuItem.CheckOnClick = true;
            this.inQueueToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.inQueueToolStripMenuItem.Name = "inQueueToolStripMenuItem";
            this.inQueueToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.inQueueToolStripMenuItem.Tag = "InQueue";
            this.inQueueToolStripMenuItem.Text = "InQueue";
            this.inQueueToolStripMenuItem.Click += new System.EventHandler(this.ToolStripViewMenuItem_Click);
            // 
            // agentsToolStripMenuItem
            // 
            this.agentsToolStripMenuItem.Checked = true;
            this.agentsToolStripMenuItem.CheckOnClick = true;
            this.agentsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.agentsToolStripMenuItem.Name = "agentsToolStripMenuItem";
            this.agentsToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.agentsToolStripMenuItem.Tag = "Agents";
            this.agentsToolStripMenuItem.Text = "Agents";
            this.agentsToolStripMenuItem.Click += new System.EventHandler(this.ToolStripViewMenuItem_Click);
            // 
            // conferencesToolStripMenuItem
            // 
            this.conferencesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.conferencesToolStripMenuItem1,
            this.membersToolStripMenuItemConfMembers});
            this.conferencesToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.CONF_16;
            this.conferencesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.conferencesToolStripMenuItem.Name = "conferencesToolStripMenuItem";
            this.conferencesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.conferencesToolStripMenuItem.Text = "Conferences";
            // 
            // conferencesToolStripMenuItem1
            // 
            this.conferencesToolStripMenuItem1.Checked = true;
            this.conferencesToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.conferencesToolStripMenuItem1.Enabled = false;
            this.conferencesToolStripMenuItem1.Name = "conferencesToolStripMenuItem1";
            this.conferencesToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.conferencesToolStripMenuItem1.Tag = "Conferences";
            this.conferencesToolStripMenuItem1.Text = "Conferences";
            // 
            // membersToolStripMenuItemConfMembers
            // 
            this.membersToolStripMenuItemConfMembers.Checked = true;
            this.membersToolStripMenuItemConfMembers.CheckOnClick = true;
            this.membersToolStripMenuItemConfMembers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.membersToolStripMenuItemConfMembers.Name = "membersToolStripMenuItemConfMembers";
            this.membersToolStripMenuItemConfMembers.Size = new System.Drawing.Size(144, 22);
            this.membersToolStripMenuItemConfMembers.Tag = "ConferencesMembers";
            this.membersToolStripMenuItemConfMembers.Text = "Members";
            this.membersToolStripMenuItemConfMembers.Click += new System.EventHandler(this.ToolStripViewMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(162, 6);
            // 
            // toolStripMenuItemCmdPanel
            // 
            this.toolStripMenuItemCmdPanel.CheckOnClick = true;
            this.toolStripMenuItemCmdPanel.Image = global::AMIgoDemo.Properties.Resources.CmdPanel;
            this.toolStripMenuItemCmdPanel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemCmdPanel.Name = "toolStripMenuItemCmdPanel";
            this.toolStripMenuItemCmdPanel.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemCmdPanel.Text = "Command Panel";
            this.toolStripMenuItemCmdPanel.Click += new System.EventHandler(this.toolStripMenuItemCmdPanel_Click);
            // 
            // toolStripMenuItemDropTargets
            // 
            this.toolStripMenuItemDropTargets.Image = global::AMIgoDemo.Properties.Resources.TARGET;
            this.toolStripMenuItemDropTargets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemDropTargets.Name = "toolStripMenuItemDropTargets";
            this.toolStripMenuItemDropTargets.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemDropTargets.Text = "Drop Targets";
            this.toolStripMenuItemDropTargets.Click += new System.EventHandler(this.toolStripMenuItemDropTargets_Click);
            // 
            // queuesToolStripMenuItem2
            // 
            this.queuesToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator1,
            this.showToolStripMenuItem,
            this.toolStripMenuItem2,
            this.queuesSetupToolStripMenuItem});
            this.queuesToolStripMenuItem2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.queuesToolStripMenuItem2.Name = "queuesToolStripMenuItem2";
            this.queuesToolStripMenuItem2.Size = new System.Drawing.Size(61, 20);
            this.queuesToolStripMenuItem2.Text = "&Queues";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.QueueS;
            this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.newToolStripMenuItem.Tag = "Queues";
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(104, 6);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.QueueS;
            this.showToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.showToolStripMenuItem.Tag = "Queues";
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(104, 6);
            // 
            // queuesSetupToolStripMenuItem
            // 
            this.queuesSetupToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.QueueS;
            this.queuesSetupToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.queuesSetupToolStripMenuItem.Name = "queuesSetupToolStripMenuItem";
            this.queuesSetupToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.queuesSetupToolStripMenuItem.Tag = "Queues";
            this.queuesSetupToolStripMenuItem.Text = "Setup";
            this.queuesSetupToolStripMenuItem.Click += new System.EventHandler(this.SetupToolStripMenuItem_Click);
            // 
            // agentsToolStripMenuItem1
            // 
            this.agentsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAgentToolStripMenuItem,
            this.toolStripSeparator2,
            this.showAgentsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.agentsSetupToolStripMenuItem});
            this.agentsToolStripMenuItem1.Name = "agentsToolStripMenuItem1";
            this.agentsToolStripMenuItem1.Size = new System.Drawing.Size(59, 20);
            this.agentsToolStripMenuItem1.Text = "&Agents";
            // 
            // newAgentToolStripMenuItem
            // 
            this.newAgentToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.AG_16_1;
            this.newAgentToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newAgentToolStripMenuItem.Name = "newAgentToolStripMenuItem";
            this.newAgentToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.newAgentToolStripMenuItem.Tag = "Agents";
            this.newAgentToolStripMenuItem.Text = "New";
            this.newAgentToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(104, 6);
            // 
            // showAgentsToolStripMenuItem
            // 
            this.showAgentsToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.AG_16_1;
            this.showAgentsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showAgentsToolStripMenuItem.Name = "showAgentsToolStripMenuItem";
            this.showAgentsToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.showAgentsToolStripMenuItem.Tag = "Agents";
            this.showAgentsToolStripMenuItem.Text = "Show";
            this.showAgentsToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(104, 6);
            // 
            // agentsSetupToolStripMenuItem
            // 
            this.agentsSetupToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.AG_16_1;
            this.agentsSetupToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.agentsSetupToolStripMenuItem.Name = "agentsSetupToolStripMenuItem";
            this.agentsSetupToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.agentsSetupToolStripMenuItem.Tag = "Agents";
            this.agentsSetupToolStripMenuItem.Text = "Setup";
            this.agentsSetupToolStripMenuItem.Click += new System.EventHandler(this.SetupToolStripMenuItem_Click);
            // 
            // conferencesToolStripMenuItem2
            // 
            this.conferencesToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem2,
            this.toolStripSeparator3,
            this.showConfToolStripMenuItem,
            this.toolStripMenuItem4,
            this.setupToolStripMenuItem});
            this.conferencesToolStripMenuItem2.Name = "conferencesToolStripMenuItem2";
            this.conferencesToolStripMenuItem2.Size = new System.Drawing.Size(89, 20);
            this.conferencesToolStripMenuItem2.Text = "&Conferences";
            // 
            // newToolStripMenuItem2
            // 
            this.newToolStripMenuItem2.Image = global::AMIgoDemo.Properties.Resources.CONF_16;
            this.newToolStripMenuItem2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripMenuItem2.Name = "newToolStripMenuItem2";
            this.newToolStripMenuItem2.Size = new System.Drawing.Size(107, 22);
            this.newToolStripMenuItem2.Tag = "Conferences";
            this.newToolStripMenuItem2.Text = "New";
            this.newToolStripMenuItem2.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(104, 6);
            // 
            // showConfToolStripMenuItem
            // 
            this.showConfToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.CONF_16;
            this.showConfToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showConfToolStripMenuItem.Name = "showConfToolStripMenuItem";
            this.showConfToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.showConfToolStripMenuItem.Tag = "Conferences";
            this.showConfToolStripMenuItem.Text = "Show";
            this.showConfToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(104, 6);
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.Image = global::AMIgoDemo.Properties.Resources.CONF_16;
            this.setupToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.setupToolStripMenuItem.Tag = "Conferences";
            this.setupToolStripMenuItem.Text = "Setup";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.SetupToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItemLicense});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(113, 6);
            // 
            // toolStripMenuItemLicense
            // 
            this.toolStripMenuItemLicense.Name = "toolStripMenuItemLicense";
            this.toolStripMenuItemLicense.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemLicense.Text = "License";
            this.toolStripMenuItemLicense.Click += new System.EventHandler(this.toolStripMenuItemLicense_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "Control_MonthCalendar.bmp");
            // 
            // astMngrStatusStrip1
            // 
            this.astMngrStatusStrip1.AMI_ClientInstance = null;
            this.astMngrStatusStrip1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.astMngrStatusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.astMngrStatusStrip1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.astMngrStatusStrip1.Location = new System.Drawing.Point(0, 736);
            this.astMngrStatusStrip1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.astMngrStatusStrip1.Name = "astMngrStatusStrip1";
            this.astMngrStatusStrip1.Size = new System.Drawing.Size(1016, 30);
            this.astMngrStatusStrip1.TabIndex = 15;
            // 
            // AMI_Client1
            // 
            this.AMI_Client1.AstMngrHost = null;
            this.AMI_Client1.AstMngrPassword = null;
            this.AMI_Client1.AstMngrPort = 5038;
            this.AMI_Client1.AstMngrSiteName = null;
            this.AMI_Client1.AstMngrUserName = null;
            this.AMI_Client1.AutoGetConfig = true;
            this.AMI_Client1.AutoLogin = true;
            this.AMI_Client1.AutoStart = true;
            this.AMI_Client1.DialPlanTemplate = null;
            this.AMI_Client1.RegKey = "REGISTRATION_KEY_PLACEHOLDER";
            this.AMI_Client1.SendPingInterval = 0;
            this.AMI_Client1.ShowNewExten = false;
            this.AMI_Client1.PeerDetailsEvent += new AMIgo.StatusEventHandler(this.AMI_Client1_PeerDetailsEvent);
            this.AMI_Client1.ChannelDetailsEvent += new AMIgo.StatusEventHandler(this.AMI_Client1_ChannelDetailsEvent);
            this.AMI_Client1.GetConfigEvent += new AMIgo.GetConfigEventHandler(this.AMI_Client1_GetConfigEvent);
            this.AMI_Client1.ShutdownEvent += new AMIgo.ShutdownEventHandler(this.AMI_Client1_ShutdownEvent);
            this.AMI_Client1.OriginateResultEvent += new AMIgo.OriginateResultEventHandler(this.AMI_Client1_OriginateResultEvent);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 766);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.astMngrStatusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("WindowState", global::AMIgoDemo.Properties.Settings.Default, "MainFormWindowState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AMIgo Demo";
            this.WindowState = global::AMIgoDemo.Properties.Settings.Default.MainFormWindowState;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelTop.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLines.ResumeLayout(false);
            this.splitContainerLines.Panel1.ResumeLayout(false);
            this.splitContainerLines.Panel2.ResumeLayout(false);
            this.splitContainerLines.ResumeLayout(false);
            this.splitContainerChannels.Panel1.ResumeLayout(false);
            this.splitContainerChannels.Panel2.ResumeLayout(false);
            this.splitContainerChannels.ResumeLayout(false);
            this.tabPageQueues.ResumeLayout(false);
            this.splitContainerAgent.Panel1.ResumeLayout(false);
            this.splitContainerAgent.Panel2.ResumeLayout(false);
            this.splitContainerAgent.ResumeLayout(false);
            this.splitContainerQueues.Panel1.ResumeLayout(false);
            this.splitContainerQueues.Panel2.ResumeLayout(false);
            this.splitContainerQueues.ResumeLayout(false);
            this.splitContainerQueueMembers.Panel1.ResumeLayout(false);
            this.splitContainerQueueMembers.Panel2.ResumeLayout(false);
            this.splitContainerQueueMembers.ResumeLayout(false);
            this.tabPageConf.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainerConfMembers.Panel1.ResumeLayout(false);
            this.splitContainerConfMembers.Panel2.ResumeLayout(false);
            this.splitContainerConfMembers.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageMessages.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AMIgo.AMI_Client AMI_Client1;
        private System.Windows.Forms.Panel panelTop;
        private AMIgo.AMIgoCommandPanel AMIgoCommandPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLines;
        private System.Windows.Forms.SplitContainer splitContainerLines;
        private AMIgo.ListViewLines listViewLines1;
        private System.Windows.Forms.TabPage tabPageQueues;
        private System.Windows.Forms.SplitContainer splitContainerAgent;
        private System.Windows.Forms.SplitContainer splitContainerQueues;
        private System.Windows.Forms.SplitContainer splitContainerQueueMembers;
        private AMIgo.ListViewQueues listViewQueues1;
        private AMIgo.ListViewQueueMembers listViewQueueMembers1;
        private System.Windows.Forms.TabPage tabPageMessages;
        private System.Windows.Forms.SplitContainer splitContainerChannels;
        private AMIgo.ListViewChannels listViewChannels1;
        private AMIgo.ListViewCalls listViewCalls1;
        private System.Windows.Forms.TabPage tabPageSetup;
        private AMIgo.AMIgoSetupPanel AMIgoSetupPanel1;
        private AMIgo.AMIgoStatusStrip astMngrStatusStrip1;
        private System.Windows.Forms.TabPage tabPageConf;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linestoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extTrunksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem callsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem queuesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem queuesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem membersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inQueueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem conferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem conferencesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem membersToolStripMenuItemConfMembers;
        private AMIgo.ListViewQueueEntries listViewQueuesEntries1;
        private AMIgo.ListViewAgents listViewAgents1;
        private System.Windows.Forms.ToolStripMenuItem queuesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem agentsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem conferencesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newAgentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem showAgentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem showConfToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListTabPages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLicense;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCmdPanel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDropTargets;
        private System.Windows.Forms.SplitContainer splitContainerConfMembers;
        private AMIgo.ListViewConferences listViewConferences1;
        private AMIgo.ListViewConferenceUsers listViewConferenceUsers1;
        private System.Windows.Forms.ImageList imageList1;
        private AMIgo.AmigoMsgDisplayPanel amigoMsgDisplayPanel1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem queuesSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem agentsSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
    }
}
