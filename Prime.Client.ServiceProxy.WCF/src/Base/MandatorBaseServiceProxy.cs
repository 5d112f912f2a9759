/*
 * Client-side proxy for the mandator service. Each method forwards to the same-named
 * IMandatorService operation through the inherited Invoke helper, and the lookups by name or by
 * Guid return one MandatorData rather than a list.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class MandatorBaseServiceProxy : ClientProxyBase<IMandatorService>, IMandatorBaseService
	{
        public virtual BinarySerializableList<MandatorData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual MandatorData GetByName(String name)
        {
            return Invoke(service => service.GetByName(name));
        }

        public virtual MandatorData GetByGuid(Guid guid)
        {
            return Invoke(service => service.GetByGuid(guid));
        }
	}
}
