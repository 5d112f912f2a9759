using System.Collections.Generic;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace Prime.CacheInterfaces
{
    /// <summary>
    /// Each level of this chain adds one extra lookup key type and its matching Get method. A cache
    /// implements the level whose number equals how many secondary keys it needs.
    /// </summary>
    public interface ICacheBase12<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, TKey12, T> : ICacheBase11<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get12(TKey12 key);
    }

    public interface ICacheBase11<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, T> : ICacheBase10<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get11(TKey11 key);
    }

    public interface ICacheBase10<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, T> : ICacheBase9<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get10(TKey10 key);
    }

    public interface ICacheBase9<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, T> : ICacheBase8<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get9(TKey9 key);
    }

    public interface ICacheBase8<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, T> : ICacheBase7<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get8(TKey8 key);
    }

    public interface ICacheBase7<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, T> : ICacheBase6<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get7(TKey7 key);
    }

    public interface ICacheBase6<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, T> : ICacheBase5<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get6(TKey6 key);
    }

    public interface ICacheBase5<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, T> : ICacheBase4<TKey, TKey1, TKey2, TKey3, TKey4, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get5(TKey5 key);
    }

    public interface ICacheBase4<TKey, TKey1, TKey2, TKey3, TKey4, T> : ICacheBase3<TKey, TKey1, TKey2, TKey3, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get4(TKey4 key);

        /// <summary>
        /// When forceReload is false, implementations may serve entries that are already cached.
        /// When it is true, they are asked to load again.
        /// </summary>
        void Refresh4(TKey4 key, bool forceReload);
    }

    public interface ICacheBase3<TKey, TKey1, TKey2, TKey3, T> : ICacheBase2<TKey, TKey1, TKey2, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get3(TKey3 key);

        void Refresh3(TKey3 key, bool forceReload);
    }

    /// <summary>
    /// Starting at this level, lookups by a secondary key can also return the keyed dictionary, not
    /// only a list.
    /// </summary>
    public interface ICacheBase2<TKey, TKey1, TKey2, T> : ICacheBase1<TKey, TKey1, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get2(TKey2 key);
        void Refresh2(TKey2 key, bool forceReload);

        /// <summary>
        /// Gets the cache dictionary.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        Dictionary<TKey, T> GetDictionary2(TKey2 key);
    }

    /// <summary>
    /// Adds the first secondary key. TKey stays the primary key that is used in the returned
    /// dictionaries.
    /// </summary>
    public interface ICacheBase1<TKey, TKey1, T> : ICacheBase<TKey, T>
        where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Get by user, guid and int key list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        List<T> Get1(TKey1 key);

        Dictionary<TKey, T> GetDictionary1(TKey1 key);
        void Refresh1(TKey1 key, bool forceReload);
    }

    /// <summary>
    /// Base contract for all caches. T must be a reference type, binary serializable, and have a
    /// parameterless constructor so that entries can be created when data is read in.
    /// </summary>
    public interface ICacheBase<TKey, T> where T : class, IBinarySerializable, new()
    {
        /// <summary>
        /// Gets a value indicating whether [clone data on Get(Guid)].
        /// </summary>
        /// <value>
        /// <c>true</c> if [clone data on get]; otherwise, <c>false</c>.
        /// </value>
        bool GetClones { get; set; }

        /// <summary>
        /// Reports whether there are changes that have not yet been persisted.
        /// </summary>
        bool HasChanges { get; }

        /// <summary>
        /// Prevents the cache from being fully loaded automatically.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [do full cache load]; otherwise, <c>false</c>.
        /// </value>
        bool FullLoad { get; set; }


        /// <summary>
        /// Gets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is loaded; otherwise, <c>false</c>.
        /// </value>
        bool IsLoaded { get; set; }

        /// <summary>
        /// Controls whether a bindable tree list is built from the cached data.
        /// </summary>
        bool BuildBindableTreeList { get; set; }

        /// <summary>
        /// Gets the cache dictionary.
        /// </summary>
        /// <returns></returns>
        Dictionary<TKey, T> GetDictionary();

        /// <summary>
        /// Clears this cache.
        /// </summary>
        void Clear();

        /// <summary>
        /// Simple get by key.
        /// NEVER NEVER call a Get(userGuid) or similar and look for the result!
        /// Get loads and returns ForUser etc, if not yet loaded - but it doesn't check the cache!
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        T Get(TKey key);

        /// <summary>
        /// Remove the specified item from cache.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        bool Remove(TKey item);

        /// <summary>
        /// Remove the specified item from cache.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        bool Remove(T item);

        /// <summary>
        /// Remove the specified item from cache.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        bool Remove(List<T> item);

        /// <summary>
        /// Removes item from cache
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        bool Remove(List<TKey> item);

        /// <summary>
        /// Refreshes cache for /all/ items
        /// doesn't check existing/cached items first!
        /// </summary>
        void Refresh();

        /// <summary>
        /// Tries to get by key.
        /// DEPRECATED because we can't check equals in a service.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="doload"></param>
        /// <param name="force"></param>
        /// <returns></returns>
        T TryGetByKey(TKey key, bool doload, bool force);

        /// <summary>
        /// Refreshes cache for /all/ items
        /// doesn't check existing/cached items first!
        /// </summary>
        /// <param name="forceReload">if set to <c>true</c> [force reload].</param>
        void Refresh(bool forceReload);

        /// <summary>
        /// Updates cache for and then persists the item in- or outside.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        bool Update(T item);

        /// <summary>
        /// Updates cache for and then persists the item in- or outside.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="existing"></param>
        /// <returns></returns>
        bool Update(List<T> item, List<TKey> existing, bool delete = false);

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        TKey GetKey(T item);

        /// <summary>
        /// Returns every cached item as a list.
        /// </summary>
        List<T> GetAll();

        /// <summary>
        /// Batches the update.
        /// </summary>
        /// <param name="message">The message.</param>
        void BatchUpdate(BatchUpdateRequestBinarySerializable<T> message);

        /// <summary>
        /// Does a full batch update of every data in the request
        /// SLOW DONT USE EVERY DAY - example: Templates on engine startup
        /// </summary>
        /// <param name="updateMsg">The update MSG.</param>
        /// <param name="result">The result.</param>
        void FullBatchUpdate(BatchUpdateRequestBinarySerializable<T> updateMsg, BatchUpdateResult<T> result);

        /// <summary>
        /// Builds a batch update message from the new data and the existing data, ready to pass to
        /// BatchUpdate.
        /// </summary>
        BatchUpdateRequestBinarySerializable<T> GetUpdateMessage(List<T> data, List<T> existing);
    }
}
