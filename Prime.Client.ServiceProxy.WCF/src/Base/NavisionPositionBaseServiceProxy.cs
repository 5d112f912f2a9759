/*
 * Client-side proxy over INavisionPositionService offering a full list, a per-mandator list and
 * two single-record lookups. All of them are forwarded through the inherited Invoke helper, with
 * their arguments unchanged.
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
	public class NavisionPositionBaseServiceProxy : ClientProxyBase<INavisionPositionService>, INavisionPositionBaseService
	{
        public virtual BinarySerializableList<NavisionPositionData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<NavisionPositionData> GetByMandatorGuid(Guid mandatorGuid)
        {
            return Invoke(service => service.GetByMandatorGuid(mandatorGuid));
        }

        /// <summary>
        /// Both arguments are forwarded in declaration order, and the result is a single record
        /// rather than a list.
        /// </summary>
        public virtual NavisionPositionData GetByNavisionIdMandatorGuid(Int32 navisionId, Guid mandatorGuid)
        {
            return Invoke(service => service.GetByNavisionIdMandatorGuid(navisionId, mandatorGuid));
        }

        public virtual NavisionPositionData GetByGuid(Guid guid)
        {
            return Invoke(service => service.GetByGuid(guid));
        }
	}
}
