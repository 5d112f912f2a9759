/*
 * Caches Primavera activity period actuals on CacheBase1 by Guid and groups them by change set
 * Guid. Every load calls WebServiceCache.PrimaveraActivityPeriodActualService.
 * DeleteByChangeSetGuid removes all actuals of one change set from the cache through Remove.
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
	public class PrimaveraActivityPeriodActualBaseCache:CacheBase1<Guid, Guid, PrimaveraActivityPeriodActualData>
	{

		#region Constructors

		public static readonly PrimaveraActivityPeriodActualBaseCache Instance = new PrimaveraActivityPeriodActualBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PrimaveraActivityPeriodActual; }
		}

		public override Guid GetKey(PrimaveraActivityPeriodActualData item)
		{
			return item.Guid;
		}

		protected override Guid GetKey1(PrimaveraActivityPeriodActualData item)
		{
			// Grouping by ChangeSetGuid lets Load1 fetch one change set's actuals together and
			// lets DeleteByChangeSetGuid drop them together.
			return item.ChangeSetGuid;
		}

		protected override bool TryLoad(Guid key, out PrimaveraActivityPeriodActualData item)
		{
			// A null from GetByGuid becomes false, so a missing actual is reported through the
			// return value instead of an exception.
			item = WebServiceCache.PrimaveraActivityPeriodActualService.GetByGuid(key);
			return item != null;
		}

		protected override List<PrimaveraActivityPeriodActualData> Load1(Guid key)
		{
			return WebServiceCache.PrimaveraActivityPeriodActualService.GetByChangeSetGuid(key);
		}

		public void DeleteByChangeSetGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PrimaveraActivityPeriodActualData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PrimaveraActivityPeriodActualData> LoadAll()
		{
			return WebServiceCache.PrimaveraActivityPeriodActualService.GetAll();
		}

		#endregion Methods
	}
}
