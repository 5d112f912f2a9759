/*
 * Declares a WCF contract for reading travel confirmer records keyed by an employee id and a
 * confirmer employee id. Callers can get all records, those matching either id alone, or the one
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
    public interface ITravelConfirmersBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelConfirmersData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelConfirmersData> GetByConfirmerEmployeeId( int confirmerEmployeeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelConfirmersData> GetByEmployeeId( int employeeId);

        /// <summary>
        /// The arguments go employeeId first, then confirmerEmployeeId. Both are plain ints, so
        /// swapping them still compiles but asks for a different pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelConfirmersData GetByEmployeeIdConfirmerEmployeeId( int employeeId, int confirmerEmployeeId);
    }
}
