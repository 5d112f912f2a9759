using Prime.DataObjects;
using Prime.CacheInterfaces;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;

namespace Prime.Client.Caching.Base
{
	/// <summary>
	/// This cache is only good for 1 object.
	/// </summary>
	/// <typeparam name="T">This is the data object type</typeparam>
	public class SingleCacheBase<T> : CacheBase<int, T>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		/// <summary>
		/// This returns the object and refreshes if needed.
		/// </summary>
		public T Data => Get(0);
		/// <summary>
		/// Creates the cache as a non data source cache
		/// </summary>
		public SingleCacheBase() { }
		/// <summary>
		/// Creates the cache as a non data source cache
		/// </summary>
		public SingleCacheBase(string key) : base(key) { }
		/// <summary>
		/// This is the key for the cache
		/// </summary>
		public override string Key => "SingleCache" + typeof(T) + baseKey;
		/// <summary>
		/// This always returns 0 the key to the item in the dictionary
		/// </summary>
		/// <param name="item">The data item</param>
		/// <returns>0</returns>
		public override int GetKey(T item) => 0;
		/// <summary>
		/// This always throws an Exception.
		/// </summary>
		/// <param name="key">This is the key for the item.</param>
		/// <param name="item">the Data Object</param>
		/// <returns>never returns</returns>
		protected override bool TryLoad(int key, out T item) { throw new Exception("SingleCache was told to reload"); }
		/// <summary>
		/// This always throws an Exception.
		/// </summary>
		/// <returns>never returns</returns>
		protected override List<T> LoadAll() { throw new Exception("SingleCache was told to reload"); }
	}
}
