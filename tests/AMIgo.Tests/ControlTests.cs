/*
 * Tests the library's WinForms controls against a local Pbx server. Each test builds a Rig: the
 * controls docked on a form, a client started by Ui.Start and already READY. The test then acts as
 * a user would, by selecting items, opening context menus, picking combo entries, dropping items
 * and pressing buttons. It waits through Ui.Wait for the controls, the client's lists or the
 * server's files to change. The static helpers reach private menu items, boxes and handlers by
 * reflection, by field or method name. A renamed field fails its test with a null reference.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AMIgo;
using Xunit;
using State = AMIgo.AMI_Client.AMI_ClientState;

namespace AMIgo.Tests
{
    /// The library controls' jobs: each control on a form, joined by AMI_Client.Start as the demo joins them, against the stand-in
    public class ControlTests
    {
        /// The controls on a shown form, the client started on it and READY
        sealed class Rig : IDisposable
        {
            public readonly Pbx Pbx = new Pbx();
            public readonly Form Form = new Form();
            public readonly List<State> States = new List<State>();
            /// <summary>
            /// Not readonly, unlike the other fields; the constructor sets it from Ui.Start.
            /// </summary>
            public AMI_Client Client;

            /// <summary>
            /// Every control is docked at the top of one form and joined to the client by Ui.Start.
            /// The wait ends on READY, with no Ping round trip as in the client job tests.
            /// </summary>
            public Rig(params Control[] controls)
            {
                Form.Size = new System.Drawing.Size(1000, 800);
                foreach (Control c in controls) { c.Dock = DockStyle.Top; Form.Controls.Add(c); }
                Client = Ui.Start(Form, Pbx.Site(), States);
                Assert.True(Ui.Wait(() => States.Contains(State.READY)), Pbx.Log);
            }

            /// <summary>
            /// The client is stopped before the server goes away.
            /// </summary>
            public void Dispose() { Ui.Stop(Form, Client); Pbx.Dispose(); }
        }

        /// The controls of type T inside c
        static IEnumerable<T> All<T>(Control c) where T : Control
        {
            // Depth-first: a match is yielded before the matches inside it, and controls nested at
            // any depth are included.
            foreach (Control child in c.Controls) {
                if (child is T) yield return (T)child;
                foreach (T t in All<T>(child)) yield return t;
            }
        }

        /// The texts of the items of a control's list views
        static string[] Items(Control c) { return All<ListView>(c).SelectMany(l => l.Items.Cast<ListViewItem>()).Select(i => i.Text).ToArray(); }

        /// The rows of a control's grid
        static int Rows(Control c) { return All<DataGridView>(c).Single().Rows.Count; }

        /// The text in the column headed column of the first item whose text starts with text, null if none
        static string Cell(AMIgoListViewControl c, string text, string column)
        {
            // Columns are found by header text. A header missing throws even when no item matches,
            // since the column lookup runs before the null check.
            ListViewItem item = c.AlistView.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text.StartsWith(text));
            int k = c.AlistView.Columns.Cast<ColumnHeader>().First(h => h.Text == column).Index;
            return item == null ? null : item.SubItems[k].Text;
        }

        /// Sets the cell of the editor grid's Value column on the first row whose value contains text, as typing in it does
        static void Edit(DataGridView grid, string text, string value)
        {
            // Prefixing "" turns a null cell into an empty string, so empty rows do not throw.
            // First throws if no row matches.
            grid.Rows.Cast<DataGridViewRow>().First(w => ("" + w.Cells["Value"].Value).Contains(text)).Cells["Value"].Value = value;
        }

        /// A control's private field: its menu items, buttons, boxes
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        /// Selects the first item of the control's list view whose text starts with text, as a user's click does
        static ListViewItem Select(AMIgoListViewControl c, string text)
        {
            ListViewItem item = c.AlistView.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(text));
            // Clears the other selections, so a later SelectedItems[0] is this item.
            c.AlistView.SelectedItems.Clear();
            item.Selected = true;
            return item;
        }

        /// Right-clicks the selected item of the control's list view: its context menu shows
        static ContextMenuStrip RightClick(AMIgoListViewControl c)
        {
            // The real mouse cursor is moved onto the item. The menu is then shown at the same
            // point in the list view's client coordinates.
            System.Drawing.Point at = Center(c.AlistView.SelectedItems[0]);
            Cursor.Position = at;
            c.AlistView.ContextMenuStrip.Show(c.AlistView, c.AlistView.PointToClient(at));
            return c.AlistView.ContextMenuStrip;
        }

        /// Right-clicks the selected item and clicks the menu item
        static void Click(AMIgoListViewControl c, string menu)
        {
            ContextMenuStrip menuStrip = RightClick(c);
            // PerformClick runs the item's click handlers while the menu is open.
            Field<ToolStripMenuItem>(c, menu).PerformClick();
            menuStrip.Close();
        }

        /// Right-clicks the selected item, opens the drop-downs down to menu (as hovering does), and picks in each combo the entry that starts with its text
        static void Pick(AMIgoListViewControl c, string menu, params string[] comboTexts)
        {
            List<ToolStripDropDownItem> chain = new List<ToolStripDropDownItem>();
            // Walks from the named item up its OwnerItem chain, inserting at the front, so the
            // chain runs from the top menu item down. Opening them in that order opens each parent
            // before its child.
            for (ToolStripItem i = Field<ToolStripMenuItem>(c, menu); i != null; i = i.OwnerItem) chain.Insert(0, (ToolStripDropDownItem)i);
            ContextMenuStrip menuStrip = RightClick(c);
            foreach (ToolStripDropDownItem i in chain) i.ShowDropDown();
            // comboTexts comes in pairs: a combo's field name, then the text its wanted entry
            // starts with. For example "toolStripComboBoxRedirect", "1003" picks the first entry
            // beginning 1003. An odd count runs past the array's end.
            for (int k = 0; k < comboTexts.Length; k += 2) {
                ToolStripComboBox box = Field<ToolStripComboBox>(c, comboTexts[k]);
                box.SelectedItem = box.Items.Cast<object>().First(o => o.ToString().StartsWith(comboTexts[k + 1]));
            }
            menuStrip.Close();
        }

        /// The open form titled title, once it shows
        static Form OpenForm(string title)
        {
            Form form = null;
            // Only a visible form with exactly this title counts; the assignment inside the
            // condition hands it out.
            Assert.True(Ui.Wait(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible)) != null), title);
            return form;
        }

        /// Answers Yes (or answer) to the message box titled caption whenever it shows, as the user does
        static System.Windows.Forms.Timer Confirm(string caption, string answer = "Yes")
        {
            // A WinForms timer ticks on the UI thread, so it also clicks while a modal message box
            // runs its own message loop.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += delegate {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == caption).ToArray())
                    All<Button>(f).First(b => b.Text.Replace("&", "") == answer).PerformClick();
            };
            // Every 100 ms, every open form with the caption gets its answer. Disposing the timer,
            // as the using blocks do, stops it.
            t.Start();
            return t;
        }

        /// Types text in a bound box and leaves it (validation writes it to the bound object)
        static void Type(Control box, string text) { box.Text = text; box.FindForm().ValidateChildren(); }

        /// Drops item on a screen point, through the control's own DragDrop handler (the drag itself needs a mouse)
        static void Drop(Control c, string handler, ListViewItem item, System.Drawing.Point screen)
        {
            // The sender is the control itself, and the DataObject wraps the ListViewItem. The
            // coordinates are screen ones, as in a real DragDrop, so the handler converts them to
            // find the target.
            c.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { c,
                new DragEventArgs(new DataObject(item), 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.All) });
        }

        /// A screen point on the item
        static System.Drawing.Point Center(ListViewItem i)
        {
            System.Drawing.Rectangle b = i.Bounds;
            // Five pixels in from the item's left edge at half its height, turned into screen
            // coordinates for Drop and RightClick.
            return i.ListView.PointToScreen(new System.Drawing.Point(b.X + 5, b.Y + b.Height / 2));
        }

        [Fact]
        public void ListViewsAndGridsShowTheClientsListsAndFollowACall()
        {
            var lines = new ListViewLines(); var channels = new ListViewChannels(); var calls = new ListViewCalls();
            var queues = new ListViewQueues(); var members = new ListViewQueueMembers(); var entries = new ListViewQueueEntries();
            var agents = new ListViewAgents(); var agentCalls = new ListViewAgentsCalls(); var confs = new ListViewConferences();
            var users = new ListViewConferenceUsers(); var gLines = new DataGridViewLines(); var gChannels = new DataGridViewChannels();
            var gQueues = new DataGridViewQueues(); var gMembers = new DataGridViewQueueMembers(); var gEntries = new DataGridViewQueuesEntries();
            var gAgents = new DataGridViewAgents();
            // Both switched on before the Rig joins them, so internal channels and calls are
            // listed as well.
            channels.ShowInternalChannels = calls.ShowInternalCalls = true;
            using (Rig r = new Rig(lines, channels, calls, queues, members, entries, agents, agentCalls, confs, users,
                gLines, gChannels, gQueues, gMembers, gEntries, gAgents, new DataGridViewAgentsEntries())) {
                AMI_Client c = r.Client;
                Assert.Contains("SIP/1001", Items(lines));
                // Each line's item text is ChannelType/ObjName, one item per line object the
                // client holds.
                Assert.Equal(c.AstUsersObjectsList.Select(u => u.ChannelType + "/" + u.ObjName).OrderBy(t => t), Items(lines).OrderBy(t => t));
                Assert.Equal(new[] { "5000", "5001" }, Items(queues).OrderBy(t => t));
                Assert.Equal(c.AstQueuesMembersList.Count, Items(members).Length);
                Assert.Equal(c.AstAgentsList.Select(a => a.Agent).OrderBy(t => t), Items(agents).OrderBy(t => t));
                Assert.Equal(new[] { "3000" }, Items(confs));
                // Nothing is in progress at start: no channel, call, queue entry, room user or
                // agent call.
                Assert.Empty(Items(channels).Concat(Items(calls)).Concat(Items(entries)).Concat(Items(users)).Concat(Items(agentCalls)));
                // Each grid shows as many rows as its client list has entries: lines, the two
                // queues, members and agents.
                Assert.Equal(new[] { c.AstUsersObjectsList.Count, 2, c.AstQueuesMembersList.Count, c.AstAgentsList.Count },
                    new[] { Rows(gLines), Rows(gQueues), Rows(gMembers), Rows(gAgents) });

                c.Originate("SIP/1001", "default", "1002", "1", "");
                // The second call waits in queue 5000, so the lists gain three channels, two calls
                // and one queue entry.
                c.Originate("SIP/1003", "default", "5000", "1", "");
                Assert.True(Ui.Wait(() => Items(channels).Length == 3 && Items(calls).Length == 2 && Items(entries).Length == 1), r.Pbx.Log);
                Assert.Equal(new[] { 3, 1 }, new[] { Rows(gChannels), Rows(gEntries) });
                Assert.Contains("1003", Items(entries));
                // The caller waiting in the queue has an Up channel.
                Assert.Equal("Up", Cell(channels, "SIP/1003", "State"));

                c.ChannelHangup(c.AstChannelsList.First(ch => ch.ChannelID.StartsWith("SIP/1001")).ChannelID);
                c.ChannelHangup(c.AstChannelsList.First(ch => ch.ChannelID.StartsWith("SIP/1003")).ChannelID);
                // Hanging up the two originating channels clears the channels, the calls and the
                // queue entry, in both list views and grids.
                Assert.True(Ui.Wait(() => Items(channels).Length == 0 && Items(calls).Length == 0 && Items(entries).Length == 0), r.Pbx.Log);
                Assert.Equal(new[] { 0, 0 }, new[] { Rows(gChannels), Rows(gEntries) });
            }
        }

        [Fact]
        public void AgentsCallsListShowsAQueueCallRungToAnAgentTakenAndItsTalkTime()
        {
            var agents = new ListViewAgents(); var agentCalls = new ListViewAgentsCalls(); var calls = new ListViewCalls();
            calls.ShowInternalCalls = true;
            using (Rig r = new Rig(agents, agentCalls, calls)) {
                AMI_Client c = r.Client;
                c.AgentCallbackLogin("Agent/2001", "SIP/1002", "default");
                c.QueuePause("5000", "SIP/1001", "true");   // 5000's first member takes no calls: its agent does, on line 1002
                c.Originate("SIP/1003", "default", "5000", "1", "");
                // The agent's status goes to CALLED while its line rings, and the caller shows in
                // the agents' calls list.
                Assert.True(Ui.Wait(() => Cell(agents, "Agent/2001", "Status") == "CALLED"), r.Pbx.Log);
                Assert.Equal("1003", Cell(agentCalls, "Agent/2001", "CallerID"));
                // No call is listed while the agent's line only rings.
                Assert.Empty(Items(calls));

                // Once the agent answers, the status is CONNECTED and the calls list holds both
                // ends, 1002 and 1003.
                Assert.True(Ui.Wait(() => Cell(agents, "Agent/2001", "Status") == "CONNECTED" && Items(calls).OrderBy(t => t).SequenceEqual(new[] { "1002", "1003" })), r.Pbx.Log);
                Assert.Equal("5000", Cell(agentCalls, "Agent/2001", "Queue"));

                c.ChannelHangup(c.AstChannelsList.First(ch => ch.ChannelID.StartsWith("SIP/1003")).ChannelID);
                // After the caller hangs up, the agent's call gets a TalkTime, and the server logs
                // the caller as the reason.
                Assert.True(Ui.Wait(() => !string.IsNullOrEmpty(Cell(agentCalls, "Agent/2001", "TalkTime")) && Items(calls).Length == 0), r.Pbx.Log);
                Assert.Contains("Reason: caller", r.Pbx.Log);
            }
        }

        [Fact]
        public void LineAndChannelMenusAndDropsReachThePbx()
        {
            ListViewLines lines = new ListViewLines();
            ListViewChannels channels = new ListViewChannels();
            AMIgoCommandPanel panel = new AMIgoCommandPanel();
            channels.ShowInternalChannels = true;
            Field<ToolStripMenuItem>(channels, "internalToolStripMenuItem").PerformClick();   // Show > Internal, off and on, before a client joins
            Field<ToolStripMenuItem>(channels, "internalToolStripMenuItem").PerformClick();
            using (Rig r = new Rig(panel, lines, channels)) {
                List<string> details = new List<string>();
                r.Client.PeerDetailsEvent += (s, e) => details.Add(e.string_msg);
                r.Client.ChannelDetailsEvent += (s, e) => details.Add(e.string_msg);

                // line 1001 dropped on line 1002 calls 1002 from 1001
                Drop(lines, "listView_DragDrop", Select(lines, "SIP/1001"), Center(Select(lines, "SIP/1002")));
                // The drop's call gives two channels: 1001's and 1002's.
                Assert.True(Ui.Wait(() => Items(channels).Length == 2), r.Pbx.Log);

                Select(lines, "SIP/1003");
                Click(lines, "toolStripMenuItemDetails");
                // Details of a line come through PeerDetailsEvent with its ObjectName.
                Assert.True(Ui.Wait(() => details.Any(d => d.Contains("ObjectName: 1003"))), r.Pbx.Log);

                // The text of 1001's channel item, its channel ID, is kept to pick it later in the
                // park menu's combo.
                string ch1001 = Select(channels, "SIP/1001").Text;
                Click(channels, "toolStripMenuItemDetails");
                Assert.True(Ui.Wait(() => details.Any(d => d.Contains("Name: " + ch1001))), r.Pbx.Log);

                // 1001 redirected to 1003, then 1003 parked for 1001
                Pick(channels, "toolStripMenuItemRedirectExtension", "toolStripComboBoxRedirect", "1003");
                // Redirecting 1001's channel to 1003 brings up a channel for 1003.
                Assert.True(Ui.Wait(() => Items(channels).Any(t => t.StartsWith("SIP/1003"))), r.Pbx.Log);
                Select(channels, "SIP/1003");
                // The park menu's combo lists channels; 1001's is picked.
                Pick(channels, "parkToolStripMenuItem", "toolStripComboBoxChannelsList", ch1001);
                Assert.True(Ui.Wait(() => Cell(channels, "SIP/1003", "State") == "Parked"), r.Pbx.Log);
                // Parking shows in the channel's State column and as a ParkedCall event in the
                // server log.
                Assert.Contains("Event: ParkedCall", r.Pbx.Log);

                Select(channels, "SIP/1003");
                Click(channels, "hangupToolStripMenuItem");
                Select(channels, "SIP/1001");
                Click(channels, "hangupToolStripMenuItem");
                // Both list and client are empty once the two hangups are through.
                Assert.True(Ui.Wait(() => Items(channels).Length == 0 && r.Client.AstChannelsList.Count == 0), r.Pbx.Log);

                // line 1002 dropped on extension 1003 of the drop targets the command panel opens
                Field<ToolStripButton>(panel, "toolStripButtonTargets").PerformClick();
                // The button opens one AMIgoDropTarget form, found among the open forms.
                AMIgoDropTarget targets = Application.OpenForms.OfType<AMIgoDropTarget>().Single();
                DataGridView grid = All<DataGridView>(targets).Single();
                // The first cell of the Extensions column whose value starts with 1003.
                DataGridViewCell cell = grid.Rows.Cast<DataGridViewRow>().Select(w => w.Cells["Extensions"]).First(x => ("" + x.Value).StartsWith("1003"));
                // The drop point is 5 pixels inside the cell at half its height, turned into
                // screen coordinates as Drop expects.
                System.Drawing.Rectangle rect = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                Drop(targets, "dataGridViewDropTargets_DragDrop", Select(lines, "SIP/1002"), grid.PointToScreen(new System.Drawing.Point(rect.X + 5, rect.Y + rect.Height / 2)));
                // The call from 1002 to 1003 gives one channel for each of the two devices.
                Assert.True(Ui.Wait(() => Items(channels).Count(t => t.StartsWith("SIP/1002") || t.StartsWith("SIP/1003")) == 2), r.Pbx.Log);
                targets.Close();
            }
        }

        [Fact]
        public void QueueMemberAndAgentMenusReachThePbx()
        {
            ListViewQueues queues = new ListViewQueues();
            ListViewQueueMembers members = new ListViewQueueMembers();
            ListViewAgents agents = new ListViewAgents();
            using (Rig r = new Rig(queues, members, agents)) {
                // line 1002, in 5001, also in 5000: after another 5000 member leaves, its pause shows on its 5000 row
                Func<string, string, ListViewItem> row = (location, queue) =>
                    members.AlistView.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Name == location && i.SubItems[2].Text == queue);
                r.Client.QueueAdd("5000", "SIP/1003", "", "");
                r.Client.QueueAdd("5000", "SIP/1002", "", "");
                Assert.True(Ui.Wait(() => row("SIP/1003", "5000") != null && row("SIP/1002", "5000") != null), r.Pbx.Log);
                // Removing SIP/1003 from 5000 removes only that row.
                r.Client.QueueRemove("5000", "SIP/1003");
                Assert.True(Ui.Wait(() => row("SIP/1003", "5000") == null), r.Pbx.Log);
                r.Client.QueuePause("5000", "SIP/1002", "true");
                // SubItems[6], the Paused column, shows "1" on 1002's 5000 row.
                Assert.True(Ui.Wait(() => row("SIP/1002", "5000").SubItems[6].Text == "1"), r.Pbx.Log);
                r.Client.QueueRemove("5000", "SIP/1002");
                Assert.True(Ui.Wait(() => row("SIP/1002", "5000") == null), r.Pbx.Log);

                // line 1003 added to queue 5001, paused, unpaused, removed
                Select(queues, "5001");
                // Opens the queue's line submenu and picks SIP/1003 in its lines combo, which adds
                // the line to 5001.
                Pick(queues, "lineToolStripMenuItem", "toolStripComboBoxLines", "SIP/1003");
                Assert.True(Ui.Wait(() => Cell(members, "SIP/1003", "Queue") == "5001"), r.Pbx.Log);
                Select(members, "SIP/1003");
                Click(members, "toolStripMenuItemPause");
                Assert.True(Ui.Wait(() => Cell(members, "SIP/1003", "Paused") == "1"), r.Pbx.Log);
                Click(members, "toolStripMenuItemUnpause");
                Assert.True(Ui.Wait(() => Cell(members, "SIP/1003", "Paused") == "0"), r.Pbx.Log);
                // The logoff menu removes the member, so the lookup finds no row and Cell returns
                // null.
                Click(members, "toolStripMenuItemLogoff");
                Assert.True(Ui.Wait(() => Cell(members, "SIP/1003", "Queue") == null), r.Pbx.Log);

                // agent 2001 added to queue 5001 with callback on 1002, logged off from the agents list
                Select(queues, "5001");
                // Two combos are set in order: the callback extension, then the agent.
                Pick(queues, "agentToolStripMenuItem", "toolStripComboBoxAgentExtension", "1002", "toolStripComboBoxAgentsList", "Agent/2001");
                Assert.True(Ui.Wait(() => members.AlistView.Items.Cast<ListViewItem>().Any(i => i.Text == "Agent/2001" && i.SubItems[2].Text == "5001")), r.Pbx.Log);
                // The agent's LoggedInChan starts with the callback extension.
                Assert.True(Ui.Wait(() => Cell(agents, "Agent/2001", "LoggedInChan").StartsWith("1002")), r.Pbx.Log);
                Select(agents, "Agent/2001");
                Pick(agents, "logoffToolStripMenuItem", "toolStripComboBoxLogoffQueueList", "5001");
                // Logging off from the agents list, with queue 5001 picked, removes the agent's
                // 5001 member row.
                Assert.True(Ui.Wait(() => !members.AlistView.Items.Cast<ListViewItem>().Any(i => i.Text == "Agent/2001" && i.SubItems[2].Text == "5001")), r.Pbx.Log);
                Assert.True(Ui.Wait(() => r.Pbx.Log.Contains("Event: Agentcallbacklogoff")), r.Pbx.Log);

                // local agent 2101 logged in to queue 5000 on 1003, then off
                Select(agents, "Local/2101");
                Pick(agents, "loginToolStripMenuItem", "toolStripComboBoxCBLoginQueueList", "5000", "toolStripComboBoxLineList", "1003");
                Assert.True(Ui.Wait(() => Cell(members, "Local/2101", "Queue") == "5000"), r.Pbx.Log);
                Select(members, "Local/2101");
                Click(members, "toolStripMenuItemPause");
                Assert.True(Ui.Wait(() => Cell(members, "Local/2101", "Paused") == "1"), r.Pbx.Log);
                Select(agents, "Local/2101");
                Pick(agents, "logoffToolStripMenuItem", "toolStripComboBoxLogoffQueueList", "5000");
                // The agents list's logoff for 5000 removes the Local member row too, pause and
                // all.
                Assert.True(Ui.Wait(() => Cell(members, "Local/2101", "Queue") == null), r.Pbx.Log);
            }
        }

        [Fact]
        public void ConferenceMenusMuteUnmuteKickAndLockThroughThePbx()
        {
            ListViewConferences confs = new ListViewConferences();
            ListViewConferenceUsers users = new ListViewConferenceUsers();
            ListViewLines lines = new ListViewLines();
            using (Rig r = new Rig(confs, users, lines)) {
                r.Client.Originate("SIP/1001", "default", "3000", "1", "");
                // A room user's item text is room-user, here 3000-1.
                Assert.True(Ui.Wait(() => Items(users).SequenceEqual(new[] { "3000-1" })), r.Pbx.Log);
                Select(users, "3000-1");
                Click(users, "toolStripMenuItemMute");
                // A muted user shows with image index 2; unmuting gives it another image.
                Assert.True(Ui.Wait(() => users.AlistView.Items[0].ImageIndex == 2), r.Pbx.Log);
                Click(users, "toolStripMenuItemUnMute");
                Assert.True(Ui.Wait(() => users.AlistView.Items[0].ImageIndex != 2), r.Pbx.Log);

                // a locked room lets nobody in, an unlocked one does
                Select(confs, "3000");
                Click(confs, "locktoolStripMenuItem");
                // Lock goes to the server as the CLI command "meetme lock 3000".
                Assert.True(Ui.Wait(() => r.Pbx.Log.Contains("meetme lock 3000")), r.Pbx.Log);
                r.Client.Originate("SIP/1002", "default", "3000", "1", "");
                // The call into the locked room is hung up, and the room still holds one user.
                Assert.True(Ui.Wait(() => r.Pbx.Log.Contains("Event: Hangup")), r.Pbx.Log);
                Assert.Single(Items(users));
                Click(confs, "unlockToolStripMenuItem");
                r.Client.Originate("SIP/1002", "default", "3000", "1", "");
                // After the unlock, the same call joins: two users.
                Assert.True(Ui.Wait(() => Items(users).Length == 2), r.Pbx.Log);

                Select(users, "3000-1");
                Click(users, "toolStripMenuItemKick");
                // Kicking user 1 leaves only user 2.
                Assert.True(Ui.Wait(() => Items(users).SequenceEqual(new[] { "3000-2" })), r.Pbx.Log);

                // line 1003 dropped on the room joins it
                Drop(confs, "listView_DragDrop", Select(lines, "SIP/1003"), Center(Select(confs, "3000")));
                // A line dropped on the room's item calls it in, back up to two users.
                Assert.True(Ui.Wait(() => Items(users).Length == 2), r.Pbx.Log);
            }
        }

        [Fact]
        public void CommandPanelSendsACliCommandShowsItsOutputDisconnectsAndConnects()
        {
            AMIgoCommandPanel panel = new AMIgoCommandPanel();
            using (Rig r = new Rig(panel)) {
                ToolStripComboBox command = Field<ToolStripComboBox>(panel, "toolStripComboBoxCmd");
                TextBox result = Field<TextBox>(panel, "textBoxResult");
                // Once logged in, the command box offers known CLI commands.
                Assert.True(Ui.Wait(() => command.Items.Contains("sip show peers")), r.Pbx.Log);
                command.Text = "sip show peers";
                Field<ToolStripButton>(panel, "toolStripButtonSend").PerformClick();
                // The output box gets the command's output, here the peer list and its count line.
                Assert.True(Ui.Wait(() => result.Text.Contains("1002/1002") && result.Text.Contains("sip peers [")), result.Text);

                // the listing of the PBX's config folder, as a dialplan's UserEvent gives it (another manager session sends it here), fills the files box
                ToolStripComboBox files = Field<ToolStripComboBox>(panel, "toolStripComboBoxFiles");
                using (System.Net.Sockets.TcpClient dialplan = new System.Net.Sockets.TcpClient("127.0.0.1", r.Pbx.Port)) {
                    // A second manager session logs in and sends a UserEvent. Each action ends
                    // with a blank line, as AMI frames them.
                    byte[] actions = System.Text.Encoding.ASCII.GetBytes("Action: Login\r\nUsername: admin\r\nSecret: amigo\r\n\r\n"
                        + "Action: UserEvent\r\nUserEvent: UserCommand\r\nCommand: ls /etc/asterisk\r\nCommandResult: success\r\nRc: 0\r\nResult: queues.conf\r\n\r\n");
                    dialplan.GetStream().Write(actions, 0, actions.Length);
                    // The event reaches the client's session, and the Result field's file name
                    // fills the files box.
                    Assert.True(Ui.Wait(() => files.Items.Contains("queues.conf")), r.Pbx.Log);
                }

                Field<ToolStripButton>(panel, "toolStripButtonDisconnect").PerformClick();
                // Disconnect takes the client to IDLE and enables Connect.
                Assert.True(Ui.Wait(() => r.Client.State == State.IDLE), r.Pbx.Log);
                Assert.True(Field<ToolStripButton>(panel, "toolStripButtonConnect").Enabled);
                // Cleared so only a READY from the reconnect counts.
                r.States.Clear();
                Field<ToolStripButton>(panel, "toolStripButtonConnect").PerformClick();
                Assert.True(Ui.Wait(() => r.States.Contains(State.READY)), r.Pbx.Log);
                Assert.Contains(r.Client.AstQueuesList, q => q.Queue == "5000");
            }
        }

        [Fact]
        public void StatusStripAndMessagePanelShowStateMessagesAndRawTrafficWhileActive()
        {
            AMIgoStatusStrip strip = new AMIgoStatusStrip();
            AmigoMsgDisplayPanel messages = new AmigoMsgDisplayPanel();
            // The panel keeps at most this many characters, so the start-up traffic, which is
            // longer, trims it to exactly 2000.
            messages.BufferSize = 2000;
            using (Rig r = new Rig(strip, messages)) {
                ToolStripStatusLabel state = Field<ToolStripStatusLabel>(strip, "toolStripStatusLabelState");
                ToolStripStatusLabel message = Field<ToolStripStatusLabel>(strip, "toolStripStatusLabelMsg");
                TextBox traffic = Field<TextBox>(messages, "textBoxMsgs");
                // The strip's state label shows "Logged".
                Assert.True(Ui.Wait(() => state.Text == "Logged"), state.Text);
                Assert.Contains("Response: Success", traffic.Text);
                Assert.Equal(2000, traffic.TextLength);

                // not active: the panel keeps its text while the strip tells the originate's result
                messages.Active = false;
                string before = traffic.Text;
                r.Client.Originate("SIP/1001", "default", "1002", "1", "");
                // The strip shows the originate's channel and its Success result.
                Assert.True(Ui.Wait(() => message.Text.StartsWith("Originate SIP/1001") && message.Text.EndsWith("Success")), message.Text);
                Ui.Wait(() => false, 300);   // the call's later events too
                Assert.Equal(before, traffic.Text);

                messages.Active = true;
                r.Client.Start(r.Form);
                // Start on a client already running reports "Already Started" to both strip and
                // panel.
                Assert.True(Ui.Wait(() => message.Text.Contains("Already Started") && traffic.Text.Contains("Already Started")), message.Text);
                r.Client.ChannelHangup(r.Client.AstChannelsList[0].ChannelID);
                // Activated again, the panel shows new traffic, here the hangup's event.
                Assert.True(Ui.Wait(() => traffic.Text.Contains("Event: Hangup")), traffic.Text);
            }
        }

        [Fact]
        public void SetupFormsCreateUpdateAndDeleteAQueueAnAgentAndAConferenceInThePbxFiles()
        {
            ListViewQueues queues = new ListViewQueues();
            ListViewAgents agents = new ListViewAgents();
            ListViewConferences confs = new ListViewConferences();
            using (Rig r = new Rig(queues, agents, confs)) {
                // queue: New in the queues list, then Edit, Update, Delete in its editor
                Field<ToolStripButton>(queues, "toolStripButtonNewQueue").PerformClick();
                AMIgoSetupQueuePanel queue = All<AMIgoSetupQueuePanel>(OpenForm("AMIgo Queue Editor")).Single();
                // A new queue's editor offers the next number, 5002, after the existing 5000 and
                // 5001.
                Assert.Equal("5002", Field<TextBox>(queue, "textBoxQueueExtension").Text);
                Type(Field<TextBox>(queue, "textBoxQueueName"), "Billing");
                Field<Button>(queue, "buttonCreateQueue").PerformClick();
                // The new section opens with its number and the name typed.
                Assert.True(Ui.Wait(() => r.Pbx.Conf("queues.conf").Contains("[5002]\nfullname = Billing")), r.Pbx.Conf("queues.conf"));
                queue.ParentForm.Close();
                // Once the editor is closed the list shows the new queue, so Edit can select it.
                Assert.True(Ui.Wait(() => Items(queues).Contains("5002")), r.Pbx.Log);
                Select(queues, "5002");
                Click(queues, "toolStripMenuItemEdit");
                queue = All<AMIgoSetupQueuePanel>(OpenForm("AMIgo Queue Editor")).Single();
                Type(Field<TextBox>(queue, "textBoxQueueName"), "Accounts");
                Field<Button>(queue, "buttonUpdateQueue").PerformClick();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("queues.conf").Contains("[5002]\nfullname = Accounts")), r.Pbx.Conf("queues.conf"));
                // The delete asks before removing; Confirm answers Yes while the click runs.
                using (Confirm("Delete Queue")) Field<Button>(queue, "buttonDeleteQueue").PerformClick();
                Assert.True(Ui.Wait(() => !r.Pbx.Conf("queues.conf").Contains("[5002]")), r.Pbx.Conf("queues.conf"));
                queue.ParentForm.Close();

                // agent: New in the agents list, then Edit, Update, Delete in its editor
                Field<ToolStripButton>(agents, "toolStripButtonNewAgent").PerformClick();
                AMIgoSetupAgentPanel agent = All<AMIgoSetupAgentPanel>(OpenForm("AMIgo Agent Editor")).Single();
                // These boxes get their text directly, without Type's validation.
                Field<TextBox>(agent, "textBoxAgentNo").Text = "2003";
                Field<TextBox>(agent, "textBoxPassword").Text = "2003";
                Field<TextBox>(agent, "textBoxName").Text = "Zoe Agent";
                Field<Button>(agent, "buttonCreateAgent").PerformClick();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("agents.conf").Contains("agent => 2003,2003,Zoe Agent")), r.Pbx.Conf("agents.conf"));
                agent.ParentForm.Close();
                Assert.True(Ui.Wait(() => Items(agents).Contains("Agent/2003")), r.Pbx.Log);
                Select(agents, "Agent/2003");
                Click(agents, "toolStripMenuItemEdit");
                agent = All<AMIgoSetupAgentPanel>(OpenForm("AMIgo Agent Editor")).Single();
                // The editor opened by Edit shows the stored name.
                Assert.Equal("Zoe Agent", Field<TextBox>(agent, "textBoxName").Text);
                Field<TextBox>(agent, "textBoxName").Text = "Zoe Martin";
                Field<Button>(agent, "buttonUpdateAgent").PerformClick();
                // The update rewrites the agent's line, and the agent stays listed.
                Assert.True(Ui.Wait(() => r.Pbx.Conf("agents.conf").Contains("agent => 2003,2003,Zoe Martin") && Items(agents).Contains("Agent/2003")), r.Pbx.Conf("agents.conf"));
                using (Confirm("Delete Agent")) Field<Button>(agent, "buttonDeleteAgent").PerformClick();
                Assert.True(Ui.Wait(() => !r.Pbx.Conf("agents.conf").Contains("2003")), r.Pbx.Log);
                agent.ParentForm.Close();

                // conference: New in the conferences list, then Edit, Update, Delete in its editor
                Field<ToolStripButton>(confs, "toolStripButtonNewConference").PerformClick();
                AMIgoSetupConferencePanel conf = All<AMIgoSetupConferencePanel>(OpenForm("AMIgo AstConference Editor")).Single();
                // A new room's editor offers number 3001, after 3000.
                Assert.Equal("3001", Field<TextBox>(conf, "textBoxConfNo").Text);
                Type(Field<TextBox>(conf, "textBoxConfPIN"), "5555");
                Type(Field<TextBox>(conf, "textBoxConfName"), "Board");
                Field<Button>(conf, "buttonCreateConf").PerformClick();
                // The conf line has PIN 5555, empty admin PIN and options, then the name, and it
                // ends there.
                Assert.True(Ui.Wait(() => r.Pbx.Conf("meetme.conf").Contains("3001,5555,,,Board\n")), r.Pbx.Conf("meetme.conf"));
                conf.ParentForm.Close();
                Assert.True(Ui.Wait(() => Items(confs).Contains("3001")), r.Pbx.Log);
                Select(confs, "3001");
                Click(confs, "editToolStripMenuItem");
                conf = All<AMIgoSetupConferencePanel>(OpenForm("AMIgo AstConference Editor")).Single();
                Type(Field<TextBox>(conf, "textBoxConfName"), "Boardroom");
                Field<Button>(conf, "buttonUpdateConf").PerformClick();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("meetme.conf").Contains("3001,5555,,,Boardroom")), r.Pbx.Conf("meetme.conf"));
                using (Confirm("Delete AstConference")) Field<Button>(conf, "buttonDeleteConf").PerformClick();
                Assert.True(Ui.Wait(() => !r.Pbx.Conf("meetme.conf").Contains("3001")), r.Pbx.Conf("meetme.conf"));
                conf.ParentForm.Close();
            }
        }

        [Fact]
        public void DialplanEditorAndConfigEditorFormSaveTheirChangesInThePbxFiles()
        {
            AMIgoSetupPanel setup = new AMIgoSetupPanel();
            using (Rig r = new Rig(setup)) {
                // the Dial Plan tab: context applications, Edit from its menu, one line changed, Update
                setup.SelectedIndex = 1;
                AMIgoDialplanEditorPanel dialplan = All<AMIgoDialplanEditorPanel>(setup).Single();
                TreeView tree = Field<TreeView>(dialplan, "treeViewDialPlan");
                TreeNode node = null;
                // The dialplan tree fills after the read, so the wait looks for the applications
                // context under the first root.
                Assert.True(Ui.Wait(() => (node = tree.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "applications")) != null), r.Pbx.Log);
                tree.SelectedNode = node;
                // Selecting the context shows its lines in the text box.
                Assert.Contains("6001,n,SayUnixTime()", Field<TextBox>(dialplan, "textBoxConfigText").Text);
                tree.ContextMenuStrip.Show(tree, node.Bounds.Location);
                Field<ToolStripMenuItem>(dialplan, "toolStripMenuItemEdit").PerformClick();
                tree.ContextMenuStrip.Close();
                // Edit opens one config editor panel inside the dialplan panel.
                AMIgoConfigEditorPanel editor = All<AMIgoConfigEditorPanel>(dialplan).Single();
                // The line holding SayUnixTime gets a new value in the Value column.
                Edit(Field<DataGridView>(editor, "dataGridView1"), "SayUnixTime", "6001,n,Playback(tt-monkeys)");
                Field<ToolStripButton>(editor, "toolStripButtonUpdate").PerformClick();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("extensions.conf").Contains("exten => 6001,n,Playback(tt-monkeys)")), r.Pbx.Conf("extensions.conf"));
                // The other context's lines are kept.
                Assert.Contains("exten => 6000,n,Echo()", r.Pbx.Conf("extensions.conf"));

                // a config file got from the Config Files tab opens in the editor form (the demo's GetConfigEvent handler), changed and saved
                r.Client.GetConfigEvent += (s, e) => r.Client.ConfigOpenEditor(e.filename, e.strings);
                setup.SelectedIndex = 0;
                // The Config Files tab's editor panel, the first one inside the setup panel.
                AMIgoConfigEditorPanel files = All<AMIgoConfigEditorPanel>(setup).First();
                Field<ToolStripComboBox>(files, "toolStripComboBoxFname").SelectedItem = "meetme.conf";
                Field<ToolStripButton>(files, "toolStripButtonGet").PerformClick();
                AMIgoConfigEditorForm form = (AMIgoConfigEditorForm)OpenForm("Asterisk Configuration file editor");
                editor = All<AMIgoConfigEditorPanel>(form).Single();
                Edit(Field<DataGridView>(editor, "dataGridView1"), "32", "64");
                Field<ToolStripButton>(editor, "toolStripButtonUpdate").PerformClick();
                // Changing the value 32 to 64 in the grid rewrites meetme.conf's audiobuffers
                // line.
                Assert.True(Ui.Wait(() => r.Pbx.Conf("meetme.conf").Contains("audiobuffers = 64")), r.Pbx.Conf("meetme.conf"));
                // The editor's status label tells that the file was updated.
                Assert.True(Ui.Wait(() => Field<ToolStripStatusLabel>(editor, "toolStripStatusLabel").Text.Contains("updated")), r.Pbx.Log);
                form.Close();

                // agents.conf: a line whose deletion (Delete key) is refused stays; a line changed, then changed again from what it shows
                Field<ToolStripComboBox>(files, "toolStripComboBoxFname").SelectedItem = "agents.conf";
                Field<ToolStripButton>(files, "toolStripButtonGet").PerformClick();
                form = (AMIgoConfigEditorForm)OpenForm("Asterisk Configuration file editor");
                editor = All<AMIgoConfigEditorPanel>(form).Single();
                DataGridView grid = Field<DataGridView>(editor, "dataGridView1");
                // The row of agent 2002's line, searched by value.
                DataGridViewRow eve = grid.Rows.Cast<DataGridViewRow>().First(w => ("" + w.Cells["Value"].Value).Contains("Eve Agent"));
                // The row-deleting handler is called as the Delete key would call it. Confirm
                // answers No, so the line stays, as the assert further down checks.
                using (Confirm("Delete Line", "No"))
                    editor.GetType().GetMethod("dataGridView1_UserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { grid, new DataGridViewRowCancelEventArgs(eve) });
                Edit(grid, "Dave Agent", "2001,2001,Dave Agents");
                Field<ToolStripButton>(editor, "toolStripButtonUpdate").PerformClick();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("agents.conf").Contains("agent => 2001,2001,Dave Agents\n")), r.Pbx.Conf("agents.conf"));
                Assert.Contains("agent => 2002,2002,Eve Agent", r.Pbx.Conf("agents.conf"));
                // The second change starts from the value the grid now shows, after the first
                // update.
                DataGridViewCell dave = grid.Rows.Cast<DataGridViewRow>().First(w => ("" + w.Cells["Value"].Value).Contains("Dave Agents")).Cells["Value"];
                dave.Value = dave.Value.ToString().Replace("Agents", "Smith");
                Field<ToolStripButton>(editor, "toolStripButtonUpdate").PerformClick();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("agents.conf").Contains("agent => 2001,2001,Dave Smith\n")), r.Pbx.Conf("agents.conf"));
                form.Close();

                // the editor form on a context's lines saves its changes; loaded with a category, it saves it when closed
                int voicemenus = r.Client.GetDicoIndexInList(r.Client._ExtensionsConfigList, "voicemenus");
                // The form gets the category's lines without the FileName and Category keys.
                form = new AMIgoConfigEditorForm(r.Client, "extensions.conf", "voicemenus", r.Client._ExtensionsConfigList[voicemenus].Where(p => p.Key != "FileName" && p.Key != "Category").Select(p => p.Value).ToArray());
                form.Show();
                editor = All<AMIgoConfigEditorPanel>(form).Single();
                Edit(Field<DataGridView>(editor, "dataGridView1"), "Background(welcome)", "7000,n,Background(goodbye)");
                Field<ToolStripButton>(editor, "toolStripButtonUpdate").PerformClick();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("extensions.conf").Contains("exten => 7000,n,Background(goodbye)")), r.Pbx.Conf("extensions.conf"));
                Ui.Wait(() => false, 500);   // the file read back
                // LoadConfigCategory puts another context, applications, in the form.
                form.LoadConfigCategory(r.Client._ExtensionsConfigList, r.Client.GetDicoIndexInList(r.Client._ExtensionsConfigList, "applications"));
                Edit(Field<DataGridView>(editor, "dataGridView1"), "Echo()", "6000,n,Wait(1)");
                // Closing with an unsaved change asks "Config File modified"; Yes saves it.
                using (Confirm("Config File modified")) form.Close();
                Assert.True(Ui.Wait(() => r.Pbx.Conf("extensions.conf").Contains("exten => 6000,n,Wait(1)")), r.Pbx.Conf("extensions.conf"));
            }
        }

        [Fact]
        public void SitesManagerAddsAStandInSiteAndConnectsAndAWrongSecretIsRefused()
        {
            // the sites file is kept in the user's ApplicationData folder: a fresh one for the test
            string config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "amigo-config-" + Guid.NewGuid().ToString("N"));
            // On platforms that honour XDG_CONFIG_HOME, ApplicationData follows it. The old value
            // is restored in the finally block.
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            try {
                using (Pbx pbx = new Pbx()) {
                    Form main = new Form();
                    List<State> states = new List<State>();
                    List<string> errors = new List<string>();
                    AMI_Client client;
                    // A client made on a Container, not started; the sites manager starts it
                    // later.
                    using (Ui.CloseNag()) client = new AMI_Client(new System.ComponentModel.Container());
                    client.StateChangeEvent += (s, e) => states.Add(e.state);
                    client.ErrorEvent += (s, e) => errors.Add(e.string_msg);
                    main.Show();

                    // first run: no site; one added for the stand-in and connected
                    AMIgoSitesManager sites = new AMIgoSitesManager(main, client);
                    sites.Show();
                    DataGridView grid = All<DataGridView>(sites).Single();
                    // A fresh config folder means no saved site.
                    Assert.Equal(0, grid.Rows.Count);
                    All<Button>(sites).Single(b => b.Text == "Add").PerformClick();
                    DataGridViewRow row = grid.Rows[0];
                    row.Cells["SiteName"].Value = "stand-in";
                    row.Cells["Host"].Value = "127.0.0.1";
                    row.Cells["Port"].Value = pbx.Port.ToString();
                    row.Cells["UserName"].Value = "admin";
                    row.Cells["Password"].Value = "amigo";
                    // Making a cell of the row current selects the site that Connect uses.
                    grid.CurrentCell = row.Cells["SiteName"];
                    All<Button>(sites).Single(b => b.Text == "Connect").PerformClick();
                    Assert.True(Ui.Wait(() => states.Contains(State.READY)), pbx.Log);
                    // The manager hides once the connection is made.
                    Assert.False(sites.Visible);
                    client.Stop();
                    // Stopped, the client is IDLE, ready for a second Connect.
                    Assert.True(Ui.Wait(() => client.State == State.IDLE), pbx.Log);

                    // the site is kept; with a wrong secret the login is refused and reported
                    states.Clear();
                    sites = new AMIgoSitesManager(main, client);
                    sites.Show();
                    grid = All<DataGridView>(sites).Single();
                    // A new manager reads the saved site back from the file.
                    Assert.Equal("stand-in", grid.Rows.Cast<DataGridViewRow>().Single().Cells["SiteName"].Value);
                    grid.Rows[0].Cells["Password"].Value = "wrong";
                    grid.CurrentCell = grid.Rows[0].Cells["SiteName"];
                    All<Button>(sites).Single(b => b.Text == "Connect").PerformClick();
                    Assert.True(Ui.Wait(() => errors.Any(e => e.Contains("Authentication failed"))), pbx.Log);
                    Ui.Wait(() => false, 300);   // what follows the refusal too
                    // The refused login never reaches LOGGED.
                    Assert.DoesNotContain(State.LOGGED, states);
                    Ui.Stop(main, client);
                }
            } finally {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
                // The temporary config folder goes with the test, after the variable is restored.
                if (System.IO.Directory.Exists(config)) System.IO.Directory.Delete(config, true);
            }
        }
    }
}
