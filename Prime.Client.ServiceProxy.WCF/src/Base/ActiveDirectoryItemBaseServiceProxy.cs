/*
 * Lets callers read directory items by wrapping each IActiveDirectoryItemService operation in a
 * lambda for the inherited Invoke and returning its typed result.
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
	public class ActiveDirectoryItemBaseServiceProxy : ClientProxyBase<IActiveDirectoryItemService>, IActiveDirectoryItemBaseService
	{
		public virtual BinarySerializableList<ActiveDirectoryItemData> GetAll()
		{
			return Invoke<BinarySerializableList<ActiveDirectoryItemData>>(service => service.GetAll());
		}

		/// <summary>
		/// Unlike the int keys in the other proxies, this key is a string; it is forwarded as
		/// given, null included.
		/// </summary>
		public virtual ActiveDirectoryItemData GetById(string id)
		{
			return Invoke<ActiveDirectoryItemData>(service => service.GetById(id));
		}
	}
}
