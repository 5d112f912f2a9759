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
        /// <summary>
        /// Sets the box width to the widest measured item plus 16 pixels of room for the drop-down
        /// arrow; items with no content fall back to the box's current desired width.
        /// </summary>
        public static void ResizeToFitContent(this ComboBox box)
        {
            try
            {
                
                Double width = 0;
                Int32 index = 0;
                foreach (object item in box.Items)
                {
                    ComboBoxItem cbi = item as ComboBoxItem;
                    if (cbi == null)
                    {
                        cbi = new ComboBoxItem { };
                        if (item is ComboBoxItem)
                            cbi.Content = (item as ComboBoxItem).DataContext;
                        if (item is System.Collections.Generic.KeyValuePair<string, string>)
                            cbi.Content = ((System.Collections.Generic.KeyValuePair<string, string>)item).Value;
                        else if (item is Template<TemplateItemListData>)
                            cbi.Content = ((Template<TemplateItemListData>)item).Name + "     ";
                        else if (item is Template<GridTemplateData>)
                            cbi.Content = ((Template<GridTemplateData>)item).Name;
                        else
                        {
                            // For other item types the box selects each item in turn to get its
                            // content, so SelectedIndex is changed as a side effect and stays on
                            // the last such item.
                            box.SelectedIndex = index;
                            cbi.Content = (box).SelectedItem;
                            box.UpdateLayout();
                        }
                        // index only advances for items that are not ComboBoxItem, so it matches
                        // the real item index only when no item in the list is a ComboBoxItem.
                        index++;
                    }
                    
                    if (cbi.Content != null)
                    {
                        // 2000 by 2000 serves as a large enough limit for the measure; an item's
                        // desired width is capped at that size.
                        cbi.Measure(new Size(2000, 2000));
                        if (cbi.DesiredSize.Width + 16 > width)
                            width = cbi.DesiredSize.Width + 16;
                    }
                    else if (box.DesiredSize.Width > width)
                        width = box.DesiredSize.Width;
                }
                box.Width = width;
            }
            catch (Exception e) { Globals.HandleException(e, "", false); }
        }

    }

}
