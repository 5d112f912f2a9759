/*
 * A WinForms user control that shows twelve months of an Infragistics calendar and maps the days a
 * user selects to the absence records kept by a HolidayController. Initialize must run before the
 * SelectedVacations getter or any year scroll, since both use the stored controller. When the user
 * changes the selection, SelectionChanged is raised with the absences found for the selected days.
 * Setting SelectedVacations writes absences back as selected ranges while the handlers are
 * detached, so the write does not raise SelectionChanged. A right-click on an unselected day
 * injects a left press and release through user32, so the calendar selects that day. Scrolling
 * always moves by a whole year, and RefreshEvent is raised when the controller reports that it
 * loaded data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Prime.Client.HelperClasses;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Controls
{
    public class HolidayCalendar : UserControl
    {
        #region Windows API Methods

        /// <summary>
        /// Posts mouse input at the system level. Here it fakes a left-button press and release at
        /// the current cursor position.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, IntPtr dwExtraInfo);

        #endregion Windows API Methods

        private HolidayController holidayController = null;
        /// <summary>
        /// True from a right-button press that injected a left press until the next mouse-up, so
        /// that mouse-up releases only a left button this control pressed.
        /// </summary>
        private bool raisedDown;
        private const int MOUSEEVENTF_LEFTDOWN = 0x02;
        private const int MOUSEEVENTF_LEFTUP = 0x04;

        private IContainer components;
        private UltraMonthViewMulti ultraMonthViewMulti1;
        private UltraCalendarInfo ultraCalendarInfo1;
        private UltraCalendarLook ultraCalendarLook1;

        /// <summary>
        /// With UseAlternateSelectedDateRanges off, the view shows SelectedDateRanges. The
        /// SelectedVacations setter uses the alternate collection only to stage ranges before
        /// copying them over.
        /// </summary>
        public HolidayCalendar()
        {
            InitializeComponent();
            this.ultraMonthViewMulti1.UseAlternateSelectedDateRanges = false;
            RegisterEvents();
        }

        /// <summary>
        /// While true, the SelectedVacations setter does nothing. It is set around SelectionChanged
        /// so a subscriber that writes the selection back cannot replace the selection the user is
        /// making.
        /// </summary>
        public bool DontSetSelection { get; set; }

        public static void PerformSingleRightMouseClick(Point cursorLocation)
        {
        }

        public event SelectionChangedDelegate SelectionChanged;

        /// <summary>
        /// Adds the date to the selection, then makes January of that date's year the first month,
        /// so a day in July shows January through December of that year.
        /// </summary>
        public void SelectDate(DateTime toBeSelectedDate)
        {
            this.ultraMonthViewMulti1.CalendarInfo.SelectedDateRanges.Add(toBeSelectedDate, true);
            this.ultraMonthViewMulti1.FirstMonth =
                this.ultraMonthViewMulti1.CalendarInfo.GetMonth(new DateTime(toBeSelectedDate.Year, 1, 1));
        }

        public event RefreshDelegate RefreshEvent;

        /// <summary>
        /// DontSetSelection brackets the event so that handlers which assign SelectedVacations
        /// during the callback are ignored.
        /// </summary>
        private void UltraCalendarInfo1AfterSelectedDateRangeChange(object sender, EventArgs e)
        {
            try
            {
                DontSetSelection = true;
                InvokeSelectionChanged(SelectedVacations);
                DontSetSelection = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// First asks the controller to make sure the target year is loaded, and raises
        /// RefreshEvent when it says it loaded something. A target first month other than January
        /// means a month-sized step. That step is cancelled and replaced by a jump to January of
        /// the year before or after. For example, stepping back from January of year Y gives
        /// December of Y-1, which is earlier, so the view goes to January of Y-1. Stepping forward
        /// gives February of Y, which is not earlier, so the view goes to Y+1.
        /// </summary>
        private void BeforeMonthScroll(object sender, BeforeMonthScrollEventArgs e)
        {
            try
            {
                if (holidayController.EnsureYearLoaded(e.NewFirstMonth.Year.YearNumber))
                {
                    if (RefreshEvent != null)
                        RefreshEvent();
                }

                if (e.NewFirstMonth.MonthNumber > 1)
                {
                    int year = this.ultraMonthViewMulti1.FirstMonth.Year.YearNumber;
                    if (this.ultraMonthViewMulti1.FirstMonth.Year.YearNumber > e.NewFirstMonth.Year.YearNumber)
                        year--;
                    else
                        year++;

                    var m = this.ultraMonthViewMulti1.FirstMonth.CalendarInfo.GetMonth(1, year);
                    this.ultraMonthViewMulti1.FirstMonth = m;
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Attaches the four handlers. This must be paired with DeRegisterEvents so that no handler
        /// is attached twice.
        /// </summary>
        private void RegisterEvents()
        {
            this.ultraMonthViewMulti1.MouseDown += calendarMouseDown;
            this.ultraMonthViewMulti1.MouseUp += calendarMouseUp;
            this.ultraCalendarInfo1.AfterSelectedDateRangeChange += UltraCalendarInfo1AfterSelectedDateRangeChange;
            this.ultraMonthViewMulti1.BeforeMonthScroll += BeforeMonthScroll;
        }

        /// <summary>
        /// Detaches the same four handlers, so setting the selection in code does not raise
        /// selection or scroll handling.
        /// </summary>
        private void DeRegisterEvents()
        {
            this.ultraMonthViewMulti1.MouseDown -= calendarMouseDown;
            this.ultraMonthViewMulti1.MouseUp -= calendarMouseUp;
            this.ultraCalendarInfo1.AfterSelectedDateRangeChange -= UltraCalendarInfo1AfterSelectedDateRangeChange;
            this.ultraMonthViewMulti1.BeforeMonthScroll -= BeforeMonthScroll;
        }

        /// <summary>
        /// Acts only on a right-click over a day that is not already selected. Right-clicking
        /// inside an existing selection leaves it as it is, so a multi-day selection survives.
        /// </summary>
        private void calendarMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Infragistics.Win.UltraWinSchedule.Day day = this.ultraMonthViewMulti1.GetDayFromPoint(e.Location);
                if (day != null)
                {
                    if (!day.Selected)
                    {
                        raisedDown = true;

                        uint cursorX = Convert.ToUInt32(Cursor.Position.X);
                        uint cursorY = Convert.ToUInt32(Cursor.Position.Y);

                        mouse_event(MOUSEEVENTF_LEFTDOWN, cursorX, cursorY, 0, IntPtr.Zero);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the injected left button only when the matching press was injected. raisedDown
        /// is cleared on every mouse-up, whatever the button.
        /// </summary>
        private void calendarMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (raisedDown)
                {
                    uint cursorX = Convert.ToUInt32(Cursor.Position.X);
                    uint cursorY = Convert.ToUInt32(Cursor.Position.Y);
                    mouse_event(MOUSEEVENTF_LEFTUP, cursorX, cursorY, 0, IntPtr.Zero);
                }
            }
            raisedDown = false;
        }

        private void InvokeSelectionChanged(List<AbsenceData> selectedVacations)
        {
            if (null != SelectionChanged)
                SelectionChanged(selectedVacations);
        }

        public void ClearSelection()
        {
            this.ultraMonthViewMulti1.CalendarInfo.SelectedDateRanges.Clear();
        }

        /// <summary>
        /// Flattens every selected range into its dates in range order. A date covered by
        /// overlapping ranges is listed once.
        /// </summary>
        public List<DateTime> SelectedDays
        {
            get
            {
                var selectedDays = new List<DateTime>();

                foreach (DateRange calendarSelectedDate in this.ultraMonthViewMulti1.CalendarInfo.SelectedDateRanges.All)
                {
                    foreach (var day in calendarSelectedDate.Days)
                    {
                        if (!selectedDays.Contains(day.Date))
                        {
                            selectedDays.Add(day.Date);
                        }
                    }
                }

                return selectedDays;
            }
        }

        /// <summary>
        /// Maps the Infragistics weekday enum one to one onto Prime.Common.Days. Any other value
        /// throws.
        /// </summary>
        public Prime.Common.Days GetDayOfWeek(DateTime dateToCheck)
        {
            var day = this.ultraMonthViewMulti1.CalendarInfo.GetDay(dateToCheck, true);
            switch (day.DayOfWeek.DayOfTheWeek)
            {
                case DayOfWeekEnum.Monday:
                    return Prime.Common.Days.Monday;

                case DayOfWeekEnum.Tuesday:
                    return Prime.Common.Days.Tuesday;

                case DayOfWeekEnum.Wednesday:
                    return Prime.Common.Days.Wednesday;

                case DayOfWeekEnum.Thursday:
                    return Prime.Common.Days.Thursday;

                case DayOfWeekEnum.Friday:
                    return Prime.Common.Days.Friday;

                case DayOfWeekEnum.Saturday:
                    return Prime.Common.Days.Saturday;

                case DayOfWeekEnum.Sunday:
                    return Prime.Common.Days.Sunday;

                default:
                    throw new Exception("Unknown error occured");
            }
        }

        /// <summary>
        /// The controller stored here is read by the SelectedVacations getter and by year
        /// scrolling. It also builds the draw filter, and the automatic appointment dialog is
        /// switched off.
        /// </summary>
        public void Initialize(HolidayController controller)
        {
            holidayController = controller;
            this.ultraMonthViewMulti1.DrawFilter = new HolidayCatalogFilter(controller);
            this.ultraMonthViewMulti1.CalendarLook = this.ultraCalendarLook1;
            this.ultraMonthViewMulti1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraMonthViewMulti1.AutoAppointmentDialog = false;
        }

        [BrowsableAttribute(false)]
        [DesignOnly(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AbsenceData> SelectedVacations
        {
            // For each selected day, looks up the current employee's day through the controller
            // and collects every absence in its Vacations. A day with no record adds nothing. An
            // absence spanning several selected days is listed once, by AbsenceData equality.
            get
            {
                var vacations = new List<AbsenceData>();

                foreach (DateRange calendarSelectedDate in this.ultraMonthViewMulti1.CalendarInfo.SelectedDateRanges.All)
                {
                    foreach (var day in calendarSelectedDate.Days)
                    {
                        PrimeDayDescription dayObj = holidayController.TryGetDay(holidayController.CurrentEmployeeId, day.Date);
                        if (dayObj != null)
                        {
                            foreach (AbsenceData absenceData in dayObj.Vacations.Values)
                            {
                                if (!vacations.Contains(absenceData))
                                {
                                    vacations.Add(absenceData);
                                }
                            }
                        }
                    }
                }
                return vacations;
            }
            // The value must not be null, because the foreach over it would throw. An empty list
            // clears the selection and leaves the shown year unchanged.
            set
            {
                if (!DontSetSelection)
                {
                    DeRegisterEvents();
                    SuspendLayout();
                    this.ultraMonthViewMulti1.CalendarInfo.AlternateSelectedDateRanges.Clear();
                    var jumped = false;
                    foreach (var absence in value)
                    {
                        // Each absence becomes one range from Von to Bis. Only the first absence
                        // in the sequence decides which year is shown.
                        this.ultraMonthViewMulti1.CalendarInfo.AlternateSelectedDateRanges.Add(absence.Von, absence.Bis);
                        if (!jumped)
                        {
                            jumped = true;
                            this.ultraMonthViewMulti1.FirstMonth =
                                this.ultraMonthViewMulti1.CalendarInfo.GetMonth(new DateTime(absence.Von.Year, 1, 1));
                        }
                    }

                    // Copies all staged ranges into the visible selection in one assignment, not
                    // one range at a time.
                    this.ultraMonthViewMulti1.CalendarInfo.SelectedDateRanges.All = this.ultraMonthViewMulti1.CalendarInfo.AlternateSelectedDateRanges.All;
                    this.ResumeLayout();
                    RegisterEvents();
                    // Repaints so the draw filter shows the new selection.
                    Refresh();
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the container that owns the calendar info and look components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A 3 by 4 grid shows twelve months. Month scroll buttons are hidden and year buttons are
        /// shown, which fits BeforeMonthScroll's whole-year stepping. MaxSelectedDays caps a
        /// selection at 50 days.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ultraMonthViewMulti1 = new UltraMonthViewMulti();
            this.ultraCalendarInfo1 = new UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new UltraCalendarLook(this.components);
            ((ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraMonthViewMulti1
            // 
            this.ultraMonthViewMulti1.AllowMonthPopup = false;
            this.ultraMonthViewMulti1.BackColor = SystemColors.Window;
            this.ultraMonthViewMulti1.Dock = DockStyle.Fill;
            this.ultraMonthViewMulti1.Location = new Point(0, 0);
            this.ultraMonthViewMulti1.MonthDimensions = new Size(3, 4);
            this.ultraMonthViewMulti1.MonthScrollButtonsVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraMonthViewMulti1.Name = "ultraMonthViewMulti1";
            this.ultraMonthViewMulti1.Size = new Size(430, 508);
            this.ultraMonthViewMulti1.TabIndex = 1;
            this.ultraMonthViewMulti1.YearScrollButtonsVisible = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            this.ultraCalendarInfo1.MaxSelectedDays = 50;
            // 
            // HolidayCalendar
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.ultraMonthViewMulti1);
            this.Name = "HolidayCalendar";
            this.Size = new Size(518, 622);
            ((ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region Delegate

        /// <summary>
        /// Receives the distinct absences behind the current selection.
        /// </summary>
        public delegate void SelectionChangedDelegate(List<AbsenceData> selectedVacations);

        /// <summary>
        /// Raised after the controller loads data for a year the user scrolled to.
        /// </summary>
        public delegate void RefreshDelegate();

        #endregion Delegate
    }
}
