/*
 * Holds a start and finish date with an integer effort and work-day count; the only constructor
 * sets all four.
 */
using System;

namespace Prime.DataContracts.ResourceSchedule
{
    [Serializable]
    public class ResourceTaskItem
    {
        public ResourceTaskItem(DateTime startDate, DateTime finishDate, int effort, int workDays)
        {
            this.StartDate = startDate;
            this.FinishDate = finishDate;
            this.Effort = effort;
            this.WorkDays = workDays;
        }

        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public int Effort { get; set; }
        public int WorkDays { get; set; }
    }
}
