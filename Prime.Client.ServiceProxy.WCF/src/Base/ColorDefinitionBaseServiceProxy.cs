/*
 * Client proxy for the color definition service, forwarding GetAll and a Guid-keyed GetById to
 * IColorDefinitionService through the inherited Invoke.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +----------------------------------------------+
	// |   ########  ColorDefinitionService  #####  |
	// +----------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class ColorDefinitionBaseServiceProxy : ClientProxyBase<IColorDefinitionService>, IColorDefinitionBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.ColorDefinitionData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The Guid is captured by the lambda and passed unchanged, and what an unknown id returns
		/// is decided by the service.
		/// </summary>
		public virtual Prime.DataObjects.ColorDefinitionData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
