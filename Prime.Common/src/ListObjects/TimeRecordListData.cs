/*
 * Plain record of a booked time entry with customer, project, task name, employee, activity type
 * and duration values; it has no logic.
 */
using System;

namespace Prime.ListObjects
{
    public class TimeRecordListData
    {
        public int Id { get; set; }
        public DateTime BookingDate { get; set; }
        public decimal MFIntern { get; set; }
        public int CustomerId { get; set; }
        public int ProjectId { get; set; }
        public string VorgangName { get; set; }
        public int EmployeeId { get; set; }
        public Guid ActivityTypeGuid { get; set; }
        public string Bezeichnung { get; set; }
        public decimal ZeitDauer { get; set; }
    }
}
