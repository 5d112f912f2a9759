/*
 * Per-day summary of an employee's time records: the date, worked time, a finished flag and the
 * record count.
 */
using System;

namespace Prime.Messaging
{
    [Serializable]
    public class TimeRecordDayDescription
    {
        public DateTime Date { get; set; }
        public int EmployeeId { get; set; }
        public decimal WorkedTime { get; set; }
        public bool IsFinished { get; set; }
        public int RecordCount { get; set; }
    }
}
