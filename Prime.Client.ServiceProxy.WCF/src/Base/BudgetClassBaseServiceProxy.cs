/*
 * Client proxy for the budget class service: each call is forwarded to IBudgetClassService through
 * a lambda passed to the inherited Invoke, which supplies the service instance.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +----------------------------------------+
	// |   ########  BudgetClassService  #####  |
	// +----------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class BudgetClassBaseServiceProxy : ClientProxyBase<IBudgetClassService>, IBudgetClassBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.BudgetClassData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The lookup is keyed by Guid, and an empty Guid is passed on without any check here.
		/// </summary>
		public virtual Prime.DataObjects.BudgetClassData GetByGuid(System.Guid guid) {
			return Invoke((service) => { return service.GetByGuid(guid); });
		}
	}
}
