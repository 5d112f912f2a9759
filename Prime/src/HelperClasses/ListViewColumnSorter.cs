using System.Collections;
using System.Windows.Forms;

namespace Prime.Client.HelperClasses
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// The default constructor compares text case-insensitively using the current thread's
        /// culture.
        /// </summary>
        private readonly CaseInsensitiveComparer objectCompare;
        /// <summary>
        /// Index into SubItems, where 0 is the item's own text. Every compared item needs at least
        /// SortColumn + 1 sub-items.
        /// </summary>
        private int columnToSort;
        private SortOrder orderOfSort;

        /// <summary>
        /// Class constructor.  Initializes various elements.
        /// </summary>
        public ListViewColumnSorter()
        {
            columnToSort = 0;
            orderOfSort = SortOrder.None;

            objectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            set
            {
                orderOfSort = value;
            }
            get
            {
                return orderOfSort;
            }
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            set
            {
                columnToSort = value;
            }
            get
            {
                return columnToSort;
            }
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared.</param>
        /// <param name="y">Second object to be compared.</param>
        /// <returns>The result of comparing 'x' and 'y'.</returns>
        public int Compare(object x, object y)
        {
            var listviewX = (ListViewItem)x;
            var listviewY = (ListViewItem)y;
            int compareResult;
            // Text is compared as strings, so "10" sorts before "9".
            compareResult = objectCompare.Compare(listviewX.SubItems[columnToSort].Text, listviewY.SubItems[columnToSort].Text);
            if (orderOfSort == SortOrder.Ascending)
                return compareResult;
            if (orderOfSort == SortOrder.Descending)
                return (-compareResult);
            // SortOrder.None reports every pair as equal, which leaves the order to the sort
            // algorithm.
            return 0;
        }
    }
}
