/*
 * Shared string keys for resource data fields, and a test for dates that fall on a Saturday or
 * Sunday.
 */
using System;

namespace Prime.Client.HelperClasses {
    public class CommonResourceMethods {
        public const string AdditionalReservationFieldName = "AdditionalReservation";
        public const string DescriptionFieldName = "Description";
        public const string ProjectPlanFieldName = "ProjectPlan";
        public const string WorkTimeFieldName = "WorkTime";
        public const string UnusedHolidaysFieldName = "UnusedHolidays";
        public const string SumTimeRangeFieldName = "SumTimeRange";
        public const string SumToStartFieldName = "SumToStart";
        /// <summary>
        /// The stored key is "SumToEnd", so code that looks this field up must use that text,
        /// whatever the constant's name suggests.
        /// </summary>
        public const string SumFromEndFieldName = "SumToEnd";
        public const string BookedTimeFieldName = "BookedTime";
        public const string HasReservationsFieldName = "HasReservations";
        public const string AdditionalInformationFieldName = "AdditionalInformation";
        public const string RestFieldName = "Rest";
        public const string TotalFieldName = "Total";
        public const string TypeFieldName = "ResourceTypeInt";
        /// <summary>
        /// Only the day of the week counts: the time of day is ignored, and holidays that fall on
        /// weekdays return false.
        /// </summary>
        public static bool IsWeekend(DateTime date) {
            return (date.DayOfWeek == DayOfWeek.Saturday) || (date.DayOfWeek == DayOfWeek.Sunday);
        }
    }
}
