/*
 * Forwards activity queries from the client to a remote service through the inherited Invoke
 * helper. Each method hands Invoke a lambda that calls the contract operation of the same name
 * with the captured arguments, and the result comes back to the caller unchanged.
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
    public class PrimaveraActivityBaseServiceProxy : ClientProxyBase<IPrimaveraActivityService>, IPrimaveraActivityBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraActivityData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraActivityData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }

        public virtual BinarySerializableList<PrimaveraActivityData> GetByChangeSetGuidProjectId(Guid changeSetGuid, int projectId)
        {
            return base.Invoke(service => service.GetByChangeSetGuidProjectId(changeSetGuid, projectId));
        }

        public virtual PrimaveraActivityData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }

        #endregion BaseCode
    }

}
