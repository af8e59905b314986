/*
 * A window that keeps the user's list of Asterisk sites in an XML file under the application data
 * folder. It can add, delete, save and connect to a site. The sites live in a DataTable bound to a
 * grid. Edits stay in memory until Save, and Connect saves first. Connect then starts the given
 * client on the selected row with the given owner form, and closes the window.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Lists the Asterisk sites (kept in the user's settings folder) and starts the client on one of them
    /// </summary>
    public class AMIgoSitesManager : Form
    {
        /// <summary>
        /// The owner form is passed to the client's Start when connecting.
        /// </summary>
        private Form _Owner;
        private AMI_Client AMI_ClientInstance;
        private DataTable tableSites;
        private DataGridView dataGridViewSites;
        private FlowLayoutPanel flowLayoutPanelButtons;
        /// <summary>
        /// The path is the per-user application data folder, an "AMIgo" subfolder, and a file name
        /// from the resources.
        /// </summary>
        private string FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AMIgo", Properties.Resources.AsteriskSites);

        public AMIgoSitesManager(Form owner, AMI_Client client)
        {
            _Owner = owner;
            AMI_ClientInstance = client;

            tableSites = new DataTable("AsteriskSites");
            // RecID numbers rows automatically from 1 and cannot be edited in the grid.
            DataColumn RecID = tableSites.Columns.Add("RecID", typeof(long));
            RecID.AutoIncrement = true;
            RecID.AutoIncrementSeed = 1;
            RecID.ReadOnly = true;
            foreach (string Name in new string[] { "SiteName", "Host", "Port", "UserName", "Password" })
                tableSites.Columns.Add(Name, typeof(string)).DefaultValue = "";
            // 5038 is the usual TCP port of the Asterisk Manager Interface.
            tableSites.Columns["Port"].DefaultValue = "5038";
            tableSites.Columns.Add("IsDefault", typeof(bool)).DefaultValue = false;
            // With no saved file the table starts empty.
            if (File.Exists(FileName))
                tableSites.ReadXml(FileName);

            dataGridViewSites = new DataGridView();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            SuspendLayout();

            dataGridViewSites.Dock = DockStyle.Fill;
            // New rows come only from the Add button, so each one gets the column defaults.
            dataGridViewSites.AllowUserToAddRows = false;
            dataGridViewSites.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSites.MultiSelect = false;
            // A cleared cell is stored as an empty string rather than as DBNull.
            dataGridViewSites.DefaultCellStyle.DataSourceNullValue = "";
            dataGridViewSites.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            flowLayoutPanelButtons.Dock = DockStyle.Bottom;
            flowLayoutPanelButtons.Height = 32;
            AddButton("Add", new EventHandler(buttonAdd_Click));
            AddButton("Delete", new EventHandler(buttonDelete_Click));
            AddButton("Save", new EventHandler(buttonSave_Click));
            AddButton("Connect", new EventHandler(buttonConnect_Click));
            AddButton("Close", new EventHandler(buttonClose_Click));

            Controls.Add(dataGridViewSites);
            Controls.Add(flowLayoutPanelButtons);
            dataGridViewSites.DataSource = tableSites;
            ClientSize = new System.Drawing.Size(640, 260);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Asterisk Sites";
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // selects the default site
            foreach (DataGridViewRow Row in dataGridViewSites.Rows)
                if ((bool)Row.Cells["IsDefault"].Value)
                    dataGridViewSites.CurrentCell = Row.Cells["SiteName"];
        }

        private void AddButton(string Caption, EventHandler Handler)
        {
            Button button = new Button();
            button.Text = Caption;
            button.Click += Handler;
            flowLayoutPanelButtons.Controls.Add(button);
        }

        private void Save()
        {
            // The grid edit and the binding edit are committed first, so a value still being typed
            // is included in the file.
            dataGridViewSites.EndEdit();
            BindingContext[tableSites].EndCurrentEdit();
            // The folder is created if missing, since WriteXml does not create it.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            // The schema is written with the data, so a later ReadXml restores the column types.
            tableSites.WriteXml(FileName, XmlWriteMode.WriteSchema);
        }

        #region Controls Event Handler
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            tableSites.Rows.Add(tableSites.NewRow());
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The row is only marked deleted in memory. The file changes on the next Save.
            if (dataGridViewSites.CurrentRow != null)
                ((DataRowView)dataGridViewSites.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (dataGridViewSites.CurrentRow == null)
                return;
            Save();
            // AstSite gets the row's values in column order: RecID, SiteName, Host, Port,
            // UserName, Password, IsDefault.
            AMI_ClientInstance.Start(_Owner, new AstSite(((DataRowView)dataGridViewSites.CurrentRow.DataBoundItem).Row.ItemArray));
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
