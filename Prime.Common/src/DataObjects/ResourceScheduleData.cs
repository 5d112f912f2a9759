/*
 * Holds an employee id, a date, a project id and a time value, with member-wise Clone, Equals and
 * Update over all four.
 */
using System;

namespace Prime.DataObjects
{
    [Serializable]
    public class ResourceScheduleData : ICloneable, IEquatable<ResourceScheduleData>
    {
        public int EmployeeId { get; set; }
        public DateTime Date { get; set; }
        public int ProjectId { get; set; }
        public int Time { get; set; }


/// <summary>
/// Carries the same fields as the outer type except Time. It defines no equality of its own, so two
/// instances with equal values compare unequal by default.
/// </summary>
public class PrimaryKey
	{
		public PrimaryKey() { }

		public int EmployeeId {get; set; }
		public DateTime Date {get; set; }
		public int ProjectId {get; set; }
	}

        public object Clone()
        {
            ResourceScheduleData temp = new ResourceScheduleData();
            temp.EmployeeId = this.EmployeeId;
            temp.Date = this.Date;
            temp.ProjectId = this.ProjectId;
            temp.Time = this.Time;
            return temp;
        }


        public bool Equals(ResourceScheduleData other)
        {
            if (other == null)
                return false;
            if (this.EmployeeId != other.EmployeeId)
                return false;
            // DateTime comparison looks only at Ticks, so two dates that differ only in Kind count
            // as equal.
            if (this.Date != other.Date)
                return false;
            if (this.ProjectId != other.ProjectId)
                return false;
            if (this.Time != other.Time)
                return false;
            return true;
        }

        /// <summary>
        /// Copies all four values with no null check, so a null item throws NullReferenceException.
        /// </summary>
        public void Update(ResourceScheduleData item)
        {
            this.EmployeeId = item.EmployeeId;
            this.Date = item.Date;
            this.ProjectId = item.ProjectId;
            this.Time = item.Time;
        }    }
}
