using System;
using Prime.DataObjects;

namespace Prime.Common.Calendars
{
    public class WeekSchedule
    {
        /// <summary>
        /// Indexed by System.DayOfWeek, Sunday 0 to Saturday 6.
        /// </summary>
        private readonly float[] worktime;
        /// <summary>
        /// workTimeToWeekEnd[i] is the hour sum from day i through Saturday;
        /// workTimeFromWeekStart[i] is the sum from Sunday through day i. The setter keeps both
        /// prefix sums and totalTime in step.
        /// </summary>
        private readonly float[] workTimeToWeekEnd;
        private readonly float[] workTimeFromWeekStart;
        private float totalTime;

        public WeekSchedule()
        {
            worktime = new float[7];
            workTimeToWeekEnd = new float[7];
            workTimeFromWeekStart = new float[7];
        }

        public WeekSchedule(EmployeeWorkTimesData data)
            : this()
        {
            this[0] = (float)data.HoursSunday;
            this[1] = (float)data.HoursMonday;
            this[2] = (float)data.HoursTuesday;
            this[3] = (float)data.HoursWednesday;
            this[4] = (float)data.HoursThursday;
            this[5] = (float)data.HoursFriday;
            this[6] = (float)data.HoursSaturday;
            UpdateTotalTime();
        }
        
        public float this[DayOfWeek day]
        {
            get { return this[(int)day]; }
            set { this[(int)day] = value; }
        }

        public float this[int index]
        {
            get { return worktime[index]; }
            set
            {
                float currentWorkTime = worktime[index];
                float diff = value - currentWorkTime;
                worktime[index] = value;
                // Applies the change as a delta, so totalTime stays equal to the sum of worktime.
                totalTime = TotalTime + diff;

                for (int i = index; i < 7; i++)
                    workTimeFromWeekStart[i] += diff;

                for (int i = 0; i <= index; i++)
                    workTimeToWeekEnd[i] += diff;
            }
        }

        /// <summary>
        /// Gibt die aktuellen konfigurierte Wochenarbeitszeit zurück.
        /// </summary>
        public float TotalTime
        {
            get { return totalTime; }
        }

        /// <summary>
        /// Berechnet die Arbeitszeit der konfigurierten Wochenarbeitszeit in einem Zeitraum.
        /// </summary>
        public float GetWorkTime(DateTime startDate, DateTime endDate)
        {
            int startDay = (int)startDate.DayOfWeek;
            int endDay = (int)endDate.DayOfWeek;
            // Both dates inclusive: Monday to the next Sunday gives days = 7, weeks = 0, and the
            // rest below counts the seven days from start day to end day.
            int days = (int)endDate.Subtract(startDate).TotalDays + 1;
            int weeks = (days - 1) / 7;

            // full weeks plus the one day left over, which is both start and end day
            if (startDay == endDay)
                return weeks * TotalTime + worktime[startDay];

            // rest first week from workTimeFromWeekStart without difference for start day minus total start day
            if (startDay < endDay)
            {
                // Partial week inside Sun..Sat order: the prefix difference excludes the start
                // day, so its hours are added back. Mon(1) to Wed(3) is Mon+Tue+Wed.
                float rest = (workTimeFromWeekStart[endDay] - workTimeFromWeekStart[startDay]) + worktime[startDay];
                return weeks * TotalTime + rest;
            }

            // rest first week from workTimeFromWeekStart plus workTimeToWeekEnd without difference for start day
            {
                // Range wraps past Saturday: hours from start day to Saturday plus Sunday through
                // end day.
                float rest = workTimeFromWeekStart[endDay] + workTimeToWeekEnd[startDay];
                return weeks * TotalTime + rest;
            }
        }

        private void UpdateTotalTime()
        {
            totalTime = 0;
            for (int i = 0; i < worktime.Length; i++)
                totalTime += worktime[i];
        }
    }
}
