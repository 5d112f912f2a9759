/*
 * Proxy for time-rounding rules, built on a base proxy class specific to this service. Each method
 * forwards its argument to the contract operation of the same name through Invoke.
 */
using Prime.Messaging;
using Prime.DataObjects;
using Prime.ServiceContracts;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF
{
    public class TimeRoundingRuleServiceProxy :  TimeRoundingRuleBaseServiceProxy, ITimeRoundingRuleService
    {
        #region ITimeRoundingRuleService Members

        public ChangeInformation CanDelete(int timeRoundingRuleId) 
        {
            return Invoke(service => service.CanDelete(timeRoundingRuleId));
        }

        /// <summary>
        /// The service's result for the whole batch request is returned to the caller unchanged.
        /// </summary>
        public BatchUpdateResult<TimeRoundingRuleData> BatchUpdate(BatchUpdateRequestBinarySerializable<TimeRoundingRuleData> message)
        {
            return Invoke(service => service.BatchUpdate(message));
        }
        #endregion
    }
}
