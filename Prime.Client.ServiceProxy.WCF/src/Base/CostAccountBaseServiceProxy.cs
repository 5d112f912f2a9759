/*
 * Client proxy for the cost account service, forwarding GetAll and a Guid-keyed GetById to
 * ICostAccountService through the inherited Invoke.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +-------------------------------------------+
	// |   ########  CostAccountService  #####  |
	// +-------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class CostAccountBaseServiceProxy : ClientProxyBase<ICostAccountService>, ICostAccountBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.CostAccountData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The Guid key is captured in the lambda and sent unchecked, and the result of Invoke is
		/// returned directly.
		/// </summary>
		public virtual Prime.DataObjects.CostAccountData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
