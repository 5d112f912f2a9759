/*
 * Serializable flat record of one RedMine time entry with its hours, description, dates and
 * RedMine ids. It also holds sync fields (state, error, ignore flag, last sync date), an optional
 * ZeiteintragId and the matching Prime customer, project, activity and employee names as strings.
 * It has no logic, and a null in a nullable field means the value is absent.
 */
using System;

namespace Prime.ListObjects
{
    [Serializable]
    public class RedMineTimeEntryListData
    {
        public int RedMineId { get; set; }
        public decimal RedMineHours { get; set; }
        public string RedMineDescription { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? EditedAt { get; set; }
        public DateTime? Date { get; set; }
        public int? RedMineEmployeeId { get; set; }
        public int? RedMineProjectId { get; set; }
        public int? RedMineActivityId { get; set; }
        public int? RedMineIssueId { get; set; }
        public string CostUnitId { get; set; }
        public bool IsService { get; set; }
        public int? ZeiteintragId { get; set; }
        public string SyncState { get; set; }
        public bool Ignore { get; set; }
        public string SyncError { get; set; }
        public DateTime? LastSyncDate { get; set; }


        public string PrimeCustomer { get; set; }
        public string PrimeProject { get; set; }
        public string PrimeActivity { get; set; }
        public string PrimeEmployee { get; set; }

        public RedMineTimeEntryListData()
        { }
    }
}
