/*
 * Caches synchronization positions by Id and groups them under the SynchronizationId of their
 * parent synchronization. Load1 asks the web service for all positions of one synchronization, and
 * DeleteBySynchronizationId passes each cached position in that group to Remove.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class BlueAntSynchronizationPositionBaseCache : CacheBase1<int, int, BlueAntSynchronizationPositionData>
	{
		public static readonly BlueAntSynchronizationPositionBaseCache Instance = new BlueAntSynchronizationPositionBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.BlueAntSynchronizationPosition;}}
		public override int GetKey(BlueAntSynchronizationPositionData item)
		{
			return item.Id;
		}
		/// <summary>
		/// The secondary key links each position to its synchronization record, so GetDictionary1
		/// with a synchronization id gives the group of positions under that id.
		/// </summary>
		protected override int GetKey1(BlueAntSynchronizationPositionData item)
		{
			return item.SynchronizationId;
		}
		protected override bool TryLoad(int key, out BlueAntSynchronizationPositionData item)
		{
			item = WebServiceCache.BlueAntSynchronizationPositionService.GetById(key);
			return item != null;
		}
		/// <summary>
		/// Fetches every position for one synchronization id in a single service call.
		/// </summary>
		protected override List<BlueAntSynchronizationPositionData> Load1(int key)
		{
			return WebServiceCache.BlueAntSynchronizationPositionService.GetBySynchronizationId(key);
		}
		public void DeleteBySynchronizationId(int key)
		{
			var dict = GetDictionary1(key);
			foreach (BlueAntSynchronizationPositionData item in dict.Values)
				Remove(item);
		}
		public override void SetKey(BlueAntSynchronizationPositionData item, int id)
		{
			item.Id = id;
		}
		protected override List<BlueAntSynchronizationPositionData> LoadAll()
		{
			return WebServiceCache.BlueAntSynchronizationPositionService.GetAll();
		}
	}
}
