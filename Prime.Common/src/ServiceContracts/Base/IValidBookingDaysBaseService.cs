/*
 * Declares a WCF contract for reading valid booking day records: all of them, those for one
 * employee, or the one record for an employee and a day.
 */
using System;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    [ServiceContract(
        Namespace = "http://services.example",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IValidBookingDaysBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ValidBookingDaysData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ValidBookingDaysData> GetByEmployeeId( int employeeId);

        /// <summary>
        /// Uses the same key shape as IUnfinishedBookingDaysBaseService.GetByEmployeeIdDay: an int
        /// employee id plus a full DateTime.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ValidBookingDaysData GetByEmployeeIdDay( int employeeId,  DateTime day);
    }
}
