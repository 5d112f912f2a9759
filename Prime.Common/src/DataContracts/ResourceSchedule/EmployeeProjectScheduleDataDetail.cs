/*
 * Plain serializable record of one scheduled task for an employee: task id, status, name, PspCode,
 * active flag, date range and effort, with no logic of its own.
 */
using System;

namespace Prime.DataContracts.ResourceSchedule
{
    [Serializable]
    public class EmployeeProjectScheduleDataDetail
    {
        // --------------------------------------------------------------------
        // Properties
        // --------------------------------------------------------------------

        public int ProjectStatusId { get; set; }
        public int EmployeeId { get; set; }
        public Guid TaskGuid { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public decimal Effort { get; set; }
        public byte Active { get; set; }
        public string Name { get; set; }
        public string PspCode { get; set; }
    }
}
