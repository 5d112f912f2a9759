/*
 * Caches synchronization records by Id and also groups them by the CreatedBy user id, which is the
 * single secondary key. Load1 fills that group from the web service for one creator, and
 * DeleteByCreatedBy passes each cached record of the group to Remove.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class BlueAntSynchronizationBaseCache : CacheBase1<int, int, BlueAntSynchronizationData>
	{
		public static readonly BlueAntSynchronizationBaseCache Instance = new BlueAntSynchronizationBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.BlueAntSynchronization;}}
		public override int GetKey(BlueAntSynchronizationData item)
		{
			return item.Id;
		}
		/// <summary>
		/// CreatedBy is returned directly with no fallback value, so every record belongs to the
		/// group of a real creator id.
		/// </summary>
		protected override int GetKey1(BlueAntSynchronizationData item)
		{
			return item.CreatedBy;
		}
		protected override bool TryLoad(int key, out BlueAntSynchronizationData item)
		{
			item = WebServiceCache.BlueAntSynchronizationService.GetById(key);
			return item != null;
		}
		protected override List<BlueAntSynchronizationData> Load1(int key)
		{
			return WebServiceCache.BlueAntSynchronizationService.GetByCreatedBy(key);
		}
		public void DeleteByCreatedBy(int key)
		{
			var dict = GetDictionary1(key);
			foreach (BlueAntSynchronizationData item in dict.Values)
				Remove(item);
		}
		public override void SetKey(BlueAntSynchronizationData item, int id)
		{
			item.Id = id;
		}
		protected override List<BlueAntSynchronizationData> LoadAll()
		{
			return WebServiceCache.BlueAntSynchronizationService.GetAll();
		}
	}
}
