/*
 * Computes the dates of German public holidays for a year and builds them into CalendarItem lists
 * per federal state. GetEasterSunday derives Easter Sunday with integer arithmetic, and the
 * movable feasts are fixed day offsets from it. The Buß- und Bettag and the four Advent Sundays
 * are found by stepping back from a fixed date by its ISO weekday. AddGermanHolidays creates each
 * candidate item for the year, appends the nationwide days and then the chosen state's extra days;
 * the GetGermanHolidays overloads own the result list and loop over years.
 */
using System;
using System.Collections.Generic;

namespace Prime.Common.Calendars
{
    public class HolidayCalculator
    {
        /// <summary>
        /// Gregorian Easter from integer division and remainders alone, with no loop or table.
        /// </summary>
        public static DateTime GetEasterSunday(int year)
        {
            // b places the year in the 19-year lunar cycle and e is the century; f and q are
            // century-dependent corrections used for the moon date and the weekday step.
            int b = year % 19;
            int e = year / 100;
            int f = 15 + (3 * e + 3) / 4 - (8 * e + 13) / 25;
            int i = (19 * b + f) % 30;
            int q = 2 - (3 * e + 3) / 4;
            // r is 1 only when i is 29, or when i is 28 and b is 11 or more; it pulls the
            // full-moon date back by a day in those cases and is 0 otherwise.
            int r = i / 29 + (i / 28 - i / 29) * (b / 11);
            // s is the Easter full moon as a day of March, from 21 to 49, so values above 31 run
            // into April; t is the date of the first Sunday in March.
            int s = 21 + i - r;
            int t = 7 - (year + (year / 4) + q) % 7;
            // u is 1 to 7 days to the next Sunday strictly after s, so a full moon on a Sunday
            // pushes Easter a week on.
            int u = 7 - (s - t) % 7;
            int v = s + u;
            // v is Easter as a March day number, and adding v - 1 to March 1 lets it spill into
            // April. For 2024: b = 10, e = 20, f = 24, i = 4, q = -13, r = 0, s = 25, t = 3, u =
            // 6, v = 31, giving March 31.
            return new DateTime(year, 3, 1).AddDays(v - 1);
        }

        /// <summary>
        /// These helpers take the Easter date rather than the year, so it is computed once per
        /// year; Karfreitag subtracts 2 and the others add 39, 49, 50 and 60 days, e.g. Easter on
        /// March 31 puts Himmelfahrt on May 9.
        /// </summary>
        public static DateTime EasterMonday(DateTime easterSunday)
        {
            return easterSunday.AddDays(1);
        }

        public static DateTime Karfreitag(DateTime easterSunday)
        {
            return easterSunday.AddDays(-2);
        }

        public static DateTime Himmelfahrt(DateTime easterSunday)
        {
            return easterSunday.AddDays(39);
        }

        public static DateTime Pfingstsonntag(DateTime easterSunday)
        {
            return easterSunday.AddDays(49);
        }

        public static DateTime Pfingstmontag(DateTime easterSunday)
        {
            return easterSunday.AddDays(50);
        }

        public static DateTime Fronleichnam(DateTime easterSunday)
        {
            return easterSunday.AddDays(60);
        }

        /// <summary>
        /// The Wednesday between Nov 16 and 22: Nov 23 steps back 1 (Thursday) to 7 (Wednesday)
        /// days, that is (ISO weekday + 3) % 7 + 1.
        /// </summary>
        public static DateTime BussUndBettag(int year)
        {
            // For 2024, Nov 23 is a Saturday (6): (6 + 3) % 7 + 1 = 3, giving Nov 20.
            var d = new DateTime(year, 11, 23);
            return d.AddDays(-((DayOfWeek(d) + 3) % 7 + 1));
        }

        /// <summary>
        /// Dec 4 minus its ISO weekday (Monday 1 .. Sunday 7) lands on the last Sunday on or before Dec 3,
        /// between Nov 27 and Dec 3.
        /// </summary>
        public static DateTime Advent1(int year)
        {
            // Relies on the ISO numbering: a Sunday Dec 4 subtracts 7 and gives Nov 27, whereas
            // .NET's 0 for Sunday would leave Dec 4. In 2024 Dec 4 is a Wednesday (3), giving Dec
            // 1.
            var d = new DateTime(year, 12, 4);
            return d.AddDays(-DayOfWeek(d));
        }

        /// <summary>
        /// Advent2 to Advent4 start 7, 14 and 21 days after Dec 4, on the same weekday, so each
        /// lands exactly one week after the previous one; Advent4 falls from Dec 18 to 24 (2024:
        /// Dec 22).
        /// </summary>
        public static DateTime Advent2(int year)
        {
            var d = new DateTime(year, 12, 11);
            return d.AddDays(-DayOfWeek(d));
        }

        public static DateTime Advent3(int year)
        {
            var d = new DateTime(year, 12, 18);
            return d.AddDays(-DayOfWeek(d));
        }

        public static DateTime Advent4(int year)
        {
            var d = new DateTime(year, 12, 25);
            return d.AddDays(-DayOfWeek(d));
        }

        /// <summary>
        /// Turns .NET's Sunday = 0 into ISO 1 (Monday) to 7 (Sunday); the Advent and Buß- und
        /// Bettag formulas depend on Sunday being 7.
        /// </summary>
        public static int DayOfWeek(DateTime date)
        {
            int res = (int)date.DayOfWeek;
            if (res == 0)
                res = 7;
            return res;
        }

