/*
 * Caches Primavera activities on CacheBase1 by Guid and groups them by the change set Guid they
 * belong to. Loads use WebServiceCache.PrimaveraActivityService by Guid, by change set, or for all
 * items. DeleteByChangeSetGuid removes every activity of one change set from the cache.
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
	public class PrimaveraActivityBaseCache:CacheBase1<Guid, Guid, PrimaveraActivityData>
	{

		#region Constructors

		public static readonly PrimaveraActivityBaseCache Instance = new PrimaveraActivityBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PrimaveraActivity; }
		}

		public override Guid GetKey(PrimaveraActivityData item)
		{
			return item.Guid;
		}

		protected override Guid GetKey1(PrimaveraActivityData item)
		{
			return item.ChangeSetGuid;
		}

		protected override bool TryLoad(Guid key, out PrimaveraActivityData item)
		{
			// TryLoad returns true only when the service returns a non-null activity. On a miss,
			// item is still assigned, as null.
			item = WebServiceCache.PrimaveraActivityService.GetByGuid(key);
			return item != null;
		}

		protected override List<PrimaveraActivityData> Load1(Guid key)
		{
			return WebServiceCache.PrimaveraActivityService.GetByChangeSetGuid(key);
		}

		public void DeleteByChangeSetGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			// Each activity in the change set's group is passed to Remove in turn.
			foreach (PrimaveraActivityData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PrimaveraActivityData> LoadAll()
		{
			return WebServiceCache.PrimaveraActivityService.GetAll();
		}

		#endregion Methods
	}
}
