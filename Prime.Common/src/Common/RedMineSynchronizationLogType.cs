namespace Prime.Common
{
    /// <summary>
    ///     Description of RedMineSynchronizationLogType.
    /// </summary>
    public enum RedMineSynchronizationLogType
    {
        /// <summary>
        ///     Start of synchronization
        /// </summary>
        Start = 0,

        /// <summary>
        ///     Finish of synchronization
        /// </summary>
        Finish = 1,

        /// <summary>
        ///     Deletion process
        /// </summary>
        Delete = 2,

        /// <summary>
        ///     Creation process
        /// </summary>
        Create = 3,

        /// <summary>
        ///     Failed process
        /// </summary>
        Fail = 4,

        /// <summary>
        ///     Process was ignored
        /// </summary>
        Ignore = 5,

        /// <summary>
        ///     Creation of an employee assignment
        /// </summary>
        AssignmentAdded = 6,

        /// <summary>
        ///     Creation of an employee assignment to activity
        /// </summary>
        AssignmentAddedProjectEmployeeActivity = 7,

        /// <summary>
        ///     Creation of an employee assignment to update employee
        /// </summary>
        AssignmentAddedProjectEmployeeUpdate = 8,

        /// <summary>
        ///     Creation of an employee assignment
        /// </summary>
        AssignmentAddedProjectEmployee = 9,

        /// <summary>
        ///     Creation of an department assignment to project
        /// </summary>
        AssignmentAddedProjectDepartment = 10,

        /// <summary>
        ///     Creation of an department assignment to project
        /// </summary>
        AssignmentAddedProjectBookable = 11,

        /// <summary>
        ///     Error - project has no status
        /// </summary>
        ProjectHasNoStatus = 12,

        /// <summary>
        ///     Creation of detail
        /// </summary>
        CreateDetail = 13,

        /// <summary>
        ///     Ignorance of detail
        /// </summary>
        IgnoreDetail = 14,

        /// <summary>
        /// Failed process to create detail
        /// </summary>
        CreateDetailFail = 15,

        /// <summary>
        /// Deletion of detail
        /// </summary>
        DeleteDetail = 16,

        /// <summary>
        /// Default activity type assignment to employee
        /// </summary>
        EmployeeActivityAssignmentDefault = 17,

        /// <summary>
        /// Activity type assignment to employee
        /// </summary>
        EmployeeActivityAssignment = 18,

        /// <summary>
        /// Error without connection to project or employee
        /// </summary>
        Error = 19,

        /// <summary>
        /// Finished day in redmine
        /// </summary>
        FinishedDay = 20,

        /// <summary>
        /// Finished day in prime
        /// </summary>
        FinishedDayError = 21
    }
}
