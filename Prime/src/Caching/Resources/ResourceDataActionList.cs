/*
 * A list of resource-data actions with shortcut Add overloads. Each overload builds a
 * ResourceDataAction from its arguments and appends it.
 */
using System;
using System.Collections.Generic;

namespace Prime.Client.Caching.Resources
{
    public class ResourceDataActionList : List<ResourceDataAction>
    {
        /// <summary>
        /// Leaves EmployeeId at 0 and both dates at DateTime.MinValue, since the two-argument
        /// constructor sets only the type and project.
        /// </summary>
        public void Add(ResourceDataType resourceDataType, int projectId)
        {
            Add(new ResourceDataAction(resourceDataType, projectId));
        }

        /// <summary>
        /// Dates stay at DateTime.MinValue; only the type, project and employee are set.
        /// </summary>
        public void Add(ResourceDataType resourceDataType, int projectId, int employeeid)
        {
            Add(new ResourceDataAction(resourceDataType, projectId, employeeid));
        }

        public void Add(ResourceDataType resourceDataType, int projectId, int employeeid, DateTime dateFrom, DateTime dateTo)
        {
            Add(new ResourceDataAction(resourceDataType, projectId, employeeid, dateFrom, dateTo));
        }

    }
}
