/*
 * Forwards financial-period queries to a remote service through the inherited Invoke helper. Each
 * method passes a lambda that calls the contract operation of the same name with its captured
 * argument, and the list or single record it returns goes back to the caller unchanged.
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
    public class PrimaveraFinancialPeriodBaseServiceProxy : ClientProxyBase<IPrimaveraFinancialPeriodService>, IPrimaveraFinancialPeriodBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraFinancialPeriodData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraFinancialPeriodData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }

        public virtual PrimaveraFinancialPeriodData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }

        #endregion BaseCode
    }

}
