/*
 * Caches budget payments keyed by a Guid Id and indexes them by two parent links: the integer
 * ProjectId and the Guid BudgetPositionId. Load1 and Load2 fetch a group from the web service by
 * project or by budget position. DeleteByProjectId and DeleteByBudgetPositionId remove each cached
 * payment in that group. Both links are returned without a fallback, so there are no sentinel
 * values and no Clear methods.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class BudgetPaymentBaseCache : CacheBase2<System.Guid, int, System.Guid, BudgetPaymentData>
	{
		public static readonly BudgetPaymentBaseCache Instance = new BudgetPaymentBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.BudgetPayment;}}
		public override System.Guid GetKey(BudgetPaymentData item)
		{
			return item.Id;
		}
		/// <summary>
		/// Number 1 (GetKey1, Load1, GetDictionary1) refers to the project, and number 2 to the
		/// budget position.
		/// </summary>
		protected override int GetKey1(BudgetPaymentData item)
		{
			return item.ProjectId;
		}
		protected override System.Guid GetKey2(BudgetPaymentData item)
		{
			return item.BudgetPositionId;
		}
		protected override bool TryLoad(System.Guid key, out BudgetPaymentData item)
		{
			item = WebServiceCache.BudgetPaymentService.GetById(key);
			return item != null;
		}
		protected override List<BudgetPaymentData> Load1(int key)
		{
			return WebServiceCache.BudgetPaymentService.GetByProjectId(key);
		}
		public void DeleteByProjectId(int key)
		{
			var dict = GetDictionary1(key);
			foreach (BudgetPaymentData item in dict.Values)
				Remove(item);
		}
		protected override List<BudgetPaymentData> Load2(System.Guid key)
		{
			return WebServiceCache.BudgetPaymentService.GetByBudgetPositionId(key);
		}
		public void DeleteByBudgetPositionId(System.Guid key)
		{
			var dict = GetDictionary2(key);
			foreach (BudgetPaymentData item in dict.Values)
				Remove(item);
		}
		protected override List<BudgetPaymentData> LoadAll()
		{
			return WebServiceCache.BudgetPaymentService.GetAll();
		}
	}
}
