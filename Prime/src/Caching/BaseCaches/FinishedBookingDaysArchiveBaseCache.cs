/*
 * Caches archived finished booking day rows under a composite string key built from EmployeeId and
 * Day. The rows are also grouped by EmployeeId and by Day, and FinishedBookingDaysArchiveService,
 * reached through WebServiceCache, loads single rows, per-employee groups and the full set. There
 * is no loader for a day group.
 */
namespace Prime.Client.Caching.BaseCaches
{
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using Prime.Client.ServiceProxy;
	using Prime.Client.WebService;
	using Prime.Common;
	using Prime.Client.Caching.Base;
	using Prime.DataObjects;
	using Prime.ServiceContracts.Base;
	using Prime.Messaging;
	using Prime.Messaging.Binary;

	
	public class FinishedBookingDaysArchiveBaseCache : CacheBase2<string,int,System.DateTime,FinishedBookingDaysArchiveData>
	{
		public static readonly FinishedBookingDaysArchiveBaseCache Instance = new FinishedBookingDaysArchiveBaseCache();

		public override Prime.Common.PrimeSelectionType SelectionType { get { return PrimeSelectionType.FinishedBookingDaysArchive; } }

		public override string GetKey(FinishedBookingDaysArchiveData item)
		{
			// Joins the employee id and the day's tick count with ';'. Example: EmployeeId 42 and
			// a Day of 630000000000000000 ticks give "42;630000000000000000".
			return item.EmployeeId.ToString() + ";" + item.Day.Ticks.ToString();
		}
		protected override int GetKey1(FinishedBookingDaysArchiveData item)
		{
			return item.EmployeeId;
		}
		protected override System.DateTime GetKey2(FinishedBookingDaysArchiveData item)
		{
			return item.Day;
		}
		protected override bool TryLoad(string key, out FinishedBookingDaysArchiveData item)
		{
			// Reverses GetKey by parsing the text before ';' as the employee id and the text after
			// it as ticks for a new DateTime. That DateTime has Kind Unspecified whatever Kind the
			// original Day had, and a key without ';' or with non-numeric parts throws instead of
			// returning false.
			item = WebServiceCache.FinishedBookingDaysArchiveService.GetByEmployeeIdDay(int.Parse(key.Split(';')[0]), new System.DateTime(long.Parse(key.Split(';')[1])));
			return item != null;
		}
		protected override List<FinishedBookingDaysArchiveData> Load1(int key)
		{
			return WebServiceCache.FinishedBookingDaysArchiveService.GetByEmployeeId(key);
		}
		public void DeleteByEmployeeId(int key)
		{
			var dict = this.GetDictionary1(key);
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		protected override List<FinishedBookingDaysArchiveData> Load2(System.DateTime key)
		{
			// No service call loads by day alone, so asking for a day group from the service
			// always throws.
			throw new Exception(this+"does not exist ");
		}
		public void DeleteByDay(System.DateTime key)
		{
			// Removes every cached row in the group for this exact DateTime, matched by the value
			// that GetKey2 returns.
			var dict = this.GetDictionary2(key);
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		protected override List<FinishedBookingDaysArchiveData> LoadAll()
		{
			return WebServiceCache.FinishedBookingDaysArchiveService.GetAll();
		}
	}
}
