namespace AMIgo
{
    partial class AMIgoDialplanEditorPanel
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("DialPlan");
            this.contextMenuStripDP = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewDialPlan = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonReloadDP = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.textBoxConfigText = new System.Windows.Forms.TextBox();
            this.contextMenuStripDP.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripDP
            // 
            this.contextMenuStripDP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit,
            this.ToolStripMenuItemDelete});
            this.contextMenuStripDP.Name = "contextMenuStripDP";
            this.contextMenuStripDP.Size = new System.Drawing.Size(117, 48);
            this.contextMenuStripDP.Text = "Edit";
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemEdit.Text = "Edit";
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(116, 22);
            this.ToolStripMenuItemDelete.Text = "Delete";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDeleteClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewDialPlan);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(957, 612);
            this.splitContainer1.SplitterDistance = 167;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeViewDialPlan
            // 
            this.treeViewDialPlan.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewDialPlan.ContextMenuStrip = this.contextMenuStripDP;
            this.treeViewDialPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDialPlan.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewDialPlan.Location = new System.Drawing.Point(0, 0);
            this.treeViewDialPlan.Name = "treeViewDialPlan";
            treeNode1.Name = "DialPlanRoot";
            treeNode1.Text = "DialPlan";
            this.treeViewDialPlan.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewDialPlan.ShowNodeToolTips = true;
            this.treeViewDialPlan.Size = new System.Drawing.Size(163, 573);
            this.treeViewDialPlan.TabIndex = 0;
            this.treeViewDialPlan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDialPlan_AfterSelect);
            this.treeViewDialPlan.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeViewDialPlan_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.buttonReloadDP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 573);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(163, 35);
            this.panel1.TabIndex = 1;
            // 
            // buttonReloadDP
            // 
            this.buttonReloadDP.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonReloadDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReloadDP.Location = new System.Drawing.Point(26, 3);
            this.buttonReloadDP.Name = "buttonReloadDP";
            this.buttonReloadDP.Size = new System.Drawing.Size(108, 25);
            this.buttonReloadDP.TabIndex = 0;
            this.buttonReloadDP.Text = "Reload DP";
            this.buttonReloadDP.UseVisualStyleBackColor = true;
            this.buttonReloadDP.Click += new System.EventHandler(this.buttonReloadDP_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.textBoxConfigText);
            // 
            // splitContainer3.Panel2Collapsed
            // 
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Size = new System.Drawing.Size(781, 608);
            this.splitContainer3.SplitterDistance = 39;
            this.splitContainer3.TabIndex = 1;
            // 
            // textBoxConfigText
            // 
            this.textBoxConfigText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxConfigText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConfigText.Location = new System.Drawing.Point(0, 0);
            this.textBoxConfigText.Multiline = true;
            this.textBoxConfigText.Name = "textBoxConfigText";
            this.textBoxConfigText.ReadOnly = true;
            this.textBoxConfigText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxConfigText.Size = new System.Drawing.Size(781, 608);
            this.textBoxConfigText.TabIndex = 1;
            // 
            // AMIgoDialplanEditorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AMIgoDialplanEditorPanel";
            this.Size = new System.Drawing.Size(957, 612);
            this.contextMenuStripDP.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TextBox textBoxConfigText;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDP;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.TreeView treeViewDialPlan;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonReloadDP;
        private AMIgoConfigEditorPanel ConfigEditor;

    }
}
