/*
 * Forwards project queries to a remote service through the inherited Invoke helper. It covers all
 * projects, those of one change set, and a single project by Guid. Each lambda calls the contract
 * operation of the same name, and its result is returned unchanged.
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
    public class PrimaveraProjectBaseServiceProxy : ClientProxyBase<IPrimaveraProjectService>, IPrimaveraProjectBaseService
    {
        #region BaseCode
        public virtual BinarySerializableList<PrimaveraProjectData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PrimaveraProjectData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }

        public virtual PrimaveraProjectData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }

        #endregion BaseCode
    }

}
