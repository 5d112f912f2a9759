/*
 * Finds, among a control's direct children, the one with the lowest or highest TabIndex,
 * optionally filtered by CanSelect and TabStop. Both methods scan Controls once without descending
 * into grandchildren, and return null when nothing passes the filters.
 */
using JetBrains.Annotations;
using System;
using System.Windows.Forms;

namespace Prime.Client.Controls.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Each nullable filter applies only when it has a value, so null for tabStop or selactable
        /// ignores that property. The defaults require children that are both tab stops and
        /// selectable.
        /// </summary>
        public static Control FindFirstChildControlByTabIndex(
            [NotNull] this Control control,
            bool? tabStop = true,
            bool? selactable = true)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }

            // With no children, or when no child passes the filters, the result stays null.
            if (control.Controls.Count <= 0)
            {
                return null;
            }

            Control found = null;
            int min = int.MaxValue;
                
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control child = control.Controls[i];
                if (selactable.HasValue && child.CanSelect != selactable.Value)
                {
                    continue;
                }

                if (tabStop.HasValue && child.TabStop != tabStop.Value)
                {
                    continue;
                }

                // The strict comparison keeps the earliest child in Controls order among equal
                // TabIndex values; for TabIndex 2, 0, 0 the second child is returned.
                if (child.TabIndex >= min)
                {
                    continue;
                }

                min = child.TabIndex;
                found = child;
            }

            return found;
        }

        public static Control FindLastChildControlByTabIndex(
            [NotNull] this Control control,
            bool? tabStop = true,
            bool? selactable = true)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }

            if (control.Controls.Count <= 0)
            {
                return null;
            }

            Control found = null;
            int max = int.MinValue;

            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control child = control.Controls[i];
                if (selactable.HasValue && child.CanSelect != selactable.Value)
                {
                    continue;
                }

                if (tabStop.HasValue && child.TabStop != tabStop.Value)
                {
                    continue;
                }

                // This mirrors the search above with the comparison reversed, so ties go to the
                // earliest child holding the highest TabIndex.
                if (child.TabIndex <= max)
                {
                    continue;
                }

                max = child.TabIndex;
                found = child;
            }

            return found;
        }
    }
}
