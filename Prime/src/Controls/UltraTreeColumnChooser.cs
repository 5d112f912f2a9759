/*
 * Keeps a cached list of column details in step with an Infragistics UltraTree's column set, shows
 * those columns as check items in a popup list view, and hosts a template selector that holds the
 * selected column template. Setting SourceTree snapshots the tree's columns into orderedColumns
 * and subscribes to column moves and layout property changes. ApplyTemplateData pushes a
 * template's visibility, positions and widths onto the tree and rebuilds orderedColumns;
 * ApplyTemplateToControl then fills the list view from that state. User edits flow back: check box
 * toggles, drag moves and width changes update orderedColumns, are merged into the selected
 * template through ApplyCurrentStateToTemplate, and raise TemplateDetailsChanged. The template
 * methods and handlers read the tree through TreeColumns, so SourceTree has to be set before they
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.TemplateSelectors;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ListObjects;

namespace Prime.Client.Controls
{
	/// <summary>
	/// Derived from UltraGridColumnChooser: user control that allows configuration of the columns that are visible in the tree and the tree's template.
	/// </summary>
	public class UltraTreeColumnChooser : UserControl, Prime.ClientInterfaces.ITemplateEditorControl<ProjectTaskColumnTemplateListData>
	{
		/// <summary>
		/// The tree whose columns this control manages; only replaced through SourceTree, which
		/// also moves the event subscriptions.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTree tree;

		public delegate void TemplateSelectionChangedDelegate(object sender,
		                                                      ProjectTaskColumnTemplateData template);

		/// <summary>
		/// Cached column state in display order; CreateTemplateFromTree returns this instance
		/// instead of rebuilding while it is non-null, and the handlers below edit it in place.
		/// </summary>
		private SortedTreeColumnList orderedColumns;
		private IContainer components;
		private Infragistics.Win.UltraWinListView.UltraListView ultraListViewColumns;
		private System.Windows.Forms.Integration.ElementHost elementHost;
		private UserControlProjectTaskTemplateSelector userControlProjectTaskTemplateSelector;

		/// <summary>
		/// C'tor
		/// </summary>
		public UltraTreeColumnChooser()
		{
			this.InitializeComponent();

			// Links the selector back to this control so it can call the ITemplateEditorControl
			// members.
			this.userControlProjectTaskTemplateSelector.EditorControl = this;

			this.ultraListViewColumns.KeyDown += this.UltraListViewColumnsKeyDown;
			this.ultraListViewColumns.MouseUp += this.UltraListViewColumnsMouseUp;
			this.userControlProjectTaskTemplateSelector.TemplateSelectionChanged +=
				this.UserControlProjectTaskTemplateSelectorTemplateSelectionChanged;

			this.FixedColumns = 1;

			// Starts empty so the Contains checks in ApplyTemplateData and ApplyTemplateToControl
			// never see null.
			this.HiddenColumns = new HashSet<string>();
		}

		#region Events

		public event Prime.ClientInterfaces.TemplateDetailsChangedDelegate TemplateDetailsChanged;

		public event TemplateSelectionChangedDelegate TemplateSelectionChanged;

		#endregion Events

		#region Properties

		public Template<ProjectTaskColumnTemplateListData> CurrentTemplate
		{
			get
			{
				return this.userControlProjectTaskTemplateSelector.CurrentTemplate;
			}
		}

		public Guid? DefaultId
		{
			get
			{
				return this.userControlProjectTaskTemplateSelector.DefaultId;
			}
			set
			{
				this.userControlProjectTaskTemplateSelector.DefaultId = value;
			}
		}

		public int FixedColumns { get; set; }

		/// <summary>
		/// Columns that are in the Tree but should not appear in the Chooser.
		/// </summary>
		public HashSet<string> HiddenColumns { get; private set; }

		/// <summary>
		/// Template given via method call from outside to be used for creating a default vs relying on the tree for this
		/// (and possibly including columns that should not be included)
		/// </summary>
		public Template<ProjectTaskColumnTemplateListData> ManualDefault { get; set; }

		public bool MayChangeGlobalTemplate
		{
			get
			{
				return this.userControlProjectTaskTemplateSelector.MayChangeGlobalTemplate;
			}
			set
			{
				this.userControlProjectTaskTemplateSelector.MayChangeGlobalTemplate = value;
			}
		}

		/// <summary>
		/// When null every list item is enabled; entries are matched against the column display
		/// name, not the key.
		/// </summary>
		public List<string> ReadOnlyColumns {get; set;}

		public UltraTree SourceTree
		{
			get
			{
				return this.tree;
			}
			set
			{
				// A null value is ignored, leaving the previous tree and its subscriptions in
				// place.
				if (value == null)
				{
					return;
				}
				// Detaches from the old tree so its moves and width changes no longer update this
				// control's cache.
				if (this.tree != null)
				{
					this.tree.AfterColumnMoved -= this.TreeAfterColumnMoved;
					this.tree.Override.ColumnSet.SubObjectPropChanged -= this.ColumnSetSubObjectPropChanged;
				}
				this.tree = value;
				// Clearing the cache first makes CreateTemplateFromTree build a fresh list from
				// the new tree instead of returning the old tree's columns.
				this.orderedColumns = null;
				this.orderedColumns = this.CreateTemplateFromTree().Columns;
				this.tree.AfterColumnMoved += this.TreeAfterColumnMoved;
				this.tree.Override.ColumnSet.SubObjectPropChanged += this.ColumnSetSubObjectPropChanged;
			}
		}


		public string TemplateType
		{
			get
			{
				return this.userControlProjectTaskTemplateSelector.TemplateType;
			}
			set
			{
				this.userControlProjectTaskTemplateSelector.TemplateType = value;
			}
		}

		/// <summary>
		/// Dereferences tree without a check, so callers need SourceTree set.
		/// </summary>
		private TreeColumnsCollection TreeColumns
		{
			get
			{
				return this.tree.Override.ColumnSet.Columns;
			}
		}

		#endregion Properties

		#region Methods

		[SuppressMessage("Microsoft.Correctness", "CA1903:UseOnlyApiFromTargetedFramework",
			MessageId = "System.Object.ToString")]
		public ProjectTaskColumnTemplateListData CreateTemplateFromTree()
		{
			// Builds a template whose columns are either rebuilt from the tree (cache empty), the
			// cached list itself, or an empty list when there is no tree or column set.
			ProjectTaskColumnTemplateListData template = new ProjectTaskColumnTemplateListData();


			if (this.tree != null && this.tree.Override.ColumnSet != null)
			{
				// Wenn ich orderedColumns nicht der Tree abweicht kann von außen auch kein zwischendurch entstehendes Template verändert sein (z.B. Größenänderung einer Spalte - wird eh nie gemacht bei der PDC.
				// Performancegründen wird die vorhandene Liste zurückgegeben
				if (this.orderedColumns == null)
				{
					List<ProjectTaskColumnTemplateDetailsData> columnList = new List<ProjectTaskColumnTemplateDetailsData>(this.TreeColumns.Count);
					for (int colNumber = 0; colNumber < this.TreeColumns.Count; colNumber++)
					{
						// We have to take the column header instead the column name, because we have overruled the column name with "Node text".
						// E.g. the "Description"-column of the ComboBoxEditTasks displays either "Name" or "ChangeDescription"
						UltraTreeNodeColumn column = this.TreeColumns[colNumber];
						// Name falls back from Tag to Text to Key; width is the larger of
						// preferred cell and label width, e.g. cell 80 and label 120 give 120;
						// position is the index in the tree's column collection.
						ProjectTaskColumnTemplateDetailsData detailsData
							= new ProjectTaskColumnTemplateDetailsData
							  {
								  ColumnName = column.Tag != null ? column.Tag.ToString() :
								               !string.IsNullOrEmpty(column.Text) ? column.Text :
								               column.Key,
								  ColumnKey = column.Key,
								  ColumnPosition = colNumber,
								  ColumnVisible = column.Visible,
								  ColumnWidth = column.LayoutInfo.PreferredCellSize.Width <=
								                column.LayoutInfo.PreferredLabelSize.Width
									                ? column.LayoutInfo.PreferredLabelSize.Width
									                : column.LayoutInfo.PreferredCellSize.Width
							  };
						columnList.Add(detailsData);
					}
					template.Columns = new SortedTreeColumnList(columnList);
				}
				else
				{
					// The same list instance as orderedColumns, so a caller changing these details
					// changes the cache too.
					template.Columns = this.orderedColumns;
				}
			}
			else
			{
				template.Columns = new SortedTreeColumnList();
			}
			return template;
		}

		public void LoadData()
		{
			this.userControlProjectTaskTemplateSelector.LoadData();
		}

		public void RaiseTemplateDetailsChanged(bool applyDetails)
		{
			if (this.TemplateDetailsChanged != null)
			{
				this.TemplateDetailsChanged(this, applyDetails);
			}
		}

		/// <summary>
		/// Called by parent to retrieve latest columns and use their properties in the selected template
		/// </summary>
		/// <param name="templateItem"></param>
		public void ApplyCurrentStateToTemplate(ProjectTaskColumnTemplateListData templateItem)
		{
			// Merges the tree state into templateItem: columns missing there are added, and width,
			// position and visibility are overwritten for every column the chooser knows; columns
			// only in templateItem stay untouched.
			ProjectTaskColumnTemplateListData chooserTemplate = this.CreateTemplateFromTree();

			for (int deNumber = 0; deNumber < chooserTemplate.Columns.Count; deNumber++)
			{
				if (!templateItem.Columns.ContainsKey(chooserTemplate.Columns[deNumber].ColumnKey))
				{
					templateItem.Columns.Add(chooserTemplate.Columns[deNumber]);
				}
				templateItem.Columns[chooserTemplate.Columns[deNumber].ColumnKey].ColumnWidth =
					chooserTemplate.Columns[deNumber].ColumnWidth;
				templateItem.Columns[chooserTemplate.Columns[deNumber].ColumnKey].ColumnPosition =
					chooserTemplate.Columns[deNumber].ColumnPosition;
				templateItem.Columns[chooserTemplate.Columns[deNumber].ColumnKey].ColumnVisible =
					chooserTemplate.Columns[deNumber].ColumnVisible;
			}
		}

		/// <summary>
		/// Called by parents who create a specialized tree (SelectableTree) by themselves (not via TreeableControlBase.OnLoad)
		/// Can be used in other cases when a user tree should be checked if it has new columns and display the added columns accordingly
		/// e.g. FilterTreeEdit who removes from chooser tree "Projects" if only one project is being displayed at all times
		/// </summary>
		/// <param name="templateItem"></param>
		public void ApplyTemplateData(ProjectTaskColumnTemplateListData templateItem)
		{
			// Unsubscribed while widths are written below so those writes don't re-enter
			// ColumnSetSubObjectPropChanged; re-attached after the loop.
			this.tree.Override.ColumnSet.SubObjectPropChanged -= this.ColumnSetSubObjectPropChanged;

			// First, apply everthing to a temporary list to avoid deadlocks - console always reported
			// "LV: venNotifyCallbacksAreBusy; Setting Visibility to True for column V: N; Unable to process the request."
			// Does not occur anyway even without deadlocks so using a collection has no advantages performance-wise...
			List<ProjectTaskColumnTemplateDetailsData> detailsDataList
				= new List<ProjectTaskColumnTemplateDetailsData>();
			for (int i = 0; i < templateItem.Columns.Count; i++)
			{
				ProjectTaskColumnTemplateDetailsData item = templateItem.Columns[i];

				// Template columns that are not in the tree are skipped and so also drop out of
				// the rebuilt orderedColumns.
				if ((this.tree != null) && (this.tree.Override.ColumnSet != null) &&
					this.tree.Override.ColumnSet.Columns.Exists(item.ColumnKey))
				{
					// Column may exist in the tree but might not appear in chooser
					UltraTreeNodeColumn newColumn = this.tree.Override.ColumnSet.Columns[item.ColumnKey];
					// Hidden columns stay invisible in the tree whatever the template says.
					if (this.HiddenColumns.Contains(item.ColumnKey))
					{
						newColumn.Visible = false;
					}
					else
					{
						newColumn.Visible = item.ColumnVisible;
					}
					// Template position becomes OriginX; OriginY 0 and spans of 1 below put every
					// column in one row, one slot each.
					if (this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.OriginX !=
						templateItem.Columns[i].ColumnPosition)
					{
						this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.OriginX
							= templateItem.Columns[i].ColumnPosition;
					}
					if (this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.OriginY != 0)
					{
						this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.OriginY
							= 0;
					}

					if (this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.LabelSpan !=
						1)
					{
						this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.LabelSpan
							= 1;
					}

					if (this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.SpanX != 1)
					{
						this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.SpanX
							= 1;
					}

					// Label and cell get the same template width while their heights are kept, so
					// the later width check in CreateTemplateFromTree sees equal values.
					if (this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.PreferredLabelSize.Width
					    != templateItem.Columns[templateItem.Columns[i].ColumnKey].ColumnWidth)
					{
						this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.PreferredLabelSize
							= new Size(templateItem.Columns[templateItem.Columns[i].ColumnKey].ColumnWidth,
							           this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.PreferredLabelSize.Height);
					}
					if (this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.PreferredCellSize.Width
					    != templateItem.Columns[templateItem.Columns[i].ColumnKey].ColumnWidth)
					{
						this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.PreferredCellSize
							= new Size(templateItem.Columns[templateItem.Columns[i].ColumnKey].ColumnWidth,
									   this.tree.Override.ColumnSet.Columns[templateItem.Columns[i].ColumnKey].LayoutInfo.PreferredCellSize.Height);
					}
					// The recorded visibility is the tree's value after the hidden-column rule,
					// and the width is the cell width just set.
					detailsDataList.Add(new ProjectTaskColumnTemplateDetailsData			// Hier wird muss gelabelt werden weil der Tree intern nach Texten der Spalten sortiert und nicht nach Keys, obwohl eigentlich Keys sinnvoller wären...
					                    {
						                    ColumnName = newColumn.Tag != null ? newColumn.Tag.ToString() :
											!string.IsNullOrEmpty(newColumn.Text) ? newColumn.Text :
											newColumn.Key,
						                    ColumnKey = newColumn.Key,
						                    ColumnPosition = templateItem.Columns[i].ColumnPosition,
						                    ColumnVisible = newColumn.Visible,
						                    ColumnWidth
							                    = newColumn.LayoutInfo.PreferredCellSize.Width
					                    });
				}
			}

			if (this.tree != null && this.tree.Override.ColumnSet != null)
			{
				this.tree.Override.ColumnSet.SubObjectPropChanged += this.ColumnSetSubObjectPropChanged;
			}

			// Check if new column is in the tree but not in the template: add
			bool templateChanged = false;
			// Tree columns the template lacks are appended after the matched ones; with 5 matched
			// columns the first new one gets position 5, the next 6.
			for (int i = 0; i < this.TreeColumns.Count; i++)
			{
				UltraTreeNodeColumn column = this.TreeColumns[i];
				if (!templateItem.Columns.ContainsKey(column.Key))
				{
					detailsDataList.Add(new ProjectTaskColumnTemplateDetailsData
					                    {
						                    ColumnName = column.Tag != null ? column.Tag.ToString() :
											!string.IsNullOrEmpty(column.Text) ? column.Text : column.Key,
						                    ColumnKey = column.Key,
						                    ColumnPosition = detailsDataList.Count,
						                    ColumnVisible = column.Visible,
						                    ColumnWidth
							                    = column.LayoutInfo.PreferredCellSize.Width <=
							                      column.LayoutInfo.PreferredLabelSize.Width
								                      ? column.LayoutInfo.PreferredLabelSize.Width
								                      : column.LayoutInfo.PreferredCellSize.Width
					                    });
					templateChanged = true;
				}
			}
			// The rebuilt list replaces the cache, so later edits no longer touch detail objects
			// handed out earlier.
			this.orderedColumns = new SortedTreeColumnList(detailsDataList);

			if (this.tree != null && this.tree.Override.ColumnSet != null)
			{
				// ist immer "Name"
				this.tree.Override.ColumnSet.NodeTextColumn = this.tree.ColumnSettings.ColumnSets[0].Columns["Name"];
			}

			// Write new column into template
			if (templateChanged)
			{
				this.ApplyCurrentStateToTemplate(this.userControlProjectTaskTemplateSelector.SelectedTemplate);
				this.RaiseTemplateDetailsChanged(false);
			}
		}

		public void ApplyTemplateToControl(ProjectTaskColumnTemplateListData templateItem, bool sortForClient)
		{
			// The default template supplies a second position per column, used by the client sort
			// below.
			Template<ProjectTaskColumnTemplateListData> dataTemplate = this.CreateDefault();
			var dataTemplateToApply = this.CreateTemplateFromTree();

			this.ultraListViewColumns.Width = this.Width;
			// Handlers are removed before clearing so discarded items no longer call back into
			// this control.
			foreach (UltraListViewItem item in this.ultraListViewColumns.Items)
			{
				item.SubObjectPropChanged -= this.ToBeAddedItemSubObjectPropChanged;
			}
			this.ultraListViewColumns.Items.Clear();
			// The second sub-item column is added once; the designer already created "Position",
			// so sub-item 0 holds the current position and sub-item 1 the default position.
			if (!this.ultraListViewColumns.SubItemColumns.Exists("realposition"))
			{
				this.ultraListViewColumns.SubItemColumns.Add("realposition");
			}

			for (int i = 0; i < dataTemplateToApply.Columns.Count; i++)
			{
				var detailsDataItem = dataTemplateToApply.Columns[i];

				// Hidden columns get no list entry, so they can't be toggled by the user.
				if (this.HiddenColumns.Contains(detailsDataItem.ColumnKey))
				{
					// Don't show a hidden column
					continue;
				}

				UltraListViewSubItem[] subItemArray
					= new[]
					  {
						  new UltraListViewSubItem(detailsDataItem.ColumnPosition, null),
						  new UltraListViewSubItem(dataTemplate.TemplateItem.Columns[detailsDataItem.ColumnKey].ColumnPosition, null)
					  };
				// The default template is looked up by key, so it must contain every non-hidden
				// column key of the current state.
				UltraListViewItem listViewItem = new UltraListViewItem(detailsDataItem.ColumnKey, subItemArray, null) { Enabled = ReadOnlyColumns == null || !ReadOnlyColumns.Contains(detailsDataItem.ColumnName) };
				listViewItem.CheckState
					= detailsDataItem.ColumnVisible
						  ? CheckState.Checked
						  : CheckState.Unchecked;
				listViewItem.Value = detailsDataItem.ColumnName;

				// The tag is the detail object from the current state, which may be the cached
				// list's own entry; the check handler edits it directly.
				listViewItem.Tag = dataTemplateToApply.Columns[detailsDataItem.ColumnKey];
				listViewItem.Key = detailsDataItem.ColumnKey;
				var listViewItem1 = listViewItem;
				listViewItem1.SubObjectPropChanged += this.ToBeAddedItemSubObjectPropChanged;
				this.ultraListViewColumns.Items.Add(listViewItem1);
			}
			// Header is not listed for some reason, so add the actual width to the columns preferred width
			this.ultraListViewColumns.MainColumn.Width = this.ultraListViewColumns.Width - 2; // Border
			// Height fits all items plus a 2 px border, e.g. 10 items of 20 px give 202.
			this.ultraListViewColumns.Height = this.ultraListViewColumns.Items.Count*this.ultraListViewColumns.ItemSizeResolved.Height + 2; // Border

			// True sorts by the default template's positions (sub-item column 1), false by the
			// current positions (column 0).
			if (sortForClient)
			{
				this.ultraListViewColumns.SubItemColumns[1].Sorting = Sorting.Ascending;
			}
			else
			{
				this.ultraListViewColumns.SubItemColumns[0].Sorting = Sorting.Ascending;
			}
		}

		/// <summary>
		/// Creates default columns template.
		/// The defaults are identical to the settings in the tree at the point of first usage,
		/// usable for persistence when no user-defined template exists.
		/// </summary>
		/// <returns></returns>
		public Template<ProjectTaskColumnTemplateListData> CreateDefault()
		{
			// A ManualDefault is returned as it is; otherwise each call builds a new "Standard"
			// template with a fresh Guid from the current tree state.
			Template<ProjectTaskColumnTemplateListData> defaultTemplate = this.ManualDefault;
			if (defaultTemplate == null)
			{
				defaultTemplate = new Template<ProjectTaskColumnTemplateListData>();
				defaultTemplate.Id = Guid.NewGuid();
				defaultTemplate.Name = "Standard";
				defaultTemplate.TemplateType = this.TemplateType;
				defaultTemplate.TemplateItem = this.CreateTemplateFromTree();
			}

			return defaultTemplate;
		}

		/// <summary>
		/// Only switches the selector to its popup editor; no size is changed here.
		/// </summary>
		public void ApplySize()
		{
			this.userControlProjectTaskTemplateSelector.UsePopUpEditor = true;
		}

		// ist angebracht am Tag {None} oder(!) am Tag {UltraTreeNodeLayoutInfo}
		[SuppressMessage("Microsoft.Usage", "CA2223:Members should differ by more than return type",
			Justification = "PropChangeInfo only differs udner debug")]
		private void ColumnSetSubObjectPropChanged(PropChangeInfo propChange)
		{
			// This event handler should not depend on the underlying class structure, so check for objtcs to be initialized...
			if (propChange.Source == null ||
				propChange.Trigger == null ||
				propChange.Trigger.Trigger == null ||
				propChange.Trigger.Trigger.Trigger == null ||
				!(propChange.Source is UltraTreeColumnSet) ||
				(propChange.Trigger.PropId.CompareTo(PropertyIds.Columns) != 0) ||
				(propChange.Trigger.Trigger.PropId.CompareTo(PropertyIds.LayoutInfo) != 0)
				|| (propChange.Trigger.Trigger.Trigger.PropId.CompareTo(PropertyIds.PreferredLabelSize) != 0)
				)
			{
				// Only a chain column set → Columns → LayoutInfo → PreferredLabelSize passes;
				// every other property change of the column set is ignored.
				return;
			}

			// Width has been changed: write to orderedColumns (or whatever the current state of the column attributes is)
			if (propChange.Trigger.Trigger.Source != null && propChange.Trigger.Trigger.Source is UltraTreeNodeColumn)
			{
				string key = (propChange.Trigger.Trigger.Source as UltraTreeNodeColumn).Key;
				// The width is taken only for keys both cached and in the tree, then merged into
				// the selected template if there is one.
				if (this.orderedColumns.ContainsKey(key) && this.TreeColumns.Exists(key))
				{
					var size = propChange.Trigger.Trigger.Trigger.Source as UltraTreeNodeLayoutInfo;
					if (size != null)
					{
						this.orderedColumns[key].ColumnWidth = size.PreferredLabelSize.Width;
					}
					if (this.userControlProjectTaskTemplateSelector.SelectedTemplate != null)
					{
						this.ApplyCurrentStateToTemplate(this.userControlProjectTaskTemplateSelector.SelectedTemplate);
					}
				}
			}
			// Listeners are notified for every label-size change that passed the filter, even when
			// the key was not found.
			this.RaiseTemplateDetailsChanged(false);
		}

		/// <summary>
		/// Maps a moved column's OriginX to an index in orderedColumns by summing SpanX of visible
		/// entries in order; the first entry whose running sum exceeds OriginX gives its index
		/// minus the invisible entries directly before it. Example: A visible, B invisible, C
		/// visible, each span 1, OriginX 1: A sums to 1 (not &gt; 1), B counts 1, C sums to 2 → 2 −
		/// 1 = 1. Returns Count when no sum exceeds OriginX; every visible cached key must exist in
		/// the tree.
		/// </summary>
		private int GetColPosition(UltraTreeNodeColumn column)
		{
			int returnPosition = 0;
			int invisibleColumns = 0;

			for (int i = 0; i < this.orderedColumns.Count; i++)
			{
				ProjectTaskColumnTemplateDetailsData detailsData = this.orderedColumns[i];
				if (detailsData.ColumnVisible)
				{
					UltraTreeNodeColumn tempColumn = this.TreeColumns[detailsData.ColumnKey];
					returnPosition += tempColumn.LayoutInfo.SpanX;
					if (returnPosition > column.LayoutInfo.OriginX)
					{
						return i - invisibleColumns;
					}
					invisibleColumns = 0;
				}
				else
				{
					invisibleColumns++;
				}
			}
			return this.orderedColumns.Count;
		}

		/// <summary>
		/// Runs for any property change of a list item and reads the check state each time; nothing
		/// happens without a selected template.
		/// </summary>
		private void ToBeAddedItemSubObjectPropChanged(PropChangeInfo propChange)
		{
			if (this.userControlProjectTaskTemplateSelector.SelectedTemplate == null)
			{
				return;
			}

			ProjectTaskColumnTemplateDetailsData detailsData =
				(ProjectTaskColumnTemplateDetailsData)(((UltraListViewItem)propChange.Source).Tag);
			// The cached detail (the item's tag) is updated before the template so both agree on
			// visibility.
			detailsData.ColumnVisible = ((UltraListViewItem)propChange.Source).CheckState == CheckState.Checked;
			if (this.userControlProjectTaskTemplateSelector.SelectedTemplate.Columns.ContainsKey(detailsData.ColumnKey))
			{
				this.userControlProjectTaskTemplateSelector.SelectedTemplate.Columns[detailsData.ColumnKey].
					ColumnVisible = detailsData.ColumnVisible;
			}
			else
			{ // Muss eindeutig sein wegen Dictionary
				// Position one past the template's column count, e.g. 7 columns give 8.
				detailsData.ColumnPosition = this.userControlProjectTaskTemplateSelector.SelectedTemplate.Columns.Count + 1;
				this.userControlProjectTaskTemplateSelector.SelectedTemplate.Columns.Add(detailsData);
			}
			if (this.orderedColumns.ContainsKey(detailsData.ColumnKey))
			{
				this.orderedColumns[detailsData.ColumnKey].ColumnVisible = detailsData.ColumnVisible;
			}

			// For columns present in the tree the state is merged into the template and then
			// re-applied to the tree, which also rebuilds orderedColumns.
			if (this.TreeColumns.Exists(detailsData.ColumnKey))
			{
				this.ApplyCurrentStateToTemplate(this.userControlProjectTaskTemplateSelector.SelectedTemplate);
				this.ApplyTemplateData(this.userControlProjectTaskTemplateSelector.SelectedTemplate);
			}

			this.RaiseTemplateDetailsChanged(false);
		}

		/// <summary>
		/// Reorders the cache to the moved column's new index, merges into the selected template if
		/// any, then notifies listeners.
		/// </summary>
		private void TreeAfterColumnMoved(object sender, AfterColumnMovedEventArgs e)
		{
			int destination = this.GetColPosition(e.Column);
			this.orderedColumns.ChangeColumnPosition(e.Column.Key, destination);

			if (this.userControlProjectTaskTemplateSelector.SelectedTemplate != null)
			{
				this.ApplyCurrentStateToTemplate(this.userControlProjectTaskTemplateSelector.SelectedTemplate);
			}
			this.RaiseTemplateDetailsChanged(false);
		}

		private void UltraListViewColumnsKeyDown(object sender, KeyEventArgs e)
		{
			// Space toggles the active item; the check state change then reaches
			// ToBeAddedItemSubObjectPropChanged through the item's property change event.
			if (e.KeyCode == Keys.Space && this.ultraListViewColumns.ActiveItem != null)
			{
				this.ultraListViewColumns.ActiveItem.CheckState
					= this.ultraListViewColumns.ActiveItem.CheckState == CheckState.Checked
						  ? CheckState.Unchecked
						  : CheckState.Checked;
			}
		}

		private void UltraListViewColumnsMouseUp(object sender, MouseEventArgs e)
		{
			// Only left clicks more than 18 pixels from the left edge toggle here; the strip left
			// of that holds the check box.
			if (this.ultraListViewColumns.ActiveItem != null && e.Button == MouseButtons.Left && e.X > 18) // Standard ListMode: Wenwer nur checken will -> 16px??
			{
				this.ultraListViewColumns.ActiveItem.CheckState
					= this.ultraListViewColumns.ActiveItem.CheckState == CheckState.Checked
						  ? CheckState.Unchecked
						  : CheckState.Checked;
			}
		}

		private void UserControlProjectTaskTemplateSelectorTemplateSelectionChanged(object sender,
		                                                                             ProjectTaskColumnTemplateData
		                                                                             	template)
		{
			// Forwarded only when there is a subscriber and a selection; the selector's
			// SelectedTemplate is passed rather than the event argument.
			if (this.TemplateSelectionChanged != null && this.userControlProjectTaskTemplateSelector.SelectedTemplate != null)
			{
				this.TemplateSelectionChanged(this, this.userControlProjectTaskTemplateSelector.SelectedTemplate);
			}
		}

		/// <summary>
		/// Disposes the designer component container, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: the two sample items are removed by the first ApplyTemplateToControl,
		/// and the list view starts hidden and is handed to the selector as its popup editor,
		/// inside a control capped at 26 px height.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "userControlProjectTaskTemplateSelector")]
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("a", new Infragistics.Win.UltraWinListView.UltraListViewSubItem[] {
            new Infragistics.Win.UltraWinListView.UltraListViewSubItem("2", null)}, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("b", new Infragistics.Win.UltraWinListView.UltraListViewSubItem[] {
            new Infragistics.Win.UltraWinListView.UltraListViewSubItem("1", null)}, null);
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Position");
			ultraListViewColumns = new Infragistics.Win.UltraWinListView.UltraListView();
			elementHost = new System.Windows.Forms.Integration.ElementHost();
			userControlProjectTaskTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlProjectTaskTemplateSelector();
			elementHost.Child = userControlProjectTaskTemplateSelector;
			((System.ComponentModel.ISupportInitialize)(this.ultraListViewColumns)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraListViewColumns
			// 
			this.ultraListViewColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraListViewItem1.Key = "1";
			ultraListViewItem2.Key = "2";
			this.ultraListViewColumns.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
			this.ultraListViewColumns.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.None;
			this.ultraListViewColumns.Location = new System.Drawing.Point(0, 0);
			this.ultraListViewColumns.MainColumn.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
			this.ultraListViewColumns.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.False;
			this.ultraListViewColumns.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
			this.ultraListViewColumns.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader;
			this.ultraListViewColumns.MainColumn.DataType = typeof(string);
			this.ultraListViewColumns.MainColumn.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
			this.ultraListViewColumns.MainColumn.Text = "Spalte";
			this.ultraListViewColumns.MainColumn.VisiblePositionInDetailsView = 0;
			this.ultraListViewColumns.Name = "ultraListViewColumns";
			this.ultraListViewColumns.ShowGroups = false;
			this.ultraListViewColumns.Size = new System.Drawing.Size(212, 26);
			ultraListViewSubItemColumn1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
			ultraListViewSubItemColumn1.AllowSizing = Infragistics.Win.DefaultableBoolean.False;
			ultraListViewSubItemColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
			ultraListViewSubItemColumn1.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.None;
			ultraListViewSubItemColumn1.DataType = typeof(int);
			ultraListViewSubItemColumn1.Key = "Position";
			ultraListViewSubItemColumn1.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
			ultraListViewSubItemColumn1.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
			ultraListViewSubItemColumn1.VisibleInDetailsView = Infragistics.Win.DefaultableBoolean.False;
			ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
			ultraListViewSubItemColumn1.Width = 20;
			this.ultraListViewColumns.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
			this.ultraListViewColumns.TabIndex = 0;
			this.ultraListViewColumns.Text = "ultraListViewColumns";
			this.ultraListViewColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.ultraListViewColumns.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			this.ultraListViewColumns.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
			this.ultraListViewColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			this.ultraListViewColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.ultraListViewColumns.ViewSettingsList.MultiColumn = false;
			this.ultraListViewColumns.Visible = false;
			// 
			// elementHost
			// 
			userControlProjectTaskTemplateSelector.DefaultId = null;
			this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.elementHost.Location = new System.Drawing.Point(0, 0);
			userControlProjectTaskTemplateSelector.MayChangeGlobalTemplate = false;
			userControlProjectTaskTemplateSelector.Name = "userControlProjectTaskTemplateSelector";
			userControlProjectTaskTemplateSelector.PopUpEditor = this.ultraListViewColumns;
			this.elementHost.Size = new System.Drawing.Size(212, 26);
			this.elementHost.TabIndex = 1;
			userControlProjectTaskTemplateSelector.TemplateType = null;
			userControlProjectTaskTemplateSelector.UsePopUpEditor = true;
			// 
			// UltraTreeColumnChooser
			// 
			this.Controls.Add(this.elementHost);
			this.Controls.Add(this.ultraListViewColumns);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MaximumSize = new System.Drawing.Size(2000, 26);
			this.Name = "UltraTreeColumnChooser";
			this.Size = new System.Drawing.Size(212, 26);
			((System.ComponentModel.ISupportInitialize)(this.ultraListViewColumns)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion Methods
	}
}
