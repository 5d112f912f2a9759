/*
 * Adds a TKey4 lookup to the cache chain built by CacheBase3. A private CacheExtender, fed by the
 * Load4 and GetKey4 overrides, holds that lookup. Each change hook updates it before calling
 * CacheBase3's hook, so levels are handled from TKey4 down to CacheBase1. The public Get4,
 * GetBindableTree4, GetDictionary4 and Refresh4 reach only this extender. All exceptions are
 * handled through Globals.HandleException.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase4<TKey, TKey1, TKey2, TKey3, TKey4, T>
	: CacheBase3<TKey, TKey1, TKey2, TKey3, T>
	, ICacheBase4<TKey, TKey1, TKey2, TKey3, TKey4, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where TKey3 : IEquatable<TKey3>
	where TKey4 : IEquatable<TKey4>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey4, TKey, T> cacheExtender;

		protected abstract List<T> Load4(TKey4 key);
		protected abstract TKey4 GetKey4(T item);

		protected CacheBase4()
		{
			// The extenders for TKey2 and TKey3 were initialised by the base constructors before
			// this line runs.
			cacheExtender = new CacheExtender<TKey4, TKey, T>();
			cacheExtender.Init(this, Load4, GetKey4);
		}

		protected override void Clearing()
		{
			try
			{
				cacheExtender.Clearing();
				base.Clearing();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		protected override void Removing(T item)
		{
			try
			{
				// Removal runs from this level downward: the TKey4, TKey3 and TKey2 extenders,
				// then CacheBase1. It happens inside nested try blocks, so an exception at one
				// level is handled there and the call returns normally to the level above.
				cacheExtender.Removing(item);
				base.Removing(item);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		protected override void Updating(T oldItem, T newItem)
		{
			try
			{
				cacheExtender.Updating(oldItem, newItem);
				base.Updating(oldItem, newItem);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		protected override void Adding(T item)
		{
			try
			{
				cacheExtender.Adding(item);
				base.Adding(item);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/////// The methods wrapped in a try-catch.
		public List<T> Get4(TKey4 key)
		{
			var result = new List<T>();
			try
			{
				return cacheExtender.Get(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return result;
		}

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree4(TKey4 key)
		{
			try
			{
				return cacheExtender.GetBindableTree(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			// Returning an empty collection instead of null lets tree-binding callers treat a
			// failed lookup as "no items".
			return new System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase>();
		}

		public Dictionary<TKey, T> GetDictionary4(TKey4 key)
		{
			try
			{
				// The dictionary's keys are of the primary key type TKey, not TKey4.
				return cacheExtender.GetDictionary(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return new Dictionary<TKey, T>();
		}

		public void Refresh4(TKey4 key, bool forceReload = false)
		{
			try
			{
				cacheExtender.Refresh(key, forceReload);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
	}
}
