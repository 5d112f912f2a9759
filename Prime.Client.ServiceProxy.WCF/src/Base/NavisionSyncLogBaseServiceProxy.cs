/*
 * Client-side proxy exposing only GetAll, which forwards to INavisionSyncLogService through the
 * inherited Invoke helper and returns the resulting list as received.
 */
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class NavisionSyncLogBaseServiceProxy : ClientProxyBase<INavisionSyncLogService>, INavisionSyncLogBaseService
	{
        public virtual BinarySerializableList<NavisionSyncLogData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }
	}
}
