using System.Collections.Generic;
using Prime.DataObjects;

namespace Prime.Common
{
	/// <summary>
	/// Keeps a key lookup and a position-ordered list in step; after every change made here,
	/// ColumnPosition is rewritten to the list index, so positions run 0..Count-1 and the stored
	/// items themselves are changed.
	/// </summary>
	public class SortedTreeColumnList
	{
		/// <summary>
		/// Sorts <see cref="ProjectTaskColumnTemplateDetailsData"/> by their <see cref="ColumnPosition"/>
		/// </summary>
		public class PositionComparer : IComparer<ProjectTaskColumnTemplateDetailsData>
		{
			/// <summary>
			/// Gets singleton instance.
			/// </summary>
			public static readonly PositionComparer Instance = new PositionComparer();

			/// <summary>
			/// Compares two <see cref="ProjectTaskColumnTemplateDetailsData"/> by there <see cref="ColumnPosition"/> values.
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			public int Compare(ProjectTaskColumnTemplateDetailsData x, ProjectTaskColumnTemplateDetailsData y)
			{
				// Equal positions compare as 0; List.Sort does not keep the input order of such
				// ties.
				return x.ColumnPosition.CompareTo(y.ColumnPosition);
			}
		}

		private readonly Dictionary<string, ProjectTaskColumnTemplateDetailsData> dictionary;
		private readonly List<ProjectTaskColumnTemplateDetailsData> list;

