/*
 * Renders a period picker: a header with a range label and two spin buttons above a grid of
 * pre-built CalendarControlItem cells, which show weeks, months, quarters or years depending on
 * Mode. Setting Date goes through SetDate, which rebuilds the grid through UpdateView only when
 * the date falls outside GridRangeStart..GridRangeEnd, then selects the cell whose Value matches
 * the date. Selecting a cell marks it checked, snaps date and DateEnd to that cell's period
 * clamped to MinDate and MaxDate, raises DateChanged and moves focus to the cell. Arrow keys,
 * Return and Escape on a focused cell move the selection, raise ItemClick or raise CloseMe. The
 * spin buttons and Ctrl/Shift+Left/Right page by one grid range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Prime.Client.Controls.Basic;
using Prime.Common;

namespace Prime.Client.Controls.Date
{
    public class CalendarControl : UserControl
    {
        #region Zuvalduvannja

        /// <summary>
        /// Number of consecutive quarter-years shown on one Quarter page (2 × 4 quarters = 8
        /// cells), and the step in years used by PageUp and PageDown in that mode.
        /// </summary>
        private const int QuarterRangeDivisor = 2;
        /// <summary>
        /// Used both as the number of years per Year page and as the month count of Month mode;
        /// UpdateMonthView and UpdateYearView also pass it as the month argument 12 when building
        /// December 31 range ends.
        /// </summary>
        private const int YearRangeDivisor = 12;

        /// <summary>
        /// The constructor creates all 60 cells once, and every mode reuses them. A cell's Value is
        /// always its list index plus one, which SetCurrentItemByValue and the keyboard handler
        /// rely on. The largest grid, Week mode at 7 × 8 = 56 cells, fits in the pool.
        /// </summary>
        private readonly List<CalendarControlItem> calendarItems = new List<CalendarControlItem>(60);

        /// <summary>
        /// The checked cell; through ApplyItemDate its DateStart and DateEnd decide date and
        /// DateEnd.
        /// </summary>
        private CalendarControlItem currentItem;
        /// <summary>
        /// SetDate, ApplyItemDate, MinDate and Init write this field directly. After a selection it
        /// holds the start of the selected period, not the raw value that was set.
        /// </summary>
        private DateTime date;

        /// <summary>
        /// These bounds disable cells outside the range and also clamp the selected period in
        /// ApplyItemDate.
        /// </summary>
        private DateTime maxDate = DateTime.MaxValue;
        private DateTime minDate = DateTime.MinValue;

        private Mode mode = Mode.Month;

        /// <summary>
        /// Calendar of cultureInfo, used here only for the days per month in Month view; Init
        /// replaces it together with cultureInfo.
        /// </summary>
        private Calendar calendar;
        private CultureInfo cultureInfo;
        /// <summary>
        /// Supplies quarter numbers, quarter-years and quarter start days; its BaseDate is exposed
        /// as QuarterBaseDate.
        /// </summary>
        private readonly QuarterDay quarterDay;
        /// <summary>
        /// Supplies week numbers, week-years and week start days for the culture in MyCulture,
        /// which Init keeps in step with cultureInfo.
        /// </summary>
        private readonly WeekDay weekHelper;

        private IContainer components;
        private Panel panelHeader;
        private Panel panelGrid;
        private Label labelHeader;
        private SpinButton spinButtonUp;
        private SpinButton spinButtonDown;

        /// <summary>
        /// Raised with no arguments when Escape is pressed on a cell.
        /// </summary>
        public event BaseCheckboxTree.VoidDelegate CloseMe;

        #endregion

        public CalendarControl()
        {
            InitializeComponent();

            // Culture and calendar default to the current UI culture until Init supplies others.
            cultureInfo = CultureInfo.CurrentUICulture;
            calendar = cultureInfo.Calendar;


            weekHelper = new WeekDay();
            weekHelper.MyCulture = cultureInfo;

            quarterDay = new QuarterDay(new DateTime(2000, 1, 1));

            // Builds the fixed pool of 60 hidden cells. Value = i + 1 gives the 1-based number
            // that the week and quarter views display or match against, and each cell routes its
            // clicks and key presses back to this control.
            for (int i = 0; i < 60; i++)
            {
                CalendarControlItem item = new CalendarControlItem();
                item.Value = i + 1;
                item.Text = item.Value.ToString();
                item.Visible = false;
                item.Click += OnItem_Click;
                calendarItems.Add(item);
                panelGrid.Controls.Add(item);
                item.KeyDown += OnCalendarItem_KeyDown;
            }

            // Builds the grid for the default Month mode; this also selects a cell for the
            // still-default date, which the following Date = DateTime.Now replaces.
            SetCalendarMode(mode);

            Date = DateTime.Now;

            spinButtonUp.MouseUp += OnSpinButtonUp_MouseUp;
            spinButtonDown.MouseUp += OnSpinButtonDown_MouseUp;
        }

        #region KonstantniVlastivosti

        public event EventHandler DateChanged;
        public event EventHandler ItemClick;

        #endregion

        #region Vlastivosti

        /// <summary>
        /// Switching modes rebuilds the grid through SetCalendarMode and reselects the current
        /// date; assigning the current mode does nothing.
        /// </summary>
        public Mode CalendarMode
        {
            get { return mode; }

            set
            {
                if (value != mode)
                {
                    SetCalendarMode(value);
                }
            }
        }

        /// <summary>
        /// Setting an equal value does nothing. Any other value is applied by SetDate, so reading
        /// Date afterwards gives the start of the selected cell's period clamped to MinDate: in
        /// Month mode, setting 17 May 2024 gives 1 May 2024 with DateEnd 31 May 2024.
        /// </summary>
        public DateTime Date
        {
            get { return date; }

            set
            {

                if (value != Date)
                {
                    SetDate(value);
                }
            }
        }

        /// <summary>
        /// Last day of the selected period, clamped to MaxDate; only ApplyItemDate and MaxDate
        /// write it.
        /// </summary>
        public DateTime DateEnd
        {
            get;
            private set;
        }

        /// <summary>
        /// Moves Date inside the new bound first, then stores the bound and rebuilds so cells and
        /// spin buttons reflect it. If the selected period still ends after the bound, DateEnd is
        /// cut back to it and DateChanged is raised again.
        /// </summary>
        public DateTime MaxDate
        {
            get { return maxDate; }
            set
            {
                if (value == maxDate)
                {
                    return;
                }

                if (date > value)
                {
                    Date = value;
                }

                maxDate = value;
                UpdateView();

                if (DateEnd > maxDate)
                {
                    DateEnd = maxDate;
                    RaiseDateChanged();
                }
            }
        }

        /// <summary>
        /// Lower-bound counterpart of MaxDate: Date is moved up to the new bound first and the grid
        /// is rebuilt with it. If date still lies below the bound, it is raised to it and
        /// DateChanged is raised.
        /// </summary>
        public DateTime MinDate
        {
            get { return minDate; }
            set
            {
                if (value == minDate)
                {
                    return;
                }

                if (date < value)
                {
                    Date = value;
                }

                minDate = value;
                UpdateView();

                if (date < minDate)
                {
                    date = minDate;
                    RaiseDateChanged();
                }
            }
        }

        /// <summary>
        /// Changing the quarter base rebuilds the current view, because quarter cells and
        /// quarter-years are derived from it.
        /// </summary>
        public DateTime QuarterBaseDate
        {
            get
            {
                return quarterDay.BaseDate;
            }

            set
            {
                if (quarterDay.BaseDate != value)
                {
                    quarterDay.BaseDate = value;
                    UpdateView();
                }
            }
        }

        #endregion Properties

        #region Zakhyschneni vlastivosti

        /// <summary>
        /// Assigning the already selected cell does nothing, so reselecting it raises no
        /// DateChanged.
        /// </summary>
        private CalendarControlItem CurrentItem
        {
            get { return currentItem; }

            set
            {
                if (value != currentItem)
                {
                    SetCurrentItem(value);
                }
            }
        }

        /// <summary>
        /// First and last day covered by the grid as currently built. SetDate compares against them
        /// to decide whether a rebuild is needed, and UpdateView uses them to enable the spin
        /// buttons.
        /// </summary>
        private DateTime GridRangeEnd
        {
            get;
            set;
        }

        private DateTime GridRangeStart
        {
            get;
            set;
        }

        /// <summary>
        /// Columns × rows of the current mode, set in SetCalendarMode; Width is also the row step
        /// for the Up and Down keys.
        /// </summary>
        private Size GridSize
        {
            get;
            set;
        }

        /// <summary>
        /// Row-major cell lookup with index = x + y × GridSize.Width, so in Week mode (width 7)
        /// cell (2, 3) is item 23. Returns null outside the 60-item list.
        /// </summary>
        private CalendarControlItem this[int x, int y]
        {
            get
            {
                int index = x + (y * GridSize.Width);

                if (index >= 0 && index < (calendarItems.Count))
                {
                    return calendarItems[index];
                }

                return null;
            }
        }

        #endregion Protected Properties

        #region Metodi (Public)

        /// <summary>
        /// Sets culture, quarter base and bounds without the property setters' checks or events,
        /// and rebuilds the grid once. It then applies dateTime through SetDate, so a cell is
        /// selected and DateChanged is raised even when dateTime equals the current Date.
        /// </summary>
        public void Init(DateTime dateTime, CultureInfo culture, DateTime quarterStart, DateTime min, DateTime max)
        {
            minDate = min;
            maxDate = max;
            cultureInfo = culture;
            calendar = culture.Calendar;
            weekHelper.MyCulture = culture;
            quarterDay.BaseDate = quarterStart;
            UpdateView();

            SetDate(dateTime);
        }

        /// <summary>
        /// Focuses the selected cell and makes it ActiveControl so its KeyDown handler receives
        /// arrow keys. Does nothing if no cell is selected or the cell cannot take focus.
        /// </summary>
        public void SetFocusToCurrentItem()
        {
            if ((CurrentItem != null) && currentItem.CanFocus)
            {
                CurrentItem.Focus();

                ActiveControl = CurrentItem;
            }
        }

        #endregion

        #region Metodi (Protected)

        /// <summary>
        /// Disposes the 60 pooled cells, which this control created, then the designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (calendarItems != null)
                {
                    foreach (CalendarControlItem item in calendarItems)
                    {
                        item.Dispose();
                    }

                    calendarItems.Clear();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Entering or focusing the control forwards focus to the selected cell, so keyboard
        /// navigation starts from it.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SetFocusToCurrentItem();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            SetFocusToCurrentItem();
        }

        /// <summary>
        /// Cell sizes follow the control's size, so every resize lays out the grid again.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            UpdateLayout();
        }
        #endregion Protected Methods
        #region Metodi (Private)

        /// <summary>
        /// Copies the current cell's period into date and DateEnd, clipping the start to minDate
        /// and the end to maxDate. For Year cell 2024 with maxDate 10 Mar 2024, that gives 1 Jan
        /// 2024 to 10 Mar 2024. Requires currentItem to be non-null.
        /// </summary>
        private void ApplyItemDate()
        {
            date = DateTimeExtensions.Max(currentItem.DateStart, minDate);
            DateEnd = DateTimeExtensions.Min(currentItem.DateEnd, maxDate);

            RaiseDateChanged();
        }

        /// <summary>
        /// Hides every cell from start onwards, so pool items used by a larger mode do not stay
        /// visible.
        /// </summary>
        private void HideCalendarItems(int start)
        {
            for (int i = start; i < (calendarItems.Count); i++)
            {
                calendarItems[i].Visible = false;
            }
        }

        /// <summary>
        /// Keyboard handling for a focused cell. The selected cell's Value − 1 is its pool index,
        /// and because cells are laid out row-major, ±1 moves along a row and ±GridSize.Width moves
        /// between rows. TrySetItemByIndex ignores moves onto hidden or disabled cells or past the
        /// pool. Exceptions go to Globals.HandleException instead of leaving the handler.
        /// </summary>
        private void OnCalendarItem_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (currentItem == null)
                {
                    return;
                }

                int index = currentItem.Value - 1;
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        RaiseItemClickEvent();
                        break;
                    case Keys.Right:
                        // Ctrl or Shift turns Left and Right into paging, allowed only while the
                        // matching spin button is enabled.
                        if (e.Control || e.Shift)
                        {
                            if (spinButtonUp.Enabled)
                            {
                                PageUp();
                            }
                        }
                        else
                        {
                            TrySetItemByIndex(index + 1);
                        }
                        break;
                    case Keys.Left:
                        if (e.Control || e.Shift)
                        {
                            if (spinButtonDown.Enabled)
                            {
                                PageDown();
                            }
                        }
                        else
                        {
                            TrySetItemByIndex(index - 1);
                        }
                        break;
                    case Keys.Up:
                        TrySetItemByIndex(index - (GridSize.Width));
                        break;
                    case Keys.Down:
                        TrySetItemByIndex(index + (GridSize.Width));
                        break;
                    case Keys.Escape:
                        if (CloseMe != null)
                        {
                            CloseMe();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// A click selects the cell if it is not already selected, then raises ItemClick even when
        /// the selection did not change.
        /// </summary>
        private void OnItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalendarControlItem item = sender as CalendarControlItem;
                if (item == null)
                {
                    return;
                }

                CurrentItem = item;
                RaiseItemClickEvent();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// The spin buttons page on mouse release; exceptions are handed to
        /// Globals.HandleException.
        /// </summary>
        private void OnSpinButtonDown_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                PageDown();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void OnSpinButtonUp_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                PageUp();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Moves Date one grid range back. Week mode goes to the same week number in the previous
        /// week-year, Month mode to the 1st of the same month a year earlier, Quarter mode to the
        /// same day QuarterRangeDivisor years back, and Year mode to 1 January YearRangeDivisor
        /// years back. SetDate rebuilds the grid if the new date falls outside the built range.
        /// Week mode needs a selected cell.
        /// </summary>
        private void PageDown()
        {
            switch (CalendarMode)
            {
                case Mode.Week:
                    {
                        int year = weekHelper.GetWeekYear(CurrentItem.DateStart);
                        int week = weekHelper.GetWeek(CurrentItem.DateStart);
                        Date = weekHelper.FirstDayinWeek(year - 1, week);
                    }
                    break;
                case Mode.Month:
                    Date = new DateTime(Date.Year - 1, Date.Month, 1);
                    break;
                case Mode.Quarter:
                    Date = new DateTime(date.Year - QuarterRangeDivisor, date.Month, date.Day);
                    break;
                case Mode.Year:
                    Date = new DateTime(Date.Year - (YearRangeDivisor), 1, 1);
                    break;
            }
        }

        /// <summary>
        /// Forward counterpart of PageDown with the same steps. For example, in Year mode from 2023
        /// it goes to 1 January 2035, which UpdateYearView shows on the page 2028 – 2039.
        /// </summary>
        private void PageUp()
        {
            switch (CalendarMode)
            {
                case Mode.Week:
                    {
                        int year = weekHelper.GetWeekYear(CurrentItem.DateStart);
                        int week = weekHelper.GetWeek(CurrentItem.DateStart);
                        Date = weekHelper.FirstDayinWeek(year + 1, week);
                    }
                    break;
                case Mode.Month:
                    Date = new DateTime(Date.Year + 1, Date.Month, 1);
                    break;
                case Mode.Quarter:
                    Date = new DateTime(date.Year + QuarterRangeDivisor, date.Month, date.Day);
                    break;
                case Mode.Year:
                    Date = new DateTime(Date.Year + (YearRangeDivisor), 1, 1);
                    break;
            }
        }

        private void RaiseDateChanged()
        {
            if (DateChanged != null)
            {
                DateChanged(this, EventArgs.Empty);
            }
        }

        private void RaiseItemClickEvent()
        {
            if (ItemClick != null)
            {
                ItemClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hides the grid panel while it is rebuilt, stores the mode, sets the grid shape and
        /// builds the cells. It then lays them out for that shape and reselects the current date,
        /// since a cell number means a different period in each mode.
        /// </summary>
        private void SetCalendarMode(Mode calendarMode)
        {
            panelGrid.Visible = false;
            mode = calendarMode;

            switch (calendarMode)
            {
                case Mode.Week:
                    GridSize = new Size(7, 8);
                    UpdateWeekView();
                    break;
                case Mode.Month:
                    GridSize = new Size(3, 4);
                    UpdateMonthView();
                    break;
                case Mode.Quarter:
                    GridSize = new Size(2, 4);
                    UpdateQuarterView();
                    break;
                case Mode.Year:
                    GridSize = new Size(3, 4);
                    UpdateYearView();
                    break;
            }

            UpdateLayout();
            SetDate(Date);
            panelGrid.Visible = true;
        }

        /// <summary>
        /// Unchecks the previous cell before checking the new one, so selecting through here leaves
        /// one cell checked. A null item only clears the selection. Otherwise date and DateEnd are
        /// taken from the cell, DateChanged is raised and focus moves to the cell.
        /// </summary>
        private void SetCurrentItem(CalendarControlItem item)
        {
            if (currentItem != null)
            {
                currentItem.Checked = false;
            }

            currentItem = item;

            if (item == null)
            {
                return;
            }

            item.Checked = true;
            ApplyItemDate();
            SetFocusToCurrentItem();
        }

        /// <summary>
        /// value is 1-based, matching the cells' Value; for example, month 5 selects
        /// calendarItems[4].
        /// </summary>
        private void SetCurrentItemByValue(int value)
        {
            SetCurrentItem(calendarItems[value - 1]);
        }

        /// <summary>
        /// Stores the date, rebuilds only when it lies outside the built range, then maps it to a
        /// 1-based cell number: Month uses the month, Week the week number, Year the offset from
        /// the first year plus one, and Quarter uses (quarter-year offset × 4) + quarter. On page
        /// 2022 – 2023, quarter 3 of quarter-year 2023 gives (2023 − 2022) × 4 + 3 = 7. The chosen
        /// cell then overwrites date with its own period start.
        /// </summary>
        private void SetDate(DateTime newDate)
        {
            date = newDate;

            if ((date < GridRangeStart) || (date > GridRangeEnd))
            {
                UpdateView();
            }

            switch (CalendarMode)
            {
                case Mode.Month:
                    SetCurrentItemByValue(date.Month);
                    break;
                case Mode.Week:
                    {
                        int week = weekHelper.GetWeek(Date);
                        SetCurrentItemByValue(week);
                        break;
                    }
                case Mode.Quarter:
                    {
                        int year = quarterDay.GetQuarterYear(Date);
                        int quarter = quarterDay.GetQuarter(Date);
                        SetCurrentItemByValue(((year - quarterDay.GetQuarterYear(GridRangeStart)) * 4) + quarter);
                        break;
                    }
                case Mode.Year:
                    {
                        int itemNumber = (date.Year - GridRangeStart.Year) + 1;
                        SetCurrentItemByValue(itemNumber);
                        break;
                    }
            }
        }

        /// <summary>
        /// Moves the selection to the cell at a zero-based pool index and returns whether it moved.
        /// It refuses indices outside the pool and cells that are hidden or disabled.
        /// </summary>
        private bool TrySetItemByIndex(int newIndex)
        {
            if (newIndex < 0 || newIndex > calendarItems.Count - 1)
            {
                return false;
            }

            CalendarControlItem item = calendarItems[newIndex];
            if (!item.Visible || !item.Enabled)
            {
                return false;
            }

            SetCurrentItem(item);
            return true;
        }

        /// <summary>
        /// Splits panelGrid into equal cells by integer division: a 168 × 139 panel in Month mode
        /// (3 × 4) gives 56 × 34 pixel cells, and leftover pixels stay empty. Every cell in the
        /// shape is placed, including cells a view has hidden.
        /// </summary>
        private void UpdateLayout()
        {
            if (calendarItems == null)
            { return; }

            // OnResize can run before SetCalendarMode has set GridSize, which starts as 0 × 0.
            if (GridSize.Width < 1 || GridSize.Height < 1)
            {
                return;
            }

            int itemWidth = panelGrid.Width / GridSize.Width;
            int itemHeight = panelGrid.Height / GridSize.Height;

            for (int x = 0; x < GridSize.Width; x++)
            {
                for (int y = 0; y < GridSize.Height; y++)
                {
                    CalendarControlItem item = this[x, y];
                    item.Left = x * itemWidth;
                    item.Top = y * itemHeight;
                    item.Width = itemWidth;
                    item.Height = itemHeight;
                }
            }
        }

        /// <summary>
        /// Shows the twelve months of Date's year. In minDate's year, months before minDate's month
        /// stay visible but disabled, and the same applies after maxDate's month in maxDate's year;
        /// for minDate 15 Mar 2024 and year 2024, start = 2, so January and February are disabled.
        /// Each cell spans its whole month, with the length taken from the culture's calendar, and
        /// is labelled with the culture's abbreviated month name.
        /// </summary>
        private void UpdateMonthView()
        {
            int year = Date.Year;
            labelHeader.Text = year.ToString();

            GridRangeStart = new DateTime(year, 1, 1);
            GridRangeEnd = new DateTime(year, YearRangeDivisor, 31);

            int start = 0;
            if (year == minDate.Year)
            {
                start = minDate.Month - 1;
            }

            int end = 11;
            if (year == maxDate.Year)
            {
                end = maxDate.Month - 1;
            }

            for (int i = 0; i < (YearRangeDivisor); i++)
            {


                CalendarControlItem item = calendarItems[i];
                item.Visible = true;
                item.Enabled = (i >= start) && !(i > end);
                item.DateStart = new DateTime(year, item.Value, 1);
                item.DateEnd = new DateTime(year, item.Value,
                                            calendar.GetDaysInMonth(year, item.Value));
                item.Text = cultureInfo.DateTimeFormat.GetAbbreviatedMonthName(item.Value);
            }

            // Cells 12 – 59 are unused in this mode.
            HideCalendarItems(YearRangeDivisor);
        }

        /// <summary>
        /// Shows eight quarters covering two quarter-years, starting at an even quarter-year:
        /// quarter-year 2023 gives year = 2023 − 1 = 2022 and the page 2022 – 2023. Cells are
        /// filled year by year, quarters 1 to 4, so pool index = (y − year) × 4 + q − 1, the same
        /// numbering SetDate uses. A quarter is enabled when any of its days lies within
        /// minDate..maxDate.
        /// </summary>
        private void UpdateQuarterView()
        {
            int quarterStart = quarterDay.GetQuarterYear(date);
            int year = quarterStart - (quarterStart % (QuarterRangeDivisor));
            int yearEnd = year + (QuarterRangeDivisor) - 1;
            labelHeader.Text = string.Format("{0} - {1}", year, yearEnd);

            GridRangeStart = quarterDay.FirstDayinQuater(year, 1);
            GridRangeEnd = quarterDay.FirstDayinQuater(yearEnd, 4).AddMonths(3).AddDays(-1);

            int index = 0;
            for (int y = year; y <= yearEnd; y++)
            {
                for (int q = 1; q <= 4; q++)
                {
                    CalendarControlItem item = calendarItems[index];
                    item.Visible = true;
                    item.DateStart = quarterDay.FirstDayinQuater(y, q);
                    // DateEnd here is the last day of the quarter.
                    item.DateEnd = item.DateStart.AddMonths(3).AddDays(-1);
                    item.Enabled = (item.DateEnd >= minDate) && (item.DateStart <= maxDate);
                    item.Text = string.Format("{0} - {1}", q, y);
                    index++;
                }
            }

            HideCalendarItems(8);
        }

        /// <summary>
        /// Rebuilds the cells for the current mode, then enables each spin button only while the
        /// built range still has room before minDate or after maxDate.
        /// </summary>
        private void UpdateView()
        {
            switch (CalendarMode)
            {
                case Mode.Month:
                    UpdateMonthView();
                    break;
                case Mode.Week:
                    UpdateWeekView();
                    break;
                case Mode.Quarter:
                    UpdateQuarterView();
                    break;
                case Mode.Year:
                    UpdateYearView();
                    break;
            }

            spinButtonDown.Enabled = GridRangeStart > minDate;
            spinButtonUp.Enabled = GridRangeEnd < maxDate;
        }

        /// <summary>
        /// Shows the weeks of the week-year containing date. Each cell covers 7 days, starting at
        /// week 1's first day and stepping by 7 days, and is labelled with its week number. When
        /// the week-year equals maxDate's year, only weeks up to maxDate's week get cells and the
        /// rest are hidden; when it equals minDate's year, weeks before minDate's week are
        /// disabled.
        /// </summary>
        private void UpdateWeekView()
        {
            int year = weekHelper.GetWeekYear(date);
            labelHeader.Text = year.ToString();

            int lastWeek = weekHelper.GetWeeksPerYear(year);
            GridRangeStart = weekHelper.FirstDayinWeek(year, 1);
            // Ends on the seventh day of the last week.
            GridRangeEnd = weekHelper.FirstDayinWeek(year, lastWeek).AddDays(6);

            int start = 0;
            if (year == minDate.Year)
            {
                start = weekHelper.GetWeek(minDate) - 1;
            }

            int end = lastWeek;
            if (year == maxDate.Year)
            {
                end = weekHelper.GetWeek(maxDate);
            }

            for (int i = 0; i < (end); i++)
            {
                CalendarControlItem item = calendarItems[i];
                item.Visible = true;
                item.Enabled = (i >= start) && !(i > end);
                item.DateStart = GridRangeStart.AddDays(i * (7));
                item.DateEnd = item.DateStart.AddDays(6);
                item.Text = item.Value.ToString();
            }

            HideCalendarItems(end);
        }

        /// <summary>
        /// Shows twelve years starting at a multiple of 12: for 2023, year = 2023 − 7 = 2016 and
        /// the page is 2016 – 2027. start and max are the cell offsets of minDate's and maxDate's
        /// years, so years outside them are disabled; an offset below 0 or above 11 leaves that
        /// side unrestricted.
        /// </summary>
        private void UpdateYearView()
        {
            int year = Date.Year - (Date.Year % YearRangeDivisor);
            int end = year + YearRangeDivisor - 1;
            labelHeader.Text = string.Format("{0} - {1}", year, end);

            GridRangeStart = new DateTime(year, 1, 1);
            GridRangeEnd = new DateTime(end, YearRangeDivisor, 31);

            int start = minDate.Year - year;
            int max = maxDate.Year - year;

            for (int i = 0; i < (YearRangeDivisor); i++)
            {
                CalendarControlItem item = calendarItems[i];
                item.Visible = true;
                item.Enabled = (i >= start) && !(i > max);
                item.DateStart = new DateTime(year + i, 1, 1);
                item.DateEnd = new DateTime(year + i, 12, 31);
                item.Text = (year + i).ToString();
            }

            HideCalendarItems(YearRangeDivisor);
        }

        private void InitializeComponent()
        {
            panelHeader = new Panel();
            panelGrid = new Panel();
            spinButtonDown = new SpinButton();
            spinButtonUp = new SpinButton();
            labelHeader = new Label();
            panelHeader.SuspendLayout();
            SuspendLayout();

            panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelHeader.BackColor = SystemColors.Window;
            panelHeader.Controls.Add(labelHeader);
            panelHeader.Controls.Add(spinButtonUp);
            panelHeader.Controls.Add(spinButtonDown);
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(168, 23);
            panelHeader.TabIndex = 0;

            panelGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelGrid.BackColor = SystemColors.Window;
            panelGrid.Location = new Point(0, 22);
            panelGrid.Name = "panelGrid";
            panelGrid.Size = new Size(168, 139);
            panelGrid.TabIndex = 1;

            spinButtonDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            spinButtonDown.Delay = 600;
            spinButtonDown.Direction = SpinButton.SpinDirection.HorizontalDown;
            spinButtonDown.IntervalChangeStep = 5;
            spinButtonDown.IntervalOne = 100;
            spinButtonDown.IntervalTwo = 40;
            spinButtonDown.Location = new Point(0, 0);
            spinButtonDown.Name = "spinButtonDown";
            spinButtonDown.Size = new Size(21, 22);
            spinButtonDown.TabIndex = 0;

            spinButtonUp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            spinButtonUp.Delay = 600;
            spinButtonUp.Direction = SpinButton.SpinDirection.HorizontalUp;
            spinButtonUp.IntervalChangeStep = 5;
            spinButtonUp.IntervalOne = 100;
            spinButtonUp.IntervalTwo = 40;
            spinButtonUp.Location = new Point(147, 0);
            spinButtonUp.Name = "spinButtonUp";
            spinButtonUp.Size = new Size(21, 22);
            spinButtonUp.TabIndex = 1;

            labelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelHeader.Location = new Point(23, 0);
            labelHeader.Margin = new Padding(0);
            labelHeader.Name = "labelHeader";
            labelHeader.Size = new Size(122, 23);
            labelHeader.TabIndex = 2;
            labelHeader.Text = "2008";
            labelHeader.TextAlign = ContentAlignment.MiddleCenter;

            Controls.Add(panelGrid);
            Controls.Add(panelHeader);
            Name = "CalendarControl";
            Size = new Size(168, 161);
            panelHeader.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Grid granularity; the value picks the cell shape in SetCalendarMode and the builder in
        /// UpdateView.
        /// </summary>
        public enum Mode
        {
            Week,
            Month,
            Quarter,
            Year
        }
    }

}
