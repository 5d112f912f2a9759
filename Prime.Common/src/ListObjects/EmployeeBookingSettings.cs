/*
 * Holds three per-employee booking flags as plain properties, with no logic.
 */
using Prime.Common;

namespace Prime.ListObjects
{
    public class EmployeeBookingSettings
    {        
        public bool ZeitKundeSehen { get; set; }
        public bool DisableWeb { get; set; }
        public bool EditTimeRecords { get; set; }
    }
}
