/*
 * Caches RedMineSynchronizationPositionData records by Id and groups them by the synchronization
 * they belong to. The CacheBase1 base does the caching. This class supplies the key readers and
 * SetKey. It also names the RedMineSynchronizationPositionService calls that load one position,
 * all positions of one synchronization, or every position. DeleteBySynchronizationId removes all
 * cached positions of one synchronization.
 */
namespace Prime.Client.Caching.BaseCaches
{
    #region Usings

    using System.Collections.Generic;

    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    #endregion //Usings

    /// <summary>
    /// RedMineSynchronizationPositionBaseCache using CacheBase1
    /// </summary>
    public class RedMineSynchronizationPositionBaseCache : CacheBase1<int, int, RedMineSynchronizationPositionData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.RedMineSynchronizationPosition;
            }
        }

        public override int GetKey(RedMineSynchronizationPositionData item)
        {
            return item.Id;
        }

        /// <summary>
        /// Groups positions by their parent synchronization's id, the same value Load1 passes to
        /// GetBySynchronizationId.
        /// </summary>
        protected override int GetKey1(RedMineSynchronizationPositionData item)
        {
            return item.SynchronizationId;
        }

        /// <summary>
        /// Reports success only when the service returns a position for key; a null reply gives
        /// false.
        /// </summary>
        protected override bool TryLoad(int key, out RedMineSynchronizationPositionData item)
        {
            item = WebServiceCache.RedMineSynchronizationPositionService.GetById(key);
            return item != null;
        }

        protected override List<RedMineSynchronizationPositionData> Load1(int key)
        {
            return WebServiceCache.RedMineSynchronizationPositionService.GetBySynchronizationId(key);
        }

        /// <summary>
        /// Removes each cached position in the grouping for this synchronization id through Remove.
        /// </summary>
        public void DeleteBySynchronizationId(int key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Writes a newly assigned id into the position so that GetKey returns it afterwards.
        /// </summary>
        public override void SetKey(RedMineSynchronizationPositionData item, int id)
        {
            item.Id = id;
        }

        protected override List<RedMineSynchronizationPositionData> LoadAll()
        {
            return WebServiceCache.RedMineSynchronizationPositionService.GetAll();
        }

        public static readonly RedMineSynchronizationPositionBaseCache Instance = new RedMineSynchronizationPositionBaseCache();
    }
}
