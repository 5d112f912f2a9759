/*
 * Client proxy for the category service. Each method wraps the same-named ICategoryService call in
 * a lambda for the inherited Invoke and returns the result. Besides GetAll and GetById, it offers
 * filters by an int type and by two bool flags.
 */
using System.ServiceModel;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base {
	// +----------------------------------+
	// |   ########  CategoryService  #####  |
	// +----------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class CategoryBaseServiceProxy : ClientProxyBase<ICategoryService>, ICategoryBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.CategoryData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The type is a plain int sent as given, and no range is checked on the client.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.CategoryData> GetByType(int type) {
			return Invoke((service) => { return service.GetByType(type); });
		}

		/// <summary>
		/// The parameter is a non-nullable bool, so each call asks for exactly one flag value, and
		/// false is sent as a real argument.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.CategoryData> GetByIsInternal(bool isInternal) {
			return Invoke((service) => { return service.GetByIsInternal(isInternal); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.CategoryData> GetByIsProduct(bool isProduct) {
			return Invoke((service) => { return service.GetByIsProduct(isProduct); });
		}

		/// <summary>
		/// The id is an int here, while several other proxies in this namespace key their lookups
		/// by Guid.
		/// </summary>
		public virtual Prime.DataObjects.CategoryData GetById(int id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
