/*
 * Pbx runs the AsteriskStub under mono on a loopback port it finds by briefly binding port 0, with
 * a private temp copy of the etc files. It collects the stub's output into a log that the tests
 * use as failure messages. Ui's static constructor points MONO_REGISTRY_PATH at a fresh folder. Ui
 * also holds the nag-closing timer, a text walker, Wait (which pumps the message loop while
 * polling) and Start/Stop, which connect and tear down a client the way the demo does.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AMIgo;

namespace AMIgo.Tests
{
    /// The Asterisk stand-in (stubs/AsteriskStub) on a free loopback port, serving its own copy of etc/
    public sealed class Pbx : IDisposable
    {
        public readonly int Port;
        public readonly string ConfDir;
        readonly Process _process;
        readonly StringBuilder _log = new StringBuilder();

        public Pbx()
        {
            // The etc folder and AsteriskStub.exe are looked up next to the test assembly.
            string here = Path.GetDirectoryName(typeof(Pbx).Assembly.Location);
            ConfDir = Path.Combine(Path.GetTempPath(), "amigo-etc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ConfDir);
            foreach (string f in Directory.GetFiles(Path.Combine(here, "etc")))
                File.Copy(f, Path.Combine(ConfDir, Path.GetFileName(f)));
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port; the listener is stopped so that the stub
            // can bind to it.
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // Both paths are quoted; the stub gets the port and the config folder as its two
            // arguments.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(here, "AsteriskStub.exe") + "\" " + Port + " \"" + ConfDir + "\"");
            psi.UseShellExecute = false; psi.RedirectStandardOutput = true; psi.RedirectStandardError = true;
            _process = Process.Start(psi);
            // Output arrives on other threads, so the log is locked on each append and on each
            // read.
            _process.OutputDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); };
            _process.ErrorDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); };
            _process.BeginOutputReadLine(); _process.BeginErrorReadLine();
            // Waits up to 20 s until a TCP connect succeeds; the result is not checked here.
            Ui.Wait(() => { try { using (new TcpClient("127.0.0.1", Port)) return true; } catch (SocketException) { return false; } }, 20000);
        }

        public string Log { get { lock (_log) return _log.ToString(); } }

        public string Conf(string file) { return File.ReadAllText(Path.Combine(ConfDir, file)); }

        /// Ends the stand-in: its connections close as a server's do when it stops
        public void Kill() { _process.Kill(); _process.WaitForExit(); }

        /// <summary>
        /// Host, port and user match the row the first demo test types into the sites grid; the
        /// secret can be overridden.
        /// </summary>
        public AstSite Site(string secret = "amigo")
        {
            return new AstSite("stand-in", "127.0.0.1", Port.ToString(), "admin", secret, true);
        }

        public void Dispose()
        {
            // The InvalidOperationException is swallowed so the config folder is still deleted.
            try { if (!_process.HasExited) _process.Kill(); } catch (InvalidOperationException) { }
            Directory.Delete(ConfDir, true);
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Runs before any Ui member is first used, and so before CloseNag wraps the first client
        /// construction.
        /// </summary>
        static Ui()
        {
            // a new install: the licence trial starts in a fresh registry folder
            string reg = Path.Combine(Path.GetTempPath(), "amigo-registry-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(reg);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", reg);
        }

        /// Texts of the licence forms closed by CloseNag: registration code and trial label
        public static readonly List<string> Nags = new List<string>();

        /// Closes the trial nag with its Close button whenever it shows, as a user does
        public static System.Windows.Forms.Timer CloseNag()
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            // Ticks run on the UI thread; the form list is copied because clicking Close changes
            // OpenForms.
            t.Tick += delegate {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) {
                    if (f is FormLicense) {
                        // Each nag's control texts are stored as one "|"-joined string.
                        Nags.Add(string.Join("|", Texts(f)));
                        ((Button)f.Controls.Find("buttonClose", true)[0]).PerformClick();
                    }
                }
            };
            t.Start();
            return t;
        }

        public static IEnumerable<string> Texts(Control c)
        {
            yield return c.Text;
            foreach (Control child in c.Controls)
                foreach (string s in Texts(child)) yield return s;
        }

        /// Pumps the UI until cond holds or ms pass
        public static bool Wait(Func<bool> cond, int ms = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The condition is checked before any waiting, so true comes back at once if it
            // already holds; otherwise it is polled every 10 ms with DoEvents in between.
            while (!cond()) {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// The client on a shown form, as the demo joins it: AMI_Client(IContainer), then Start(form, site)
        public static AMI_Client Start(Form form, AstSite site, List<AMI_Client.AMI_ClientState> states)
        {
            AMI_Client client;
            // The nag shows while the client is constructed, so the timer is disposed right after.
            using (CloseNag()) {
                client = new AMI_Client(new System.ComponentModel.Container());
            }
            client.StateChangeEvent += (s, e) => states.Add(e.state);
            // The form is shown before Start, which receives it.
            form.Show();
            client.Start(form, site);
            return client;
        }

        public static void Stop(Form form, AMI_Client client)
        {
            client.Stop();
            // The Wait result is ignored: disposal goes on even if IDLE is not reached within 10
            // s.
            Wait(() => client.State == AMI_Client.AMI_ClientState.IDLE, 10000);
            client.Dispose();
            form.Dispose();
        }
    }
}
