/*
 * Exposes a single read-all query for directory settings; GetAll wraps
 * IActiveDirectorySettingsService.GetAll in a lambda, passes it to the inherited Invoke, and
 * returns the list it yields.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.DataObjects;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
	[DebuggerStepThrough]
	public class ActiveDirectorySettingsBaseServiceProxy : ClientProxyBase<IActiveDirectorySettingsService>, IActiveDirectorySettingsBaseService
	{
		public virtual BinarySerializableList<ActiveDirectorySettingsData> GetAll()
		{
			return Invoke<BinarySerializableList<ActiveDirectorySettingsData>>(service => service.GetAll());
		}
	}
}
