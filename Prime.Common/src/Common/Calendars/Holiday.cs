/*
 * Describes one date with an optional name and with holiday, Saturday and Sunday flags, and orders
 * holidays by Date.
 */
using System;

namespace Prime.Common.Calendars
{
    public class Holiday : IComparable<Holiday>
    {
        #region Public fields

        public readonly DateTime Date;

        #endregion

        #region Constructor

        public Holiday(DateTime date)
            : this(date, string.Empty)
        {
        }

        public Holiday(DateTime date, string name)
        {
            Date = date;
            Name = name;
            // A date-only holiday gets an empty name and so is flagged as not a holiday; all three
            // flags are set only here, so later changes to Name or Date's meaning do not update
            // them.
            IsHoliday = !string.IsNullOrEmpty(name);
            IsSaturDay = date.DayOfWeek == DayOfWeek.Saturday;
            IsSunday = date.DayOfWeek == DayOfWeek.Sunday;
        }

        public Holiday(int year, int month, int day, string name)
            : this(new DateTime(year, month, day), name)
        {

        }

        #endregion

        #region Public properties

        public string Name { get; set; }
        public bool IsHoliday { get; set; }
        public bool IsSaturDay { get; set; }
        public bool IsSunday { get; set; }

        #endregion

        #region IComparable<Holiday> Members

        public int CompareTo(Holiday other)
        {
            return Date.CompareTo(other.Date);
        }

        #endregion
    }
}
