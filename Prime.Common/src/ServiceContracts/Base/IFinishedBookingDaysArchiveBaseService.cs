using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for FinishedBookingDaysArchiveBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IFinishedBookingDaysArchiveBaseService
    {
        /// <summary>
        /// Gets all FinishedBookingDaysArchive objects.
        /// </summary>
        /// <returns>List of FinishedBookingDaysArchiveData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishedBookingDaysArchiveData> GetAll();
        /// <summary>
        /// Gets all FinishedBookingDaysArchive objects of one employee.
        /// </summary>
        /// <param name="employeeId">EmployeeId of FinishedBookingDaysArchive.</param>
        /// <returns>List of FinishedBookingDaysArchiveData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishedBookingDaysArchiveData> GetByEmployeeId(int employeeId);
        /// <summary>
        /// Gets a FinishedBookingDaysArchive of one employee on a specific day.
        /// </summary>
        /// <param name="employeeId">EmployeeId of FinishedBookingDaysArchive.</param>
        /// <param name="day">Day of FinishedBookingDaysArchive.</param>
        /// <returns>FinishedBookingDaysArchiveData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        FinishedBookingDaysArchiveData GetByEmployeeIdDay(int employeeId, DateTime day);
    }
}
