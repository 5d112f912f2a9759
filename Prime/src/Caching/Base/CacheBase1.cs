using Prime.CacheInterfaces;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using Prime.Common;
using System.Collections.ObjectModel;
using Prime.Client.Controls.TreeViews.Base;

namespace Prime.Client.Caching.Base
{
	/// <summary>
	/// This is the standard base for a clear 1 level cache
	/// </summary>
	/// <typeparam name="TKey">This is the full primary key type</typeparam>
	/// <typeparam name="T">This is the data object type</typeparam>
	/// <typeparam name="TKey1">This is the partial primary key type</typeparam>
	public abstract class CacheBase1<TKey, TKey1, T> : CacheBase<TKey, T>, ICacheBase1<TKey, TKey1, T>
		where TKey : IEquatable<TKey>
		where TKey1 : IEquatable<TKey1>
		where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private readonly CacheExtender<TKey1, TKey, T> cacheExtender;
		/// <summary>
		/// This is to load at the partial key level if a full load is not done.
		/// </summary>
		/// <param name="key">This is the partial primary key</param>
		/// <returns>This the items at that partial level</returns>
		protected abstract List<T> Load1(TKey1 key);
		/// <summary>
		/// This is used to set/get the partial primary key
		/// </summary>
		/// <param name="item">This is the object</param>
		/// <returns>The partial primary key</returns>
		protected abstract TKey1 GetKey1(T item);
		/// <summary>
		/// This builds the extender.
		/// </summary>
		protected CacheBase1()
		{
			// The extender is built before Init so the hooks below never see a null extender; Init
			// passes this cache and the two abstract members, so derived overrides must not depend
			// on derived constructor state when first called.
			cacheExtender = new CacheExtender<TKey1, TKey, T>();
			cacheExtender.Init(this, Load1, GetKey1);
		}

		#region overridden methods
		/// <summary>
		/// This clears the extender.
		/// </summary>
		protected override void Clearing()
		{
			try
			{
				// The extender resets first and marks the master cache as not loaded, so the next
				// Get1 or Refresh1 reloads the partial level.
				cacheExtender.Clearing();
				base.Clearing();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This removes the extender.
		/// </summary>
		/// <param name="item">this is the item being removed</param>
		protected override void Removing(T item)
		{
			try
			{
				// The extender must be told before the base hook so the item is dropped from its
				// partial dictionary and tree list while its tree node is still in DictionaryTree.
				cacheExtender.Removing(item);
				base.Removing(item);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This updates the extender.
		/// </summary>
		/// <param name="oldItem">This is the old item</param>
		/// <param name="newItem">This is the new item</param>
		protected override void Updating(T oldItem, T newItem)
		{
			try
			{
				// The extender only moves the item when its partial key changed; equal partial
				// keys leave the partial dictionaries untouched.
				cacheExtender.Updating(oldItem, newItem);
				base.Updating(oldItem, newItem);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This Adds to the extender.
		/// </summary>
		/// <param name="item">the added item</param>
		protected override void Adding(T item)
		{
			try
			{
				// The extender adds the tree node from DictionaryTree, which ApplyChanges fills
				// before calling this hook for an add.
				cacheExtender.Adding(item);
				base.Adding(item);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		#endregion

		#region PartialInterface

		/// <summary>
		/// This gets items based on the locally defined partial key, it will go to the database if it needs to
		/// </summary>
		/// <param name="key">Partial key defined locally</param>
		/// <returns>List of items at the partial level</returns>
		public List<T> Get1(TKey1 key)
		{
			List<T> retVal = new List<T>();
			try
			{
				// Any exception is handled and an empty list is returned, so callers cannot tell a
				// failed load from an empty partial level.
				return cacheExtender.Get(key);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return retVal;
		}

		/// <summary>
		/// This gets items based on the locally defined partial key, it will go to the database if it needs to
		/// </summary>
		/// <param name="key">Partial key defined locally</param>
		/// <returns>List of items at the partial level</returns>
		public ObservableCollection<TreeViewItemBase> GetBindableTree1(TKey1 key)
		{
			try
			{
				// The returned collection is the live bound one for that partial key, so later
				// adds and removes show up in the bound view.
				return cacheExtender.GetBindableTree(key);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return new ObservableCollection<TreeViewItemBase>();
		}
		/// <summary>
		/// This gets items based on the locally defined partial key, it will go to the database if it needs to
		/// </summary>
		/// <param name="key">Partial key defined locally</param>
		/// <returns>List of items at the partial level</returns>
		public Dictionary<TKey, T> GetDictionary1(TKey1 key)
		{
			try
			{
				// The returned dictionary is the extender's own instance, not a copy; editing it
				// changes the partial index directly.
				return cacheExtender.GetDictionary(key);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return new Dictionary<TKey, T>();
		}

		/// <summary>
		/// This will refresh the cache with data for the defined level
		/// </summary>
		/// <param name="key">Partial key</param>
		/// <param name="forceReload">Force the load regardless of whether it was already loaded</param>
		public void Refresh1(TKey1 key, bool forceReload = false)
		{
			// With forceReload false the partial level is loaded only once, and only while the
			// master cache has no full load.
			try { cacheExtender.Refresh(key, forceReload); }
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		#endregion
	}
}
