/*
 * Caches Primavera projects on CacheBase1 by Guid and groups them by change set Guid. Loads use
 * WebServiceCache.PrimaveraProjectService by Guid, by change set, or for all projects.
 * DeleteByChangeSetGuid removes every project of one change set from the cache.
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
	public class PrimaveraProjectBaseCache:CacheBase1<Guid, Guid, PrimaveraProjectData>
	{

		#region Constructors

		public static readonly PrimaveraProjectBaseCache Instance = new PrimaveraProjectBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PrimaveraProject; }
		}

		public override Guid GetKey(PrimaveraProjectData item)
		{
			return item.Guid;
		}

		protected override Guid GetKey1(PrimaveraProjectData item)
		{
			// The change set Guid is the group key that Load1 and DeleteByChangeSetGuid work on.
			return item.ChangeSetGuid;
		}

		protected override bool TryLoad(Guid key, out PrimaveraProjectData item)
		{
			item = WebServiceCache.PrimaveraProjectService.GetByGuid(key);
			// A null project from the service makes TryLoad return false.
			return item != null;
		}

		protected override List<PrimaveraProjectData> Load1(Guid key)
		{
			return WebServiceCache.PrimaveraProjectService.GetByChangeSetGuid(key);
		}

		public void DeleteByChangeSetGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			// Each project in the change set's group is passed to Remove in turn.
			foreach (PrimaveraProjectData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PrimaveraProjectData> LoadAll()
		{
			return WebServiceCache.PrimaveraProjectService.GetAll();
		}

		#endregion Methods
	}
}
