using System;
using System.Globalization;

namespace Prime.Common
{
    public class WeekDay
    {
        #region Constructors
        public WeekDay()
        {
        }

        public WeekDay(DateTime baseDate)
        {
            BaseDate = baseDate;
        }

        #endregion

        #region Getter/Setter (Properties)
        public DateTime BaseDate { get; set; }
        public CultureInfo MyCulture { get; set; }
        #endregion

        #region Can be used in Gannt

        /// <summary>
        /// Uses the current culture's week rule and first weekday, so the same date can fall in
        /// different weeks under different cultures.
        /// </summary>
        public static CalendarWeek GetCalendarWeek(DateTime date)
        {
            var cInfo = CultureInfo.CurrentCulture;
            var calendar = cInfo.Calendar;

            int week = calendar.GetWeekOfYear(date, cInfo.DateTimeFormat.CalendarWeekRule, cInfo.DateTimeFormat.FirstDayOfWeek);

            // Handle wrap properly.
            if (week > 52)
            {
                // Have to move to next day to verify it's really the next week.
                // Late in the year a DateTime can still be part of week "1" which
                // will be incorrectly tagged as being in the current year.
                date = date.AddDays(7);
                // If the date a week later is in week 2, the original date belongs to week 1.
                int newweek = calendar.GetWeekOfYear(date, cInfo.DateTimeFormat.CalendarWeekRule, cInfo.DateTimeFormat.FirstDayOfWeek);

                // Week was double counted, set back to 1. Otherwise we
                // got 53 weeks which we must keep.
                if (newweek == 2)
                {
                    week = 1;
                }
            }

            var year = date.Year;

            // Catch fringe case where the dt is the last day of the year,
            // but occurs in week 1 of the following year.

            if (week == 1 && date.Month == 12)
                year++;

            // Catch fringe case where the dt is the first day of the year,
            // but occurs in week 52 or 53 of the previous year.

            if (week >= 52 && date.Month == 1)
                year--;


            return new CalendarWeek(year, week);
        }

        public DateTime FirstDayinWeek(int year, int week)
        {
            // Start at week*7 days after 1 January, which lands in or next to the requested week,
            // then step back to that week's Monday.
            DateTime firstDay = new DateTime(year, 01, 01).AddDays(week * 7);
            var dowInt = (int)CultureInfo.CurrentCulture.Calendar.GetDayOfWeek(firstDay);
            // Sunday (0) maps to 7, so Sunday steps back 6 days, Thursday 3 and Monday 0.
            firstDay = firstDay.AddDays(((dowInt == 0 ? 7 : dowInt) - 1) * -1); // Monday is the first day of the week

            var weekNo = GetWeek(firstDay);
            // GetWeek follows the current culture and can be one week off from this Monday-based
            // guess. The checks shift by 7 days, and 1 against 52 or 53 is read as a year wrap.
            if (weekNo != week)
            {
                if (weekNo > week || (weekNo == 1 && (week == 52 || week == 53)))
                {
                    firstDay = firstDay.AddDays(-7);
                }
                else if (weekNo < week || (week == 1 && (weekNo == 52 || weekNo == 53)))
                {
                    firstDay = firstDay.AddDays(7);
                }
            }

            return firstDay;
        }

        public int GetWeek(DateTime theDate)
        {
            return GetCalendarWeek(theDate).Week;
        }

        public int GetWeekYear(DateTime theDate)
        {
            return GetCalendarWeek(theDate).Year;
        }

        public int GetWeeksPerYear(int year)
        {
            CalendarWeek lastWeek = GetCalendarWeek(new DateTime(year, 12, 31));

            if (lastWeek.Year != year)
            {
                // 31 December can fall into week 1 of the next year; in that case the date three
                // days earlier is used to read the year's last week.
                lastWeek = GetCalendarWeek(new DateTime(year, 12, 31).AddDays(-3));
            }

            return lastWeek.Week;
        }
        #endregion

        /// <summary>
        /// Year is the year the week is counted in; near the year boundary it can differ from the
        /// date's calendar year.
        /// </summary>
        public class CalendarWeek
        {
            public CalendarWeek(int year, int week)
            {
                Year = year;
                Week = week;
            }

            public int Week { get; set; }
            public int Year { get; set; }
        }
    }
}
