/*
 * Hosts a read-only grid whose designer columns bind AstAgentCall properties; SetDataSource
 * replaces the grid's source directly, bypassing the designer's BindingSource.
 */
using System.Windows.Forms;

namespace AMIgo
{
    [System.Drawing.ToolboxBitmap(typeof(DataGridViewAgentsEntries), "Resources.Control_Grid.bmp")]
    public partial class DataGridViewAgentsEntries : AMIgoControl
    {
        public DataGridViewAgentsEntries()
        {
            InitializeComponent();
        }

        public void SetDataSource(object DataSrc)
        {
            this.dataGridView1.DataSource = DataSrc;
        }
    }
}
