// Stand-in for Infragistics.Win.UltraWinGrid (UltraGrid, UltraCombo, layout, bands, columns, rows, cells, filters, summaries), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom }
	public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	[Flags] public enum AutoResizeColumnWidthOptions { IncludeHeader = 1, IncludeCells = 2, IncludeSummaryRows = 4, IncludeNonVisibleRows = 8, AddHeaderWidthToCalculations = 16, BandHeadersWidth = 32, DataRowsData = 64, All = 127 }
	public enum ButtonDisplayStyle { Default, Always, OnMouseEnter, OnCellActivate, OnRowActivate }
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
	public enum ColScrollAction { LineLeft, LineRight, PageLeft, PageRight, Left, Right }
	public enum ColumnAutoSizeMode { Default, None, VisibleRows, AllRowsInBand, AllRows, SmartHeaderAndData }
	public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateTime, Time, Double, DoubleNonNegative, DoublePositive, Integer, IntegerNonNegative, IntegerPositive, Currency, CurrencyNonNegative, Color, Image, URL, IntegerWithSpin, ButtonAction, MaskedEdit }
	public enum ExcludeFromColumnChooser { Default, True, False }
	public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain, Custom }
	public enum FilterLogicalOperator { And, Or }
	public enum FilterOperatorDefaultValue { Default, Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, Match, StartsWith, EndsWith, Contains, DoesNotContain }

	[Flags]
	public enum FilterOperatorDropDownItems
	{
		None = 0, Equals = 1, NotEquals = 2, LessThan = 4, LessThanOrEqualTo = 8, GreaterThan = 16, GreaterThanOrEqualTo = 32,
		Like = 64, NotLike = 128, Match = 256, DoesNotMatch = 512, StartsWith = 1024, DoesNotStartWith = 2048,
		EndsWith = 4096, DoesNotEndWith = 8192, Contains = 16384, DoesNotContain = 32768, All = 65535,
	}

	public enum FixedRowStyle { Default, Top, Bottom }
	public enum GroupByRowInitialExpansionState { Default, Collapsed, Expanded }
	public enum GroupBySummaryDisplayStyle { Default, Text, SummaryCells, SummaryCellsAlwaysBelowDescription }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
	public enum InvalidValueBehavior { Default, RetainValueAndFocus, RevertValue, RevertValueAndRetainFocus }
	public enum Nullable { Automatic, Null, EmptyString, Nothing, Disallow }
	public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand, AllRowsInColumn }
	public enum RefreshRow { None, FireInitializeRow, ReloadData, RepositionRow }
	public enum RowConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised }
	public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton, ColumnChooserButtonFixedSize }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Default, Immediate, Deferred }
	public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
	public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
	public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
	[Flags] public enum SummaryDisplayAreas { Default = 0, None = 1, Top = 2, Bottom = 4, TopFixed = 8, BottomFixed = 16, GroupByRowsFooter = 32, InGroupByRows = 64, HideDataRowFooters = 128, RootRowsFootersOnly = 256 }
	public enum SummaryPosition { Left, Right, Center, UseSummaryPositionColumn }
	public enum SummaryType { Average, Count, Custom, Formula, Maximum, Minimum, Sum, External }
	public enum TipStyle { Default, Show, Hide }
	public enum UltraComboStyle { DropDown, DropDownList }
	public enum UpdateMode { OnCellChange, OnCellChangeOrLostFocus, OnRowChange, OnRowChangeOrLostFocus, OnUpdate }
	public enum ViewStyle { SingleBand, MultiBand }
	public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
	
	public enum UltraGridAction
	{
		EnterEditMode, ExitEditMode, UndoCell, NextCell, PrevCell, NextCellByTab, PrevCellByTab, AboveCell, BelowCell,
		NextRow, PrevRow, FirstRowInGrid, LastRowInGrid, FirstCellInRow, LastCellInRow, ToggleCheckbox, DeleteRows,
		CommitRow, ToggleCellSel, ToggleRowSel, DeactivateCell, ActivateCell, EnterEditModeAndDropdown, CloseDropdown,
	}

	[Flags]
	public enum UltraGridState : long
	{
		Cell = 0x1, InEdit = 0x2, Row = 0x4, IsCheckbox = 0x8, IsDroppedDown = 0x10, CellFirst = 0x20, CellLast = 0x40,
		RowFirst = 0x80, RowLast = 0x100, GroupByRow = 0x200, AddRow = 0x400, HasEdit = 0x800,
	}

	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
	public delegate void InitializeTemplateAddRowEventHandler(object sender, InitializeTemplateAddRowEventArgs e);
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
	public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
	public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
	public delegate void RowEventHandler(object sender, RowEventArgs e);
	public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
	public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
	public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);
	public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
	public delegate void BandEventHandler(object sender, BandEventArgs e);
	public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
	public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);
	public delegate void BeforeRowFilterDropDownPopulateEventHandler(object sender, BeforeRowFilterDropDownPopulateEventArgs e);
	public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);
	public delegate void CancelableDropDownEventHandler(object sender, CancelEventArgs e);

	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { this.Row = row; this.ReInitialize = reInitialize; }
		public UltraGridRow Row { get; }
		public bool ReInitialize { get; }
	}

	public class InitializeTemplateAddRowEventArgs : EventArgs
	{
		public InitializeTemplateAddRowEventArgs(UltraGridRow templateAddRow) { this.TemplateAddRow = templateAddRow; }
		public UltraGridRow TemplateAddRow { get; }
	}

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { this.Cell = cell; }
		public UltraGridCell Cell { get; }
	}

	public class CancelableCellEventArgs : CancelEventArgs
	{
		public CancelableCellEventArgs(UltraGridCell cell) { this.Cell = cell; }
		public UltraGridCell Cell { get; }
	}

	public class BeforeCellUpdateEventArgs : CancelableCellEventArgs
	{
		public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) : base(cell) { this.NewValue = newValue; }
		public object NewValue { get; }
	}

	public class CellDataErrorEventArgs : EventArgs
	{
		public CellDataErrorEventArgs(UltraGridCell cell, Exception error) { this.Cell = cell; this.Error = error; }
		public UltraGridCell Cell { get; }
		public Exception Error { get; }
		public bool RaiseErrorEvent { get; set; } = true;
		public bool RestoreOriginalValue { get; set; } = true;
		public bool StayInEditMode { get; set; } = true;
	}

	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(UltraGridRow row) { this.Row = row; }
		public UltraGridRow Row { get; }
	}

	public class CancelableRowEventArgs : CancelEventArgs
	{
		public CancelableRowEventArgs(UltraGridRow row) { this.Row = row; }
		public UltraGridRow Row { get; }
	}

	public class BeforeRowsDeletedEventArgs : CancelEventArgs
	{
		public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { this.Rows = rows; this.DisplayPromptMsg = displayPromptMsg; }
		public UltraGridRow[] Rows { get; }
		public bool DisplayPromptMsg { get; set; }
	}

	public class AfterSelectChangeEventArgs : EventArgs
	{
		public AfterSelectChangeEventArgs(Type type) { this.Type = type; }
		public Type Type { get; }
	}

	public class BeforeSelectChangeEventArgs : CancelEventArgs
	{
		public BeforeSelectChangeEventArgs(Type type, Selected newSelections) { this.Type = type; this.NewSelections = newSelections; }
		public Type Type { get; }
		public Selected NewSelections { get; }
	}

	public class DoubleClickCellEventArgs : CellEventArgs
	{
		public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { }
	}

	public class DoubleClickRowEventArgs : RowEventArgs
	{
		public DoubleClickRowEventArgs(UltraGridRow row) : base(row) { }
	}

	public class BandEventArgs : EventArgs
	{
		public BandEventArgs(UltraGridBand band) { this.Band = band; }
		public UltraGridBand Band { get; }
	}

	public class AfterColPosChangedEventArgs : EventArgs
	{
		public AfterColPosChangedEventArgs(ColumnHeader[] columnHeaders) { this.ColumnHeaders = columnHeaders; }
		public ColumnHeader[] ColumnHeaders { get; }
	}

	public class AfterRowFilterChangedEventArgs : EventArgs
	{
		public AfterRowFilterChangedEventArgs(ColumnFilter newColumnFilter) { this.NewColumnFilter = newColumnFilter; }
		public ColumnFilter NewColumnFilter { get; }
	}

	public class BeforeRowFilterDropDownPopulateEventArgs : EventArgs
	{
		public BeforeRowFilterDropDownPopulateEventArgs(UltraGridColumn column, RowsCollection rows, ValueList valueList) { this.Column = column; this.Rows = rows; this.ValueList = valueList; }
		public UltraGridColumn Column { get; }
		public RowsCollection Rows { get; }
		public ValueList ValueList { get; }
		public bool Handled { get; set; }
	}

	public class RowSelectedEventArgs : EventArgs
	{
		public RowSelectedEventArgs(object source, UltraGridRow row) { this.Source = source; this.Row = row; }
		public object Source { get; }
		public UltraGridRow Row { get; }
	}

	public static class Resources
	{
		public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
	}

	public interface ICustomSummaryCalculator
	{
		void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
		void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
		object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
	}

	/// <summary>Implemented by components that build the filter menu of grid columns.</summary>
	public interface IFilterUIProvider
	{
		IList Show(ColumnFilter columnFilter);
	}

	/// <summary>Operand standing for a group of values (blanks, a month, ...) in filter conditions.</summary>
	public class SpecialFilterOperand
	{
		public SpecialFilterOperand(string name, Func<object, bool> matches) { this.Name = name; this.Matches = matches; }
		public string Name { get; }
		public Func<object, bool> Matches { get; }
	}

	public class GridKeyActionMapping : KeyActionMappingBase
	{
		public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
			: base(keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired) { }

		public new UltraGridAction ActionCode { get { return (UltraGridAction)base.ActionCode; } set { base.ActionCode = value; } }
		public UltraGridState StateDisallowed { get { return (UltraGridState)this.StateDisallowedValue; } set { this.StateDisallowedValue = (long)value; } }
		public UltraGridState StateRequired { get { return (UltraGridState)this.StateRequiredValue; } set { this.StateRequiredValue = (long)value; } }
	}

	/// <summary>The grid's key table, filled with the standard navigation and editing keys.</summary>
	public class GridKeyActionMappings : KeyActionMappingsBase<GridKeyActionMapping>
	{
		public GridKeyActionMappings()
		{
			// This stub fills a short key table and its UltraGridAction enum has only the actions
			// listed above. The real grid's default table maps many more keys, such as Page Up and
			// Page Down. A key with no mapping here does nothing in OnKeyDown.
			const SpecialKeys none = SpecialKeys.None, alt = SpecialKeys.Alt, ctrl = SpecialKeys.Ctrl;
			this.Add(new GridKeyActionMapping(Keys.Right, UltraGridAction.NextCell, UltraGridState.InEdit, UltraGridState.Cell, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Left, UltraGridAction.PrevCell, UltraGridState.InEdit, UltraGridState.Cell, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Down, UltraGridAction.BelowCell, UltraGridState.InEdit | UltraGridState.IsDroppedDown, UltraGridState.Cell, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Up, UltraGridAction.AboveCell, UltraGridState.InEdit | UltraGridState.IsDroppedDown, UltraGridState.Cell, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Down, UltraGridAction.NextRow, UltraGridState.Cell, UltraGridState.Row, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Up, UltraGridAction.PrevRow, UltraGridState.Cell, UltraGridState.Row, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Home, UltraGridAction.FirstRowInGrid, UltraGridState.InEdit, 0, alt, ctrl));
			this.Add(new GridKeyActionMapping(Keys.End, UltraGridAction.LastRowInGrid, UltraGridState.InEdit, 0, alt, ctrl));
			this.Add(new GridKeyActionMapping(Keys.Home, UltraGridAction.FirstCellInRow, UltraGridState.InEdit, UltraGridState.Cell, alt | ctrl, none));
			this.Add(new GridKeyActionMapping(Keys.End, UltraGridAction.LastCellInRow, UltraGridState.InEdit, UltraGridState.Cell, alt | ctrl, none));
			this.Add(new GridKeyActionMapping(Keys.F2, UltraGridAction.EnterEditMode, UltraGridState.InEdit, UltraGridState.Cell, alt, none));
			this.Add(new GridKeyActionMapping(Keys.F2, UltraGridAction.ExitEditMode, 0, UltraGridState.InEdit, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Escape, UltraGridAction.UndoCell, 0, UltraGridState.InEdit, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Tab, UltraGridAction.NextCellByTab, 0, UltraGridState.Cell, alt | SpecialKeys.Shift, none));
			this.Add(new GridKeyActionMapping(Keys.Tab, UltraGridAction.PrevCellByTab, 0, UltraGridState.Cell, alt, SpecialKeys.Shift));
			this.Add(new GridKeyActionMapping(Keys.Space, UltraGridAction.ToggleCheckbox, 0, UltraGridState.IsCheckbox, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Delete, UltraGridAction.DeleteRows, UltraGridState.InEdit, UltraGridState.Row, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Enter, UltraGridAction.CommitRow, UltraGridState.InEdit, UltraGridState.Row, alt, none));
			this.Add(new GridKeyActionMapping(Keys.Space, UltraGridAction.ToggleRowSel, UltraGridState.IsCheckbox | UltraGridState.InEdit, UltraGridState.Row, alt, ctrl));
			this.Add(new GridKeyActionMapping(Keys.F4, UltraGridAction.EnterEditModeAndDropdown, UltraGridState.IsDroppedDown, UltraGridState.HasEdit, alt, none));
		}
	}

	/// <summary>Settings of the grid's parts, for the layout, a band or a column.</summary>
	public class UltraGridOverride : SubObjectBase
	{
		public AppearanceBase ActiveCellAppearance { get; set; } = new Appearance();
		public AppearanceBase ActiveRowAppearance { get; set; } = new Appearance();
		public AppearanceBase AddRowAppearance { get; set; } = new Appearance();
		public AppearanceBase AddRowCellAppearance { get; set; } = new Appearance();
		public AppearanceBase CardAreaAppearance { get; set; } = new Appearance();
		public AppearanceBase CellAppearance { get; set; } = new Appearance();
		public AppearanceBase CellButtonAppearance { get; set; } = new Appearance();
		public AppearanceBase GroupByRowAppearance { get; set; } = new Appearance();
		public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
		public AppearanceBase RowAlternateAppearance { get; set; } = new Appearance();
		public AppearanceBase RowAppearance { get; set; } = new Appearance();
		public AppearanceBase RowSelectorAppearance { get; set; } = new Appearance();
		public AppearanceBase SelectedCellAppearance { get; set; } = new Appearance();
		public AppearanceBase SelectedRowAppearance { get; set; } = new Appearance();
		public AppearanceBase SummaryValueAppearance { get; set; } = new Appearance();
		public AppearanceBase TemplateAddRowAppearance { get; set; } = new Appearance();
		public AllowAddNew AllowAddNew { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public AutoResizeColumnWidthOptions AutoResizeColumnWidthOptions { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public UIElementBorderStyle BorderStyleRowSelector { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public int CellPadding { get; set; } = -1;
		public int CellSpacing { get; set; } = -1;
		public int DefaultRowHeight { get; set; } = -1;
		public ShowExpansionIndicator ExpansionIndicator { get; set; }
		public IFilterUIProvider FilterUIProvider { get; set; }
		public FixedRowStyle FixedRowStyle { get; set; }
		public DefaultableBoolean GroupByColumnsHidden { get; set; }
		public string GroupByRowDescriptionMask { get; set; }
		public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
		public int GroupByRowPadding { get; set; } = -1;
		public int GroupByRowSpacingAfter { get; set; } = -1;
		public int GroupByRowSpacingBefore { get; set; } = -1;
		public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public int MinRowHeight { get; set; } = -1;
		public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public int RowSpacingAfter { get; set; } = -1;
		public int RowSpacingBefore { get; set; } = -1;
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
		public TipStyle TipStyleCell { get; set; }
	}

	public class GroupByBox
	{
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase BandLabelAppearance { get; set; } = new Appearance();
		public AppearanceBase PromptAppearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
		public bool Hidden { get; set; }
		public string Prompt { get; set; }
	}

	/// <summary>Horizontal scroll region of the grid.</summary>
	public class ColScrollRegion
	{
		private readonly UltraGridBase grid;
		internal ColScrollRegion(UltraGridBase grid) { this.grid = grid; }

		public int Position { get; set; }

		public void Scroll(ColScrollAction action)
		{
			int step = action == ColScrollAction.PageLeft || action == ColScrollAction.PageRight ? Math.Max(1, this.grid.Width) : 20;
			switch (action)
			{
				case ColScrollAction.Left: this.Position = 0; break;
				case ColScrollAction.LineLeft: case ColScrollAction.PageLeft: this.Position = Math.Max(0, this.Position - step); break;
				default: this.Position += step; break;
			}
			this.grid.DisplayLayout.DirtyElements();
		}
	}

	/// <summary>Everything about how a grid looks and its bands; the grid's DisplayLayout.</summary>
	public partial class UltraGridLayout : SubObjectBase
	{
		internal UltraGridLayout(UltraGridBase grid)
		{
			this.Grid = grid;
			this.Bands = new BandsCollection(this);
			this.Bands.Add("Band 0", null);
		}

		public UltraGridBase Grid { get; }
		public BandsCollection Bands { get; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public GroupByBox GroupByBox { get; } = new GroupByBox();
		public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
		public AppearancesCollection Appearances { get; } = new AppearancesCollection();
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AutoFitStyle AutoFitStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public DefaultableBoolean CaptionVisible { get; set; }
		public DefaultableBoolean ColumnChooserEnabled { get; set; }
		/// <summary>Most band levels built from nested lists (self-referencing item types stop here).</summary>
		public int MaxBandDepth { get; set; } = 8;
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public RowConnectorStyle RowConnectorStyle { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public ViewStyle ViewStyle { get; set; } = ViewStyle.MultiBand;
		public ViewStyleBand ViewStyleBand { get; set; }
		public UltraGridUIElement UIElement { get { return this.Grid.GridElement; } }
		public RowsCollection Rows { get { return this.Grid.Rows; } }
		internal void DirtyElements() { this.Grid.GridElement.DirtyChildElements(); }

		/// <summary>Takes the bands the designer wrote in code: their column settings go to the layout's bands of the same index.</summary>
		public BandsSerializer BandsSerializer { get { return new BandsSerializer(this); } }

		public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType, AutoResizeColumnWidthOptions options)
		{
			foreach (UltraGridBand band in this.Bands)
				foreach (UltraGridColumn column in band.Columns)
					if (sizeHiddenColumns || !column.Hidden)
						column.PerformAutoResize(autoSizeType, options);
		}
	}

	/// <summary>Applies designer-written bands to a layout: each column gets (or keeps) a column of that key in the layout's band with its width, visibility, caption and position.</summary>
	public class BandsSerializer
	{
		private readonly UltraGridLayout layout;
		internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }

		public void Add(UltraGridBand band)
		{
			int index = band.SerializedIndex;
			while (this.layout.Bands.Count <= index)
				this.layout.Bands.Add("Band " + this.layout.Bands.Count, this.layout.Bands[this.layout.Bands.Count - 1]);
			UltraGridBand target = this.layout.Bands[index];
			target.Hidden = band.Hidden;
			foreach (UltraGridColumn column in band.Columns)
			{
				UltraGridColumn copy = target.Columns.Exists(column.Key) ? target.Columns[column.Key] : target.Columns.Add(column.Key, column.Header.Caption ?? column.Key);
				copy.Width = column.Width;
				copy.Hidden = column.Hidden;
				if (column.Header.Caption != null) copy.Header.Caption = column.Header.Caption;
				copy.Header.VisiblePosition = column.Header.VisiblePosition;
			}
		}
	}

	/// <summary>Bands of a layout; band 0 holds the root rows.</summary>
	public class BandsCollection : KeyedSubObjectsCollectionBase<UltraGridBand>
	{
		private readonly UltraGridLayout layout;
		internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

		internal UltraGridBand Add(string key, UltraGridBand parentBand) { return this.InternalAdd(new UltraGridBand(this.layout, key, parentBand)); }
	}

	/// <summary>One level of the grid's data: its columns, sorting, filters and summaries.</summary>
	public class UltraGridBand : KeyedSubObjectBase
	{
		private UltraGridOverride bandOverride;

		internal UltraGridBand(UltraGridLayout layout, string key, UltraGridBand parentBand) : base(key)
		{
			this.Layout = layout;
			this.ParentBand = parentBand;
			this.Columns = new ColumnsCollection(this);
			this.SortedColumns = new SortedColumnsCollection(this);
			this.ColumnFilters = new ColumnFiltersCollection(this);
			this.Summaries = new SummarySettingsCollection(this);
		}

		/// <summary>A band written by the designer: its key and the index of its parent band (-1 for the root band); see <see cref="BandsSerializer"/>.</summary>
		public UltraGridBand(string key, int parentIndex) : this(null, key, null) { this.SerializedParentIndex = parentIndex; }

		internal int SerializedParentIndex { get; } = -1;
		internal int SerializedIndex { get { return this.SerializedParentIndex + 1; } }
		public UltraGridLayout Layout { get; }
		public UltraGridBand ParentBand { get; }
		public ColumnsCollection Columns { get; }
		public SortedColumnsCollection SortedColumns { get; }
		public ColumnFiltersCollection ColumnFilters { get; }
		public SummarySettingsCollection Summaries { get; }
		public UltraGridOverride Override { get { return this.bandOverride ?? (this.bandOverride = new UltraGridOverride()); } }
		public int Index { get { return this.Layout.Bands.IndexOf(this); } }
		public bool ColHeadersVisible { get; set; } = true;
		public bool HeaderVisible { get; set; }
		public bool Hidden { get; set; }
		public int Indentation { get; set; } = -1;
		internal PropertyDescriptor ParentProperty { get; set; }
		internal bool HasOverride { get { return this.bandOverride != null; } }

		/// <summary>Sizes the columns to their contents.</summary>
		public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType)
		{
			foreach (UltraGridColumn column in this.Columns)
				if (sizeHiddenColumns || !column.Hidden)
					column.PerformAutoResize(autoSizeType);
		}

		/// <summary>Rows of this band, across all parent rows.</summary>
		internal IEnumerable<UltraGridRow> AllRows()
		{
			foreach (UltraGridRow row in this.Layout.Grid.Rows.AllRowsDeep())
				if (row.Band == this)
					yield return row;
		}

		internal T Resolve<T>(Func<UltraGridOverride, T> get, T unset)
		{
			if (this.bandOverride != null && !Equals(get(this.bandOverride), unset)) return get(this.bandOverride);
			return get(this.Layout.Override);
		}
	}

	/// <summary>Header of a column: caption, position and appearance.</summary>
	public class ColumnHeader
	{
		private int visiblePosition;

		internal ColumnHeader(UltraGridColumn column) { this.Column = column; this.visiblePosition = -1; }

		public UltraGridColumn Column { get; }
		public string Caption { get; set; }
		public string ToolTipText { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public bool Fixed { get; set; }
		public bool Enabled { get; set; } = true;

		/// <summary>Position among the band's columns (0 first); setting moves the others.</summary>
		public int VisiblePosition
		{
			get { return this.visiblePosition < 0 ? this.Column.Index : this.visiblePosition; }
			set
			{
				if (this.visiblePosition == value) return;
				this.visiblePosition = value;
				this.Column.Band?.Layout?.Grid.OnColumnMoved(this);
			}
		}
	}

	/// <summary>A column of a band, bound to a property of the list items or unbound.</summary>
	public class UltraGridColumn : KeyedSubObjectBase
	{
		private bool hidden;
		private int width = 100;
		private SortIndicator sortIndicator;

		internal UltraGridColumn(UltraGridBand band, string key, PropertyDescriptor property) : base(key)
		{
			this.band = band;
			this.PropertyDescriptor = property;
			this.Header = new ColumnHeader(this);
			if (property != null) this.DataType = property.PropertyType;
		}

		/// <summary>A column written by the designer, before it is added to a band.</summary>
		public UltraGridColumn(string key) : this(null, key, null) { }

		public UltraGridBand Band { get { return this.band; } }
		private UltraGridBand band;

		public ColumnHeader Header { get; }
		public PropertyDescriptor PropertyDescriptor { get; internal set; }
		public bool IsBound { get { return this.PropertyDescriptor != null; } }
		public int Index { get { return this.Band.Columns.IndexOf(this); } }
		public UltraGridColumn Column { get { return this; } }
		public Type DataType { get; set; } = typeof(string);
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AutoCompleteMode AutoCompleteMode { get; set; }
		public DefaultableBoolean AutoEditMode { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public Activation CellActivation { get; set; }
		public AppearanceBase CellAppearance { get; set; } = new Appearance();
		public AppearanceBase CellButtonAppearance { get; set; } = new Appearance();
		public CellClickAction CellClickAction { get; set; }
		public object DefaultCellValue { get; set; }
		public EmbeddableEditorBase Editor { get; set; }
		public Component EditorComponent { get; set; }
		public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
		public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
		public FilterOperatorDropDownItems FilterOperatorDropDownItems { get; set; } = FilterOperatorDropDownItems.All;
		public string Format { get; set; }
		public IFormatProvider FormatInfo { get; set; }
		public bool LockedWidth { get; set; }
		public string MaskInput { get; set; }
		public int MaxLength { get; set; }
		public object MaxValue { get; set; }
		public object MinValue { get; set; }
		public int MaxWidth { get; set; }
		public int MinWidth { get; set; }
		public Nullable Nullable { get; set; }
		public char PromptChar { get; set; } = '_';
		public ColumnStyle Style { get; set; }
		public IValueList ValueList { get; set; }
		public bool IsChaptered { get; internal set; }

		/// <summary>The layout the column belongs to.</summary>
		public UltraGridLayout Layout { get { return this.Band.Layout; } }

		public bool Hidden
		{
			get { return this.hidden; }
			set { if (this.hidden == value) return; this.hidden = value; this.Band?.Layout?.DirtyElements(); }
		}

		public int Width
		{
			get { return this.width; }
			set
			{
				int w = Math.Max(this.MinWidth, value);
				if (this.MaxWidth > 0) w = Math.Min(this.MaxWidth, w);
				if (this.width == w) return;
				this.width = w;
				this.Band?.Layout?.DirtyElements();
			}
		}

		/// <summary>Sort direction shown in the header; setting Ascending or Descending sorts the rows by this column.</summary>
		public SortIndicator SortIndicator
		{
			get { return this.sortIndicator; }
			set
			{
				if (this.sortIndicator == value) return;
				this.sortIndicator = value;
				if (value == SortIndicator.Ascending || value == SortIndicator.Descending)
				{
					if (!this.Band.SortedColumns.Contains(this)) this.Band.SortedColumns.AddColumn(this, false);
				}
				else
					this.Band.SortedColumns.RemoveColumn(this);
				this.Band.Layout.Grid.Sort(this.Band);
			}
		}

		internal void SetSortIndicatorSilently(SortIndicator value) { this.sortIndicator = value; }

		internal void SetBand(UltraGridBand owner)
		{
			if (this.band != null && this.band != owner) throw new InvalidOperationException("The column already belongs to a band.");
			this.band = owner;
		}

		public void PerformAutoResize() { this.PerformAutoResize(PerformAutoSizeType.VisibleRows); }

		/// <summary>The width PerformAutoResize would give, without changing the column.</summary>
		public int CalculateAutoResizeWidth(PerformAutoSizeType type, AutoResizeColumnWidthOptions options)
		{
			int chars = 0;
			if ((options & (AutoResizeColumnWidthOptions.IncludeHeader | AutoResizeColumnWidthOptions.AddHeaderWidthToCalculations)) != 0)
				chars = (this.Header.Caption ?? this.Key ?? string.Empty).Length;
			if (type != PerformAutoSizeType.None && (options & (AutoResizeColumnWidthOptions.IncludeCells | AutoResizeColumnWidthOptions.DataRowsData)) != 0)
				foreach (UltraGridRow row in this.Band.AllRows())
					chars = Math.Max(chars, row.Cells[this].Text.Length);
			if ((options & AutoResizeColumnWidthOptions.IncludeSummaryRows) != 0)
				foreach (SummarySettings summary in this.Band.Summaries)
					if (summary.SummaryPositionColumn == this || summary.SourceColumn == this)
						chars = Math.Max(chars, summary.GetDisplayText(this.Band.Layout.Grid.Rows).Length);
			// The width is a character estimate: 7 pixels per character of the longest header,
			// cell or summary text, plus 12, and never less than MinWidth. For example, a
			// 10-character text gives 82. The real grid measures the text with the column's font,
			// so widths computed here differ from the real ones.
			return Math.Max(this.MinWidth, chars * 7 + 12);
		}
		public void PerformAutoResize(PerformAutoSizeType type) { this.PerformAutoResize(type, AutoResizeColumnWidthOptions.All); }

		/// <summary>Makes the column as wide as its widest text (header and/or cells), about 7 pixels a character.</summary>
		public void PerformAutoResize(PerformAutoSizeType type, AutoResizeColumnWidthOptions options)
		{
			if (!this.LockedWidth) this.Width = this.CalculateAutoResizeWidth(type, options);
		}
	}

	public class ColumnsCollection : KeyedSubObjectsCollectionBase<UltraGridColumn>
	{
		private readonly UltraGridBand band;
		internal ColumnsCollection(UltraGridBand band) { this.band = band; }

		public UltraGridBand Band { get { return this.band; } }

		/// <summary>Adds columns written by the designer (made with the key-only constructor).</summary>
		public void AddRange(object[] columns)
		{
			foreach (UltraGridColumn column in columns)
			{
				column.SetBand(this.band);
				this.AddKeyed(column);
			}
		}

		/// <summary>Adds an unbound column.</summary>
		public UltraGridColumn Add(string key) { return this.Add(key, key); }

		public UltraGridColumn Add(string key, string caption)
		{
			UltraGridColumn column = this.AddUnbound(key);
			column.Header.Caption = caption;
			this.band.Layout?.Grid?.OnColumnAdded(column);
			return column;
		}

		/// <summary>Adds an unbound column without telling the grid (for layouts being loaded).</summary>
		internal UltraGridColumn AddUnbound(string key) { return this.AddKeyed(new UltraGridColumn(this.band, key, null)); }

		internal UltraGridColumn AddBound(PropertyDescriptor property)
		{
			UltraGridColumn existing = this.Find(property.Name);
			if (existing != null)
			{
				existing.PropertyDescriptor = property;
				existing.DataType = property.PropertyType;
				return existing;
			}
			UltraGridColumn column = this.InternalAdd(new UltraGridColumn(this.band, property.Name, property));
			column.Header.Caption = property.DisplayName;
			return column;
		}

		public override void Remove(UltraGridColumn column)
		{
			if (column.IsBound) throw new NotSupportedException("Bound columns cannot be removed.");
			base.Remove(column);
		}

		internal void RemoveBound() { foreach (UltraGridColumn column in this.ToArray()) if (column.IsBound) this.InternalRemove(column); }

		public void Remove(int index) { this.Remove(this[index]); }

		public void SetWidth(int width) { foreach (UltraGridColumn column in this) column.Width = width; }
	}

	public class SortedColumnsCollection : SubObjectsCollectionBase<UltraGridColumn>
	{
		private readonly UltraGridBand band;
		internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }

		public UltraGridColumn this[string key] { get { return this.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); } }
		public bool Exists(string key) { return this[key] != null; }

		public int Add(string key, bool descending) { return this.Add(this.band.Columns[key], descending); }
		/// <summary>
		/// The groupBy argument is ignored here, so the column is only sorted. In the real grid,
		/// passing true groups the band's rows by the column under group-by rows.
		/// </summary>
		public int Add(string key, bool descending, bool groupBy) { return this.Add(this.band.Columns[key], descending); }
		public int Add(UltraGridColumn column, bool descending) { this.AddColumn(column, descending); this.band.Layout.Grid.Sort(this.band); return this.IndexOf(column); }
		/// <summary>
		/// The groupBy argument is ignored here as well: the column is added as a plain sort column
		/// and no group-by rows are built, unlike the real grid.
		/// </summary>
		public int Add(UltraGridColumn column, bool descending, bool groupBy) { return this.Add(column, descending); }

		internal void AddColumn(UltraGridColumn column, bool descending)
		{
			if (!this.Contains(column)) this.InternalAdd(column);
			column.SetSortIndicatorSilently(descending ? SortIndicator.Descending : SortIndicator.Ascending);
		}

		internal void RemoveColumn(UltraGridColumn column) { this.InternalRemove(column); }

		public override void Clear()
		{
			foreach (UltraGridColumn column in this) column.SetSortIndicatorSilently(SortIndicator.None);
			base.Clear();
			this.band.Layout.Grid.Sort(this.band);
		}

		public void RefreshSort() { this.RefreshSort(true); }
		/// <summary>
		/// The regroup argument is ignored in this stub; every call just re-sorts the band's loaded
		/// row collections. The real grid uses it to decide whether group-by rows are rebuilt.
		/// </summary>
		public void RefreshSort(bool regroup) { this.band.Layout.Grid.Sort(this.band); }
	}

	/// <summary>One condition of a column filter.</summary>
	public class FilterCondition
	{
		public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue) { this.ComparisionOperator = comparisionOperator; this.CompareValue = compareValue; }
		public FilterComparisionOperator ComparisionOperator { get; set; }
		public object CompareValue { get; set; }

		/// <summary>True when <paramref name="value"/> meets the condition.</summary>
		public bool Matches(object value)
		{
			if (this.CompareValue is SpecialFilterOperand special)
				return this.ComparisionOperator == FilterComparisionOperator.NotEquals ? !special.Matches(value) : special.Matches(value);
			bool blank = value == null || value is DBNull;
			bool compareBlank = this.CompareValue == null || this.CompareValue is DBNull;
			string text = blank ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
			string compareText = compareBlank ? string.Empty : Convert.ToString(this.CompareValue, CultureInfo.CurrentCulture);
			int compare = blank || compareBlank ? (blank == compareBlank ? 0 : (blank ? -1 : 1)) : Compare(value, this.CompareValue);
			switch (this.ComparisionOperator)
			{
				case FilterComparisionOperator.Equals: return compare == 0;
				case FilterComparisionOperator.NotEquals: return compare != 0;
				case FilterComparisionOperator.LessThan: return compare < 0;
				case FilterComparisionOperator.LessThanOrEqualTo: return compare <= 0;
				case FilterComparisionOperator.GreaterThan: return compare > 0;
				case FilterComparisionOperator.GreaterThanOrEqualTo: return compare >= 0;
				case FilterComparisionOperator.StartsWith: return text.StartsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.DoesNotStartWith: return !text.StartsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.EndsWith: return text.EndsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.DoesNotEndWith: return !text.EndsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.Contains: return text.IndexOf(compareText, StringComparison.CurrentCultureIgnoreCase) >= 0;
				case FilterComparisionOperator.DoesNotContain: return text.IndexOf(compareText, StringComparison.CurrentCultureIgnoreCase) < 0;
				case FilterComparisionOperator.Like: return LikeToRegex(compareText).IsMatch(text);
				case FilterComparisionOperator.NotLike: return !LikeToRegex(compareText).IsMatch(text);
				case FilterComparisionOperator.Match: return System.Text.RegularExpressions.Regex.IsMatch(text, compareText);
				case FilterComparisionOperator.DoesNotMatch: return !System.Text.RegularExpressions.Regex.IsMatch(text, compareText);
			}
			return true;
		}

		private static System.Text.RegularExpressions.Regex LikeToRegex(string pattern)
		{
			string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
			return new System.Text.RegularExpressions.Regex(regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

		internal static int Compare(object a, object b)
		{
			if (a is IComparable ca)
			{
				try { return ca.CompareTo(a.GetType() == b.GetType() ? b : Convert.ChangeType(b, a.GetType(), CultureInfo.CurrentCulture)); }
				catch (InvalidCastException) { }
				catch (FormatException) { }
			}
			return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
		}
	}

	public class FilterConditionsCollection : SubObjectsCollectionBase<FilterCondition>
	{
		private readonly ColumnFilter filter;
		internal FilterConditionsCollection(ColumnFilter filter) { this.filter = filter; }

		public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue) { return this.Add(new FilterCondition(comparisionOperator, compareValue)); }
		public FilterCondition Add(FilterComparisionOperator comparisionOperator, SpecialFilterOperand compareValue) { return this.Add(new FilterCondition(comparisionOperator, compareValue ?? new SpecialFilterOperand("Blanks", v => v == null || v is DBNull || (v is string s && s.Length == 0)))); }

		public FilterCondition Add(FilterCondition condition)
		{
			this.InternalAdd(condition);
			this.filter.OnChanged();
			return condition;
		}

		public override void Clear() { base.Clear(); this.filter.OnChanged(); }
		public override void Remove(FilterCondition item) { base.Remove(item); this.filter.OnChanged(); }
	}

	/// <summary>Filter of one column: conditions joined by And or Or.</summary>
	public class ColumnFilter : KeyedSubObjectBase
	{
		private FilterLogicalOperator logicalOperator;

		internal ColumnFilter(ColumnFiltersCollection owner, UltraGridColumn column) : base(column.Key)
		{
			this.Owner = owner;
			this.Column = column;
			this.FilterConditions = new FilterConditionsCollection(this);
		}

		internal ColumnFiltersCollection Owner { get; }
		public UltraGridColumn Column { get; }
		public FilterConditionsCollection FilterConditions { get; }
		public FilterLogicalOperator LogicalOperator { get { return this.logicalOperator; } set { this.logicalOperator = value; this.OnChanged(); } }

		public void ClearFilterConditions() { this.FilterConditions.Clear(); }

		public bool MeetsCriteria(UltraGridRow row)
		{
			if (this.FilterConditions.Count == 0) return true;
			object value = row.GetCellValue(this.Column);
			return this.logicalOperator == FilterLogicalOperator.And
				? this.FilterConditions.All(c => c.Matches(value))
				: this.FilterConditions.Any(c => c.Matches(value));
		}

		internal void OnChanged() { this.Owner.OnFilterChanged(this); }
	}

	/// <summary>Column filters of a band (or of one rows collection), created per column on first access.</summary>
	public class ColumnFiltersCollection : IEnumerable<ColumnFilter>
	{
		private readonly UltraGridBand band;
		private readonly List<ColumnFilter> filters = new List<ColumnFilter>();

		internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }

		public int Count { get { return this.filters.Count; } }
		public ColumnFilter this[string key] { get { return this[this.band.Columns[key]]; } }
		public ColumnFilter this[int index] { get { return this[this.band.Columns[index]]; } }

		public ColumnFilter this[UltraGridColumn column]
		{
			get
			{
				ColumnFilter filter = this.filters.FirstOrDefault(f => f.Column == column);
				if (filter == null) this.filters.Add(filter = new ColumnFilter(this, column));
				return filter;
			}
		}

		public bool Exists(string key) { return this.filters.Any(f => string.Equals(f.Key, key, StringComparison.OrdinalIgnoreCase)); }
		public void ClearAllFilters() { foreach (ColumnFilter f in this.filters) f.FilterConditions.Clear(); }
		public bool MeetsCriteria(UltraGridRow row) { return this.filters.All(f => f.MeetsCriteria(row)); }
		internal void OnFilterChanged(ColumnFilter filter) { this.band.Layout.Grid.OnFilterChanged(filter); }
		public IEnumerator<ColumnFilter> GetEnumerator() { return this.filters.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.filters.GetEnumerator(); }
	}

	/// <summary>A summary (sum, count, custom, ...) over a column of a band.</summary>
	public class SummarySettings : KeyedSubObjectBase
	{
		internal SummarySettings(UltraGridBand band, string key, SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn, SummaryPosition position, UltraGridColumn positionColumn) : base(key)
		{
			this.Band = band;
			this.SummaryType = type;
			this.CustomSummaryCalculator = calculator;
			this.SourceColumn = sourceColumn;
			this.SummaryPosition = position;
			this.SummaryPositionColumn = positionColumn;
		}

		public UltraGridBand Band { get; }
		public SummaryType SummaryType { get; set; }
		public ICustomSummaryCalculator CustomSummaryCalculator { get; set; }
		public UltraGridColumn SourceColumn { get; set; }
		public SummaryPosition SummaryPosition { get; set; }
		public UltraGridColumn SummaryPositionColumn { get; set; }
		public string DisplayFormat { get; set; } = "{0}";
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }

		/// <summary>The summary over the rows that are not filtered out.</summary>
		public object Calculate(RowsCollection rows)
		{
			List<UltraGridRow> data = rows.Where(r => !r.IsFilteredOut).ToList();
			if (this.SummaryType == SummaryType.Custom)
			{
				if (this.CustomSummaryCalculator == null) return null;
				this.CustomSummaryCalculator.BeginCustomSummary(this, rows);
				foreach (UltraGridRow row in data) this.CustomSummaryCalculator.AggregateCustomSummary(this, row);
				return this.CustomSummaryCalculator.EndCustomSummary(this, rows);
			}
			List<object> values = data.Select(r => r.GetCellValue(this.SourceColumn)).Where(v => v != null && !(v is DBNull)).ToList();
			switch (this.SummaryType)
			{
				case SummaryType.Count: return values.Count;
				case SummaryType.Sum: return values.Sum(v => Convert.ToDecimal(v, CultureInfo.CurrentCulture));
				case SummaryType.Average: return values.Count == 0 ? 0m : values.Average(v => Convert.ToDecimal(v, CultureInfo.CurrentCulture));
				case SummaryType.Maximum: return values.Count == 0 ? null : values.Aggregate((a, b) => FilterCondition.Compare(a, b) >= 0 ? a : b);
				case SummaryType.Minimum: return values.Count == 0 ? null : values.Aggregate((a, b) => FilterCondition.Compare(a, b) <= 0 ? a : b);
			}
			return null;
		}

		public string GetDisplayText(RowsCollection rows) { return string.Format(CultureInfo.CurrentCulture, this.DisplayFormat, this.Calculate(rows)); }
	}

	public class SummarySettingsCollection : KeyedSubObjectsCollectionBase<SummarySettings>
	{
		private readonly UltraGridBand band;
		internal SummarySettingsCollection(UltraGridBand band) { this.band = band; }

		public SummarySettings Add(string key, SummaryType type, UltraGridColumn sourceColumn) { return this.Add(key, type, null, sourceColumn, SummaryPosition.UseSummaryPositionColumn, sourceColumn); }
		public SummarySettings Add(SummaryType type, UltraGridColumn sourceColumn) { return this.Add(null, type, sourceColumn); }

		public SummarySettings Add(string key, SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn, SummaryPosition position, UltraGridColumn positionColumn)
		{
			return this.AddKeyed(new SummarySettings(this.band, key, type, calculator, sourceColumn, position, positionColumn));
		}
	}

	/// <summary>A cell: the value of one column in one row, with its own appearance and activation.</summary>
	public class UltraGridCell
	{
		private object unboundValue;
		private Activation? activation;
		private AppearanceBase appearance, activeAppearance, selectedAppearance;
		private bool selected;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.Row = row;
			this.Column = column;
			this.unboundValue = column.DefaultCellValue;
		}

		public UltraGridRow Row { get; }
		public UltraGridColumn Column { get; }
		public UltraGridBand Band { get { return this.Column.Band; } }
		public bool HasAppearance { get { return this.appearance != null; } }
		public AppearanceBase Appearance { get { return this.appearance ?? (this.appearance = new Appearance()); } set { this.appearance = value; } }
		public AppearanceBase ActiveAppearance { get { return this.activeAppearance ?? (this.activeAppearance = new Appearance()); } set { this.activeAppearance = value; } }
		public AppearanceBase SelectedAppearance { get { return this.selectedAppearance ?? (this.selectedAppearance = new Appearance()); } set { this.selectedAppearance = value; } }
		public bool Hidden { get; set; }
		public string ToolTipText { get; set; }
		public object OriginalValue { get; private set; }
		public bool IsInEditMode { get { return this.Row.Grid?.EditCell == this; } }
		public bool IsActiveCell { get { return this.Row.Grid?.ActiveCell == this; } }
		public bool DataChanged { get { return this.IsInEditMode && !Equals(this.OriginalValue, this.Value); } }
		public IValueList ValueList { get; set; }
		public EmbeddableEditorBase EditorResolved { get; } = new EmbeddableEditorBase();

		/// <summary>Cell's own activation, else the column's.</summary>
		public Activation Activation
		{
			get { return this.activation ?? this.Column.CellActivation; }
			set { this.activation = value; }
		}

		/// <summary>The value; for a bound column it is read from and written to the list object.</summary>
		public object Value
		{
			get
			{
				if (this.Column.IsBound && this.Row.ListObject != null)
					return this.Column.PropertyDescriptor.GetValue(this.Row.ListObject);
				return this.unboundValue;
			}
			set
			{
				UltraGridBase grid = this.Row.Grid;
				object converted = ConvertTo(value, this.Column.DataType);
				if (Equals(this.Value, converted)) return;
				if (grid != null && !grid.RaiseBeforeCellUpdate(this, converted)) return;
				if (this.Column.IsBound && this.Row.ListObject != null)
					this.Column.PropertyDescriptor.SetValue(this.Row.ListObject, converted);
				else
					this.unboundValue = converted;
				grid?.RaiseAfterCellUpdate(this);
			}
		}

		/// <summary>The value as shown: value-list text, else formatted with the column's Format.</summary>
		public string Text
		{
			get
			{
				object value = this.Value;
				IValueList list = this.ValueList ?? this.Column.ValueList;
				if (list != null)
				{
					int index = -1;
					return list.GetText(value, ref index) ?? string.Empty;
				}
				if (value == null || value is DBNull) return string.Empty;
				if (!string.IsNullOrEmpty(this.Column.Format) && value is IFormattable formattable)
					return formattable.ToString(this.Column.Format, this.Column.FormatInfo ?? CultureInfo.CurrentCulture);
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			}
		}

		public bool Selected
		{
			get { return this.selected; }
			set
			{
				if (this.selected == value) return;
				UltraGridBase grid = this.Row.Grid;
				if (grid == null) { this.selected = value; return; }
				if (value) grid.Selected.Cells.Add(this); else grid.Selected.Cells.Remove(this);
			}
		}

		internal void SetSelectedFlag(bool value) { this.selected = value; }
		internal void BeginEdit() { this.OriginalValue = this.Value; }

		public void Activate() { if (this.Row.Grid != null) this.Row.Grid.ActiveCell = this; }
		public void SelectAll() { this.EditorResolved.SelectAll(); }

		internal static object ConvertTo(object value, Type type)
		{
			if (value == null || value is DBNull || type == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
			Type core = System.Nullable.GetUnderlyingType(type) ?? type;
			if (value is string s && s.Length == 0 && core != typeof(string)) return null;
			try
			{
				if (core.IsEnum) return value is string es ? Enum.Parse(core, es) : Enum.ToObject(core, value);
				if (value is IConvertible) return Convert.ChangeType(value, core, CultureInfo.CurrentCulture);
			}
			catch (FormatException) { }
			catch (InvalidCastException) { }
			return value;
		}
	}

	/// <summary>Cells of a row, made per column on first access.</summary>
	public class CellsCollection : IEnumerable<UltraGridCell>
	{
		private readonly UltraGridRow row;
		private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

		internal CellsCollection(UltraGridRow row) { this.row = row; }

		public UltraGridCell this[UltraGridColumn column]
		{
			get
			{
				UltraGridCell cell;
				if (!this.cells.TryGetValue(column, out cell)) this.cells[column] = cell = new UltraGridCell(this.row, column);
				return cell;
			}
		}

		public UltraGridCell this[string key] { get { return this[this.row.Band.Columns[key]]; } }
		public UltraGridCell this[int index] { get { return this[this.row.Band.Columns[index]]; } }
		public int Count { get { return this.row.Band.Columns.Count; } }
		public bool Exists(string key) { return this.row.Band.Columns.Exists(key); }
		public bool ContainsKey(string key) { return this.row.Band.Columns.Exists(key); }
		public void Clear() { this.cells.Clear(); }

		public IEnumerator<UltraGridCell> GetEnumerator()
		{
			foreach (UltraGridColumn column in this.row.Band.Columns) yield return this[column];
		}

		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}

	/// <summary>Rows of one child band under a row.</summary>
	public class UltraGridChildBand
	{
		internal UltraGridChildBand(UltraGridRow parentRow, UltraGridBand band) { this.ParentRow = parentRow; this.Band = band; }
		public UltraGridRow ParentRow { get; }
		public UltraGridBand Band { get; }
		public RowsCollection Rows { get { return this.ParentRow.GetChildRows(this.Band); } }
		public string Key { get { return this.Band.Key; } }
	}

	public class ChildBandsCollection : IEnumerable<UltraGridChildBand>
	{
		private readonly UltraGridRow row;
		internal ChildBandsCollection(UltraGridRow row) { this.row = row; }

		private IEnumerable<UltraGridBand> Bands { get { return this.row.Band.Layout.Bands.Where(b => b.ParentBand == this.row.Band); } }
		public int Count { get { return this.Bands.Count(); } }
		public UltraGridChildBand this[int index] { get { return new UltraGridChildBand(this.row, this.Bands.ElementAt(index)); } }
		public UltraGridChildBand this[string key] { get { return new UltraGridChildBand(this.row, this.Bands.First(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase))); } }
		public UltraGridChildBand this[UltraGridBand band] { get { return new UltraGridChildBand(this.row, band); } }
		public IEnumerator<UltraGridChildBand> GetEnumerator() { foreach (UltraGridBand band in this.Bands) yield return new UltraGridChildBand(this.row, band); }
		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}

	/// <summary>A row: one list object of a band, its cells and its child rows.</summary>
	public class UltraGridRow
	{
		private readonly Dictionary<UltraGridBand, RowsCollection> childRows = new Dictionary<UltraGridBand, RowsCollection>();
		private AppearanceBase appearance, cellAppearance, rowSelectorAppearance;
		private Activation? activation;
		private bool selected, expanded, hidden;

		internal UltraGridRow(RowsCollection parentCollection, object listObject)
		{
			this.ParentCollection = parentCollection;
			this.ListObject = listObject;
			this.Cells = new CellsCollection(this);
			this.ChildBands = new ChildBandsCollection(this);
		}

		public RowsCollection ParentCollection { get; internal set; }
		public object ListObject { get; internal set; }
		public CellsCollection Cells { get; }
		public ChildBandsCollection ChildBands { get; }
		public UltraGridBand Band { get { return this.ParentCollection.Band; } }
		public UltraGridRow ParentRow { get { return this.ParentCollection.ParentRow; } }
		public UltraGridBase Grid { get { return this.Band.Layout.Grid; } }
		public int Index { get { return this.ParentCollection.IndexOf(this); } }
		public int ListIndex { get { return this.ParentCollection.List?.IndexOf(this.ListObject) ?? -1; } }
		public virtual bool IsDataRow { get { return !this.IsAddRow; } }
		public virtual bool IsGroupByRow { get { return false; } }
		public bool IsAddRow { get; internal set; }
		public bool IsTemplateAddRow { get; internal set; }
		/// <summary>A template add row the user has not typed into yet.</summary>
		public bool IsUnmodifiedTemplateAddRow { get { return this.IsTemplateAddRow && this.ListObject == null; } }
		/// <summary>
		/// This is always false in this stub, which has no filter row. In the real grid, it is true
		/// for the filter row that the grid shows when its filter UI uses a filter row.
		/// </summary>
		public bool IsFilterRow { get { return false; } }
		/// <summary>Position among the visible rows of its collection, -1 when hidden.</summary>
		public int VisibleIndex { get { return this.ParentCollection.VisibleIndexOf(this); } }
		public bool Fixed { get; set; }
		public string Description { get; set; }
		public object Tag { get; set; }
		public bool IsActiveRow { get { return this.Grid.ActiveRow == this; } }
		/// <summary>Setting true makes this the grid's active row; false deactivates it when it is.</summary>
		public bool Activated
		{
			get { return this.IsActiveRow; }
			set { if (value) this.Grid.ActiveRow = this; else if (this.IsActiveRow) this.Grid.ActiveRow = null; }
		}
		public AppearanceBase Appearance { get { return this.appearance ?? (this.appearance = new Appearance()); } set { this.appearance = value; } }
		public AppearanceBase CellAppearance { get { return this.cellAppearance ?? (this.cellAppearance = new Appearance()); } set { this.cellAppearance = value; } }
		public AppearanceBase RowSelectorAppearance { get { return this.rowSelectorAppearance ?? (this.rowSelectorAppearance = new Appearance()); } set { this.rowSelectorAppearance = value; } }
		public Activation Activation { get { return this.activation ?? Activation.AllowEdit; } set { this.activation = value; } }
		public bool Hidden { get { return this.hidden; } set { this.hidden = value; this.Band.Layout.DirtyElements(); } }

		/// <summary>True when a column filter of the band or rows collection excludes this row.</summary>
		public bool IsFilteredOut
		{
			get { return !this.Band.ColumnFilters.MeetsCriteria(this) || (this.ParentCollection.HasOwnFilters && !this.ParentCollection.ColumnFilters.MeetsCriteria(this)); }
		}

		public bool Expanded
		{
			get { return this.expanded; }
			set { if (this.expanded == value) return; this.expanded = value; this.Band.Layout.DirtyElements(); }
		}

		public bool Selected
		{
			get { return this.selected; }
			set
			{
				if (this.selected == value) return;
				if (value) this.Grid.Selected.Rows.Add(this); else this.Grid.Selected.Rows.Remove(this);
			}
		}

		internal void SetSelectedFlag(bool value) { this.selected = value; }

		public object GetCellValue(UltraGridColumn column) { return this.Cells[column].Value; }
		public object GetCellValue(string key) { return this.Cells[key].Value; }
		public string GetCellText(UltraGridColumn column) { return this.Cells[column].Text; }

		public bool HasChild() { return this.HasChild(false); }
		/// <summary>
		/// The includeHidden argument is ignored here. Any child band with at least one row counts,
		/// hidden or filtered out. In the real grid, passing false leaves hidden child rows out.
		/// </summary>
		public bool HasChild(bool includeHidden) { return this.ChildBands.Any(b => b.Rows.Count > 0); }
		public bool HasParent() { return this.ParentRow != null; }

		/// <summary>Child rows of <paramref name="band"/>, read from this row's list object.</summary>
		public RowsCollection GetChildRows(UltraGridBand band)
		{
			RowsCollection rows;
			if (!this.childRows.TryGetValue(band, out rows))
			{
				IList list = band.ParentProperty?.GetValue(this.ListObject) as IList;
				this.childRows[band] = rows = new RowsCollection(band, this, list);
				rows.Load(false);
			}
			return rows;
		}

		public RowsCollection GetChildRows(string bandKey) { return this.GetChildRows(this.Band.Layout.Bands[bandKey]); }
		internal IEnumerable<RowsCollection> LoadedChildRows { get { return this.childRows.Values; } }
		internal void ResetChildRows() { this.childRows.Clear(); }

		public void ExpandAll() { this.Expanded = true; foreach (UltraGridChildBand child in this.ChildBands) child.Rows.ExpandAll(true); }
		public void CollapseAll() { this.Expanded = false; foreach (UltraGridChildBand child in this.ChildBands) child.Rows.CollapseAll(true); }
		public void Activate() { this.Grid.ActiveRow = this; }

		public void Refresh() { this.Refresh(RefreshRow.None); }
		public void Refresh(RefreshRow action) { this.Refresh(action, true); }

		/// <summary>Re-reads the row, optionally raising InitializeRow or re-sorting it.</summary>
		public void Refresh(RefreshRow action, bool refreshDescendants)
		{
			switch (action)
			{
				case RefreshRow.ReloadData:
					this.childRows.Clear();
					this.Grid.RaiseInitializeRow(this, true);
					break;
				case RefreshRow.FireInitializeRow:
					this.Grid.RaiseInitializeRow(this, true);
					break;
				case RefreshRow.RepositionRow:
					this.RefreshSortPosition();
					break;
			}
			if (refreshDescendants && action != RefreshRow.None)
				foreach (RowsCollection rows in this.childRows.Values.ToList())
					foreach (UltraGridRow child in rows.ToArray()) child.Refresh(action, true);
			this.Band.Layout.DirtyElements();
		}

		public void RefreshSortPosition() { this.Grid.Sort(this.Band); }

		/// <summary>Commits the row's edits; raises BeforeRowUpdate and AfterRowUpdate.</summary>
		public bool Update()
		{
			UltraGridBase grid = this.Grid;
			if (grid.ActiveCell != null && grid.ActiveCell.Row == this && grid.ActiveCell.IsInEditMode && !grid.ExitEditMode(false)) return false;
			return grid.RaiseRowUpdate(this);
		}

		public void CancelUpdate()
		{
			(this.ListObject as IEditableObject)?.CancelEdit();
			this.Grid.RaiseAfterRowCancelUpdate(this);
		}

		public bool Delete() { return this.Delete(true); }

		/// <summary>Removes the row and its list object; BeforeRowsDeleted can cancel.</summary>
		public bool Delete(bool displayPrompt) { return this.Grid.DeleteRows(new[] { this }, displayPrompt); }
	}

	/// <summary>Row that heads a group of rows with the same value (group-by view).</summary>
	public class UltraGridGroupByRow : UltraGridRow
	{
		internal UltraGridGroupByRow(RowsCollection parent, object value, RowsCollection rows) : base(parent, value) { this.Value = value; this.Rows = rows; }
		public object Value { get; }
		public RowsCollection Rows { get; }
		public override bool IsDataRow { get { return false; } }
		public override bool IsGroupByRow { get { return true; } }
	}

	/// <summary>Rows of a band under one parent row (or the root rows), in display order.</summary>
	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly List<UltraGridRow> rows = new List<UltraGridRow>();
		private ColumnFiltersCollection ownFilters;

		internal RowsCollection(UltraGridBand band, UltraGridRow parentRow, IList list)
		{
			this.Band = band;
			this.ParentRow = parentRow;
			this.List = list;
		}

		public UltraGridBand Band { get; }
		public UltraGridRow ParentRow { get; }
		internal IList List { get; set; }
		public int Count { get { return this.rows.Count; } }
		public UltraGridRow this[int index] { get { return this.rows[index]; } }
		/// <summary>
		/// This is always false in this stub, because it never builds group-by rows into a
		/// collection. In the real grid, it is true for a collection that holds group-by rows.
		/// </summary>
		public bool IsGroupByRows { get { return false; } }
		public int VisibleRowCount { get { return this.rows.Count(r => !r.Hidden && !r.IsFilteredOut); } }
		public int FilteredInRowCount { get { return this.rows.Count(r => !r.IsFilteredOut); } }
		public ColumnFiltersCollection ColumnFilters { get { return this.ownFilters ?? (this.ownFilters = new ColumnFiltersCollection(this.Band)); } }
		internal bool HasOwnFilters { get { return this.ownFilters != null; } }
		public UltraGridRow TemplateAddRow { get; internal set; }

		public int IndexOf(UltraGridRow row) { return this.rows.IndexOf(row); }
		public bool Contains(UltraGridRow row) { return this.rows.Contains(row); }
		public UltraGridRow[] All { get { return this.rows.ToArray(); } }
		public UltraGridRow[] ToArray() { return this.rows.ToArray(); }
		public void CopyTo(UltraGridRow[] array, int index) { this.rows.CopyTo(array, index); }
		public UltraGridRow[] GetFilteredInNonGroupByRows() { return this.rows.Where(r => !r.IsFilteredOut && !r.IsGroupByRow).ToArray(); }
		public UltraGridRow[] GetFilteredOutNonGroupByRows() { return this.rows.Where(r => r.IsFilteredOut && !r.IsGroupByRow).ToArray(); }
		public UltraGridRow GetRowWithListIndex(int listIndex) { return this.List == null || listIndex < 0 || listIndex >= this.List.Count ? null : this.rows.FirstOrDefault(r => ReferenceEquals(r.ListObject, this.List[listIndex])); }
		public void EnsureSortedAndFiltered() { this.Band.Layout.Grid.Sort(this.Band); }
		public void ExpandAll(bool recursive) { foreach (UltraGridRow row in this.rows) { row.Expanded = true; if (recursive) row.ExpandAll(); } }
		public void CollapseAll(bool recursive) { foreach (UltraGridRow row in this.rows) { row.Expanded = false; if (recursive) row.CollapseAll(); } }

		public void Refresh(RefreshRow action) { this.Refresh(action, false); }

		public void Refresh(RefreshRow action, bool refreshDescendants)
		{
			if (action == RefreshRow.ReloadData) { this.Load(true); return; }
			foreach (UltraGridRow row in this.rows.ToArray()) row.Refresh(action, refreshDescendants);
		}

		/// <summary>Adds a row for a new list object (the list must allow adding).</summary>
		public UltraGridRow Add()
		{
			if (this.List == null) throw new InvalidOperationException("The rows are not bound to a list.");
			object item = this.List is IBindingList binding ? binding.AddNew() : null;
			if (item == null) throw new NotSupportedException("The list cannot create new items.");
			return this.rows.FirstOrDefault(r => ReferenceEquals(r.ListObject, item)) ?? this.AddRow(item, true);
		}

		/// <summary>Builds the rows from the list, raising InitializeRow for each.</summary>
		internal void Load(bool raise)
		{
			this.rows.Clear();
			if (this.List != null)
				foreach (object item in this.List)
					this.AddRow(item, raise);
			this.Band.Layout.Grid.SortRows(this);
		}

		internal UltraGridRow AddRow(object item, bool raise)
		{
			UltraGridRow row = new UltraGridRow(this, item);
			this.rows.Add(row);
			if (raise) this.Band.Layout.Grid.RaiseInitializeRow(row, false);
			return row;
		}

		internal void InsertRow(int index, UltraGridRow row) { this.rows.Insert(Math.Min(index, this.rows.Count), row); }

		internal int VisibleIndexOf(UltraGridRow row)
		{
			if (row.Hidden || row.IsFilteredOut) return -1;
			int index = 0;
			foreach (UltraGridRow r in this.rows)
			{
				if (r == row) return index;
				if (!r.Hidden && !r.IsFilteredOut) index++;
			}
			return -1;
		}

		/// <summary>Moves <paramref name="row"/> to the visible position <paramref name="newVisibleIndex"/>.</summary>
		public void Move(UltraGridRow row, int newVisibleIndex)
		{
			if (!this.rows.Contains(row)) throw new ArgumentException("The row is not in this collection.", nameof(row));
			List<UltraGridRow> visible = this.rows.Where(r => !r.Hidden && !r.IsFilteredOut && r != row).ToList();
			if (newVisibleIndex < 0 || newVisibleIndex > visible.Count) throw new ArgumentOutOfRangeException(nameof(newVisibleIndex));
			this.rows.Remove(row);
			this.rows.Insert(newVisibleIndex == visible.Count ? this.rows.Count : this.rows.IndexOf(visible[newVisibleIndex]), row);
			this.Band.Layout.DirtyElements();
		}
		internal bool RemoveRow(UltraGridRow row) { return this.rows.Remove(row); }
		internal void Reorder(IEnumerable<UltraGridRow> ordered) { List<UltraGridRow> copy = ordered.ToList(); this.rows.Clear(); this.rows.AddRange(copy); }

		internal IEnumerable<UltraGridRow> AllRowsDeep()
		{
			foreach (UltraGridRow row in this.rows)
			{
				yield return row;
				foreach (RowsCollection child in row.LoadedChildRows)
					foreach (UltraGridRow c in child.AllRowsDeep())
						yield return c;
			}
		}

		public IEnumerator<UltraGridRow> GetEnumerator() { return this.rows.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.rows.GetEnumerator(); }
	}

	/// <summary>Selected rows, cells or columns; changes raise the grid's AfterSelectChange.</summary>
	public abstract class SelectedCollectionBase<T> : IEnumerable<T> where T : class
	{
		private readonly List<T> items = new List<T>();

		internal UltraGridBase Grid { get; set; }
		public int Count { get { return this.items.Count; } }
		public T this[int index] { get { return this.items[index]; } }
		public bool Contains(T item) { return this.items.Contains(item); }
		public int IndexOf(T item) { return this.items.IndexOf(item); }
		public void CopyTo(T[] array, int index) { this.items.CopyTo(array, index); }
		public T[] All { get { return this.items.ToArray(); } }

		protected abstract void SetFlag(T item, bool value);

		public void Add(T item)
		{
			if (item == null || this.items.Contains(item)) return;
			this.items.Add(item);
			this.SetFlag(item, true);
			this.Grid?.RaiseAfterSelectChange(typeof(T));
		}

		public void AddRange(T[] items) { foreach (T item in items) this.Add(item); }

		public void Remove(T item)
		{
			if (!this.items.Remove(item)) return;
			this.SetFlag(item, false);
			this.Grid?.RaiseAfterSelectChange(typeof(T));
		}

		public void Clear()
		{
			if (this.items.Count == 0) return;
			foreach (T item in this.items) this.SetFlag(item, false);
			this.items.Clear();
			this.Grid?.RaiseAfterSelectChange(typeof(T));
		}

		internal void ClearSilently() { foreach (T item in this.items) this.SetFlag(item, false); this.items.Clear(); }
		public IEnumerator<T> GetEnumerator() { return this.items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}

	public class SelectedRowsCollection : SelectedCollectionBase<UltraGridRow>
	{
		public SelectedRowsCollection() { }
		protected override void SetFlag(UltraGridRow item, bool value) { if (this.Grid != null) item.SetSelectedFlag(value); }
	}

	public class SelectedCellsCollection : SelectedCollectionBase<UltraGridCell>
	{
		public SelectedCellsCollection() { }
		protected override void SetFlag(UltraGridCell item, bool value) { if (this.Grid != null) item.SetSelectedFlag(value); }
	}

	public class SelectedColsCollection : SelectedCollectionBase<ColumnHeader>
	{
		public SelectedColsCollection() { }
		protected override void SetFlag(ColumnHeader item, bool value) { }
	}

	public class Selected
	{
		internal Selected(UltraGridBase grid)
		{
			this.Rows = new SelectedRowsCollection { Grid = grid };
			this.Cells = new SelectedCellsCollection { Grid = grid };
			this.Columns = new SelectedColsCollection { Grid = grid };
		}

		public SelectedRowsCollection Rows { get; }
		public SelectedCellsCollection Cells { get; }
		public SelectedColsCollection Columns { get; }
	}

	/// <summary>
	/// Common part of UltraGrid and UltraCombo: binding to a list (band per list level, column per
	/// property, row per item), sorting, filtering, selection, activation and cell editing.
	/// </summary>
	public abstract partial class UltraGridBase : UltraControlBase, IUltraControl
	{
		private object dataSource;
		private string dataMember;
		private RowsCollection rows;
		private UltraGridRow activeRow;
		private UltraGridCell activeCell;
		private UltraGridUIElement gridElement;
		private IBindingList boundList;
		private readonly HashSet<UltraGridRow> initializing = new HashSet<UltraGridRow>();

		protected UltraGridBase()
		{
			this.DisplayLayout = new UltraGridLayout(this);
			this.Selected = new Selected(this);
			this.ActiveColScrollRegion = new ColScrollRegion(this);
			this.SetStyle(ControlStyles.Selectable, true);
		}

		public event InitializeRowEventHandler InitializeRow;
		public event InitializeLayoutEventHandler InitializeLayout;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event CellEventHandler AfterCellUpdate;
		public event BeforeCellUpdateEventHandler BeforeCellUpdate;
		public event CellDataErrorEventHandler CellDataError;
		public event EventHandler AfterRowActivate;
		public event CancelableRowEventHandler BeforeRowActivate;
		public event EventHandler AfterCellActivate;
		public event CancelableCellEventHandler BeforeCellActivate;
		public event CancelEventHandler BeforeEnterEditMode;
		public event EventHandler AfterEnterEditMode;
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;
		public event EventHandler AfterExitEditMode;
		public event CancelableRowEventHandler BeforeRowUpdate;
		public event RowEventHandler AfterRowUpdate;
		public event RowEventHandler AfterRowInsert;
		public event RowEventHandler AfterRowCancelUpdate;
		/// <summary>After a delete, make the currency manager's position follow the grid's active row.</summary>
		public bool SyncWithCurrencyManagerAfterRowDeletion { get; set; }
		internal void RaiseAfterRowCancelUpdate(UltraGridRow row) { this.AfterRowCancelUpdate?.Invoke(this, new RowEventArgs(row)); }
		public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
		public event EventHandler AfterRowsDeleted;
		public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
		public event BandEventHandler AfterSortChange;

		public UltraGridLayout DisplayLayout { get; }
		public Selected Selected { get; }
		public ColScrollRegion ActiveColScrollRegion { get; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public UpdateMode UpdateMode { get; set; } = UpdateMode.OnRowChangeOrLostFocus;
		public GridKeyActionMappings KeyActionMappings { get; } = new GridKeyActionMappings();
		public ImageList ImageList { get; set; }
		internal UltraGridCell EditCell { get; private set; }

		internal UltraGridUIElement GridElement { get { return this.gridElement ?? (this.gridElement = new UltraGridUIElement(this) { Rect = this.ClientRectangle }); } }

		public object DataSource { get { return this.dataSource; } set { this.SetDataBinding(value, this.dataMember); } }
		public string DataMember { get { return this.dataMember; } set { this.SetDataBinding(this.dataSource, value); } }

		/// <summary>The root rows (band 0).</summary>
		public RowsCollection Rows
		{
			get
			{
				if (this.rows == null)
					this.rows = new RowsCollection(this.DisplayLayout.Bands[0], null, null);
				return this.rows;
			}
		}

		public void SetDataBinding(object dataSource, string dataMember) { this.SetDataBinding(dataSource, dataMember, false, false); }
		public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns) { this.SetDataBinding(dataSource, dataMember, hideNewColumns, false); }

		/// <summary>Binds to a list: band 0 gets a column per item property, list-valued properties become child bands, and each item a row.</summary>
		public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns, bool hideNewBands)
		{
			if (this.boundList != null) this.boundList.ListChanged -= this.OnListChanged;
			this.ClearActiveAndSelection();
			this.dataSource = dataSource;
			this.dataMember = dataMember;
			IList list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
			UltraGridBand band0 = this.DisplayLayout.Bands[0];
			string listName = dataSource == null ? null : ListBindingHelper.GetListName(dataSource, null);
			if (!string.IsNullOrEmpty(listName)) band0.Key = listName;
			foreach (UltraGridBand band in this.DisplayLayout.Bands.ToArray()) band.Columns.RemoveBound();
			foreach (UltraGridBand band in this.DisplayLayout.Bands.ToArray()) if (band != band0) this.DisplayLayout.Bands.Remove(band);
			if (list != null)
				this.BuildBand(band0, list, new PropertyDescriptor[0], hideNewColumns, hideNewBands);
			this.InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(this.DisplayLayout));
			this.rows = new RowsCollection(band0, null, list);
			this.boundList = list as IBindingList;
			if (this.boundList != null) this.boundList.ListChanged += this.OnListChanged;
			this.rows.Load(true);
			this.DisplayLayout.DirtyElements();
			this.OnDataBound();
		}

		/// <summary>Adds a column per item property of the list reached through <paramref name="accessors"/>, and a child band per list-valued property.</summary>
		private void BuildBand(UltraGridBand band, IList rootList, PropertyDescriptor[] accessors, bool hideNewColumns, bool hideNewBands)
		{
			foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(rootList, accessors))
			{
				bool isList = typeof(IList).IsAssignableFrom(property.PropertyType) && !property.PropertyType.IsArray && property.PropertyType != typeof(string);
				if (isList && accessors.Length < this.DisplayLayout.MaxBandDepth - 1 && this.DisplayLayout.ViewStyle == ViewStyle.MultiBand)
				{
					UltraGridBand child = this.DisplayLayout.Bands.Add(property.Name, band);
					child.ParentProperty = property;
					child.Hidden = hideNewBands;
					this.BuildBand(child, rootList, accessors.Concat(new[] { property }).ToArray(), hideNewColumns, hideNewBands);
				}
				else if (!isList)
				{
					UltraGridColumn column = band.Columns.AddBound(property);
					if (hideNewColumns) column.Hidden = true;
				}
			}
		}

		public void DataBind() { this.SetDataBinding(this.dataSource, this.dataMember); }

		protected virtual void OnDataBound() { }

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			RowsCollection root = this.Rows;
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					if (e.NewIndex >= 0 && e.NewIndex < root.List.Count)
					{
						object item = root.List[e.NewIndex];
						if (root.All.Any(r => ReferenceEquals(r.ListObject, item))) break;
						UltraGridRow row = new UltraGridRow(root, item);
						root.InsertRow(e.NewIndex, row);
						this.RaiseInitializeRow(row, false);
						this.SortRows(root);
						this.AfterRowInsert?.Invoke(this, new RowEventArgs(row));
					}
					break;
				case ListChangedType.ItemDeleted:
					foreach (UltraGridRow row in root.ToArray())
						if (!root.List.Contains(row.ListObject)) this.DetachRow(row);
					break;
				case ListChangedType.ItemChanged:
					if (e.NewIndex >= 0 && e.NewIndex < root.List.Count)
					{
						UltraGridRow row = root.GetRowWithListIndex(e.NewIndex);
						if (row != null) this.RaiseInitializeRow(row, true);
					}
					break;
				case ListChangedType.Reset:
				case ListChangedType.ItemMoved:
					this.ClearActiveAndSelection();
					root.Load(true);
					break;
				case ListChangedType.PropertyDescriptorAdded:
				case ListChangedType.PropertyDescriptorDeleted:
				case ListChangedType.PropertyDescriptorChanged:
					this.DataBind();
					return;
			}
			this.DisplayLayout.DirtyElements();
		}

		private void ClearActiveAndSelection()
		{
			this.EditCell = null;
			this.activeCell = null;
			this.activeRow = null;
			this.Selected.Rows.ClearSilently();
			this.Selected.Cells.ClearSilently();
		}

		private void DetachRow(UltraGridRow row)
		{
			if (this.activeCell != null && this.activeCell.Row == row) { this.EditCell = null; this.activeCell = null; }
			if (this.activeRow == row) this.activeRow = null;
			if (row.Selected) this.Selected.Rows.Remove(row);
			row.ParentCollection.RemoveRow(row);
		}

		internal void RaiseInitializeRow(UltraGridRow row, bool reInitialize)
		{
			if (!this.initializing.Add(row)) return;
			try { this.InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, reInitialize)); }
			finally { this.initializing.Remove(row); }
		}

		/// <summary>The row with the focus; a change raises BeforeRowActivate (cancelable) and AfterRowActivate.</summary>
		public UltraGridRow ActiveRow
		{
			get { return this.activeRow; }
			set
			{
				if (this.activeRow == value) return;
				if (this.activeCell != null && this.activeCell.Row != value && !this.ExitEditMode(false)) return;
				if (value != null)
				{
					CancelableRowEventArgs args = new CancelableRowEventArgs(value);
					this.BeforeRowActivate?.Invoke(this, args);
					if (args.Cancel) return;
				}
				UltraGridRow old = this.activeRow;
				if (old != null && (this.UpdateMode == UpdateMode.OnRowChange || this.UpdateMode == UpdateMode.OnRowChangeOrLostFocus))
					this.RaiseRowUpdate(old);
				this.activeRow = value;
				if (this.activeCell != null && this.activeCell.Row != value) this.activeCell = null;
				this.DisplayLayout.DirtyElements();
				if (value != null) this.AfterRowActivate?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>The cell with the focus; setting it also activates its row.</summary>
		public UltraGridCell ActiveCell
		{
			get { return this.activeCell; }
			set
			{
				if (this.activeCell == value) return;
				if (this.activeCell != null && !this.ExitEditMode(false)) return;
				if (value != null)
				{
					CancelableCellEventArgs args = new CancelableCellEventArgs(value);
					this.BeforeCellActivate?.Invoke(this, args);
					if (args.Cancel) return;
					this.ActiveRow = value.Row;
					if (this.activeRow != value.Row) return;
				}
				this.activeCell = value;
				this.DisplayLayout.DirtyElements();
				if (value != null) this.AfterCellActivate?.Invoke(this, EventArgs.Empty);
			}
		}

		internal bool RaiseBeforeCellUpdate(UltraGridCell cell, object newValue)
		{
			BeforeCellUpdateEventArgs args = new BeforeCellUpdateEventArgs(cell, newValue);
			this.BeforeCellUpdate?.Invoke(this, args);
			return !args.Cancel;
		}

		internal void RaiseAfterCellUpdate(UltraGridCell cell)
		{
			this.AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
			if (!cell.Column.IsBound || !(this.boundList != null && cell.Row.ParentCollection == this.rows))
				this.RaiseInitializeRow(cell.Row, true);
			if (cell.Band.SortedColumns.Contains(cell.Column)) this.Sort(cell.Band);
		}

		/// <summary>Reports a value the cell could not take: raises CellDataError, and restores the old value if asked.</summary>
		internal void RaiseCellDataError(UltraGridCell cell, Exception error)
		{
			CellDataErrorEventArgs args = new CellDataErrorEventArgs(cell, error);
			this.CellDataError?.Invoke(this, args);
			if (args.RestoreOriginalValue && cell.IsInEditMode) cell.Value = cell.OriginalValue;
			if (args.RaiseErrorEvent) this.OnError(new ErrorEventArgs(error, ErrorType.Data, new DataErrorInfo(cell, error)));
			if (!args.StayInEditMode) this.ExitEditMode(true);
		}

		public event ErrorEventHandler Error;
		protected virtual void OnError(Exception error) { this.OnError(new ErrorEventArgs(error, ErrorType.Generic, null)); }
		protected virtual void OnError(ErrorEventArgs e) { this.Error?.Invoke(this, e); }

		internal bool RaiseRowUpdate(UltraGridRow row)
		{
			CancelableRowEventArgs args = new CancelableRowEventArgs(row);
			this.BeforeRowUpdate?.Invoke(this, args);
			if (args.Cancel) return false;
			(row.ListObject as IEditableObject)?.EndEdit();
			this.AfterRowUpdate?.Invoke(this, new RowEventArgs(row));
			return true;
		}

		internal void RaiseAfterSelectChange(Type type)
		{
			this.DisplayLayout.DirtyElements();
			this.AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(type));
		}

		/// <summary>Deletes the selected rows (or the active row when none is selected).</summary>
		public bool DeleteSelectedRows() { return this.DeleteSelectedRows(true); }

		public bool DeleteSelectedRows(bool displayPrompt)
		{
			UltraGridRow[] rows = this.Selected.Rows.Count > 0 ? this.Selected.Rows.All : (this.activeRow != null ? new[] { this.activeRow } : new UltraGridRow[0]);
			return rows.Length > 0 && this.DeleteRows(rows, displayPrompt);
		}

		internal bool DeleteRows(UltraGridRow[] rows, bool displayPrompt)
		{
			BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs(rows, displayPrompt);
			this.BeforeRowsDeleted?.Invoke(this, args);
			if (args.Cancel) return false;
			if (args.DisplayPromptMsg && MessageBox.Show(this, "Delete " + rows.Length + " row(s)?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return false;
			foreach (UltraGridRow row in rows)
			{
				IList list = row.ParentCollection.List;
				this.DetachRow(row);
				if (list != null && list.Contains(row.ListObject)) list.Remove(row.ListObject);
			}
			this.DisplayLayout.DirtyElements();
			this.AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
			return true;
		}

		internal void OnColumnAdded(UltraGridColumn column)
		{
			if (column.Band == this.Rows.Band)
				foreach (UltraGridRow row in this.Rows) this.RaiseInitializeRow(row, true);
		}

		internal virtual void OnColumnMoved(ColumnHeader header) { this.DisplayLayout.DirtyElements(); }

		internal void OnFilterChanged(ColumnFilter filter)
		{
			if (this.activeRow != null && this.activeRow.IsFilteredOut) this.ActiveRow = null;
			this.DisplayLayout.DirtyElements();
			this.AfterRowFilterChanged?.Invoke(this, new AfterRowFilterChangedEventArgs(filter));
		}

		/// <summary>Orders the rows of <paramref name="band"/> by its sorted columns.</summary>
		internal void Sort(UltraGridBand band)
		{
			foreach (RowsCollection rows in this.RowCollectionsOf(band).ToList())
				this.SortRows(rows);
			this.DisplayLayout.DirtyElements();
			this.AfterSortChange?.Invoke(this, new BandEventArgs(band));
		}

		private IEnumerable<RowsCollection> RowCollectionsOf(UltraGridBand band)
		{
			if (this.Rows.Band == band) yield return this.Rows;
			foreach (UltraGridRow row in this.Rows.AllRowsDeep())
				foreach (RowsCollection child in row.LoadedChildRows)
					if (child.Band == band) yield return child;
		}

		internal void SortRows(RowsCollection rows)
		{
			List<UltraGridColumn> columns = rows.Band.SortedColumns.ToList();
			if (columns.Count == 0) return;
			List<UltraGridRow> list = rows.ToList();
			Comparison<UltraGridRow> compare = (a, b) =>
			{
				foreach (UltraGridColumn column in columns)
				{
					object va = a.GetCellValue(column), vb = b.GetCellValue(column);
					bool na = va == null || va is DBNull, nb = vb == null || vb is DBNull;
					int c = na || nb ? (na == nb ? 0 : (na ? -1 : 1)) : FilterCondition.Compare(va, vb);
					if (column.SortIndicator == SortIndicator.Descending) c = -c;
					if (c != 0) return c;
				}
				return list.IndexOf(a).CompareTo(list.IndexOf(b));
			};
			List<UltraGridRow> sorted = new List<UltraGridRow>(list);
			sorted.Sort(compare);
			rows.Reorder(sorted);
		}

		public bool PerformAction(UltraGridAction action) { return this.PerformAction(action, false, false); }

		/// <summary>Ends editing and writes the active row to its data source.</summary>
		public void UpdateData()
		{
			if (this.ExitEditMode(false))
				this.activeRow?.Update();
		}

		/// <summary>Carries out a keyboard action on the active cell or row.</summary>
		public bool PerformAction(UltraGridAction action, bool shiftKeyDown, bool ctlKeyDown)
		{
			UltraGridCell cell = this.activeCell;
			UltraGridRow row = this.activeRow;
			List<UltraGridRow> visible = this.Rows.Where(r => !r.Hidden && !r.IsFilteredOut).ToList();
			int rowIndex = row == null ? -1 : visible.IndexOf(row);
			switch (action)
			{
				case UltraGridAction.EnterEditMode:
				case UltraGridAction.EnterEditModeAndDropdown:
					return this.EnterEditMode();
				case UltraGridAction.ExitEditMode: return this.ExitEditMode(false);
				case UltraGridAction.UndoCell:
					if (cell == null || !cell.IsInEditMode) return false;
					cell.Value = cell.OriginalValue;
					return true;
				case UltraGridAction.CommitRow: return row != null && row.Update();
				case UltraGridAction.DeleteRows: return this.DeleteSelectedRows();
				case UltraGridAction.ToggleCheckbox:
					if (cell == null || !(cell.Value is bool b)) return false;
					cell.Value = !b;
					return true;
				case UltraGridAction.ToggleRowSel:
					if (row == null) return false;
					row.Selected = !row.Selected;
					return true;
				case UltraGridAction.ToggleCellSel:
					if (cell == null) return false;
					cell.Selected = !cell.Selected;
					return true;
				case UltraGridAction.DeactivateCell: this.ActiveCell = null; return true;
				case UltraGridAction.NextRow:
				case UltraGridAction.BelowCell:
					return this.MoveToRow(rowIndex + 1 < visible.Count ? visible[rowIndex + 1] : null, cell?.Column);
				case UltraGridAction.PrevRow:
				case UltraGridAction.AboveCell:
					return this.MoveToRow(rowIndex > 0 ? visible[rowIndex - 1] : null, cell?.Column);
				case UltraGridAction.FirstRowInGrid: return this.MoveToRow(visible.FirstOrDefault(), cell?.Column);
				case UltraGridAction.LastRowInGrid: return this.MoveToRow(visible.LastOrDefault(), cell?.Column);
				case UltraGridAction.NextCell:
				case UltraGridAction.NextCellByTab:
				case UltraGridAction.PrevCell:
				case UltraGridAction.PrevCellByTab:
				case UltraGridAction.FirstCellInRow:
				case UltraGridAction.LastCellInRow:
					return this.MoveCell(action, visible, rowIndex);
				case UltraGridAction.ActivateCell:
					if (row == null) return false;
					this.ActiveCell = row.Cells.FirstOrDefault(c => !c.Column.Hidden);
					return this.activeCell != null;
			}
			return false;
		}

		private bool MoveToRow(UltraGridRow target, UltraGridColumn column)
		{
			if (target == null) return false;
			if (column != null) this.ActiveCell = target.Cells[column];
			else this.ActiveRow = target;
			return this.activeRow == target;
		}

		private bool MoveCell(UltraGridAction action, List<UltraGridRow> visible, int rowIndex)
		{
			UltraGridRow row = this.activeRow;
			if (row == null) return false;
			List<UltraGridColumn> columns = row.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			if (columns.Count == 0) return false;
			int col = this.activeCell == null ? -1 : columns.IndexOf(this.activeCell.Column);
			switch (action)
			{
				case UltraGridAction.FirstCellInRow: col = 0; break;
				case UltraGridAction.LastCellInRow: col = columns.Count - 1; break;
				case UltraGridAction.PrevCell:
				case UltraGridAction.PrevCellByTab:
					col--;
					if (col < 0)
					{
						if (action == UltraGridAction.PrevCell || rowIndex <= 0) return false;
						row = visible[rowIndex - 1];
						col = columns.Count - 1;
					}
					break;
				default:
					col++;
					if (col >= columns.Count)
					{
						if (action == UltraGridAction.NextCell || rowIndex + 1 >= visible.Count) return false;
						row = visible[rowIndex + 1];
						col = 0;
					}
					break;
			}
			this.ActiveCell = row.Cells[columns[col]];
			return this.activeCell != null && this.activeCell.Column == columns[col];
		}

		/// <summary>Puts the active cell into edit mode if it and its row allow editing.</summary>
		public bool EnterEditMode()
		{
			UltraGridCell cell = this.activeCell;
			if (cell == null || cell.IsInEditMode) return cell != null;
			if (cell.Activation != Activation.AllowEdit || cell.Row.Activation != Activation.AllowEdit) return false;
			if (cell.Band.Resolve(o => o.AllowUpdate, DefaultableBoolean.Default) == DefaultableBoolean.False) return false;
			CancelEventArgs args = new CancelEventArgs();
			this.BeforeEnterEditMode?.Invoke(this, args);
			if (args.Cancel) return false;
			cell.BeginEdit();
			this.EditCell = cell;
			cell.EditorResolved.IsInEditMode = true;
			cell.EditorResolved.CurrentEditText = cell.Text;
			this.AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
			return true;
		}

		/// <summary>Leaves edit mode unless BeforeExitEditMode cancels and the exit is not forced.</summary>
		public bool ExitEditMode(bool force)
		{
			UltraGridCell cell = this.EditCell;
			if (cell == null) return true;
			BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(force, true);
			this.BeforeExitEditMode?.Invoke(this, args);
			if (args.Cancel && !force) return false;
			if (!args.ApplyChanges) cell.Value = cell.OriginalValue;
			cell.EditorResolved.IsInEditMode = false;
			this.EditCell = null;
			this.AfterExitEditMode?.Invoke(this, EventArgs.Empty);
			if (this.UpdateMode == UpdateMode.OnCellChange || this.UpdateMode == UpdateMode.OnCellChangeOrLostFocus)
				this.RaiseRowUpdate(cell.Row);
			return true;
		}

		/// <summary>Sets the value of the cell being edited as typed by the user; raises CellChange, or CellDataError when the text does not fit.</summary>
		public void SetEditText(string text)
		{
			UltraGridCell cell = this.EditCell;
			if (cell == null) throw new InvalidOperationException("No cell is in edit mode.");
			cell.EditorResolved.CurrentEditText = text;
			Type type = System.Nullable.GetUnderlyingType(cell.Column.DataType) ?? cell.Column.DataType;
			object value = text;
			if (type != typeof(string) && type != typeof(object))
			{
				try { value = string.IsNullOrEmpty(text) ? null : Convert.ChangeType(text, type, CultureInfo.CurrentCulture); }
				catch (FormatException ex) { this.RaiseCellDataError(cell, ex); return; }
				catch (InvalidCastException ex) { this.RaiseCellDataError(cell, ex); return; }
			}
			cell.Value = value;
			this.OnCellChange(cell);
		}

		protected virtual void OnCellChange(UltraGridCell cell) { }

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			this.GridElement.Rect = this.ClientRectangle;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// In this stub, the grid's elements are drawn only when a DrawFilter is set, and then
			// only through that filter. The real grid paints its headers, rows and cells on every
			// paint.
			if (this.DrawFilter != null) this.GridElement.DrawWithFilter(this.DrawFilter, e.Graphics, e.ClipRectangle);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.Tab: return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			SpecialKeys keys = (e.Shift ? SpecialKeys.Shift : 0) | (e.Control ? SpecialKeys.Ctrl : 0) | (e.Alt ? SpecialKeys.Alt : 0);
			if (this.KeyActionMappings.PerformMatching(e.KeyCode, (long)this.CurrentState, keys, a => this.PerformAction((UltraGridAction)a, e.Shift, e.Control)))
				e.Handled = true;
		}

		public UltraGridState CurrentState
		{
			get
			{
				// Only the Row, Cell, HasEdit, InEdit and IsCheckbox flags are ever set here.
				// IsDroppedDown, CellFirst, CellLast, RowFirst, RowLast, GroupByRow and AddRow
				// stay clear, so a mapping that requires them never fires. The real grid sets
				// those flags from its state.
				UltraGridState state = 0;
				if (this.activeRow != null) state |= UltraGridState.Row;
				if (this.activeCell != null)
				{
					state |= UltraGridState.Cell | UltraGridState.HasEdit;
					if (this.activeCell.IsInEditMode) state |= UltraGridState.InEdit;
					if (this.activeCell.Column.DataType == typeof(bool)) state |= UltraGridState.IsCheckbox;
				}
				return state;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!this.Focused) this.Focus();
			UIElement element = this.GridElement.ElementFromPoint(e.Location);
			if (element?.GetContext(typeof(UltraGridCell)) is UltraGridCell cell)
			{
				this.ActiveCell = cell;
				if (e.Button != MouseButtons.Left) return;
				CellClickAction click = cell.Band.Resolve(o => o.CellClickAction, CellClickAction.Default);
				if (cell.Column.CellClickAction != CellClickAction.Default) click = cell.Column.CellClickAction;
				if (click == CellClickAction.RowSelect || click == CellClickAction.Default)
				{
					if ((Control.ModifierKeys & Keys.Control) == 0) this.Selected.Rows.ClearSilently();
					this.Selected.Rows.Add(cell.Row);
				}
				else if (click == CellClickAction.CellSelect) this.Selected.Cells.Add(cell);
				else this.EnterEditMode();
			}
			else if (element?.GetContext(typeof(UltraGridRow)) is UltraGridRow row)
				this.ActiveRow = row;
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			UIElement element = this.GridElement.ElementFromPoint(e.Location);
			if (element?.GetContext(typeof(UltraGridCell)) is UltraGridCell cell) this.OnDoubleClickCell(cell);
			else if (element?.GetContext(typeof(UltraGridRow)) is UltraGridRow row) this.OnDoubleClickRow(row);
		}

		protected virtual void OnDoubleClickCell(UltraGridCell cell) { }
		protected virtual void OnDoubleClickRow(UltraGridRow row) { }
	}

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { this.Layout = layout; }
		public UltraGridLayout Layout { get; }
	}

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

	public enum ErrorType { Generic, Data }

	/// <summary>The cell and the error of a data error.</summary>
	public class DataErrorInfo
	{
		public DataErrorInfo(UltraGridCell cell, Exception exception) { this.Cell = cell; this.Exception = exception; }
		public UltraGridCell Cell { get; }
		public UltraGridRow Row { get { return this.Cell?.Row; } }
		public Exception Exception { get; }
	}

	public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

	/// <summary>An error of the grid; <see cref="ErrorText"/> is the message shown, which a handler may change.</summary>
	public class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs(Exception error, ErrorType errorType, DataErrorInfo dataErrorInfo)
		{
			this.Error = error;
			this.ErrorType = errorType;
			this.DataErrorInfo = dataErrorInfo;
			this.ErrorText = error?.Message;
		}

		public Exception Error { get; }
		public ErrorType ErrorType { get; }
		public DataErrorInfo DataErrorInfo { get; }
		public string ErrorText { get; set; }
		public bool Cancel { get; set; }
	}

	/// <summary>Grid of the rows of a list and its child lists.</summary>
	public class UltraGrid : UltraGridBase
	{
		private UltraGridRow templateAddRow;

		public UltraGrid() { }

		public event CellEventHandler CellChange;
		public event CellEventHandler ClickCellButton;
		public event CellEventHandler AfterCellListCloseUp;
		public event DoubleClickCellEventHandler DoubleClickCell;
		public event DoubleClickRowEventHandler DoubleClickRow;
		public event AfterColPosChangedEventHandler AfterColPosChanged;
		public event BeforeRowFilterDropDownPopulateEventHandler BeforeRowFilterDropDownPopulate;
		public event InitializeTemplateAddRowEventHandler InitializeTemplateAddRow;

		protected override void OnCellChange(UltraGridCell cell) { this.CellChange?.Invoke(this, new CellEventArgs(cell)); }
		protected override void OnDoubleClickCell(UltraGridCell cell) { this.DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(cell)); }
		protected override void OnDoubleClickRow(UltraGridRow row) { this.DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(row)); }

		/// <summary>Clicks the button of <paramref name="cell"/> (edit-button and button columns).</summary>
		public void PerformCellButtonClick(UltraGridCell cell) { this.ClickCellButton?.Invoke(this, new CellEventArgs(cell)); }

		/// <summary>Closes the drop-down list of the cell being edited.</summary>
		public void PerformCellListCloseUp(UltraGridCell cell) { this.AfterCellListCloseUp?.Invoke(this, new CellEventArgs(cell)); }

		internal override void OnColumnMoved(ColumnHeader header)
		{
			base.OnColumnMoved(header);
			this.AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs(new[] { header }));
		}

		/// <summary>The values offered in the filter drop-down of <paramref name="column"/>; BeforeRowFilterDropDownPopulate can change them.</summary>
		public ValueList GetRowFilterDropDownItems(UltraGridColumn column)
		{
			ValueList list = new ValueList();
			// The list holds only the distinct non-blank values of the root rows, whatever band
			// the column is in. The real grid's filter drop-down also offers special entries such
			// as (All), (Blanks) and (Custom).
			foreach (object value in this.Rows.Select(r => r.GetCellValue(column)).Where(v => v != null && !(v is DBNull)).Distinct())
				list.ValueListItems.Add(value, Convert.ToString(value, CultureInfo.CurrentCulture));
			this.BeforeRowFilterDropDownPopulate?.Invoke(this, new BeforeRowFilterDropDownPopulateEventArgs(column, this.Rows, list));
			return list;
		}

		/// <summary>The add row of band 0 when AllowAddNew asks for a template row.</summary>
		public UltraGridRow TemplateAddRow
		{
			get
			{
				AllowAddNew allow = this.DisplayLayout.Override.AllowAddNew;
				// Only the layout-level Override is read here, so a band-level AllowAddNew has no
				// effect on the template row. The real grid resolves AllowAddNew through the
				// band's Override as well.
				if (allow != AllowAddNew.TemplateOnBottom && allow != AllowAddNew.TemplateOnTop && allow != AllowAddNew.TemplateOnTopWithTabRepeat) return null;
				if (this.templateAddRow == null || this.templateAddRow.ParentCollection != this.Rows)
				{
					this.templateAddRow = new UltraGridRow(this.Rows, null) { IsAddRow = true, IsTemplateAddRow = true };
					this.Rows.TemplateAddRow = this.templateAddRow;
					this.InitializeTemplateAddRow?.Invoke(this, new InitializeTemplateAddRowEventArgs(this.templateAddRow));
				}
				return this.templateAddRow;
			}
		}

		protected override void OnDataBound() { this.templateAddRow = null; }

		/// <summary>Shows the rows in a print preview of the grid's text.</summary>
		public void PrintPreview()
		{
			// This stub prints only the root rows as plain text: the captions of the visible
			// columns, then one tab-joined line of cell texts per row, with as many rows per page
			// as fit. The real grid prints a rendered image of the grid, with its appearances,
			// bands and child rows.
			using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
			using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document })
			{
				int next = 0;
				document.PrintPage += (s, e) =>
				{
					float y = e.MarginBounds.Top;
					List<UltraGridColumn> columns = this.Rows.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
					e.Graphics.DrawString(string.Join("\t", columns.Select(c => c.Header.Caption ?? c.Key)), this.Font, Brushes.Black, e.MarginBounds.Left, y);
					y += this.Font.GetHeight(e.Graphics);
					for (; next < this.Rows.Count && y < e.MarginBounds.Bottom; next++, y += this.Font.GetHeight(e.Graphics))
						e.Graphics.DrawString(string.Join("\t", columns.Select(c => this.Rows[next].Cells[c].Text)), this.Font, Brushes.Black, e.MarginBounds.Left, y);
					e.HasMorePages = next < this.Rows.Count;
				};
				dialog.ShowDialog(this.FindForm());
			}
		}
	}

	/// <summary>Drop-down grid: the selected row gives Value (ValueMember) and Text (DisplayMember).</summary>
	public class UltraCombo : UltraGridBase, IValueList
	{
		private UltraGridRow selectedRow;
		private object value;

		public UltraCombo() { }

		public event RowSelectedEventHandler RowSelected;
		public event EventHandler ValueChanged;
		public event CancelEventHandler BeforeDropDown;
		public event EventHandler AfterDropDown;
		public event EventHandler AfterCloseUp;

		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public UltraComboStyle DropDownStyle { get; set; }
		public AutoCompleteMode AutoCompleteMode { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public int DropDownWidth { get; set; }
		public int MaxDropDownItems { get; set; } = 8;
		public bool IsDroppedDown { get; private set; }
		public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();
		/// <summary>Space between the text and the edge of the combo's edit portion.</summary>
		public new Size Padding { get; set; }

		public UltraGridRow SelectedRow
		{
			get { return this.selectedRow; }
			set
			{
				if (this.selectedRow == value) return;
				this.selectedRow = value;
				this.ActiveRow = value;
				base.Text = value == null ? string.Empty : this.TextOf(value);
				this.SetValue(value == null ? null : this.ValueOf(value));
				this.RowSelected?.Invoke(this, new RowSelectedEventArgs(this, value));
			}
		}

		/// <summary>The ValueMember value of the selected row; setting it selects the matching row.</summary>
		public object Value
		{
			get { return this.value; }
			set
			{
				UltraGridRow row = this.Rows.FirstOrDefault(r => Equals(this.ValueOf(r), value));
				if (row != null) { this.SelectedRow = row; return; }
				this.selectedRow = null;
				base.Text = value?.ToString() ?? string.Empty;
				this.SetValue(value);
			}
		}

		private void SetValue(object newValue)
		{
			if (Equals(this.value, newValue)) return;
			this.value = newValue;
			this.ValueChanged?.Invoke(this, EventArgs.Empty);
		}

		private object ValueOf(UltraGridRow row) { return string.IsNullOrEmpty(this.ValueMember) ? row.ListObject : row.GetCellValue(this.ValueMember); }
		private string TextOf(UltraGridRow row) { return string.IsNullOrEmpty(this.DisplayMember) ? Convert.ToString(row.ListObject, CultureInfo.CurrentCulture) : row.Cells[this.DisplayMember].Text; }

		public bool DroppedDown
		{
			get { return this.IsDroppedDown; }
			set
			{
				// This stub only flips IsDroppedDown and raises the events; no list window opens.
				// The real combo shows its drop-down grid of rows under the edit portion.
				if (this.IsDroppedDown == value) return;
				if (value)
				{
					CancelEventArgs args = new CancelEventArgs();
					this.BeforeDropDown?.Invoke(this, args);
					if (args.Cancel) return;
				}
				this.IsDroppedDown = value;
				(value ? this.AfterDropDown : this.AfterCloseUp)?.Invoke(this, EventArgs.Empty);
			}
		}

		public void ToggleDropdown() { this.DroppedDown = !this.DroppedDown; }

		protected override void OnDataBound()
		{
			object current = this.value;
			this.selectedRow = null;
			if (current != null) this.Value = current;
		}

		string IValueList.GetText(object dataValue, ref int index)
		{
			for (int i = 0; i < this.Rows.Count; i++)
				if (Equals(this.ValueOf(this.Rows[i]), dataValue)) { index = i; return this.TextOf(this.Rows[i]); }
			index = -1;
			return dataValue?.ToString();
		}

		object IValueList.GetValue(string text, ref int index)
		{
			for (int i = 0; i < this.Rows.Count; i++)
				if (string.Equals(this.TextOf(this.Rows[i]), text, StringComparison.CurrentCultureIgnoreCase)) { index = i; return this.ValueOf(this.Rows[i]); }
			index = -1;
			return null;
		}

		// Drop-down side of IValueList: the list is the combo's rows, the selected item its selected row.
		private IValueListOwner valueListOwner;
		void IValueList.Activate(IValueListOwner owner) { this.valueListOwner = owner; }
		bool IValueList.DropDown(Rectangle exclusionRect, int selectedIndex, string text) { this.DroppedDown = true; return this.IsDroppedDown; }

		void IValueList.CloseUp()
		{
			if (!this.IsDroppedDown) return;
			this.DroppedDown = false;
			this.valueListOwner?.OnCloseUp();
		}

		int IValueList.SelectedItemIndex
		{
			get { return this.selectedRow == null ? -1 : this.Rows.IndexOf(this.selectedRow); }
			set { this.SelectedRow = value >= 0 && value < this.Rows.Count ? this.Rows[value] : null; }
		}

		private void MoveSelection(int delta, bool absolute)
		{
			if (this.Rows.Count == 0) return;
			int index = absolute ? delta : ((IValueList)this).SelectedItemIndex + delta;
			((IValueList)this).SelectedItemIndex = Math.Max(0, Math.Min(this.Rows.Count - 1, index));
		}

		void IValueList.MoveNextItemPreviousItem(bool previous) { this.MoveSelection(previous ? -1 : 1, false); }
		void IValueList.ScrollPageUpPageDown(bool pageUp) { this.MoveSelection(pageUp ? -this.MaxDropDownItems : this.MaxDropDownItems, false); }
		void IValueList.MoveFirstItemLastItem(bool last) { this.MoveSelection(last ? this.Rows.Count - 1 : 0, true); }
	}

	public class CheckedListSettings
	{
		public string CheckStateMember { get; set; }
		public DefaultableBoolean ListSeparatorOnly { get; set; }
	}


	/// <summary>Root element of a grid: a row element per row in view with a cell element per visible column.</summary>
	public class UltraGridUIElement : ControlUIElementBase
	{
		internal UltraGridUIElement(UltraGridBase grid) : base(grid, grid) { this.Grid = grid; }

		public UltraGridBase Grid { get; }

		protected override void PositionChildElements()
		{
			// The layout here covers only the root band. It has one fixed row height of at least
			// 18 pixels, no header, row-selector or child-band elements, and only the rows that
			// fit before the bottom edge. The real grid lays out headers, child bands, group-by
			// rows and scrolled rows as well.
			this.childElementsCollection = null;
			UltraGridBase grid = this.Grid;
			Rectangle area = this.RectInsideBorders;
			RowsCollection rows = grid.Rows;
			int rowHeight = Math.Max(18, grid.Font.Height + 4);
			List<UltraGridColumn> columns = rows.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			int y = area.Top + (rows.Band.ColHeadersVisible ? rowHeight : 0);
			int x0 = area.Left - grid.ActiveColScrollRegion.Position;
			List<UltraGridRow> visible = rows.Where(r => !r.Hidden && !r.IsFilteredOut).ToList();
			bool scroll = visible.Count * rowHeight > area.Height - (y - area.Top);
			int width = area.Width - (scroll ? SystemInformation.VerticalScrollBarWidth : 0);
			foreach (UltraGridRow row in visible)
			{
				if (y >= area.Bottom) break;
				RowUIElement rowElement = new RowUIElement(this, row) { Rect = new Rectangle(area.Left, y, width, rowHeight) };
				int x = x0;
				foreach (UltraGridColumn column in columns)
				{
					rowElement.ChildElements.Add(new CellUIElement(rowElement, row.Cells[column]) { Rect = new Rectangle(x, y, column.Width, rowHeight) });
					x += column.Width;
				}
				this.ChildElements.Add(rowElement);
				y += rowHeight;
			}
			if (scroll)
				this.ChildElements.Add(new RowScrollbarUIElement(this) { Rect = new Rectangle(area.Right - SystemInformation.VerticalScrollBarWidth, area.Top, SystemInformation.VerticalScrollBarWidth, area.Height) });
		}
	}

	public class RowUIElement : UIElement
	{
		internal RowUIElement(UIElement parent, UltraGridRow row) : base(parent) { this.Row = row; this.PrimaryContext = row; }
		public UltraGridRow Row { get; }
	}

	/// <summary>Element of a cell: text cells hold an editor-with-text element, boolean cells a check box.</summary>
	public class CellUIElement : UIElement
	{
		internal CellUIElement(UIElement parent, UltraGridCell cell) : base(parent) { this.Cell = cell; this.PrimaryContext = cell; }

		public UltraGridCell Cell { get; }
		public UltraGridRow Row { get { return this.Cell.Row; } }
		public UltraGridColumn Column { get { return this.Cell.Column; } }

		protected override void PositionChildElements()
		{
			Rectangle r = this.Rect;
			if (this.Cell.Column.DataType == typeof(bool) || this.Cell.Column.DataType == typeof(bool?))
			{
				CheckEditorUIElement editor = new CheckEditorUIElement(this) { Rect = r };
				CheckEditorCheckBoxUIElement box = new CheckEditorCheckBoxUIElement(editor) { Rect = r };
				CheckIndicatorUIElement check = new CheckIndicatorUIElement(box) { CheckState = this.Cell.Value is bool b && b ? CheckState.Checked : CheckState.Unchecked };
				check.Rect = new Rectangle(r.X + (r.Width - check.CheckSize.Width) / 2, r.Y + (r.Height - check.CheckSize.Height) / 2, check.CheckSize.Width, check.CheckSize.Height);
				box.ChildElements.Add(check);
				editor.ChildElements.Add(box);
				this.ChildElements.Add(editor);
				return;
			}
			EditorWithTextUIElement text = new EditorWithTextUIElement(this) { Rect = r };
			text.ChildElements.Add(new EditorWithTextDisplayTextUIElement(text) { Rect = r, Text = this.Cell.Text });
			this.ChildElements.Add(text);
		}
	}

	public class RowScrollbarUIElement : UIElement
	{
		internal RowScrollbarUIElement(UIElement parent) : base(parent) { }
	}
}

namespace Infragistics.Win
{
	public class EditorWithTextUIElement : UIElement
	{
		public EditorWithTextUIElement(UIElement parent) : base(parent) { }
	}

	public class CheckEditorUIElement : UIElement
	{
		public CheckEditorUIElement(UIElement parent) : base(parent) { }
	}

	public class CheckEditorCheckBoxUIElement : UIElement
	{
		public CheckEditorCheckBoxUIElement(UIElement parent) : base(parent) { }
	}
}

