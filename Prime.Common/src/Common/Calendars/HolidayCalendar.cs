/*
 * Holds one set of holidays keyed by date, optionally filled from HolidayCalculator for a state
 * and an inclusive year range, and answers lookups and worktime questions against a WeekSchedule.
 */
using System;
using System.Collections.Generic;
using Prime.Common.Collections;

namespace Prime.Common.Calendars
{
    public class HolidayCalendar
    {
        private readonly CalendarItemList holidays = new CalendarItemList();

        public HolidayCalendar()
        {
        }

        public HolidayCalendar(Bundesland bundesland, int yearFrom, int yearTo)
        {
            List<CalendarItem> holidays = HolidayCalculator.GetGermanHolidays(bundesland, yearFrom, yearTo);
            this.holidays.AddRange(holidays, true);
        }

        public void Clear()
        {
            holidays.Clear();
        }

        /// <summary>
        /// A date already present is refused and its existing item left untouched; otherwise a new
        /// item is added.
        /// </summary>
        public bool TryAdd(DateTime date, string name)
        {
            if (holidays.ContainsKey(date))
                return false;

            holidays.Add(new CalendarItem(date, name));
            return true;
        }

        public bool IsHoliday(DateTime date)
        {
            return holidays.ContainsKey(date);
        }

        public bool TryGetHoliday(DateTime date, out CalendarItem holiday)
        {
            return holidays.TryGetValue(date, out holiday);
        }

        public IEnumerable<CalendarItem> GetHolidays(DateTime from, DateTime to)
        {
            return holidays.GetRange(from, to);
        }

        /// <summary>
        /// A holiday yields 0 whatever the schedule says; other days take the hours configured for
        /// their weekday.
        /// </summary>
        public float GetWorktime(DateTime date, WeekSchedule weekSchedule)
        {
            if (holidays.ContainsKey(date))
                return 0;
            return weekSchedule[date.DayOfWeek];
        }

        /// <summary>
        /// Starts from the schedule's hours for the whole range and subtracts each holiday's
        /// weekday hours, so a holiday on a day with 0 scheduled hours changes nothing.
        /// </summary>
        public float GetWorktime(DateTime start, DateTime end, WeekSchedule weekSchedule)
        {
            float total = weekSchedule.GetWorkTime(start, end);
            SortedListSegment<DateTime, CalendarItem> freeDays = holidays.GetRange(start, end);
            for (int i = 0; i < freeDays.Count; i++)
                total -= weekSchedule[freeDays[i].DayOfWeek];
            return total;
        }
    }
}
