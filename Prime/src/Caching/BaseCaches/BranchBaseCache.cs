/*
 * Caches branch records by integer Id and loads single branches, or the full branch list, from the
 * branch web service. SetKey writes a new id back onto a record.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class BranchBaseCache : CacheBase<int, BranchData>
	{
		public static readonly BranchBaseCache Instance = new BranchBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.Branch;}}
		public override int GetKey(BranchData item)
		{
			return item.Id;
		}
		/// <summary>
		/// Returns true only when the service returned a branch for the id.
		/// </summary>
		protected override bool TryLoad(int key, out BranchData item)
		{
			item = WebServiceCache.BranchService.GetById(key);
			return item != null;
		}
		public override void SetKey(BranchData item, int id)
		{
			item.Id = id;
		}
		protected override List<BranchData> LoadAll()
		{
			return WebServiceCache.BranchService.GetAll();
		}
	}
}
