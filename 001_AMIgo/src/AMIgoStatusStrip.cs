/*
 * A status line with two labels: the client state on the left, and the latest message filling the
 * rest of the width. The public handlers are meant to be subscribed to client events. Each one
 * formats its event into text and passes it to SetLabel. SetLabel moves the update onto the UI
 * thread when needed and flattens the text to one line.
 */
using System;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Status line: the client state and the last message
    /// </summary>
    public class AMIgoStatusStrip : AMIgoControl
    {
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabelState;
        private ToolStripStatusLabel toolStripStatusLabelMsg;

        public AMIgoStatusStrip()
        {
            statusStrip = new StatusStrip();
            toolStripStatusLabelState = new ToolStripStatusLabel();
            toolStripStatusLabelMsg = new ToolStripStatusLabel();
            statusStrip.SuspendLayout();
            SuspendLayout();

            // The right border separates the state label from the message label.
            toolStripStatusLabelState.BorderSides = ToolStripStatusLabelBorderSides.Right;
            toolStripStatusLabelState.Text = "Idle";
            // Spring makes the message label take all remaining width of the strip.
            toolStripStatusLabelMsg.Spring = true;
            toolStripStatusLabelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            statusStrip.Dock = DockStyle.Fill;
            statusStrip.SizingGrip = false;
            statusStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelState, toolStripStatusLabelMsg });

            Controls.Add(statusStrip);
            statusStrip.ResumeLayout(false);
            ResumeLayout(false);
        }

        public void ShowMessage(string Msg)
        {
            SetLabel(toolStripStatusLabelMsg, Msg);
        }

        /// <summary>
        /// When called from another thread, the update is queued on the UI thread with BeginInvoke,
        /// and the caller does not wait for it.
        /// </summary>
        private void SetLabel(ToolStripStatusLabel Label, string Msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ToolStripStatusLabel, string>(SetLabel), Label, Msg);
                return;
            }
            // one line
            Label.Text = (Msg == null) ? "" : string.Join(" ", Msg.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        #region Event Handler
        public void StateChangeEventHandler(object sender, StateChangeEventArgs e)
        {
            // The state label shows whatever text the state change event carries.
            SetLabel(toolStripStatusLabelState, e.string_msg);
        }

        public void StatusEventHandler(object sender, StringMsgEventArgs e)
        {
            ShowMessage(e.string_msg);
        }

        public void ErrorEventHandler(object sender, StringMsgEventArgs e)
        {
            ShowMessage("Error: " + e.string_msg);
        }

        public void CmdResultEventHandler(object sender, CmdResultEventArgs e)
        {
            ShowMessage(e.cmd + ": " + e.msg);
        }

        public void UserEventHandler(object sender, RawMngrMsgEventArgs e)
        {
            ShowMessage(string.Join(" ", e.strings));
        }

        public void OriginateResultEventHandler(object sender, OriginateEventArgs e)
        {
            OriginateResponse Resp = e.response;
            // A result of 0 counts as success and anything else as failure, giving for example
            // "Originate SIP/100 -> 200@default: Success".
            ShowMessage("Originate " + Resp.channel + " -> " + Resp.extension + "@" + Resp.context + ": " + ((Resp.result == 0) ? "Success" : "Failure, reason " + Resp.reason));
        }

        public void ConfigUpdateBeginEventHandler(object sender, EventArgs e)
        {
            ShowMessage("Updating configuration ...");
        }

        public void ConfigUpdateEventHandler(object sender, CmdResultEventArgs e)
        {
            // Uses the same rule: a result of 0 means updated, anything else means failed.
            ShowMessage(((e.result == 0) ? "Configuration updated: " : "Configuration update failed: ") + e.msg);
        }
        #endregion
    }
}
