/*
 * Client-side proxy over INavisionSyncService with three reads: all entries, the entries for an
 * Int32 createdBy value, and one entry by Guid. Each goes through the inherited Invoke helper
 * unchanged.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class NavisionSyncBaseServiceProxy : ClientProxyBase<INavisionSyncService>, INavisionSyncBaseService
	{
        public virtual BinarySerializableList<NavisionSyncData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Here createdBy is an Int32, not a Guid, and it is passed to the service contract as
        /// given.
        /// </summary>
        public virtual BinarySerializableList<NavisionSyncData> GetByCreatedBy(Int32 createdBy)
        {
            return Invoke(service => service.GetByCreatedBy(createdBy));
        }

        public virtual NavisionSyncData GetByGuid(Guid guid)
        {
            return Invoke(service => service.GetByGuid(guid));
        }
	}
}
