using System;
using System.Collections;
using System.Windows.Forms;

namespace ConfigGenerator
{
    /// <summary>
    /// Orders ListView rows by one column's text under the current culture. Column 2 needs a
    /// ThwackItem in every Tag.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private readonly int column;
        private readonly SortOrder order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            ListViewItem a = (ListViewItem)x, b = (ListViewItem)y;
            // The third column, "Publication Date", compares the items' dates, not their text.
            int result = column == 2 ? DateTime.Compare(((ThwackItem)a.Tag).PubDate, ((ThwackItem)b.Tag).PubDate)
                : String.Compare(a.SubItems[column].Text, b.SubItems[column].Text, StringComparison.CurrentCulture);
            // Every order but Descending, None included, sorts ascending.
            return order == SortOrder.Descending ? -result : result;
        }
    }
}
