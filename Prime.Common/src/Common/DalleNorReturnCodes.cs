/*
 * Status codes serialized as a WCF data contract: Ok is 0, and each other member, numbered
 * consecutively up to 46, names one failure case such as an unknown user, a missing assignment, a
 * mismatched id or an invalid booking time.
 */
using System.Runtime.Serialization;

namespace Prime.Common
{
    /// <summary>
    /// Fixing Name and Namespace keeps the contract identity stable if the type is renamed or
    /// moved; both sides must agree on this pair.
    /// </summary>
    [DataContract( Name = "DalleNorReturnCodes", Namespace = "Prime.Common" )]
    public enum DalleNorReturnCodes
    {
        /// <summary>
        /// Because Ok is 0, default(DalleNorReturnCodes) and any unset field of this type equal Ok.
        /// </summary>
        [EnumMember]
        Ok = 0,

        /// <summary>
        /// Each member carries [EnumMember], which makes the serializer write its name; renaming a
        /// member therefore changes what is sent, and a member without the attribute could not be
        /// serialized.
        /// </summary>
        [EnumMember]
        UserUnkown = 1,

        [EnumMember]
        BookingDatePriorToDaysToEdit = 2,

        [EnumMember]
        BookingWithoutDurationNeedStartAndEnd = 3,

        [EnumMember]
        BookingFinishSmallerThanStart = 4,

        [EnumMember]
        BookingMaxBookingTime = 5,

        [EnumMember]
        BookingNoPermissionToBookOnCustomer = 6,

        [EnumMember]
        BookingNoPermissionToBookOnProject = 7,

        [EnumMember]
        BookingDescriptionEmpty = 8,

        [EnumMember]
        BookingMinBookingTime = 9,

        /// <summary>
        /// Codes 10 to 13 split the project task checks: assigned to the task's project but deleted
        /// or inactive, not assigned to that project, or not assigned to the task.
        /// </summary>
        [EnumMember]
        EmployeeAssignedToProjectOfTheProjectTaskButDeleted = 10,

        [EnumMember]
        EmployeeAssignedToProjectOfTheProjectTaskButNotActive = 11,

        [EnumMember]
        EmployeeNotAssignedToProjectOfTheProjectTask = 12,

        [EnumMember]
        EmployeeNotAssignedToProjectTask = 13,

        [EnumMember]
        ProjectNotFound = 14,

        [EnumMember]
        CustomerNotFound = 15,

        [EnumMember]
        ProjectTaskNotFound = 16,

        [EnumMember]
        EmployeeNotAllowedToSeeCustomers = 17,

        /// <summary>
        /// Codes 18 to 20 and 21 to 23 both run project task, project, customer in that order.
        /// </summary>
        [EnumMember]
        ProjectTaskIdIsInvalid = 18,

        [EnumMember]
        ProjectIdIsInvalid = 19,

        [EnumMember]
        CustomerIdIsInvalid = 20,

        [EnumMember]
        ProjectTaskIdDoesNotMatch = 21,

        [EnumMember]
        ProjectIdDoesNotMatch = 22,

        [EnumMember]
        CustomerIdDoesNotMatch = 23,

        [EnumMember]
        InvalidCredentials = 24,

        [EnumMember]
        EmployeeIsInActive = 25,

        [EnumMember]
        UnknownError = 26,

        [EnumMember]
        WebIsInMaintenanceMode = 27,

        [EnumMember]
        EmployeeNotAllowedToUseWeb = 28,

        [EnumMember]
        EmployeeHasNoActivitiesAssigned = 29,

        [EnumMember]
        ActivityTypeDoesNotExistOrIsInactive = 30,

        [EnumMember]
        EmployeeIsNotAssignedToActivity = 31,

        [EnumMember]
        ActivityTypeIdNotAssignedToTheProjectTask = 32,

        [EnumMember]
        ActivityTypeIdAssignedToTheProjectTaskNotActive = 33,

        [EnumMember]
        EmployeeNotAssignedToActivityTypeOfProjectTask = 34,

        [EnumMember]
        EmployeeAssignedToActivityTypeOfProjectTaskButNotActive = 35,

        [EnumMember]
        EmployeeNotAssignedToProjectOrCustomer = 36,

        [EnumMember]
        EmployeeAssignedToProjectOrCustomerButNotActive = 37,

        [EnumMember]
        EmployeeAssignedToProjectOrCustomerButDeleted = 38,

        [EnumMember]
        EmployeeAssignedToProjectButNotAllowedToBookOnProjectOrCustomer = 39,

        [EnumMember]
        EmployeeAndActivityTypenotAssignedToProjectOrCustomer = 40,

        [EnumMember]
        CustomerIsNotActiveNotVisibleInTheWebOrDoesNotExist = 41,

        [EnumMember]
        ProjectIsNotActiveNotVisibleInTheWebOrDoesNotExist = 42,

        [EnumMember]
        ProjectTaskIsNotActiveNotVisibleInTheWebOrDoesNotExist = 43,

        [EnumMember]
        BookingDescriptionTooLong = 44,

        [EnumMember]
        FromToOverlaps = 45,

        [EnumMember]
        BookingInFuture = 46
    }
}
