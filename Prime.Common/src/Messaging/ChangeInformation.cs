/*
 * Builds a tree describing the effect of changing or deleting an item. Each node holds an item
 * type, a key and a change type. Leaf entries go into Changes, and nested nodes go into SubItems.
 * Adding an Undeletable entry or node through AddDetail marks the receiving node as not
 * changeable, and because the grouping helpers attach their group through AddDetail, that mark
 * moves one level up whenever a group is attached. Reference key lists record what blocks a
 * deletion and what would be removed along with it. Binary serialization covers the node fields,
 * both child lists and both reference lists, but not ChangeList.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.CacheInterfaces;

namespace Prime.Messaging
{
	[Serializable]
	public class ChangeInformation : IBinarySerializable, ISerializable
	{
		public PrimeSelectionType	ItemType { get; set; }

		public string				Key { get; set; }

		public ChangeTypes			ChangeType { get; set; }

		/// <summary>
		/// Reads true only when ChangeType is Deletable. The setter writes the raw enum values 1
		/// for true and 0 for false, so a round trip gives true only if Deletable has the value 1.
		/// </summary>
		public bool CanBeChanged
		{
			get { return (ChangeType == ChangeTypes.Deletable); }
			set { ChangeType = (ChangeTypes)(value ? 1 : 0); }
		}

		/// <summary>
		/// Not created by the constructor and not part of the binary format; it stays null until
		/// AddDetails2 first runs.
		/// </summary>
		public BinarySerializableListBase<IBinarySerializable>	ChangeList { get; set; }

		public BinarySerializableList<ChangeInformation>	Changes { get; set; }

		public BinarySerializableList<ChangeInformation>	SubItems { get; set; }

		/// <summary>
		/// References which forver ruin initial object if deleted
		/// </summary>
		public BinarySerializableListBase<string>			UnDeletableReferences { get; set; }
		/// <summary>
		/// Therese objects can be removed and are known if tested by actual action
		/// </summary>
		public BinarySerializableListBase<string>			DeletableReferences { get; set; }

		public ChangeInformation()
		{
			this.Changes = new BinarySerializableList<ChangeInformation>();
			this.SubItems = new BinarySerializableList<ChangeInformation>();
			this.DeletableReferences = new BinarySerializableListBase<string>();
			this.UnDeletableReferences = new BinarySerializableListBase<string>();
		}

		public ChangeInformation(PrimeSelectionType itemType, string key, ChangeTypes changeType)
			: this()
		{
			this.ItemType = itemType;
			this.Key = key;
			this.ChangeType = changeType;
		}

		/// <summary>
		/// Takes the two reference lists from result in place of the empty ones that this()
		/// created; the item type, key and change type keep their defaults.
		/// </summary>
		public ChangeInformation(UpdateInformation result)
			: this()
		{
			this.DeletableReferences = result.DeletableReferences;
			this.UnDeletableReferences = result.UnDeletableReferences;
		}

		/// <summary>
		/// Chains to this() so the lists exist before BinarySerializable.CreateObject populates the
		/// object.
		/// </summary>
		public ChangeInformation(SerializationInfo info, StreamingContext context)
			: this()
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// Adds a leaf only when condition is true, which lets callers pass a test inline. An
		/// Undeletable leaf also clears CanBeChanged on this node.
		/// </summary>
		public void AddDetail(bool condition, ChangeTypes changeType, PrimeSelectionType itemType, string key)
		{
			if (condition)
			{
				Changes.Add(new ChangeInformation(itemType, key, changeType));
				if (changeType == ChangeTypes.Undeletable) CanBeChanged = false;
			}
		}

		/// <summary>
		/// Nests a whole node under this one. If that node is Undeletable, this node becomes
		/// unchangeable too, which is how the state climbs the tree one level per attach.
		/// </summary>
		public void AddDetail(ChangeInformation info)
		{
			SubItems.Add(info);
			if (info.ChangeType == ChangeTypes.Undeletable) CanBeChanged = false;
		}

		/// <summary>
		/// Appends res to ChangeList and creates the list on first use.
		/// </summary>
		public void AddDetails2(List<IBinarySerializable> res, PrimeSelectionType primeSelectionType, ChangeTypes changeType, string parm, 
			PrimeSelectionType detailSelection = PrimeSelectionType.None)
		{
			if (ChangeList == null) ChangeList = new BinarySerializableListBase<IBinarySerializable>();
			ChangeList.AddRange(res);
		}

		/// <summary>
		/// Builds one grouping node keyed by parm with a leaf per item, keyed "_" plus its MyId,
		/// and skips items whose MyId is in ignore. Leaves use detailSelection as their item type
		/// unless it is None. Example: items with MyId 5 and 7 and ignore [7] give a group with the
		/// single leaf "_5"; an empty result adds nothing.
		/// </summary>
		public void AddDetails(List<IPrimeData> res, PrimeSelectionType primeSelectionType, ChangeTypes changeType, string parm, 
			PrimeSelectionType detailSelection = PrimeSelectionType.None, List<object> ignore = null)
		{
			ChangeInformation change = new ChangeInformation(primeSelectionType, parm, changeType);
			foreach (IPrimeData re in res)
			{
				if (ignore == null || !ignore.Contains(re.MyId))
				{
					change.AddDetail(true, changeType, detailSelection != PrimeSelectionType.None ? detailSelection : primeSelectionType, "_" + re.MyId);
				}
			}
			if (change.Changes.Count > 0) AddDetail(change);
		}

		/// <summary>
		/// The group starts as Deletable and adopts each non-ignored node as a sub-item, so one
		/// Undeletable child makes the group unchangeable, and attaching the group then does the
		/// same to this node. Nothing is attached if no child remains.
		/// </summary>
		public void AddChanges(List<ChangeInformation> res, PrimeSelectionType primeSelectionType, string parm, 
			PrimeSelectionType detailSelection = PrimeSelectionType.None, List<object> ignore = null)
		{
			ChangeInformation change = new ChangeInformation(primeSelectionType, parm, ChangeTypes.Deletable);
			foreach (ChangeInformation re in res)
			{
				if (ignore == null || !ignore.Contains(re.Key))
				{
					change.AddDetail(re);
				}
			}
			if (change.Changes.Count > 0 || change.SubItems.Count > 0) AddDetail(change);
		}
		/// <summary>
		/// Like AddChanges but with no grouping node: each non-ignored entry becomes a direct
		/// sub-item of this node.
		/// </summary>
		public void AddMainChanges(List<ChangeInformation> res, PrimeSelectionType primeSelectionType, 
			string parm, PrimeSelectionType detailSelection = PrimeSelectionType.None, List<object> ignore = null)
		{
			foreach (ChangeInformation re in res)
			{
				if (ignore == null || !ignore.Contains(re.Key))
				{
					AddDetail(re);
				}
			}
		}

		/// <summary>
		/// Checks only the direct Changes and SubItems, not deeper levels.
		/// </summary>
		public bool HasChildren(ChangeTypes changeType)
		{
			foreach (ChangeInformation information in Changes)
			{
				if (information.ChangeType == changeType) return(true);
			}
			foreach (ChangeInformation information in SubItems)
			{
				if (information.ChangeType == changeType) return (true);
			}
			return (false);
		}

		#region IBinarySerializable Members

		/// <summary>
		/// All four lists are recreated before reading, so earlier contents are discarded rather
		/// than merged. The reading order must match Serialize, including undeletable references
		/// before deletable ones.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			ItemType = (PrimeSelectionType)reader.ReadInt32();
			Key = reader.ReadString() ?? string.Empty;
			ChangeType = (ChangeTypes)reader.ReadInt32();
			Changes = new BinarySerializableList<ChangeInformation>();
			SubItems = new BinarySerializableList<ChangeInformation>();
			DeletableReferences = new BinarySerializableListBase<string>();
			UnDeletableReferences = new BinarySerializableListBase<string>();
			Changes.Deserialize(reader);
			SubItems.Deserialize(reader);
			UnDeletableReferences.Deserialize(reader);
			DeletableReferences.Deserialize(reader);
		}

		/// <summary>
		/// A null Key is written as an empty string, so after a round trip it reads back as empty,
		/// not null.
		/// </summary>
		public virtual void Serialize(System.IO.BinaryWriter writer)
		{
			writer.Write((int)ItemType);
			writer.Write(Key ?? string.Empty);
			writer.Write((int)ChangeType);
			Changes.Serialize(writer);
			SubItems.Serialize(writer);
			UnDeletableReferences.Serialize(writer);
			DeletableReferences.Serialize(writer);
		}

		#endregion

		#region ISerializable Members

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion
	}
}
