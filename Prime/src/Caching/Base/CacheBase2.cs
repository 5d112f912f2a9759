/*
 * Extends the CacheBase1 cache with a second lookup keyed by TKey2, kept in a private
 * CacheExtender. Each change hook (clear, remove, update, add) first updates the extender and then
 * calls the matching hook in CacheBase1. Get2, GetBindableTree2, GetDictionary2 and Refresh2
 * forward to the extender. Every method catches exceptions and passes them to
 * Globals.HandleException rather than rethrowing.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase2<TKey, TKey1, TKey2, T>
	: CacheBase1<TKey, TKey1, T>
	, ICacheBase2<TKey, TKey1, TKey2, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey2, TKey, T> cacheExtender;

		protected abstract List<T> Load2(TKey2 key);
		protected abstract TKey2 GetKey2(T item);

		protected CacheBase2()
		{
			// Init receives this cache together with the Load2 and GetKey2 overrides as delegates,
			// so derived classes decide how items are loaded and keyed for TKey2. CacheBase1's
			// constructor has already finished by this point.
			cacheExtender = new CacheExtender<TKey2, TKey, T>();
			cacheExtender.Init(this, Load2, GetKey2);
		}

		protected override void Clearing()
		{
			try
			{
				// Both calls share one try block. If the extender throws, base.Clearing is skipped
				// and the exception only reaches Globals.HandleException.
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
				cacheExtender.Adding(item);
				base.Adding(item);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/////// The methods wrapped in a try-catch.
		public List<T> Get2(TKey2 key)
		{
			var result = new List<T>();
			try
			{
				// On success the extender's own list is returned. The empty list created above is
				// returned only after an exception has been handled.
				return cacheExtender.Get(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return result;
		}

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree2(TKey2 key)
		{
			try
			{
				return cacheExtender.GetBindableTree(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			// A fresh empty collection is returned on each failure, so callers can bind to it
			// without a null check.
			return new System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase>();
		}

		public Dictionary<TKey, T> GetDictionary2(TKey2 key)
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

		public void Refresh2(TKey2 key, bool forceReload = false)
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
