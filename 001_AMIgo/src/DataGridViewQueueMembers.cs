/*
 * A read-only grid whose columns are built by name for the queue member properties. The caller
 * binds it by passing a list to SetDataSource. InitGrid is shared with the queue entries grid. It
 * binds each column to the property of the same name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Grid of the queues members (AMI_Client's queue members list).
    /// </summary>
    [ToolboxBitmap(typeof(DataGridViewQueueMembers), "Resources.Control_Grid.bmp")]
    public class DataGridViewQueueMembers : AMIgoControl
    {
        private DataGridView dataGridView1 = new DataGridView();

        public DataGridViewQueueMembers()
        {
            InitGrid(dataGridView1, this, "Queue", "MemberName", "Location", "Membership", "Penalty", "CallsTaken", "LastCall", "Status", "Paused");
        }

        public void SetDataSource(object DataSrc)
        {
            this.dataGridView1.DataSource = DataSrc;
        }

        /// Read only grid showing the named properties of the bound objects, as the designer builds DataGridViewQueues
        internal static void InitGrid(DataGridView Grid, Control Parent, params string[] Properties)
        {
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToOrderColumns = true;
            // Without this, binding a list would also add a column for every other public property
            // of the bound objects.
            Grid.AutoGenerateColumns = false;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            foreach (string Property in Properties)
            {
                DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
                Column.DataPropertyName = Column.HeaderText = Column.Name = Property;
                Grid.Columns.Add(Column);
            }
            Grid.Dock = DockStyle.Fill;
            Grid.ReadOnly = true;
            Parent.Controls.Add(Grid);
            // The grid fills the parent through Dock, and the parent's size is replaced here, so
            // any size set before InitGrid runs is lost.
            Parent.Size = new Size(676, 200);
        }
    }
}
