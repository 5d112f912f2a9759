/*
 * Caches budget classes keyed by Guid and loads one by Guid, or all of them, from the budget class
 * web service. It defines no secondary keys and no SetKey override.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class BudgetClassBaseCache : CacheBase<System.Guid, BudgetClassData>
	{
		public static readonly BudgetClassBaseCache Instance = new BudgetClassBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.BudgetClass;}}
		public override System.Guid GetKey(BudgetClassData item)
		{
			return item.Guid;
		}
		/// <summary>
		/// A null reply from GetByGuid makes TryLoad return false.
		/// </summary>
		protected override bool TryLoad(System.Guid key, out BudgetClassData item)
		{
			item = WebServiceCache.BudgetClassService.GetByGuid(key);
			return item != null;
		}
		protected override List<BudgetClassData> LoadAll()
		{
			return WebServiceCache.BudgetClassService.GetAll();
		}
	}
}
