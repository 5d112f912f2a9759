/*
 * Caches directory mapping records keyed by their EmployeefieldName string instead of a numeric
 * id. It fetches single records by that name, or the full list, from the mapping web service.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class ActiveDirectoryMappingBaseCache : CacheBase<string, ActiveDirectoryMappingData>
	{
		public static readonly ActiveDirectoryMappingBaseCache Instance = new ActiveDirectoryMappingBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.ActiveDirectoryMapping;}}
		public override string GetKey(ActiveDirectoryMappingData item)
		{
			return item.EmployeefieldName;
		}
		/// <summary>
		/// The lookup key is the field name, so TryLoad queries GetByEmployeefieldName, the same
		/// value that GetKey extracts from a record.
		/// </summary>
		protected override bool TryLoad(string key, out ActiveDirectoryMappingData item)
		{
			item = WebServiceCache.ActiveDirectoryMappingService.GetByEmployeefieldName(key);
			return item != null;
		}
		protected override List<ActiveDirectoryMappingData> LoadAll()
		{
			return WebServiceCache.ActiveDirectoryMappingService.GetAll();
		}
	}
}
