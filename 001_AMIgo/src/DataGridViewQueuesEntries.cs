using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Grid of the callers waiting in the queues (AMI_Client's queue entries list).
    /// </summary>
    [ToolboxBitmap(typeof(DataGridViewQueuesEntries), "Resources.Control_Grid.bmp")]
    public class DataGridViewQueuesEntries : AMIgoControl
    {
        private DataGridView dataGridView1 = new DataGridView();

        public DataGridViewQueuesEntries()
        {
            // Same read-only layout as the queue members grid. These names are properties of the
            // bound entries.
            DataGridViewQueueMembers.InitGrid(dataGridView1, this, "Queue", "Position", "CallerID", "CallerIDName", "Channel", "Wait", "Uniqueid");
        }

        public void SetDataSource(object DataSrc)
        {
            this.dataGridView1.DataSource = DataSrc;
        }
    }
}
