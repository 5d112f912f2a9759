/*
 * Adds a ninth lookup level, keyed by TKey9, to the CacheBase8 chain. A private CacheExtender is
 * set up with the Load9 and GetKey9 overrides. Every change hook updates it and then calls
 * CacheBase8's hook, so a single change passes through eight extenders (TKey9 down to TKey2)
 * before reaching CacheBase1. Get9, GetBindableTree9, GetDictionary9 and Refresh9 query only the
 * TKey9 extender. Exceptions are handled by Globals.HandleException, and the caller receives empty
 * results.
 */
using System;
using System.Collections.Generic;

using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.Client.Caching.Base
{
	public abstract class CacheBase9<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, T>
	: CacheBase8<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, T>
	, ICacheBase9<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, T>
	where TKey : IEquatable<TKey>
	where TKey1 : IEquatable<TKey1>
	where TKey2 : IEquatable<TKey2>
	where TKey3 : IEquatable<TKey3>
	where TKey4 : IEquatable<TKey4>
	where TKey5 : IEquatable<TKey5>
	where TKey6 : IEquatable<TKey6>
	where TKey7 : IEquatable<TKey7>
	where TKey8 : IEquatable<TKey8>
	where TKey9 : IEquatable<TKey9>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey9, TKey, T> cacheExtender;

		protected abstract List<T> Load9(TKey9 key);
		protected abstract TKey9 GetKey9(T item);

		protected CacheBase9()
		{
			// The base constructors have already set up seven extenders, TKey2 to TKey8, before
			// this one is initialised.
			cacheExtender = new CacheExtender<TKey9, TKey, T>();
			cacheExtender.Init(this, Load9, GetKey9);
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
				// Trace of one add: the TKey9 extender, then CacheBase8.Adding, which continues
				// through the TKey8 to TKey2 extenders and ends in CacheBase1.
				cacheExtender.Adding(item);
				base.Adding(item);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/////// The methods wrapped in a try-catch.
		public List<T> Get9(TKey9 key)
		{
			// This empty list is what callers get if the extender throws.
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

		public System.Collections.ObjectModel.ObservableCollection<TreeViewItemBase> GetBindableTree9(TKey9 key)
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

		public Dictionary<TKey, T> GetDictionary9(TKey9 key)
		{
			try
			{
				return cacheExtender.GetDictionary(key);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			// On failure an empty dictionary keyed by TKey is returned, not null.
			return new Dictionary<TKey, T>();
		}

		public void Refresh9(TKey9 key, bool forceReload = false)
		{
			try
			{
				// forceReload is passed to the TKey9 extender as given, and its default of false
				// applies when the caller omits it.
				cacheExtender.Refresh(key, forceReload);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
	}
}
