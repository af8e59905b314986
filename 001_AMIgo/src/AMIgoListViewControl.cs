/*
 * Helpers for controls that show data in a ListView. They read sub-item text by column name, find
 * the item whose Tag holds a given int key, remove that item, and pull a value out of
 * "prefix+value" strings. Most lookups come in two forms: one uses the AlistView field, the other
 * takes a ListView argument. Each lookup is a linear scan that stops at the first match, and a
 * miss returns "" or -1.
 */
using System.Windows.Forms;

namespace AMIgo
{
    public class AMIgoListViewControl : AMIgoControl
    {
        /// <summary>
        /// The constructor does not set this field, so it must be assigned before the update
        /// methods or the single-argument lookups are used. Only GetItemIndexByTagKey(int) checks
        /// it for null.
        /// </summary>
        public ListView AlistView;
        public AMIgoListViewControl()
        {

        }

        /// <summary>
        /// BeginUpdate stops the list from redrawing until EndUpdateListView is called, so the two
        /// calls must be made as a pair.
        /// </summary>
        public void BeginUpdateListView()
        {
            AlistView.BeginUpdate();
        }

        public void EndUpdateListView()
        {
            AlistView.EndUpdate();
        }

        /// <summary>
        /// Columns are matched by Name, not by header text, and the first match is used. The result
        /// is "" when no column matches or when the item is short, for example a column at index 3
        /// and an item with only 2 sub-items.
        /// </summary>
        public string GetSubItemTextByColumnName(ListViewItem Item, string ColumnName)
        {
            int i;
            string Txt = "";

            for (i = 0; i < AlistView.Columns.Count; i++)
            {
                if (AlistView.Columns[i].Name == ColumnName)
                {
                    if (Item.SubItems.Count > i)
                    {
                        Txt = Item.SubItems[i].Text;
                    }
                    break;
                }
            }
            return Txt;
        }

        /// <summary>
        /// Works the same as the overload above, but on the ListView passed in rather than on
        /// AlistView.
        /// </summary>
        public string GetSubItemTextByColumnName(ListView ListView, ListViewItem Item, string ColumnName)
        {
            int i;
            string Txt = "";

            for (i = 0; i < ListView.Columns.Count; i++)
            {
                if (ListView.Columns[i].Name == ColumnName)
                {
                    if (Item.SubItems.Count > i)
                    {
                        Txt = Item.SubItems[i].Text;
                    }
                    break;
                }
            }
            return Txt;
        }

        protected int GetItemIndexByTagKey(ListView ListView, int TagKey)
        {
            int i;
            int Inx = -1;

            for (i = 0; i < ListView.Items.Count; i++)
            {
                // Every item's Tag must hold a boxed int, because the cast is made before the
                // comparison.
                if ((int)ListView.Items[i].Tag == TagKey)
                {
                    Inx = i;
                    break;
                }
            }
            return Inx;
        }

        protected int GetItemIndexByTagKey(int TagKey)
        {
            int i;
            int Inx = -1;

            // An unset AlistView gives -1, the same result as a missing key.
            if (AlistView != null)
            {
                for (i = 0; i < AlistView.Items.Count; i++)
                {
                    if ((int)AlistView.Items[i].Tag == TagKey)
                    {
                        Inx = i;
                        break;
                    }
                }
            }
            return Inx;
        }

        /// <summary>
        /// Returns the rest of the first string that starts with Param, compared case-sensitively.
        /// For example, Param "Queue: " and "Queue: 100" give "100". A string exactly equal to
        /// Param is skipped, because it must be strictly longer.
        /// </summary>
        protected string ExtractFromMsg(string[] InStrs, string Param)
        {
            int i;
            string OutStr = "";

            for (i = 0; i < InStrs.Length; i++)
            {
                if (InStrs[i].Length > Param.Length)
                {
                    if (InStrs[i].Substring(0, Param.Length) == Param)
                    {
                        OutStr = InStrs[i].Substring(Param.Length, InStrs[i].Length - Param.Length);
                        break;
                    }
                }
            }
            return OutStr;
        }
        public void RemoveObject(ListView listView, int ObjIndex)
        {
            int Indx;

            // ObjIndex is matched against Tag keys, not list positions, and nothing happens when
            // no item carries it.
            if ((Indx = GetItemIndexByTagKey(listView, ObjIndex)) != -1)
            {
                listView.Items.Remove(listView.Items[Indx]);
            }
        }
    }
}
