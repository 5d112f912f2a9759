/*
 * Forwards both IGenericPropertyValueService operations through the Invoke method of
 * ClientProxyBase, which is closed over that same interface. Each call passes its arguments
 * unaltered and returns the service result.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System.Diagnostics;
	using System.ServiceModel;
	using Messaging.Binary;
	using ServiceContracts;
	using System.Collections.Generic;
	using global::Prime.Data.Reference;
	using global::Prime.DataObjects;
	using global::Prime.ListObjects;
	using global::Prime.Messaging;

	[DebuggerStepThrough]
	public class GenericPropertyValueServiceProxy : ClientProxyBase<IGenericPropertyValueService>, IGenericPropertyValueService
	{
		public List<GenericPropertyValueData> GetByFormIdAndValueId(int formId, object valueId)
		{
			return Invoke((service) => service.GetByFormIdAndValueId(formId, valueId));
		}

		/// <summary>
		/// Both lists travel in the same call; the proxy does not check either for null, emptiness
		/// or shared entries before sending them.
		/// </summary>
		public bool UpdateValues(int formType, List<GenericPropertyValueData> toBeChanged, List<GenericPropertyValueData> toBeInserted)
		{
			return Invoke((service) => service.UpdateValues(formType, toBeChanged, toBeInserted));
		}
	}
}
