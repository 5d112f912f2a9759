/*
 * Caches generic property categories by their integer Id, loading one category through the
 * service's GetById when TryLoad is asked for a key and the whole set through GetAll.
 */
using System.Collections.Generic;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.Common;
using Prime.ServiceContracts.Base;

namespace Prime.Client.Caching.BaseCaches
{
	public class GenericPropertyCategoryBaseCache : CacheBase<int, GenericPropertyCategoryData>
	{
		public static readonly GenericPropertyCategoryBaseCache Instance = new GenericPropertyCategoryBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.GenericPropertyCategory; } }

		public override int GetKey(GenericPropertyCategoryData item)
		{
			return item.Id;
		}

		protected override bool TryLoad(int key, out GenericPropertyCategoryData item)
		{
			item = WebServiceCache.GenericPropertyCategoryService.GetById(key);
			// A null reply from the service means there is no category with that Id, so TryLoad
			// reports false with item left null.
			return item != null;
		}

		public override void SetKey(GenericPropertyCategoryData item, int id)
		{
			item.Id = id;
		}

		protected override List<GenericPropertyCategoryData> LoadAll()
		{
			return (List<GenericPropertyCategoryData>)WebServiceCache.GenericPropertyCategoryService.GetAll();
		}
	}
}
