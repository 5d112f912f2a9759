/*
 * Client-side proxy for the category service: each method wraps the same-named service call in a
 * lambda for the inherited Invoke and returns what Invoke returns, with arguments and results
 * passed on unchanged.
 */
using System.ServiceModel.Channels;
using Prime.Client.ServiceProxy.WCF;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
	public class CategoryServiceProxy : CategoryBaseServiceProxy, ICategoryService
	{


		public CategoryData GetDefaultInternalCategory()
		{
			return Invoke(service => service.GetDefaultInternalCategory());
		}
		
		public ChangeInformation CanDelete(int id)
		{
			return Invoke(service => service.CanDelete(id));
		}
		
		public BatchUpdateResult<CategoryData> BatchUpdate(BatchUpdateRequestBinarySerializable<CategoryData> data)
		{
			return Invoke(service => service.BatchUpdate(data));
		}
	}
}
