/*
 * Adds a TKey8 lookup to the CacheBase7 chain through a private CacheExtender built from the Load8
 * and GetKey8 overrides. Each change hook updates this extender and then calls CacheBase7's
 * matching hook, which continues down to the TKey2 extender and then CacheBase1. Get8,
 * GetBindableTree8, GetDictionary8 and Refresh8 act only on the TKey8 extender. Exceptions from
 * any of these go to Globals.HandleException, and the lookup methods then return empty
 * collections.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase8<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, T>
	: CacheBase7<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, T>
	, ICacheBase8<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where TKey3 : IEquatable<TKey3>
	where TKey4 : IEquatable<TKey4>
	where TKey5 : IEquatable<TKey5>
	where TKey6 : IEquatable<TKey6>
	where TKey7 : IEquatable<TKey7>
	where TKey8 : IEquatable<TKey8>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey8, TKey, T> cacheExtender;

		protected abstract List<T> Load8(TKey8 key);
		protected abstract TKey8 GetKey8(T item);

		protected CacheBase8()
		{
			// By this point the base constructors have initialised the extenders for TKey2 through
			// TKey7.
			cacheExtender = new CacheExtender<TKey8, TKey, T>();
			cacheExtender.Init(this, Load8, GetKey8);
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
				// Removal passes through eight levels in turn: the TKey8 to TKey2 extenders, then
				// CacheBase1. An exception is handled at the level where it is raised.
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
		public List<T> Get8(TKey8 key)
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

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree8(TKey8 key)
		{
			try
			{
				return cacheExtender.GetBindableTree(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			// Returning an empty collection on failure keeps bound tree views from receiving null.
			return new System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase>();
		}

		public Dictionary<TKey, T> GetDictionary8(TKey8 key)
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

		public void Refresh8(TKey8 key, bool forceReload = false)
		{
			try
			{
				// A refresh of TKey8 entries is handled by the TKey8 extender alone; the other key
				// levels are not refreshed.
				cacheExtender.Refresh(key, forceReload);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
	}
}
