using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for NoWarningBookingDaysArchiveBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface INoWarningBookingDaysArchiveBaseService
    {
        /// <summary>
        /// Gets all NoWarningBookingDaysArchive objects.
        /// </summary>
        /// <returns>List of NoWarningBookingDaysArchiveData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NoWarningBookingDaysArchiveData> GetAll();
        /// <summary>
        /// Gets all NoWarningBookingDaysArchive objects of one employee.
        /// </summary>
        /// <param name="employeeId">EmployeeId of NoWarningBookingDaysArchive.</param>
        /// <returns>List of NoWarningBookingDaysArchiveData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NoWarningBookingDaysArchiveData> GetByEmployeeId(int employeeId);
        /// <summary>
        /// Gets a NoWarningBookingDaysArchive of one employee on a specific day.
        /// </summary>
        /// <param name="employeeId">EmployeeId of NoWarningBookingDaysArchive.</param>
        /// <param name="day">Day of NoWarningBookingDaysArchive.</param>
        /// <returns>NoWarningBookingDaysArchiveData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        NoWarningBookingDaysArchiveData GetByEmployeeIdDay(int employeeId, DateTime day);
    }
}
