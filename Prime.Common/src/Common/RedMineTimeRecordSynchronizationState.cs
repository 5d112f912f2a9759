namespace Prime.Common
{
    /// <summary>
    /// These mirror BlueAntTimeRecordSynchronizationState value for value. Only the external-tool
    /// names differ.
    /// </summary>
    public enum RedMineTimeRecordSynchronizationState
    {
        /// <summary>
        /// Successfully updated or assigned.
        /// </summary>
        Success = 0,
        /// <summary>
        /// The entry has invalid data in Repetitions or Co-operators
        /// </summary>
        RedMineHoursZero = 1,
        /// <summary>
        /// The entry CreatedAt is null
        /// </summary>
        RedMineCreatedAtIsNull = 2,
        /// <summary>
        /// The entry activityId is null
        /// </summary>
        RedMineActivityIdIsNull = 3,
        /// <summary>
        /// The entry project is null
        /// </summary>
        RedMineProjectIdIsNull = 4,
        /// <summary>
        /// The entry employee is null
        /// </summary>
        RedMineEmployeeIdIsNull = 5,
        /// <summary>
        /// The entry issue is null
        /// </summary>
        RedMineIssueIdIsNull = 6,
        /// <summary>
        /// The entry date is null
        /// </summary>
        RedMineDateNull = 7,
        /// <summary>
        /// The project in prime could not be found.
        /// </summary>
        PrimeProjectIdIsNull = 8,
        /// <summary>
        /// The employee in prime could not be found.
        /// </summary>
        PrimeEmployeeIdIsNull = 9,
        /// <summary>
        /// The customer in prime could not be found.
        /// </summary>
        PrimeCustomerIdIsNull = 10,
        /// <summary>
        /// The activity in prime could not be found.
        /// </summary>
        PrimeActivityIdIsNull = 11,
        /// <summary>
        /// Error occurs while booking the entry
        /// </summary>
        BookingError = 12,
        /// <summary>
        /// Error Project has no status
        /// </summary>
        ProjectHasNoStatus = 13,
        /// <summary>
        /// Error booking in the future
        /// </summary>
        RedMineInFuture = 14
    }
}
