/*
 * Caches price lists by Guid on CacheBase1 and uses the customer id as the secondary key, loading
 * through WebServiceCache.PriceListService. Lists that have no customer are grouped under -1.
 * DeleteByCustomerId removes a customer's lists from the cache, while ClearByCustomerId keeps them
 * and only blanks their CustomerId.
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
	public class PriceListBaseCache:CacheBase1<Guid, int, PriceListData>
	{

		#region Constructors

		public static readonly PriceListBaseCache Instance = new PriceListBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PriceList; }
		}

		public override Guid GetKey(PriceListData item)
		{
			return item.Guid;
		}

		protected override int GetKey1(PriceListData item)
		{
			// A null CustomerId maps to -1, so every list without a customer shares the group key
			// -1.
			return item.CustomerId.GetValueOrDefault(-1);
		}

		protected override bool TryLoad(Guid key, out PriceListData item)
		{
			item = WebServiceCache.PriceListService.GetByGuid(key);
			return item != null;
		}

		protected override List<PriceListData> Load1(int key)
		{
			return WebServiceCache.PriceListService.GetByCustomerId(key);
		}

		public void DeleteByCustomerId(int key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PriceListData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		public void ClearByCustomerId(int key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PriceListData x in dictionary.Values)
			{
				// Only the field changes and no Remove or re-add is made, so GetKey1 for this item
				// now returns -1.
				x.CustomerId = null;
			}
		}

		public override void SetKey(PriceListData item, int id)
		{
			// Writes the int to Id. GetKey reads Guid, so the item's cache key is not affected.
			item.Id = id;
		}

		protected override List<PriceListData> LoadAll()
		{
			return WebServiceCache.PriceListService.GetAll();
		}

		#endregion Methods
	}
}
