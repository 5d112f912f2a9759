/*
 * Wraps one docked Infragistics UltraGrid in a user control and sets it up as a read-only,
 * single-band list where a click selects the whole row. Public properties store a flag in a
 * private field and push the matching setting into the grid's layout overrides, and the private
 * key and mouse handlers read those same fields to decide when to commit edits, enter edit mode,
 * scroll or select rows. Most grid events are re-raised through this control's own events, and
 * selection changes are reported through SelectedItemChanged. The constructor must run
 * InitializeComponent before InitializeGrid, because only the first one creates the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Prime.Client.Controls {
	public class GridBase : UserControl {
		public delegate void AfterCellUpdateDelegate(object sender, CellEventArgs e);

		public delegate void CellDataErrorDelegate(object sender, CellDataErrorEventArgs e);

		public delegate void DoubleClickCellDelegate(object sender, DoubleClickCellEventArgs e);

		public delegate void DoubleClickRowDelegate(object sender, DoubleClickRowEventArgs e);

		public delegate void DragDropDelegate(object sender, DragEventArgs e);

		public delegate void DragEnterDelegate(object sender, DragEventArgs e);

		public delegate void DragOverDelegate(object sender, DragEventArgs e);

		public delegate void MouseDownDelegate(object sender, MouseEventArgs e);

		public delegate void MouseLeaveDelegate(object sender, EventArgs e);

		public delegate void MouseMoveDelegate(object sender, MouseEventArgs e);

		public delegate void MouseUpDelegate(object sender, MouseEventArgs e);

		public delegate void SelectedItemChangedDelegate(object sender, EventArgs e);

		/// <summary>
		/// These flags are the control's own copy of each setting; the event handlers read them
		/// instead of querying the grid's overrides.
		/// </summary>
		private bool allowCustomSort;
		private DefaultableBoolean allowDelete;
		private bool allowEdit;
		private bool editOnDoubleClick;
		private bool hasSubRows;
		private InvalidValueBehavior invalidValueBehavior;
		private bool selectOnRightClick;
		private IContainer components;
		private UltraGrid ultraGrid;

		public GridBase() {
			InitializeComponent();
			InitializeGrid();
		}

		public event CancelEventHandler BeforeDelete;

		public event AfterCellUpdateDelegate DelegateAfterCellUpdate;

		public event CellDataErrorDelegate DelegateCellDataError;

		public event DoubleClickCellDelegate DelegateDoubleClickCell;

		public event DragDropDelegate DelegateDragDrop;

		public event DragEnterDelegate DelegateDragEnter;

		public event DragOverDelegate DelegateDragOver;

		public event MouseDownDelegate DelegateMouseDown;

		public event MouseLeaveDelegate DelegateMouseLeave;

		public event MouseMoveDelegate DelegateMouseMove;

		public event MouseUpDelegate DelegateMouseUp;

		public event SelectedItemChangedDelegate SelectedItemChanged;

		/// <summary>
		/// Returns the bound list object behind the active row, or null when no row is active; this
		/// can differ from SelectedItem, which follows selection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object ActiveItem => ultraGrid.ActiveRow == null ? null : ultraGrid.ActiveRow.ListObject;

		/// <summary>
		/// Columns, sorting and the band-level add and delete settings all act on the first band
		/// only.
		/// </summary>
		private UltraGridBand Band => ultraGrid.DisplayLayout.Bands[0];

		private UltraGridLayout GridLayout => ultraGrid.DisplayLayout;

		private UltraGridOverride GridOverride => GridLayout.Override;

		/// <summary>
		/// The value is written to the layout-wide override and to band 0's override, and cached in
		/// allowAddNew so SetEnabled can restore it later.
		/// </summary>
		public AllowAddNew AllowAddNew {
			get { return allowAddNew; }
			set {
				if (value != allowAddNew) {
					allowAddNew = value;
					ultraGrid.DisplayLayout.Override.AllowAddNew = value;
					Band.Override.AllowAddNew = value;
				}
			}
		}

		/// <summary>
		/// Starts as No so that a grid that has just been built cannot add rows until a caller
		/// allows it.
		/// </summary>
		private AllowAddNew allowAddNew = AllowAddNew.No;

		/// <summary>
		/// When on, a header click sorts, across several columns if needed; when off, a header
		/// click selects the column.
		/// </summary>
		public bool AllowCustomSort {
			get { return allowCustomSort; }
			set {
				if (value != allowCustomSort) {
					allowCustomSort = value;
					GridOverride.HeaderClickAction = allowCustomSort ? HeaderClickAction.SortMulti : HeaderClickAction.Select;
				}
			}
		}

		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean AllowDelete {
			get { return allowDelete; }
			set {
				if (value != allowDelete) {
					allowDelete = value;
					ultraGrid.DisplayLayout.Override.AllowDelete = value;
					Band.Override.AllowDelete = value;
				}
			}
		}

		/// <summary>
		/// Besides setting AllowUpdate on the grid, this flag gates the Return, Up, Down and F2
		/// keys, typed entry into edit mode and the click-to-edit mouse handlers.
		/// </summary>
		public bool AllowEdit {
			get { return allowEdit; }
			set {
				if (value != allowEdit) {
					allowEdit = value;
					ultraGrid.DisplayLayout.Override.AllowUpdate = value ? DefaultableBoolean.True : DefaultableBoolean.False;
				}
			}
		}

		public ColumnsCollection Columns => Band.Columns;

		/// <summary>
		/// Only read by the click and double-click handlers, and both of them also require
		/// AllowEdit to be true.
		/// </summary>
		[DefaultValue(false)]
		public bool EditOnDoubleClick {
			get { return editOnDoubleClick; }
			set { editOnDoubleClick = value; }
		}

		/// <summary>
		/// Switching on leaves edit mode and marks the active row selected so the selection matches
		/// the new mode; switching off lets a click put a cell into edit mode with its text
		/// selected, and makes typing start an edit.
		/// </summary>
		public bool FullRowSelect {
			get { return fullRowSelect; }
			set {
				if (value != fullRowSelect) {
					fullRowSelect = value;
					if (fullRowSelect) {
						GridOverride.CellClickAction = CellClickAction.RowSelect;
						GridOverride.SelectTypeCell = SelectType.None;
						Grid.PerformAction(UltraGridAction.ExitEditMode);
						if (Grid.ActiveRow != null)
							Grid.ActiveRow.Selected = true;
					}
					else {
						GridOverride.CellClickAction = CellClickAction.EditAndSelectText;
						GridOverride.SelectTypeCell = SelectType.Default;
					}
				}
			}
		}

		/// <summary>
		/// Defaults to true to match the RowSelect click action that InitializeGrid applies.
		/// </summary>
		private bool fullRowSelect = true;

		public UltraGrid Grid => ultraGrid;

		public bool HandleKeys {
			get { return handleKeys; }
			set { handleKeys = value; }
		}

		private bool handleKeys = true;

		/// <summary>
		/// Consulted only when nobody handles DelegateCellDataError.
		/// </summary>
		[DefaultValue(InvalidValueBehavior.Default)]
		public InvalidValueBehavior InvalidValueBehaviour {
			get { return invalidValueBehavior; }
			set { invalidValueBehavior = value; }
		}

		public int RowCount => ultraGrid.Rows.Count;

		public bool SelectOnRightClick {
			get { return selectOnRightClick; }
			set { selectOnRightClick = value; }
		}

		/// <summary>
		/// Index of the first selected row, or -1 when no row is selected.
		/// </summary>
		public int SelectedIndex => ultraGrid.Selected.Rows.Count > 0 ? ultraGrid.Selected.Rows[0].Index : -1;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public object SelectedItem => ultraGrid.Selected.Rows.Count > 0 ? ultraGrid.Selected.Rows[0].ListObject : null;

		/// <summary>
		/// Overrides only the layout-wide settings and leaves the cached fields untouched, so
		/// SetEnabled(true) restores whatever the properties last set; editing comes back only if
		/// AllowEdit is also true.
		/// </summary>
		public void SetEnabled(bool isEnabled) {
			Grid.DisplayLayout.Override.AllowAddNew = isEnabled ? allowAddNew : AllowAddNew.No;
			Grid.DisplayLayout.Override.AllowDelete = isEnabled ? allowDelete : DefaultableBoolean.False;
			Grid.DisplayLayout.Override.AllowUpdate = isEnabled && allowEdit ? DefaultableBoolean.True : DefaultableBoolean.False;
		}

		/// <summary>
		/// Each overload calls the shorter one and then sets more width limits on the column it
		/// returns.
		/// </summary>
		public UltraGridColumn AddColumn(string key, string caption, Type type, bool hidden, int width, int minWidth, int maxWidth) {
			var result = AddColumn(key, caption, type, hidden, width);
			result.MinWidth = minWidth;
			result.MaxWidth = maxWidth;
			return result;
		}

		public UltraGridColumn AddColumn(string key, string caption, Type type, bool hidden, int width) {
			var result = AddColumn(key, caption, type, hidden);
			result.Width = width;
			return result;
		}

		/// <summary>
		/// Adds the column to band 0 and, based on its type, sets up how values are shown and
		/// typed.
		/// </summary>
		public UltraGridColumn AddColumn(string key, string caption, Type type, bool hidden) {
			var result = ultraGrid.DisplayLayout.Bands[0].Columns.Add(key, caption);
			result.DataType = type;
			result.Hidden = hidden;
			// Decimal columns show "N" formatting, right-aligned, and accept non-negative numbers
			// through an input mask with a blank prompt character.
			if (type == typeof(decimal)) {
				result.Format = "N";
				result.CellAppearance.TextHAlign = HAlign.Right;
				result.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleNonNegative;
				result.MaskInput = "{double:6.2}";
				result.PromptChar = ' ';
			}
			if (type == typeof(DateTime)) {
				result.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			}
			// Renumbers the header positions in collection order, so the new column is shown last;
			// with three columns they get 0, 1 and 2.
			int position = 0;
			foreach (var column in ultraGrid.DisplayLayout.Bands[0].Columns) {
				column.Header.VisiblePosition = position;
				position++;
			}
			return result;
		}

		/// <summary>
		/// Setting MinWidth and MaxWidth to the same value as Width, along with LockedWidth, keeps
		/// the user from resizing the column.
		/// </summary>
		public UltraGridColumn AddColumnNonSizable(string key, string caption, Type type, bool hidden, int fixedWidth) {
			var result = AddColumn(key, caption, type, hidden);
			result.LockedWidth = true;
			result.Width = fixedWidth;
			result.MinWidth = fixedWidth;
			result.MaxWidth = fixedWidth;
			return result;
		}

		/// <summary>
		/// Returns the index that SortedColumns.Add gives back; the groupBy flag asks for grouping
		/// on the column as well as sorting.
		/// </summary>
		public int AddSortedColumn(string columnKey, bool descending, bool groupBy) => Band.SortedColumns.Add(columnKey, descending, groupBy);

		/// <summary>
		/// Clears the active cell before the active row, then raises SelectedItemChanged even when
		/// nothing was selected.
		/// </summary>
		public void DeselectRow() {
			if (ultraGrid.ActiveCell != null) {
				ultraGrid.ActiveCell.Selected = false;
				ultraGrid.ActiveCell = null;
			}
			if (ultraGrid.ActiveRow != null) {
				ultraGrid.ActiveRow.Selected = false;
				ultraGrid.ActiveRow = null;
			}
			RaiseSelectedItemChanged();
		}

		public void PerformAutoResize() => Band.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);

		public void Print() => ultraGrid.PrintPreview();

		public void SelectRow(int index) => SelectRow(index, true);

		/// <summary>
		/// An index at or past the row count is ignored without any change or event.
		/// </summary>
		public void SelectRow(int index, bool activate) {
			if (ultraGrid.Rows.Count > index)
				SelectRow(ultraGrid.Rows[index], activate);
		}

		public void SelectRow(UltraGridRow row) => SelectRow(row, true);

		/// <summary>
		/// Selecting a row does not make it active unless activate is true; SelectedItemChanged is
		/// raised either way.
		/// </summary>
		public void SelectRow(UltraGridRow row, bool activate) {
			row.Selected = true;
			if (activate)
				ultraGrid.ActiveRow = row;
			RaiseSelectedItemChanged();
		}

		#region Set Datasources
		public virtual void SetDataSource(object dataSource) => SetDataSource(dataSource, false);

		/// <summary>
		/// Clears the current selection first so no row from the old source stays active.
		/// BeginUpdate and EndUpdate wrap the rebinding, and the two true arguments to
		/// SetDataBinding hide the columns and bands that the grid builds from the new source.
		/// </summary>
		public void SetDataSource(object dataSource, bool performAutoResize) {
			DeselectRow();
			ultraGrid.BeginUpdate();
			try {
				ultraGrid.SetDataBinding(dataSource, null, true, true);
				if (performAutoResize)
					PerformAutoResize();
			}
			finally {
				// In the finally block, so painting resumes and hasSubRows is recomputed even if
				// binding throws; the Left and Right key handlers read hasSubRows.
				ultraGrid.EndUpdate();
				hasSubRows = ultraGrid.DisplayLayout.Bands.Count > 0;
			}
		}
		#endregion

		/// <summary>
		/// Applies the default look and behaviour: one band, no row selectors or cell borders,
		/// read-only, one selected row at a time, and row selection on click.
		/// </summary>
		private void InitializeGrid() {
			hasSubRows = false;
			GridLayout.ViewStyle = ViewStyle.SingleBand;
			GridLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			GridLayout.GroupByBox.Hidden = true;
			GridLayout.Appearance.BackColor = SystemColors.Window;
			GridOverride.HeaderStyle = HeaderStyle.WindowsXPCommand;
			GridOverride.HeaderAppearance.TextHAlign = HAlign.Left;
			GridOverride.RowSelectors = DefaultableBoolean.False;
			GridOverride.BorderStyleCell = UIElementBorderStyle.None;
			GridOverride.BorderStyleRow = UIElementBorderStyle.None;
			GridOverride.AddRowAppearance.BackColor = SystemColors.Window;
			GridOverride.AddRowCellAppearance.BackColor = SystemColors.Window;
			Grid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
			GridOverride.AllowColMoving = AllowColMoving.NotAllowed;
			GridOverride.AllowUpdate = DefaultableBoolean.False;
			GridOverride.SelectTypeCell = SelectType.None;
			GridOverride.SelectTypeRow = SelectType.Single;
			GridOverride.CellClickAction = CellClickAction.RowSelect;
			GridOverride.HeaderClickAction = allowCustomSort ? HeaderClickAction.SortMulti : HeaderClickAction.Select;
			ultraGrid.KeyDown += UltraGridKeyDown;
			ultraGrid.MouseDown += UltraGridMouseDown;
			// Removing a handler before adding it leaves exactly one subscription, even though
			// InitializeComponent already attached this same handler.
			ultraGrid.AfterSelectChange -= UltraGrid_AfterSelectChange;
			ultraGrid.AfterSelectChange += UltraGrid_AfterSelectChange;
			ultraGrid.KeyPress += UltraGridKeyPress;
			ultraGrid.AfterCellUpdate += UltraGridAfterCellUpdate;
			ultraGrid.BeforeRowsDeleted += UltraGridBeforeRowsDeleted;
			ultraGrid.MouseUp += UltraGrid_MouseUp;
			ultraGrid.MouseMove += UltraGridMouseMove;
			ultraGrid.DragOver += UltraGridDragOver;
			ultraGrid.DragDrop += UltraGrid_DragDrop;
			ultraGrid.DragEnter += UltraGrid_DragEnter;
			ultraGrid.CellDataError -= UltraGrid_CellDataError;
			ultraGrid.CellDataError += UltraGrid_CellDataError;
		}

		/// <summary>
		/// Returns true when no subscriber exists or none sets Cancel; any subscriber can veto the
		/// delete.
		/// </summary>
		private bool RaiseBeforeDelete() {
			var args = new CancelEventArgs(false);

			BeforeDelete?.Invoke(this, args);

			return !args.Cancel;
		}

		private void RaiseSelectedItemChanged() {
			SelectedItemChanged?.Invoke(this, new EventArgs());
		}

		private void UltraGridAfterCellUpdate(object sender, CellEventArgs e) {
			DelegateAfterCellUpdate?.Invoke(sender, e);
		}

		private void UltraGridBeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {
			// Turns off the grid's built-in confirmation prompt, so BeforeDelete subscribers alone
			// decide whether rows are deleted.
			e.DisplayPromptMsg = false;
			if (!RaiseBeforeDelete()) {
				e.Cancel = true;
			}
		}

		private void UltraGridDragOver(object sender, DragEventArgs e) {
			DelegateDragOver?.Invoke(sender, e);
		}

		/// <summary>
		/// Only keys pressed without modifiers are handled here. While a cell is being edited,
		/// Return commits the edit, and Up or Down commit and move to the cell above or below; in
		/// full-row mode the row of the new active cell is then selected.
		/// </summary>
		private void UltraGridKeyDown(object sender, KeyEventArgs e) {
			if (e.Modifiers == Keys.None) {
				switch (e.KeyCode) {
					case Keys.Return:
						if (allowEdit && Grid.ActiveCell != null && Grid.ActiveCell.IsInEditMode) {
							Grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
							if (fullRowSelect && Grid.ActiveCell != null) {
								SelectRow(Grid.ActiveCell.Row);
							}
							e.Handled = true;
						}
						break;
					case Keys.Up:
						if (allowEdit && Grid.ActiveCell != null && Grid.ActiveCell.IsInEditMode) {
							Grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
							Grid.PerformAction(UltraGridAction.AboveCell, false, false);
							if (fullRowSelect && Grid.ActiveCell != null) {
								SelectRow(Grid.ActiveCell.Row);
							}
							e.Handled = true;
						}
						break;
					case Keys.Down:
						if (allowEdit && Grid.ActiveCell != null && Grid.ActiveCell.IsInEditMode) {
							Grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
							Grid.PerformAction(UltraGridAction.BelowCell, false, false);
							if (fullRowSelect && Grid.ActiveCell != null) {
								SelectRow(Grid.ActiveCell.Row);
							}
							e.Handled = true;
						}
						break;
					case Keys.Left:
						// Outside edit mode in full-row mode, Left and Right scroll the columns
						// sideways; the key is marked handled only when hasSubRows is false.
						if (fullRowSelect && (Grid.ActiveCell == null || !Grid.ActiveCell.IsInEditMode)) {
							ultraGrid.ActiveColScrollRegion.Scroll(ColScrollAction.LineLeft);
							if (!hasSubRows) {
								e.Handled = true;
							}
						}
						break;
					case Keys.Right:
						if (fullRowSelect && (Grid.ActiveCell == null || !Grid.ActiveCell.IsInEditMode)) {
							ultraGrid.ActiveColScrollRegion.Scroll(ColScrollAction.LineRight);
							if (!hasSubRows) {
								e.Handled = true;
							}
						}
						break;
					case Keys.F2:
						// Swallowing F2 keeps the grid from entering edit mode on a read-only
						// grid.
						if (!allowEdit) {
							e.Handled = true;
						}
						break;
					default:
						break;
				}
			}
			// Passes every key on to this control's own KeyDown event, including keys already
			// marked handled.
			OnKeyDown(e);
		}

		private void UltraGridKeyPress(object sender, KeyPressEventArgs e) {
			// Typing a printable ASCII character (32 to 127) on an active cell starts editing, but
			// only when not in full-row mode; for example 'a' (97) starts an edit, while Enter
			// (13) does not.
			if (allowEdit && Grid.ActiveCell != null && !Grid.ActiveCell.IsInEditMode && e.KeyChar >= (char)32 && e.KeyChar < 128 && !fullRowSelect) {
				Grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
			}
		}

		private void UltraGridMouseDown(object sender, MouseEventArgs e) {
			// On a right-click, any edit in progress is committed first, then a hit test at the
			// pointer selects the row under it or clears the selection over empty space;
			// subscribers are notified whichever button was pressed.
			if (e.Button == MouseButtons.Right) {
				if (selectOnRightClick) {
					if (ultraGrid.ActiveCell != null && ultraGrid.ActiveCell.IsInEditMode) {
						ultraGrid.PerformAction(UltraGridAction.ExitEditMode);
					}
					var elem = ultraGrid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
					UltraGridCell cell = (UltraGridCell)elem.GetContext(typeof(UltraGridCell));
					if (cell != null)
						SelectRow(cell.Row);
					else
						DeselectRow();
				}
			}
			DelegateMouseDown?.Invoke(sender, e);
		}

		private void UltraGridMouseMove(object sender, MouseEventArgs e) {
			DelegateMouseMove?.Invoke(sender, e);
		}

		private void UltraGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
			RaiseSelectedItemChanged();
		}

		private void UltraGrid_CellDataError(object sender, CellDataErrorEventArgs e) {
			// When a subscriber exists, it alone decides. Otherwise the mapping is: Default raises
			// the grid's error event, RevertValue restores the old value, RetainValueAndFocus
			// stays in edit mode, and RevertValueAndRetainFocus does both.
			if (DelegateCellDataError != null) {
				DelegateCellDataError.Invoke(sender, e);
			}
			else {
				e.RaiseErrorEvent = invalidValueBehavior == InvalidValueBehavior.Default;
				e.RestoreOriginalValue = (invalidValueBehavior == InvalidValueBehavior.RevertValue) || (invalidValueBehavior == InvalidValueBehavior.RevertValueAndRetainFocus);
				e.StayInEditMode = (invalidValueBehavior == InvalidValueBehavior.RetainValueAndFocus) || (invalidValueBehavior == InvalidValueBehavior.RevertValueAndRetainFocus);
			}
		}

		private void UltraGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e) {
			DelegateDoubleClickCell?.Invoke(sender, e);
		}

		private void UltraGrid_DragDrop(object sender, DragEventArgs e) {
			DelegateDragDrop?.Invoke(sender, e);
		}

		private void UltraGrid_DragEnter(object sender, DragEventArgs e) {
			DelegateDragEnter?.Invoke(sender, e);
		}

		private void UltraGrid_MouseClick(object sender, MouseEventArgs e) {
			// A single left click on a checkbox enters edit mode and flips a bool value, so a
			// checkbox toggles in one click even in double-click edit mode; the cell and its row
			// must both allow editing.
			if (e.Button == MouseButtons.Left && editOnDoubleClick && allowEdit) {
				var elem = ultraGrid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
				if (elem is CheckIndicatorUIElement) {
					var cell = (UltraGridCell)elem.GetContext(typeof(UltraGridCell));
					if (!cell.IsInEditMode && cell.Activation == Activation.AllowEdit && cell.Row.Activation == Activation.AllowEdit) {
						ultraGrid.ActiveCell = cell;
						ultraGrid.PerformAction(UltraGridAction.EnterEditMode);
						if (cell.Value is bool) {
							cell.Value = !(bool)cell.Value;
						}
					}
				}
			}
		}

		private void UltraGrid_MouseDoubleClick(object sender, MouseEventArgs e) {
			// Double-clicking an editable cell makes it active and enters edit mode; without an
			// active row, nothing happens.
			if (e.Button == MouseButtons.Left && editOnDoubleClick && allowEdit && ultraGrid.ActiveRow != null) {
				var elem = ultraGrid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
				UltraGridCell cell = (UltraGridCell)elem.GetContext(typeof(UltraGridCell));
				if (cell != null) {
					if (!cell.IsInEditMode && cell.Activation == Activation.AllowEdit && cell.Row.Activation == Activation.AllowEdit) {
						ultraGrid.ActiveCell = cell;
						ultraGrid.PerformAction(UltraGridAction.EnterEditMode);
					}
				}
			}
		}

		private void UltraGrid_MouseLeave(object sender, EventArgs e) {
			DelegateMouseLeave?.Invoke(sender, e);
		}

		private void UltraGrid_MouseUp(object sender, MouseEventArgs e) {
			DelegateMouseUp?.Invoke(sender, e);
		}

		protected override void Dispose(bool disposing) {
			// Disposes the designer container when disposing is true and then lets the base class
			// clean up.
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.ultraGrid = new UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			this.SuspendLayout();

			this.ultraGrid.AllowDrop = true;
			this.ultraGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.None;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			this.ultraGrid.Dock = DockStyle.Fill;
			this.ultraGrid.Location = new Point(0, 0);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new Size(182, 195);
			this.ultraGrid.TabIndex = 0;
			this.ultraGrid.MouseLeave += new EventHandler(this.UltraGrid_MouseLeave);
			this.ultraGrid.MouseDoubleClick += new MouseEventHandler(this.UltraGrid_MouseDoubleClick);
			this.ultraGrid.AfterSelectChange += new AfterSelectChangeEventHandler(this.UltraGrid_AfterSelectChange);
			this.ultraGrid.DoubleClickCell += new DoubleClickCellEventHandler(this.UltraGrid_DoubleClickCell);
			this.ultraGrid.CellDataError += new CellDataErrorEventHandler(this.UltraGrid_CellDataError);
			this.ultraGrid.MouseClick += new MouseEventHandler(this.UltraGrid_MouseClick);

			this.Controls.Add(this.ultraGrid);
			this.Name = "GridBase";
			this.Size = new Size(182, 195);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void RefreshSort() {
			// Sorts the rows again using the band's current sorted columns.
			Band.SortedColumns.RefreshSort(true);
		}

		public void ClearSort() {
			// Clears every sort column from band 0.
			Band.SortedColumns.Clear();
		}
	}
}
