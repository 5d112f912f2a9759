using Prime.Common;
using System;

namespace Prime.Client.Caching.Resources
{
    /// <summary>
    /// Action with resource-data.
    /// </summary>
    public class ResourceDataAction
    {
        /// <summary>
        /// Leaves EmployeeId at zero and both dates at DateTime.MinValue, so ToString shows those
        /// defaults for project-only actions.
        /// </summary>
        public ResourceDataAction(ResourceDataType resourceDataTypeType, int projectId)
        {
            ProjectId = projectId;
            DataType = resourceDataTypeType;
        }

        /// <summary>
        /// Create a new instance of a Resource action.
        /// </summary>
        public ResourceDataAction(ResourceDataType resourceDataTypeType, int projectid, int employeeId)
            : this(resourceDataTypeType, projectid)
        {
            // Repeats the assignment already made by the chained constructor; the value is the
            // same either way.
            ProjectId = projectid;
            EmployeeId = employeeId;
        }

        /// <summary>
        /// Create a new instance of a Resource action.
        /// </summary>
        public ResourceDataAction(ResourceDataType resourceDataTypeType, int projectid, int employeeId, DateTime minDate, DateTime maxDate)
            : this(resourceDataTypeType, projectid)
        {
            // The chained constructor has already set DataType and ProjectId; only the employee
            // and date range are new here.
            ProjectId = projectid;
            EmployeeId = employeeId;
            MinDate = minDate;
            MaxDate = maxDate;
        }

        public int ProjectId { get; private set; }

        public int EmployeeId { get; private set; }

        public ResourceDataType DataType { get; private set; }

        public DateTime MinDate { get; private set; }

        public DateTime MaxDate { get; private set; }

        /// <summary>
        /// Writes a debugvisual of this action.
        /// </summary>
        public override string ToString()
        {
            // Intended for debug display; the default EmployeeId and dates appear as zero and
            // DateTime.MinValue when unset.
            return String.Format("Type={0}, Projectid={1}, employeeId={2}, From={3}, To={4}", DataType, ProjectId, EmployeeId, MinDate, MaxDate);
        }
    }
}
