/*
 * Provides a design-time tree whose selectable items are columns rather than nodes. Node selection
 * is always cancelled, and clicks build a private, ordered list of selected columns that is
 * reported through SelectedColumnsChanged and repainted. A press on a span adorner forces
 * span-resize mode, a plain click selects one column, a Ctrl-click toggles a column, and a
 * double-click hides a column. Drags go through a selection manager that wraps the tree's own
 * ISelectionManager, records the dragged column and the drag-state flags, lets
 * InitializeDragCursor subscribers choose the cursor, and adjusts the column's visibility on drop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree.Design
{
    #region ColumnSetLayoutTree

    /// <summary>
    /// Hidden from the toolbox by the attribute. Column selection lives in selectedColumns,
    /// separate from any node selection of the base tree.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
	internal class ColumnSetLayoutTree : UltraTree
	{
        #region InnerClass: CustomSelectionManager
        /// <summary>
        /// Forwards every ISelectionManager member unchanged to the wrapped manager. Each member is
        /// virtual, so a subclass can override only the calls it needs, as
        /// TreeCustomSelectionManager does for drag start, move and end.
        /// </summary>
        internal class CustomSelectionManager : ISelectionManager
        {
            /// <summary>
            /// Receives every call that a subclass does not override. It is set once in the
            /// constructor and never replaced.
            /// </summary>
            private ISelectionManager baseSelectionMgr;

            #region Constructor

            /// <summary>
            /// Protected, so the wrapper can only be created through a subclass.
            /// </summary>
            protected CustomSelectionManager(ISelectionManager baseSelectionManager)
            {
                this.baseSelectionMgr = baseSelectionManager;
            }

            #endregion // Constructor

            #region Base Class Overrides

            #region DoesDragNeedScrollVertical
            /// <summary>
            /// The interval is passed by reference so the wrapped manager can change the caller's
            /// timer interval.
            /// </summary>
            public virtual bool DoesDragNeedScrollVertical(Point mouseLocation, ref int timerInterval)
            {
                return this.baseSelectionMgr.DoesDragNeedScrollVertical(mouseLocation, ref timerInterval);
            }
            #endregion //DoesDragNeedScrollVertical

            #region DoDragScrollHorizontal

            public virtual void DoDragScrollHorizontal(int timerInterval)
            {
                this.baseSelectionMgr.DoDragScrollHorizontal(timerInterval);
            }

            #endregion DoDragScrollHorizontal

            #region OnMouseUp

            public virtual void OnMouseUp(ref MouseMessageInfo msginfo)
            {
                this.baseSelectionMgr.OnMouseUp(ref msginfo);
            }

            #endregion OnMouseUp

            #region GetControl

            public virtual Control GetControl()
            {
                return this.baseSelectionMgr.GetControl();
            }

            #endregion GetControl

            #region UnselectItem
            public virtual bool UnselectItem(ISelectableItem item, bool forceToggle)
            {
                return this.baseSelectionMgr.UnselectItem(item, forceToggle);
            }
            #endregion UnselectItem

            #region ItemNearestPoint

            public virtual ISelectableItem ItemNearestPoint(Point point, ISelectableItem item)
            {
                return this.baseSelectionMgr.ItemNearestPoint(point, item);
            }

            #endregion ItemNearestPoint

            #region IsItemSelectableWithCurrentSelection
            public virtual bool IsItemSelectableWithCurrentSelection(ISelectableItem item)
            {
                return this.baseSelectionMgr.IsItemSelectableWithCurrentSelection(item);
            }
            #endregion IsItemSelectableWithCurrentSelection

            #region SelectItem

            public virtual bool SelectItem(ISelectableItem item, bool forceToggle)
            {
                return this.baseSelectionMgr.SelectItem(item, forceToggle);
            }

            #endregion SelectItem

            #region ClearInitialSecection

            public virtual void ClearInitialSelection()
            {
                this.baseSelectionMgr.ClearInitialSelection();
            }

            #endregion ClearInitialSecection

            #region TranslateItem

            public virtual void TranslateItem(ref ISelectableItem item)
            {
                this.baseSelectionMgr.TranslateItem(ref item);
            }

            #endregion TranslateItem

            #region GetPivotItem

            public virtual ISelectableItem GetPivotItem(ISelectableItem item)
            {
                return this.baseSelectionMgr.GetPivotItem(item);
            }

            #endregion GetPivotItem

            #region EnterSnakingMode

            public virtual void EnterSnakingMode(ISelectableItem item)
            {
                this.baseSelectionMgr.EnterSnakingMode(item);
            }

            #endregion EnterSnakingMode

            #region SelectRange

            public virtual bool SelectRange(ISelectableItem item, bool forceToggle)
            {
                return this.baseSelectionMgr.SelectRange(item, forceToggle);
            }

            #endregion SelectRange

            #region ActivateItem

            public virtual bool ActivateItem(ISelectableItem item)
            {
                return this.baseSelectionMgr.ActivateItem(item);
            }

            #endregion ActivateItem

            #region GetSelectionStrategy

            public virtual ISelectionStrategy GetSelectionStrategy(ISelectableItem item)
            {
                return this.baseSelectionMgr.GetSelectionStrategy(item);
            }

            #endregion GetSelectionStrategy

            #region UnselectRange

            public virtual bool UnselectRange(ISelectableItem item, bool forceToggle)
            {
                return this.baseSelectionMgr.UnselectRange(item, forceToggle);
            }

            #endregion UnselectRange

            #region OnDragEnd

            public virtual void OnDragEnd(bool cancelled)
            {
                this.baseSelectionMgr.OnDragEnd(cancelled);
            }

            #endregion OnDragEnd

            #region SetInitialSelection

            public virtual void SetInitialSelection(ISelectableItem item)
            {
                this.baseSelectionMgr.SetInitialSelection(item);
            }

            #endregion SetInitialSelection

            #region SetPivotItem

            public virtual void SetPivotItem(ISelectableItem item, bool isRangeSelect)
            {
                this.baseSelectionMgr.SetPivotItem(item, isRangeSelect);
            }

            #endregion SetPivotItem

            #region DoDragScrollVertical
            public virtual void DoDragScrollVertical(int timerInterval)
            {
                this.baseSelectionMgr.DoDragScrollVertical(timerInterval);
            }
            #endregion DoDragScrollVertical

            #region OnDragStart

            public virtual bool OnDragStart(ISelectableItem item, Point mousePosition)
            {
                return this.baseSelectionMgr.OnDragStart(item, mousePosition);
            }

            #endregion OnDragStart

            #region OnDragMove

            public virtual void OnDragMove(ref MouseMessageInfo msginfo)
            {
                this.baseSelectionMgr.OnDragMove(ref msginfo);
            }

            #endregion OnDragMove

            #region IsMaxSelectedItemsExceeded

            public virtual bool IsMaxSelectedItemsExceeded(ISelectableItem item)
            {
                return this.baseSelectionMgr.IsMaxSelectedItemsExceeded(item);
            }

            #endregion IsMaxSelectedItemsExceeded

            #region DoesDragNeedScrollHorizontal

            public virtual bool DoesDragNeedScrollHorizontal(Point mouseLocation, ref int timerInterval)
            {
                return this.baseSelectionMgr.DoesDragNeedScrollHorizontal(mouseLocation, ref timerInterval);
            }

            #endregion DoesDragNeedScrollHorizontal

            #endregion // Base Class Overrides
        }
        #endregion //CustomSelectionManager

        #region TreeCustomSelectionManager

        /// <summary>
        /// The tree itself is passed as the wrapped manager, so each call not overridden here goes
        /// to the tree's own ISelectionManager implementation. The overridden calls reach it
        /// through base.
        /// </summary>
        private class TreeCustomSelectionManager : ColumnSetLayoutTree.CustomSelectionManager
        {
            ColumnSetLayoutTree tree;
            /// <summary>
            /// The column under the current drag, or null when the dragged item is not a column. It
            /// is set in OnDragStart and cleared at the end of OnDragEnd.
            /// </summary>
            UltraTreeNodeColumn columnBeingDragged;

            internal TreeCustomSelectionManager(ColumnSetLayoutTree tree)
                : base(tree)
            {
                this.tree = tree;
            }

            internal UltraTreeNodeColumn ColumnBeingDragged
            {
                get { return columnBeingDragged; }
            }

            public override bool OnDragStart(ISelectableItem item, Point mousePosition)
            {
                bool result = false;

                // isDragStarting is true only while the base start-drag call runs. The finally
                // block resets it even if that call throws, so IsDragStarting cannot stay set.
                tree.isDragStarting = true;
                try
                {
                    this.columnBeingDragged = item as UltraTreeNodeColumn;
    		        result = base.OnDragStart(item, mousePosition);
                }
                finally
                {
                    tree.isDragStarting = false;
                }

                // Set after the base call whatever that call returned, and cleared only in
                // OnDragEnd.
                tree.isDragInProgress = true;

                return result;
            }

            public override void OnDragMove(ref MouseMessageInfo msginfo)
            {
                // Base drag processing runs first, then the cursor is chosen. The message holds
                // client coordinates, so a point at (-5, 10) is outside and gets the No cursor by
                // default, while any point inside the client rectangle gets Arrow.
                base.OnDragMove(ref msginfo);

                bool isOverTree = this.GetControl().ClientRectangle.Contains(msginfo.X, msginfo.Y);

                Point screenPos = tree.PointToScreen(new Point(msginfo.X, msginfo.Y));
                InitializeDragCursorEventArgs eventArgs = new InitializeDragCursorEventArgs(screenPos, isOverTree, 
                    isOverTree ? Cursors.Arrow : Cursors.No);
                // Subscribers may replace the cursor. If they set it to null, Cursor.Current is
                // left unchanged.
                tree.OnInitializeDragCursor(eventArgs);
                if (eventArgs.Cursor != null)
                    Cursor.Current = eventArgs.Cursor;
            }

            public override void OnDragEnd(bool cancelled)
            {
                // Before the base drop processing, the dragged column is made visible again when
                // no non-chaptered root column is visible, so a drop inside the tree cannot leave
                // every root column hidden. When the pointer is outside the client area, the
                // search is skipped and the flag stays false, so the column is also shown here;
                // the block after the base call then hides it again.
                if (!cancelled && tree.IsHandleCreated && this.columnBeingDragged != null)
                {
                    // ensure that we don't completely hide all of the columns in a column set
                    Point mouseLocation = tree.PointToClient(Control.MousePosition);
                    bool columnStillVisible = false;

                    if (tree.ClientRectangle.Contains(mouseLocation))
                    {
                        // Only the root column set is checked, and chaptered columns do not count.
                        // Example: with root columns A (visible) and C (chaptered), A is found and
                        // nothing changes; if A is also hidden, the dragged column is set visible.
                        foreach (UltraTreeNodeColumn column in tree.ColumnSettings.RootColumnSet.Columns)
                        {
                            if (!column.IsChaptered && column.VisibleResolved)
                            {
                                columnStillVisible = true;
                                break;
                            }
                        }
                    }

                    if (!columnStillVisible)
                    {
                        this.columnBeingDragged.Visible = true;
                    }
                }

                // Base drop handling runs between the two visibility checks, so the pointer
                // position is read once before it and once after it.
                base.OnDragEnd(cancelled);

                // if drag-ended outside the tree, then ensure the column is really hidden
                if (!cancelled && tree.IsHandleCreated && this.columnBeingDragged != null)
                {
                    Point mouseLocation = tree.PointToClient(Control.MousePosition);
                    // A drop outside the client area always ends with the dragged column hidden,
                    // whatever the earlier block or the base call set.
                    if (!tree.ClientRectangle.Contains(mouseLocation))
                    {
                        this.columnBeingDragged.Visible = false;
                    }
                }

                // Drag state is reset whether or not the drop was cancelled.
                this.columnBeingDragged = null;
                tree.isDragInProgress = false;
            }
        }
        #endregion //TreeCustomSelectionManager

        #region Private Variables

        /// <summary>
        /// Created lazily by GetSelectionManager and reused for the life of the tree.
        /// </summary>
        private TreeCustomSelectionManager selectionManager = null;
        /// <summary>
        /// True from the end of OnDragStart until OnDragEnd finishes.
        /// </summary>
        private bool isDragInProgress = false;
        /// <summary>
        /// True only during the base call inside OnDragStart.
        /// </summary>
        private bool isDragStarting = false;

		/// <summary>
		/// The selected columns in the order they were selected. Null means none have been selected
		/// yet, and it is created with room for three entries on the first selection.
		/// </summary>
		private ArrayList selectedColumns = null;

		#endregion // Private Variables	
	
		#region OnMouseDown

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{

			Point point = new Point( e.X, e.Y );

			// This first hit test is used only to detect a span adorner.
			UIElement element = this.UIElement.ElementFromPoint(point, false, UIElementInputType.Mouse);

			// If the user clicks on the span resize border, force the UltraTree to be
			// in span adjust mode. This will ensure that when the mouse is down and
			// moved over a differnet node (like an adorner point), we will still
			// go ahead with span adjust.
			//
			ColumnSetAdornerFilter.AdornerUIElement adornerElement = element as ColumnSetAdornerFilter.AdornerUIElement;
			// Forcing span-resize mode here keeps a span adjustment going when the pressed mouse
			// then moves over a different node; OnMouseUp and OnLostFocus turn the mode off.
			if ( null != adornerElement && ColumnSetAdornerFilter.AdornerType.Span == adornerElement.AdornerType )
			{
				( (ITreeDesignInfo)this ).ForceSpanResizeMode = true;
			}

            // An adjustable element under the mouse means a resize is starting, and in that case
            // the column selection is left alone.
            UIElement adjustableElement = this.UIElement.AdjustableElementFromPoint(point, UIElementInputType.MouseAdjustableArea);
            bool isAdjustableElement = (null != adjustableElement);

            // if we didn't find an adjustable element under the mouse, try finding a "regular" UIElement only if the user isn't
            // currently resizing.
            //
            if (null == adjustableElement)
                element = this.UIElement.ElementFromPoint(point, false, UIElementInputType.MouseMove);

            // The column is taken from the element's context, searching its parents. When there is
            // no element, or its context has no column, the result is null and the selection does
            // not change.
            UltraTreeNodeColumn column = element == null ? null : element.GetContext(typeof(UltraTreeNodeColumn), true) as UltraTreeNodeColumn;

            // if column resizing or span resizing was not occurring then set the column selection and pass the event on to the base.
            // otherwise don't change the column selection or pass the event to the base.
            //
            if (null != column && !isAdjustableElement)
            {
                // Ctrl adds the column to the selection or removes it; a plain click replaces the
                // whole selection with this column.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                    this.ToggleSelectedColumn(column);
                else
                    this.SelectColumn(column, true);
            }

			// The base handler always runs, including during resizes, so resizing and dragging
			// still begin normally.
			base.OnMouseDown(e);
		}

        #endregion OnMouseDown

        #region OnMouseUp

        /// <summary>
        /// Turns off the span-resize mode forced in OnMouseDown, before base handling.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) 
        {
            if (((ITreeDesignInfo)this).ForceSpanResizeMode)
                ((ITreeDesignInfo)this).ForceSpanResizeMode = false;

            base.OnMouseUp(e);
        }

        #endregion //OnMouseUp

        #region OnLostFocus
        
        /// <summary>
        /// Also turns the forced mode off, so losing focus during a press does not leave it set.
        /// </summary>
        protected override void OnLostFocus(System.EventArgs e)
		{
            ((ITreeDesignInfo)this).ForceSpanResizeMode = false;

            base.OnLostFocus(e);
        }

        #endregion //OnLostFocus

        #region OnDoubleClick
		
        /// <summary>
        /// Base handling runs first. A double-click on an adjustable area such as a span border is
        /// ignored, and any other double-click over a column hides that column.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick( e );

			if ( this.IsHandleCreated )
			{
				Point point = this.PointToClient( Control.MousePosition );

				// Don't hide a column if the user double clicks in the span adjust place.
				//
				if ( null != this.UIElement.AdjustableElementFromPoint( point,
					UIElementInputType.DoubleClick ) )
					return;
				
				UIElement element = this.UIElement.ElementFromPoint(point, false, UIElementInputType.DoubleClick);

				UltraTreeNodeColumn column = element == null ? null : element.GetContext(typeof(UltraTreeNodeColumn), true) as UltraTreeNodeColumn;

				if ( null != column )
				{
					// When this Visible change reaches OnPropertyChanged, the column is also
					// removed from the selection.
					column.Visible = false;
				}
			}
        }

        #endregion //OnDoubleClick

        #region OnBeforeSelect

		/// <summary>
		/// Cancelled after the base call, so no handler of the base event can let a node be
		/// selected; column selection is the only kind this tree keeps.
		/// </summary>
		protected override void OnBeforeSelect(BeforeSelectEventArgs e)
		{
			// Override OnBeforeSelect and cancel selection from ever happening
			// on the tree.
			//
			base.OnBeforeSelect( e );
			e.Cancel = true;
		}

        #endregion //OnBeforeSelect

		#region GetSelectionManager
		/// <summary>
		/// Returns the same drag-aware manager on every call, so its dragged-column state persists
		/// across drag messages.
		/// </summary>
		protected override ISelectionManager GetSelectionManager()
		{
			if (this.selectionManager == null)
			{
				this.selectionManager = new TreeCustomSelectionManager(this);
			}
			
			return this.selectionManager;
		}
        #endregion GetSelectionManager

		#region OnPropertyChanged

		protected override void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			PropChangeInfo info = e.ChangeInfo.FindTrigger( null );

			// Any Visible change on a column, whether it is shown or hidden, removes that column
			// from the selection. UnselectColumn does nothing when the column was not selected,
			// and base handling still runs afterward.
			if ( info.Source is UltraTreeNodeColumn && info.PropId is PropertyIds && (PropertyIds)info.PropId == PropertyIds.Visible )
				this.UnselectColumn( info.Source as UltraTreeNodeColumn );


			base.OnPropertyChanged( e );
		}
		#endregion // OnPropertyChanged

		#region Events
		
		public event ColumnSelectedEventHandler ColumnSelected;
        /// <summary>
        /// Raised on every drag move so that subscribers can pick the cursor.
        /// </summary>
        public event InitializeDragCursorEventHandler InitializeDragCursor;
        /// <summary>
        /// Raised after each actual change to selectedColumns.
        /// </summary>
        public event EventHandler SelectedColumnsChanged;

		#endregion // Events

        #region IsDragInProgress
        /// <summary>
        /// Lets other code tell an active column drag apart from ordinary mouse activity.
        /// </summary>
        internal bool IsDragInProgress
        {
            get { return this.isDragInProgress; }
        }
        #endregion // IsDragInProgress

        #region IsDragStarting
        /// <summary>
        /// True only inside the base start-drag call, unlike IsDragInProgress, which stays true
        /// until the drop.
        /// </summary>
        internal bool IsDragStarting
        {
            get { return this.isDragStarting; }
        }
        #endregion //IsDragStarting

        #region OnColumnSelected

        /// <summary>
        /// Raises ColumnSelected when a handler is attached.
        /// </summary>
        protected virtual void OnColumnSelected(ColumnSelectedEventArgs e)
		{
			if (ColumnSelected != null)
				ColumnSelected(this, e);
		}
        #endregion // OnColumnSelected

        #region OnInitializeDragCursor
        protected virtual void OnInitializeDragCursor(InitializeDragCursorEventArgs e)
        {
            if (InitializeDragCursor != null)
                InitializeDragCursor(this, e);
        }
        #endregion //OnInitializeDragCursor

        #region IsColumnSelected

        /// <summary>
        /// Returns false before the list exists. Otherwise it is a linear search that uses
        /// ArrayList's equality test.
        /// </summary>
        internal bool IsColumnSelected(UltraTreeNodeColumn column)
		{
			if ( null == this.selectedColumns )
				return false;
			
			return this.selectedColumns.Contains( column );
		}
        #endregion // IsColumnSelected

        #region SelectColumn

		/// <summary>
		/// clearSelectedFirst will cause all columns to be deslected before the column is selected.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="clearSelectedFirst"></param>
		internal void SelectColumn(UltraTreeNodeColumn column, bool clearSelectedFirst)
		{
            // Null, hidden and chaptered columns are rejected without any event. The test reads
            // Visible rather than VisibleResolved.
            if (null == column)
                return;

            //don't select hidden columns
            if (!column.Visible)
                return;

            //don't select chaptered columns
            if (column.IsChaptered)
                return;

            // if there is only one selected column and it is the
            // column being selected then we don't want to fire the
            // event because we don't want to refresh the data. 
            //
            if (null != this.selectedColumns && this.selectedColumns.Count == 1)
            {
                // Re-selecting the only selected column returns with no event, whatever
                // clearSelectedFirst says.
                if (this.selectedColumns[0] == column)
                    return;
            }

			// The first selection creates the list. Otherwise clearSelectedFirst empties it, or,
			// without clearing, a column that is already selected returns with no event. Example:
			// with [A, B] selected, SelectColumn(B, true) leaves [B] and raises the event, while
			// SelectColumn(B, false) changes nothing.
			if ( null == this.selectedColumns )
				this.selectedColumns = new ArrayList( 3 );
            else if (clearSelectedFirst)
				this.selectedColumns.Clear();
			else if (this.selectedColumns.Contains( column ) )
                return;

            // The column is appended, so the list keeps selection order and holds no duplicates.
            this.selectedColumns.Add(column);

            this.OnSelectedColumnsChanged(EventArgs.Empty);
		}
        #endregion // SelectColumn

        #region ToggleSelectedColumn

        /// <summary>
        /// Adds without clearing when the column is not selected. That add can still be refused for
        /// hidden or chaptered columns.
        /// </summary>
        internal void ToggleSelectedColumn(UltraTreeNodeColumn column)
        {
            if (this.IsColumnSelected(column))
                this.UnselectColumn(column);
            else
                this.SelectColumn(column, false);
        }
        #endregion // ToggleSelectedColumn

        #region UnselectColumn

        /// <summary>
        /// The event is raised only when a column was actually removed. A null or unselected column
        /// changes nothing.
        /// </summary>
        internal void UnselectColumn(UltraTreeNodeColumn column)
		{
			if ( this.IsColumnSelected( column ) )
			{
				this.selectedColumns.Remove( column );
				this.OnSelectedColumnsChanged( EventArgs.Empty );
			}
		}
        #endregion // UnselectColumn

        #region ClearSelectedColumns

        /// <summary>
        /// The event is raised only when there was something to clear.
        /// </summary>
        internal void ClearSelectedColumns()
		{
			if ( null != this.selectedColumns && this.selectedColumns.Count > 0 )
			{
				this.selectedColumns.Clear();
				this.OnSelectedColumnsChanged( EventArgs.Empty );
			}
        }
        #endregion // ClearSelectedColumns

        #region SelectedColumnLayouts
        /// <summary>
        /// Returns null, not an empty array, when nothing is selected. Otherwise it holds one
        /// LayoutInfo per selected column, in selection order.
        /// </summary>
        internal UltraTreeNodeLayoutInfo[] SelectedColumnLayouts
        {
            get
            {
                if (this.selectedColumns == null || this.selectedColumns.Count == 0)
                    return null;

                UltraTreeNodeLayoutInfo[] layerInfos = new UltraTreeNodeLayoutInfo[this.selectedColumns.Count];

                for (int i = 0; i < layerInfos.Length; i++)
                    layerInfos[i] = ((UltraTreeNodeColumn)this.selectedColumns[i]).LayoutInfo;

                return layerInfos;
            }
        }
        #endregion //SelectedColumnLayouts

        #region OnSelectedColumnsChanged
        /// <summary>
        /// The handle check keeps Invalidate from running before the window exists; the event still
        /// fires either way.
        /// </summary>
        protected virtual void OnSelectedColumnsChanged(EventArgs e)
        {
            if (this.SelectedColumnsChanged != null)
                this.SelectedColumnsChanged(this, e);

            if (this.IsHandleCreated)
                this.Invalidate();
        }
        #endregion // OnSelectedColumnsChanged
    }
    #endregion // ColumnSetLayoutTree

    #region InitializeDragCursorEventArgs
    /// <summary>
    /// Carries the data for InitializeDragCursor. Handlers read the position and whether the
    /// pointer is over the tree, then replace Cursor if they want a different one.
    /// </summary>
    internal class InitializeDragCursorEventArgs : EventArgs
    {
        #region InstanceData
        private Point screenLocation;
        private bool isOverTree;
        private System.Windows.Forms.Cursor cursor;
        #endregion //InstanceData

        #region Constructor
        /// <summary>
        /// The default cursor starts as the value that handlers may replace.
        /// </summary>
        internal InitializeDragCursorEventArgs(Point screenLocation, bool isOverTree, System.Windows.Forms.Cursor defaultCursor)
        {
            this.screenLocation = screenLocation;
            this.isOverTree = isOverTree;
            this.cursor = defaultCursor;
        }
        #endregion //Constructor

        #region Properties

        #region ScreenLocation
        /// <summary>
        /// In screen coordinates, converted from the client point of the mouse message.
        /// </summary>
        internal Point ScreenLocation
        {
            get { return this.screenLocation; }
            set { this.screenLocation = value; }
        }
        #endregion //ScreenLocation

        #region IsOverTree
        internal bool IsOverTree
        {
            get { return this.isOverTree; }
        }
        #endregion //IsOverTree

        #region Cursor
        /// <summary>
        /// Setting this to null makes the drag manager keep the current cursor.
        /// </summary>
        internal System.Windows.Forms.Cursor Cursor
        {
            get { return this.cursor; }
            set { this.cursor = value; }
        }
        #endregion //Cursor

        #endregion //Properties
    }
    #endregion //InitializeDragCursorEventArgs

    #region ColumnSelectedEventArgs

    /// <summary>
    /// Carries the column for the ColumnSelected event.
    /// </summary>
    internal class ColumnSelectedEventArgs : EventArgs
	{
		private UltraTreeNodeColumn column;
		
		
		public ColumnSelectedEventArgs( UltraTreeNodeColumn column )
		{
			this.column = column;
		}

		public UltraTreeNodeColumn Column
		{
			get { return this.column; }
		}
	}

    #endregion // ColumnSelectedEventArgs	
}
