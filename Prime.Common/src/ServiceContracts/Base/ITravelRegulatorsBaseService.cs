/*
 * Declares a WCF contract for reading travel regulator records keyed by an employee id and a
 * regulator employee id. Callers can get all records, those matching either id alone, or the one
 * record for a given pair.
 */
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
    public interface ITravelRegulatorsBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelRegulatorsData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelRegulatorsData> GetByEmployeeId( int employeeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelRegulatorsData> GetByRegulatorEmployeeId( int regulatorEmployeeId);

        /// <summary>
        /// Both parameters are ints, in employee-then-regulator order; swapping them still compiles
        /// but asks for a different pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelRegulatorsData GetByEmployeeIdRegulatorEmployeeId( int employeeId, int regulatorEmployeeId);
    }
}
