/*
 * One day cell of an employee row. Update looks the date up in the branch holiday calendar and in
 * the employee's absence calendar, then derives the day's work minutes from the week schedule. It
 * computes free time as work time minus the same-index field of the PlanningTotal row. A cell with
 * no time of its own displays that free time. SetTime pushes each edit's difference into the
 * PlanningTotal field, so the planning total and the free time stay in step.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System;
using System.Windows.Media;
using Prime.Common.Calendars;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeField : ResourceFieldBase
    {
        private readonly EmployeeRecord employeeRecord;
        /// <summary>
        /// holidayItem and absenceItem are cached by Update; GetWorktime and GetToolTip read them,
        /// so they reflect the last Update.
        /// </summary>
        private CalendarItem holidayItem;
        private CalendarItem absenceItem;

        public EmployeeField(EmployeeRecord record, int index)
            : base(record, index)
        {
            employeeRecord = record;
        }

        public override int Time
        {
            // An empty cell displays the free minutes, while base.Time still holds the cell's own
            // value.
            get { return HasTime ? base.Time : AvailableTime; }
            set { base.Time = value; }
        }

        public int Worktime { get; private set; }

        /// <summary>
        /// value from EmployeePlanningTotalRecord
        /// </summary>
        public int Total { get { return employeeRecord.PlanningTotal.Fields[Index].Time; } }

        public override void Update()
        {
            base.Update();

            // Order matters: both calendar items must be set before GetWorktime, and Worktime
            // before UpdateValues.
            employeeRecord.Department.Branch.Holidays.TryGetHoliday(Date, out holidayItem);
            IsHoliday = holidayItem != null;
            employeeRecord.AbsenceCalendar.TryGetHoliday(Date, out absenceItem);
            // A half-day absence sets only IsHalfAbsent and a full-day absence only IsAbsent.
            IsAbsent = absenceItem != null && !absenceItem.IsHalfDay;
            IsHalfAbsent = absenceItem != null && absenceItem.IsHalfDay;
            Worktime = GetWorktime();
            IsEditable = GetIsEditable();
            UpdateValues();
        }

        public override object GetToolTip()
        {
            CalendarItem holiday;
            employeeRecord.Department.Branch.Holidays.TryGetHoliday(Date, out holiday);
            var abw = string.Empty;
            if (absenceItem != null)
                abw = string.Format("\r\nAbwesenheit: Half={0}, Name={1}({2})",
                    absenceItem.IsHalfDay, absenceItem.Name, absenceItem.Name2);
            // Times are kept in minutes and shown with integer division by 60, so 90 minutes
            // appears as 1.
            return string.Format("Planung: {0}\r\nVerfügbar: {1}\r\nArbeitszeit: {2}\r\nPlanung gesamt: {3}\r\nBedarfsanträge: {4}\r\n" +
                (holiday != null ? "\r\nHoliday: " + holiday.Name : string.Empty) + abw,
                base.Time / 60, AvailableTime / 60, Worktime / 60, Total / 60, employeeRecord.Requests.Fields[Index].Time / 60);
        }

        protected override Brush GetForeground()
        {
            // Red for overbooking applies only to cells with their own time; an empty cell always
            // gets the available-time brush.
            if (Record.View.ViewSettings.ShowOverBookingsRed && IsOverbooked && HasTime)
                return Record.View.ViewSettings.OverBookedBrush;
            if (!HasTime) return Record.View.ViewSettings.AvailableTimeBrush;
            return Record.View.ViewSettings.ShowUnderBookingsGreen && IsAvailableTimeLeft ?
                Record.View.ViewSettings.UnderBookedBrush : Brushes.Black;
        }

        protected override bool SetTime(int value)
        {
            int oldvalue = base.Time;
            if (base.SetTime(value))
            {
                // The planning total moves by the difference: going from 120 to 180 adds 60, and
                // UpdateValues then recomputes the free time from the new Total.
                employeeRecord.PlanningTotal.Fields[Index].Time += value - oldvalue;
                UpdateValues();
                Foreground = GetForeground();
                return true;
            }
            return false;
        }

        private void UpdateValues()
        {
            // Example: Worktime 480 and Total 540 give av -60, so AvailableTime is 0 and
            // IsOverbooked is true; a Total of 300 leaves 180 available.
            int av = Worktime - Total;
            AvailableTime = av < 0 ? 0 : av;
            IsAvailableTimeLeft = AvailableTime > 0;
            IsOverbooked = av < 0;
        }

        private bool GetIsEditable()
        {
            if (Record == null)
                return false;
            // Saturdays and Sundays are editable only when the view shows them.
            if (!Record.View.ViewSettings.ShowSaturdays)
                if (Date.DayOfWeek == DayOfWeek.Saturday)
                    return false;
            if (!Record.View.ViewSettings.ShowSundays)
                if (Date.DayOfWeek == DayOfWeek.Sunday)
                    return false;
            return true;
        }

        private int GetWorktime()
        {
            // A holiday wins over any absence; a full-day absence gives 0. For example, a schedule
            // value of 8 gives 480 for a normal day and 240 for a half-day absence.
            if (holidayItem != null)
                return 0;
            if (absenceItem != null)
            {
                if (!absenceItem.IsHalfDay)
                    return 0;
                return (int)(employeeRecord.WeekSchedule[Date.DayOfWeek] * 30);
            }
            return (int)(employeeRecord.WeekSchedule[Date.DayOfWeek] * 60);
        }
    }
}