		/// <summary>
		/// Initializes a new instance of the <see cref="SortedTreeColumnList"/> class.
		/// </summary>
		public SortedTreeColumnList()
		{
			this.list = new List<ProjectTaskColumnTemplateDetailsData>();
			this.dictionary = new Dictionary<string, ProjectTaskColumnTemplateDetailsData>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SortedTreeColumnList"/> class which contains elements
		/// copied from the specified collection and has sufficient capacity to accommodate the number of elements copied.
		/// </summary>
		/// <param name="columnDetails">The collection whose elements are copied to the new list.</param>       
		public SortedTreeColumnList(IEnumerable<ProjectTaskColumnTemplateDetailsData> columnDetails)
			: this()
		{
			AddRange(columnDetails);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SortedTreeColumnList"/> class which contains elements
		/// copied from the specified collection, with an initial capacity of the collection's size.
		/// </summary>
		/// <param name="columnDetails">The collection whose elements are copied to the new list.</param>       
		public SortedTreeColumnList(ICollection<ProjectTaskColumnTemplateDetailsData> columnDetails)
		{
			// Both containers are sized from Count up front; the fields are set here because this
			// constructor does not chain to this().
			this.list = new List<ProjectTaskColumnTemplateDetailsData>(columnDetails.Count);
			this.dictionary = new Dictionary<string, ProjectTaskColumnTemplateDetailsData>(columnDetails.Count);

			AddRange(columnDetails);
		}

		/// <summary>
		/// Gets the column details represented by <see cref="ProjectTaskColumnTemplateDetailsData.ColumnKey"/>.
		/// </summary>
		public ProjectTaskColumnTemplateDetailsData this[string key]
		{
			// A missing key throws KeyNotFoundException; use TryGet or ContainsKey to test first.
			get { return this.dictionary[key]; }
		}

		/// <summary>
		/// Gets amount of column details.
		/// </summary>
		public int Count
		{
			get
			{
				return this.list.Count;
			}
		}

		/// <summary>
		/// Gets the column details at the index.
		/// </summary>
		public ProjectTaskColumnTemplateDetailsData this[int index]
		{
			get
			{
				return this.list[index];
			}
		}

		/// <summary>
		/// Adds a column detail.
		/// </summary>
		/// <param name="item">The <see cref="ProjectTaskColumnTemplateDetailsData"/> item to add.</param>
		public void Add(ProjectTaskColumnTemplateDetailsData item)
		{
			// A duplicate ColumnKey throws here, before the list is touched.
			this.dictionary.Add(item.ColumnKey, item);
			// Inserted by its current ColumnPosition; afterwards every position is renumbered.
			AddToListSorted(item);
			OnListChanged();
		}

		/// <summary>
		/// Adds a collection of column details.
		/// </summary>
		/// <param name="collection">A collection containing the elements.</param>
		public void AddRange(IEnumerable<ProjectTaskColumnTemplateDetailsData> collection)
		{
			// Keys go in first, so a duplicate throws before the list changes, though keys added
			// before it remain.
			foreach (var item in collection)
			{
				this.dictionary.Add(item.ColumnKey, item);
			}

			// Input order does not matter: sorting and renumbering turn positions 5, 2, 9 into 1,
			// 0, 2.
			this.list.AddRange(collection);

			this.list.Sort(PositionComparer.Instance);
			OnListChanged();
		}

		/// <summary>
		/// Changes the column position.
		/// </summary>
		/// <param name="key">The column detail key.</param>
		/// <param name="newPosition">The new position.</param>
		/// <returns>true, if the position was changed, otherwise false.</returns>
		public bool ChangeColumnPosition(string key, int newPosition)
		{
			ProjectTaskColumnTemplateDetailsData detail;
			if (this.dictionary.TryGetValue(key, out detail))
			{
				// Removing renumbers the rest to 0..Count-1 first, so newPosition is an index into
				// the list without this item.
				Remove(detail);
				detail.ColumnPosition = newPosition;
				// Example: with positions 0-3, moving position 3 to 1 finds the item at 1, inserts
				// before it and renumbering gives it 1. A newPosition past the end appends; a
				// negative one puts it first.
				Add(detail);

				return true;
			}

			return false;
		}

		public bool ContainsKey(string key)
		{
			return this.dictionary.ContainsKey(key);
		}

		/// <summary>
		/// Removes a column detail.
		/// </summary>
		/// <param name="key">The column detail key.</param>
		/// <returns>true, if the detail was found and removed, otherwise false.</returns>
		public bool Remove(string key)
		{
			ProjectTaskColumnTemplateDetailsData detail;
			if (this.dictionary.TryGetValue(key, out detail))
			{
				this.dictionary.Remove(key);
				this.list.Remove(detail);
				OnListChanged();

				return true;
			}

			return false;
		}

		/// <summary>
		/// Removes a column detail.
		/// </summary>
		/// <param name="columnDetails">The <see cref="ProjectTaskColumnTemplateDetailsData"/> to remove.</param>
		/// <returns>true, if the details was found and removed, otherwise false.</returns>
		public bool Remove(ProjectTaskColumnTemplateDetailsData columnDetails)
		{
			return Remove(columnDetails.ColumnKey);
		}

		/// <summary>
		/// Removes a column detail at the index.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove.</param>
		public void RemoveAt(int index)
		{
			// An out-of-range index throws here, before anything is removed.
			var item = this.list[index];
			this.list.RemoveAt(index);
			this.dictionary.Remove(item.ColumnKey);
			OnListChanged();
		}

		/// <summary>
		/// Tries to retreive the column detail represented by the key.
		/// </summary>
		/// <param name="key">The column key.</param>
		/// <param name="columnDetails">The out variable column detail.</param>
		/// <returns>true, if column details was found, otherwise false.</returns>
		public bool TryGet(string key, out ProjectTaskColumnTemplateDetailsData columnDetails)
		{
			return this.dictionary.TryGetValue(key, out columnDetails);
		}

		#region Private Methods
		private void AddToListSorted(ProjectTaskColumnTemplateDetailsData item)
		{
			// With positions kept at 0..Count-1, a hit means an item already holds that position,
			// and inserting at its index puts the new item before it. A miss returns the insertion
			// point as a bitwise complement.
			int index = this.list.BinarySearch(item, PositionComparer.Instance);
			if (index < 0)
				this.list.Insert(~index, item);
			else
				this.list.Insert(index, item);
		}

		private void ApplyPositions()
		{
			for (int i = 0; i < this.list.Count; ++i)
			{
				// Writes into the shared items, so callers holding them see positions change.
				this.list[i].ColumnPosition = i;
			}
		}

		private void OnListChanged()
		{
			ApplyPositions();
		}
		#endregion
	}
}
