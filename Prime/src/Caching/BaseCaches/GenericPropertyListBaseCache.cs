/*
 * Caches generic property lists keyed by Id, using GetById for a single miss and GetAll for a full
 * load.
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
	public class GenericPropertyListBaseCache : CacheBase<int, GenericPropertyListData>
	{
		public static readonly GenericPropertyListBaseCache Instance = new GenericPropertyListBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.GenericPropertyList; } }

		public override int GetKey(GenericPropertyListData item)
		{
			return item.Id;
		}

		protected override bool TryLoad(int key, out GenericPropertyListData item)
		{
			item = WebServiceCache.GenericPropertyListService.GetById(key);
			// Returns false when the service returns null, so a missing list leaves item null.
			return item != null;
		}

		public override void SetKey(GenericPropertyListData item, int id)
		{
			item.Id = id;
		}

		protected override List<GenericPropertyListData> LoadAll()
		{
			// The cast needs the service to hand back a List at runtime; any other collection type
			// throws InvalidCastException.
			return (List<GenericPropertyListData>)WebServiceCache.GenericPropertyListService.GetAll();
		}
	}
}
