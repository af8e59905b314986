/*
 * Shows live channels in a read-only grid whose columns bind by property name to an AstChannel
 * list, and turns right-click menu actions on the selected row into client calls. Every action
 * reads the channel ID from column 1 of the row holding the first selected cell. Each action does
 * nothing without a client instance. Redirect and Park work in two steps: opening the submenu
 * fills its combo box from the client, then picking an item sends the command and closes the menu.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AMIgo
 {
        [ToolboxBitmap(typeof(AMIgo.DataGridViewChannels), "Resources.Control_Grid.bmp")]
        public partial class DataGridViewChannels : AMIgoControl
        {

            public DataGridViewChannels()
            {
                InitializeComponent();
            }

            public void SetDataSource(object DataSrc)
            {
                this.dataGridView1.DataSource = DataSrc;

            }

            /// <summary>
            /// Only the Return key acts. The text box contents go to the client unparsed as the
            /// timeout. The menu closes even when no cell is selected, as long as a client exists.
            /// </summary>
            private void toolStripTextBoxAbsTimeout_KeyDown(object sender, KeyEventArgs e)
            {
                if ((this.AMI_ClientInstance != null) && (e.KeyCode == Keys.Return))
                {
                    if (this.dataGridView1.SelectedCells.Count > 0)
                    {
                        DataGridViewRow row = this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex];

                        // Index 1 is the ChannelID column because of the designer's column order,
                        // with TimeStamp at 0. Reordering the columns would send a different
                        // field, and a null cell value would throw here.
                        string ChanID = row.Cells[1].Value.ToString();
                        AMI_ClientInstance.ChannelAbsoluteTimeout(ChanID, this.toolStripTextBoxAbsTimeout.Text);
                    }
                    this.contextMenuStripChannels.Close();
                }
            }

            /// <summary>
            /// Shared by double-click and the Details menu item, so both paths skip the request
            /// when there is no client or no name.
            /// </summary>
            private void DisplayDetails(string ObjName)
            {
                if ((this.AMI_ClientInstance != null) && (ObjName != null))
                {
                    this.AMI_ClientInstance.ChannelGetDetails(ObjName);
                }
            }

            private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
            {
                // A double-click on the column header row arrives with RowIndex -1 and has no
                // channel to show.
                if (e.RowIndex < 0)
                    return;

                DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];

                string ChanID = row.Cells[1].Value.ToString();
                DisplayDetails(ChanID);

            }

            private void toolStoolStripMenuItemDetails_Click(object sender, EventArgs e)
            {
                if (this.dataGridView1.SelectedCells.Count > 0)
                {
                    DataGridViewRow row = this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex];

                    string ChanID = row.Cells[1].Value.ToString();
                    DisplayDetails(ChanID);

                }
            }


            /// <summary>
            /// Rebuilds the park targets each time the submenu opens, passing the selected channel
            /// to the list builder. The text is then cleared so no stale choice is shown.
            /// </summary>
            private void parkToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
            {
                if ((this.AMI_ClientInstance != null) && (this.dataGridView1.SelectedCells.Count > 0))
                {
                    DataGridViewRow row = this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex];

                    string ChanCaller = row.Cells[1].Value.ToString();
                    this.AMI_ClientInstance.ChannelsBuildList(this.toolStripComboBoxChannelsList.Items, ChanCaller);

                    this.toolStripComboBoxChannelsList.Text = "";
                }

            }


            private void toolStripComboBoxChannelsList_SelectedIndexChanged(object sender, EventArgs e)
            {
                if ((this.AMI_ClientInstance != null) && (this.dataGridView1.SelectedCells.Count > 0))
                {
                    // SelectedItem is null when nothing is chosen, so the null check below stops a
                    // park request on an empty selection.
                    string DestID = (string)this.toolStripComboBoxChannelsList.SelectedItem;
                    if (DestID != null)
                    {

                        DataGridViewRow row = this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex];

                        string CallerID = row.Cells[1].Value.ToString();

                        // The destination comes from the combo box and the caller from the
                        // selected row, with a fixed 120 as the third argument.
                        this.AMI_ClientInstance.ChannelParkCall(CallerID, DestID, 120);
                        this.contextMenuStripChannels.Close();
                    }
                }
            }

            private void toolStripMenuItemHangup_Click(object sender, EventArgs e)
            {
                if ((this.AMI_ClientInstance != null) && (this.dataGridView1.SelectedCells.Count > 0))
                {
                    DataGridViewRow row = this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex];

                    string ChanID = row.Cells[1].Value.ToString();

                    if (ChanID != null)
                    {
                        this.AMI_ClientInstance.ChannelHangup(ChanID);
                    }
                }
            }

            private void toolStripMenuItemRedirect_DropDownOpening(object sender, EventArgs e)
            {
                if ((this.AMI_ClientInstance != null) && (this.dataGridView1.SelectedCells.Count > 0))
                {
                    DataGridViewRow row = this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex];

                    string ChanID = row.Cells[1].Value.ToString();
                    // The extension list is rebuilt with an empty string and false, so its
                    // contents do not depend on the selected channel.
                    this.AMI_ClientInstance.ExtensionsBuildList(this.toolStripComboBoxRedirectExten.Items, "", false);

                    this.toolStripComboBoxRedirectExten.Text = "";
                }
            }

            private void toolStripComboBoxRedirectExten_SelectedIndexChanged(object sender, EventArgs e)
            {
                if ((this.AMI_ClientInstance != null) && (this.dataGridView1.SelectedCells.Count > 0))
                {
                    string Exten = (string)this.toolStripComboBoxRedirectExten.SelectedItem;
                    if (Exten != null)
                    {

                        DataGridViewRow row = this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex];

                        string ChanID = row.Cells[1].Value.ToString();

                        // Redirects the selected channel to the chosen extension, always with the
                        // fixed arguments "default" and "1".
                        this.AMI_ClientInstance.ChannelRedirect(ChanID, "default", Exten, "1");
                        this.contextMenuStripChannels.Close();
                    }
                }
            }

            /// <summary>
            /// Setting Cancel on a cell formatting or conversion error stops the grid's default
            /// error dialog from showing for each bad value.
            /// </summary>
            private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
            {
                int rowerror = e.RowIndex;
                e.Cancel = true;
            }
        }

}
