/*
 * Plain record for a tree entry with note texts, a date range, planned and booked minutes and the
 * last percent value with its booker name and date. Every value-type field is nullable, so null
 * marks a value that was not supplied.
 */
using System;

namespace Prime.ListObjects
{
    public class WebTreeInfoListData
    {
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }

        public string CustomerNote { get; set; }
        public string ProjectNote { get; set; }
        public string ProjectTaskNote { get; set; }
        public Decimal? MyPlannedMinutes { get; set; }
        public Int32? BookedMinutes { get; set; }
        public Decimal? MyBookedMinutes { get; set; }
        public Int32? PlannedMinutes { get; set; }
        public string LastFGRBookerName { get; set; }
        public decimal? LastPercent { get; set; }
        public DateTime? LastFGRDate { get; set; }

    }
}
