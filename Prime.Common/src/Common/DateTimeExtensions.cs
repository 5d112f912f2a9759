/*
 * Date helpers: Min and Max overloads for plain and nullable values, month and quarter boundaries,
 * and rounding whole minutes to a fixed interval. The three-argument Min and Max fold through the
 * two-argument versions. QuarterEnd builds on QuarterStart. The TimeSpan rounders convert to whole
 * minutes and reuse the int versions.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Prime.Common
{
	public static class DateTimeExtensions
	{
		public static readonly DateTime DatabaseMinDate = new DateTime(1753, 1, 1);

		public static DateTime GetMinValueOrDefault(DateTime? date1, DateTime? date2, DateTime defaultValue)
		{
			var date = Min(date1, date2);
			return date.GetValueOrDefault(defaultValue);
		}

		public static DateTime? Max(DateTime? date1, DateTime? date2)
		{
			// A lifted comparison is false when either side is null, so a null date1 yields date2
			// and a null date2 yields null.
			if (date1 > date2)
				return date1;
			return date2;
		}

		public static DateTime Max(this DateTime date1, DateTime date2)
		{
			if (date1 > date2)
				return date1;
			return date2;
		}

		public static DateTime Max(DateTime date1, DateTime date2, DateTime date3)
		{
			return Max(Max(date1, date2), date3);
		}

		public static DateTime Min(this DateTime date1, DateTime date2)
		{
			if (date1 < date2)
				return date1;
			return date2;
		}

		public static DateTime Min(DateTime date1, DateTime date2, DateTime date3)
		{
			return Min(Min(date1, date2), date3);
		}

		public static DateTime? Min(DateTime? date1, DateTime? date2)
		{
			// A null date2 counts as absent and date1 is returned. A null date1 compared with a
			// value fails the test, so date2 wins; the result is null only when both are null.
			if (!date2.HasValue || date1 < date2)
				return date1;
			return date2;
		}

		public static DateTime Min(DateTime date1, DateTime? date2)
		{
			if (date2.HasValue)
				return Min(date1, date2.Value);
			return date1;
		}

		public static object NullableDateTimeToObject(DateTime? dateTime)
		{
			if (!dateTime.HasValue)
				return null;
			return dateTime.Value;
		}


		public static DateTime MonthStart(this DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1);
		}

		public static DateTime MonthEnd(this DateTime date)
		{
			// The day count comes from the current culture's calendar, so February of a leap year
			// ends on day 29.
			return new DateTime(date.Year, date.Month, CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(date.Year, date.Month));
		}

		public static DateTime QuarterStart(this DateTime date)
		{
			var monthDate = MonthStart(date);
			// Integer division maps each month to its quarter's first month: May (5) gives
			// (4/3)*3+1 = 4, which is April.
			var newQuarterFirstMonth = ((monthDate.Month - 1) / 3) * 3 + 1;
			return new DateTime(date.Year, newQuarterFirstMonth, 1);
		}

		public static DateTime QuarterEnd(this DateTime date)
		{
			var monthDate = QuarterStart(date);
			// The quarter's last month is two months after its first: April plus 2 is June, which
			// ends on day 30.
			monthDate = monthDate.AddMonths(2);
			int newQuarterLastMonth = monthDate.Month;

			return new DateTime(date.Year, newQuarterLastMonth, CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(date.Year, newQuarterLastMonth));
		}

		#region Rounding Methods
		/// <summary>
		/// The interval must be non-zero. Example: 7 minutes with interval 15 has remainder 7 and
		/// rounds to 15, while 30 stays 30.
		/// </summary>
		public static int RoundUp(int minutes, int minutesInterval)
		{
			var remainder = minutes % minutesInterval;
			if (remainder != 0)
				return minutes + minutesInterval - remainder;

			return minutes;
		}

		public static int Round(int minutes, int minutesInterval, int midPoint)
		{
			var remainder = minutes % minutesInterval;
			// Rounds up only when the remainder exceeds midPoint. With interval 15 and midPoint 7,
			// 23 (remainder 8) becomes 30, and 22 (remainder 7) becomes 15.
			if (remainder > midPoint)
				return minutes + minutesInterval - remainder;

			return minutes - remainder;
		}

		public static TimeSpan RoundUp(TimeSpan timeSpan, int minutesInterval)
		{
			// The cast drops fractional minutes before rounding, so 7.9 minutes is treated as 7.
			int minutes = (int)timeSpan.TotalMinutes;
			return TimeSpan.FromMinutes(RoundUp(minutes, minutesInterval));
		}

		public static TimeSpan Round(TimeSpan value, int minutesInterval, int midPoint)
		{
			var minutes = Round((int)value.TotalMinutes, minutesInterval, midPoint);
			return TimeSpan.FromMinutes(minutes);
		}
		#endregion
	}
}
