/*
 * Forwards queries for activity period actuals to a remote service through the inherited Invoke
 * helper. It can fetch all records, those of one change set, or a single record by Guid. Each
 * lambda captures its argument and returns the contract result unchanged.
 */
using System.Diagnostics;
using System;

using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;
using Prime.DataObjects;

using Prime.Messaging.Binary;
namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these one-line forwards instead of entering
    /// them.
    /// </summary>
    [DebuggerStepThrough]
    public class PrimaveraActivityPeriodActualBaseServiceProxy : ClientProxyBase<IPrimaveraActivityPeriodActualService>, IPrimaveraActivityPeriodActualBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraActivityPeriodActualData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraActivityPeriodActualData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }

        public virtual PrimaveraActivityPeriodActualData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }

        #endregion BaseCode
    }

}
