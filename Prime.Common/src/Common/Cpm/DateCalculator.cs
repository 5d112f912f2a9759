using System;
using System.Globalization;

namespace Prime.Common.Cpm
{
    /// <summary>
    /// Durations are inclusive: a duration of n days covers n calendar days counting the start day,
    /// so adding 1 day returns the same date.
    /// </summary>
    public class DateCalculator
    {
        #region Constants

        public const int HoursPerDay = 24;
        public const int MinutesPerDay = 1440;
        public const int SecondsPerDays = 86400;
        public const int WorkDaysInWorkMonth = 20;
        public const int WorkDaysInWorkWeek = 5;
        public const int WorkDaysInWorkYear = 260;
        public const int WorkWeeksInWorkMonth = 4;
        public const int WorkWeeksInWorkYear = 52;

        #endregion Constants

        #region Fields

        private static readonly Calendar Calendar = new GregorianCalendar();

        #endregion Fields

        #region Static Methods

        public static DateTime? AddDuration(DateTime? date, int value, DurationUnit dateUnit)
        {
            if(!date.HasValue)
                return null;
            return AddDuration(date.Value, value, dateUnit);
        }

        public static DateTime AddDuration(DateTime date, int value, DurationUnit dateUnit)
        {
            switch(dateUnit)
            {
                case DurationUnit.Day:
                    // Zero returns the date itself; adding one day does the same, so 0 and 1 give
                    // the same result.
                    if(value == 0)
                        return date;
                    if(value > 0)
                        return date.AddDays(value - 1);
                    return date.AddDays(value + 1);

                case DurationUnit.Week:
                    // Inclusive like days: 1 week from a Monday gives the Sunday, -1 week from a
                    // Sunday gives the Monday. Zero weeks gives the date itself.
                    return date.AddDays(value * 7 - Math.Sign(value));

                case DurationUnit.Month:
                    // Months and years are not inclusive; no day is taken off.
                    return date.AddMonths(value);

                case DurationUnit.Year:
                    return date.AddYears(value);

                case DurationUnit.WorkingDay:
                    return AddWorkDays(date, value);

                case DurationUnit.WorkingWeek:
                    return AddWorkWeeks(date, value);

                case DurationUnit.WorkingMonth:
                    return AddWorkMonths(date, value);

                case DurationUnit.WorkingYear:
                    return AddWorkYears(date, value);

                default:
                    throw new ArgumentOutOfRangeException("dateUnit");
            }
        }

        /// <summary>
        /// Addiert eine Anzahl Arbeitstage zu einem bestehenden DateTime-Objekt.
        /// </summary>
        /// <param name="date">
        /// Startdatum.
        /// </param>
        /// <param name="days">
        /// Anzahl Arbeitstage, die dem Startdatum hinzugefügt werden sollen.
        /// </param>
        /// <returns>
        /// Berechnetes Datum.
        /// </returns>
        public static DateTime AddWorkDays(DateTime date, int days)
        {
            if(days == 0)
                return date;

            int result;
            // For positive counts the remainder is 1 to 5, never 0, so whole weeks can be added as
            // seven calendar days each and the remaining steps are added on top.
            int d = days % 5;
            if(days >= 0)
            {
                if(d == 0 && days != 0)
                    d = WorkDaysInWorkWeek;
                // Inclusive: the start day counts as the first working day. Example: Monday plus 5
                // working days gives that Friday.
                result = days != 0 ? d - 1 : 0;
                int i = (int)date.DayOfWeek;
                // A Sunday start moves forward by one day, onto the Monday.
                if(i == 0)
                    ++result;
                else if(i + result > 5)
                    result += 2;
                result += (days - d) / 5 * 7;
            }
            else
            {
                // Negative mirror: the remainder is -1 to -5, and a start on Saturday or Sunday is
                // first moved back to Friday.
                if(d == 0)
                    d = -5;
                result = d + 1;
                int i = (int)date.DayOfWeek;
                if(i == 6)
                    --result;
                else if(i == 0)
                    result -= 2;
                else if(i + result < 1)
                    result -= 2;
                result += (days - d) / 5 * 7;
            }
            return date.AddDays(result);
        }

        /// <summary>
        /// Addiert eine Anzahl von Arbeitsmonate zu einem bestehenden DateTime-Objekt.
        /// </summary>
        /// <param name="date">
        /// Startdatum.
        /// </param>
        /// <param name="months">
        /// Anzahl Arbeitsmonate, die dem Startdatum hinzugefügt werden sollen.
        /// </param>
        /// <returns>
        /// Berechnetes Datum.
        /// </returns>
        public static DateTime AddWorkMonths(DateTime date, int months)
        {
            // Uses the fixed lengths: 20 working days per working month, 5 per working week and
            // 260 per working year.
            return AddWorkDays(date, months * WorkDaysInWorkMonth);
        }

