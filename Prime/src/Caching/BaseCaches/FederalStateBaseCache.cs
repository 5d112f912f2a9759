/*
 * Caches federal state records by their integer Id, without a secondary index; single records come
 * from FederalStateService.GetById and the full set from GetAll, both reached through
 * WebServiceCache.
 */
namespace Prime.Client.Caching.BaseCaches
{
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

	
	public class FederalStateBaseCache : CacheBase<int,FederalStateData>
	{
		public static readonly FederalStateBaseCache Instance = new FederalStateBaseCache();

		public override Prime.Common.PrimeSelectionType SelectionType { get { return PrimeSelectionType.FederalState; } }

		public override int GetKey(FederalStateData item)
		{
			return item.Id;
		}
		protected override bool TryLoad(int key, out FederalStateData item)
		{
			item = WebServiceCache.FederalStateService.GetById(key);
			// Null from the service means the Id is unknown, so the lookup reports false and item
			// stays null.
			return item != null;
		}
		protected override List<FederalStateData> LoadAll()
		{
			return WebServiceCache.FederalStateService.GetAll();
		}
	}
}
