/*
 * Declares a WCF contract for reading time rounding rules, either all of them or one by its int
 * id.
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
    public interface ITimeRoundingRuleBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRoundingRuleData> GetAll();

        /// <summary>
        /// The key is an int here, while several of the other contracts key their records by Guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TimeRoundingRuleData GetById( int id);
    }
}
