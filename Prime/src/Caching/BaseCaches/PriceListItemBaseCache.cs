/*
 * Caches price list items on CacheBase1 by their own Guid and groups them by the Guid of the price
 * list they belong to. Single items, one price list's items and the full set each come from the
 * matching call on WebServiceCache.PriceListItemService. DeleteByPriceListGuid drops one price
 * list's items from the cache.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.ServiceContracts.Base;
using Prime.Client.WebService;
using Prime.Client.Caching;

namespace Prime.Client.Caching.BaseCaches
{
	public class PriceListItemBaseCache:CacheBase1<Guid, Guid, PriceListItemData>
	{

		#region Constructors

		public static readonly PriceListItemBaseCache Instance = new PriceListItemBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PriceListItem; }
		}

		public override Guid GetKey(PriceListItemData item)
		{
			return item.Guid;
		}

		protected override Guid GetKey1(PriceListItemData item)
		{
			// The secondary key is the owning price list's Guid, which is what Load1 and
			// DeleteByPriceListGuid expect as their key.
			return item.PriceListGuid;
		}

		protected override bool TryLoad(Guid key, out PriceListItemData item)
		{
			item = WebServiceCache.PriceListItemService.GetByGuid(key);
			// A null result from the service means not found, and TryLoad reports that as false.
			return item != null;
		}

		protected override List<PriceListItemData> Load1(Guid key)
		{
			return WebServiceCache.PriceListItemService.GetByPriceListGuid(key);
		}

		public void DeleteByPriceListGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PriceListItemData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PriceListItemData> LoadAll()
		{
			return WebServiceCache.PriceListItemService.GetAll();
		}

		#endregion Methods
	}
}
