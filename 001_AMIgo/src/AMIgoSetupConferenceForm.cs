/*
 * Opens a separate top-most window that hosts a conference setup panel bound to the given AMI
 * client, optionally preselecting an item. The control itself only builds and shows that window,
 * and it disposes itself when the window closes. The parameterless constructor and a null client
 * create no window.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AMIgo
{
    [ToolboxBitmap(typeof(AMIgoSetupConferenceForm), "Resources.Control_TableLayoutPanel.bmp")]
    public class AMIgoSetupConferenceForm : AMIgoControl
    {
        #region Declarations

        private System.ComponentModel.IContainer components;
        private Form EditForm;
        /// <summary>
        /// Assigned only in SetupForm when a client is present, so SelectQueueAtIndex relies on a
        /// constructor that received a non-null client.
        /// </summary>
        private AMIgoSetupConferencePanel SetupPanel;

        #endregion
        #region Standard Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        public AMIgoSetupConferenceForm()
        {
            InitializeComponent();
        }

        public AMIgoSetupConferenceForm(AMI_Client AMI_ClientInstance)
        {
            InitializeComponent();
            this.AMI_ClientInstance = AMI_ClientInstance;
            // Passes -1 as the index, since this constructor has no caller-chosen item.
            SetupForm(-1);
        }

        public AMIgoSetupConferenceForm(AMI_Client AMI_ClientInstance, int ItemIndex)
        {// essentially the same as above, but has a select index
            InitializeComponent();
            this.AMI_ClientInstance = AMI_ClientInstance;
            SetupForm(ItemIndex);
        }

        public void SelectQueueAtIndex(int ItemIndex)
        {
            SetupPanel.SelectConference(ItemIndex);
        }

        private void EditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the editor window disposes this control, which ties the control's lifetime
            // to the window.
            base.Dispose();
        }

        private void SetupForm(int ItemIndex)
        {
            if (AMI_ClientInstance != null)
            {
                EditForm = new Form();
                EditForm.Text = "AMIgo AstConference Editor";
                EditForm.TopMost = true;
                EditForm.StartPosition = FormStartPosition.CenterScreen;
                EditForm.Icon = AMIgo.Properties.Resources.AMIgoIcon;

                SetupPanel = new AMIgoSetupConferencePanel();
                SetupPanel.AMI_ClientInstance = AMI_ClientInstance;
                SetupPanel.SetCloseButtonVisible();

                EditForm.Controls.Add(SetupPanel);
                // The added margins make room for the window frame around the panel, so a 300x200
                // panel gives a 312x236 window.
                EditForm.Height = SetupPanel.Height + 36;
                EditForm.Width = SetupPanel.Width + 12;
                EditForm.FormClosed += new FormClosedEventHandler(EditForm_FormClosed);

                // Selection comes after the panel has its client and has been placed, and before
                // the window is shown.
                SetupPanel.SelectConference(ItemIndex);

                EditForm.Show();
            }
        }
    }
}
