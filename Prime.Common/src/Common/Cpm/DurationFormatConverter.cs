/*
 * Converts between DurationUnit values and text: short labels from FormatResources, fixed German
 * descriptions, and a parser that accepts several codes per unit. Each method has cases for the
 * same twelve units, six kinds of duration each in a working and a calendar variant, plus a
 * default for anything else.
 */
using System;
using System.Globalization;
using Prime.Resources;

namespace Prime.Common.Cpm
{
    public static class DurationFormatConverter
    {
        public static string GetShortString(DurationUnit unit)
        {
            // Passes the current UI culture to the two-argument overload.
            return GetShortString(unit, CultureInfo.CurrentUICulture);
        }

        public static string GetShortString(DurationUnit strDateUnit, CultureInfo cultureInfo)
        {
            switch (strDateUnit)
            {
                case DurationUnit.WorkingMinute:
                    return FormatResources.WorkingMinuteShort;

                case DurationUnit.Minute:
                    return FormatResources.CalendarMinShort;

                case DurationUnit.WorkingHour:
                    return FormatResources.WorkingHourShort;

                case DurationUnit.Hour:
                    return FormatResources.CalendarHourShort;

                case DurationUnit.WorkingDay:
                    return FormatResources.WorkingDayShort;

                case DurationUnit.Day:
                    return FormatResources.CalendarDayShort;

                case DurationUnit.WorkingWeek:
                    return FormatResources.WorkingWeekShort;

                case DurationUnit.Week:
                    return FormatResources.CalendarWeekShort;

                case DurationUnit.WorkingMonth:
                    return FormatResources.WorkingMonthShort;

                case DurationUnit.Month:
                    return FormatResources.CalendarMonthShort;

                case DurationUnit.WorkingYear:
                    return FormatResources.WorkingYearShort;

                case DurationUnit.Year:
                    return FormatResources.CalendarYearShort;

                default:
                    // Any other value falls back to the working-day label, the same as WorkingDay.
                    return FormatResources.WorkingDayShort;
            }
        }

        /// <summary>
        /// Returns a fixed German label per unit, independent of culture: for minutes and hours the
        /// working unit carries a Werk prefix, for days and longer the calendar unit carries a
        /// Kalender prefix, and unknown values give String.Empty.
        /// </summary>
        public static string GetDurationUnitDescription(DurationUnit unit)
        {
            switch (unit)
            {
                case DurationUnit.WorkingMinute:
                    return "WerkMinute(n)";

                case DurationUnit.Minute:
                    return "Minute(n)";

                case DurationUnit.WorkingHour:
                    return "Werkstunde(n)";

                case DurationUnit.Hour:
                    return "Stunde(n)";

                case DurationUnit.WorkingDay:
                    return "Tag(e)";

                case DurationUnit.Day:
                    return "KalenderTag(e)";

                case DurationUnit.WorkingWeek:
                    return "Woche(n)";

                case DurationUnit.Week:
                    return "KalenderWoche(n)";

                case DurationUnit.WorkingMonth:
                    return "Monat(e)";

                case DurationUnit.Month:
                    return "KalenderMonat(e)";

                case DurationUnit.WorkingYear:
                    return "Jahr(e)";

                case DurationUnit.Year:
                    return "KalenderJahr(e)";

                default:
                    return String.Empty;
            }
        }

        public static DurationUnit ParseType(string strDateUnit)
        {
            // ToLower makes matching case-insensitive, e.g. "KT" becomes "kt" and parses as Day; a
            // null argument throws NullReferenceException.
            switch (strDateUnit.ToLower())
            {
                case "mm":
                case "minute":
                    return DurationUnit.WorkingMinute;

                // Calendar codes are the working codes prefixed with "k" or "e", or with the
                // leading "w" replaced by "c", as "ch" against "wh"; minutes have no "c" form.
                case "kmm":
                case "eminute":
                    return DurationUnit.Minute;

                case "s":
                case "wh":
                case "hour":
                    return DurationUnit.WorkingHour;

                case "ks":
                case "ch":
                case "ehour":
                    return DurationUnit.Hour;

                case "t":
                case "wd":
                case "day":
                    return DurationUnit.WorkingDay;

                case "kt":
                case "cd":
                case "eday":
                    return DurationUnit.Day;

                case "w":
                case "ww":
                case "week":
                    return DurationUnit.WorkingWeek;

                case "cw":
                case "kw":
                case "eweek":
                    return DurationUnit.Week;

                case "m":
                case "wm":
                case "month":
                    return DurationUnit.WorkingMonth;

                case "km":
                case "cm":
                case "emonth":
                    return DurationUnit.Month;

                case "j":
                case "wy":
                case "year":
                    return DurationUnit.WorkingYear;

                case "kj":
                case "cy":
                case "eyear":
                    return DurationUnit.Year;

                default:
                    // Any unrecognised text parses as WorkingDay, so it cannot be told apart from
                    // a valid working-day code.
                    return DurationUnit.WorkingDay;
            }
        }
    }
}
