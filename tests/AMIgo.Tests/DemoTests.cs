/*
 * Tests that drive the demo's Main window through its menus, list views and dialogs against the
 * stub Asterisk process that Pbx runs. Open builds Main while Ui.CloseNag dismisses the trial nag,
 * reaches the private AMI_Client field by reflection and records every state it reports into
 * states. Connect also starts that client on the Pbx site and waits for READY. Private controls
 * are read through F, while All and Items walk the control and menu trees depth-first. Dispose
 * stops the client, disposes every open form, ends the Pbx and resets the settings, so each test
 * starts from the same defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AMIgo;
using AMIgoDemo;
using Xunit;
using Settings = AMIgoDemo.Properties.Settings;
using State = AMIgo.AMI_Client.AMI_ClientState;

namespace AMIgo.Tests
{
    /// The AMIgoDemo program's jobs: its Main as Program starts it, driven through its menus, against the Asterisk stand-in
    public class DemoTests : IDisposable
    {
        /// <summary>
        /// Null unless the test or Connect creates one; Dispose checks for that.
        /// </summary>
        Pbx pbx;
        Main main;
        AMI_Client client;
        /// <summary>
        /// Every state the client reports since Open, in order; the restart test counts READY
        /// entries in it.
        /// </summary>
        readonly List<State> states = new List<State>();

        /// A fresh folder for the demo's user settings and the sites manager's file, not the user's
        static readonly string Home = Path.Combine(Path.GetTempPath(), "amigo-home-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The settings resolve their user.config path once, at first use, so XDG_DATA_HOME only
        /// has to point at Home for that first read and is then put back.
        /// </summary>
        static DemoTests()
        {
            // the settings' user.config path is taken at their first use
            string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
            // Reading any property forces that first use; the value itself is discarded.
            _ = Settings.Default.MainFormWindowState;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        }

        [Fact]
        public void StartsWithTheNagTabsAndSitesManagerAndConnectsToTheSiteAddedThere()
        {
            pbx = new Pbx();
            // CloseNag adds one entry to Nags per nag it closes, so exactly one more entry is
            // expected after Open.
            int nags = Ui.Nags.Count;
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Set before Open and restored after it, because Main_Load reads the sites file while
            // Open runs.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);  // the sites file: Main_Load's sites manager reads it
            Open();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Assert.Equal(nags + 1, Ui.Nags.Count);
            Assert.Equal(new[] { "Extensions / Trunks", "Agents/Queues", "Conferences", "Setup", "Messages" },
                F<TabControl>(main, "tabControlMain").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.True(F<Control>(main, "AMIgoCommandPanel1").Visible && F<Control>(main, "astMngrStatusStrip1").Visible);

            Form sites = Sites();
            Press(sites, "Add");
            DataGridView grid = All(sites).OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows[0].Cells["SiteName"];
            // Each cell is filled by column name; the port is the one the Pbx picked, so the site
            // reaches this run's stub.
            string[] cols = { "SiteName", "Host", "Port", "UserName", "Password" }, site = { "stand-in", "127.0.0.1", pbx.Port.ToString(), "admin", "amigo" };
            for (int i = 0; i < cols.Length; i++)
                grid.CurrentRow.Cells[cols[i]].Value = site[i];
            Press(sites, "Connect");
            // Conference 3000 showing up is taken as the sign that the lists have filled; the
            // stub's log is the failure message.
            Assert.True(Ui.Wait(() => Rows(main, "listViewConferences1").Contains("3000")), pbx.Log);
            Assert.True(sites.IsDisposed);
            Assert.Contains("SIP/1001", Rows(main, "listViewLines1"));
            Assert.Contains("5000", Rows(main, "listViewQueues1"));
            Assert.Contains("Agent/2001", Rows(main, "listViewAgents1"));
            // The Agents/Queues tab is selected so that its splitters are laid out before the
            // queues list height is checked.
            F<TabControl>(main, "tabControlMain").SelectedIndex = 1;
            Assert.True(F<Control>(main, "listViewQueues1").Height > 100);  // the default splitters leave room for the queues
        }

        [Fact]
        public void ViewMenuHidesPanesAndFileExitKeepsThemForTheNextStart()
        {
            // No Pbx here: the client reaches RUNNING without any server, which is all this test
            // needs.
            Open();
            Press(Sites(), "Close");
            // Six clicks give seven hidden flags: after the channels and calls items, the lines'
            // lower pane is collapsed too.
            foreach (string i in new[] { "channelsToolStripMenuItem", "callsToolStripMenuItem", "membersToolStripMenuItem",
                    "inQueueToolStripMenuItem", "agentsToolStripMenuItem", "membersToolStripMenuItemConfMembers" })
                Item(i).PerformClick();
            Assert.Equal(new[] { true, true, true, true, true, true, true }, Hidden());

            Item("exitToolStripMenuItem").PerformClick();  // the client stops, then the window closes
            Assert.True(Ui.Wait(() => main.IsDisposed));
            // Reload drops the in-memory values, so the next Open sees only what Exit saved to the
            // file.
            Settings.Default.Reload();  // a new start reads what was saved
            Open();
            Assert.Equal(new[] { true, true, true, true, true, true, true }, Hidden());
            Item("callsToolStripMenuItem").PerformClick();
            // Showing calls again clears entries 2 and 3, so the lines' lower pane stays hidden
            // only while channels and calls are both hidden.
            Assert.Equal(new[] { true, false, false, true, true, true, true }, Hidden());
        }

        [Fact]
        public void MenusOpenSetupFormsTabsPagesCommandPanelTargetsAndLicense()
        {
            Connect();
            TabControl tabs = F<TabControl>(main, "tabControlMain");
            // Each tuple holds: new-item menu, editor title, show menu, expected tab index, setup
            // menu, expected setup panel index.
            foreach (var m in new[] {
                    ("newToolStripMenuItem", "AMIgo Queue Editor", "showToolStripMenuItem", 1, "queuesSetupToolStripMenuItem", 2),
                    ("newAgentToolStripMenuItem", "AMIgo Agent Editor", "showAgentsToolStripMenuItem", 1, "agentsSetupToolStripMenuItem", 3),
                    ("newToolStripMenuItem2", "AMIgo AstConference Editor", "showConfToolStripMenuItem", 2, "setupToolStripMenuItem", 4) }) {
                Item(m.Item1).PerformClick();
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == m.Item2);
                // Tab 0 is reset first, so the show item's move to its own tab is what the next
                // assert sees.
                tabs.SelectedIndex = 0;
                Item(m.Item3).PerformClick();
                Assert.Equal(m.Item4, tabs.SelectedIndex);
                Item(m.Item5).PerformClick();
                // Each setup item opens tab 3 (Setup) and the setup panel page given in the tuple.
                Assert.Equal(new[] { 3, m.Item6 }, new[] { tabs.SelectedIndex, F<AMIgoSetupPanel>(main, "AMIgoSetupPanel1").SelectedIndex });
            }

            // The command panel item toggles panelTop between 190 when expanded and 30 when
            // collapsed.
            Item("toolStripMenuItemCmdPanel").PerformClick();
            Assert.Equal(190, F<Panel>(main, "panelTop").Height);
            Item("toolStripMenuItemCmdPanel").PerformClick();
            Assert.Equal(30, F<Panel>(main, "panelTop").Height);
            Item("toolStripMenuItemDropTargets").PerformClick();
            Assert.Single(Application.OpenForms.OfType<AMIgoDropTarget>());
            Item("toolStripMenuItemLicense").PerformClick();
            List<string> licence = Ui.Texts(Application.OpenForms.OfType<FormLicense>().Single()).ToList();
            // The licence form's texts include the client's own registration code.
            Assert.Contains(client.RegCode, licence);
            Assert.Contains("REGISTRATION_KEY_PLACEHOLDER", licence);
        }

        [Fact]
        public void ShowsPeerAndChannelDetailsTheConfigEditorAndShutdownMessages()
        {
            Connect();
            Control lines = F<Control>(main, "listViewLines1"), channels = F<Control>(main, "listViewChannels1");
            Select(lines, "SIP/1001");
            F<ToolStripMenuItem>(lines, "toolStripMenuItemDetails").PerformClick();
            Assert.True(Ui.Wait(() => Shown("Peer Details").Contains("ObjectName: 1001")), pbx.Log);
            // A call from SIP/1001 gives the channels list a row to select.
            client.Originate("SIP/1001", "default", "3000", "1", "");
            F<ToolStripMenuItem>(channels, "internalToolStripMenuItem").PerformClick();  // Show > Internal
            Assert.True(Ui.Wait(() => Rows(channels).Any()), pbx.Log);
            Select(channels, Rows(channels)[0]);
            F<ToolStripMenuItem>(channels, "toolStripMenuItemDetails").PerformClick();
            Assert.True(Ui.Wait(() => Shown("Channel Details").Contains("Name: SIP/1001-")), pbx.Log);

            // The config editor form opens with the file's content in a grid; a "Sales" cell shows
            // that queues.conf was read.
            client.ConfigGetFile("queues.conf");
            Assert.True(Ui.Wait(() => Application.OpenForms.OfType<AMIgoConfigEditorForm>().Any(f => Rows(f).Contains("Sales"))), pbx.Log);

            // restart: the status strip says so (until the Disconnect that follows); stop: a message box, closed as a user does
            string status = null;
            // The label is read inside the handler because the Disconnect that follows overwrites
            // it.
            client.ShutdownEvent += (s, e) => status = F<ToolStripStatusLabel>(F<Control>(main, "astMngrStatusStrip1"), "toolStripStatusLabelMsg").Text;
            client.CLI_SendCommand("core restart now");
            Assert.True(Ui.Wait(() => status != null), pbx.Log);
            Assert.Equal("Asterisk is restarting. Disconnected ...", status);
            // After a restart the client falls back to RUNNING rather than READY, so the test
            // reconnects it itself.
            Assert.True(Ui.Wait(() => client.State == State.RUNNING), pbx.Log);
            client.Connect();
            // Two READY states: the one from Connect at the start and the one after this
            // reconnect.
            Assert.True(Ui.Wait(() => states.Count(s => s == State.READY) == 2), pbx.Log);
            bool box = false;
            // The timer closes the "ShutDown Event" form as soon as it appears and sets box, so
            // the test does not stay stuck on it.
            using (Timer t = new Timer()) {
                t.Interval = 100;
                t.Tick += delegate {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "ShutDown Event").ToArray()) {
                        box = true;
                        f.Close();
                    }
                };
                t.Start();
                client.CLI_SendCommand("core stop now");
                Assert.True(Ui.Wait(() => box), pbx.Log);
            }
        }

        public void Dispose()
        {
            // Main is null if the test failed before Open.
            if (main != null)
                Ui.Stop(main, client);
            // A copy is taken because disposing forms changes OpenForms while it is walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            if (pbx != null)
                pbx.Dispose();
            // Reset undoes, among other things, the hidden panes saved by the View menu test.
            Settings.Default.Reset();
        }

        /// Main as Program starts it: the trial nag (closed), then the window, whose Load opens the sites manager;
        /// a second on, the client's start timer starts it on the window
        void Open()
        {
            // The nag shows while Main is built, so the closing timer lives only as long as the
            // constructor runs.
            using (Ui.CloseNag()) {
                main = new Main();
            }
            main.Show();
            // Reflection is used because the client is a private field of Main.
            client = F<AMI_Client>(main, "AMI_Client1");
            client.StateChangeEvent += (s, e) => states.Add(e.state);
            Assert.True(Ui.Wait(() => client.State == State.RUNNING));
        }

        /// Main's client on a site pointing at the stand-in, started as the sites manager's Connect does
        void Connect()
        {
            pbx = new Pbx();
            Open();
            Press(Sites(), "Close");
            // The same Start call the sites manager's Connect makes, with the Pbx site.
            client.Start(main, pbx.Site());
            Assert.True(Ui.Wait(() => states.Contains(State.READY)), pbx.Log);
        }

        static Form Sites()
        {
            // Single throws if no sites manager is open, or more than one.
            return Application.OpenForms.OfType<AMIgoSitesManager>().Single();
        }

        static T F<T>(object o, string name)
        {
            // GetField looks only at instance fields declared on the runtime type; a wrong name
            // gives null, so GetValue throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        ToolStripMenuItem Item(string name)
        {
            // Single requires the name to appear once anywhere in the whole menu tree.
            return Items(main.MainMenuStrip.Items).Single(i => i.Name == name);
        }

        static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            // Only ToolStripMenuItems are yielded and walked; separators and other item kinds are
            // skipped along with anything below them.
            foreach (ToolStripMenuItem i in items.OfType<ToolStripMenuItem>().ToArray()) {
                yield return i;
                if (i.HasDropDownItems)
                    foreach (ToolStripMenuItem x in Items(i.DropDownItems)) yield return x;
            }
        }

        static IEnumerable<Control> All(Control c)
        {
            // Depth-first: each control comes before its children.
            foreach (Control child in c.Controls) {
                yield return child;
                foreach (Control x in All(child)) yield return x;
            }
        }

        static void Press(Control c, string text)
        {
            // The first button with that text anywhere in the tree is clicked.
            All(c).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// The items of the list views and the cells of the grids in a control
        static List<string> Rows(Control c)
        {
            // List view item texts come first, then every grid cell as a string; "" + Value turns
            // an empty cell into "".
            return All(c).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>().Select(i => i.Text))
                .Concat(All(c).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(x => "" + x.Value))))
                .ToList();
        }

        static List<string> Rows(Main main, string list)
        {
            return Rows(F<Control>(main, list));
        }

        static void Select(Control list, string text)
        {
            // First throws if no item has that text.
            All(list).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).First(i => i.Text == text).Selected = true;
        }

        /// The texts of the open forms titled so
        static string Shown(string title)
        {
            // Texts are joined by line breaks, so Contains can match part of a single label.
            return string.Join("\n", Application.OpenForms.Cast<Form>().Where(f => f.Text == title).SelectMany(Ui.Texts));
        }

        /// The View menu's panes: channels, calls, both (the lines' lower pane), queue members, queue entries, agents, conference users
        bool[] Hidden()
        {
            // The order matches the View menu list above; Item(...) clicks change these flags.
            SplitContainer c = F<SplitContainer>(main, "splitContainerChannels");
            return new[] { c.Panel1Collapsed, c.Panel2Collapsed, F<SplitContainer>(main, "splitContainerLines").Panel2Collapsed,
                F<SplitContainer>(main, "splitContainerQueueMembers").Panel2Collapsed, F<SplitContainer>(main, "splitContainerQueues").Panel2Collapsed,
                F<SplitContainer>(main, "splitContainerAgent").Panel2Collapsed, F<SplitContainer>(main, "splitContainerConfMembers").Panel2Collapsed };
        }
    }
}
