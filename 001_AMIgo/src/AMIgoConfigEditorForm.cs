/*
 * Hosts one config editor panel, docked to fill a top-most window, and passes all loading work to
 * it. Each parameterized constructor first builds the panel from its arguments and then runs
 * InitializeComponent, which keeps that panel and only lays it out. It then gives the panel the
 * AMI client, loads the file or context, and routes the form's FormClosing event to the panel's
 * handler. The public load methods forward to the same panel, so they can be called again to show
 * other content.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    [ToolboxBitmap(typeof(AMIgoConfigEditorForm), "Resources.EditCtrl.bmp")]
    public class AMIgoConfigEditorForm : Form
    {
        private IContainer components;
        private AMIgoConfigEditorPanel amIgoConfigEditorPanel1;
        /// <summary>
        /// Client passed in by the parameterized constructors and copied onto the panel; the
        /// parameterless constructor never sets it.
        /// </summary>
        private AMI_Client astMngrInstance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ?? keeps a panel that a constructor created beforehand, so only the parameterless
        /// path gets a fresh, argument-less panel here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AMIgoConfigEditorForm));
            this.amIgoConfigEditorPanel1 = this.amIgoConfigEditorPanel1 ?? new AMIgoConfigEditorPanel();
            base.SuspendLayout();
            this.amIgoConfigEditorPanel1.Dock = DockStyle.Fill;
            this.amIgoConfigEditorPanel1.Location = new Point(0, 0);
            this.amIgoConfigEditorPanel1.Margin = new Padding(3, 4, 3, 4);
            this.amIgoConfigEditorPanel1.Name = "amIgoConfigEditorPanel1";
            this.amIgoConfigEditorPanel1.Size = new System.Drawing.Size(908, 651);
            this.amIgoConfigEditorPanel1.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(908, 651);
            base.Controls.Add(this.amIgoConfigEditorPanel1);
            this.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "AMIgoConfigEditorForm";
            this.Text = "Asterisk Configuration file editor";
            base.TopMost = true;
            base.ResumeLayout(false);
        }

        public AMIgoConfigEditorForm()
        {
            this.InitializeComponent();
            this.amIgoConfigEditorPanel1.AMI_ClientInstance = this.astMngrInstance;
        }

        public AMIgoConfigEditorForm(AMI_Client AMIgoClientInstance, string FileName, string[] EditStrings,
                                                               bool IsParsed)
        {
            this.amIgoConfigEditorPanel1 = new AMIgoConfigEditorPanel(AMIgoClientInstance, FileName, EditStrings, IsParsed);
            this.InitializeComponent();
            this.astMngrInstance = AMIgoClientInstance;
            this.amIgoConfigEditorPanel1.AMI_ClientInstance = this.astMngrInstance;
            this.amIgoConfigEditorPanel1.LoadConfig(FileName, EditStrings, IsParsed);
            base.FormClosing += new FormClosingEventHandler(this.amIgoConfigEditorPanel1.AstConfigEditor_FormClosing);
        }

        public AMIgoConfigEditorForm(AMI_Client AMIgoClientInstance, string FileName, string Context,
                                                               string[] EditStrings)
        {
            this.amIgoConfigEditorPanel1 = new AMIgoConfigEditorPanel(AMIgoClientInstance, FileName, Context, EditStrings);
            this.InitializeComponent();
            this.astMngrInstance = AMIgoClientInstance;
            this.amIgoConfigEditorPanel1.AMI_ClientInstance = this.astMngrInstance;
            this.amIgoConfigEditorPanel1.LoadConfigContext(FileName, Context, EditStrings, true);
            base.FormClosing += new FormClosingEventHandler(this.amIgoConfigEditorPanel1.AstConfigEditor_FormClosing);
        }

        public void LoadConfig(string FileName, string[] EditStrings, bool IsParsed)
        {
            this.amIgoConfigEditorPanel1.LoadConfig(FileName, EditStrings, IsParsed);
        }

        public void LoadConfigCategory(List<Dictionary<string, string>> DicoList, int IndexInList)
        {
            this.amIgoConfigEditorPanel1.LoadConfigCategory(DicoList, IndexInList);
        }

    }

}
