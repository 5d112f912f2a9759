/*
 * Holds an employee's original and temporary time-record values side by side (dates, durations and
 * record counts) and has no logic of its own.
 */
using System;

namespace Prime.Messaging
{
    [Serializable]
    public class TimeRecordDifferenceDescription
    {
        public int EmployeeId { get; set; }
        public DateTime OriginalDate { get; set; }
        public DateTime TempDate { get; set; }
        public int Duration { get; set; }
        public int TempDuration { get; set; }
        public int RecordCount { get; set; }

        public int RecordCountTemp { get; set; }
    }
}