        public static List<CalendarItem> GetGermanHolidays(Bundesland state, int year)
        {
            var res = new List<CalendarItem>();
            AddGermanHolidays(res, state, year);
            return res;
        }

        /// <summary>
        /// Both years are inclusive and yearFrom above yearTo gives an empty list; items are
        /// appended year after year in the order AddGermanHolidays adds them, not sorted by date.
        /// </summary>
        public static List<CalendarItem> GetGermanHolidays(Bundesland state, int yearFrom, int yearTo)
        {
            var res = new List<CalendarItem>();
            for (int year = yearFrom; year <= yearTo; year++)
                AddGermanHolidays(res, state, year);
            return res;
        }

        private static void AddGermanHolidays(ICollection<CalendarItem> holidays, Bundesland bundesland, int year)
        {
            // None yields no holidays at all, not even the nationwide ones.
            if (bundesland == Bundesland.None)
                return;

            // Easter is computed once and each movable feast is derived from it; all candidate
            // items are created even though a state's case below uses only some.
            DateTime easterSunday = GetEasterSunday(year);
            var neujahr = new CalendarItem(year, 1, 1, "Neujahr");
            var heilige = new CalendarItem(year, 1, 6, "Heilige drei Könige");
            var karfreitag = new CalendarItem(Karfreitag(easterSunday), "Karfreitag");
            var ostersonntag = new CalendarItem(easterSunday, "Ostersonntag");
            var ostermontag = new CalendarItem(EasterMonday(easterSunday), "Ostermontag");
            var ersterMai = new CalendarItem(year, 5, 1, "Erster Mai");
            var himmelfahrt = new CalendarItem(Himmelfahrt(easterSunday), "Himmelfahrt");
            var pfingstsonntag = new CalendarItem(Pfingstsonntag(easterSunday), "Pfingstsonntag");
            var pfingstmontag = new CalendarItem(Pfingstmontag(easterSunday), "Pfingstmontag");
            var fronleichnam = new CalendarItem(Fronleichnam(easterSunday), "Fronleichnam");
            var friedensfest = new CalendarItem(year, 8, 8, "Friedensfest");
            var mariaeHimmelfahrt = new CalendarItem(year, 8, 15, "Mariä Himmelfahrt");
            var dtEinheit = new CalendarItem(year, 10, 3, "Tag der Deutschen Einheit");
            var reformationstag = new CalendarItem(year, 10, 31, "Reformationstag");
            var allerheiligen = new CalendarItem(year, 11, 1, "Allerheiligen");
            var bussUndBettag = new CalendarItem(BussUndBettag(year), "Buß und Bettag");
            var weihnachtstag1 = new CalendarItem(year, 12, 25, "Erster Weihnachtstag");
            var weihnachtstag2 = new CalendarItem(year, 12, 26, "Zweiter Weihnachtstag");

            // These eleven are added for every state except None. Dates can coincide: with Easter
            // on March 23, Himmelfahrt falls on May 1 and both items are added.
            holidays.Add(neujahr);
            holidays.Add(karfreitag);
            holidays.Add(ostersonntag);
            holidays.Add(ostermontag);
            holidays.Add(ersterMai);
            holidays.Add(himmelfahrt);
            holidays.Add(pfingstsonntag);
            holidays.Add(pfingstmontag);
            holidays.Add(dtEinheit);
            holidays.Add(weihnachtstag1);
            holidays.Add(weihnachtstag2);

            // Each case appends one state's extra days; a state without a case here keeps only the
            // nationwide days.
            switch (bundesland)
            {
                case Bundesland.BadenWuerttemberg:
                    holidays.Add(heilige);
                    holidays.Add(fronleichnam);
                    holidays.Add(allerheiligen);
                    break;
                case Bundesland.Bayern:
                    holidays.Add(heilige);
                    holidays.Add(fronleichnam);
                    holidays.Add(mariaeHimmelfahrt);
                    holidays.Add(allerheiligen);
                    break;
                case Bundesland.BayernAugsburg:
                    holidays.Add(heilige);
                    holidays.Add(fronleichnam);
                    holidays.Add(friedensfest);
                    holidays.Add(mariaeHimmelfahrt);
                    break;
                case Bundesland.Brandenburg:
                    holidays.Add(reformationstag);
                    break;
                case Bundesland.Hessen:
                    holidays.Add(fronleichnam);
                    break;
                case Bundesland.MecklenburgVorpommern:
                    holidays.Add(reformationstag);
                    break;
                case Bundesland.NordrheinWestfalen:
                    holidays.Add(fronleichnam);
                    holidays.Add(allerheiligen);
                    break;
                case Bundesland.RheinlandPfalz:
                    holidays.Add(fronleichnam);
                    holidays.Add(allerheiligen);
                    break;
                case Bundesland.Saarland:
                    holidays.Add(fronleichnam);
                    holidays.Add(mariaeHimmelfahrt);
                    holidays.Add(allerheiligen);
                    break;
                case Bundesland.Sachsen:
                    holidays.Add(reformationstag);
                    holidays.Add(bussUndBettag);
                    break;
                case Bundesland.SachsenAnhalt:
                    holidays.Add(heilige);
                    holidays.Add(reformationstag);
                    break;
                case Bundesland.Thueringen:
                    holidays.Add(reformationstag);
                    break;
            }
        }
    }
}
