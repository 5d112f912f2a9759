/*
 * Collects, checks and unchecks the items of an UltraListView by check state. Each query scans all
 * items into a new list, which is empty when nothing matches, and bulk changes run inside an
 * update context.
 */
using Infragistics.Win.UltraWinListView;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Prime.Client.Controls.Extensions
{
    /// <summary>
    /// Standardmethoden für Infragistics UltraListView.
    /// </summary>
    public static class UltraListViewExtensions
    {
        public static IList<UltraListViewItem> GetCheckItems(this UltraListView listView)
        {
            return listView.GetItemsByCheckState(CheckState.Checked);
        }

        public static IList<UltraListViewItem> GetItemsByCheckState(this UltraListView listView, CheckState checkState)
        {
            var result = new List<UltraListViewItem>();

            foreach (var item in listView.Items)
            {
                if (item.CheckState != checkState)
                    continue;

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Keeps only checked items whose Tag has exactly the runtime type T. Null tags are left
        /// out, and so are tags of a derived type, or of an implementing class when T is an
        /// interface.
        /// </summary>
        public static IList<T> GetCheckItemsTags<T>(this UltraListView listView)
        {
            return new List<T>(listView.GetItemsByCheckState(CheckState.Checked)
                .Where(item => item.Tag != null && item.Tag.GetType() == typeof(T))
                .Select(item => (T)item.Tag));
        }

        public static void CheckAllItems(this UltraListView listView)
        {
            listView.SetCheckStateForAllItems(CheckState.Checked);
        }

        public static void UncheckAllItems(this UltraListView listView)
        {
            listView.SetCheckStateForAllItems(CheckState.Unchecked);
        }

        public static void SetCheckStateForAllItems(this UltraListView listView, CheckState checkState)
        {
            // All check states are set inside one update context, which begins and ends an update
            // only if the list was not already updating.
            using (UltraControlExtensions.BeginUpdateContext(listView))
            {
                foreach (var item in listView.Items)
                {
                    item.CheckState = checkState;
                }
            }
        }
    }
}
