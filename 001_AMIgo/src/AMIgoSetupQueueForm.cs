/*
 * Opens a separate top-level queue editor window that hosts an AMIgoSetupQueuePanel bound to the
 * given AMI client, and disposes this control when that window closes. The client constructors
 * build the window at once and select a queue by index. The parameterless constructor builds no
 * window and leaves SetupPanel null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    [System.Drawing.ToolboxBitmap(typeof(AMIgoSetupQueueForm), "Resources.Control_TableLayoutPanel.bmp")]
    public class AMIgoSetupQueueForm : AMIgoControl
    {
        private System.ComponentModel.IContainer components = null;
        private Form EditForm;
        private AMIgoSetupQueuePanel SetupPanel;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public AMIgoSetupQueueForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes -1 as the index, and the panel's SelectQueue receives it unchanged.
        /// </summary>
        public AMIgoSetupQueueForm(AMI_Client AMI_ClientInstance)
        {
            InitializeComponent();
            this.AMI_ClientInstance = AMI_ClientInstance;
            SetupForm(-1);
        }

        public AMIgoSetupQueueForm(AMI_Client AMI_ClientInstance, int ItemIndex)
        {
            InitializeComponent();
            this.AMI_ClientInstance = AMI_ClientInstance;
            SetupForm(ItemIndex);
        }

        /// <summary>
        /// Requires a window built from a non-null client; otherwise SetupPanel is null and this
        /// call throws.
        /// </summary>
        public void SelectQueueAtIndex(int ItemIndex)
        {
            SetupPanel.SelectQueue(ItemIndex);
        }

        private void EditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ties this control's lifetime to the editor window: closing the window disposes this
            // control and its components.
            this.Dispose();
        }

        private void SetupForm(int ItemIndex)
        {
            // With a null client nothing is built, so no window is shown.
            if (AMI_ClientInstance != null)
            {
                EditForm = new Form();
                EditForm.Text = "AMIgo Queue Editor";
                EditForm.TopMost = true;
                EditForm.StartPosition = FormStartPosition.CenterScreen;
                EditForm.Icon = Properties.Resources.AMIgoIcon;

                SetupPanel = new AMIgoSetupQueuePanel();
                SetupPanel.AMI_ClientInstance = AMI_ClientInstance;
                SetupPanel.SetCloseButtonVisible();

                EditForm.Controls.Add(SetupPanel);
                // The window is the panel size plus a fixed extra height and width, so a panel 300
                // wide and 400 high gives a window 312 wide and 436 high.
                EditForm.Height = SetupPanel.Height + 36;
                EditForm.Width = SetupPanel.Width + 12;
                EditForm.FormClosed += EditForm_FormClosed;

                // The queue is selected before Show, so the window opens with it already chosen.
                SetupPanel.SelectQueue(ItemIndex);
                EditForm.Show();
            }
        }
    }
}
