namespace AMIgo
{
    partial class AMIgoSetupConferencePanel
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxConferences;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBoxConfNo;
        private System.Windows.Forms.TextBox textBoxConfPIN;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBoxConfName;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.GroupBox groupBoxConfOptions;
        private System.Windows.Forms.CheckBox checkBoxTalkerDetection;
        private System.Windows.Forms.CheckBox checkBoxOptimize;
        private System.Windows.Forms.CheckBox checkBoxCount;
        private System.Windows.Forms.CheckBox checkBoxOfferMenu;
        private System.Windows.Forms.Button buttonCancelConf;
        private System.Windows.Forms.Button buttonDeleteConf;
        private System.Windows.Forms.Button buttonUpdateConf;
        private System.Windows.Forms.Button buttonNewConf;
        private System.Windows.Forms.Button buttonCreateConf;
        private System.Windows.Forms.CheckBox checkBoxCloseAdmin;
        private System.Windows.Forms.CheckBox checkBoxWaitAdmin;
        private System.Windows.Forms.CheckBox checkBoxQuiet;
        private System.Windows.Forms.CheckBox checkBoxAnnounce;
        private System.Windows.Forms.CheckBox checkBoxMusic;
        private System.Windows.Forms.BindingSource conferenceConfigBindingSource;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.conferenceConfigBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxConfOptions = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxTalkerDetection = new System.Windows.Forms.CheckBox();
            this.checkBoxOptimize = new System.Windows.Forms.CheckBox();
            this.checkBoxCount = new System.Windows.Forms.CheckBox();
            this.checkBoxOfferMenu = new System.Windows.Forms.CheckBox();
            this.buttonCancelConf = new System.Windows.Forms.Button();
            this.buttonDeleteConf = new System.Windows.Forms.Button();
            this.buttonUpdateConf = new System.Windows.Forms.Button();
            this.buttonNewConf = new System.Windows.Forms.Button();
            this.buttonCreateConf = new System.Windows.Forms.Button();
            this.checkBoxCloseAdmin = new System.Windows.Forms.CheckBox();
            this.checkBoxWaitAdmin = new System.Windows.Forms.CheckBox();
            this.checkBoxQuiet = new System.Windows.Forms.CheckBox();
            this.checkBoxAnnounce = new System.Windows.Forms.CheckBox();
            this.checkBoxMusic = new System.Windows.Forms.CheckBox();
            this.groupBoxConferences = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.textBoxConfNo = new System.Windows.Forms.TextBox();
            this.textBoxConfPIN = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.textBoxConfName = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.conferenceConfigBindingSource)).BeginInit();
            this.groupBoxConfOptions.SuspendLayout();
            this.groupBoxConferences.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // conferenceConfigBindingSource
            // 
            this.conferenceConfigBindingSource.DataSource = typeof(AMIgoSetupPanel.ConferenceConfig);
            // 
            // groupBoxConfOptions
            // 
            this.groupBoxConfOptions.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxConfOptions.Controls.Add(this.buttonClose);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxTalkerDetection);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxOptimize);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxCount);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxOfferMenu);
            this.groupBoxConfOptions.Controls.Add(this.buttonCancelConf);
            this.groupBoxConfOptions.Controls.Add(this.buttonDeleteConf);
            this.groupBoxConfOptions.Controls.Add(this.buttonUpdateConf);
            this.groupBoxConfOptions.Controls.Add(this.buttonNewConf);
            this.groupBoxConfOptions.Controls.Add(this.buttonCreateConf);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxCloseAdmin);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxWaitAdmin);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxQuiet);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxAnnounce);
            this.groupBoxConfOptions.Controls.Add(this.checkBoxMusic);
            this.groupBoxConfOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxConfOptions.Location = new System.Drawing.Point(0, 106);
            this.groupBoxConfOptions.Name = "groupBoxConfOptions";
            this.groupBoxConfOptions.Size = new System.Drawing.Size(534, 148);
            this.groupBoxConfOptions.TabIndex = 2;
            this.groupBoxConfOptions.TabStop = false;
            this.groupBoxConfOptions.Text = "Options";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(420, 111);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(63, 26);
            this.buttonClose.TabIndex = 20;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Visible = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // checkBoxTalkerDetection
            // 
            this.checkBoxTalkerDetection.AutoSize = true;
            this.checkBoxTalkerDetection.Location = new System.Drawing.Point(192, 86);
            this.checkBoxTalkerDetection.Name = "checkBoxTalkerDetection";
            this.checkBoxTalkerDetection.Size = new System.Drawing.Size(105, 17);
            this.checkBoxTalkerDetection.TabIndex = 13;
            this.checkBoxTalkerDetection.Text = "Talker Detection";
            this.toolTip1.SetToolTip(this.checkBoxTalkerDetection, "Check to Allow to get taking events.");
            this.checkBoxTalkerDetection.UseVisualStyleBackColor = true;
            // 
            // checkBoxOptimize
            // 
            this.checkBoxOptimize.AutoSize = true;
            this.checkBoxOptimize.Location = new System.Drawing.Point(9, 86);
            this.checkBoxOptimize.Name = "checkBoxOptimize";
            this.checkBoxOptimize.Size = new System.Drawing.Size(88, 17);
            this.checkBoxOptimize.TabIndex = 14;
            this.checkBoxOptimize.Text = "Talk optimize";
            this.toolTip1.SetToolTip(this.checkBoxOptimize, "Optimize the talk. This is on by default in V1.6 and up.");
            this.checkBoxOptimize.UseVisualStyleBackColor = true;
            // 
            // checkBoxCount
            // 
            this.checkBoxCount.AutoSize = true;
            this.checkBoxCount.Location = new System.Drawing.Point(360, 23);
            this.checkBoxCount.Name = "checkBoxCount";
            this.checkBoxCount.Size = new System.Drawing.Size(148, 17);
            this.checkBoxCount.TabIndex = 8;
            this.checkBoxCount.Text = "Say User Count on joining";
            this.toolTip1.SetToolTip(this.checkBoxCount, "Say the user count to new participants.");
            this.checkBoxCount.UseVisualStyleBackColor = true;
            // 
            // checkBoxOfferMenu
            // 
            this.checkBoxOfferMenu.AutoSize = true;
            this.checkBoxOfferMenu.Location = new System.Drawing.Point(192, 41);
            this.checkBoxOfferMenu.Name = "checkBoxOfferMenu";
            this.checkBoxOfferMenu.Size = new System.Drawing.Size(79, 17);
            this.checkBoxOfferMenu.TabIndex = 10;
            this.checkBoxOfferMenu.Text = "Offer Menu";
            this.toolTip1.SetToolTip(this.checkBoxOfferMenu, "Allow users to get to menu by pressing the star key.");
            this.checkBoxOfferMenu.UseVisualStyleBackColor = true;
            // 
            // buttonCancelConf
            // 
            this.buttonCancelConf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCancelConf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelConf.Location = new System.Drawing.Point(159, 111);
            this.buttonCancelConf.MaximumSize = new System.Drawing.Size(64, 29);
            this.buttonCancelConf.Name = "buttonCancelConf";
            this.buttonCancelConf.Size = new System.Drawing.Size(64, 26);
            this.buttonCancelConf.TabIndex = 17;
            this.buttonCancelConf.Text = "Cancel";
            this.buttonCancelConf.UseVisualStyleBackColor = true;
            this.buttonCancelConf.Visible = false;
            this.buttonCancelConf.Click += new System.EventHandler(this.buttonCancelConf_Click);
            // 
            // buttonDeleteConf
            // 
            this.buttonDeleteConf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonDeleteConf.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteConf.Location = new System.Drawing.Point(319, 111);
            this.buttonDeleteConf.Name = "buttonDeleteConf";
            this.buttonDeleteConf.Size = new System.Drawing.Size(63, 26);
            this.buttonDeleteConf.TabIndex = 19;
            this.buttonDeleteConf.Text = "Delete";
            this.buttonDeleteConf.UseVisualStyleBackColor = true;
            this.buttonDeleteConf.Click += new System.EventHandler(this.buttonDeleteConf_Click);
            // 
            // buttonUpdateConf
            // 
            this.buttonUpdateConf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonUpdateConf.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateConf.Location = new System.Drawing.Point(251, 111);
            this.buttonUpdateConf.Name = "buttonUpdateConf";
            this.buttonUpdateConf.Size = new System.Drawing.Size(66, 26);
            this.buttonUpdateConf.TabIndex = 18;
            this.buttonUpdateConf.Text = "Update";
            this.buttonUpdateConf.UseVisualStyleBackColor = true;
            this.buttonUpdateConf.Click += new System.EventHandler(this.buttonUpdateConf_Click);
            // 
            // buttonNewConf
            // 
            this.buttonNewConf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonNewConf.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNewConf.Location = new System.Drawing.Point(8, 111);
            this.buttonNewConf.Name = "buttonNewConf";
            this.buttonNewConf.Size = new System.Drawing.Size(75, 26);
            this.buttonNewConf.TabIndex = 15;
            this.buttonNewConf.Text = "New";
            this.buttonNewConf.UseVisualStyleBackColor = true;
            this.buttonNewConf.Click += new System.EventHandler(this.buttonNewConf_Click);
            // 
            // buttonCreateConf
            // 
            this.buttonCreateConf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCreateConf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateConf.Location = new System.Drawing.Point(89, 111);
            this.buttonCreateConf.MaximumSize = new System.Drawing.Size(64, 29);
            this.buttonCreateConf.Name = "buttonCreateConf";
            this.buttonCreateConf.Size = new System.Drawing.Size(64, 26);
            this.buttonCreateConf.TabIndex = 16;
            this.buttonCreateConf.Text = "Create";
            this.buttonCreateConf.UseVisualStyleBackColor = true;
            this.buttonCreateConf.Visible = false;
            this.buttonCreateConf.Click += new System.EventHandler(this.buttonCreateConf_Click);
            // 
            // checkBoxCloseAdmin
            // 
            this.checkBoxCloseAdmin.AutoSize = true;
            this.checkBoxCloseAdmin.Location = new System.Drawing.Point(192, 67);
            this.checkBoxCloseAdmin.Name = "checkBoxCloseAdmin";
            this.checkBoxCloseAdmin.Size = new System.Drawing.Size(137, 17);
            this.checkBoxCloseAdmin.TabIndex = 12;
            this.checkBoxCloseAdmin.Text = "Close after Admin leave";
            this.toolTip1.SetToolTip(this.checkBoxCloseAdmin, "Close conference after last marked user leave");
            this.checkBoxCloseAdmin.UseVisualStyleBackColor = true;
            // 
            // checkBoxWaitAdmin
            // 
            this.checkBoxWaitAdmin.AutoSize = true;
            this.checkBoxWaitAdmin.Location = new System.Drawing.Point(9, 67);
            this.checkBoxWaitAdmin.Name = "checkBoxWaitAdmin";
            this.checkBoxWaitAdmin.Size = new System.Drawing.Size(95, 17);
            this.checkBoxWaitAdmin.TabIndex = 11;
            this.checkBoxWaitAdmin.Text = "Wait for Admin";
            this.toolTip1.SetToolTip(this.checkBoxWaitAdmin, "Wait until a marked joins before starting the conference.");
            this.checkBoxWaitAdmin.UseVisualStyleBackColor = true;
            // 
            // checkBoxQuiet
            // 
            this.checkBoxQuiet.AutoSize = true;
            this.checkBoxQuiet.Location = new System.Drawing.Point(8, 41);
            this.checkBoxQuiet.Name = "checkBoxQuiet";
            this.checkBoxQuiet.Size = new System.Drawing.Size(80, 17);
            this.checkBoxQuiet.TabIndex = 9;
            this.checkBoxQuiet.Text = "Quiet mode";
            this.toolTip1.SetToolTip(this.checkBoxQuiet, "Do not play any announcements.");
            this.checkBoxQuiet.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnnounce
            // 
            this.checkBoxAnnounce.AutoSize = true;
            this.checkBoxAnnounce.Location = new System.Drawing.Point(192, 23);
            this.checkBoxAnnounce.Name = "checkBoxAnnounce";
            this.checkBoxAnnounce.Size = new System.Drawing.Size(121, 17);
            this.checkBoxAnnounce.TabIndex = 7;
            this.checkBoxAnnounce.Text = "Announce Members";
            this.toolTip1.SetToolTip(this.checkBoxAnnounce, "Announce new participant to all. Requires to record name on entry.");
            this.checkBoxAnnounce.UseVisualStyleBackColor = true;
            // 
            // checkBoxMusic
            // 
            this.checkBoxMusic.AutoSize = true;
            this.checkBoxMusic.Location = new System.Drawing.Point(8, 23);
            this.checkBoxMusic.Name = "checkBoxMusic";
            this.checkBoxMusic.Size = new System.Drawing.Size(136, 17);
            this.checkBoxMusic.TabIndex = 6;
            this.checkBoxMusic.Text = "Play Music to first caller";
            this.toolTip1.SetToolTip(this.checkBoxMusic, "Play music on first caller while waiting for others.");
            this.checkBoxMusic.UseVisualStyleBackColor = true;
            // 
            // groupBoxConferences
            // 
            this.groupBoxConferences.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxConferences.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxConferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxConferences.Location = new System.Drawing.Point(0, 0);
            this.groupBoxConferences.Name = "groupBoxConferences";
            this.groupBoxConferences.Size = new System.Drawing.Size(534, 106);
            this.groupBoxConferences.TabIndex = 1;
            this.groupBoxConferences.TabStop = false;
            this.groupBoxConferences.Text = "Conferences";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel2.Controls.Add(this.label61, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label62, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxConfNo, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxConfPIN, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label64, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label65, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label69, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxConfName, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label70, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(527, 87);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(3, 3);
            this.label61.Margin = new System.Windows.Forms.Padding(3);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(85, 22);
            this.label61.TabIndex = 0;
            this.label61.Text = "AstConference Extension";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(3, 59);
            this.label62.Margin = new System.Windows.Forms.Padding(3);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(107, 16);
            this.label62.TabIndex = 1;
            this.label62.Text = "AstConference PIN";
            // 
            // textBoxConfNo
            // 
            this.textBoxConfNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.conferenceConfigBindingSource, "ConfNo", true));
            this.textBoxConfNo.Location = new System.Drawing.Point(153, 3);
            this.textBoxConfNo.Name = "textBoxConfNo";
            this.textBoxConfNo.ReadOnly = true;
            this.textBoxConfNo.Size = new System.Drawing.Size(43, 22);
            this.textBoxConfNo.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textBoxConfNo, "The conference number and dialplan extension to reach this conference.");
            // 
            // textBoxConfPIN
            // 
            this.textBoxConfPIN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.conferenceConfigBindingSource, "ConfPIN", true));
            this.textBoxConfPIN.Location = new System.Drawing.Point(153, 59);
            this.textBoxConfPIN.Name = "textBoxConfPIN";
            this.textBoxConfPIN.Size = new System.Drawing.Size(43, 22);
            this.textBoxConfPIN.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBoxConfPIN, "An optional PIN for this conference. Leave blank for no PIN asked.");
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(233, 3);
            this.label64.Margin = new System.Windows.Forms.Padding(3);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(280, 16);
            this.label64.TabIndex = 13;
            this.label64.Text = "The dialplan extension to reach this conference";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(233, 59);
            this.label65.Margin = new System.Windows.Forms.Padding(3);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(268, 16);
            this.label65.TabIndex = 14;
            this.label65.Text = "Optional password to access this conference";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(3, 31);
            this.label69.Margin = new System.Windows.Forms.Padding(3);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(122, 16);
            this.label69.TabIndex = 17;
            this.label69.Text = "AstConference Name";
            // 
            // textBoxConfName
            // 
            this.textBoxConfName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.conferenceConfigBindingSource, "ConfName", true));
            this.textBoxConfName.Location = new System.Drawing.Point(153, 31);
            this.textBoxConfName.MaxLength = 16;
            this.textBoxConfName.Name = "textBoxConfName";
            this.textBoxConfName.Size = new System.Drawing.Size(63, 22);
            this.textBoxConfName.TabIndex = 2;
            this.toolTip1.SetToolTip(this.textBoxConfName, "A name for this conference");
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(233, 31);
            this.label70.Margin = new System.Windows.Forms.Padding(3);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(247, 16);
            this.label70.TabIndex = 19;
            this.label70.Text = "Optional Label / Name for this conference";
            // 
            // AMIgoSetupConferencePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxConfOptions);
            this.Controls.Add(this.groupBoxConferences);
            this.Name = "AMIgoSetupConferencePanel";
            this.Size = new System.Drawing.Size(534, 254);
            ((System.ComponentModel.ISupportInitialize)(this.conferenceConfigBindingSource)).EndInit();
            this.groupBoxConfOptions.ResumeLayout(false);
            this.groupBoxConfOptions.PerformLayout();
            this.groupBoxConferences.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