        /// <summary>
        /// Addiert eine Anzahl von Arbeitswochen zu einem bestehenden DateTime-Objekt.
        /// </summary>
        /// <param name="date">
        /// Startdatum.
        /// </param>
        /// <param name="weeks">
        /// Anzahl Arbeitswochen, die dem Startdatum hinzugefügt werden sollen.
        /// </param>
        /// <returns>
        /// Berechnetes Datum.
        /// </returns>
        public static DateTime AddWorkWeeks(DateTime date, int weeks)
        {
            return AddWorkDays(date, weeks * WorkDaysInWorkWeek);
        }

        /// <summary>
        /// Addiert eine Anzahl von Arbeitsjahre zu einem bestehenden DateTime-Objekt.
        /// </summary>
        /// <param name="date">
        /// Startdatum.
        /// </param>
        /// <param name="years">
        /// Anzahl Arbeitsjahre, die dem Startdatum hinzugefügt werden sollen.
        /// </param>
        /// <returns>
        /// Berechnetes Datum.
        /// </returns>
        public static DateTime AddWorkYears(DateTime date, int years)
        {
            return AddWorkDays(date, years * WorkDaysInWorkYear);
        }

        public static double DateDiff(DateTime? startDate, DateTime? endDate, DurationUnit dateUnit)
        {
            // A missing date on either side gives 0, not null.
            if(!startDate.HasValue || !endDate.HasValue)
                return 0;

            return DateDiff(startDate.Value, endDate.Value, dateUnit);
        }

        public static double DateDiff(DateTime startDate, DateTime endDate, DurationUnit dateUnit)
        {
            switch(dateUnit)
            {
                case DurationUnit.Day:
                    return DayDiff(startDate, endDate);

                case DurationUnit.Week:
                    return WeekDiff(startDate, endDate);

                case DurationUnit.Month:
                    return MonthDiff(startDate, endDate);

                case DurationUnit.Year:
                    return YearDiff(startDate, endDate);

                case DurationUnit.WorkingDay:
                    return WorkDaysDiff(startDate, endDate);

                case DurationUnit.WorkingWeek:
                    return WorkWeekDiff(startDate, endDate);

                case DurationUnit.WorkingMonth:
                    return WorkMonthDiff(startDate, endDate);

                case DurationUnit.WorkingYear:
                    return WorkYearDiff(startDate, endDate);

                default:
                    throw new ArgumentOutOfRangeException("dateUnit");
            }
        }

        /// <summary>
        /// Gibt die Anzahl Tage zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Tage zwischen den beiden angegebenen Daten.
        /// </returns>
        public static int DayDiff(DateTime startDate, DateTime endDate)
        {
            // Inclusive count: the same day gives 1. Any time-of-day difference is cut off after
            // the subtraction.
            return (int)endDate.Subtract(startDate).TotalDays + 1;
        }

        /// <summary>
        /// Gibt die Anzahl Monate zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Monate zwischen den beiden angegebenen Daten.
        /// </returns>
        public static double MonthDiff(DateTime startDate, DateTime endDate)
        {
            int startMonths = startDate.Year * 12 + startDate.Month;
            int endMonths = endDate.Year * 12 + endDate.Month;
            double result = endMonths - startMonths;
            // When the days of month are equal, only whole months are counted. Otherwise the
            // result is adjusted by the share of the start and end months that has passed.
            if(startDate.Day != endDate.Day)
            {
                if(startDate <= endDate)
                {
                    // Example: 1 Jan to 31 Jan gives 0 - 0/31 + 31/31 = 1 month.
                    result -= GetMonthFractionFromStart(startDate);
                    result += GetMonthFractionFromEnd(endDate);
                }
                else
                {
                    result -= GetMonthFractionFromEnd(startDate);
                    result += GetMonthFractionFromStart(endDate);
                }
            }
            return result;
        }

        /// <summary>
        /// Gibt die Anzahl der Wochen zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Wochen zwischen den beiden angegebenen Daten.
        /// </returns>
        public static double WeekDiff(DateTime startDate, DateTime endDate)
        {
            return DayDiff(startDate, endDate) / 7.0;
        }

