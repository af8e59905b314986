/*
 * Compares two ListView items by the text of column col, using culture-aware string comparison. An
 * item without that column counts as empty text, and Descending negates the result.
 */
using System.Collections;
using System.Windows.Forms;

namespace AMIgo
{
    /// <summary>
    /// Sorts the items of a ListView on the text of one column
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        public int col;
        public SortOrder sortOrder;

        public ListViewItemComparer(int column, SortOrder order)
        {
            col = column;
            sortOrder = order;
        }

        public int Compare(object x, object y)
        {
            int Result = string.Compare(ColumnText((ListViewItem)x), ColumnText((ListViewItem)y));
            return (sortOrder == SortOrder.Descending) ? -Result : Result;
        }

        private string ColumnText(ListViewItem Item)
        {
            return (col < Item.SubItems.Count) ? Item.SubItems[col].Text : "";
        }
    }
}
