/*
 * Caches clients keyed by their Guid instead of an int Id. TryLoad asks
 * WebServiceCache.MandatorService for one client and LoadAll asks it for all of them.
 */
using System;
using System.Collections.Generic;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.Common;
using Prime.ServiceContracts.Base;

namespace Prime.Client.Caching.BaseCaches
{
	/// <summary>
	/// Caches clients keyed by Guid; it has no SetKey, so keys come only from loaded data.
	/// </summary>
	public class MandatorBaseCache : CacheBase<Guid, MandatorData>
	{
		public static readonly MandatorBaseCache Instance = new MandatorBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.Mandator; } }

		public override Guid GetKey(MandatorData item)
		{
			return item.Guid;
		}

		protected override bool TryLoad(Guid key, out MandatorData item)
		{
			// A null reply marks the Guid as unknown and makes TryLoad return false.
			item = WebServiceCache.MandatorService.GetByGuid(key);
			return item != null;
		}

		protected override List<MandatorData> LoadAll()
		{
			// The cast succeeds only if the service reply is a List at runtime.
			return (List<MandatorData>)WebServiceCache.MandatorService.GetAll();
		}
	}
}
