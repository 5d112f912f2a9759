/*
 * Offers only a read-all query for activation history: GetAll passes a lambda calling
 * IActivationHistoryService.GetAll to the inherited Invoke and returns the list; there is no
 * filter and no lookup by id.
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
	public class ActivationHistoryBaseServiceProxy : ClientProxyBase<IActivationHistoryService>, IActivationHistoryBaseService
	{
		public virtual BinarySerializableList<ActivationHistoryData> GetAll()
		{
			return Invoke<BinarySerializableList<ActivationHistoryData>>(service => service.GetAll());
		}
	}
}
