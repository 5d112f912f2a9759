/*
 * Flattened row for a time-record report: the record with its customer, project, task and task
 * path, employee and price-list data, plus Temp and Archive flags.
 */
using Prime.DataObjects;

namespace Prime.Messaging
{
    public class TimeRecordReportData
    {
        public ZeitEintragData TimeRecord { get; set; }
        public CustomerData Customer { get; set; }
        public ProjectData Project { get; set; }
        public ProjectTaskData Task { get; set; }
        public string TaskPath { get; set; }
        public EmployeeData Employee { get; set; }
        public PriceListData PriceList { get; set; }
        public PriceListItemData PriceListItem { get; set; }
        public PriceListItemAssignmentData PriceListItemAssignment { get; set; }
        public bool Temp { get; set; }
        public bool Archive { get; set; }
    }
}
