/*
 * Client proxy for the cost type service, forwarding GetAll and a Guid-keyed GetById to
 * ICostTypeService through the inherited Invoke.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +---------------------------------------+
	// |   ########  CostTypeService  #####  |
	// +---------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class CostTypeBaseServiceProxy : ClientProxyBase<ICostTypeService>, ICostTypeBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.CostTypeData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The Guid is captured by the lambda and passed unchanged, and the service decides what an
		/// unknown id yields.
		/// </summary>
		public virtual Prime.DataObjects.CostTypeData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
