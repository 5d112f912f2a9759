/*
 * Client-side proxy with a single read, GetAll, which forwards to IIpLogService through the
 * inherited Invoke helper and returns its list unchanged.
 */
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class IpLogBaseServiceProxy : ClientProxyBase<IIpLogService>, IIpLogBaseService
	{
        public virtual BinarySerializableList<IpLogData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }
	}
}
