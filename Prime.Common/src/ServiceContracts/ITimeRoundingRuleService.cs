/*
 * Declares the WCF contract that adds a deletion check and a batch update for time rounding rules
 * to the operations of ITimeRoundingRuleBaseService.
 */
using System.Net.Security;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface ITimeRoundingRuleService : ITimeRoundingRuleBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int timeRoundingRuleId);

        /// <summary>
        /// Both the request and the result are typed by TimeRoundingRuleData, so one call carries a
        /// whole batch of rules.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<TimeRoundingRuleData> BatchUpdate(BatchUpdateRequestBinarySerializable<TimeRoundingRuleData> message);
    }
}
