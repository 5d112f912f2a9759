using System;

namespace Prime.Common.ResourceSchedule
{
    /// <summary>
    /// Each member is its own bit, so values combine, e.g. Scheduling | Request is 5.
    /// </summary>
    [Flags ]
    public enum ProjectResourceType
    {
        /// <summary>
        /// Scheduling is ment to be a schedule for a project.
        /// </summary>
        Scheduling = 1,
        /// <summary>
        /// SchedulingTotal is the sum of all scheduling files of a project with the type Scheduling.
        /// </summary>
        SchedulingTotal = 2,
        /// <summary>
        /// Request is for requests.
        /// </summary>
        Request = 4,
        /// <summary>
        /// Tasks are a sum of effort for a project task and all his sub-project tasks.
        /// </summary>
        Tasks = 8,
        /// <summary>
        /// TaskTotal is ment to be the sum of all project tasks for a project.
        /// </summary>
        TasksTotal = 16,
        /// <summary>
        /// TimeEntry are all records billed with time records.
        /// </summary>
        TimeEntry = 32,

        /// <summary>
        /// 65535 sets all sixteen bits. (All &amp; Tasks) equals Tasks, and All also carries ten
        /// bits above 32 that no member names.
        /// </summary>
        All = UInt16.MaxValue,
    }
}
