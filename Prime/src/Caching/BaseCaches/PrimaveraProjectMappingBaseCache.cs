/*
 * Maps Primavera projects to Prime projects on CacheBase1. The Primavera id is the primary key and
 * the Prime id is the secondary key, and both are ints. All loads go through
 * WebServiceCache.PrimaveraProjectMappingService. DeleteByPrimeId removes every mapping of one
 * Prime project from the cache.
 */
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.ServiceContracts.Base;
using Prime.Client.WebService;
using Prime.Client.Caching;

namespace Prime.Client.Caching.BaseCaches
{
	public class PrimaveraProjectMappingBaseCache:CacheBase1<int, int, PrimaveraProjectMappingData>
	{

		#region Constructors

		public static readonly PrimaveraProjectMappingBaseCache Instance = new PrimaveraProjectMappingBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PrimaveraProjectMapping; }
		}

		public override int GetKey(PrimaveraProjectMappingData item)
		{
			// Both keys are ints, so the compiler does not catch a swap. TryLoad takes Primavera
			// ids, while Load1 and DeleteByPrimeId take Prime ids.
			return item.PrimaveraId;
		}

		protected override int GetKey1(PrimaveraProjectMappingData item)
		{
			return item.PrimeId;
		}

		protected override bool TryLoad(int key, out PrimaveraProjectMappingData item)
		{
			// The service is queried by Primavera id, matching GetKey, and a null result becomes
			// false.
			item = WebServiceCache.PrimaveraProjectMappingService.GetByPrimaveraId(key);
			return item != null;
		}

		protected override List<PrimaveraProjectMappingData> Load1(int key)
		{
			return WebServiceCache.PrimaveraProjectMappingService.GetByPrimeId(key);
		}

		public void DeleteByPrimeId(int key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PrimaveraProjectMappingData x in dictionary.Values)
			{
				// Each mapping grouped under this Prime id is passed to Remove.
				this.Remove(x);
			}
		}

		protected override List<PrimaveraProjectMappingData> LoadAll()
		{
			return WebServiceCache.PrimaveraProjectMappingService.GetAll();
		}

		#endregion Methods
	}
}
