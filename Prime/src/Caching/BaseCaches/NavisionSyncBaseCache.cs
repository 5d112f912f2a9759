/*
 * Links sync records to WebServiceCache.NavisionSyncService. Each record is keyed by its Guid and
 * grouped by the int in CreatedBy, so Load1 fetches all syncs with one CreatedBy value, TryLoad
 * fetches one sync by Guid and LoadAll fetches every sync.
 */
using System;
using System.Collections.Generic;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.Common;
using Prime.ServiceContracts.Base;

namespace Prime.Client.Caching.BaseCaches
{
	/// <summary>
	/// Caches syncs by Guid, grouped by the int id stored in CreatedBy.
	/// </summary>
	public class NavisionSyncBaseCache : CacheBase1<Guid, int, NavisionSyncData>
	{
		public static readonly NavisionSyncBaseCache Instance = new NavisionSyncBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.NavisionSync; } }

		public override Guid GetKey(NavisionSyncData item)
		{
			return item.Guid;
		}

		protected override int GetKey1(NavisionSyncData item)
		{
			// The group key is the int CreatedBy while the item key is a Guid, so the two keys
			// have different types.
			return item.CreatedBy;
		}

		protected override bool TryLoad(Guid key, out NavisionSyncData item)
		{
			// Returns false when the service has no sync for that Guid.
			item = WebServiceCache.NavisionSyncService.GetByGuid(key);
			return item != null;
		}

		protected override List<NavisionSyncData> Load1(int key)
		{
			// Throws InvalidCastException if the service reply is not a List.
			return (List<NavisionSyncData>)WebServiceCache.NavisionSyncService.GetByCreatedBy(key);
		}

		/// <summary>
		/// Removes from the cache every cached sync with this CreatedBy value.
		/// </summary>
		public void DeleteByCreatedBy(int key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<NavisionSyncData> LoadAll()
		{
			return (List<NavisionSyncData>)WebServiceCache.NavisionSyncService.GetAll();
		}
	}
}
