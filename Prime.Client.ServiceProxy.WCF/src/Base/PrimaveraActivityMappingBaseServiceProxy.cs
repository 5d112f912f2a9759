/*
 * Forwards activity-mapping lookups to a remote service through the inherited Invoke helper. Three
 * queries return lists and one returns a single record. In each one, the lambda only captures the
 * key argument and calls the contract operation of the same name, so the proxy adds no filtering
 * of its own.
 */
using System.Diagnostics;
using System;

using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;
using Prime.DataObjects;

using Prime.Messaging.Binary;
namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class PrimaveraActivityMappingBaseServiceProxy : ClientProxyBase<IPrimaveraActivityMappingService>, IPrimaveraActivityMappingBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraActivityMappingData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraActivityMappingData> GetByPrimeProjectTaskGuid(Guid primeProjectTaskGuid)
        {
            return base.Invoke(service => service.GetByPrimeProjectTaskGuid(primeProjectTaskGuid));
        }

        public virtual BinarySerializableList<PrimaveraActivityMappingData> GetByPrimeProjectid(int primeProjectid)
        {
            return base.Invoke(service => service.GetByPrimeProjectid(primeProjectid));
        }

        /// <summary>
        /// Returns one record rather than a list: whatever the service sends for this activity id
        /// is passed straight through.
        /// </summary>
        public virtual PrimaveraActivityMappingData GetByPrimaveraActivityId(int primaveraActivityId)
        {
            return base.Invoke(service => service.GetByPrimaveraActivityId(primaveraActivityId));
        }


        #endregion BaseCode
    }

}
