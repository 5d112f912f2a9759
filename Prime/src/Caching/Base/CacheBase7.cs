/*
 * Adds a TKey7 lookup to the cache chain built by CacheBase6, held in a private CacheExtender set
 * up from the Load7 and GetKey7 overrides. Every change hook informs this extender and then calls
 * CacheBase6's hook, so changes pass through the TKey7 down to TKey2 extenders before CacheBase1.
 * The public TKey7 methods query only this extender. Failures are handled by
 * Globals.HandleException, which gives callers empty results.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase7<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, T>
	: CacheBase6<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, T>
	, ICacheBase7<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where TKey3 : IEquatable<TKey3>
	where TKey4 : IEquatable<TKey4>
	where TKey5 : IEquatable<TKey5>
	where TKey6 : IEquatable<TKey6>
	where TKey7 : IEquatable<TKey7>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey7, TKey, T> cacheExtender;

		protected abstract List<T> Load7(TKey7 key);
		protected abstract TKey7 GetKey7(T item);

		protected CacheBase7()
		{
			// Six base-level extenders (TKey2 to TKey6) have been initialised by the base
			// constructors before this runs.
			cacheExtender = new CacheExtender<TKey7, TKey, T>();
			cacheExtender.Init(this, Load7, GetKey7);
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
				// Adding an item through a CacheBase7 instance updates seven extenders, TKey7 down
				// to TKey2, and then CacheBase1.
				cacheExtender.Adding(item);
				base.Adding(item);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/////// The methods wrapped in a try-catch.
		public List<T> Get7(TKey7 key)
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

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree7(TKey7 key)
		{
			try
			{
				return cacheExtender.GetBindableTree(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return new System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase>();
		}

		public Dictionary<TKey, T> GetDictionary7(TKey7 key)
		{
			try
			{
				return cacheExtender.GetDictionary(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			// The empty dictionary is returned only when an exception has been handled.
			return new Dictionary<TKey, T>();
		}

		public void Refresh7(TKey7 key, bool forceReload = false)
		{
			try
			{
				// forceReload is passed on unchanged. Because exceptions are handled here, the
				// caller gets no sign that a refresh failed.
				cacheExtender.Refresh(key, forceReload);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
	}
}
