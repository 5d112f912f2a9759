/*
 * Caches time rounding rules by integer Id with no secondary grouping. Records come from the time
 * rounding rule web service either one at a time through TryLoad or all together through LoadAll.
 */
namespace Prime.Client.Caching.BaseCaches
{
	using System;
	using System.Collections.Generic;

	using Prime.Client.Caching.Base;
	using Prime.Client.WebService;
	using Prime.Common;
	using Prime.DataObjects;
	using Prime.Messaging;

	/// <summary>
	/// CacheBase takes only the primary key type and the record type, so this cache has no GetKeyN,
	/// LoadN or DeleteBy members.
	/// </summary>
	public class TimeRoundingRuleBaseCache : CacheBase<Int32, TimeRoundingRuleData>
	{
		public override PrimeSelectionType SelectionType => PrimeSelectionType.TimeRoundingRule;

		public static readonly TimeRoundingRuleBaseCache Instance = new TimeRoundingRuleBaseCache();

		public override Int32 GetKey(TimeRoundingRuleData item) { return item.Id; }
		
		protected override bool TryLoad(int key, out TimeRoundingRuleData item)
		{
			item = WebServiceCache.TimeRoundingRuleService.GetById(key);
			return (item != null);
		}

		/// <summary>
		/// Writes the given integer into Id, which GetKey then reads back as the primary key.
		/// </summary>
		public override void SetKey(TimeRoundingRuleData item, int id)
		{
			item.Id = id;
		}

		protected override List<TimeRoundingRuleData> LoadAll()
		{
			return WebServiceCache.TimeRoundingRuleService.GetAll();
		}
	}
}
