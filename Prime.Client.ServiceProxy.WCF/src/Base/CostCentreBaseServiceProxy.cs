/*
 * Client proxy for the cost centre service, forwarding GetAll and a Guid-keyed GetById to
 * ICostCentreService through the inherited Invoke.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +-------------------------------------------+
	// |   ########  CostCentreService  #####  |
	// +-------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class CostCentreBaseServiceProxy : ClientProxyBase<ICostCentreService>, ICostCentreBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.CostCentreData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// Guid ids go to the service unchecked, and Invoke's return value is handed straight back.
		/// </summary>
		public virtual Prime.DataObjects.CostCentreData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
