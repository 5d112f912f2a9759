/*
 * Caches Primavera financial periods on CacheBase1 by Guid and groups them by the change set Guid
 * they belong to. Every load goes through WebServiceCache.PrimaveraFinancialPeriodService, either
 * by Guid, by change set or for all periods. DeleteByChangeSetGuid removes one change set's
 * periods from the cache.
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
	public class PrimaveraFinancialPeriodBaseCache:CacheBase1<Guid, Guid, PrimaveraFinancialPeriodData>
	{

		#region Constructors

		public static readonly PrimaveraFinancialPeriodBaseCache Instance = new PrimaveraFinancialPeriodBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PrimaveraFinancialPeriod; }
		}

		public override Guid GetKey(PrimaveraFinancialPeriodData item)
		{
			return item.Guid;
		}

		protected override Guid GetKey1(PrimaveraFinancialPeriodData item)
		{
			// Groups periods by change set, the same Guid that Load1 sends to GetByChangeSetGuid.
			return item.ChangeSetGuid;
		}

		protected override bool TryLoad(Guid key, out PrimaveraFinancialPeriodData item)
		{
			item = WebServiceCache.PrimaveraFinancialPeriodService.GetByGuid(key);
			// Returns true only for a non-null period from the service.
			return item != null;
		}

		protected override List<PrimaveraFinancialPeriodData> Load1(Guid key)
		{
			return WebServiceCache.PrimaveraFinancialPeriodService.GetByChangeSetGuid(key);
		}

		public void DeleteByChangeSetGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			// Every period grouped under this change set Guid is passed to Remove, one call each.
			foreach (PrimaveraFinancialPeriodData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PrimaveraFinancialPeriodData> LoadAll()
		{
			return WebServiceCache.PrimaveraFinancialPeriodService.GetAll();
		}

		#endregion Methods
	}
}
