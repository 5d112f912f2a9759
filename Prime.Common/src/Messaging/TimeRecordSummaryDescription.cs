/*
 * Gathers time-record summary data: per-day totals; finished, valid and warning-free day lists;
 * come-and-leave times; holidays; absences; and work-free days.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;

namespace Prime.Messaging
{
    [Serializable]
    public class TimeRecordSummaryDescription
    {
        /// <summary>
        /// Every list starts empty, so consumers can iterate without null checks unless a setter
        /// later puts null into one.
        /// </summary>
        public TimeRecordSummaryDescription()
        {
            TimeRecords = new List<TimeRecordDayDescription>();
            Finished = new List<FinishedDescription>();
            ValidDays = new List<FinishedDescription>();
            NoWarningDays = new List<FinishedDescription>();
            WorkTime = new List<ComeLeaveDescription>();
            Holidays = new List<EmployeeHoliDays>();
            Absences = new List<DataObjects.AbsenceData>();
            WorkFreeDays = new List<EmployeeDays>();
        }

        public List<FinishedDescription> NoWarningDays { get; set; }
        public List<FinishedDescription> ValidDays { get; set; }
        public List<ComeLeaveDescription> WorkTime { get; set; }
        public List<FinishedDescription> Finished { get; set; }
        public List<TimeRecordDayDescription> TimeRecords { get; set; }
        public List<EmployeeDays> WorkFreeDays { get; set; }
        public List<EmployeeHoliDays> Holidays { get; set; }
        public List<AbsenceData> Absences { get; set; }
    }
}
