/*
 * Serializable record of decimal hours for one employee and project in a given week and year.
 */
using System;

namespace Prime.ListObjects
{
    [Serializable]
    public class GarritixReportMessageData
    {
        public int Week { get; set; }
        public int Year { get; set; }
        public int EmployeeId { get; set; }
        public int ProjectId { get; set; }
        public decimal Hours { get; set; }

    }
}
