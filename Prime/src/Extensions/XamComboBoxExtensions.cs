/*
 * Sets a ComboBox's Width to fit its widest item. Each item is measured as a ComboBoxItem:
 * key/value pairs and the two template types are wrapped with their display text, and other items
 * are wrapped as they are. The largest desired width plus 16 is used. Exceptions go to
 * Globals.HandleException and leave Width unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using Prime.ListObjects;
using Prime;
using Prime.Entities;
using Prime.DataObjects;

namespace Prime.Client.Extensions
{
    public static class XamComboBoxExtensions
    {
        public static void ResizeToFitContent(this ComboBox box)
        {
            try
            {
                
                Double width = 0;
                foreach (object item in box.Items)
                {
                    // Items that are already ComboBoxItems are measured as they are. Any other
                    // item gets a new wrapper that is never added to the box.
                    ComboBoxItem cbi = item as ComboBoxItem;
                    if (cbi == null)
                    {
                        cbi = new ComboBoxItem { };
                        if (item is ComboBoxItem)
                            cbi.Content = (item as ComboBoxItem).DataContext;
                        // Only the pair's Value is measured, because the Key is not what the box
                        // displays.
                        if (item is System.Collections.Generic.KeyValuePair<string, string>)
                            cbi.Content = ((System.Collections.Generic.KeyValuePair<string, string>)item).Value;
                        else if (item is Template<TemplateItemListData>)
                            cbi.Content = ((Template<TemplateItemListData>)item).Name + "     ";
                        else if (item is Template<GridTemplateData>)
                            cbi.Content = ((Template<GridTemplateData>)item).Name;
                        else
                        {
                            // For other item types the item itself is measured; the selection
                            // is not changed.
                            cbi.Content = item;
                        }
                    }
                    
                    if (cbi.Content != null)
                    {
                        // The 2000 by 2000 space leaves room for nearly any content, so
                        // DesiredSize gives the item's natural width. For example, a desired width
                        // of 84 gives a candidate of 100.
                        cbi.Measure(new Size(2000, 2000));
                        if (cbi.DesiredSize.Width + 16 > width)
                            width = cbi.DesiredSize.Width + 16;
                    }
                    else if (box.DesiredSize.Width > width)
                        width = box.DesiredSize.Width;
                }
                // Width starts at 0, so a box with no items ends up with Width 0.
                box.Width = width;
            }
            catch (Exception e) { Globals.HandleException(e, "", false); }
        }

    }

}