        /// <summary>
        /// Gibt die Anzahl Arbeitstage zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Arbeitstage zwischen den beiden angegebenen Daten.
        /// </returns>
        public static int WorkDaysDiff(DateTime startDate, DateTime endDate)
        {
            // Only the dates are compared here, so the time of day has no effect on the count.
            DateTime sd = startDate.Date;
            DateTime ed = endDate.Date;
            DayOfWeek sDow = startDate.DayOfWeek;
            DayOfWeek eDow = endDate.DayOfWeek;
            int totalDays = (int)ed.Subtract(sd).TotalDays;
            if(totalDays >= 0)
            {
                // When the end weekday comes before the start weekday, the range crosses one more
                // weekend than the whole weeks contain.
                // From a Saturday to a later Sunday both weekends lie at the ends of the range.
                if((int)sDow > (int)eDow)
                    totalDays -= sDow == DayOfWeek.Saturday && eDow == DayOfWeek.Sunday ? 4 : 2;
                else
                {
                    if(sDow == DayOfWeek.Saturday)
                        totalDays -= 2;
                    else if(sDow == 0)
                        --totalDays;
                    if(eDow == DayOfWeek.Saturday)
                        --totalDays;
                    else if(eDow == 0)
                        totalDays -= 2;
                }
                // Takes two days off for each full week, then adds one to make the count
                // inclusive. Example: Monday to Friday of the same week gives 5.
                totalDays -= totalDays / 7 * 2;
                // A range lying entirely within one weekend gives 0.
                if(totalDays < 0)
                    return 0;
                return totalDays + 1;
            }
            // For a negative range the same rules are applied mirrored, and the result is zero or
            // negative.
            if((int)sDow < (int)eDow)
                totalDays += sDow == DayOfWeek.Sunday && eDow == DayOfWeek.Saturday ? 4 : 2;
            else
            {
                if(eDow == DayOfWeek.Saturday)
                    totalDays += 2;
                else if(eDow == 0)
                    ++totalDays;
                if(sDow == DayOfWeek.Saturday)
                    ++totalDays;
                else if(sDow == 0)
                    totalDays += 2;
            }
            totalDays -= totalDays / 7 * 2;
            if(totalDays > 0)
                return 0;
            return totalDays - 1;
        }

        /// <summary>
        /// Gibt die Anzahl Arbeitsmonate zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Arbeitsmonate zwischen den beiden angegebenen Daten.
        /// </returns>
        public static double WorkMonthDiff(DateTime startDate, DateTime endDate)
        {
            // Fixed factors from the constants: 20 working days a month, 5 a week and 260 a year.
            return WorkDaysDiff(startDate, endDate) / 20.0;
        }

        /// <summary>
        /// Gibt die Anzahl der Arbeitswochen zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Wochen zwischen den beiden angegebenen Daten.
        /// </returns>
        public static double WorkWeekDiff(DateTime startDate, DateTime endDate)
        {
            return WorkDaysDiff(startDate, endDate) / 5.0;
        }

        /// <summary>
        /// Gibt die Anzahl der Arbeitsjahren zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Arbeitsjahren zwischen den beiden angegebenen Daten.
        /// </returns>
        public static double WorkYearDiff(DateTime startDate, DateTime endDate)
        {
            return WorkDaysDiff(startDate, endDate) / 260.0;
        }

        /// <summary>
        /// Gibt die Anzahl Jahre zwischen start_date und end_date zurück.
        /// </summary>
        /// <param name="startDate">
        /// Start-Datum.
        /// </param>
        /// <param name="endDate">
        /// End-Datum.
        /// </param>
        /// <returns>
        /// Anzahl der Jahre zwischen den beiden angegebenen Daten.
        /// </returns>
        public static double YearDiff(DateTime startDate, DateTime endDate)
        {
            // 12 months make a year here, based on MonthDiff's fractions.
            return MonthDiff(startDate, endDate) / 12.0;
        }

        private static double GetMonthFractionFromEnd(DateTime date)
        {
            double daysInMonth = Calendar.GetDaysInMonth(date.Year, date.Month);
            // Share of the month used up to and including this day: day 31 of a 31-day month gives
            // 1.0.
            return date.Day / daysInMonth;
        }

        private static double GetMonthFractionFromStart(DateTime date)
        {
            double daysInMonth = Calendar.GetDaysInMonth(date.Year, date.Month);
            // Share of the month that passed before this day: the 1st gives 0.
            return (date.Day - 1) / daysInMonth;
        }

        #endregion Static Methods
    }
}
