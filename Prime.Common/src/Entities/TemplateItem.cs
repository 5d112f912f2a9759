using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

using static Prime.Common.TemplateDefinitions;
using Prime.DataObjects;

namespace Prime.Entities
{
	/// <summary>
	/// Tree node for the template editor. Stored fields go through TemplateItemData. Key, Title,
	/// ToolTip, Id, Parent and the display flags live only on this object.
	/// </summary>
	public class TemplateItem : INotifyPropertyChanged, IEquatable<TemplateItem>, IUpdatable<TemplateItem>
	{
		#region Fields

		/// <summary>
		/// to store the nformation in the database
		/// </summary>
		private readonly TemplateItemData internalData;

		private bool isExpanded;

		private ObservableCollection<TemplateItem> childs;

		/// <summary>
		/// Gets the apply able template.
		/// </summary>
		/// <param name="templateItem">The template item.</param>
		/// <returns></returns>
		public static Dictionary<TemplateItemBaseKey, TemplateItem> GetApplyAbleTemplate(List<TemplateItemData> templateItem)
		{
			// Keys come from BaseTemplateItemId. Two records with the same id make Add throw
			// ArgumentException, and a null list throws at the foreach.
			Dictionary<TemplateItemBaseKey, TemplateItem> return_ = new Dictionary<TemplateItemBaseKey, TemplateItem>();
			foreach (TemplateItemData templateItemData in templateItem)
			{
				// Each record's BaseTemplateItemId must be a key of TemplateItemBaseFields.Items,
				// because the data constructor looks it up there.
				return_.Add((TemplateItemBaseKey)templateItemData.BaseTemplateItemId, new TemplateItem(templateItemData));
			}
			return return_;
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateItem"/> class.
		/// </summary>
		public TemplateItem()
		{
			// Childs is assigned while the collection is still empty, so the filter is not run on
			// any item yet. Visible is set last because it writes to internalData.
			ExpansionIndicatorVisible = true;
			IsDraggable = true;
			Childs = new ObservableCollection<TemplateItem>();
			internalData = new TemplateItemData();
			Visible = true;
		}

		/// <summary>
		/// Gets or sets a value indicating whether [expansion indicator visible].
		/// </summary>
		/// <value>
		///   <c>true</c> if [expansion indicator visible]; otherwise, <c>false</c>.
		/// </value>
		public bool ExpansionIndicatorVisible { get; set; }

		/// <summary>
		/// Gets the height.
		/// </summary>
		/// <value>
		/// The height.
		/// </value>
		public double Height
		{
			get
			{
				if (!Visible)
				{
					// A hidden row reports 0.1 and a visible row reports 20. The Visible setter
					// also raises a Height notification so bound row heights follow.
					return 0.1;
				}
				return 20;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateItem"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		public TemplateItem(TemplateItemData data)
			: this()
		{
			// The chained this() has already created Childs. Assigning a new collection here
			// replaces it and builds a fresh filtered view.
			IsDraggable = true;
			Childs = new ObservableCollection<TemplateItem>();
			internalData = data;
			// Id, Key, Title and ToolTip are copied from the base field table once. Later changes
			// to that table do not reach this item.
			Id = TemplateItemBaseFields.Items[(TemplateItemBaseKey)internalData.BaseTemplateItemId].Id;
			Key = TemplateItemBaseFields.Items[(TemplateItemBaseKey)internalData.BaseTemplateItemId].ItemKey;
			Title = TemplateItemBaseFields.Items[(TemplateItemBaseKey)internalData.BaseTemplateItemId].Title;
			ToolTip = TemplateItemBaseFields.Items[(TemplateItemBaseKey)internalData.BaseTemplateItemId].ToolTip;
			// This sets the stored Visible flag to true. A record loaded as hidden is therefore
			// changed to visible in its data object.
			Visible = true;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is draggable.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is draggable; otherwise, <c>false</c>.
		/// </value>
		public bool IsDraggable { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is helper.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is helper; otherwise, <c>false</c>.
		/// </value>
		public bool IsHelper { get; set; }

		/// <summary>
		/// called to filter the childs
		/// </summary>
		/// <param name="templateItem">The template item.</param>
		/// <returns></returns>
		public delegate bool FilterDelegate(TemplateItem templateItem);

		/// <summary>
		/// Occurs when [filter].
		/// </summary>
		public event FilterDelegate Filter;

		/// <summary>
		/// Your the filter function.
		/// </summary>
		/// <param name="par">The par.</param>
		/// <returns></returns>
		public bool YourFilterFunction(object par)
		{
			// Null or non-TemplateItem entries and hidden items are always excluded. If several
			// handlers are attached to Filter, only the last handler's result counts.
			return par != null &&
				par is TemplateItem &&
				((TemplateItem)par).Visible &&
				((Filter == null) || Filter.Invoke(par as TemplateItem));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateItem"/> class.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="owner">The owner.</param>
		public TemplateItem(string key, string owner)
			: this()
		{
			// Helper nodes use the key as their title, cannot be dragged and start expanded. They
			// get Id -100 and a fresh data object instead of a base template record.
			Id = -100;
			Key = key;
			Title = key;
			Owner = owner;
			IsDraggable = false;
			IsHelper = true;
			IsExpanded = true;
		}

		#region IMethods

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		public int Id { get; set; }

		/// <summary>
		/// RealId, Parent, Tag and TreeNode are not stored. Only ParentKey is written to the data
		/// object.
		/// </summary>
		public object RealId { get; set; }

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>
		/// The key.
		/// </value>
		public string Key { get; set; }

		public TemplateItem Parent { get; set; }

		/// <summary>
		/// Gets or sets the tag.
		/// </summary>
		/// <value>
		/// The tag.
		/// </value>
		public object Tag { get; set; }

		/// <summary>
		/// Gets or sets the tree node.
		/// </summary>
		/// <value>
		/// The tree node.
		/// </value>
		public object TreeNode { get; set; }

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>
		/// The title.
		/// </value>
		public string Title { get; set; }

		/// <summary>
		/// Gets or sets the tool tip.
		/// </summary>
		/// <value>
		/// The tool tip.
		/// </value>
		public string ToolTip { get; set; }

		/// <summary>
		/// Gets or sets the position.
		/// </summary>
		/// <value>
		/// The position.
		/// </value>
		public int Position
		{
			get
			{
				return internalData.Position;
			}
			set
			{
				if (internalData.Position != value)
				{
					internalData.Position = value;

					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Position"));
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="TemplateItem"/> is visible.
		/// </summary>
		/// <value>
		///   <c>true</c> if visible; otherwise, <c>false</c>.
		/// </value>
		public bool Visible
		{
			get
			{
				return internalData.Visible;
			}
			set
			{
				if (internalData.Visible != value)
				{
					internalData.Visible = value;

					// Height is announced before Visible, so a layout bound to both sees the new
					// height when the visibility flips.
					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Height"));

					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Visible"));
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is checked.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is checked; otherwise, <c>false</c>.
		/// </value>
		public bool IsChecked
		{
			get
			{
				return internalData.IsChecked;
			}
			set
			{
				if (internalData.IsChecked != value)
				{
					internalData.IsChecked = value;

					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsChecked"));
				}
			}
		}

		/// <summary>
		/// Gets the base template item id.
		/// </summary>
		/// <value>
		/// The base template item id.
		/// </value>
		public int BaseTemplateItemId
		{
			get
			{
				return internalData.BaseTemplateItemId;
			}
		}

		/// <summary>
		/// Gets or sets the parent key.
		/// </summary>
		/// <value>
		/// The parent key.
		/// </value>
		public string ParentKey
		{
			get
			{
				return internalData.Parent;
			}

			set
			{
				if (internalData.Parent != value)
				{
					internalData.Parent = value;
					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Parent"));
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is expanded.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is expanded; otherwise, <c>false</c>.
		/// </value>
		public bool IsExpanded
		{
			get
			{
				return this.isExpanded;
			}
			set
			{
				if (this.isExpanded != value)
				{
					this.isExpanded = value;
					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsExpanded"));
				}
			}
		}

		/// <summary>
		/// Gets or sets the owner.
		/// </summary>
		/// <value>
		/// The owner.
		/// </value>
		public string Owner
		{
			get
			{
				return internalData.Owner;
			}

			set
			{
				if (internalData.Owner != value)
				{
					internalData.Owner = value;

					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TreeName"));
				}
			}
		}

		/// <summary>
		/// Gets or sets the childs.
		/// </summary>
		/// <value>
		/// The childs.
		/// </value>
		public ObservableCollection<TemplateItem> Childs
		{
			get
			{
				return childs;
			}
			set
			{
				childs = value;
				// The default view belongs to this collection instance. Its Filter is shared with
				// anything else that uses that view, and it is set again whenever Childs is
				// replaced.
				var myCollectionView = CollectionViewSource.GetDefaultView(Childs);
				myCollectionView.Filter = YourFilterFunction;
				ChildsView = myCollectionView;
				ChildsView.Refresh();
			}
		}

		/// <summary>
		/// Gets or sets the childs view.
		/// </summary>
		/// <value>
		/// The childs view.
		/// </value>
		public ICollectionView ChildsView { get; set; }

		/// <summary>
		/// The event notifying the UI the displayed property values have been changed
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Compares the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		public bool Compare(TemplateItem item)
		{
			// Parent is compared by reference. A null item throws. Id, IsExpanded and the image
			// settings are not compared.
			return
				item.Key == Key &&
				item.Title == Title &&
				item.ToolTip == ToolTip &&
				item.Position == Position &&
				item.Visible == Visible &&
				item.IsChecked == IsChecked &&
				item.Owner == Owner &&
				item.Parent == Parent;
		}

		/// <summary>
		/// Gets the internal data.
		/// </summary>
		/// <returns></returns>
		public TemplateItemData GetInternalData()
		{
			return internalData;
		}

		/// <summary>
		/// Gets or sets a value indicating whether [image visible].
		/// </summary>
		/// <value>
		///   <c>true</c> if [image visible]; otherwise, <c>false</c>.
		/// </value>
		public bool ImageVisible { get; set; }

		/// <summary>
		/// Gets or sets the image path.
		/// </summary>
		/// <value>
		/// The image path.
		/// </value>
		public string ImagePath { get; set; }

		/// <summary>
		/// Refreshes this instance.
		/// </summary>
		public void Refresh()
		{
			// Refreshes this node's filtered view and then recurses through every descendant, so
			// recursion depth equals tree depth.
			ChildsView.Refresh();
			foreach (TemplateItem child in Childs)
			{
				child.Refresh();
			}
		}

		#endregion

		#region IEquitable

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
		/// </returns>
		public bool Equals(TemplateItem other)
		{
			// Equality is decided by the data objects alone, so Key, Title and the other fields
			// held only here are ignored. A null other throws.
			return internalData.Equals(other.internalData);
		}
		#endregion

		#region IUpdatable
		/// <summary>
		/// Updates the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		public void Update(TemplateItem item)
		{
			// Copies the other item's stored values into this item's data object. No change
			// notification is raised from here.
			internalData.Update(item.internalData);
		}
		#endregion
	}
}
