/*
 * Data contract with an employee's weekly hours, remaining holidays and work times, keyed by
 * employee id.
 */
using System;
using System.Runtime.Serialization;
using Prime.DataObjects;

namespace Prime.DataContracts.ResourceSchedule
{
    [Serializable]
    [DataContract(Namespace = "http://schemas.example")]
    public class ResourceEmployeeData
    {
        // ----------------------------------------------------------------------
        // Constructor
        // ----------------------------------------------------------------------

        public ResourceEmployeeData(int employeeId)
        {
            // The only constructor needs the id; the other members start at zero or null until
            // set.
            this.EmployeeId = employeeId;
        }

        // ----------------------------------------------------------------------
        // Properties
        // ----------------------------------------------------------------------

        [DataMember]
        public int EmployeeId { get; set; }

        [DataMember]
        public decimal HoursPerWeek { get; set; }

        [DataMember]
        public decimal NumHolidaysLeft { get; set; }
    
        /// <summary>
        /// WorkTimes stays null unless assigned, so readers must check it.
        /// </summary>
        [DataMember]
        public EmployeeWorkTimesData WorkTimes { get; set; }
    }
}
