using Prime.Common;
using System;

namespace Prime.Client.Caching.Resources
{
    /// <summary>
    /// Object with resource-data to cache.
    /// </summary>
    public class ResourceEmployeeProjectCache
    {
        /// <summary>
        /// Readonly, so the employee a cache object belongs to cannot change after construction.
        /// </summary>
        public readonly int EmployeeId;

        public ResourceEmployeeProjectCache(int employeeId)
        {
            EmployeeId = employeeId;
        }
    }
}
