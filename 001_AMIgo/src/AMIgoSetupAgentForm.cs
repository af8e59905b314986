/*
 * A control that, when built with a client, opens its own top-most window holding an
 * AMIgoSetupAgentPanel, hands the client to that panel and selects an agent before the window is
 * shown. Closing the window disposes this control. SetupPanel and EditForm are assigned only by
 * SetupForm, so the parameterless constructor leaves them unset.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace AMIgo
{
    [System.Drawing.ToolboxBitmap( typeof(AMIgoSetupAgentForm), "Resources.Control_TableLayoutPanel.bmp" )]
    public class AMIgoSetupAgentForm : AMIgoControl
    {
       private System.ComponentModel.IContainer components;
       Form EditForm;
       AMIgoSetupAgentPanel SetupPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        public AMIgoSetupAgentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes -1 to the panel's SelectAgent as the index.
        /// </summary>
        public AMIgoSetupAgentForm(AMI_Client AMI_ClientInstance)
        {
            this.InitializeComponent();
            // The client must be stored before SetupForm runs, because SetupForm copies it into
            // the new panel.
            this.AMI_ClientInstance = AMI_ClientInstance;
            SetupForm(-1);
        }

        public AMIgoSetupAgentForm(AMI_Client AMI_ClientInstance, int ItemIndex)
        {
            this.InitializeComponent();
            
            this.AMI_ClientInstance = AMI_ClientInstance;
            SetupForm(ItemIndex);
        }
        /// <summary>
        /// Forwards the index to the panel's SelectAgent, so it needs one of the client
        /// constructors to have run.
        /// </summary>
        public void SelectQueueAtIndex(int ItemIndex)
        {
            SetupPanel.SelectAgent(ItemIndex);
        }

        private void EditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ties the control's lifetime to the window: closing the window disposes this control,
            // and so its components too.
            base.Dispose();
        }

        private void SetupForm(int ItemIndex)
        {
            EditForm = new System.Windows.Forms.Form();
            EditForm.Text = "AMIgo Agent Editor";
            EditForm.TopMost = true;
            EditForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            EditForm.Icon = AMIgo.Properties.Resources.AMIgoIcon;

            SetupPanel = new AMIgoSetupAgentPanel();
            SetupPanel.AMI_ClientInstance = AMI_ClientInstance;
            SetupPanel.SetCloseButtonVisible();
            EditForm.Controls.Add(SetupPanel);
            // The window's size is the panel's size at creation plus fixed padding.
            EditForm.Height = SetupPanel.Height + 36;
            EditForm.Width = SetupPanel.Width + 12;
            EditForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(EditForm_FormClosed);
            // Selecting the agent before Show means the window opens with the selection already
            // made.
            SetupPanel.SelectAgent(ItemIndex);
            EditForm.Show();

        }
    }
}
