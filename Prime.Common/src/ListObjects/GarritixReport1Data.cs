/*
 * Plain record of whole hours for a date, employee and project.
 */
using System;

namespace Prime.ListObjects
{
    public class GarritixReport1Data
    {
        public DateTime Date { get; set; }
        public int EmployeeId { get; set; }
        public int ProjectId { get; set; }
        public int Hours { get; set; }
    }
}
