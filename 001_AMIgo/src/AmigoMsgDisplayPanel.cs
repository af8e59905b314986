/*
 * A scrolling log of raw manager messages, status lines and errors. Each handler formats its text
 * and passes it to AddMessage. AddMessage moves the work onto the UI thread and keeps the text at
 * most BufferSize characters long by dropping the oldest part.
 */
using System;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Shows the raw AMI traffic, status and error messages
    /// </summary>
    public class AmigoMsgDisplayPanel : AMIgoControl
    {
        private TextBox textBoxMsgs;

        /// <summary>
        /// When false, incoming messages are discarded, not queued.
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// The limit is a number of characters, 100000 by default.
        /// </summary>
        public int BufferSize { get; set; }

        public AmigoMsgDisplayPanel()
        {
            textBoxMsgs = new TextBox();
            textBoxMsgs.Dock = DockStyle.Fill;
            textBoxMsgs.Multiline = true;
            textBoxMsgs.ReadOnly = true;
            textBoxMsgs.ScrollBars = ScrollBars.Both;
            textBoxMsgs.WordWrap = false;
            Controls.Add(textBoxMsgs);
            Active = true;
            BufferSize = 100000;
        }

        #region Event Handler
        public void RawMngrMsgEventHandler(object sender, RawMngrMsgEventArgs e)
        {
            // The lines of one raw message are joined with CRLF, and a blank line separates it
            // from the next message.
            AddMessage(string.Join("\r\n", e.strings) + "\r\n\r\n");
        }

        public void StatusEventHandler(object sender, StringMsgEventArgs e)
        {
            AddMessage(e.string_msg + "\r\n");
        }

        public void ErrorEventHandler(object sender, StringMsgEventArgs e)
        {
            AddMessage("Error: " + e.string_msg + "\r\n");
        }
        #endregion

        private void AddMessage(string Msg)
        {
            // Active is checked before marshalling, so switched-off messages never reach the UI
            // thread.
            if (!Active)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddMessage), Msg);
                return;
            }
            // For example, with 99990 characters shown and a 20-character message, the combined
            // 100010 characters are cut to the last 100000, dropping the first 10. The caret is
            // then moved to the end so the newest text is in view.
            if (textBoxMsgs.TextLength + Msg.Length > BufferSize)
            {
                // drop the oldest text
                string Buffer = textBoxMsgs.Text + Msg;
                textBoxMsgs.Text = Buffer.Substring(Math.Max(0, Buffer.Length - BufferSize));
                textBoxMsgs.SelectionStart = textBoxMsgs.TextLength;
                textBoxMsgs.ScrollToCaret();
            }
            else
                textBoxMsgs.AppendText(Msg);
        }
    }
}
