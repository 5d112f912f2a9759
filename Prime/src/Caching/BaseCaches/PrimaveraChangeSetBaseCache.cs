/*
 * Caches Primavera change sets on CacheBase1 by Guid and groups them by each set's int user id.
 * Single sets, one user's sets and all sets are read from
 * WebServiceCache.PrimaveraChangeSetService. DeleteByUserId removes one user's sets from the
 * cache.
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
	public class PrimaveraChangeSetBaseCache:CacheBase1<Guid, int, PrimaveraChangeSetData>
	{

		#region Constructors

		public static readonly PrimaveraChangeSetBaseCache Instance = new PrimaveraChangeSetBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PrimaveraChangeSet; }
		}

		public override Guid GetKey(PrimaveraChangeSetData item)
		{
			return item.Guid;
		}

		protected override int GetKey1(PrimaveraChangeSetData item)
		{
			// The user id is returned as is, so Load1 and DeleteByUserId take that same int.
			return item.UserId;
		}

		protected override bool TryLoad(Guid key, out PrimaveraChangeSetData item)
		{
			item = WebServiceCache.PrimaveraChangeSetService.GetByGuid(key);
			return item != null;
		}

		protected override List<PrimaveraChangeSetData> Load1(int key)
		{
			return WebServiceCache.PrimaveraChangeSetService.GetByUserId(key);
		}

		public void DeleteByUserId(int key)
		{
			var dictionary = this.GetDictionary1(key);
			// Each change set in the user's group is passed to Remove.
			foreach (PrimaveraChangeSetData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PrimaveraChangeSetData> LoadAll()
		{
			return WebServiceCache.PrimaveraChangeSetService.GetAll();
		}

		#endregion Methods
	}
}
