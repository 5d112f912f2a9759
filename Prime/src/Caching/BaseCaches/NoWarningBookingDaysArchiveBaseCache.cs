/*
 * Caches archived no-warning booking days keyed by employee id plus day, with the employee id and
 * the day as two secondary keys. The archive service supplies single entries, per-employee lists
 * and the full set, but Load2 throws, so no list is loaded by day alone. Each delete method calls
 * Remove for every item in the group it gets for one secondary key.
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
	public class NoWarningBookingDaysArchiveBaseCache : CacheBase2<string, int, DateTime, NoWarningBookingDaysArchiveData>
	{
		public static readonly NoWarningBookingDaysArchiveBaseCache Instance = new NoWarningBookingDaysArchiveBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.NoWarningBookingDaysArchive; } }

		public override string GetKey(NoWarningBookingDaysArchiveData item)
		{
			// Employee 12 on a day with Ticks 5 gives "12;5"; the day keeps its full time of day,
			// so two entries on the same date but at different times get different keys.
			return item.EmployeeId.ToString() + ";" + item.Day.Ticks.ToString();
		}

		protected override int GetKey1(NoWarningBookingDaysArchiveData item)
		{
			return item.EmployeeId;
		}

		protected override DateTime GetKey2(NoWarningBookingDaysArchiveData item)
		{
			return item.Day;
		}

		protected override bool TryLoad(string key, out NoWarningBookingDaysArchiveData item)
		{
			// Needs exactly the "id;ticks" form made by GetKey; a non-numeric part throws
			// FormatException.
			item = WebServiceCache.NoWarningBookingDaysArchiveService.GetByEmployeeIdDay(int.Parse(key.Split(';')[0]), new DateTime(Int64.Parse(key.Split(';')[1])));
			return item != null;
		}

		protected override List<NoWarningBookingDaysArchiveData> Load1(int key)
		{
			return (List<NoWarningBookingDaysArchiveData>)WebServiceCache.NoWarningBookingDaysArchiveService.GetByEmployeeId(key);
		}

		public void DeleteByEmployeeId(int key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<NoWarningBookingDaysArchiveData> Load2(DateTime key)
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

		protected override List<NoWarningBookingDaysArchiveData> LoadAll()
		{
			return (List<NoWarningBookingDaysArchiveData>)WebServiceCache.NoWarningBookingDaysArchiveService.GetAll();
		}
	}
}
