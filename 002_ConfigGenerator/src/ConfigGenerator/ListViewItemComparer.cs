using System;
using System.Collections;
using System.Windows.Forms;

namespace ConfigGenerator
{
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
            int result = String.Compare(((ListViewItem)x).SubItems[column].Text, ((ListViewItem)y).SubItems[column].Text, StringComparison.CurrentCulture);
            return order == SortOrder.Descending ? -result : result;
        }
    }
}
