/*
 * Caches pay scales by integer Id, fetching one through GetById when TryLoad is asked and all of
 * them through GetAll.
 */
using System.Collections.Generic;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.Common;
using Prime.ServiceContracts.Base;

namespace Prime.Client.Caching.BaseCaches
{
	public class PayScaleBaseCache : CacheBase<int, PayScaleData>
	{
		public static readonly PayScaleBaseCache Instance = new PayScaleBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.PayScale; } }

		public override int GetKey(PayScaleData item)
		{
			return item.Id;
		}

		protected override bool TryLoad(int key, out PayScaleData item)
		{
			item = WebServiceCache.PayScaleService.GetById(key);
			// The service gives null when no pay scale exists for the key, so TryLoad returns
			// false.
			return item != null;
		}

		public override void SetKey(PayScaleData item, int id)
		{
			// Writes the given id onto the item, the same Id that GetKey reads.
			item.Id = id;
		}

		protected override List<PayScaleData> LoadAll()
		{
			return (List<PayScaleData>)WebServiceCache.PayScaleService.GetAll();
		}
	}
}
