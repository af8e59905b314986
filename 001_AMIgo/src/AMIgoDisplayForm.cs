/*
 * A plain window that shows a given block of text under a given title, for reading only, with a
 * Close button. The text sits in a monospaced, scrollable box that does not wrap lines. The caller
 * supplies both the title and the text through the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Shows peer or channel details
    /// </summary>
    public class AMIgoDisplayForm : Form
    {
        private TextBox textBoxDetails;
        private Button buttonClose;

        public AMIgoDisplayForm(string title, string text)
        {
            textBoxDetails = new TextBox();
            buttonClose = new Button();
            // Layout is suspended while the controls are configured and added. It is resumed at
            // the end so the form lays out once.
            SuspendLayout();

            textBoxDetails.Dock = DockStyle.Fill;
            textBoxDetails.Multiline = true;
            textBoxDetails.ReadOnly = true;
            textBoxDetails.ScrollBars = ScrollBars.Both;
            textBoxDetails.WordWrap = false;
            textBoxDetails.Font = new Font(FontFamily.GenericMonospace, 9F);
            textBoxDetails.Text = text;

            buttonClose.Dock = DockStyle.Bottom;
            buttonClose.Text = "Close";
            buttonClose.Click += new EventHandler(buttonClose_Click);

            // Docking handles the later-added control first, so the Bottom button takes its strip
            // before the Fill text box takes the remaining space.
            Controls.Add(textBoxDetails);
            Controls.Add(buttonClose);
            // Setting CancelButton lets the Escape key close the window the same way as clicking
            // Close.
            CancelButton = buttonClose;
            ClientSize = new Size(480, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
            ResumeLayout(false);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
