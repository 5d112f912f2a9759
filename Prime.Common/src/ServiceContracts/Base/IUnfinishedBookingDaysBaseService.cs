/*
 * Declares a WCF contract for reading unfinished booking day records: all of them, those for one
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
    public interface IUnfinishedBookingDaysBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<UnfinishedBookingDaysData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<UnfinishedBookingDaysData> GetByEmployeeId( int employeeId);

        /// <summary>
        /// The day is passed as a full DateTime; the contract does not restrict it to a date.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        UnfinishedBookingDaysData GetByEmployeeIdDay( int employeeId,  DateTime day);
    }
}
