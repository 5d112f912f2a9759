/*
 * Caches directory item records by their string Id and loads one record or all records from the
 * directory item web service. It does not override SetKey.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class ActiveDirectoryItemBaseCache : CacheBase<string, ActiveDirectoryItemData>
	{
		public static readonly ActiveDirectoryItemBaseCache Instance = new ActiveDirectoryItemBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.ActiveDirectoryItem;}}
		public override string GetKey(ActiveDirectoryItemData item)
		{
			return item.Id;
		}
		/// <summary>
		/// Returns false when the service finds no record for the string key, and true otherwise.
		/// </summary>
		protected override bool TryLoad(string key, out ActiveDirectoryItemData item)
		{
			item = WebServiceCache.ActiveDirectoryItemService.GetById(key);
			return item != null;
		}
		protected override List<ActiveDirectoryItemData> LoadAll()
		{
			return WebServiceCache.ActiveDirectoryItemService.GetAll();
		}
	}
}
