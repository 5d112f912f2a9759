using System;
using System.Collections.Generic;
using System.Collections;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataContracts;
using Prime.ListObjects;
using Prime.DataObjects;
using Prime.ListObjects.BookingData;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Definiert die Verfügbaren Schnittstellen
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IBookingService
    {
        /// <summary>
        /// Returns the user if there is a match.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="passwordHash">The password hash.</param>
        /// <returns>Returns user object</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        EmployeeDescription Login(string userName, string passwordHash);

        /// <summary>
        /// Both ids are plain int, not nullable, so the contract gives no way to leave either one
        /// out. It returns IList&lt;T&gt;, unlike the BinarySerializableListBase results of the
        /// next two operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        IList<BookableProjectTaskListData> GetProjectTasksByEmployeeIdAndProjectId(int employeeId, int projectId);

        /// <summary>
        /// Returns activity type Guids for one employee and one project, with no narrowing to a
        /// project task.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<Guid> GetProjectActivitTypeIdAssignments(int employeeId, int projectId);

        /// <summary>
        /// Same parameters as the previous operation plus projecttaskId, which narrows the result
        /// to one project task.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<Guid> GetProjectTaskActivityTypeIdAssignments(int employeeId, int projectId, Guid projecttaskId);

        /// <summary>
        /// Checks a booking.
        /// </summary>
        /// <param name="bookingDescriptListData">The booking description.</param>
        /// <returns>True if valid, false if not.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool CheckBooking(BookingDescriptionListData bookingDescriptListData);


        /// <summary>
        /// Deletes all time records over a given daterange and a given employee, project, moduleproject, activitytypes, projecttasks
        /// </summary>
        /// <param name="userId">Current user id</param>
        /// <param name="dateFrom">From date.</param>
        /// <param name="dateTo">To date.</param>
        /// <param name="employeeIds">List of employee ids (if mupliple user selected)</param>
        /// <param name="activites">List of guids of activity type ids.</param>
        /// <param name="projectTasksIds">List of project task ids.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void DeleteByDateRangeEmployeeIdProjectStatIdTaskGuid(int userId, DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<int> employeeIds, BinarySerializableListBase<Guid> activites, BinarySerializableListBase<int> projectTasksIds);


        /// <summary>
        /// Deletes all time records with the given ids
        /// </summary>
        /// <param name="timeRecordIds">Dictionary Employee id, List of Timerecord ids to delete.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void DeleteByIdList(Dictionary<int, List<int>> timeRecordIds);

    }
}
