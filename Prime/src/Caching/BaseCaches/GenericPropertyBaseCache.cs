/*
 * Caches generic property records fetched from the web service, indexing each one by its Id and by
 * two secondary keys, its category and its property list. Single records, per-category lists,
 * per-list lists and the full set each come from a different service call when the base cache asks
 * for them. The Delete and Clear methods act on the items grouped under one secondary key.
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
	public class GenericPropertyBaseCache : CacheBase2<int, int, int, GenericPropertyData>
	{
		public static readonly GenericPropertyBaseCache Instance = new GenericPropertyBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.GenericProperty; } }

		public override int GetKey(GenericPropertyData item)
		{
			return item.Id;
		}

		protected override int GetKey1(GenericPropertyData item)
		{
			return item.PropertyCategoryId;
		}

		protected override int GetKey2(GenericPropertyData item)
		{
			// A property with no list maps to -1, so all unlisted properties share one secondary
			// group; for example, PropertyListsId null gives key2 -1.
			return item.PropertyListsId.GetValueOrDefault(-1);
		}

		protected override bool TryLoad(int key, out GenericPropertyData item)
		{
			item = WebServiceCache.GenericPropertyService.GetById(key);
			return item != null;
		}

		protected override List<GenericPropertyData> Load1(int key)
		{
			return (List<GenericPropertyData>)WebServiceCache.GenericPropertyService.GetByPropertyCategoryId(key);
		}

		public void DeleteByPropertyCategoryId(int key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<GenericPropertyData> Load2(int key)
		{
			return (List<GenericPropertyData>)WebServiceCache.GenericPropertyService.GetByPropertyListsId(key);
		}

		public void DeleteByPropertyListsId(int key)
		{
			var dictionary = GetDictionary2(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		public void ClearByPropertyListsId(int key)
		{
			var dictionary = GetDictionary2(key);

			foreach (var item in dictionary.Values)
			{
				// The items stay cached and are changed in place rather than removed as in
				// DeleteByPropertyListsId.
				item.PropertyListsId = null;
			}
		}

		public override void SetKey(GenericPropertyData item, int id)
		{
			item.Id = id;
		}

		protected override List<GenericPropertyData> LoadAll()
		{
			return (List<GenericPropertyData>)WebServiceCache.GenericPropertyService.GetAll();
		}
	}
}
