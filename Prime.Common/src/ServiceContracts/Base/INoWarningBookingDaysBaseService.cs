using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for NoWarningBookingDaysBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface INoWarningBookingDaysBaseService
    {
        /// <summary>
        /// Gets all NoWarningBookingDays objects.
        /// </summary>
        /// <returns>List of NoWarningBookingDaysData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NoWarningBookingDaysData> GetAll();
        /// <summary>
        /// Gets all NoWarningBookingDays objects of one employee.
        /// </summary>
        /// <param name="employeeId">EmployeeId of NoWarningBookingDays.</param>
        /// <returns>List of NoWarningBookingDaysData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NoWarningBookingDaysData> GetByEmployeeId(int employeeId);
        /// <summary>
        /// Gets a NoWarningBookingDays of one employee on a specific day.
        /// </summary>
        /// <param name="employeeId">EmployeeId of NoWarningBookingDays.</param>
        /// <param name="day">Day of NoWarningBookingDays.</param>
        /// <returns>NoWarningBookingDaysData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        NoWarningBookingDaysData GetByEmployeeIdDay(int employeeId, DateTime day);
    }
}
