namespace Infragistics.Win.UltraWinGrid.Design
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Diagnostics;
    using Microsoft.Win32;
    using Infragistics.Win;
    using Infragistics.Win.Layout;
    using System.Windows.Forms; 
    using System.Security;
    using System.Security.Permissions;
    using System.Drawing;
	using Infragistics.Win.Design;
	using Infragistics.Shared;
    using System.Collections.Generic;

    /// <summary>
    /// UI Element for the RowLayoutGridControl
    /// </summary>
    internal class RowLayoutGridControlUIElement : ControlUIElementBase
    {
		internal const int DEFAULT_COLUMN_LIST_WIDTH = 200;
        private const int DEFAULT_SPLITTER_WIDTH = 8;

		internal const int DRAG_COLUMN_BACKALPHA = 40;

        private RowLayoutAreaElement layoutAreaElem;

        private ScrollableLayoutAreaUIElement scrollableLayoutAreaElem;

        private HeaderBase[] selectedHeaders = null;

		internal RowLayoutGridControlUIElement(RowLayoutGridControl rowLayoutGridControl) : base(rowLayoutGridControl, rowLayoutGridControl)
		{
            if (null == rowLayoutGridControl)
                throw new ArgumentNullException("rowLayoutGridControl");
		}

        internal Cursor SpanResizeCursorHoriz
        {
			get
			{
				if ( null == this.spanResizeCursorHoriz )
				{
					Type type = typeof( Infragistics.Win.Design.DesignerUtilities );
					System.IO.Stream stream = type.Module.Assembly.GetManifestResourceStream( type, "Grid_Designer.SpanResizeHoriz.cur" );
					this.spanResizeCursorHoriz = new Cursor( stream );
					stream.Close( );
				}

				if ( null == this.spanResizeCursorHoriz )
					return Cursors.SizeWE;

				return this.spanResizeCursorHoriz;
			}
		}

        internal Cursor SpanResizeCursorVert
        {
			get
			{
				if ( null == this.spanResizeCursorVert )
				{
					Type type = typeof( Infragistics.Win.Design.DesignerUtilities );
					System.IO.Stream stream = type.Module.Assembly.GetManifestResourceStream( type, "Grid_Designer.SpanResizeVert.cur" );
					this.spanResizeCursorVert = new Cursor( stream );
					stream.Close( );
				}

				if ( null == this.spanResizeCursorVert )
					return Cursors.SizeNS;

				return this.spanResizeCursorVert;
			}
		}

		internal Size CalculateTextSize(string text, AppearanceData appData, int width)
		{
			// Get the text size
			//
			Font font = this.Control.Font;

			Font appFont = appData.CreateFont( font );
			if ( null != appFont )
				font = appFont;

            Graphics gr = DrawUtility.GetCachedGraphics( this.Control );
 
			Size sz = Size.Ceiling( gr.MeasureString( text, font, width ) );

			if ( null != appFont )
				appFont.Dispose( );

			appFont = null;

            DrawUtility.ReleaseCachedGraphics( gr );

			gr = null;

			return sz;
        }

        private new RowLayoutGridControl Control
        {
            get { return (RowLayoutGridControl)base.Control; }
        }

        private Point lastMouseDownPoint = Point.Empty;

		internal bool drawingDragEffect = false;
		internal bool inSpanDragMode = false;
		internal bool spanDragModeHorizontal = false;
		internal Rectangle drawDropRect = Rectangle.Empty;
		internal Infragistics.Win.ToolTip tooltip = null;
		private Cursor spanResizeCursorHoriz = null;
		private Cursor spanResizeCursorVert = null;
		internal int dontProcessGridPropertyChangedCount;
		
        private bool isPropertyGridDirty = false;

		#region Private Vars - gets nulled during designtime

		private bool externalDragSource = false;
		private int columnListWidth;
		private int columnListHeight;
		private RowLayoutGridControlUIElement.DesignTimeGridBagLayoutDragManager dragManager = null;
		private IProvideRowLayoutColumnInfo itemBeingDragged;
		private Infragistics.Win.UIElement dragElem;
		private GridBagLayoutDragStrategy dragStrategy;
		private bool isDragging = false;
		private bool hasCapture = false;
		private Timer scrollTimer = null;

		#endregion Private Vars - gets nulled during designtime
		
		internal RowLayoutAreaElement LayoutAreaElem
		{
			get { return this.layoutAreaElem; }
		}

        #region SelectedHeaders

        internal HeaderBase[] SelectedHeaders
        {
            get
            {
                return this.selectedHeaders;
            }
            set
            {
                if ( this.selectedHeaders != value )
                {
                    this.selectedHeaders = value;

                    RowLayoutPageControl rowLayoutPageControl = this.Control.RowLayoutPageControl;

                    if ( null != rowLayoutPageControl )
                    {
                        PropertyGrid pg = rowLayoutPageControl.PropertyGridRowLayoutColumnInfo;

                        if ( null != pg )
                        {
                            if ( null != this.selectedHeaders && this.selectedHeaders.Length > 0 )
                            {
                                RowLayoutColumnInfo[] rowLayoutColumnInfos = new RowLayoutColumnInfo[ this.selectedHeaders.Length ];
                                for ( int i = 0; i < this.selectedHeaders.Length; i++ )
                                    rowLayoutColumnInfos[i] = ((IProvideRowLayoutColumnInfo)(this.selectedHeaders[i])).RowLayoutColumnInfo;

                                pg.SelectedObjects = rowLayoutColumnInfos;
                            }
                            else
                            {
                                pg.SelectedObjects = null;
                            }
                        }
                    }

                    this.DirtyChildElements( );
                }
            }
        }

        internal void ClearSelectedHeaders( )
        {
            this.SelectedHeaders = null;
        }

        internal bool IsHeaderSelected( HeaderBase header )
        {
            if ( null == header )
                throw new ArgumentNullException( "header" );

            return null != this.SelectedHeaders && -1 != Array.IndexOf( this.SelectedHeaders, header );
        }

        internal void SelectHeader( HeaderBase header, bool clearOthers )
        {
            if ( null == header )
                throw new ArgumentNullException( "header" );

            if ( clearOthers )
                this.ClearSelectedHeaders( );

            HeaderBase[] oldArray = this.selectedHeaders;

            HeaderBase[] newArray = null;

            if ( this.IsHeaderSelected( header ) )
            {
                newArray = (HeaderBase[])oldArray.Clone( );

                // Make the new header the first element of the selected array by shifting
                // the preceding elements one position to the right.
                //
                int newHeaderIndex = Array.IndexOf( newArray, header );
                for ( int i = newHeaderIndex; i > 0; i-- )
                    newArray[i] = newArray[i - 1];
                newArray[0] = header;

                this.SelectedHeaders = newArray;
            }
            else
            {
                newArray = new HeaderBase[ 1 + ( null != oldArray ? oldArray.Length : 0 ) ];

                newArray[0] = header;

                if ( null != oldArray && oldArray.Length > 0 )
                    System.Array.Copy( oldArray, 0, newArray, 1, oldArray.Length );

                // Selected headers newest first.
                //
                this.SelectedHeaders = newArray;
            }
        }

        internal void UnSelectHeader( HeaderBase header )
        {
            if ( this.IsHeaderSelected( header ) )
            {
                HeaderBase[] oldArray = this.selectedHeaders;

                HeaderBase[] newArray = new HeaderBase[ oldArray.Length - 1 ];

                // Selected headers newest first.
                //
                int index = Array.IndexOf( oldArray, header );
                System.Array.Copy( oldArray, 0, newArray, 0, index );
                System.Array.Copy( oldArray, 1 + index, newArray, index, newArray.Length - index );

                this.SelectedHeaders = newArray;
            }
        }

        internal void ToggleSelectedStateOfHeader( HeaderBase header )
        {
            if ( this.IsHeaderSelected( header ) )
                this.UnSelectHeader( header );
            else
                this.SelectHeader( header, false );
        }

        internal void SelectAllHeaders( )
        {
            UltraGridBand band = this.Band;

            if ( null != band )
            {
                List<HeaderBase> headersList = new List<HeaderBase>( );

                if ( RowLayoutStyle.GroupLayout == band.RowLayoutStyle )
                {
                    for ( int i = 0; i < band.Groups.Count; i++ )
                    {
                        UltraGridGroup group = band.Groups[i];
                        headersList.Add( group.Header );
                    }
                }

                for ( int i = 0; i < band.Columns.Count; i++ )
                {
                    UltraGridColumn column = band.Columns[i];
                    if ( ! column.IsChaptered )
                    {
                        headersList.Add( column.Header );
                    }
                }

				this.SelectedHeaders = headersList.ToArray();
            }
        }

        #endregion // SelectedHeaders

        #region Show/Hide All Items

        internal void ShowAllItems( )
        {
            UltraGridBand band = this.Band;
            if ( null == band )
                return;
            
            if ( RowLayoutStyle.GroupLayout == this.Band.RowLayoutStyle )
            {
                foreach ( UltraGridGroup group in band.Groups )
                    group.Hidden = false;
            }

            foreach ( UltraGridColumn column in band.Columns )
            {
                if ( !column.IsChaptered )
                    column.Hidden = false;
            }
        }

        internal void HideAllItems( )
        {
            UltraGridBand band = this.Band;

            if ( null == band )
                return;

            bool groupLayout = RowLayoutStyle.GroupLayout == this.Band.RowLayoutStyle;

            if ( groupLayout )
            {
                foreach ( UltraGridGroup group in band.Groups )
                {
                    if ( null == group.RowLayoutGroupInfo.ParentGroup )
                        group.Hidden = true;
                }
            }

            foreach ( UltraGridColumn column in band.Columns )
            {
                if ( ! groupLayout || null == column.RowLayoutColumnInfo.ParentGroup )
                    column.Hidden = true;
            }
        }

        internal ColumnsState GetColumnsHiddenState( )
        {
            UltraGridBand band = this.Band;
            Debug.Assert( null != band, "band cannot be null" );
            if ( null == band )
                throw new NullReferenceException( "band" );

            bool anyHidden = false;
            bool allHidden = true;

            foreach ( UltraGridColumn column in band.Columns )
            {
                if ( ! column.IsChaptered )
                {
                    if ( column.Hidden )
                        anyHidden = true;
                    else
                        allHidden = false;
                }
            }

            if ( allHidden )
                return ColumnsState.AllHidden;

            if ( anyHidden )
                return ColumnsState.SomeHidden;

            return ColumnsState.AllVisible;
        }

        #endregion // Show/Hide All Items

        #region ColumnlistWidth

        internal int ColumnlistWidth
        {
			get
			{
				return this.columnListWidth;
			}

			set
			{
				if ( this.columnListWidth != value )
				{
					// Dirty the child elements and invalidate.
					// 
					this.columnListWidth = value;
					this.DirtyChildElements( false );
					this.Invalidate( true );
				}
			}
		}

		#endregion // columnListWidth

		#region ColumnListHeight

		internal int ColumnListHeight
		{
			get
			{
				return this.columnListHeight;
			}

			set
			{
				if ( this.columnListHeight != value )
				{
					this.columnListHeight = value;
					this.DirtyChildElements( false );
					this.Invalidate( true );
				}
			}
		}

		#endregion // ColumnListHeight

        #region ItemBeingDragged

        internal IProvideRowLayoutColumnInfo ItemBeingDragged
        {
            get { return this.itemBeingDragged; }
            set
            {
                this.itemBeingDragged = value;
            }
        }

        #endregion // ItemBeingDragged

        internal void Initialize(UltraGridBand band)
        {
            this.PrimaryContext = band;

            this.SelectedHeaders = null;

            this.DirtyChildElements(true);
        }

        internal UltraGridBand Band
        {
            get { return (UltraGridBand)this.PrimaryContext; }
        }

        #region AdjustForBorders

        internal static Size AdjustForBorders(Size size, UIElementBorderStyle borderStyle, Border3DSide borderSides)
        {
            UIElementBorderWidths widths = DrawUtility.CalculateBorderWidths(borderStyle, borderSides);

            size.Width += widths.Left + widths.Right;
            size.Height += widths.Top + widths.Bottom;

            return size;
        }

        #endregion // AdjustForBorders
        
        #region ScrollTimer

        private System.Windows.Forms.Timer ScrollTimer
        {
            get
            {
                if (null == this.scrollTimer)
                {
                    this.scrollTimer = Infragistics.Win.Utilities.CreateTimer();
                    this.scrollTimer.Tick += new System.EventHandler(this.OnScrollTimerTick);

                    this.scrollTimer.Interval = DEFAULT_COLUMN_LIST_WIDTH;

                    this.scrollTimer.Enabled = false;
                }
                return this.scrollTimer;
            }
        }

        // Scrolls the layout area when dragging an item outside of it.
        // 
        internal void OnScrollTimerTick( object sender, EventArgs e )
        {
            if ( ! this.HasCapture || !this.isDragging )
            {
                if ( null != this.scrollTimer )
                    this.scrollTimer.Stop( );

                return;
            }

            Point mousePos = this.Control.PointToClient( System.Windows.Forms.Control.MousePosition );
            ScrollableAreaUIElement scrollableArea = this.scrollableLayoutAreaElem;

            if ( null == scrollableArea )
                return;

            Rectangle clientArea = scrollableArea.Rect;
            if ( mousePos.X < clientArea.X )
            {
                double speedFactor = (double)( clientArea.X - mousePos.X ) / (double)Math.Max( 400, clientArea.X - mousePos.X );
                scrollableArea.Scroll( ScrollableAreaUIElement.ScrollDirection.Left, speedFactor );
            }
            else if ( mousePos.X > clientArea.Right )
            {
                double speedFactor = (double)( mousePos.X - clientArea.Right ) / (double)Math.Max( 400, mousePos.X - clientArea.Right );
                scrollableArea.Scroll( ScrollableAreaUIElement.ScrollDirection.Right, speedFactor );
            }

            if ( mousePos.Y < clientArea.Y )
            {
                double speedFactor = (double)( clientArea.Y - mousePos.Y ) / (double)Math.Max( 400, clientArea.Y - mousePos.Y );
                scrollableArea.Scroll( ScrollableAreaUIElement.ScrollDirection.Above, speedFactor );
            }
            else if ( mousePos.Y > clientArea.Bottom )
            {
                double speedFactor = (double)( mousePos.Y - clientArea.Bottom ) / (double)Math.Max( 400, mousePos.Y - clientArea.Bottom );
                scrollableArea.Scroll( ScrollableAreaUIElement.ScrollDirection.Below, speedFactor );
            }
        }

        #endregion ScrollTimer

		internal bool IsDragging
		{
			get
			{
				return this.isDragging && this.hasCapture;
			}
		}

		internal Point LastMouseDownPoint
		{
			set { this.lastMouseDownPoint = value; }
		}

		internal bool ExternalDragSource
		{
			get { return this.externalDragSource; }
			set
			{
				this.externalDragSource = value;
				if ( value ) this.hasCapture = true;
			}
		}

		internal Infragistics.Win.UIElement DragElement
		{
			get { return this.dragElem; }
			set { this.dragElem = value; }
		}

		internal void OnDragStart()
		{
			if (this.itemBeingDragged != null)
			{
				GridBagLayoutDragManager.GridBagLayoutDragType dragType = GridBagLayoutDragManager.GridBagLayoutDragType.Move;

				if ( this.inSpanDragMode )
				{
					if ( this.dragElem is CellUIElement )
						dragType = GridBagLayoutDragManager.GridBagLayoutDragType.Cell;
					else
						dragType = GridBagLayoutDragManager.GridBagLayoutDragType.HeaderAndCell;
				}
                
				ILayoutItem item = this.itemBeingDragged.HeaderLayoutItem;
                if ( this.dragElem is CellUIElement )
					item = this.itemBeingDragged.ContentLayoutItem;

                this.CreateDragManager( this.ItemBeingDragged, item, dragType );

				if ( this.inSpanDragMode && ! this.ExternalDragSource )
				{

					bool labelFillsHorizontally = false;
                    LabelPosition labelPos = this.ItemBeingDragged.RowLayoutColumnInfo.LabelPositionResolved;

                    if ( LabelPosition.Top == labelPos || LabelPosition.Bottom == labelPos )
					{
						labelFillsHorizontally = true;
					}

					bool isHeaderElem = this.dragElem is HeaderUIElement;
					bool isGroupHeaderElem = isHeaderElem && ( ( (UltraWinGrid.HeaderUIElement)this.dragElem ).Header is GroupHeader );

					dragStrategy.DragSpanStart(
						this.spanDragModeHorizontal,
                        this.AreColumnHeadersInSeparateArea,
						isHeaderElem,
						this.Band.CardView,
						labelFillsHorizontally,
						isGroupHeaderElem,
						this.Control.DragDropIndicatorSettings.Color
						);
				}
				else
				{
					UIElement[] elements = this.dragManager.GetDragElements( this.itemBeingDragged, false );
					if ( elements != null )
					{
						Point mouseOffset = GridBagLayoutDragManager.GetMouseOffSet( elements );
						this.dragStrategy.DragStart( elements, mouseOffset, .6d, this.Control.DragDropIndicatorSettings );
					}
				}
				
				// Scroll when dragging an item outside the layout area.
				// 
				this.isDragging = true;
				this.ScrollTimer.Start(); 
				this.OnScrollTimerTick( null, null );

				this.DirtyChildElements( true );
			}
		}

		internal void OnDragMove(System.Windows.Forms.MouseEventArgs e)
		{
			if (this.inSpanDragMode && !this.ExternalDragSource )
			{
				string text;
				this.GetDragSpanInfo(e.Location, out this.drawDropRect, out text);

				this.dragStrategy.DragSpanMove(
					e.Location,
					this.dragElem,
					this.ItemBeingDragged.Header,
					this.ItemBeingDragged.ContentLayoutItem
					);
				this.Invalidate( true ); 

				if (text != null && text.Length > 0 )
				{
					if ( null == this.tooltip )
					{
						this.tooltip = new Infragistics.Win.ToolTip( this.Control );

						try
						{
							// Use the generic font family name constants.
							// 
							this.tooltip.Font = new Font( FontFamily.GenericMonospace, this.tooltip.Font.Size );
						}
						catch (Exception)
						{
						}
					}

					this.tooltip.ToolTipText = text;

					// Show the tip in the top of the drop rect.
					// 
					Rectangle rectScreen = this.Control.RectangleToScreen( this.drawDropRect );

					this.tooltip.Show( new Point( rectScreen.X, rectScreen.Y - 5 ), 0, true, true, true, rectScreen, false, true );

					if ( null != this.tooltip.Control )
						this.tooltip.Control.Update( );
				}
			}
			else
			{
				this.dragStrategy.DragMove(e.Location);
			}
		}
		
		private void OnDragEnd(bool canceled)
        {
            this.isDragging = false;
            if ( null != this.tooltip )
                this.tooltip.Hide( );

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            if ( null != this.scrollTimer )
                this.scrollTimer.Stop( );

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			if (canceled == false)
			{
				Point mousePos = this.Control.PointToClient( System.Windows.Forms.Control.MousePosition );

				if ( this.inSpanDragMode && ! this.ExternalDragSource )
				{
					this.SuppressGridPropertyChanged( );
					try
					{
						this.dragStrategy.DragSpanEnd( mousePos, this.dragElem, this.ItemBeingDragged.Header, this.ItemBeingDragged.ContentLayoutItem );
					}
					finally
					{
						this.ResumeGridPropertyChanged( );
					}

					this.drawDropRect = Rectangle.Empty;
				}
				else
				{
					this.SuppressGridPropertyChanged( );
					try
					{
						this.dragStrategy.DragEnd( mousePos );
					}
					finally
					{
						this.ResumeGridPropertyChanged( );
					}

					if ( this.ExternalDragSource )
					{
                        HeaderUIElement headerElem = this.dragElem as HeaderUIElement;

						if ( null != headerElem )
						{
							// Set it to false to make it visible again.
							// 
							this.SuppressGridPropertyChanged( );

							if ( null != headerElem.Header.Column ) 
								headerElem.Header.Column.Hidden = false;
							else
								headerElem.Header.Group.Hidden = false;

                            // Headers dragged into hidden columns' locations may end up
                            // overlapping other headers, so move the overlapped items out of
                            // the way horizontally.
                            // 
                            this.EnsureItemDoesntOverlap( headerElem.Header, headerElem.Header, true );

							this.ResumeGridPropertyChanged( );
						}
					}
				}
			}

			this.DestroyDragManager();
			this.DirtyChildElements( true );		
        }

        #region EnsureItemDoesntOverlap

        #region Private Properties - CellAreaLayoutManager & HeaderAreaLayoutManager

        private GridBagLayoutManager CellAreaLayoutManager
		{
            get
            {
                if ( null != this.Band )
                    return ((IGridDesignInfo)this.Band.Layout.Grid).GetCellAreaGridBagLayoutManager( this.Band );

                return null;
            }
		}
		private GridBagLayoutManager HeaderAreaLayoutManager
		{
            get
            {
                if ( null != this.Band )
					return ((IGridDesignInfo)this.Band.Layout.Grid).GetHeaderAreaGridBagLayoutManager( this.Band );

				return null;
            }
		}

		#endregion // Private Properties - CellAreaLayoutManager & HeaderAreaLayoutManager

        #region GetVisibleItems

		private static IProvideRowLayoutColumnInfo[] GetVisibleItems(UltraGridBand band, bool getColumns)
		{
			return GetVisibleItems(band, null, getColumns);
		}

		private static IProvideRowLayoutColumnInfo[] GetVisibleItems(UltraGridBand band, IProvideRowLayoutColumnInfo forceIncludeItem, bool getColumns)
		{

			List<IProvideRowLayoutColumnInfo> items = new List<IProvideRowLayoutColumnInfo>(band.Columns.Count + band.Groups.Count);

			if (band.RowLayoutStyle == RowLayoutStyle.GroupLayout)
			{
				for (int i = 0; i < band.Groups.Count; i++)
				{
					UltraGridGroup group = band.Groups[i];

					GetVisibleItemsHelper(items, group.Header, group.IsVisibleInLayout, forceIncludeItem);
				}
			}

			for (int i = 0; i < band.Columns.Count; i++)
			{
				UltraGridColumn column = band.Columns[i];

				IProvideRowLayoutColumnInfo c = getColumns ? column : (IProvideRowLayoutColumnInfo)column.Header;

				GetVisibleItemsHelper(items, c, column.IsVisibleInLayout, forceIncludeItem);
			}

			return items.ToArray();
		}

		private static void GetVisibleItemsHelper(List<IProvideRowLayoutColumnInfo> itemList, IProvideRowLayoutColumnInfo item, bool isVisible, IProvideRowLayoutColumnInfo forceIncludeItem)
		{
			// Hidden items are only included if they're the item being forced.
			//
			if (isVisible || (null != forceIncludeItem && forceIncludeItem.RowLayoutColumnInfo == item.RowLayoutColumnInfo))
			{
				itemList.Add(item);
			}
		}

		#endregion // GetVisibleItems

        #region EnsureItemDoesntOverlap method

        /// <summary>
        /// This method just ensures that the specified item (column, band
        /// header or group header) doesn't overlap with any other visible items
        /// in the same area.
        /// </summary>
        /// <param name="item">Resizing item which we will update other items around.</param>
        /// <param name="spanXChanged">True if spanX changed or false if span y changed.</param>
        internal void EnsureItemDoesntOverlap( IProvideRowLayoutColumnInfo rowLayoutColumnInfoProvider, ILayoutItem item, bool spanXChanged )
		{
			this.SuppressGridPropertyChanged( );
			try
			{
				bool isColumn = item is UltraGridColumn;
				IProvideRowLayoutColumnInfo[] items = RowLayoutGridControlUIElement.GetVisibleItems( this.Band, isColumn );
				
				int index = Array.IndexOf( items, item );

				if ( index < 0 )
					return;

				Hashtable gcsTable = null;

				try
				{
					this.CreateDragManager( rowLayoutColumnInfoProvider, item, GridBagLayoutDragManager.GridBagLayoutDragType.Move );

					gcsTable = ((IGridBagLayoutDragManager)this.dragManager).GetResolvedGCs( );

					ILayoutItem[] gcs = this.ItemsToLayoutItems( items );

					GridBagLayoutDragStrategy.EnsureItemDoesntOverlap( item, gcs, gcsTable, spanXChanged, null );

					((IGridBagLayoutDragManager)this.dragManager).SetResolvedGCs( gcsTable, null );
				}
				finally
				{
					// Always destroy the drag manager, even if there is an exception.
					this.DestroyDragManager( );
				}
			}
			finally
			{	
				this.ResumeGridPropertyChanged( );
			}
        }

		#endregion // EnsureItemDoesntOverlap method

		#endregion // EnsureItemDoesntOverlap

		#region SuppressGridPropertyChanged/ResumeGridPropertyChanged

		internal void SuppressGridPropertyChanged()
		{
            this.dontProcessGridPropertyChangedCount++;
		}

		internal void ResumeGridPropertyChanged()
		{
            this.dontProcessGridPropertyChangedCount--;
            this.RefreshColumnInfoPropertyGrid( );
		}

		internal void RefreshColumnInfoPropertyGrid( )
		{
			this.RefreshColumnInfoPropertyGrid( false );
		}

        // If update is true then the property grid is refreshed immediately. Otherwise
        // it's only marked dirty and gets refreshed the next time the child elements
        // are positioned.
        //
        internal void RefreshColumnInfoPropertyGrid( bool update )
        {
            RowLayoutPageControl layoutPageCtrl = this.Control.RowLayoutPageControl;
            PropertyGrid pg = null != layoutPageCtrl ? layoutPageCtrl.PropertyGridRowLayoutColumnInfo : null;

            if ( null != pg )
            {
                if ( update )
                {
                    pg.Refresh( );
                    this.isPropertyGridDirty = false;
                }
                else
                {
                    this.isPropertyGridDirty = true;
                }
            }
        }

		internal bool GridPropertyChangedSupressed
		{
			get
			{
				return this.dontProcessGridPropertyChangedCount > 0;
			}
		}

		#endregion // SuppressGridPropertyChanged/ResumeGridPropertyChanged

		#region OnGridPropertyChanged

		internal void OnGridPropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
		{
			
			if (this.GridPropertyChangedSupressed)
				return;

			PropChangeInfo rootChangeInfo = e.ChangeInfo.FindTrigger(null);

			// Check for the specific property changes that we need to process.
			//
			if ((rootChangeInfo != null) &&
				(rootChangeInfo.PropId is Infragistics.Win.UltraWinGrid.PropertyIds))
			{
				Infragistics.Win.UltraWinGrid.PropertyIds propId = (Infragistics.Win.UltraWinGrid.PropertyIds)rootChangeInfo.PropId;

				if (rootChangeInfo.Source is IProvideRowLayoutColumnInfo)
				{
					// This allows the overlapping items to be re-positioned if we change
					// the Hidden property of a column, since the Hidden property on the
					// ColumnInfo does not propagate up.
					//
					IProvideRowLayoutColumnInfo rowLayoutColumnInfo = rootChangeInfo.Source as IProvideRowLayoutColumnInfo;
					ILayoutItem item = null;
					if (rowLayoutColumnInfo != null)
						item = rowLayoutColumnInfo.Header;

					if (item != null)
					{
                        if ( Infragistics.Win.UltraWinGrid.PropertyIds.Hidden == propId )
						{
                            this.EnsureItemDoesntOverlap( rowLayoutColumnInfo, item, true );

                            // Give the notification that columns hidden changed so the page control
                            // can clear out the invalid entries.
                            // 
                            this.Control.RowLayoutPageControl.OnColumnHiddenChanged( );
						}

                        this.RefreshColumnInfoPropertyGrid( );
                    }
				}
                else if ( rootChangeInfo.Source is UltraGridBand )
                {
                    // Ensure that the groups don't overlap.
                    //
                    if ( (int)Infragistics.Win.UltraWinGrid.PropertyIds.LabelSizingMethod == (int)propId )
                    {
                        this.EnsureGroupsDontOverlap( null );
                    }
                }
                else if ( rootChangeInfo.Source is UltraGridCardSettings )
                {
                    if ( (int)Infragistics.Win.UltraWinGrid.PropertyIds.Style == (int)propId )
                        this.EnsureGroupsDontOverlap( null );
                }
			}

			if ( null != rootChangeInfo
				&& rootChangeInfo.Source is RowLayoutColumnInfo
				&& rootChangeInfo.PropId is Infragistics.Win.UltraWinGrid.PropertyIds )
			{
				RowLayoutColumnInfo lci = (RowLayoutColumnInfo)rootChangeInfo.Source;
				Infragistics.Win.UltraWinGrid.PropertyIds propId = (Infragistics.Win.UltraWinGrid.PropertyIds)rootChangeInfo.PropId;

				// The span may change on a column or on a group.
				ILayoutItem layoutItem = null;
				IProvideRowLayoutColumnInfo columnInfoProvider;
				
				if (lci.Column != null)
				{
					columnInfoProvider = lci.Column;
					layoutItem = lci.Column.Header;
				}
				else
				{
					columnInfoProvider = lci.Group;
					layoutItem = lci.Group.Header;
				}

				if (Infragistics.Win.UltraWinGrid.PropertyIds.SpanX == propId)
				{ 
					this.EnsureItemDoesntOverlap( columnInfoProvider, layoutItem, true);
				}
				else if (Infragistics.Win.UltraWinGrid.PropertyIds.SpanY == propId)
				{
					// Ensure items don't overlap in the row-cell area
					this.EnsureItemDoesntOverlap(columnInfoProvider, layoutItem, false);
				}
				else if (Infragistics.Win.UltraWinGrid.PropertyIds.OriginX == propId)
				{
					this.SuppressGridPropertyChanged( );
					try
					{
						lci.ResetOriginX( );
						lci.ResetOriginY( );
					}
					finally
					{
						this.ResumeGridPropertyChanged( );
					}

					this.EnsureItemDoesntOverlap( columnInfoProvider, layoutItem, true);

					// Because we are resetting origins, this entry might not be an existing
					// column in that region and so needs to get cleared out.
					// 
					this.Control.RowLayoutPageControl.OnColumnHiddenChanged( );
				}
				else if ( Infragistics.Win.UltraWinGrid.PropertyIds.Width == propId && layoutItem is GroupHeader )
				{
					this.EnsureItemDoesntOverlap( columnInfoProvider, layoutItem, true);
				}

				this.RefreshColumnInfoPropertyGrid( );
			}
		}

		#endregion // OnGridPropertyChanged

        #region Span resizing code

        #region GetSpanAdjustableElementFromPoint

        private UIElement GetSpanAdjustableElementFromPoint( Point point )
        {
            return this.GetSpanAdjustableElementFromPoint( this, point, Axis.HorizontalOrVertical );
        }

        private UIElement GetSpanAdjustableElementFromPoint( UIElement elem, Point point, Axis axis )
        {
            // When adorners are shown, span resizing is only possible over a span
            // resize adorner.
            //
			bool hasAdorner = false;
            if (this.Control.ShowAdorners)
            {
                UIElement pointElement = this.ElementFromPoint(point);
                if (pointElement is SpanResizeAdornerUIElement)
					hasAdorner = true;
				else
					return null;
            }

            bool inSpanDragMode = Keys.Control == System.Windows.Forms.Control.ModifierKeys || hasAdorner;
            if ( !inSpanDragMode )
                return null;

            Rectangle rect = elem.Rect;
            rect.Inflate( 3, 3 );

            if ( ! rect.Contains( point ) )
                return null;

            // First look through child elements.
            //
            if ( elem.HasChildElements  )
            {
                UIElementsCollection childElements = elem.ChildElements;

                for ( int i = childElements.Count - 1; i >= 0; i-- )
                {
                    UIElement result = this.GetSpanAdjustableElementFromPoint(
                        childElements[i], point, axis );

                    if ( null != result )
                        return result;
                }
            }

            if ( this.SupportsSpanResizing( elem, point, axis ) )
                return elem;

            return null;
		}

        private bool SupportsSpanResizing( UIElement elem, Point point, Axis axis )
        {
            if ( RowLayoutGridControlUIElement.DoesElementSupportSpanResizing( elem, axis ) )
            {
                Rectangle rect;
                if ( Axis.Horizontal == axis || Axis.HorizontalOrVertical == axis )
                {
                    rect = elem.Rect;
                    rect.X = rect.Right - 3;
                    rect.Width = 6;
                    if ( rect.Contains( point ) )
                        return true;
                }

                if ( Axis.Vertical == axis || Axis.HorizontalOrVertical == axis )
                {
                    rect = elem.Rect;
                    rect.Y = rect.Bottom - 3;
                    rect.Height = 6;
                    if ( rect.Contains( point ) )
                        return true;
                }
            }

			return false;
        }

		private bool SupportsHorizSpanResizing( Point mousePos )
		{
            return null != this.GetSpanAdjustableElementFromPoint( this, mousePos, Axis.Horizontal );
		}

		private bool SupportsVertSpanResizing( Point mousePos )
		{
            return null != this.GetSpanAdjustableElementFromPoint( this, mousePos, Axis.Vertical );
		}

        internal bool AreColumnHeadersInSeparateArea
        {
            get
            {
                UltraGridBand band = this.Band;

                if ( null != band )
                {
                    if ( band.CardView )
                        return CardStyle.MergedLabels == band.CardSettings.Style;
                    else
                        return RowLayoutLabelStyle.Separate == band.RowLayoutLabelStyle;
                }

                return false;
            }
        }

        #endregion // GetSpanAdjustableElementFromPoint

        #endregion // Span resizing code

        internal bool IsLayoutFunctionalityOn
        {
            get
            {
                return null != this.Band && this.Band.UseRowLayout;
            }
        }

        private void CreateDragManager( IProvideRowLayoutColumnInfo itemBeingDragged, ILayoutItem layoutItem, GridBagLayoutDragManager.GridBagLayoutDragType dragType )
        {
            if ( null != itemBeingDragged.Header.Column )
                this.dragManager = new DesignTimeGridBagLayoutDragManager( itemBeingDragged.Header.Column, layoutItem, dragType, this.Control );
            else
                this.dragManager = new DesignTimeGridBagLayoutDragManager( itemBeingDragged.Header.Group, layoutItem, dragType, this.Control );

            this.dragStrategy = new GridBagLayoutDragStrategy(this.dragManager);

            ((IGridDesignInfo)this.Band.Layout.Grid).GridBagLayoutDragStrategy = this.dragStrategy;
        }

        private void DestroyDragManager()
        {
            if ( null != this.dragStrategy )
            {
                this.dragStrategy.Dispose( );
                this.dragStrategy = null;
            }

            this.dragManager = null;
            ((IGridDesignInfo)this.Band.Layout.Grid).GridBagLayoutDragStrategy = null;
        }

        internal static bool DoesElementSupportSpanResizing( UIElement element, Axis axis )
        {
            if ( element is CellUIElement )
            {
                return true;
            }
            else if ( element is HeaderUIElement )
            {
                HeaderBase header = ((HeaderUIElement)element).Header;
                
				if ( header.Column != null ) 
				{
                    return true;
				}

                if ( null != header.Group )
                {
                    switch (header.Group.RowLayoutGroupInfo.LabelPositionResolved)
                    {
                        case LabelPosition.Left:
                        case LabelPosition.Right:
						{
							return RowLayoutGridControlUIElement.Axis.Horizontal != axis;
						}
                        case LabelPosition.Top:
                        case LabelPosition.Bottom:
                        {
							return RowLayoutGridControlUIElement.Axis.Vertical != axis;
						}
                        default:
                        Debug.Assert(false);
                        return true;
                    }
                }
            }
            
            return false;
        }

        #region GetChildGroups

        private List<UltraGridGroup> GetChildGroups( UltraGridGroup parentGroup )
        {
			List<UltraGridGroup> childGroups = new List<UltraGridGroup>();

			foreach (UltraGridGroup group in this.Band.Groups)
			{
				if (group.RowLayoutGroupInfo.ParentGroup == parentGroup)
					childGroups.Add(group);
			}
			return childGroups;
        }

		#endregion // GetChildGroups

		#region GetDragSpanInfo

		private void GetDragSpanInfo( Point mousePos, out Rectangle itemRect, out string toolTipValue )
        {
            itemRect = Rectangle.Empty;
            toolTipValue = string.Empty;
            if ( null == this.ItemBeingDragged )
                return;

            UltraGridBand band = this.Band;

            UIElement container = null;
            if ( this.AreColumnHeadersInSeparateArea && this.dragElem is HeaderUIElement )
            {
                container = this.GetDescendant( typeof( BandHeadersUIElement ) );
                if ( null == container )
                    container = this.GetDescendant( typeof( CardLabelAreaUIElement ) );
            }
            else
            {
                container = this.GetDescendant( typeof( RowCellAreaUIElement ) );
            }

            if ( null == container )
                return;

            ILayoutItem movedHeader = this.ItemBeingDragged.Header.Column;
            ILayoutItem headerLayoutItem = this.ItemBeingDragged.Header;
            ILayoutItem movedCell = null;

            GridBagLayoutItemDimensionsCollection dims = null;
            Rectangle bounds = container.RectInsideBorders;
            Rectangle fakeContainer = new Rectangle( new Point( 0, 0 ), bounds.Size );
            int extraSpan = 0;

            if ( container is RowCellAreaUIElement )
            {
                dims = this.CellAreaLayoutManager.GetLayoutItemDimensions( new LayoutContainer( fakeContainer ), null );
                if ( this.dragElem is HeaderUIElement || null == movedHeader )
                    movedCell = headerLayoutItem;
                else
                    movedCell = movedHeader;
            }
            else if ( container is BandHeadersUIElement || container is CardLabelAreaUIElement )
            {
                if ( container is BandHeadersUIElement )
                {
                    extraSpan = band.RowSelectorWidthResolved;
                    fakeContainer.Width -= extraSpan;
                }

                dims = this.HeaderAreaLayoutManager.GetLayoutItemDimensions( new LayoutContainer( fakeContainer ), null );
                movedCell = headerLayoutItem;
            }

            if ( null == movedCell || ! dims.Exists( movedCell ) )
                return;

            GridBagLayoutDragStrategy.NormalizeDims( dims );

            Point currentPoint = new Point( mousePos.X - bounds.X - extraSpan, mousePos.Y - bounds.Y );

            Point adjustmentPoint = currentPoint;
            int adjustedColumn = -1, adjustedRow = -1;

            for ( int i = 1; i < dims.ColumnDims.Length; i++ )
            {
                // Skip the stops up to the end of the item's first column so the span
                // never ends before it starts.
                //
                if ( i - dims[ movedCell ].OriginX < 1 )
                    continue;

                if ( currentPoint.X >= ( dims.ColumnDims[i-1] + dims.ColumnDims[i] ) / 2 )
                {
                    adjustedColumn = i;
                    adjustmentPoint.X = dims.ColumnDims[i];
                }
            }

            for ( int i = 1; i < dims.RowDims.Length; i++ )
            {
                if ( i - dims[ movedCell ].OriginY < 1 )
                    continue;

                if ( currentPoint.Y >= ( dims.RowDims[i-1] + dims.RowDims[i] ) / 2 )
                {
                    adjustedRow = i;
                    adjustmentPoint.Y = dims.RowDims[i];
                }
            }

            // See if we need to resize the array
            //
            if (currentPoint.X > dims.ColumnDims[dims.ColumnDims.Length - 1])
            {
                adjustedColumn += ( currentPoint.X - dims.ColumnDims[ dims.ColumnDims.Length - 1 ] )
                    / DRAG_COLUMN_BACKALPHA;

                adjustmentPoint.X += ((adjustedColumn - dims.ColumnDims.Length) + 1) 
                    * DRAG_COLUMN_BACKALPHA;
            }

            // See if we need to resize the array
            //
            if (currentPoint.Y > dims.RowDims[dims.RowDims.Length - 1])
            {
                adjustedRow += ( currentPoint.Y - dims.RowDims[ dims.RowDims.Length - 1 ] ) / 20;
                adjustmentPoint.Y += ((adjustedRow - dims.RowDims.Length) + 1) * 20;
            }

            LabelPosition labelPosition = this.ItemBeingDragged.RowLayoutColumnInfo.LabelPositionResolved;

            int actualSpanX;
            int actualSpanY;
            int width;
            int height;

            if ( this.spanDragModeHorizontal )
            {
                actualSpanY = dims[ movedCell ].SpanY;
                actualSpanX = Math.Max( 1, adjustedColumn - dims[movedCell].OriginX );
                adjustedColumn = dims[movedCell].OriginX + actualSpanX;

                if (adjustedColumn < dims.ColumnDims.Length)
                    adjustmentPoint.X = dims.ColumnDims[adjustedColumn];

                int minimumSize = movedCell.MinimumSize.Width;
                width = Math.Max( minimumSize, adjustmentPoint.X - dims[ movedCell ].Bounds.X );
                height = dims[ movedCell ].Bounds.Height;
            }
            else
            {
                actualSpanX = dims[ movedCell ].SpanX;
                actualSpanY = Math.Max( 1, adjustedRow - dims[ movedCell ].OriginY );
                adjustedRow = dims[ movedCell ].OriginY + actualSpanY;

                if (adjustedRow < dims.RowDims.Length)
                    adjustmentPoint.Y = dims.RowDims[adjustedRow];

                int minimumSize = movedCell.MinimumSize.Height;
                width = dims[ movedCell ].Bounds.Width;
                height = Math.Max( minimumSize, adjustmentPoint.Y - dims[ movedCell ].Bounds.Y );
            }
            itemRect = new Rectangle( dims[ movedCell ].Bounds.Location, new Size( width, height ) );

            #region PositionOfMovedItem

            int movedItemNewLabelSpanX = -1;
            int movedItemNewLabelSpanY = -1;
            int movedItemNewCellSpanX = -1;
            int movedItemNewCellSpanY = -1;
            int movedItemNewSpanX = -1;
            int movedItemNewSpanY = -1;

            if (this.AreColumnHeadersInSeparateArea)
            {
                if ( this.spanDragModeHorizontal )
                    movedItemNewSpanX = actualSpanX;
                else
                    movedItemNewSpanY = actualSpanY;
            }
            else
            {
                #region NotInSeparateHeaderArea

                if ( headerLayoutItem == movedCell )
                {
                    if ( this.spanDragModeHorizontal )
                    {
                        if ( LabelPosition.Top == labelPosition || 
                            LabelPosition.Bottom == labelPosition )
                        {
                            movedItemNewLabelSpanX = actualSpanX;
                        }
                        else
                        {
                            if ( null != movedHeader && dims.Exists( movedHeader ) )
                            {
                                int itemRectX = itemRect.X, itemRectWidth = itemRect.Width;
                                itemRect = Rectangle.Union( itemRect, 
                                    dims[movedHeader].Bounds );
                                itemRect.X = itemRectX;
                                itemRect.Width = itemRectWidth;
                            }

                            movedItemNewSpanX = actualSpanX;
                        }
                    }
                    else
                    {
                        // Include the cell rect as well so the cue displays the area
                        // the item will span.
                        // 
                        if ( LabelPosition.Left == labelPosition || 
                            LabelPosition.Right == labelPosition )
                        {
                            movedItemNewLabelSpanY = actualSpanY;
                        }
                        else
                        {
                            if ( null != movedHeader && dims.Exists( movedHeader ) )
                            {
                                int itemRectY = itemRect.Y, itemRectHeight = itemRect.Height;
                                itemRect = Rectangle.Union( itemRect, 
                                    dims[movedHeader].Bounds );
                                itemRect.Y = itemRectY;
                                itemRect.Height = itemRectHeight;
                            }

                            movedItemNewSpanY = actualSpanY;
                        }
                    }
                }
                else
                {
                    if ( this.spanDragModeHorizontal )
                    {
                        if ( LabelPosition.Top == labelPosition || 
                            LabelPosition.Bottom == labelPosition )
                        {
                            movedItemNewCellSpanX = actualSpanX;
                            movedItemNewSpanX = movedItemNewCellSpanX + dims[ headerLayoutItem ].SpanX;
                        }
                        else
                        {
                            if ( dims.Exists( headerLayoutItem ) )
                            {
                                int itemRectX = itemRect.X, itemRectWidth = itemRect.Width;
                                itemRect = Rectangle.Union( itemRect, dims[headerLayoutItem].Bounds );
                                itemRect.X = itemRectX;
                                itemRect.Width = itemRectWidth;
                            }

                            movedItemNewSpanX = actualSpanX;
                        }
                    }
                    else
                    {
                        if ( LabelPosition.Left == labelPosition || 
                            LabelPosition.Right == labelPosition )
                        {
                            movedItemNewCellSpanY = actualSpanY;
                            movedItemNewSpanY = movedItemNewCellSpanY + dims[ headerLayoutItem ].SpanY;
                        }
                        else
                        {
                            if ( dims.Exists( headerLayoutItem ) )
                            {
                                int itemRectY = itemRect.Y, itemRectHeight = itemRect.Height;
                                itemRect = Rectangle.Union( 
                                    itemRect, dims[headerLayoutItem].Bounds );
                                itemRect.Y = itemRectY;
                                itemRect.Height = itemRectHeight;
                            }

                            movedItemNewSpanY = actualSpanY;
                        }
                    }
                }
                #endregion // NotInSeparateHeaderArea
            }
            #endregion PositionOfMovedItem

            if ( extraSpan > 0 && 0 == itemRect.X && 
                RowSelectorHeaderStyle.SeparateElement == this.Band.RowSelectorHeaderStyleResolved )
            {
                itemRect.X -= extraSpan;
                itemRect.Width += extraSpan;
            }

            itemRect.Offset( bounds.X + extraSpan, bounds.Y );

            #region New Message
            RowLayoutColumnInfo lci = this.ItemBeingDragged.RowLayoutColumnInfo;

            System.Text.StringBuilder sb = new System.Text.StringBuilder( 50 );
            if ( movedItemNewLabelSpanX > 0 )
            {
                sb.Append( "Label Span = " ).Append( movedItemNewLabelSpanX ).Append( "\n" );
                sb.Append( "SpanX      = " ).Append( lci.SpanXResolved + 
                    ( movedItemNewLabelSpanX - lci.LabelSpanResolved ) ).Append( "\n" );
            }
            else if ( movedItemNewLabelSpanY > 0 )
            {
                sb.Append( "Label Span = " ).Append( movedItemNewLabelSpanY ).Append( "\n" );
                sb.Append( "SpanY      = " ).Append( lci.SpanYResolved + 
                    ( movedItemNewLabelSpanY - lci.LabelSpanResolved ) ).Append( "\n" );
            }
            else if ( movedItemNewCellSpanX > 0 )
            {
                sb.Append( "Cell Span = " ).Append( movedItemNewCellSpanX ).Append( "\n" );
                sb.Append( "SpanX = " ).Append( movedItemNewSpanX ).Append( "\n" );
            }
            else if ( movedItemNewCellSpanY > 0 )
            {
                sb.Append( "Cell Span = " ).Append( movedItemNewCellSpanY ).Append( "\n" );
                sb.Append( "SpanY = " ).Append( movedItemNewSpanY ).Append( "\n" );
            }
            else
            {
                if ( movedItemNewSpanX > 0 )
                    sb.Append( "SpanX = " ).Append( movedItemNewSpanX ).Append( "\n" );

                if ( movedItemNewSpanY > 0 )
                    sb.Append( "SpanY = " ).Append( movedItemNewSpanY ).Append( "\n" );
            }

            toolTipValue = sb.ToString( );
            #endregion // New Message
        }

		#endregion // GetDragSpanInfo

		#region EnsureGroupsDontOverlap

		private void EnsureGroupsDontOverlap( UltraGridGroup parentGroup )
		{
			List<UltraGridGroup> childGroups = this.GetChildGroups( parentGroup );

			// Fix the overlapping child groups first before ensuring that their
			// parent group doesn't overlap with other items.
			// 
			foreach ( UltraGridGroup group in childGroups )
				this.EnsureGroupsDontOverlap( group );

			// Only do this if there is a parent group. Top-level groups don't
			// overlap anything.
			// 
			if ( null != parentGroup )
				this.EnsureItemDoesntOverlap( parentGroup, parentGroup.Header, true );
		}

		#endregion // EnsureGroupsDontOverlap

        #region ItemsToLayoutItems - Private method

        private ILayoutItem[] ItemsToLayoutItems( IProvideRowLayoutColumnInfo[] items )
		{
			ILayoutItem[] items1 = new ILayoutItem[items.Length];

			for ( int i = 0; i < items.Length; i++ )
			{
				items1[i] = this.dragManager.GetLayoutItemInternal( items[i] );
			}

			return items1;
		}

		#endregion // ItemsToLayoutItems

		internal static void SetHeaderHidden(HeaderBase header, bool hidden)
        {
            if (header.Column != null)
            {
                header.Column.Hidden = hidden;
            }
            else if (header.Group != null)
            {
                header.Group.Hidden = hidden;
            }
            else
            {
                Debug.Assert(false, "Unhandled condition in RowLayoutGridControlUIElement.SetHeaderHiden");
            }
        }
        
        #region ShouldDisplayGroupOverlay

        internal bool ShouldDisplayGroupOverlay
		{
            get
            {
                if ( null == this.dragManager )
                    return false;

                if ( null == this.ItemBeingDragged )
                    return false;

                if ( this.inSpanDragMode )
                    return false;

				return true;
			}
		}

		#endregion // ShouldDisplayGroupOverlay

        #region Overrides

        #region Cursor

        /// <summary>
        /// Cursor used for this element.
        /// </summary>
        public override System.Windows.Forms.Cursor Cursor
        {
            get
            {
				if ( ! this.IsDragging )
				{
					Point mousePos = this.Control.PointToClient( System.Windows.Forms.Control.MousePosition );

					if ( this.SupportsHorizSpanResizing( mousePos ) )
						return this.SpanResizeCursorHoriz;
					else if ( this.SupportsVertSpanResizing( mousePos ) )
						return this.SpanResizeCursorVert;
				}

				return base.Cursor;
			}
        }

        #endregion Cursor 

        #region InitAppearance

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			base.InitAppearance( ref appearance, ref requestedProps );
		}

		internal void InternalInitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
            this.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion

		#region Mouse handling

		internal void FireMouseDown( MouseEventArgs e, bool adjustableArea, ref Infragistics.Win.UIElement captureMouseForElement )
		{
			this.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
		}

		protected internal override bool OnMouseDown(  MouseEventArgs e, bool adjustableArea, ref Infragistics.Win.UIElement captureMouseForElement )
		{
			if ( !this.Control.Focused )
			{
				try
				{
					if ( Infragistics.Shared.DisposableObject.HasSamePublicKey( this.Control.GetType( ) ) )
					{
						UIPermission uiPermission = new UIPermission(UIPermissionWindow.AllWindows);
						uiPermission.Assert();
					}
					this.Control.Focus();
				}
				catch ( Exception )
				{
				}
			}

			if ( System.Windows.Forms.MouseButtons.Left != e.Button )
			{
				// Show the context menu in response to right clicking and click count being 1.
				// 
				if ( System.Windows.Forms.MouseButtons.Right == e.Button && 1 == e.Clicks ) 
				{
					ContextMenu contextMenu = null != this.Control.RowLayoutPageControl 
						? this.Control.RowLayoutPageControl.RowLayoutControlContextMenu : null;

					if ( null != contextMenu )
						contextMenu.Show( this.Control, new Point( e.X, e.Y ) );

					return true;
				}

				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
			}

			this.inSpanDragMode = false;

			Point pointInControlCoords = new Point( e.X, e.Y );

			this.lastMouseDownPoint = pointInControlCoords;
			UIElement elem = null;
			elem = this.ElementFromPoint( pointInControlCoords, false );

			UIElement targetElement = null; 

			// First check if it's a span resize location and then look for a header
			// or a cell.
			//
			UIElement spanAdjustableElem = this.GetSpanAdjustableElementFromPoint( pointInControlCoords );

			targetElement = spanAdjustableElem;
			if ( null == targetElement && null != elem )
			{
				// In Card View, the headers element that hosts the labels occupies the entire
				// card area. 
				//
				targetElement = elem.GetAncestor( typeof( HeaderUIElement ) );
			} 
			if ( null == targetElement && null != elem )
			{
				targetElement = elem.GetAncestor( typeof( CellUIElement ) );
			}

			// Select the header
			// 
			HeaderBase selectedHeader = null;
			bool pressCtrlKey = (Keys.Control & System.Windows.Forms.Control.ModifierKeys) == Keys.Control;
			if ( targetElement is HeaderUIElement )
			{
				HeaderUIElement headerUIElem = (HeaderUIElement)targetElement;
				selectedHeader = headerUIElem.Header;
			}
			else if ( targetElement is CellUIElement )
			{
				CellUIElement cellUIElem = (CellUIElement)targetElement;
				selectedHeader = cellUIElem.Column.Header;
			} 

			if ( null == spanAdjustableElem && null != selectedHeader )
			{
				if ( pressCtrlKey )
				{
					this.ToggleSelectedStateOfHeader( selectedHeader );
				}
				else
				{
					this.SelectHeader( selectedHeader, true );
				}
			} 

			if ( null != targetElement && null != selectedHeader )
			{
				if ( targetElement is CellUIElement || ( !this.AreColumnHeadersInSeparateArea && null != selectedHeader.Column ) )
					this.itemBeingDragged = selectedHeader.Column;
				else
					this.itemBeingDragged = selectedHeader;

				this.hasCapture = true;
				captureMouseForElement = this;
				this.dragElem = targetElement;

				// Ctrl + mouse down on a span border starts span dragging.
				// 
				if ( this.SupportsHorizSpanResizing( pointInControlCoords ) )
				{
					this.inSpanDragMode = true;
					this.spanDragModeHorizontal = true;
				}
				else if ( this.SupportsVertSpanResizing( pointInControlCoords ) )
				{
					this.inSpanDragMode = true;
					this.spanDragModeHorizontal = false;
				}

				return true;
			}

			return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
		}

		protected internal override bool OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			this.lastMouseDownPoint = Point.Empty;

			if (this.hasCapture == true)
			{
				if ( this.IsDragging )
				{
                    this.OnDragEnd(false);
				}

				if ( ! this.inSpanDragMode )
				{
                    Point controlCoordMousePos = e.Location;
					Point mousePos = this.Control.PointToScreen( e.Location );

					// Check to see if the mouse is over the designer, if not
					// hide the column...
					//
					if (!this.Control.ClientRectangle.Contains(controlCoordMousePos) )
					{
                        RowLayoutGridControlUIElement.SetHeaderHidden( this.itemBeingDragged.Header, true );
					}
					else
					{
						// The column list is a fixed panel on the page. Adjust the
						// coordinates to the column list...
						// 
						RowLayoutDesignerColumnListControl columnList = this.Control.RowLayoutPageControl.RowLayoutDesignerColumnListControl;
						controlCoordMousePos = columnList.PointToClient( mousePos );

						if ( columnList.ClientRectangle.Contains( controlCoordMousePos ) )
						{
                            RowLayoutGridControlUIElement.SetHeaderHidden( this.itemBeingDragged.Header, true );
						}
					}

                    // When there are no visible columns left and the item came from an
                    // external drag source, keep that header visible so the user doesn't
                    // get confused.
                    //
                    if ( 0 == RowLayoutGridControlUIElement.GetVisibleItems( this.Band, true ).Length )
                    {
                        if ( this.Control.ClientRectangle.Contains( e.Location ) && this.externalDragSource )
                            RowLayoutGridControlUIElement.SetHeaderHidden( this.itemBeingDragged.Header, false );
                    }
				}

				this.hasCapture = false;
            }

            if ( this.externalDragSource )
            {
                this.Control.RowLayoutPageControl.OnColumnHiddenChanged( );
                this.ExternalDragSource = false;
            }

			this.itemBeingDragged = null;

            return base.OnMouseUp(e);
        }

		protected internal override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if ( Point.Empty != this.lastMouseDownPoint && base.HasCapture && !this.IsDragging )
			{
				// Only start dragging the column if the mouse moved a little bit.
				// Otherwise we'll move or span the column when it was just dragged a tiny
				// bit.
				// 
				int dx = e.X - this.lastMouseDownPoint.X;
				int dy = e.Y - this.lastMouseDownPoint.Y;
				if ( dx * dx + dy * dy > 4 )
				{
					this.OnDragStart( );
					this.lastMouseDownPoint = Point.Empty;
				}

				return;
			}

			if ( this.IsDragging   )
			{
				this.OnDragMove( e );
			}
			else if ( null != this.tooltip && null != this.tooltip.Control 
				&& this.tooltip.Control.Visible )
			{
				this.tooltip.Hide( );
			}

			base.OnMouseMove(e);
		}

		protected internal override void OnDoubleClick(bool adjustableArea)
		{
			// Prevent the resizing from kicking in when the user double clicks in the
			// space between columns/groups/headers. If the mouse is currently positioned
			// over an adjustable area, don't hide anything.
			//
			Point pt = System.Windows.Forms.Control.MousePosition;
			pt = this.Control.PointToClient(pt);

			AdjustableUIElement adjustableElement = this.AdjustableElementFromPoint(pt) as AdjustableUIElement;
			if (adjustableElement != null && adjustableElement.PointInAdjustableArea(pt))
				return;
			
			UIElement elem = this.ElementFromPoint( pt );
            
            if ( null != elem && 
                elem.GetAncestor( typeof( HeaderUIElement ) ) as HeaderUIElement != null )
            {
                HeaderUIElement uiElem = elem.GetAncestor( typeof( HeaderUIElement ) )
                    as HeaderUIElement;

                RowLayoutGridControlUIElement.SetHeaderHidden( uiElem.Header, true );
			}
		}

		protected internal override void OnCaptureAborted()
		{
			try
			{
                if ( this.IsDragging )
				{
					this.OnDragEnd(true);
				}
			}
			finally
			{
				this.hasCapture = false;
			}

			base.OnCaptureAborted();
		}

		#endregion // Mouse handling

        #region GetContext
        /// <summary>
        /// Return the object context associated with the type.
        /// </summary>
        public override object GetContext(System.Type type, bool checkParentElementContexts)
        {
            if (typeof(UltraWinGrid.UltraGridBase) == type)
                return this.Control.Grid;

            return base.GetContext(type, checkParentElementContexts);
        }

        #endregion // GetContext

        #region BorderStyle

        /// <summary>
        /// Border style of the control.
        /// </summary>
        public override Infragistics.Win.UIElementBorderStyle BorderStyle
        {
            get
            {
                if ( this.IsLayoutFunctionalityOn )
                    return UIElementBorderStyle.None;

                return UIElementBorderStyle.Inset;
            }
        }

        #endregion // BorderStyle

        #region PositionChildElements

		protected override void PositionChildElements()
        {
            // Update the property grid so the properties that were disabled previously
            // can now be edited.
            // 
            if ( this.isPropertyGridDirty )
                this.RefreshColumnInfoPropertyGrid( true );

			if ( ! this.IsLayoutFunctionalityOn )
			{
				LabelUIElement label = (LabelUIElement)Infragistics.Win.UIElement.ExtractExistingElement( 
					this.ChildElements, typeof( LabelUIElement ), true ); 

				if ( null == label )
					label = new LabelUIElement( this, "" );

				string layoutNotVisible = "";
				if (this.Band != null && this.Band.UseRowLayout)
					layoutNotVisible = Infragistics.Shared.SR.GetString("RowLayoutDesignerBandWithGroupsMessage");
				else
				{
					layoutNotVisible = Infragistics.Shared.SR.GetString("RowLayoutDesignerNoBandSelectedMessage");
					layoutNotVisible = string.Format(
						layoutNotVisible,
						this.Band != null ? this.Band.Key : "", "\n");
				}

				label.Text = layoutNotVisible;
				label.Rect = Rectangle.Inflate(this.RectInsideBorders, -4, -4);

				base.ChildElements.Clear();
				base.ChildElements.Add(label);

				return;
			}

			// Reset the column widths if they are dirty.
			// 
			IGridDesignInfo gridInfo = this.Control != null ? this.Control.Grid : null;
			if ( null != gridInfo )
			{
				gridInfo.EnsureColScrollRegionMetricsInitialized( );
			}
            
            base.ChildElements.Clear();

            if ( null == this.scrollableLayoutAreaElem )
                this.scrollableLayoutAreaElem = new ScrollableLayoutAreaUIElement(this);

            if (this.layoutAreaElem == null)
                this.layoutAreaElem = new RowLayoutAreaElement(this.scrollableLayoutAreaElem.ClientContainerElem);

            this.scrollableLayoutAreaElem.Initialize(this.layoutAreaElem);
            this.scrollableLayoutAreaElem.Rect = this.RectInsideBorders;
            
            base.ChildElements.Add(this.scrollableLayoutAreaElem);
        }

        #endregion // PositionChildElements

        #region PerformKeyAction

		// Prevents the base from doing column sorting or adding/removing columns
		// when pressing keys like Enter, Space, Ctrl + Add etc...
		// 
		protected override bool PerformKeyAction( System.Enum actionCode, bool shift, bool control )
		{
			// We don't support any key actions so always return false.
			return false;
		}

		#endregion // PerformKeyAction
        
        #region OnDispose

        protected override void OnDispose()
		{
            if ( null != this.scrollTimer )
                this.scrollTimer.Dispose( );

            this.scrollTimer = null;

            if ( null != this.scrollableLayoutAreaElem )
                this.scrollableLayoutAreaElem.Dispose( );

            this.scrollableLayoutAreaElem = null;

            base.OnDispose();
        }
		#endregion

        #endregion Overrides

        #region Private Class : LayoutContainer

        private class LayoutContainer : ILayoutContainer
        {
            private Rectangle rect;

            internal LayoutContainer( Rectangle rect )
            {
                this.rect = rect;
            }

            Rectangle ILayoutContainer.GetBounds( object context )
            {
                return this.rect;
            }

            void ILayoutContainer.PositionItem( ILayoutItem item, Rectangle rect, object context ) { }
        }

        #endregion Private Class : LayoutContainer

        #region Design Time GridBagLayout Drag Manger

        private class DesignTimeGridBagLayoutDragManager : GridBagLayoutDragManager, IGridBagLayoutDragManager
        {
            private UltraGridBand band;
            private RowLayoutGridControl control;

            private ILayoutItem layoutItem;

            public DesignTimeGridBagLayoutDragManager( UltraGridColumn column, ILayoutItem layoutItem, GridBagLayoutDragType dragType, RowLayoutGridControl control )
                : base( column, dragType )
            {
                this.Initialize( column.Band, layoutItem, control );
            }

            public DesignTimeGridBagLayoutDragManager( UltraGridGroup group, ILayoutItem layoutItem, GridBagLayoutDragType dragType, RowLayoutGridControl control )
                : base( group, dragType )
            {
                this.Initialize( group.Band, layoutItem, control );
            }
            
            private void Initialize( UltraGridBand band, ILayoutItem layoutItem, RowLayoutGridControl control )
            {
                this.band = band;
                this.control = control;
                this.layoutItem = layoutItem;
            }

            #region IGridBagLayoutDragManager Members

            Control IGridBagLayoutDragManager.Control
            {
                get { return this.control; }
            }

            GridBagLayoutAllowMoving IGridBagLayoutDragManager.GetAllowMovingResolved( ILayoutItem layoutItem )
            {
                return GridBagLayoutAllowMoving.Anywhere;
            }

            GridBagLayoutAllowSpanSizing IGridBagLayoutDragManager.GetAllowSpanSizingResolved( ILayoutItem layoutItem )
            {
                return GridBagLayoutAllowSpanSizing.Both;
            }

            bool IGridBagLayoutDragManager.IsDropAreaValid( Point point )
            {
                return true;
            }

            #endregion

            #region Base Class Overrides

            protected override Type GetContainerElementType()
            {
                if ( this.IsDraggingCellInCellOnlyArea )
                    return typeof( RowCellAreaUIElement );

                return base.GetContainerElementType();
            }

            protected override UIElement[] GetDragElements( Point pointInControlCoords )
            {
                // Drag the element under the mouse as opposed to the midpoint of the header 
                // we're dragging
                //
                if ( this.IsDraggingCellInCellOnlyArea )
                {
                    UIElement uiElement = this.UIElement;
                    UIElement elem = uiElement.ElementFromPoint( pointInControlCoords  );
                    if ( null != elem )
                    {
                        UIElement cellUIElem = elem.GetAncestor( typeof( CellUIElementBase ) );
                        if ( null != cellUIElem )
                            return new UIElement[] { cellUIElem };
                    }
                }

                return base.GetDragElements( pointInControlCoords );
            }

            public override UIElement[] GetDragElements( IProvideRowLayoutColumnInfo itemBeingDragged, bool isGroupByButton )
            {
                // For column grouping
                //
                if ( this.control.MainElement.ExternalDragSource )
                    return new UIElement[] { this.control.MainElement.DragElement };

                // Drag the element under the mouse as opposed to the midpoint of the header 
                // we're dragging
                //
                if ( this.IsDraggingCellInCellOnlyArea )
                {
                    UIElement uiElement = this.UIElement;
                    Point mousePos = this.control.PointToClient( System.Windows.Forms.Control.MousePosition );
                    UIElement elem = uiElement.ElementFromPoint(mousePos);
                    if ( null != elem )
                    {
                        UIElement cellUIElem = elem.GetAncestor( typeof( CellUIElementBase ) );
                        if ( null != cellUIElem )
                            return new UIElement[] { cellUIElem };
                    }
                }

                return base.GetDragElements( itemBeingDragged, isGroupByButton );
            }

            protected override ILayoutItem GetLayoutItem( IProvideRowLayoutColumnInfo rowLayoutColumnInfoProvider )
            {
                if ( this.IsDraggingCellInCellOnlyArea )
                    return rowLayoutColumnInfoProvider.ContentLayoutItem;

                return base.GetLayoutItem( rowLayoutColumnInfoProvider );
            }

            protected override GridBagLayoutItemDimensionsCollection GetLayoutItemDimensions( ILayoutContainer layoutContainer, object containerContext )
            {
                // Use the CellArea's layout manager so columns can be resized outside the header area 
                // and without having the header area repositioned based on the column position.
                //
                if ( this.IsDraggingCellInCellOnlyArea )
                {
                    GridBagLayoutManager layoutManager = ((IGridDesignInfo)this.band.Layout.Grid).GetCellAreaGridBagLayoutManager( this.band );
                    return layoutManager.GetLayoutItemDimensions( layoutContainer, null );
                }

                return base.GetLayoutItemDimensions( layoutContainer, containerContext );
            }

            protected override UltraGridBase Grid
            {
                get { return this.control.Grid; }
            }

            protected override bool ShouldAllowParentGroupChange( ILayoutChildItem item )
            {
                return true;
            }

            protected override UIElement UIElement
            {
                get { return this.control.MainElement; }
            }

            #endregion // Base Class Overrides

            #region Private/Inetrnal Methods
            internal ILayoutItem GetLayoutItemInternal( IProvideRowLayoutColumnInfo rowLayoutColumnInfoProvider )
            {
                return this.GetLayoutItem( rowLayoutColumnInfoProvider );
            }

            private bool IsDraggingCellInCellOnlyArea
            {
                get
                {
                    return this.layoutItem is UltraGridColumn &&
                        GridBagLayoutDragManager.GridBagLayoutDragType.Move == this.DragType &&
                        this.control.MainElement.AreColumnHeadersInSeparateArea;
                }
            }
            #endregion // Private/Internal Methods
        }

        #endregion Design Time GridBagLayout Drag Manger

        #region Nested enums
		internal enum Axis
		{
			Horizontal,
			Vertical,
			HorizontalOrVertical,
		}

        internal enum ColumnsState
        {
            AllHidden,
            SomeHidden,
            AllVisible
        }
        #endregion // Nested enums
	}
}
