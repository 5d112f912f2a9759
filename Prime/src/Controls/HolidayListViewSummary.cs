/*
 * Shows holiday figures per year in a details list, with target and actual columns and a note
 * column, all read from a HolidayController. Initialize stores the controller, attaches the list,
 * menu and item handlers, and builds the rows, so it must run before ApplyData or any handler can
 * use the controller. ApplyData clears the list, creates one group per year, and adds rows through
 * AddItem. Each column resize raises SaveChanges so that ColumnSizes can be read and stored. The
 * context menu edits the rest holiday of the selected row's year, then rebuilds the list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Controller;
using Prime.DataObjects;
using Infragistics.Win.UltraWinListView;
using System.Drawing;
using System.Collections.Generic;

namespace Prime.Client.Controls
{
    public partial class HolidayListViewSummary : UserControl
    {
        /// <summary>
        /// ContollerReference for the UserControl to get the updated data for the UserControl.
        /// </summary>
        private HolidayController holidayController;

        /// <summary>
        /// This dictionary is used to store the size of columns in the grids.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, int> ColumnSizes
        {
            get
            {
                // The main column is stored under "AbsenceTypeDescription" rather than its own
                // key, and each sub-item column is stored under its key, so the result holds four
                // entries: that one plus Soll, Ist and Notiz.
                System.Collections.Generic.Dictionary<string, int> columnSizes = new System.Collections.Generic.Dictionary<string, int> { { "AbsenceTypeDescription", this.ultraListViewHolidaySummary.MainColumn.Width } };
                foreach (UltraListViewSubItemColumn column in this.ultraListViewHolidaySummary.SubItemColumns)
                {
                    columnSizes.Add(column.Key, column.Width);
                }

                return columnSizes;
            }

            set
            {
                // The incoming dictionary must contain "AbsenceTypeDescription". Of the other
                // keys, only Soll and Ist are applied. Notiz and any unknown key are skipped, so
                // the note width comes from the auto-resize in ApplyData instead.
                this.ultraListViewHolidaySummary.MainColumn.Width = value["AbsenceTypeDescription"];
                foreach (KeyValuePair<string, int> item in value)
                {
                    switch (item.Key)
                    {
                        case "Soll":
                        case "Ist":
                            this.ultraListViewHolidaySummary.SubItemColumns[item.Key].Width = item.Value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Delegate for informing control that changes should be saved.
        /// </summary>
        public event Action SaveChanges;

        /// <summary>
        /// Initializes a new instance of the HolidayListViewSummary class.
        /// </summary>
        public HolidayListViewSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializing method to perform to store the controllers and to instantiate themselves.
        /// </summary>
        /// <param name="controller">
        /// A reference to the HolidayController.
        /// </param>
        public void Initialize(HolidayController controller)
        {
            this.holidayController = controller;
            this.ultraListViewHolidaySummary.ColumnResized += new ColumnResizedEventHandler(this.UltraListViewHolidaySummaryColumnResized);
            this.ultraListViewHolidaySummary.ShowGroups = true;
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.ContextMenuStripOpening);
            this.toolStripMenuItemSetRest.Click += new EventHandler(this.ToolStripMenuItemSetRestClick);
            // The first build of the rows runs here because ApplyData reads the controller set
            // above.
            this.ApplyData();
        }

        /// <summary>
        /// Apply the new set data.
        /// </summary>
        public void ApplyData()
        {
            // Both collections are cleared so that a repeated call rebuilds the list instead of
            // adding duplicate rows and groups.
            this.ultraListViewHolidaySummary.Groups.Clear();
            this.ultraListViewHolidaySummary.Items.Clear();
            // Only the Year part of each DateTime key is used. Group keys are the year as a
            // string, which AddItem later uses to look the group up. For example, keys 2022-01-01
            // and 2023-01-01 give groups "2023" then "2022".
            List<int> years = new List<int>();
            foreach (DateTime year in this.holidayController.YearDataStore.Keys)
            {
                years.Add(year.Year);
            }
            // Sort years ascending
            years.Sort();
            // Go backwards to get descending order.
            for (int i = years.Count - 1; i >= 0; i--)
            {
                this.ultraListViewHolidaySummary.Groups.Add(years[i].ToString());
                this.ultraListViewHolidaySummary.Groups[years[i].ToString()].HeaderMargins.Top = 10;
                this.ultraListViewHolidaySummary.Groups[years[i].ToString()].HeaderMargins.Bottom = 0;
            }

            // For each month entry, rows are added in this order: Urlaub, Resturlaub, one row per
            // counted absence type, then Arbeitstage. A month with two absence types therefore
            // adds five rows to its year group. Values use the "0.0" format, so 3 shows as 3.0.
            foreach (System.Collections.Generic.KeyValuePair<DateTime, System.Collections.Generic.Dictionary<int, Prime.Entities.PrimeYearDescription>> year in holidayController.YearDataStore)
            {
                foreach (System.Collections.Generic.KeyValuePair<int, Prime.Entities.PrimeYearDescription> month in year.Value)
                {
                    this.AddItem("Urlaub", month.Value.PossibleHolidays.ToString("0.0"), month.Value.ActualHolidays.ToString("0.0"), string.Empty, year.Key.Year.ToString(), Color.FromArgb(this.holidayController.HolidayAbsenceType.BackColor));
                    this.AddItem("Resturlaub", month.Value.PossibleRestHolidays.ToString("0.0"), month.Value.ActualRestHolidays.ToString("0.0"), month.Value.RestHolidayNote, year.Key.Year.ToString(), Color.FromArgb(this.holidayController.RestAbsenceType.BackColor));
                    foreach (System.Collections.Generic.KeyValuePair<int, decimal> absenceType in month.Value.AbsencesByTypeCount)
                    {
                        // The absence type key in AbsencesByTypeCount selects both the description
                        // and the colour from AbsenceTypes. These rows have no target value, only
                        // the actual count.
                        this.AddItem(this.holidayController.AbsenceTypes[absenceType.Key].Description, string.Empty, absenceType.Value.ToString("0.0"), string.Empty, year.Key.Year.ToString(), Color.FromArgb(this.holidayController.AbsenceTypes[absenceType.Key].BackColor));
                    }

                    this.AddItem("Arbeitstage", month.Value.PossibleWorkDayCount.ToString("0.0"), month.Value.ActualWorkDayCount.ToString("0.0"), string.Empty, year.Key.Year.ToString(), Color.White);
                }
            }

            // Notiz is resized after all rows exist, so its width fits the longest note and the
            // header.
            this.ultraListViewHolidaySummary.SubItemColumns["Notiz"].PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader);
        }

        /// <summary>
        /// Add a item to the grid.
        /// </summary>
        /// <param name="description">
        /// The description of the item.
        /// </param>
        /// <param name="target">
        /// The value of the item.
        /// </param>
        /// <param name="actual">
        /// The second value of the item.
        /// </param>
        /// <param name="note">
        /// The third value of the item.
        /// </param>
        /// <param name="year">
        /// The year of the item.
        /// </param>
        /// <param name="backColor">
        /// The background color of the item.
        /// </param>
        private void AddItem(string description, string target, string actual, string note, string year, Color backColor)
        {
            // The order must match the sub-item columns Soll, Ist, Notiz, so note lands in Notiz.
            UltraListViewSubItem[] subItemList = new UltraListViewSubItem[]
        {
          new UltraListViewSubItem(target, null),
          new UltraListViewSubItem(actual, null),
          new UltraListViewSubItem(note, null)
        };
            // Sub-items are matched to columns by position, and the main text fills the "Grund"
            // main column.
            UltraListViewItem newItem = new UltraListViewItem(description, subItemList, null);
            this.ultraListViewHolidaySummary.Items.Add(newItem);
            newItem.Appearance.BackColor = backColor;
            // The group is found by the year string, so it must already have been created by
            // ApplyData's first loop.
            newItem.Group = this.ultraListViewHolidaySummary.Groups[year];
        }

        public void AutoResize()
        {
            // Sorts the rows by the main column text in descending order, then fits Notiz to its
            // current contents.
            this.ultraListViewHolidaySummary.MainColumn.Sorting = Sorting.Descending;
            ultraListViewHolidaySummary.SubItemColumns["Notiz"].PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader);
        }

        private void UltraListViewHolidaySummaryColumnResized(object sender, ColumnResizedEventArgs e)
        {
            // Every column drag ends here, so listeners are asked to save on each resize. Without
            // a subscriber nothing happens.
            if (this.SaveChanges != null)
            {
                this.SaveChanges();
            }
        }

        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            // This is re-evaluated each time the menu opens, so the item follows the current
            // employee and permissions rather than the state at startup.
            this.toolStripMenuItemSetRest.Enabled = (this.holidayController.CanEditAbsences && this.holidayController.LoadedEmployee.VacationStart.HasValue);
        }

        private void ToolStripMenuItemSetRestClick(object sender, EventArgs e)
        {
            // The active row must belong to a group whose key parses as an integer, which is the
            // case for the year groups that ApplyData creates.
            if (this.ultraListViewHolidaySummary.ActiveItem != null && this.ultraListViewHolidaySummary.ActiveItem.Group != null && this.ultraListViewHolidaySummary.ActiveItem.Group.Key != string.Empty)
            {
                int year;
                if (int.TryParse(this.ultraListViewHolidaySummary.ActiveItem.Group.Key, out year))
                {
                    // The year's data is fetched for January 1 of that year. The dialog is
                    // prefilled with its current rest holidays and note.
                    var restHolidaysData = this.holidayController.TryGetYear(this.holidayController.CurrentEmployeeId, new DateTime(year, 1, 1));
                    EmployeeRestHolidaysData data = new EmployeeRestHolidaysData();
                    data.Year = year;
                    data.EmployeeId = this.holidayController.LoadedEmployee.Id;
                    data.Holiday = restHolidaysData.PossibleRestHolidays;
                    data.Note = restHolidaysData.RestHolidayNote;

                    // The dialog returns a pair: Item1 decides whether the edit is applied, and
                    // Item2 carries the edited values.
                    var dataResult = App.MyMainWindow.ShowFormSetHolidayRest(data);
                    if (dataResult.Item1)
                    {
                        // The fetched year object is updated in place, the new values are passed
                        // to SetRest, and ApplyData then rebuilds every row so the Resturlaub line
                        // shows the change.
                        restHolidaysData.PossibleRestHolidays = dataResult.Item2.Holiday;
                        restHolidaysData.RestHolidayNote = dataResult.Item2.Note;
                        this.holidayController.SetRest(this.holidayController.CurrentEmployeeId, year, dataResult.Item2.Holiday, dataResult.Item2.Note);
                        this.ApplyData();
                    }
                }
            }
        }
    }
}
