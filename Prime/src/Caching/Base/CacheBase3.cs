/*
 * Adds a third lookup, keyed by TKey3, on top of CacheBase2's TKey2 lookup, using its own private
 * CacheExtender. The change hooks update this extender first and then call CacheBase2's hooks,
 * which update the TKey2 extender and then CacheBase1. Get3, GetBindableTree3, GetDictionary3 and
 * Refresh3 forward to the TKey3 extender. Failures go to Globals.HandleException, and callers get
 * empty results instead.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase3<TKey, TKey1, TKey2, TKey3, T>
	: CacheBase2<TKey, TKey1, TKey2, T>
	, ICacheBase3<TKey, TKey1, TKey2, TKey3, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where TKey3 : IEquatable<TKey3>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey3, TKey, T> cacheExtender;

		protected abstract List<T> Load3(TKey3 key);
		protected abstract TKey3 GetKey3(T item);

		protected CacheBase3()
		{
			// Base constructors run first, so the TKey2 extender is already initialised when this
			// one is wired to Load3 and GetKey3.
			cacheExtender = new CacheExtender<TKey3, TKey, T>();
			cacheExtender.Init(this, Load3, GetKey3);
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
				// Trace of one add: the TKey3 extender sees the item, then CacheBase2.Adding
				// passes it to the TKey2 extender, then to CacheBase1. An exception at any level
				// stops the levels below it.
				cacheExtender.Adding(item);
				base.Adding(item);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/////// The methods wrapped in a try-catch.
		public List<T> Get3(TKey3 key)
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

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree3(TKey3 key)
		{
			try
			{
				// Only exceptions lead to the empty collection below; whatever the extender
				// returns is passed on as is.
				return cacheExtender.GetBindableTree(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return new System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase>();
		}

		public Dictionary<TKey, T> GetDictionary3(TKey3 key)
		{
			try
			{
				return cacheExtender.GetDictionary(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return new Dictionary<TKey, T>();
		}

		public void Refresh3(TKey3 key, bool forceReload = false)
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
