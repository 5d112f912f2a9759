using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.CacheInterfaces;
using Prime.Messaging.Binary;
using System.Collections.ObjectModel;
using Prime.Client.Controls.TreeViews.Base;

namespace Prime.Client.Caching.Base
{
	/// <summary>
	/// This is the at partial key 2 level of the cache.  This way there is a master cache with a partial key listing
	/// to make finding the cache object quicker.
	/// </summary>
	/// <typeparam name="TKey1">This is the partial key</typeparam>
	/// <typeparam name="TKey">This is the full primary key type of the master cache</typeparam>
	/// <typeparam name="T">This is the data object type</typeparam>
	public class CacheExtender<TKey1, TKey, T>
		where TKey1 : IEquatable<TKey1>
		where TKey : IEquatable<TKey>
		where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		private Dictionary<TKey1, Dictionary<TKey, T>> partialDictionary = new Dictionary<TKey1, Dictionary<TKey, T>>();
		private Dictionary<TKey1, ObservableCollection<TreeViewItemBase>> partialTreeLists =
			new Dictionary<TKey1, ObservableCollection<TreeViewItemBase>>();
		private List<TKey1> loadedPartialKeys = new List<TKey1>();

		private bool isActive;

		private CacheBase<TKey, T> cache;
		private Func<T, TKey1> getKey;
		private Func<TKey1, List<T>> loadData;
		/// <summary>
		/// This Inits the class.
		/// </summary>
		/// <param name="myCache">This is the master cache</param>
		/// <param name="myLoad">this is the parial key load function</param>
		/// <param name="myGetKey">This is the partial key get function</param>
		public void Init(CacheBase<TKey, T> myCache, Func<TKey1, List<T>> myLoad, Func<T, TKey1> myGetKey)
		{
			// Init must run before any other member; every member dereferences these fields.
			getKey = myGetKey;
			loadData = myLoad;
			cache = myCache;
		}
		/// <summary>
		/// This loads the objects in the extender 
		/// based on the values in the master cache if it is not active
		/// </summary>
		void Activate()
		{
			try
			{
				if (!isActive)
				{

					// The flag is set before the rebuild so that nested Adding calls during the
					// rebuild index items instead of being skipped.
					isActive = true;
					loadedPartialKeys = new List<TKey1>();
					lock (partialDictionary)
					{
						var oldClones = cache.GetClones;
						// Clones are switched off during the rebuild so the partial index holds
						// the same instances as the master dictionary, then restored.
						cache.GetClones = false;
						partialDictionary = new Dictionary<TKey1, Dictionary<TKey, T>>();
						if (cache.BuildBindableTreeList) { partialTreeLists = new Dictionary<TKey1, ObservableCollection<TreeViewItemBase>>(); }
						foreach (var k in cache.Dictionary)
						{
							var key = getKey(k.Value);
							if (!partialDictionary.ContainsKey(key))
							{
								partialDictionary.Add(key, new Dictionary<TKey, T>());
							}
							// Add throws on a duplicate full key; the master dictionary keys are
							// unique, so each item appears once per partial key.
							partialDictionary[key].Add(k.Key, k.Value);
							if (cache.BuildBindableTreeList)
							{
								if (!partialTreeLists.ContainsKey(key))
								{
									partialTreeLists.Add(key, new ObservableCollection<TreeViewItemBase>());
								}
								// A tree node is created here if ApplyChanges has not made one
								// yet, so the partial tree and the master tree share one node per
								// full key.
								if (!cache.DictionaryTree.ContainsKey(k.Key))
								{
									cache.DictionaryTree.Add(k.Key, TreeViewItemBase.GetNodeByData((IPrimeData)k.Value));
								}
								partialTreeLists[key].Add(cache.DictionaryTree[k.Key]);
							}
						}
						cache.GetClones = oldClones;
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This resets the extender when the master cache is cleared.
		/// </summary>
		public void Clearing()
		{
			try
			{
				if (isActive)
				{
					// Clearing the partial index forces IsLoaded false so the master cache reloads
					// fully on its next Refresh.
					cache.IsLoaded = false;
					isActive = false;
					loadedPartialKeys.Clear();
					partialDictionary.Clear();
					if (cache.BuildBindableTreeList) { partialTreeLists.Clear(); }
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This handle item being removed from the master cache
		/// </summary>
		/// <param name="item">This is the item in the master cache</param>
		public void Removing(T item)
		{
			try
			{
				if (isActive)
				{
					var key = cache.GetKey(item);
					var partialKey = getKey(item);
					if (partialDictionary.ContainsKey(partialKey))
					{
						// An emptied partial bucket is removed so ContainsKey stays false and
						// Refresh passes an empty existing list for it.
						if (partialDictionary[partialKey].Remove(key))
						{
							if (partialDictionary[partialKey].Count == 0)
							{
								partialDictionary.Remove(partialKey);
							}
						}
						if (cache.BuildBindableTreeList)
						{
							if (cache.DictionaryTree.ContainsKey(key))
							{
								if (partialTreeLists.ContainsKey(partialKey))
								{
									partialTreeLists[partialKey].Remove(cache.DictionaryTree[key]);
								}
							}
						}
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// this is the update item in the master cache.
		/// </summary>
		/// <param name="oldItem">This is the old item</param>
		/// <param name="newItem">This is the new item</param>
		public void Updating(T oldItem, T newItem)
		{
			try
			{
				if (isActive)
				{
					// Only a change of partial key needs a move; otherwise the stored instance was
					// updated in place and the index is still right.
					if (!getKey(oldItem).Equals(getKey(newItem)))
					{
						Removing(oldItem);
						Adding(newItem);
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This is called when an item is added to the master cache.
		/// </summary>
		/// <param name="item">the item to add</param>
		public void Adding(T item)
		{
			try
			{
				if (isActive)
				{
					var key = cache.GetKey(item);
					var partialKey = getKey(item);
					// The bucket and its tree list are created together so the indexer below never
					// misses when BuildBindableTreeList is set.
					if (!partialDictionary.ContainsKey(partialKey))
					{
						partialDictionary.Add(partialKey, new Dictionary<TKey, T>());
						if (cache.BuildBindableTreeList)
						{
							if (!partialTreeLists.ContainsKey(partialKey))
							{
								partialTreeLists.Add(partialKey, new ObservableCollection<TreeViewItemBase>());
							}
						}
					}
					if (!partialDictionary[partialKey].ContainsKey(key))
					{
						partialDictionary[partialKey].Add(key, item);
						if (cache.BuildBindableTreeList)
						{
							// This expects DictionaryTree to hold the node already; ApplyChanges
							// adds it before calling Adding.
							partialTreeLists[partialKey].Add(cache.DictionaryTree[key]);
						}
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This method returns the list of items at the partial key level.
		/// </summary>
		/// <param name="key">This is the partial key by which to return items and load too</param>
		/// <returns>The list of items at that partial level.</returns>
		public List<T> Get(TKey1 key)
		{
			var retVal = new List<T>();
			try
			{
				Activate();
				// Refresh runs before the read so a partial level that was never loaded is fetched
				// first.
				Refresh(key);
				lock (partialDictionary)
				{
					if (partialDictionary.ContainsKey(key))
					{
						if (cache.GetClones)
						{
							foreach (var v in partialDictionary[key].Values)
							{
								retVal.Add((T)((ICloneable)v).Clone());
							}
						}
						else { retVal.AddRange(partialDictionary[key].Values); }
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return retVal;
		}
		/// <summary>
		/// This method returns the TreeView list of items at the partial key level.
		/// </summary>
		/// <param name="key">This is the partial key by which to return items and load too</param>
		/// <returns>The TreeView list of items at that partial level.</returns>
		public ObservableCollection<TreeViewItemBase> GetBindableTree(TKey1 key)
		{
			try
			{
				if (cache.BuildBindableTreeList)
				{
					Activate();
					lock (partialTreeLists)
					{
						// A missing partial key gets an empty bucket and list so the caller can
						// bind now and later adds show up in the same collection.
						if (!partialDictionary.ContainsKey(key))
						{
							partialDictionary.Add(key, new Dictionary<TKey, T>());
							if (cache.BuildBindableTreeList && !partialTreeLists.ContainsKey(key))
							{
								partialTreeLists.Add(key, new ObservableCollection<TreeViewItemBase>());
							}
						}
						return partialTreeLists[key];
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return new ObservableCollection<TreeViewItemBase>();
		}
		/// <summary>
		/// This method returns the dictionary of items at the partial key level.
		/// </summary>
		/// <param name="key">This is the partial key by which to return items</param>
		/// <returns>The dictionary of items at that partial level.</returns>
		public Dictionary<TKey, T> GetDictionary(TKey1 key)
		{
			try
			{
				Activate();
				lock (partialDictionary)
				{
					if (partialDictionary.ContainsKey(key))
					{
						return partialDictionary[key];
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return new Dictionary<TKey, T>();
		}

		/// <summary>
		/// This will refresh the partial level and re-load the data
		/// </summary>
		/// <param name="key">partial key</param>
		/// <param name="forceReload">whether or not to force a reload</param>
		public void Refresh(TKey1 key, bool forceReload = false)
		{
			try
			{
				if (cache.FullLoad)
				{
					cache.Refresh();
				}
				Activate();
				lock (cache.Dictionary)
				{
					// A partial load is skipped once the master cache is fully loaded, and each
					// partial key is loaded only once unless forced.
					if (forceReload || (!cache.IsLoaded && !loadedPartialKeys.Contains(key)))
					{
						var oldClones = cache.GetClones;
						cache.GetClones = false;
						try
						{
							var oldvalue = cache.IsLoaded;
							// Keys already in this partial bucket are the existing list, so with
							// delete true any item the load no longer returns is removed from the
							// master cache.
							cache.Update(loadData(key),
								partialDictionary.ContainsKey(key)
									? new List<TKey>(partialDictionary[key].Keys)
									: new List<TKey>(), true);
							loadedPartialKeys.Add(key);
							// IsLoaded is restored because a partial load must not mark the whole
							// cache as loaded.
							cache.IsLoaded = oldvalue;
							// Queued add, change and remove commands are applied now so the partial
							// index and tree lists reflect the load.
							CacheManager.Instance.ApplyChanges();
						}
						finally { cache.GetClones = oldClones; }
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
	}
}
