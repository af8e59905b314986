/*
 * Shows the dial plan contexts held in the AMI client's extensions config list as a tree, and lets
 * the user view, edit, delete and reload them. UpdateContextsTree builds one child node per entry
 * that has a "Category" value. Selecting a node rebuilds the read-only text box from that entry's
 * numbered lines. Edit places one shared AMIgoConfigEditorPanel in the lower split pane. Each
 * handler finds its entry by passing the node text to GetDicoIndexInList, so node text and
 * category name must match exactly. Delete and Reload send requests through the client and do not
 * rebuild the tree themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    [ToolboxBitmap(typeof(AMIgoDialplanEditorPanel), "Resources.EditCtrl.bmp")]
    public partial class AMIgoDialplanEditorPanel : AMIgoConfigControl
    {
        /// <summary>
        /// Leaves AMI_ClientInstance unset, so the Edit, Delete and Reload handlers do nothing
        /// because they test it for null.
        /// </summary>
        public AMIgoDialplanEditorPanel()
        {
            InitializeComponent();
        }

        public AMIgoDialplanEditorPanel(AMI_Client AMI_ClientInstance)
        {
            InitializeComponent();

            this.AMI_ClientInstance = AMI_ClientInstance;
        }

        /// <summary>
        /// Returns null when no entry matches. Lines are read by the string keys "0" up to Count-3,
        /// so two entries of each dictionary are not lines. For example, with Count 5 the array
        /// holds the values of keys "0", "1" and "2", each with CRLF appended.
        /// </summary>
        private string[] GetContextNameStrings(string ContextName)
        {
            int dpind;
            int i;
            string[] ContextNameStrings = null;

            if ((dpind = AMI_ClientInstance.GetDicoIndexInList(
                            AMI_ClientInstance._ExtensionsConfigList, ContextName)) != -1)
            {
                 ContextNameStrings = new string[AMI_ClientInstance._ExtensionsConfigList[dpind].Count - 2];

                 if (AMI_ClientInstance._ExtensionsConfigList[dpind].Count > 2)
                 {
                    for (i = 0; i < AMI_ClientInstance._ExtensionsConfigList[dpind].Count - 2; i++)
                    {
                            ContextNameStrings[i] = AMI_ClientInstance._ExtensionsConfigList[dpind][i.ToString()] + "\r\n";
                    }
                 }
            }

            return ContextNameStrings;
        }

        private void treeViewDialPlan_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int dpind;
            int i;

            string selcat = e.Node.Text;

            // The root node's text "DialPlan" finds no entry unless a category carries that name,
            // so selecting the root leaves the text box unchanged.
            if ((dpind = AMI_ClientInstance.GetDicoIndexInList(AMI_ClientInstance._ExtensionsConfigList, selcat)) != -1)
            {
                textBoxConfigText.Text = "";
                textBoxConfigText.Text = "[" + selcat + "]\r\n\r\n";
                // Selecting another context hides the editor pane, so the editor becomes visible
                // again only through Edit.
                splitContainer3.Panel2Collapsed = true;

                //Construct textConfigtext from ExtensionsList
                if (AMI_ClientInstance._ExtensionsConfigList[dpind].Count > 2)
                {
                    // Uses the same numbering as GetContextNameStrings: with Count 4, the values
                    // of keys "0" and "1" are appended.
                    for (i = 0; i < AMI_ClientInstance._ExtensionsConfigList[dpind].Count - 2; i++)
                    {
                        textBoxConfigText.Text += AMI_ClientInstance._ExtensionsConfigList[dpind][i.ToString()] + "\r\n";
                    }
                }
            }
        }

        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            int dpind;

            if (AMI_ClientInstance != null)
            {

                if (treeViewDialPlan.SelectedNode != null)
                {
                    TreeNode aNode = treeViewDialPlan.SelectedNode;
                    if (aNode.Text != "DialPlan")
                    {
                        //Edit & Add
                        if ((dpind = AMI_ClientInstance.GetDicoIndexInList(AMI_ClientInstance._ExtensionsConfigList, aNode.Text)) != -1)
                        {
                            // The editor is created once and then reused, so later edits reload it
                            // with the new index instead of adding a second control to Panel2.
                            if (ConfigEditor == null)
                            {
                                ConfigEditor = new AMIgoConfigEditorPanel(AMI_ClientInstance, AMI_ClientInstance._ExtensionsConfigList, dpind);
                                //Add user control into panel
                                ConfigEditor.Location = new Point(0, 0);
                                ConfigEditor.Dock = DockStyle.Fill;
                                splitContainer3.Panel2.Controls.Add(ConfigEditor);
                            }
                            else
                                ConfigEditor.LoadConfigCategory(AMI_ClientInstance._ExtensionsConfigList, dpind);

                            splitContainer3.Panel2Collapsed = false;
                            // This is set after the pane is uncollapsed, leaving 25 pixels for the
                            // text box and the rest for the editor.
                            splitContainer3.SplitterDistance = 25;
                        }
                    }
                }
            }

        }

        private void treeViewDialPlan_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetNodeAt only checks that a context node was hit. The Edit handler then acts on
            // SelectedNode and receives null EventArgs, which it does not read.
            TreeNode hitNode = treeViewDialPlan.GetNodeAt(e.Location);
            if (hitNode != null && hitNode.Text != "DialPlan")
            {
                toolStripMenuItemEdit_Click(sender, null);
            }
            
        }

        private void toolStripMenuItemDeleteClick(object sender, EventArgs e)
        {
           if (AMI_ClientInstance != null)
           {
                if (treeViewDialPlan.SelectedNode != null)
                {
		     TreeNode aNode = treeViewDialPlan.SelectedNode;
                     if (aNode != null && aNode.Text != "DialPlan")
                     {
                       //Delete Entry
                       DialogResult Reply = MessageBox.Show("Delete " + aNode.Text + " Context from DialPlan ? Please confirm.",
                                            "Delete Context",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);
                       if (Reply == DialogResult.Yes)
                       {
                        // Deletion goes through the client, and the tree keeps the node until
                        // UpdateContextsTree runs again.
                        AMI_ClientInstance.ConfigDeleteCategory("extensions.conf",
                                                                   aNode.Text,
                                                                   true);
                       }
                     }
                }
            }    
        }

        public void UpdateContextsTree()
        {
            string ContextName = "";

            // With no list yet, a fetch is requested and the tree is left as it is. It is filled
            // on a later call, once the list exists.
            if (AMI_ClientInstance._ExtensionsConfigList == null)
            {
                AMI_ClientInstance.GetExtensionsConfig();
                return;
            }

            treeViewDialPlan.Nodes.Clear();

            treeViewDialPlan.Nodes.Add("DialPlan");

            for (int i = 0; i < AMI_ClientInstance._ExtensionsConfigList.Count; i++)
            {
                // Entries without a "Category" key get no node.
                if (AMI_ClientInstance._ExtensionsConfigList[i].TryGetValue("Category", out ContextName) == true)
                {
                    treeViewDialPlan.Nodes[0].Nodes.Add(ContextName);
                }
            }

            treeViewDialPlan.Nodes[0].Expand();
        }

        private void buttonReloadDP_Click(object sender, EventArgs e)
        {
            if (AMI_ClientInstance != null)
            {
                // Sends the CLI command only, and the tree and text box are not refreshed here.
                AMI_ClientInstance.CLI_SendCommand("dialplan reload");
            }
        }
    }
}
