/*
 * Caches no-warning booking days per employee and day: the primary key joins both into text, and
 * the employee id and day are also kept as secondary keys. Single entries, per-employee lists and
 * the full set come from the no-warning booking days service, while Load2 throws instead of
 * loading by day.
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
	public class NoWarningBookingDaysBaseCache : CacheBase2<string, int, DateTime, NoWarningBookingDaysData>
	{
		public static readonly NoWarningBookingDaysBaseCache Instance = new NoWarningBookingDaysBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.NoWarningBookingDays; } }

		public override string GetKey(NoWarningBookingDaysData item)
		{
			// For EmployeeId 4 and a Day with Ticks 100 the key is "4;100", the same shape TryLoad
			// parses.
			return item.EmployeeId.ToString() + ";" + item.Day.Ticks.ToString();
		}

		protected override int GetKey1(NoWarningBookingDaysData item)
		{
			return item.EmployeeId;
		}

		protected override DateTime GetKey2(NoWarningBookingDaysData item)
		{
			return item.Day;
		}

		protected override bool TryLoad(string key, out NoWarningBookingDaysData item)
		{
			// The ticks part is rebuilt with new DateTime(long), so the key round-trips the tick
			// count, but Kind comes back as Unspecified.
			item = WebServiceCache.NoWarningBookingDaysService.GetByEmployeeIdDay(int.Parse(key.Split(';')[0]), new DateTime(Int64.Parse(key.Split(';')[1])));
			return item != null;
		}

		protected override List<NoWarningBookingDaysData> Load1(int key)
		{
			return (List<NoWarningBookingDaysData>)WebServiceCache.NoWarningBookingDaysService.GetByEmployeeId(key);
		}

		public void DeleteByEmployeeId(int key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<NoWarningBookingDaysData> Load2(DateTime key)
		{
			throw new Exception(this + "does not exist ");
		}

		public void DeleteByDay(DateTime key)
		{
			var dictionary = GetDictionary2(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<NoWarningBookingDaysData> LoadAll()
		{
			return (List<NoWarningBookingDaysData>)WebServiceCache.NoWarningBookingDaysService.GetAll();
		}
	}
}
