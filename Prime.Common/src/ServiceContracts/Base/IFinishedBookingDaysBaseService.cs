using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for FinishedBookingDaysBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IFinishedBookingDaysBaseService
    {
        /// <summary>
        /// Gets all FinishedBookingDays objects.
        /// </summary>
        /// <returns>List of FinishedBookingDaysData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishedBookingDaysData> GetAll();
        /// <summary>
        /// Gets all FinishedBookingDays objects of one employee.
        /// </summary>
        /// <param name="employeeId">EmployeeId of FinishedBookingDays.</param>
        /// <returns>List of FinishedBookingDaysData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishedBookingDaysData> GetByEmployeeId(int employeeId);
        /// <summary>
        /// Gets a FinishedBookingDays of one employee on a specific day.
        /// </summary>
        /// <param name="employeeId">EmployeeId of FinishedBookingDays.</param>
        /// <param name="day">Day of FinishedBookingDays.</param>
        /// <returns>FinishedBookingDaysData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        FinishedBookingDaysData GetByEmployeeIdDay(int employeeId, DateTime day);
    }
}
