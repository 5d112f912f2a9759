/*
 * Maps Primavera activities to Prime project tasks on CacheBase2, keyed by the int Primavera
 * activity id. Mappings are also grouped by Prime project id (key 1) and by Prime project task
 * Guid (key 2). Each grouping has a loader on WebServiceCache.PrimaveraActivityMappingService and
 * a Delete method that passes the group's items to Remove. TryLoad fetches one mapping per
 * activity id.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.ServiceContracts.Base;
using Prime.Client.WebService;
using Prime.Client.Caching;

namespace Prime.Client.Caching.BaseCaches
{
	public class PrimaveraActivityMappingBaseCache:CacheBase2<int, int, Guid, PrimaveraActivityMappingData>
	{

		#region Constructors

		public static readonly PrimaveraActivityMappingBaseCache Instance = new PrimaveraActivityMappingBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PrimaveraActivityMapping; }
		}

		public override int GetKey(PrimaveraActivityMappingData item)
		{
			// The primary key is the Primavera activity id, not a Prime id, and TryLoad queries
			// the service by that same id.
			return item.PrimaveraActivityId;
		}

		protected override int GetKey1(PrimaveraActivityMappingData item)
		{
			// Key 1 groups mappings by Prime project id; Load1 and DeleteByPrimeProjectid take the
			// same int.
			return item.PrimeProjectid;
		}

		protected override Guid GetKey2(PrimaveraActivityMappingData item)
		{
			// Key 2 groups mappings by Prime project task Guid; Load2 and
			// DeleteByPrimeProjectTaskGuid take that Guid.
			return item.PrimeProjectTaskGuid;
		}

		protected override bool TryLoad(int key, out PrimaveraActivityMappingData item)
		{
			item = WebServiceCache.PrimaveraActivityMappingService.GetByPrimaveraActivityId(key);
			return item != null;
		}

		protected override List<PrimaveraActivityMappingData> Load1(int key)
		{
			return WebServiceCache.PrimaveraActivityMappingService.GetByPrimeProjectid(key);
		}

		public void DeleteByPrimeProjectid(int key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PrimaveraActivityMappingData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PrimaveraActivityMappingData> Load2(Guid key)
		{
			return WebServiceCache.PrimaveraActivityMappingService.GetByPrimeProjectTaskGuid(key);
		}

		public void DeleteByPrimeProjectTaskGuid(Guid key)
		{
			var dictionary = this.GetDictionary2(key);
			foreach (PrimaveraActivityMappingData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PrimaveraActivityMappingData> LoadAll()
		{
			return WebServiceCache.PrimaveraActivityMappingService.GetAll();
		}

		#endregion Methods
	}
}
