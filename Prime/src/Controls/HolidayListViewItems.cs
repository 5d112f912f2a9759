/*
 * Shows the absence entries held in a HolidayController's YearDataStore as a details list, grouped
 * by year with the newest year first. Initialize stores the controller and calls ApplyData, which
 * rebuilds all groups and items and then restores the previous selection by object reference.
 * Selection changes reach listeners through SelectionChanged as the AbsenceData objects stored in
 * each item's Tag. Resizing a column raises SaveChanges, and ColumnSizes reads or applies the
 * widths. Every programmatic change to the list runs between DeRegisterEvents and RegisterEvents,
 * so the list-view handlers do not run while it happens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Controls
{
    public partial class HolidayListViewItems : UserControl
    {
        /// <summary>
        /// Stays null until Initialize is called; calling ApplyData before that throws inside its
        /// try block, and Globals.HandleException handles it.
        /// </summary>
        private HolidayController holidayController;

        public HolidayListViewItems()
        {
            InitializeComponent();

            // Hooks the list-view handlers; RegisterEvents detaches first, so each handler ends up
            // attached only once.
            RegisterEvents();

            ultraListViewHolidays.ItemSettings.HideSelection = false;
        }

        public delegate void SelectionChangedDelegate(List<AbsenceData> selectedVacations);

        public event SelectionChangedDelegate SelectionChanged;

        public event Action SaveChanges;

        /// <summary>
        /// Widths are keyed by column Key, with the main column under "AbsenceTypeDescription" and
        /// each sub-item column under its own key.
        /// </summary>
        public IDictionary<string, int> ColumnSizes
        {
            get
            {
                var result = new Dictionary<string, int>
                             {
                                {"AbsenceTypeDescription", ultraListViewHolidays.MainColumn.Width},
                             };

                foreach (UltraListViewSubItemColumn column in ultraListViewHolidays.SubItemColumns)
                {
                    result.Add(column.Key, column.Width);
                }

                return result;
            }

            set
            {
                // The setter requires an "AbsenceTypeDescription" entry; without one, the
                // dictionary indexer throws KeyNotFoundException before any width is set.
                ultraListViewHolidays.MainColumn.Width = value["AbsenceTypeDescription"];

                foreach (var pair in value)
                {
                    if (pair.Key != "AbsenceTypeDescription")
                    {
                        ultraListViewHolidays.SubItemColumns[pair.Key].Width = pair.Value;
                    }
                }

                // Handlers are detached while the Note column fits its header and contents, so
                // UltraListViewHolidaysColumnResized does not run and raise SaveChanges for this
                // resize.
                DeRegisterEvents();
                ultraListViewHolidays.SubItemColumns["Note"].PerformAutoResize(ColumnAutoSizeMode.Header | ColumnAutoSizeMode.AllItems);
                RegisterEvents();
            }
        }

        /// <summary>
        /// The getter returns the Tag of each selected item in SelectedItems order, so it holds the
        /// clipped copies that ApplyData made for entries spanning years.
        /// </summary>
        [DesignOnly(false), Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AbsenceData> SelectedVacations
        {
            get
            {
                var result = new List<AbsenceData>();

                foreach (var item in ultraListViewHolidays.SelectedItems)
                {
                    result.Add((AbsenceData)item.Tag);
                }
                return result;
            }

            set
            {
                DeRegisterEvents();
                SuspendLayout();

                ultraListViewHolidays.SelectedItems.Clear();

                // Becomes true at the first match; that item is activated and scrolled into view,
                // and later matches are only added to the selection.
                var first = false;
                foreach (var val in value)
                {
                    foreach (var item in ultraListViewHolidays.Items)
                    {
                        // Tag is typed object, so == compares references: only the same
                        // AbsenceData instance matches, and values with no matching item are
                        // skipped.
                        if (item.Tag == val)
                        {
                            ultraListViewHolidays.SelectedItems.Add(item);
                            if (!first)
                            {
                                first = true;
                                ultraListViewHolidays.SelectedItems[0].Activate();
                                ultraListViewHolidays.SelectedItems[0].BringIntoView();
                            }
                            break;
                        }
                    }
                }
                // SelectionChanged is raised once, and only if at least one item matched; an empty
                // list clears the selection without notifying anyone.
                if (first)
                {
                    InvokeSelectionChanged(SelectedVacations);
                }
                ResumeLayout();
                RegisterEvents();
                Refresh();
            }
        }

        public void SetContextMenu(ContextMenuStrip contextMenuStrip)
        {
            ultraListViewHolidays.ContextMenuStrip = contextMenuStrip;            
        }

        /// <summary>
        /// Fits the Note column to its header and all items with handlers detached, so no
        /// SaveChanges is raised.
        /// </summary>
        public void AutoResize()
        {
            DeRegisterEvents();
            ultraListViewHolidays.SubItemColumns["Note"].PerformAutoResize(ColumnAutoSizeMode.Header | ColumnAutoSizeMode.AllItems);
            RegisterEvents();
        }

        public void ApplyData()
        {
            try
            {
                // Captures the selected entries before the list is cleared, so they can be
                // selected again after the rebuild.
                var oldValue = new List<AbsenceData>();
                if (ultraListViewHolidays.SelectedItems.Count > 0)
                {
                    foreach (var item in ultraListViewHolidays.SelectedItems)
                    {
                        oldValue.Add((AbsenceData)item.Tag);
                    }
                }

                DeRegisterEvents();
                ultraListViewHolidays.Groups.Clear();
                ultraListViewHolidays.Items.Clear();

                // Year numbers are sorted ascending and then added in reverse, so keys from 2023
                // and 2024 produce groups "2024" and then "2023".
                var groupKeys = new List<int>();
                foreach (DateTime key in holidayController.YearDataStore.Keys)
                {
                    groupKeys.Add(key.Year);
                }
                groupKeys.Sort();
                for (var index = groupKeys.Count - 1; index >= 0; index--)
                {
                    ultraListViewHolidays.Groups.Add(groupKeys[index].ToString());
                    ultraListViewHolidays.Groups[groupKeys[index].ToString()].HeaderMargins.Top = 10;
                    ultraListViewHolidays.Groups[groupKeys[index].ToString()].HeaderMargins.Bottom = 0;

                }

                ultraListViewHolidays.ShowGroups = true;

                foreach (var yearPair in holidayController.YearDataStore)
                {
                    foreach (var dayPair in yearPair.Value)
                    {
                        foreach (var vacation in dayPair.Value.Vacations.Values)
                        {
                            var tempVacation = vacation;

                            // An entry that crosses a year boundary is cloned and clamped to this
                            // group's year, which leaves the stored object unchanged; for example,
                            // 28 Dec 2023 to 3 Jan 2024 listed under the 2024 key shows as 1 Jan
                            // 2024 to 3 Jan 2024.
                            if (tempVacation.Von.Year != yearPair.Key.Year || tempVacation.Bis.Year != yearPair.Key.Year)
                            {
                                tempVacation = (AbsenceData)tempVacation.Clone();
                                tempVacation.Von = tempVacation.Von.Year == yearPair.Key.Year ? tempVacation.Von : new DateTime(yearPair.Key.Year, 1, 1);
                                tempVacation.Bis = tempVacation.Bis.Year == yearPair.Key.Year ? tempVacation.Bis : new DateTime(yearPair.Key.Year, 12, 31);
                            }

                            // The order must match the SubItemColumns order: DateFrom, DateTo,
                            // IsHalfDay, AbsenceLength, Note. Working days are counted on the
                            // clamped copy, so each year shows only its own share.
                            var subItemList = new[]
                                              {
                                                 new UltraListViewSubItem(tempVacation.Von, null),
                                                 new UltraListViewSubItem(tempVacation.Bis, null),
                                                 new UltraListViewSubItem(tempVacation.IsHalfDay, null),
                                                 new UltraListViewSubItem(holidayController.GetWorkingDays(tempVacation), null),
                                                 new UltraListViewSubItem(tempVacation.Notiz, null)
                                              };

                            var itmPrimary = new UltraListViewItem(holidayController.AbsenceTypes[tempVacation.Type].Description, subItemList, null);
                            // itmSecondary is the same object as itmPrimary; its Tag holds the
                            // possibly clamped entry that SelectedVacations returns.
                            var itmSecondary = itmPrimary;
                            itmSecondary.Tag = tempVacation;
                            ultraListViewHolidays.Items.Add(itmSecondary);
                            // The group is looked up by the year string used for the group names
                            // created above.
                            itmSecondary.Group = ultraListViewHolidays.Groups[yearPair.Key.Year.ToString()];
                        }
                    }
                }

                ultraListViewHolidays.SubItemColumns["DateFrom"].Sorting = Sorting.Descending;
                // Handlers are reattached before the selection is restored, so each
                // SelectedItems.Add below can raise ItemSelectionChanged and so SelectionChanged.
                RegisterEvents();

                if (ultraListViewHolidays.Items.Count > 0)
                {
                    ultraListViewHolidays.SelectedItems.Clear();

                    foreach (var item in oldValue)
                    {
                        foreach (var lvItem in ultraListViewHolidays.Items)
                        {
                            // This is a reference match, so a clamped clone, which is a new
                            // instance on each rebuild, does not match the previously selected
                            // one.
                            if (lvItem.Tag == item)
                            {
                                ultraListViewHolidays.SelectedItems.Add(lvItem);
                                lvItem.Activate();
                                break;
                            }
                        }
                    }

                    ultraListViewHolidays.Refresh();
                }

                DeRegisterEvents();
                ultraListViewHolidays.SubItemColumns["Note"].PerformAutoResize(ColumnAutoSizeMode.Header | ColumnAutoSizeMode.AllItems);
                RegisterEvents();
            }
            catch (Exception ex)
            {
                // Any exception from the rebuild, such as a missing controller or absence type, is
                // passed to Globals.HandleException and the method returns.
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Must run before ApplyData is used, because ApplyData reads YearDataStore and
        /// AbsenceTypes from this controller.
        /// </summary>
        public void Initialize(HolidayController controller)
        {
            holidayController = controller;
            ApplyData();
        }

        private void DeRegisterEvents()
        {
            ultraListViewHolidays.GotFocus -= UltraListViewHolidaysGotFocus;
            ultraListViewHolidays.ItemSelectionChanged -= UltraListViewHolidaysItemSelectionChanged;
            ultraListViewHolidays.ColumnResized -= UltraListViewHolidaysColumnResized;
        }

        /// <summary>
        /// Does nothing when no listener is subscribed.
        /// </summary>
        private void InvokeSelectionChanged(List<AbsenceData> selectedVacations)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(selectedVacations);
            }
        }

        /// <summary>
        /// Detaching first makes repeated calls harmless: the handlers are never attached twice,
        /// which would raise each event twice.
        /// </summary>
        private void RegisterEvents()
        {
            DeRegisterEvents();
            ultraListViewHolidays.GotFocus += UltraListViewHolidaysGotFocus;
            ultraListViewHolidays.ItemSelectionChanged += UltraListViewHolidaysItemSelectionChanged;
            ultraListViewHolidays.ColumnResized += UltraListViewHolidaysColumnResized;
        }

        private void UltraListViewHolidaysGotFocus(object sender,
                                                   EventArgs e)
        {
            // Raises this control's own GotFocus event with a null sender, so the host sees focus
            // entering the list as focus on the control.
            InvokeGotFocus(null, e);
        }

        /// <summary>
        /// Runs for column resizes while the handlers are attached; the programmatic Note
        /// auto-resizes happen with this handler detached.
        /// </summary>
        private void UltraListViewHolidaysColumnResized(object sender, ColumnResizedEventArgs e)
        {
            if (SaveChanges != null)
            {
                SaveChanges();
            }
        }

        private void UltraListViewHolidaysItemSelectionChanged(object sender,
                                                               ItemSelectionChangedEventArgs e)
        {
            try
            {
                // Reads SelectedVacations again, so listeners get the full current selection
                // rather than the single item that changed; exceptions from listeners are passed
                // to Globals.HandleException.
                InvokeSelectionChanged(SelectedVacations);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
