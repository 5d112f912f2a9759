/*
 * Caches activity types keyed by Guid and loads them by Guid, or as a full list, from the activity
 * type web service.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class ActivityTypeBaseCache : CacheBase<System.Guid, ActivityTypeData>
	{
		public static readonly ActivityTypeBaseCache Instance = new ActivityTypeBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.ActivityType;}}
		public override System.Guid GetKey(ActivityTypeData item)
		{
			return item.Guid;
		}
		protected override bool TryLoad(System.Guid key, out ActivityTypeData item)
		{
			item = WebServiceCache.ActivityTypeService.GetByGuid(key);
			return item != null;
		}
		/// <summary>
		/// SetKey receives an int and writes it to Id, which is a separate field from the Guid that
		/// GetKey uses as the cache key.
		/// </summary>
		public override void SetKey(ActivityTypeData item, int id)
		{
			item.Id = id;
		}
		protected override List<ActivityTypeData> LoadAll()
		{
			return WebServiceCache.ActivityTypeService.GetAll();
		}
	}
}
