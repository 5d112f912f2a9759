/*
 * Client proxy for the branch service: GetAll and GetById each wrap the matching IBranchService
 * call in a lambda, pass it to the inherited Invoke, and return the result.
 */
using System.ServiceModel;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base {
	// +---------------------------------+
	// |   ########  BranchService  #####  |
	// +---------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class BranchBaseServiceProxy : ClientProxyBase<IBranchService>, IBranchBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.BranchData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The int id is captured by the lambda and sent as given, with no local check for zero or
		/// negative values.
		/// </summary>
		public virtual Prime.DataObjects.BranchData GetById(int id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
