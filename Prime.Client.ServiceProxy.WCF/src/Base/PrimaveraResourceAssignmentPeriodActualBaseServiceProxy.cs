/*
 * Forwards queries for resource-assignment period actuals to a remote service through the
 * inherited Invoke helper: all records, those of one change set, or one record by Guid. Each
 * lambda calls the contract operation of the same name and returns its result unchanged.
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
    /// DebuggerStepThrough keeps the debugger from stepping into these forwards.
    /// </summary>
    [DebuggerStepThrough]
    public class PrimaveraResourceAssignmentPeriodActualBaseServiceProxy : ClientProxyBase<IPrimaveraResourceAssignmentPeriodActualService>, IPrimaveraResourceAssignmentPeriodActualBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraResourceAssignmentPeriodActualData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraResourceAssignmentPeriodActualData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }

        public virtual PrimaveraResourceAssignmentPeriodActualData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }

        #endregion BaseCode
    }

}
