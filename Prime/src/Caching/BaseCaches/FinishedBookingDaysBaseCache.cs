/*
 * Caches finished booking day rows by a string key that combines EmployeeId and Day, and indexes
 * them by employee and by day. Single rows, an employee's rows and the whole set are loaded
 * through WebServiceCache from FinishedBookingDaysService, but no service call is available for
 * loading by day.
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

	
	public class FinishedBookingDaysBaseCache : CacheBase2<string,int,System.DateTime,FinishedBookingDaysData>
	{
		public static readonly FinishedBookingDaysBaseCache Instance = new FinishedBookingDaysBaseCache();

		public override Prime.Common.PrimeSelectionType SelectionType { get { return PrimeSelectionType.FinishedBookingDays; } }

		public override string GetKey(FinishedBookingDaysData item)
		{
			// The key is the employee id, then ';', then Day.Ticks. Example: employee 7 on a day
			// of 630000000000000000 ticks gives "7;630000000000000000".
			return item.EmployeeId.ToString() + ";" + item.Day.Ticks.ToString();
		}
		protected override int GetKey1(FinishedBookingDaysData item)
		{
			return item.EmployeeId;
		}
		protected override System.DateTime GetKey2(FinishedBookingDaysData item)
		{
			return item.Day;
		}
		protected override bool TryLoad(string key, out FinishedBookingDaysData item)
		{
			// Splits the key at ';' and parses the two halves back into an employee id and a tick
			// count. The rebuilt DateTime has DateTimeKind.Unspecified, and a key that is not in
			// this form throws from the index or the Parse calls.
			item = WebServiceCache.FinishedBookingDaysService.GetByEmployeeIdDay(int.Parse(key.Split(';')[0]), new System.DateTime(long.Parse(key.Split(';')[1])));
			return item != null;
		}
		protected override List<FinishedBookingDaysData> Load1(int key)
		{
			return WebServiceCache.FinishedBookingDaysService.GetByEmployeeId(key);
		}
		public void DeleteByEmployeeId(int key)
		{
			var dict = this.GetDictionary1(key);
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		protected override List<FinishedBookingDaysData> Load2(System.DateTime key)
		{
			// A day-only load always throws because no service method for it is called here.
			throw new Exception(this+"does not exist ");
		}
		public void DeleteByDay(System.DateTime key)
		{
			// Takes the group for this exact Day value and removes each of its rows with Remove.
			var dict = this.GetDictionary2(key);
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		protected override List<FinishedBookingDaysData> LoadAll()
		{
			return WebServiceCache.FinishedBookingDaysService.GetAll();
		}
	}
}
