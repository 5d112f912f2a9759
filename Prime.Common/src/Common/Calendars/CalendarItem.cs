/*
 * Represents one calendar date with an optional name, a second name and a half-day flag. Ordering,
 * equality and hashing use only Date, so two items with the same Date are equal whatever their
 * names. Date and day of week are fixed at construction; the other properties stay writable.
 */
using System;

namespace Prime.Common.Calendars
{
    public class CalendarItem : IComparable<DateTime>, IComparable<CalendarItem>, IEquatable<CalendarItem>
    {
        #region Public fields

        public readonly DateTime Date;
        /// <summary>
        /// Numeric value of System.DayOfWeek, so Sunday is 0 and Saturday is 6.
        /// </summary>
        public readonly int DayOfWeek;

        #endregion

        /// <summary>
        /// Cached from Date so that it agrees with Equals, which also compares only Date.
        /// </summary>
        private readonly int hashCode;

        #region Constructor

        public CalendarItem(DateTime date)
        {
            Date = date;
            DayOfWeek = (int)date.DayOfWeek;
            hashCode = date.GetHashCode();
        }

        public CalendarItem(DateTime date, string name) : this(date)
        {
            Name = name;
        }

        public CalendarItem(int year, int month, int day, string name)
            : this(new DateTime(year, month, day), name)
        {

        }

        #endregion

        #region Public properties

        public string Name { get; set; }
        public string Name2 { get; set; }
        public bool IsHalfDay { get; set; }

        #endregion

        #region Public methods

        public override int GetHashCode()
        {
            return hashCode;
        }

        #endregion

        public int CompareTo(DateTime date)
        {
            return Date.CompareTo(date);
        }

        public int CompareTo(CalendarItem other)
        {
            return Date.CompareTo(other.Date);
        }

        #region IEquatable<CalendarItem> Members

        public bool Equals(CalendarItem other)
        {
            // DateTime equality compares ticks, so two items on the same day with different times
            // of day are not equal.
            return Date == other.Date;
        }

        #endregion
    }


}
