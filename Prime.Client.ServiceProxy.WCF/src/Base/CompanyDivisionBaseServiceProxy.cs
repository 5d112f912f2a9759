/*
 * Client proxy for the company division service: GetAll and the Guid-keyed GetById each forward to
 * ICompanyDivisionService by passing a lambda to the inherited Invoke.
 */
using System;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +---------------------------------------------+
	// |   ########  CompanyDivisionService  #####  |
	// +---------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class CompanyDivisionBaseServiceProxy : ClientProxyBase<ICompanyDivisionService>, ICompanyDivisionBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.CompanyDivisionData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The id is forwarded as given, and an empty Guid is not rejected here.
		/// </summary>
		public virtual Prime.DataObjects.CompanyDivisionData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
