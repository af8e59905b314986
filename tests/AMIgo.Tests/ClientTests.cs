/*
 * Connects an AMI_Client to a local Pbx server, checks the order of states and the lists it fills,
 * and checks how it reacts when the server dies. A second test makes a client on a UserControl
 * that starts by itself, and shows a site without a port getting port 5038.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AMIgo;
using Xunit;
using State = AMIgo.AMI_Client.AMI_ClientState;

namespace AMIgo.Tests
{
    /// AMI_Client's jobs against the Asterisk stand-in, the client joined to a form as the demo joins it
    public class ClientTests
    {
        [Fact]
        public void ConnectsLogsInAndFillsItsListsFromThePbx()
        {
            using (Pbx pbx = new Pbx()) {
                Form form = new Form();
                List<State> states = new List<State>();
                AMI_Client client = Ui.Start(form, pbx.Site(), states);

                Assert.True(Ui.Wait(() => states.Contains(State.READY)), pbx.Log);
                // RUNNING is left out, and the first three other states must come in this order.
                Assert.Equal(new[] { State.CONNECTED, State.LOGGED, State.READY }, states.Where(s => s != State.RUNNING).Take(3).ToArray());
                Assert.Contains(client.AstUsersObjectsList, u => u.ObjName == "1001");
                Assert.Contains(client.AstQueuesList, q => q.Queue == "5000");
                Assert.NotEmpty(client.AstAgentsList);
                Assert.NotEmpty(client.AstConferencesList);

                // the server goes away: the client sees the end of the stream and is no longer logged in
                pbx.Kill();
                // With the server killed, the client falls back to RUNNING, both as read now and
                // as last reported.
                Assert.True(Ui.Wait(() => client.State == State.RUNNING && states.Last() == State.RUNNING), string.Join(",", states));

                Ui.Stop(form, client);
                // Ui.Stop leaves the client IDLE.
                Assert.Equal(State.IDLE, client.State);
            }
        }

        [Fact]
        public void AClientMadeForAUserControlStartsByItselfAndASiteWithoutPortKeepsTheDefault()
        {
            using (Pbx pbx = new Pbx()) {
                Form form = new Form();
                UserControl panel = new UserControl();
                form.Controls.Add(panel);
                form.Show();
                AMI_Client client;
                using (Ui.CloseNag()) {
                    client = new AMI_Client(panel, new AstSite("no port", "", "", "admin", "amigo", true));
                    // An empty port in the site gives 5038, the usual AMI port.
                    Assert.Equal(5038, client.AstMngrPort);
                    client.Dispose();
                    client = new AMI_Client(panel, pbx.Site());
                }
                // No Start call: a client made on the panel connects and logs in by itself, then
                // reads the two queues.
                Assert.True(Ui.Wait(() => client.State == State.LOGGED && client.AstQueuesList.Count == 2), pbx.Log);
                Ui.Stop(form, client);
            }
        }
    }
}
