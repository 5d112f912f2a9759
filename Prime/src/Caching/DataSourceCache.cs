/*
 * Caches data objects by string key but loads none itself: LoadAll gives an empty list and TryLoad
 * reports every key as missing.
 */
using Prime.CacheInterfaces;
using Prime.Client.Caching.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;

namespace Prime.Client.Caching
{
  public class DataSourceCache<TData> : CacheBase<string, TData> where TData : class, IEquatable<TData>, IUpdatable<TData>, IBinarySerializable, IChangeable, new()
  {
    public DataSourceCache()
    {
      BuildBindableList = true;
      IsDataSourceCache = true;
    }

    protected override void Init()
    {
    }

    public override string GetKey(TData item)
    {
      // Items must implement IPrimeData, which the type constraints don't require; otherwise this
      // cast throws InvalidCastException.
      return ((IPrimeData)item).Key;
    }

    protected override List<TData> LoadAll()
    {
      return new List<TData>();
    }

    protected override bool TryLoad(string key, out TData item)
    {
      item = null;
      return false;
    }
  }
}
