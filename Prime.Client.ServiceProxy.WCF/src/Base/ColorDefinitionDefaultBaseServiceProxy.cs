/*
 * Client proxy for the color definition default service, forwarding GetAll and GetById to
 * IColorDefinitionDefaultService through lambdas handed to the inherited Invoke.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +-----------------------------------------------------+
	// |   ########  ColorDefinitionDefaultService  #####  |
	// +-----------------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class ColorDefinitionDefaultBaseServiceProxy : ClientProxyBase<IColorDefinitionDefaultService>, IColorDefinitionDefaultBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.ColorDefinitionDefaultData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// Returns one ColorDefinitionDefaultData for the given Guid, with no client-side check on
		/// the id.
		/// </summary>
		public virtual Prime.DataObjects.ColorDefinitionDefaultData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
