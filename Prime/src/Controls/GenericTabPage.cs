/*
 * Builds a tabbed form of editable properties at run time and loads stored values into it. The
 * constructor only records the form type and the Infragistics tab control to fill. Init reads the
 * property categories for that form type from the cache, makes one tab page per category, lays out
 * each page through InitControls and then anchors everything in ApplyAnchors. On a page, each
 * separator property becomes a GenericControl holding a group box, and the properties after it go
 * inside that box until the next separator. Fill is called after Init; it walks the same
 * categories in the same order and writes stored values into the matching editors, which it finds
 * by property name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Prime.Client.Caching;
using Prime.Client.Caching.Caches;

namespace Prime.Client.Controls
{
    public class GenericTabPage : UserControl
    {
        /// <summary>
        /// Cast to int, this is the key for the category cache lookup in Init.
        /// </summary>
        private readonly Prime.Common.GenericForms formType;
        /// <summary>
        /// Init adds the tabs and pages to this control, not to the GenericTabPage itself.
        /// </summary>
        private readonly UltraTabControl parentUltraTabControl1;
        /// <summary>
        /// Holds one page per category, at the same index as in categories; Fill and ApplyAnchors
        /// rely on that pairing.
        /// </summary>
        private readonly IList<UltraTabPageControl> pages = new List<UltraTabPageControl>();
        /// <summary>
        /// Index of the category that InitControls builds. Init sets it before each call, since
        /// InitControls takes no argument.
        /// </summary>
        private int activeCategory = -1;
        /// <summary>
        /// Stays null until Init finds an entry in the cache.
        /// </summary>
        private IList<Prime.Entities.GenericPropertyCategory> categories;

        public GenericTabPage(Prime.Common.GenericForms formType, UltraTabControl ultraTabControl)
        {
            try
            {
                InitializeComponent();
                parentUltraTabControl1 = ultraTabControl;
                DoubleBuffered = true;
                // Next and previous buttons let the user reach tabs that don't fit across the
                // control.
                parentUltraTabControl1.ScrollButtons = Infragistics.Win.UltraWinTabs.TabScrollButtons.NextPrevious;
                this.formType = formType;
            }
            catch (Exception ex)
            {
                // Errors are passed to Globals.HandleException rather than propagated, as in every
                // method of this class.
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Init must have run first. Before that, categories is null and the exception goes to
        /// Globals.HandleException.
        /// </summary>
        public void Fill(SortedList<string, Prime.Entities.GenericPropertyValue> res)
        {
            try
            {
                // An empty list leaves every field as InitControls built it.
                if (res.Count > 0)
                {
                    // Serves as a placeholder until the first separator. Each separator replaces
                    // it with its own group's box, and the properties after it look up their
                    // editors inside that box.
                    var wpControl = new GroupBox();
                    for (var i = 0; i < categories.Count; i++)
                    {
                        for (var j = 0; j < categories[i].Properties.Count; j++)
                        {
                            var k = categories[i].Properties[j].Name;
                            if (categories[i].Properties[j].Type == Prime.Common.PropertyTypes.Sepperator)
                            {
                                // Finds the group box by property name inside the separator's
                                // GenericControl, the same lookup that InitControls uses in its
                                // second pass.
                                wpControl = (GroupBox)pages[i].Controls[k].Controls[k];
                                continue;
                            }
                            // Values are keyed as "<ValueId>;<PropertyId>", all sharing the
                            // ValueId of the first entry; a property with no stored entry is
                            // skipped and its field keeps its default.
                            Prime.Entities.GenericPropertyValue storedValue;
                            if (!res.TryGetValue(res.Values[0].ValueId + ";" + categories[i].Properties[j].Id, out storedValue)) continue;
                            // The value is stored on the property entity even when its Value is
                            // null or its type matches no case below.
                            categories[i].Properties[j].PropertyValue = storedValue;

                            // Each case casts the control found under the property name to the
                            // editor for that property type. A null Value leaves the editor
                            // unchanged, and a cast that fails is handled by the catch.
                            switch (categories[i].Properties[j].Type)
                            {
                                case Prime.Common.PropertyTypes.ListBox:
                                    if (categories[i].Properties[j].PropertyValue.Value == null) continue;
                                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)wpControl.Controls[k].Controls[k]).Value =
                                            (int)categories[i].Properties[j].PropertyValue.Value;
                                    break;
                                case Prime.Common.PropertyTypes.TextBox:
                                    if (categories[i].Properties[j].PropertyValue.Value == null) continue;
                                    wpControl.Controls[k].Controls[k].Text = categories[i].Properties[j].PropertyValue.Value.ToString();
                                    break;
                                case Prime.Common.PropertyTypes.CheckBox:
                                    if (categories[i].Properties[j].PropertyValue.Value == null) continue;
                                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)wpControl.Controls[k].Controls[k]).Checked =
                                        (bool)categories[i].Properties[j].PropertyValue.Value;
                                    break;
                                case Prime.Common.PropertyTypes.NumericEditorDouble:
                                    if (categories[i].Properties[j].PropertyValue.Value == null) continue;
                                    ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)wpControl.Controls[k].Controls[k]).Value =
                                        (double)categories[i].Properties[j].PropertyValue.Value;
                                    break;
                                case Prime.Common.PropertyTypes.NumericEditorInt:
                                    if (categories[i].Properties[j].PropertyValue.Value == null) continue;
                                    ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)wpControl.Controls[k].Controls[k]).Value =
                                        (int)categories[i].Properties[j].PropertyValue.Value;
                                    break;
                                case Prime.Common.PropertyTypes.DateTimeEditor:
                                    if (categories[i].Properties[j].PropertyValue.Value == null) continue;
                                    ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)wpControl.Controls[k].Controls[k]).DateTime =
                                        (DateTime)categories[i].Properties[j].PropertyValue.Value;
                                    break;
                                case Prime.Common.PropertyTypes.Employee:
                                    if (categories[i].Properties[j].PropertyValue.Value == null) continue;
                                    ((EmployeeSelectionTextBox)wpControl.Controls[k].Controls[k]).Value =
                                        (int)categories[i].Properties[j].PropertyValue.Value;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        public void Init()
        {
            try
            {
                // A null result builds no tabs and leaves categories null.
                SortedListWrapper genericCategory =
                    CacheManager.Instance.GenericCategoryReferenceCache.Get((int)formType);

                if (genericCategory != null)
                {
                    categories = genericCategory.Values;

                    var tabs = new List<UltraTab>();
                    // All pages are built in this loop before any of them is attached to the tab
                    // control.
                    for (var i = 0; i < categories.Count; i++)
                    {
                        tabs.Add(new UltraTab());
                        pages.Add(new UltraTabPageControl());
                        tabs[i].TabPage = pages[i];
                        tabs[i].Text = categories[i].Name;
                        // Each page is parked far off-screen while InitControls fills it.
                        pages[i].Location = new System.Drawing.Point(-10000, -10000);
                        pages[i].AutoScroll = true;
                        // Points InitControls at the page just created.
                        activeCategory = i;
                        InitControls();
                    }
                    // Each tab is selected as it is added, so every page is shown once in turn.
                    for (var i = 0; i < categories.Count; i++)
                    {
                        parentUltraTabControl1.Controls.Add(pages[i]);
                        parentUltraTabControl1.Tabs.Add(tabs[i]);
                        tabs[i].Selected = true;
                        pages[i].Select();
                    }

                    // Ends on the first tab, which requires at least one category.
                    parentUltraTabControl1.Tabs[0].TabPage.Select();
                    parentUltraTabControl1.Tabs[0].Selected = true;
                    // Runs last, after every page is sized and attached.
                    ApplyAnchors();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Anchors every group and field to the top, left and right so they widen with the tab
        /// control while keeping their height. It walks the pages in the same order as
        /// InitControls. In WinForms the anchored distances come from the bounds at the moment
        /// Anchor is set, which is why this runs once the layout is final.
        /// </summary>
        private void ApplyAnchors()
        {
            try
            {
                var wpControl = new GroupBox();
                for (var i = 0; i < categories.Count; i++)
                {
                    for (var j = 0; j < categories[i].Properties.Count; j++)
                    {
                        if (categories[i].Properties[j].Type == Prime.Common.PropertyTypes.Sepperator)
                        {
                            // The group box is taken by name, as InitControls and Fill do.
                            wpControl = (GroupBox)pages[i].Controls[categories[i].Properties[j].Name].Controls[categories[i].Properties[j].Name];
                            // Both the separator's GenericControl and the group box inside it
                            // stretch.
                            wpControl.Parent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            wpControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        }
                        else
                        {
                            // Anchors the field's GenericControl and its second child, the same
                            // child that InitControls widens.
                            wpControl.Controls[categories[i].Properties[j].Name].Anchor =
                                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                            wpControl.Controls[categories[i].Properties[j].Name].Controls[1].Anchor =
                                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Lays out the page for category activeCategory in three passes. The first pass creates
        /// and stacks the controls vertically. The second gives every field in a group the group's
        /// widest label width. The third sizes the group boxes to their contents and widens the
        /// fields to the page.
        /// </summary>
        private void InitControls()
        {
            try
            {
                // An empty category leaves its page blank.
                if (categories[activeCategory].Properties.Count == 0)
                    return;

                var currentTotalHeight = 0;
                var nextGroupIndex = -1;
                var wpControl = new GroupBox();

                var groupCounter = 0;
                // Counts the separators so that labelWidth gets one slot per group.
                for (var i = 0; i < categories[activeCategory].Properties.Count; i++)
                {
                    if (categories[activeCategory].Properties[i].Type == Prime.Common.PropertyTypes.Sepperator)
                        groupCounter++;
                }
                var labelWidth = new int[groupCounter];

                // Reset to -1 so that the first separator moves it to slot 0.
                groupCounter = -1;

                for (var i = 0; i < categories[activeCategory].Properties.Count; i++)
                {
                    GenericControl uc;
                    if (categories[activeCategory].Properties[i].Type == Prime.Common.PropertyTypes.Sepperator)
                    {
                        groupCounter++;
                        // Separators go directly on the page; every other property goes into the
                        // current group box.
                        pages[activeCategory].Controls.Add(new GenericControl(categories[activeCategory].Properties[i]));
                        uc = (GenericControl)pages[activeCategory].Controls[pages[activeCategory].Controls.Count - 1];
                        labelWidth[groupCounter] = 0;
                    }
                    else
                    {
                        wpControl.Controls.Add(new GenericControl(categories[activeCategory].Properties[i]));
                        uc = (GenericControl)wpControl.Controls[wpControl.Controls.Count - 1];
                    }
                    uc.Name = categories[activeCategory].Properties[i].Name;

                    //UC will be added to WPControl (duplicate Controller) ONLY if type is not group
                    if (categories[activeCategory].Properties[i].Type == Prime.Common.PropertyTypes.Sepperator)
                    {
                        // The separator sits one SeperationDefault below the running height. The
                        // running height then restarts at 0, because the fields that follow are
                        // placed inside the new box.
                        uc.Location = new System.Drawing.Point(0, currentTotalHeight + uc.SeperationDefault);
                        // The group box is child 1 of the separator's GenericControl.
                        wpControl = (GroupBox)pages[activeCategory].Controls[categories[activeCategory].Properties[i].Name].Controls[1];
                        // A separator's MaxLength is used as the count of properties after it, so
                        // nextGroupIndex marks the last of them. For example, a separator at index
                        // 2 with MaxLength 3 gives 5.
                        nextGroupIndex = i + categories[activeCategory].Properties[i].MaxLength;
                        currentTotalHeight = 0;
                    }
                    else
                    {
                        uc.Location = new System.Drawing.Point(uc.SeperationDefault * 4, currentTotalHeight);
                    }

                    // No extra gap is added when the group's last member is also the last property
                    // or is followed by a separator. With the example above, index 5 clears the
                    // mark if property 6 is missing or is a separator.
                    if (i == nextGroupIndex)
                        if (categories[activeCategory].Properties.Count - 1 == nextGroupIndex ||
                            categories[activeCategory].Properties.Count - 1 < i + 1 ||
                            categories[activeCategory].Properties[i + 1].Type == Prime.Common.PropertyTypes.Sepperator)
                            nextGroupIndex = -1;

                    if (i == nextGroupIndex)
                    {
                        // Adds 30 extra pixels after a group's last field when more non-separator
                        // properties follow it.
                        currentTotalHeight += uc.Height + uc.SeperationDefault + 30;
                        nextGroupIndex = -1;
                    }
                    else
                        currentTotalHeight += uc.Height + uc.SeperationDefault;

                    // Keeps the widest label seen in the current group.
                    labelWidth[groupCounter] = (labelWidth[groupCounter] < uc.LabelWidht) ? uc.LabelWidht : labelWidth[groupCounter];
                }

                groupCounter = -1;
                // Second pass: it walks the properties again, switching group boxes at each
                // separator.
                for (var i = 0; i < categories[activeCategory].Properties.Count; i++)
                {
                    var Name = categories[activeCategory].Properties[i].Name;
                    if (categories[activeCategory].Properties[i].Type == Prime.Common.PropertyTypes.Sepperator)
                    {
                        wpControl = (GroupBox)pages[activeCategory].Controls[Name].Controls[Name];
                        // Bringing each control to the front in property order leaves the last one
                        // at the top of the z-order.
                        wpControl.BringToFront();
                        groupCounter++;
                    }
                    else
                    {
                        ((GenericControl)wpControl.Controls[Name]).LabelWidht = labelWidth[groupCounter];
                        wpControl.Controls[Name].BringToFront();
                    }
                }
                // Every page takes the tab control's current page size.
                categories[activeCategory].PageSize = parentUltraTabControl1.TabPageSize;
                pages[activeCategory].Size = categories[activeCategory].PageSize;

                for (var i = 0; i < categories[activeCategory].Properties.Count; i++)
                {
                    var Name = categories[activeCategory].Properties[i].Name;
                    if (categories[activeCategory].Properties[i].Type == Prime.Common.PropertyTypes.Sepperator)
                    {
                        wpControl = (GroupBox)pages[activeCategory].Controls[Name].Controls[Name];
                        // The height is 15 plus each child's height and separation. For example,
                        // two 20-pixel fields with a separation of 5 give 15 + 25 + 25 = 65.
                        var totalWPHeight = 15;
                        for (var j = 0; j < wpControl.Controls.Count; j++)
                        {
                            totalWPHeight += wpControl.Controls[j].Height + ((GenericControl)wpControl.Controls[j]).SeperationDefault;
                        }
                        // The separator's GenericControl and its box get the same size, using the
                        // category's PageWidth.
                        wpControl.Parent.Size = new System.Drawing.Size(categories[activeCategory].PageWidth, totalWPHeight);
                        wpControl.Size = new System.Drawing.Size(categories[activeCategory].PageWidth, totalWPHeight);
                    }
                    else
                    {
                        var ctrl = (GenericControl)wpControl.Controls[Name];
                        ctrl.Size = new System.Drawing.Size(categories[activeCategory].PageSize.Width, ctrl.Size.Height);
                        // The editor fills what remains after the label and eight separations. For
                        // example, a width of 600 with a label of 120 and a separation of 5 gives
                        // 600 − 120 − 40 = 440.
                        ctrl.Controls[1].Size = new System.Drawing.Size(categories[activeCategory].PageSize.Width - ctrl.LabelWidht - ctrl.SeperationDefault * 8, ctrl.Controls[1].Size.Height);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Empty. The constructor calls it, and all child controls are created in Init instead.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
