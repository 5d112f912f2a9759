/*
 * Caches NavisionPositionData records by their Guid, with MandatorGuid as the one secondary key.
 * Single records, per-MandatorGuid lists and the full set each come from a separate service call.
 * DeleteByMandatorGuid removes a group's records, while ClearByMandatorGuid keeps them and blanks
 * their MandatorGuid.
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
	public class NavisionPositionBaseCache : CacheBase1<Guid, Guid, NavisionPositionData>
	{
		public static readonly NavisionPositionBaseCache Instance = new NavisionPositionBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.NavisionPosition; } }

		public override Guid GetKey(NavisionPositionData item)
		{
			return item.Guid;
		}

		protected override Guid GetKey1(NavisionPositionData item)
		{
			// Records with no MandatorGuid all fall into one group keyed Guid.Empty.
			return item.MandatorGuid ?? Guid.Empty;
		}

		protected override bool TryLoad(Guid key, out NavisionPositionData item)
		{
			item = WebServiceCache.NavisionPositionService.GetByGuid(key);
			// A null reply makes TryLoad return false.
			return item != null;
		}

		protected override List<NavisionPositionData> Load1(Guid key)
		{
			return (List<NavisionPositionData>)WebServiceCache.NavisionPositionService.GetByMandatorGuid(key);
		}

		public void DeleteByMandatorGuid(Guid key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		public void ClearByMandatorGuid(Guid key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				// Changed in place; the items are not removed from the cache here.
				item.MandatorGuid = null;
			}
		}

		protected override List<NavisionPositionData> LoadAll()
		{
			return (List<NavisionPositionData>)WebServiceCache.NavisionPositionService.GetAll();
		}
	}
}
