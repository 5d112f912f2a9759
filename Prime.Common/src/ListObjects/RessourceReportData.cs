/*
 * Declares two data types. EmployeeDescription bundles an employee record with the Prime and
 * employee booking settings and an assignment flag. RessourceReportData carries an effort figure
 * per branch, department and employee.
 */
using Prime.DataObjects;
using System;
using System.Xml.Serialization;
using Prime.Common;

namespace Prime.ListObjects
{
    public struct EmployeeDescription
    {
        public bool HasEmployeeActivityAssignments { get; set; }
        public EmployeeData EmployeeData { get; set; }
        public PrimeBookingSettings PrimeBookingSettings { get; set; }
        public EmployeeBookingSettings EmployeeBookingSettings { get; set; }
    }

    [Serializable]
    public class RessourceReportData 
    {
        public int BranchId { get; set; }
        public int DepartmentId { get; set; }
        public int EmployeeId { get; set; }
        public decimal Effort { get; set; }

      
    }
}
