/*
 * Caches time entries keyed by their decimal BlueAntId and indexes them under four optional links
 * into Prime: customer, project, activity and employee. For each link, a LoadN method fetches the
 * group from the web service and a DeleteBy method removes each cached entry in the group. A
 * ClearBy method sets that link to null on the entries and keeps them cached. Every link is
 * nullable, so the GetKeyN methods substitute a sentinel value for null.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class BlueAntTimeEntryBaseCache : CacheBase4<decimal, int, int, System.Guid, int, BlueAntTimeEntryData>
	{
		public static readonly BlueAntTimeEntryBaseCache Instance = new BlueAntTimeEntryBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.BlueAntTimeEntry;}}
		/// <summary>
		/// The primary key is the decimal BlueAnt id, so single lookups go through GetByBlueAntId.
		/// There is no SetKey override.
		/// </summary>
		public override decimal GetKey(BlueAntTimeEntryData item)
		{
			return item.BlueAntId;
		}
		/// <summary>
		/// An entry with no PrimeCustomerId gets key -1. For example, an entry whose customer is
		/// null lands in the -1 group, the same sentinel used for project and employee.
		/// </summary>
		protected override int GetKey1(BlueAntTimeEntryData item)
		{
			return item.PrimeCustomerId ?? -1;
		}
		protected override int GetKey2(BlueAntTimeEntryData item)
		{
			return item.PrimeProjectId ?? -1;
		}
		/// <summary>
		/// Guid.Empty takes the place of -1 for the Guid-typed activity link.
		/// </summary>
		protected override System.Guid GetKey3(BlueAntTimeEntryData item)
		{
			return item.PrimeActivityId ?? System.Guid.Empty;
		}
		protected override int GetKey4(BlueAntTimeEntryData item)
		{
			return item.PrimeEmployeeId ?? -1;
		}
		protected override bool TryLoad(decimal key, out BlueAntTimeEntryData item)
		{
			item = WebServiceCache.BlueAntTimeEntryService.GetByBlueAntId(key);
			return item != null;
		}
		protected override List<BlueAntTimeEntryData> Load1(int key)
		{
			return WebServiceCache.BlueAntTimeEntryService.GetByPrimeCustomerId(key);
		}
		public void DeleteByPrimeCustomerId(int key)
		{
			var dict = GetDictionary1(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				Remove(item);
		}
		/// <summary>
		/// Sets PrimeCustomerId to null on every entry in the customer group. The entries stay in
		/// the cache under their BlueAntId.
		/// </summary>
		public void ClearByPrimeCustomerId(int key)
		{
			var dict = GetDictionary1(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				item.PrimeCustomerId = default(int?);
		}
		protected override List<BlueAntTimeEntryData> Load2(int key)
		{
			return WebServiceCache.BlueAntTimeEntryService.GetByPrimeProjectId(key);
		}
		public void DeleteByPrimeProjectId(int key)
		{
			var dict = GetDictionary2(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				Remove(item);
		}
		public void ClearByPrimeProjectId(int key)
		{
			var dict = GetDictionary2(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				item.PrimeProjectId = default(int?);
		}
		protected override List<BlueAntTimeEntryData> Load3(System.Guid key)
		{
			return WebServiceCache.BlueAntTimeEntryService.GetByPrimeActivityId(key);
		}
		public void DeleteByPrimeActivityId(System.Guid key)
		{
			var dict = GetDictionary3(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				Remove(item);
		}
		/// <summary>
		/// Sets the activity link to null on each entry in the activity group, in the same way as
		/// the other ClearBy methods.
		/// </summary>
		public void ClearByPrimeActivityId(System.Guid key)
		{
			var dict = GetDictionary3(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				item.PrimeActivityId = default(System.Guid?);
		}
		protected override List<BlueAntTimeEntryData> Load4(int key)
		{
			return WebServiceCache.BlueAntTimeEntryService.GetByPrimeEmployeeId(key);
		}
		public void DeleteByPrimeEmployeeId(int key)
		{
			var dict = GetDictionary4(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				Remove(item);
		}
		public void ClearByPrimeEmployeeId(int key)
		{
			var dict = GetDictionary4(key);
			foreach (BlueAntTimeEntryData item in dict.Values)
				item.PrimeEmployeeId = default(int?);
		}
		protected override List<BlueAntTimeEntryData> LoadAll()
		{
			return WebServiceCache.BlueAntTimeEntryService.GetAll();
		}
	}
}
