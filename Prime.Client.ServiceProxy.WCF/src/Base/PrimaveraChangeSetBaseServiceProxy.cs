/*
 * Forwards change-set queries to a remote service through the inherited Invoke helper: all change
 * sets, those of one user id, or one change set by Guid. Unlike the sibling proxies, it takes its
 * contract from Prime.ServiceContracts rather than the Implementation namespace.
 */
using System.Diagnostics;
using System;

using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;
using Prime.DataObjects;

using Prime.Messaging.Binary;
namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class PrimaveraChangeSetBaseServiceProxy : ClientProxyBase<IPrimaveraChangeSetService>, IPrimaveraChangeSetBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraChangeSetData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraChangeSetData> GetByUserId(int userId)
        {
            return base.Invoke(service => service.GetByUserId(userId));
        }

        public virtual PrimaveraChangeSetData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }

        #endregion BaseCode
    }

}
