/*
 * Dialog that shows this machine's license code, lets the user enter a license key and stores it
 * in the registry, and can also show trial progress. The two-argument constructor fills both text
 * boxes and keeps the code for the clipboard button, and SetTrialInfo reveals the trial group,
 * which starts hidden. The validate button does no checking of the key: it writes it under
 * HKEY_LOCAL_MACHINE, trying the plain software path first and then the Wow6432Node one, and asks
 * the user to restart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace AMIgo
{
    public class FormLicense : Form
    {
        private IContainer components;
        private GroupBox groupBoxLicense;
        private TextBox textBoxLicKey;
        private Label label2;
        private TextBox textBoxLicCode;
        private Label label1;
        private GroupBox groupBoxRegister;
        private ToolTip toolTip1;
        private Button buttonCp2Cb;
        private Button buttonValidate;
        private Button button1;
        private GroupBox groupBoxTrial;
        private ProgressBar progressBarTrial;
        private Label labelTrial;
        private Button buttonClose;
        private LinkLabel linkLabelLicense;
        /// <summary>
        /// Set only by the two-argument constructor; the clipboard button copies this value, not
        /// the text box contents.
        /// </summary>
        private string _reg_code;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBoxLicense = new GroupBox();
            this.button1 = new Button();
            this.buttonValidate = new Button();
            this.buttonCp2Cb = new Button();
            this.textBoxLicKey = new TextBox();
            this.label2 = new Label();
            this.textBoxLicCode = new TextBox();
            this.label1 = new Label();
            this.groupBoxRegister = new GroupBox();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBoxTrial = new GroupBox();
            this.progressBarTrial = new ProgressBar();
            this.labelTrial = new Label();
            this.buttonClose = new Button();
            this.linkLabelLicense = new LinkLabel();
            this.groupBoxLicense.SuspendLayout();
            this.groupBoxRegister.SuspendLayout();
            this.groupBoxTrial.SuspendLayout();
            base.SuspendLayout();

            this.groupBoxLicense.Controls.Add(this.button1);
            this.groupBoxLicense.Controls.Add(this.buttonValidate);
            this.groupBoxLicense.Controls.Add(this.buttonCp2Cb);
            this.groupBoxLicense.Controls.Add(this.textBoxLicKey);
            this.groupBoxLicense.Controls.Add(this.label2);
            this.groupBoxLicense.Controls.Add(this.textBoxLicCode);
            this.groupBoxLicense.Controls.Add(this.label1);
            this.groupBoxLicense.Dock = DockStyle.Top;
            this.groupBoxLicense.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBoxLicense.Location = new Point(0, 0);
            this.groupBoxLicense.Name = "groupBoxLicense";
            this.groupBoxLicense.Size = new Size(341, 121);
            this.groupBoxLicense.TabIndex = 1;
            this.groupBoxLicense.TabStop = false;
            this.groupBoxLicense.Text = "License Code / Key";

            this.button1.Location = new Point(142, 173);
            this.button1.Name = "button1";
            this.button1.Size = new Size(57, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;

            this.buttonValidate.Location = new Point(20, 88);
            this.buttonValidate.Name = "buttonValidate";
            this.buttonValidate.Size = new Size(147, 23);
            this.buttonValidate.TabIndex = 7;
            this.buttonValidate.Text = "Validate license key";
            this.buttonValidate.UseVisualStyleBackColor = true;
            this.buttonValidate.Click += new EventHandler(this.buttonValidate_Click);

            this.buttonCp2Cb.Location = new Point(6, 43);
            this.buttonCp2Cb.Name = "buttonCp2Cb";
            this.buttonCp2Cb.Size = new Size(180, 23);
            this.buttonCp2Cb.TabIndex = 6;
            this.buttonCp2Cb.Text = "Copy Code to ClipBoard";
            this.buttonCp2Cb.UseVisualStyleBackColor = true;
            this.buttonCp2Cb.Click += new EventHandler(this.buttonCp2Cb_Click);

            this.textBoxLicKey.Location = new Point(192, 66);
            this.textBoxLicKey.Name = "textBoxLicKey";
            this.textBoxLicKey.Size = new Size(137, 22);
            this.textBoxLicKey.TabIndex = 5;
            this.toolTip1.SetToolTip(this.textBoxLicKey, "Enter the license key and press ENTER.");

            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(3, 69);
            this.label2.Name = "label2";
            this.label2.Size = new Size(185, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Enter your license key here:";

            this.textBoxLicCode.Location = new Point(192, 22);
            this.textBoxLicCode.Name = "textBoxLicCode";
            this.textBoxLicCode.Size = new Size(137, 22);
            this.textBoxLicCode.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBoxLicCode, "This code is specific to this machine.");

            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(181, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "This machine license code:";

            this.groupBoxRegister.Controls.Add(this.linkLabelLicense);
            this.groupBoxRegister.Dock = DockStyle.Top;
            this.groupBoxRegister.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBoxRegister.Location = new Point(0, 169);
            this.groupBoxRegister.Name = "groupBoxRegister";
            this.groupBoxRegister.Size = new Size(341, 36);
            this.groupBoxRegister.TabIndex = 2;
            this.groupBoxRegister.TabStop = false;
            this.groupBoxRegister.Text = "Get Licence";

            this.groupBoxTrial.Controls.Add(this.progressBarTrial);
            this.groupBoxTrial.Controls.Add(this.labelTrial);
            this.groupBoxTrial.Dock = DockStyle.Top;
            this.groupBoxTrial.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBoxTrial.Location = new Point(0, 121);
            this.groupBoxTrial.Name = "groupBoxTrial";
            this.groupBoxTrial.Size = new Size(341, 48);
            this.groupBoxTrial.TabIndex = 3;
            this.groupBoxTrial.TabStop = false;
            this.groupBoxTrial.Text = "Trial ";
            this.groupBoxTrial.Visible = false;

            this.progressBarTrial.Location = new Point(192, 16);
            this.progressBarTrial.Maximum = 30;
            this.progressBarTrial.Name = "progressBarTrial";
            this.progressBarTrial.Size = new Size(137, 23);
            this.progressBarTrial.Step = 1;
            this.progressBarTrial.TabIndex = 11;

            this.labelTrial.AutoSize = true;
            this.labelTrial.Location = new Point(3, 18);
            this.labelTrial.Name = "labelTrial";
            this.labelTrial.Size = new Size(171, 16);
            this.labelTrial.TabIndex = 10;
            this.labelTrial.Text = "Trial period: (22 / 30 days)";

            this.buttonClose.Anchor = AnchorStyles.None;
            this.buttonClose.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonClose.Location = new Point(142, 210);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(51, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            this.linkLabelLicense.AutoSize = true;
            this.linkLabelLicense.Location = new Point(114, 14);
            this.linkLabelLicense.Name = "linkLabelLicense";
            this.linkLabelLicense.Size = new Size(119, 16);
            this.linkLabelLicense.TabIndex = 2;
            this.linkLabelLicense.TabStop = true;
            this.linkLabelLicense.Text = "AMIgo's Web Site";
            this.toolTip1.SetToolTip(this.linkLabelLicense, "Click to go to AMIgo's Web Site");
            this.linkLabelLicense.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelLicense_LinkClicked);

            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(341, 244);
            base.ControlBox = false;
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.groupBoxRegister);
            base.Controls.Add(this.groupBoxTrial);
            base.Controls.Add(this.groupBoxLicense);
            this.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.Name = "FormLicense";
            this.Text = "AMIgo License";
            base.TopMost = true;
            this.groupBoxLicense.ResumeLayout(false);
            this.groupBoxLicense.PerformLayout();
            this.groupBoxRegister.ResumeLayout(false);
            this.groupBoxRegister.PerformLayout();
            this.groupBoxTrial.ResumeLayout(false);
            this.groupBoxTrial.PerformLayout();
            base.ResumeLayout(false);
        }

        public FormLicense()
        {
            InitializeComponent();
        }
        public FormLicense(string RegCode, string RegKey)
        {
            InitializeComponent();
            _reg_code = RegCode;
            textBoxLicCode.Text = RegCode;
            textBoxLicKey.Text = RegKey;
        }
        /// <summary>
        /// The label shows NbDaysInTrial + 1 but the bar is set to NbDaysInTrial: with 21 and 30
        /// the label reads "Trial period (days): 22 / 30:" and the bar stands at 21 of 30. Maximum
        /// is set before Value because ProgressBar rejects a value above its current maximum.
        /// </summary>
        public void SetTrialInfo(int NbDaysInTrial, int MaxDays)
        {
            labelTrial.Text = "Trial period (days): " + (NbDaysInTrial + 1).ToString() + 
                " / " + MaxDays.ToString() + ":";
            progressBarTrial.Maximum = MaxDays;
            progressBarTrial.Step = 1;
            progressBarTrial.Value = NbDaysInTrial;
            groupBoxTrial.Visible = true;
        }

        private void buttonCp2Cb_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(_reg_code);
        }

        private void buttonValidate_Click(object sender, EventArgs e)
        {
            RegistryKey regSoftware = Registry.LocalMachine.OpenSubKey(@"Software\JalviRel\AMIgo", true);

            // Wow6432Node is where 32-bit registry entries appear when viewed from a 64-bit
            // process.
            if (regSoftware == null)    // 64bit OS
                regSoftware = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\JalviRel\AMIgo", true);

            // If neither key exists, nothing is written and no message appears.
            if (regSoftware != null)
            {
                regSoftware.SetValue("RegKey", textBoxLicKey.Text);
                regSoftware.Close();
                MessageBox.Show("License Key written. Please restart.", "AMIgo License", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void linkLabelLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://vendor-site.example/AMIgo");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
