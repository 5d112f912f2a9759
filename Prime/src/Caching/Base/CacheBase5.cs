/*
 * Adds a TKey5 lookup on top of CacheBase4, using a private CacheExtender built from the Load5 and
 * GetKey5 overrides. Change hooks update the TKey5 extender and then call CacheBase4's hook, which
 * continues down through the TKey4, TKey3 and TKey2 extenders to CacheBase1. Lookups by TKey5 go
 * only to the TKey5 extender. Every member catches exceptions and passes them to
 * Globals.HandleException, so callers receive empty results rather than errors.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase5<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, T>
	: CacheBase4<TKey, TKey1, TKey2, TKey3, TKey4, T>
	, ICacheBase5<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where TKey3 : IEquatable<TKey3>
	where TKey4 : IEquatable<TKey4>
	where TKey5 : IEquatable<TKey5>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey5, TKey, T> cacheExtender;

		protected abstract List<T> Load5(TKey5 key);
		protected abstract TKey5 GetKey5(T item);

		protected CacheBase5()
		{
			// When this runs, the four extenders of the base levels (TKey2 to TKey4) are already
			// initialised.
			cacheExtender = new CacheExtender<TKey5, TKey, T>();
			cacheExtender.Init(this, Load5, GetKey5);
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
				// The old and new items are both passed, unchanged, to every level in turn,
				// starting with the TKey5 extender.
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
		public List<T> Get5(TKey5 key)
		{
			var result = new List<T>();
			try
			{
				// The empty list above is the result only when the extender throws.
				return cacheExtender.Get(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return result;
		}

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree5(TKey5 key)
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

		public Dictionary<TKey, T> GetDictionary5(TKey5 key)
		{
			try
			{
				return cacheExtender.GetDictionary(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			// The empty dictionary is keyed by TKey, matching the type returned on success.
			return new Dictionary<TKey, T>();
		}

		public void Refresh5(TKey5 key, bool forceReload = false)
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
