/*
 * Caches HolidayData records under a text key built from BundeslandId and Datum, with those two
 * fields also serving as secondary keys. Single holidays, per-BundeslandId lists and the full set
 * come from the holiday service, while Load2 throws rather than loading holidays by Datum.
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
	public class HolidayBaseCache : CacheBase2<string, int, DateTime, HolidayData>
	{
		public static readonly HolidayBaseCache Instance = new HolidayBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.Holiday; } }

		public override string GetKey(HolidayData item)
		{
			// Ticks keep Datum exact in text; for BundeslandId 2 and a Datum with Ticks 500 the
			// key is "2;500".
			return item.BundeslandId.ToString() + ";" + item.Datum.Ticks.ToString();
		}

		protected override int GetKey1(HolidayData item)
		{
			return item.BundeslandId;
		}

		protected override DateTime GetKey2(HolidayData item)
		{
			return item.Datum;
		}

		protected override bool TryLoad(string key, out HolidayData item)
		{
			// The tick count is turned back into a DateTime with new DateTime(long), which yields
			// Kind Unspecified whatever the original Kind was.
			item = WebServiceCache.HolidayService.GetByBundeslandIdDatum(int.Parse(key.Split(';')[0]), new DateTime(Int64.Parse(key.Split(';')[1])));
			return item != null;
		}

		protected override List<HolidayData> Load1(int key)
		{
			return (List<HolidayData>)WebServiceCache.HolidayService.GetByBundeslandId(key);
		}

		public void DeleteByBundeslandId(int key)
		{
			var dictionary = GetDictionary1(key);

			// DeleteByDatum below has the same loop but takes its group from the Datum key
			// instead.
			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<HolidayData> Load2(DateTime key)
		{
			throw new Exception(this + "does not exist ");
		}

		public void DeleteByDatum(DateTime key)
		{
			var dictionary = GetDictionary2(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<HolidayData> LoadAll()
		{
			return (List<HolidayData>)WebServiceCache.HolidayService.GetAll();
		}
	}
}
