/*
 * Caches gas day statistics by their Guid and groups them by integer EmployeeId.
 * GasDayStatsService, reached through WebServiceCache, loads single records by Guid, an employee's
 * records, and the full set.
 */
namespace Prime.Client.Caching.BaseCaches
{
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using Prime.Client.ServiceProxy;
	using Prime.Client.WebService;
	using Prime.Common;
	using Prime.Client.Caching.Base;
	using Prime.DataObjects;
	using Prime.ServiceContracts.Base;
	using Prime.Messaging;
	using Prime.Messaging.Binary;

	
	public class GasDayStatsBaseCache : CacheBase1<System.Guid,int,GasDayStatsData>
	{
		public static readonly GasDayStatsBaseCache Instance = new GasDayStatsBaseCache();

		public override Prime.Common.PrimeSelectionType SelectionType { get { return PrimeSelectionType.GasDayStats; } }

		public override Guid GetKey(GasDayStatsData item)
		{
			// The primary key is the record's Guid property, while the secondary key is the
			// integer EmployeeId, so the two keys have different types.
			return item.Guid;
		}
		protected override int GetKey1(GasDayStatsData item)
		{
			return item.EmployeeId;
		}
		protected override bool TryLoad(Guid key, out GasDayStatsData item)
		{
			item = WebServiceCache.GasDayStatsService.GetByGuid(key);
			// Null from GetByGuid means no statistics record has this Guid, so the result is
			// false.
			return item != null;
		}
		protected override List<GasDayStatsData> Load1(int key)
		{
			return WebServiceCache.GasDayStatsService.GetByEmployeeId(key);
		}
		public void DeleteByEmployeeId(int key)
		{
			var dict = this.GetDictionary1(key);
			// Removes each cached statistics record for this employee one at a time with Remove.
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		protected override List<GasDayStatsData> LoadAll()
		{
			return WebServiceCache.GasDayStatsService.GetAll();
		}
	}
}
