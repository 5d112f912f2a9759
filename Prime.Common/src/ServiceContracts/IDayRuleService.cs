/*
 * Adds to IDayRuleBaseService one WCF operation that applies a batch of day rule changes in a
 * single request and returns a BatchUpdateResult of DayRuleData, with failures sent back as
 * PrimeServiceFault.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IDayRuleService : IDayRuleBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<DayRuleData> BatchUpdate(BatchUpdateRequestBinarySerializable<DayRuleData> message);
    }
}
