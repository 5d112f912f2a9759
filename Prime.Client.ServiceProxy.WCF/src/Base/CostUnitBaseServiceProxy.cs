/*
 * Client proxy for the cost unit service, forwarding GetAll and a Guid-keyed GetById to
 * ICostUnitService through the inherited Invoke.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +---------------------------------------+
	// |   ########  CostUnitService  #####  |
	// +---------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class CostUnitBaseServiceProxy : ClientProxyBase<ICostUnitService>, ICostUnitBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.CostUnitData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The id is forwarded unchanged, and an empty Guid is not rejected on the client side.
		/// </summary>
		public virtual Prime.DataObjects.CostUnitData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
