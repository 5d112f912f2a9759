using System;
using System.Collections.Generic;
using Prime.DataObjects;
using System.Windows;
using Prime.Common;
using System.Collections.ObjectModel;
using Prime.CacheInterfaces;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.Client.Controls.TreeViews.Base;

namespace Prime.Client.Caching.Base
{
	/// <summary>
	/// This is the standard base for a clear 0 level cache that uses an observable dictionary to trigger changes in the UI
	/// </summary>
	/// <typeparam name="TKey">This is the data key type</typeparam>
	/// <typeparam name="T">This is the data object type</typeparam>
	public abstract class CacheBase<TKey, T> : ICacheBase<TKey, T>
	where TKey : IEquatable<TKey>
	where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
	{
		internal string baseKey;
		/// <summary>
		/// This returns a dictionary of the objects added wrapped in a treeViewItem
		/// </summary>
		public Dictionary<TKey, TreeViewItemBase> DictionaryTree { get; }
		/// <summary>
		/// The list of loaded keys set via TryLoad versus a full database refresh.
		/// </summary>
		private List<TKey> LoadedKeys { get; }
		/// <summary>
		/// Take into account having this clone the values when you give it to something, or if you get this reference and then try to update.
		/// </summary>
		public bool GetClones { get; set; }
		/// <summary>
		/// This is the cache dictionary that is used.
		/// </summary>
		public Dictionary<TKey, T> Dictionary { get; }
		/// <summary>
		/// This is the bindable observable collection used for DataSource caches.
		/// </summary>
		private ObservableCollection<T> BindableList { get; }
		/// <summary>
		/// This is the bindable observable collection used for DataSource caches.
		/// </summary>
		private ObservableCollection<TreeViewItemBase> BindableTreeList { get; }
		/// <summary>
		/// A boolean value to defined if the cache is a datasource.
		/// Datasource means it is passed directly to UI components and then updated in place.
		/// If this is false the UI will be updated manually via messaging.
		/// </summary>
		public bool IsDataSourceCache { private get; set; }
		/// <summary>
		/// If this is true a bindable list of items will be created for IsDatasource caches.
		/// </summary>
		public bool BuildBindableList { private get; set; }
		/// <summary>
		/// If this is true a bindable TreeList of items will be created for IsDatasource caches.
		/// </summary>
		public bool BuildBindableTreeList { get; set; }
		/// <summary>
		/// This is true if a full load has been done and is false otherwise.
		/// </summary>
		public bool IsLoaded { get; set; }
		/// <summary>
		/// This is used to specify if the full cache needs to be loaded when an Cache.Get(...) or Cache.GetAll() is done.
		/// </summary>
		public bool FullLoad { get; set; }
		/// <summary>
		/// This is true if there are changes waiting to be applied.
		/// </summary>
		public bool HasChanges
		{
			get
			{
				// Locks the queue so a count taken while ApplyChanges runs is consistent.
				lock (commands) { return commands != null && commands.Count > 0; }
			}
		}
		/// <summary>
		/// This is the list of commands used to determine order of event raising
		/// </summary>
		private readonly List<Tuple<Tuple<T, T>, string>> commands = new List<Tuple<Tuple<T, T>, string>>();
		/// <summary>
		/// Creates the cache with no additional parameters, typically this is used if a DataSource cache is being built.
		/// </summary>
		protected CacheBase()
		{
			// Init runs before the collections are created, so an override of Init must not touch
			// them; IsDataSourceCache is still false here, so every cache registers with the
			// manager.
			Init();
			LoadedKeys = new List<TKey>();
			Dictionary = new Dictionary<TKey, T>();
			BindableList = new ObservableCollection<T>();
			DictionaryTree = new Dictionary<TKey, TreeViewItemBase>();
			BindableTreeList = new ObservableCollection<TreeViewItemBase>();
		}
		/// <summary>
		/// This creates a non-datasource cache with the additional key included in the cache name.
		/// This is used so multiple instances of the same object can be cached if needed.
		/// </summary>
		/// <param name="key">The additional key</param>
		protected CacheBase(string key)
		{
			baseKey = key;
			Init();
			LoadedKeys = new List<TKey>();
			Dictionary = new Dictionary<TKey, T>();
			BindableList = new ObservableCollection<T>();
			DictionaryTree = new Dictionary<TKey, TreeViewItemBase>();
			BindableTreeList = new ObservableCollection<TreeViewItemBase>();
		}
		/// <summary>
		/// This adds the cache to the cache manager
		/// and loads any data source caches
		/// </summary>
		protected virtual void Init()
		{
			try
			{
				if (!IsDataSourceCache)
				{
					CacheManager.Instance.AddCache(this);
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This returns the dictionary, it will contain all the items in the cache after a full database load.
		/// </summary>
		/// <returns>The current contents of the cache</returns>
		public Dictionary<TKey, T> GetDictionary()
		{
			try
			{
				if (FullLoad) { Refresh(); }
				return Dictionary;
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return null;
		}

		#region PostMethods
		/// <summary>
		/// This is called right before a cache is to be clear.
		/// Using this set the related partial cache to not be loaded.
		/// </summary>
		protected virtual void Clearing()
		{ }
		/// <summary>
		/// This is called after a item is removed so that the related cache can be updated
		/// </summary>
		/// <param name="item">the item that was removed, be careful it has already been removed at this point.
		/// So don't try to go to the cache to find this item again.</param>
		protected virtual void Removing(T item)
		{ }
		/// <summary>
		/// This is called after a item is added so that the related cache can be updated
		/// </summary>
		/// <param name="item">the new item to be adding.</param>
		protected virtual void Adding(T item)
		{ }
		/// <summary>
		/// This is called after a item is updated so that the related cache can be updated
		/// </summary>
		/// <param name="item">the new item to be adding.</param>
		/// <param name="newItem"> </param>
		protected virtual void Updating(T item, T newItem)
		{ }
		#endregion
		/// <summary>
		/// This is to override the selection type
		/// </summary>
		public virtual PrimeSelectionType SelectionType => PrimeSelectionType.None;
		/// <summary>
		/// This is used to key to prevent cache overlap with different settings.
		/// </summary>
		public virtual string Key => SelectionType.ToString();
		/// <summary>
		/// This gets an item from the cache with generic casting.
		/// </summary>
		/// <param name="key">This is the data key for the item</param>
		/// <returns>The data object or null</returns>
		public object GetItem(object key) => Get((TKey)key);
		/// <summary>
		/// This returns the item by key.
		/// Each cache object should define the keys.
		/// </summary>
		/// <param name="key">This is the key for the object you are looking for</param>
		/// <returns>the corresponding data object if it exist in the cache, otherwise null</returns>
		public T Get(TKey key)
		{
			try
			{
				if (FullLoad) { Refresh(); }
				return TryGetByKey(key, true, false);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return null;
		}
		/// <summary>
		/// This tries to get and item from the cache and load it if needed.
		/// </summary>
		/// <param name="key">This is the key of the data object</param>
		/// <param name="doload">whether or not to try to load it it is not present</param>
		/// <param name="force"> </param>
		/// <returns>The data object or null if it is not there or cannot be found</returns>
		public T TryGetByKey(TKey key, bool doload, bool force)
		{
			try
			{
				T retval;
				lock (Dictionary)
				{
					// A key remembered in LoadedKeys without a value marks an item the loader
					// could not find, so it is not asked again unless force is set.
					var gotval = Dictionary.TryGetValue(key, out retval);
					if (!gotval) { retval = null; }
					if (doload)
					{
						if (force || (!LoadedKeys.Contains(key) && !gotval))
						{
							// A loaded item goes through Update so it is queued as an add like any
							// other new item.
							if (TryLoad(key, out retval)) { Update(retval); }
							else { LoadedKeys.Add(key); }
						}
					}
				}
				// Clones are made outside the lock; with GetClones set, callers never hold the
				// cached instance.
				if (retval != null && GetClones) return (T)((ICloneable)retval).Clone();
				return retval;
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return null;
		}
		/// <summary>
		/// This is the method get the object based on the primary key for the individual object
		/// Each cache object should define this key.
		/// </summary>
		/// <param name="item">This is the key that you use to add and reference an object</param>
		/// <returns>The key for what ever object you are trying to retrieve from your cache</returns>
		public abstract TKey GetKey(T item);
		/// <summary>
		/// This loads the full dataset from the database assuming all the data needed is present in the request.
		/// </summary>
		/// <returns>The list of all the items</returns>
		protected abstract List<T> LoadAll();
		/// <summary>
		/// This is used to attempt to specifically load an item given the key.
		/// </summary>
		/// <param name="key">This is the primary key for the item</param>
		/// <param name="item">This is the item to load</param>
		/// <returns>true if found and loaded successfully</returns>
		protected abstract bool TryLoad(TKey key, out T item);
		/// <summary>
		/// This is the method used to update the cache with a single item.
		/// </summary>
		/// <param name="item">This is the object to update</param>
		/// <returns>True if the the success</returns>
		public bool Update(T item)
		{
			try
			{
				return Update(new List<T> { item });
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return false;
		}
		/// <summary>
		/// This updates the cache with a list of data without deleting missing items.
		/// </summary>
		/// <param name="data">the items to add to the cache</param>
		/// <returns>what happened</returns>
		public bool Update(List<T> data) => Update(data, new List<TKey>());
		/// <summary>
		/// This updates the cache with a list of data.
		/// </summary>
		/// <param name="data">the data being added to the cache</param>
		/// <param name="existing">This is a list of already found primary items.
		/// 1. This makes sure the items are unique. If this is not the case there is a large performance hit, then they will just overwrite each other
		/// not a big deal if it is always data loaded from the database.
		/// 2. Items left in this list are removed from the cache when delete is set.
		/// </param>
		/// <param name="delete"> </param>
		/// <returns>true if something changed.</returns>
		public virtual bool Update(List<T> data, List<TKey> existing, bool delete = false)
		{
			var retVal = false;
			try
			{
				var desc = new List<string>();
				var updates = new List<Tuple<T, T>>();
				lock (Dictionary)
				{
					foreach (var t in data)
					{
						var key = GetKey(t);
						if (!Dictionary.ContainsKey(key))
						{
							// New keys are recorded so TryGetByKey treats them as loaded after a
							// later removal only if RemoveInternal forgets them.
							LoadedKeys.Add(key);
							Dictionary.Add(key, t);
							if (IsDataSourceCache)
							{
								BindableList.Add(Dictionary[key]);
							}
							else
							{
								desc.Add("add");
								updates.Add(new Tuple<T, T>(t, null));
							}
							retVal = true;
						}
						else if (!Dictionary[key].Equals(t))
						{
							if (IsDataSourceCache)
							{
								Dictionary[key].Update(t);
								Dictionary[key].RaiseChanges();
							}
							else
							{
								// The clone keeps the pre-update values because Update changes the
								// cached instance in place; the change command carries new and
								// old.
								var clone = (T)((ICloneable)Dictionary[key]).Clone();
								Dictionary[key].Update(t);
								desc.Add("change");
								updates.Add(new Tuple<T, T>(t, clone));
							}
							retVal = true;
						}
						// Each key seen in the data is struck from existing, so what is left are
						// cached items the new data no longer holds.
						existing.Remove(key);
					}
				}
				if (delete)
				{
					// Any leftover key counts as a change even if Remove finds nothing to remove.
					if (existing.Count > 0) { retVal = true; }
					Remove(existing);
				}
				// Non-datasource changes are only queued here; subscribers and bound lists see
				// them when ApplyChanges runs.
				RaiseChangedEvent(updates, desc);
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return retVal;
		}
		/// <summary>
		/// This tells what has changed based on a new bunch of data
		/// </summary>
		/// <param name="data">This is the new data</param>
		/// <param name="existing">This is the existing data.</param>
		/// <param name="delete"> </param>
		/// <returns>If there is a difference between this list and the new list.</returns>
		public bool IsDifferent(List<T> data, Dictionary<TKey, T> existing, bool delete = false)
		{
			try
			{
				var loaded = new List<TKey>();
				lock (Dictionary)
				{
					foreach (var t in data)
					{
						var key = GetKey(t);
						if (!Dictionary.ContainsKey(key)) { return true; }
						if (!Dictionary[key].Equals(t)) { return true; }
						// Keys are collected only when delete is set; without delete the deleted
						// list is built but never checked.
						if (delete) { loaded.Add(key); }
					}
				}
				var deletedList = new List<TKey>();
				foreach (var t in existing)
				{
					if (!loaded.Contains(t.Key))
					{
						deletedList.Add(t.Key);
					}
				}
				if (delete)
				{
					if (deletedList.Count > 0) { return true; }
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return false;
		}
		/// <summary>
		/// This method clears the cache.
		/// </summary>
		public virtual void Clear()
		{
			try
			{
				lock (Dictionary)
				{
					IsLoaded = false;
					// Clearing runs before the dictionaries are emptied so hooks can still read
					// the old contents.
					Clearing();
					Dictionary.Clear();
					LoadedKeys.Clear();
					DictionaryTree.Clear();
					if (BuildBindableTreeList) { BindableTreeList.Clear(); }
					if (BuildBindableList) { BindableList.Clear(); }
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This is a method that will remove items from the list.
		/// This is done by the full primary key of the object
		/// </summary>
		/// <param name="item">This is the object to remove.</param>
		/// <returns>If anything was removed or not.</returns>
		public bool Remove(T item)
		{
			try { return Remove(GetKey(item)); }
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return false;

		}
		/// <summary>
		/// This is a method to remove items from the cache.
		/// </summary>
		/// <param name="key">This is the primary key used by the cache</param>
		/// <returns>If it was removed or not.</returns>
		public bool Remove(TKey key)
		{
			try
			{
				T oldValue;
				bool retVal;
				lock (Dictionary)
				{ retVal = RemoveInternal(key, out oldValue); }
				if (retVal) { RaiseChangedEvent(new Tuple<T, T>(oldValue, null), "remove"); }
				return retVal;
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return false;
		}
		/// <summary>
		/// this is the internal class for removing the item from the cache.
		/// </summary>
		/// <param name="key">This is the key of the item to remove.</param>
		/// <param name="item">This is the object that is gotten</param>
		/// <returns>if it was removed or not.</returns>
		private bool RemoveInternal(TKey key, out T item)
		{
			try
			{
				var retVal = Dictionary.ContainsKey(key);
				if (retVal)
				{
					item = Dictionary[key];
					LoadedKeys.Remove(key);
					// The bound list is searched by the instance that is still in Dictionary, so
					// this must come before Dictionary.Remove.
					if (IsDataSourceCache) { BindableList.Remove(Dictionary[key]); }
					Dictionary.Remove(key);
				}
				else { item = null; }
				return retVal;
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			item = null;
			return false;
		}
		/// <summary>
		/// This method returns a list of the entire cache.
		/// </summary>
		/// <returns>This returns all the data objects in the cache.</returns>
		public List<T> GetAll()
		{
			var retVal = new List<T>();
			try
			{
				if (FullLoad) { Refresh(); }
				lock (Dictionary)
				{
					if (GetClones)
					{
						foreach (var v in Dictionary.Values)
						{
							retVal.Add((T)((ICloneable)v).Clone());
						}
					}
					else { retVal.AddRange(Dictionary.Values); }
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return retVal;
		}
		/// <summary>
		/// This method returns the observable collection (after updating the full list to ensure newest data)
		/// </summary>
		/// <returns>The bindable list to be used with datasource controls</returns>
		public ObservableCollection<TreeViewItemBase> GetBindableTreeList()
		{
			try
			{
				if (BuildBindableTreeList)
				{
					if (FullLoad) { Refresh(); }
					return BindableTreeList;
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return new ObservableCollection<TreeViewItemBase>();
		}
		/// <summary>
		/// This method returns the observable collection (after updating the full list to ensure newest data)
		/// </summary>
		/// <returns>The bindable list to be used with datasource controls</returns>
		public ObservableCollection<T> GetBindableList()
		{
			try
			{
				if (!BuildBindableList) { throw new Exception(this + " does not implement bindable"); }
				if (FullLoad) { Refresh(); }
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }

			return BindableList;
		}
		/// <summary>
		/// This method removes a list of items from the cache.
		/// </summary>
		/// <param name="items">The items to remove.</param>
		/// <returns>If anything was removed or not.</returns>
		public bool Remove(List<T> items)
		{
			try
			{
				lock (Dictionary)
				{
					var keys = new List<TKey>();
					foreach (var temp in items) { keys.Add(GetKey(temp)); }
					Remove(keys);
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return true;
		}
		/// <summary>
		/// This method removes a list a primary keys from the cache.
		/// </summary>
		/// <param name="items">This is the list of primary keys to remove.</param>
		/// <returns>True if anything was removed.</returns>
		public bool Remove(List<TKey> items)
		{
			try
			{
				var cleanup = new List<Tuple<T, T>>();
				lock (Dictionary)
				{
					foreach (var tempKey in items)
					{
						T oldValue;
						var retVal = RemoveInternal(tempKey, out oldValue);
						if (retVal)
						{
							// Datasource caches already updated their bound list in
							// RemoveInternal, so only other caches queue a remove command.
							if (!IsDataSourceCache) { cleanup.Add(new Tuple<T, T>(oldValue, null)); }
						}
					}
				}
				foreach (var b in cleanup)
				{ RaiseChangedEvent(b, "remove"); }
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return true;
		}
		/// <summary>
		/// This method forces a refresh of the full cache if it is not loaded.
		/// </summary>
		public void Refresh() => Refresh(false);
		/// <summary>
		/// This method forces a refresh of the full cache.
		/// </summary>
		/// <param name="forceReload">Whether or not to force the reload.</param>
		public void Refresh(bool forceReload = false)
		{
			try
			{
				lock (Dictionary)
				{
					if (forceReload || !IsLoaded)
					{
						var oldClones = GetClones;
						GetClones = false;
						try
						{
							// All current keys are the existing list, so with delete true anything the
							// full load no longer returns is removed.
							Update(LoadAll(), new List<TKey>(Dictionary.Keys), true);
							IsLoaded = true;
							CacheManager.Instance.ApplyChanges();
						}
						finally { GetClones = oldClones; }
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This raises the changed event to be processed later on
		/// </summary>
		/// <param name="data">this is the data that has been changed</param>
		/// <param name="desc">This is the type of change performed</param>
		private void RaiseChangedEvent(List<Tuple<T, T>> data, List<string> desc)
		{
			try
			{
				var temp = new List<Tuple<T, T>>(data);
				lock (commands)
				{
					for (var i = 0; i < temp.Count; i++)
					{
						commands.Add(new Tuple<Tuple<T, T>, string>(temp[i], desc[i]));
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This raises the changed event to be processed later on
		/// </summary>
		/// <param name="item">this is the data that has been changed</param>
		/// <param name="desc">This is the type of change performed</param>
		private void RaiseChangedEvent(Tuple<T, T> item, string desc)
		{
			try
			{
				lock (commands) { commands.Add(new Tuple<Tuple<T, T>, string>(item, desc)); }
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This applies all the changes to the cache
		/// </summary>
		public void ApplyChanges()
		{
			try
			{
				lock (commands)
				{
					var clones = GetClones;
					GetClones = false;
					// The queue is copied so hooks that queue new commands during this loop do not
					// break the enumeration; all copied and new commands are cleared at the end.
					var commandList = commands.ToArray();
					foreach (var c in commandList)
					{
						// The key comes from the new item of the pair; for a remove it is the
						// removed item.
						var key = GetKey(c.Item1.Item1);
						switch (c.Item2)
						{
							case "add":
								if (BuildBindableTreeList)
								{
									if (!DictionaryTree.ContainsKey(key))
									{
										DictionaryTree.Add(key, TreeViewItemBase.GetNodeByData((IPrimeData)c.Item1.Item1));
										BindableTreeList.Add(DictionaryTree[key]);
									}
								}
								if (BuildBindableList && Dictionary.ContainsKey(key))
								{
									BindableList.Add(Dictionary[key]);
								}
								Adding(c.Item1.Item1);
								break;
							case "change":
								// Updating runs first so the extender moves an item whose partial
								// key changed before the UI is told to refresh.
								Updating(c.Item1.Item2, c.Item1.Item1);
								if (BuildBindableTreeList)
								{
									if (DictionaryTree.ContainsKey(key))
									{
										DictionaryTree[key].RaiseChanges();
									}
								}
								if (BuildBindableList && Dictionary.ContainsKey(key))
								{
									Dictionary[key].RaiseChanges();
								}
								break;
							case "remove":
								if (BuildBindableTreeList)
								{
									// This expects the removed item's node to be in
									// DictionaryTree.
									BindableTreeList.Remove(DictionaryTree[key]);
								}
								if (BuildBindableList)
								{
									BindableList.Remove(c.Item1.Item1);
								}
								// Removing runs after the item has left Dictionary, so a hook must
								// not look it up in the cache again.
								Removing(c.Item1.Item1);
								// The node is dropped after the hook, which still finds it in
								// DictionaryTree, so a later add builds it again.
								if (BuildBindableTreeList) { DictionaryTree.Remove(key); }
								break;
						}
					}
					commands.Clear();
					GetClones = clones;
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// Should be overridden based on cache used.
		/// For use with BatchUpdateResults from the server.
		/// </summary>
		/// <param name="item">the target item</param>
		/// <param name="id">the primary key based on the specific cache</param>
		public virtual void SetKey(T item, int id)
		{
		}
		/// <summary>
		/// This allows updates of individual changes, this is not used in datasource cache implementations
		/// </summary>
		/// <param name="message">The message to use for updates</param>
		public void BatchUpdate(BatchUpdateRequestBinarySerializable<T> message)
		{
			try
			{
				lock (Dictionary)
				{
					// Changed objects are applied before deletes and deletes before new objects,
					// so an object that is both deleted and new ends up present.
					Update(message.ChangedObjects);
					Remove(message.DeletedObjects);
					Update(message.NewObjects);
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
		/// <summary>
		/// This determines if the data object one level down are changed, If they are included in the list they are flagged as updated.
		/// </summary>
		/// <param name="data">The data to give the message</param>
		/// <param name="existing">The existing cache object being checked against for changes.</param>
		/// <returns>A new message.</returns>
		public virtual BatchUpdateRequestBinarySerializable<T> GetUpdateMessage(List<T> data, List<T> existing)
		{
			var message = new BatchUpdateRequestBinarySerializable<T>();

			try
			{
				lock (Dictionary)
				{
					foreach (var t in data)
					{
						var key = GetKey(t);
						T value = null;
						// Matching is by key with nested loops, so the cost grows with data count
						// times existing count.
						foreach (var existingItem in existing)
						{
							if (GetKey(existingItem).Equals(key))
							{
								value = existingItem;
								break;
							}
						}
						if (value == null)
						{
							message.NewObjects.Add(t);
						}
						else if (!value.Equals(t))
						{
							message.ChangedObjects.Add(t);
						}
					}
					foreach (var t in existing)
					{
						var found = false;
						var key = GetKey(t);
						foreach (var dataItem in data)
						{
							if (GetKey(dataItem).Equals(key))
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							message.DeletedObjects.Add(t);
						}
					}
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
			return message;
		}
		/// <summary>
		/// This is used to do a mass update of the cache after a FullBatchUpdate
		/// </summary>
		/// <param name="message">the orginal message before the FullBatchMessage.</param>
		/// <param name="result">The returned mas loaded message</param>
		public void FullBatchUpdate(BatchUpdateRequestBinarySerializable<T> message, BatchUpdateResult<T> result) =>
		FullBatchUpdate(message, result, null);

		/// <summary>
		/// This is used to do a mass update of the cache after a FullBatchUpdate
		/// </summary>
		/// <param name="message">the orginal message before the FullBatchMessage.</param>
		/// <param name="result">The returned mas loaded message</param>
		/// <param name="removeCall">Call back for removed items</param>
		public void FullBatchUpdate(BatchUpdateRequestBinarySerializable<T> message, BatchUpdateResult<T> result, Action<TKey> removeCall = null)
		{
			try
			{
				lock (Dictionary)
				{
					var deleted = new BinarySerializableList<T>();
					foreach (var t in message.DeletedObjects)
					{
						var found = false;
						var key = GetKey(t);
						foreach (var notDeletedItem in result.NotDeleted)
						{
							if (GetKey(notDeletedItem).Equals(key))
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							if (removeCall != null) { removeCall(key); }
							else { deleted.Add(t); }
						}
					}
					// With a callback, deletes are reported through it and cleared from the
					// message, so BatchUpdate below removes nothing; without one only accepted
					// deletes remain. Items the server refused to delete stay cached.
					message.DeletedObjects = deleted;
					var i = 0;
					// Created ids are taken in order and paired by position with NewObjects, so
					// the server result must list them in the same order; SetKey does nothing
					// unless a derived cache overrides it.
					foreach (var t in result.CreatedIds)
					{
						SetKey(message.NewObjects[i], t);
						i++;
					}
					// BatchUpdate runs after the ids are set so new objects are cached under their
					// server keys.
					BatchUpdate(message);
				}
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}
	}
}
