/*
 * Adds a TKey6 lookup to the CacheBase5 chain. A private CacheExtender, set up with the Load6 and
 * GetKey6 overrides, holds the TKey6 view. Clear, remove, update and add notifications reach this
 * extender first and then go down through CacheBase5, so the lower extenders and CacheBase1
 * follow. Get6, GetBindableTree6, GetDictionary6 and Refresh6 query only this extender. Any
 * exception is handed to Globals.HandleException and not rethrown.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase6<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, T>
	: CacheBase5<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, T>
	, ICacheBase6<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where TKey3 : IEquatable<TKey3>
	where TKey4 : IEquatable<TKey4>
	where TKey5 : IEquatable<TKey5>
	where TKey6 : IEquatable<TKey6>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey6, TKey, T> cacheExtender;

		protected abstract List<T> Load6(TKey6 key);
		protected abstract TKey6 GetKey6(T item);

		protected CacheBase6()
		{
			// The constructor chain has already initialised the TKey2 to TKey5 extenders, in
			// ascending order, before this one.
			cacheExtender = new CacheExtender<TKey6, TKey, T>();
			cacheExtender.Init(this, Load6, GetKey6);
		}

		protected override void Clearing()
		{
			try
			{
				// Clearing order for this class: the TKey6 extender, then TKey5, TKey4, TKey3 and
				// TKey2, then CacheBase1.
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
		public List<T> Get6(TKey6 key)
		{
			var result = new List<T>();
			try
			{
				// Results come straight from the extender. The list created above is returned only
				// after a handled exception.
				return cacheExtender.Get(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return result;
		}

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree6(TKey6 key)
		{
			try
			{
				return cacheExtender.GetBindableTree(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			// Each failure returns a new empty collection, so none is shared between callers.
			return new System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase>();
		}

		public Dictionary<TKey, T> GetDictionary6(TKey6 key)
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

		public void Refresh6(TKey6 key, bool forceReload = false)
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
