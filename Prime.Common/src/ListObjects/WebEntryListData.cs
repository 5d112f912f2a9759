/*
 * Declares two plain data holders for web booking. WebDayListData sums up one booking day with
 * optional from, to and break values and a time sum. WebTimeRecordsListData holds one booking row:
 * its customer, project and task ids and names, timing values, running-time fields, completion
 * value and overbooking and visibility flags. Neither type has any logic beyond the constructor
 * defaults.
 */
using System;
using Prime.DataObjects;

namespace Prime.ListObjects
{
    /// <summary>
    /// Webbuchungsliste
    /// </summary>
    public class WebDayListData
    {
        public int? BookingOrginalId { get; set; }
        public int? HasErrors { get; set; }
        public bool IsTemp { get; set; }
        public DateTime BookingDay { get; set; }
        public DateTime? BookingTimeFrom { get; set; }
        public DateTime? BookingTimeTo { get; set; }
        public int? BookingTimeBreak { get; set; }
        public int BookingTimeSum { get; set; }
    }


    public class WebTimeRecordsListData
    {
        public WebTimeRecordsListData()
        {
            // Customer, project and task ids start at -1 rather than the default 0, so a new
            // instance whose ids are never set reports -1 for each.
            this.CustomerId = -1; this.ProjectId = -1; this.ProjectTaskId = -1;
        }

        /// <summary>
        /// ValidationError is nullable, so null stays distinct from an error value of 0.
        /// </summary>
        public int? ValidationError { get; set; }
        public int CustomerId { get; set; }
        public int ProjectId { get; set; }
        public int ProjectTaskId { get; set; }
        public int BookingOriginalId { get; set; }
        public int OriginalTime { get; set; }
        public int Id { get; set; }
        public bool IsTemp { get; set; }
        public int ZeitDauer { get; set; }
        public DateTime Datum { get; set; }
        /// <summary>
        /// VonZeit, BisZeit and BreakTime may be null, while ZeitDauer is a plain int that defaults
        /// to 0.
        /// </summary>
        public DateTime? VonZeit { get; set; }
        public DateTime? BisZeit { get; set; }
        public int? BreakTime { get; set; }
        public string Bezeichnung { get; set; }
        public DateTime? IsRunningSince { get; set; }
        public int LastSeconds { get; set; }
        public int LastBreakSeconds { get; set; }
        
        public Guid? ActivityTypeGuid { get; set; }
        public DateTime Erstelldatum { get; set; }
        public bool IsService { get; set; }
        public int? FreeText { get; set; }
        public byte? BookingPercentOfCompletion { get; set; }
        public bool IsFromToInput { get; set; }

        public string CustomerName { get; set;  }
        public string ProjectName { get; set; }
        public string ProjectTaskName { get; set; }
        public bool IsProduct { get; set; }
        public Guid? ProjectTaskGuid { get; set; }
        public bool MileStoneMailSent { get; set; }

        public bool DisableOverBooked { get; set; }
        public bool WarnOverBooked { get; set; }
        public bool IsMilestone { get; set; }
        public bool IsExtern { get; set; }
        public bool ProjectIsHidden { get; set; }
        public bool ProjectTaskIsHidden { get; set; }
        public decimal Effort { get; set; }
        public int BookedEffort { get; set; }
    }
}
