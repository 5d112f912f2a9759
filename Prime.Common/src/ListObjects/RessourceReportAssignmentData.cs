/*
 * Serializable record of an employee's effort on a customer, project and project phase, with
 * optional start and finish dates.
 */
using System;

namespace Prime.ListObjects
{
    [Serializable]
    public class RessourceReportAssignmentData
    {
        public int CustomerId { get; set; }
        public int ProjectId { get; set; }
        public int EmployeeId { get; set; }
        public int ProjectPhaseId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public decimal Effort { get; set; }
    }
}
