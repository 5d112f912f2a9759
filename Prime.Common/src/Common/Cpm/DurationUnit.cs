/*
 * Lists duration units; calendar units run 1–7 and working units repeat them 256 higher.
 */
namespace Prime.Common.Cpm
{
    public enum DurationUnit
    {
        None = 0,

        Minute,
        Hour,
        Day,
        Week,
        Month,
        Quarter,
        Year,

        /// <summary>
        /// Working units start at 257, so each equals its calendar twin plus 256, e.g. WorkingDay
        /// 259 = Day 3 + 256.
        /// </summary>
        WorkingMinute = 257,
        WorkingHour,
        WorkingDay,
        WorkingWeek,
        WorkingMonth,
        WorkingQuarter,
        WorkingYear,
    }

}
