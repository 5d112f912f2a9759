// Stand-in for Infragistics.Shared (sub-object base classes, property change notification, resource customizer), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	/// <summary>
	/// Sub-objects report their own property changes through SubObjectPropChanged as a
	/// PropChangeInfo, and HookChild makes a parent re-raise each change of a child as a change of
	/// its own property, with the child's info as the trigger, so nested changes arrive as a chain
	/// that FindTrigger walks. The collection bases keep their items in a List, hook each item on
	/// insert and unhook it on remove or clear, then raise Add, Remove or Clear. The keyed
	/// collection finds items by a linear, case-insensitive key scan, and ResourceCustomizer keeps
	/// replacement strings in a dictionary where setting null removes the entry.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

	/// <summary>One link of a change notification: which object changed which property, and the change below it that caused it.</summary>
	public class PropChangeInfo
	{
		public PropChangeInfo(object source, Enum propId, PropChangeInfo trigger)
		{
			this.Source = source;
			this.PropId = propId;
			this.Trigger = trigger;
		}

		public object Source { get; }
		public Enum PropId { get; }
		public PropChangeInfo Trigger { get; }

		/// <summary>The first link of the chain whose source is <paramref name="source"/>; with null the last link, the change that started it.</summary>
		public PropChangeInfo FindTrigger(object source)
		{
			PropChangeInfo info = this;
			while (info != null && source != null && info.Source != source) info = info.Trigger;
			while (source == null && info.Trigger != null) info = info.Trigger;
			return info;
		}
	}

	/// <summary>Base of the objects that report property changes to their owner.</summary>
	[Serializable]
	public abstract class SubObjectBase
	{
		[NonSerialized] private SubObjectPropChangeEventHandler subObjectPropChanged;
		[NonSerialized] private Dictionary<SubObjectBase, SubObjectPropChangeEventHandler> hooks;
		protected object tagValue;

		/// <summary>Property paths of this object that the designer's code serializer must write as resources (kept for the serializer).</summary>
		public string ForceApplyResources { get; set; }

		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		/// <summary>Property ids of the members every sub-object has.</summary>
		public enum NotifyId { Tag }

		public object Tag
		{
			get { return this.tagValue; }
			set { if (Equals(this.tagValue, value)) return; this.tagValue = value; this.NotifyPropChange(NotifyId.Tag); }
		}

		public bool ShouldSerializeTag() { return this.tagValue != null; }

		protected virtual void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.subObjectPropChanged?.Invoke(new PropChangeInfo(this, propId, trigger));
		}

		protected void NotifyPropChange(Enum propId) { this.NotifyPropChange(propId, null); }

		/// <summary>Forwards every change of <paramref name="child"/> as a change of this object's property <paramref name="propId"/>.</summary>
		protected internal void HookChild(SubObjectBase child, Enum propId)
		{
			if (child == null) return;
			SubObjectPropChangeEventHandler handler = info => this.NotifyPropChange(propId, info);
			(this.hooks ?? (this.hooks = new Dictionary<SubObjectBase, SubObjectPropChangeEventHandler>()))[child] = handler;
			child.subObjectPropChanged += handler;
		}

		/// <summary>Stops forwarding the changes of <paramref name="child"/>.</summary>
		protected internal void UnhookChild(SubObjectBase child)
		{
			SubObjectPropChangeEventHandler handler;
			if (child == null || this.hooks == null || !this.hooks.TryGetValue(child, out handler)) return;
			child.subObjectPropChanged -= handler;
			this.hooks.Remove(child);
		}
	}

	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase
	{
		private string key;

		protected KeyedSubObjectBase() { }
		protected KeyedSubObjectBase(string key) { this.key = key; }

		public virtual string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		public override string ToString() { return this.key ?? base.ToString(); }
	}

	/// <summary>Property ids of the generic collections.</summary>
	public enum CollectionPropIds { Items, Add, Remove, Clear }

	/// <summary>Ordered list of sub-objects; forwards item changes and lets derived classes learn of added and removed items.</summary>
	[Serializable]
	public abstract class SubObjectsCollectionBase<T> : SubObjectBase, IList, IEnumerable<T> where T : class
	{
		protected readonly List<T> List = new List<T>();

		public int Count { get { return this.List.Count; } }
		public T this[int index] { get { return this.List[index]; } }
		public bool Contains(T item) { return this.List.Contains(item); }
		public int IndexOf(T item) { return this.List.IndexOf(item); }
		public IEnumerator<T> GetEnumerator() { return this.List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.List.GetEnumerator(); }
		public T[] ToArray() { return this.List.ToArray(); }
		public void CopyTo(T[] array, int index) { this.List.CopyTo(array, index); }

		protected virtual Enum ItemsPropId { get { return CollectionPropIds.Items; } }
		protected virtual void OnItemAdded(T item) { }
		protected virtual void OnItemRemoved(T item) { }

		protected T InternalAdd(T item) { return this.InternalInsert(this.List.Count, item); }

		protected T InternalInsert(int index, T item)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));
			this.List.Insert(index, item);
			if (item is SubObjectBase sub)
				this.HookChild(sub, this.ItemsPropId);
			this.OnItemAdded(item);
			this.NotifyPropChange(CollectionPropIds.Add);
			return item;
		}

		protected bool InternalRemove(T item)
		{
			if (!this.List.Remove(item))
				return false;
			this.UnhookChild(item as SubObjectBase);
			this.OnItemRemoved(item);
			this.NotifyPropChange(CollectionPropIds.Remove);
			return true;
		}

		public virtual void Remove(T item) { this.InternalRemove(item); }
		public virtual void RemoveAt(int index) { this.InternalRemove(this.List[index]); }

		public virtual void Clear()
		{
			T[] items = this.List.ToArray();
			this.List.Clear();
			foreach (T item in items)
			{
				this.UnhookChild(item as SubObjectBase);
				this.OnItemRemoved(item);
			}
			this.NotifyPropChange(CollectionPropIds.Clear);
		}

		protected void InternalSort(IComparer<T> comparer) { this.List.Sort(comparer); }

		object IList.this[int index] { get { return this.List[index]; } set { throw new NotSupportedException(); } }
		bool IList.IsReadOnly { get { return false; } }
		bool IList.IsFixedSize { get { return false; } }
		int IList.Add(object value) { this.InternalAdd((T)value); return this.List.Count - 1; }
		bool IList.Contains(object value) { return value is T t && this.List.Contains(t); }
		int IList.IndexOf(object value) { return value is T t ? this.List.IndexOf(t) : -1; }
		void IList.Insert(int index, object value) { this.InternalInsert(index, (T)value); }
		void IList.Remove(object value) { if (value is T t) this.Remove(t); }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)this.List).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this.List; } }
	}

	/// <summary>Sub-object list whose items can also be found by key (keys compare case-insensitively).</summary>
	[Serializable]
	public abstract class KeyedSubObjectsCollectionBase<T> : SubObjectsCollectionBase<T> where T : KeyedSubObjectBase
	{
		public T this[string key]
		{
			get
			{
				T item = this.Find(key);
				if (item == null)
					throw new ArgumentException("Key not found: " + key, nameof(key));
				return item;
			}
		}

		public bool Exists(string key) { return this.Find(key) != null; }
		public bool Contains(string key) { return this.Find(key) != null; }
		public bool ContainsKey(string key) { return this.Find(key) != null; }

		public int IndexOf(string key)
		{
			for (int i = 0; i < this.List.Count; i++)
				if (KeyEquals(this.List[i].Key, key))
					return i;
			return -1;
		}

		public void Remove(string key)
		{
			T item = this.Find(key);
			if (item != null)
				this.Remove(item);
		}

		protected T Find(string key)
		{
			if (key == null)
				return null;
			foreach (T item in this.List)
				if (KeyEquals(item.Key, key))
					return item;
			return null;
		}

		protected T AddKeyed(T item)
		{
			if (!string.IsNullOrEmpty(item.Key) && this.Exists(item.Key))
				throw new ArgumentException("Key already exists: " + item.Key);
			return this.InternalAdd(item);
		}

		protected static bool KeyEquals(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
	}

	/// <summary>Holds the replacement texts a program gives for the library's built-in strings.</summary>
	public class ResourceCustomizer
	{
		private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public void SetCustomizedString(string resourceName, string customizedValue)
		{
			if (customizedValue == null)
				this.strings.Remove(resourceName);
			else
				this.strings[resourceName] = customizedValue;
		}

		public string GetCustomizedString(string resourceName)
		{
			string value;
			return this.strings.TryGetValue(resourceName, out value) ? value : null;
		}

		public void ResetCustomizedString(string resourceName) { this.strings.Remove(resourceName); }
		public void ResetAllCustomizedStrings() { this.strings.Clear(); }
		public int Count { get { return this.strings.Count; } }
	}
}
