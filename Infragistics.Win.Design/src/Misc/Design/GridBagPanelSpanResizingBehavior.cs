/*
 * Lets the user drag the diamond handle of a layout item in a grid-bag panel in the designer to
 * change how many rows or columns the item spans. A left mouse-down on a
 * GridBagPanelSpanResizingGlyph prepares a GridBagLayoutPanelDragManager for the glyph's item,
 * starts a GridBagLayoutDragStrategy span drag, finds the item's UI element and pushes this
 * behavior as the capture behavior. Moves pass the glyph-adjusted point to the strategy. A
 * mouse-up commits at the last point, while lost capture ends without committing. Either way the
 * strategy is disposed, the designer's selection is refreshed and the behavior is popped.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;

using Infragistics.Win.Layout;
using Infragistics.Shared;
using Infragistics.Win;
using System.Drawing;

namespace Infragistics.Win.Misc.Design
{
	/// <summary>
	/// GridBagPanelSpanResizingBehavior class
	/// </summary>
	internal class GridBagPanelSpanResizingBehavior : Behavior
	{
		#region Member Variables

		private UltraGridBagLayoutPanelDesigner				designer;
		private GridBagLayoutDragStrategy					dragStrategy;
		private BehaviorService								behaviorService;

		// DragManager components
		private GridBagLayoutPanelDragManager				dragManager;

		private LayoutItemUIElement							elementBeingDragged;
		private GridBagPanelSpanResizingGlyph				glyphBeingDragged;

		/// <summary>
		/// Mouse-up has no location, so the last adjusted point from StartDrag or MoveDrag is what
		/// DragSpanEnd receives.
		/// </summary>
		private Point										lastPoint;

		#endregion // Member Variables

		#region Constructor
		internal GridBagPanelSpanResizingBehavior(UltraGridBagLayoutPanelDesigner designer)
		{
			this.designer				= designer;		
			this.behaviorService		= GetService(typeof(BehaviorService)) as BehaviorService;
		}
		#endregion // Constructor

		#region Properties

		#region Designer
		internal UltraGridBagLayoutPanelDesigner Designer
		{
			get
			{
				return this.designer;
			}
		}
		#endregion // Designer

		#region DragManager
		/// <summary>
		/// Returns the <see cref="GridBagLayoutPanelDragManager"/>
		/// </summary>
		internal GridBagLayoutPanelDragManager DragManager
		{
			get
			{
				// Created lazily for the designer's panel and then kept for the behavior's
				// lifetime.
				if ( this.dragManager == null )
					this.dragManager = new GridBagLayoutPanelDragManager( this.designer.Panel );

				return this.dragManager;
			}
		}
		#endregion // DragManager

		#region IDragManager
		internal IGridBagLayoutDragManager IDragManager
		{
			// Returns the field without creating it, so it is only non-null after DragManager has
			// been read, as StartDrag does before using it.
			get { return this.dragManager; }
		}
		#endregion // IDragManager

		#region GlyphBeingDragged

		internal GridBagPanelSpanResizingGlyph GlyphBeingDragged
		{
			get { return this.glyphBeingDragged; }
		}
		#endregion //GlyphBeingDragged	

		#region IsDragging
		/// <summary>
		/// Determines whether a Drag is now in progress.
		/// </summary>
		internal bool IsDragging
		{
			get
			{
				// All three must be set. If StartDrag finds no UI element for the item, the drag
				// counts as not started and moves and mouse-ups are ignored.
				return this.glyphBeingDragged != null &&
					this.dragStrategy != null &&
					this.elementBeingDragged != null ;
			} 
		}
		#endregion // IsDragging

		#endregion // Properties

		#region Methods

		#region Private Methods

        #region MoveDrag
        private void MoveDrag(Glyph g, Point mouseLoc)
		{
			if ( this.IsDragging && this.glyphBeingDragged == g)
			{
				this.lastPoint = this.glyphBeingDragged.GetAdjustedMouseLoc( mouseLoc );
				// The dragged item is passed as both item arguments of the span move.
				this.dragStrategy.DragSpanMove( this.lastPoint, 
					this.elementBeingDragged, this.IDragManager.ItemBeingDragged,  this.IDragManager.ItemBeingDragged );
			}
		}
		#endregion // MoveDrag

		#region EndDrag
		private void EndDrag(Glyph g, bool cancel)
		{
			if ( this.IsDragging && this.glyphBeingDragged == g)
			{
				// A cancel, which comes from lost capture, skips DragSpanEnd, so the span is not
				// changed.
				if ( cancel == false )
				{
					this.dragStrategy.DragSpanEnd( this.lastPoint, this.elementBeingDragged,
						this.IDragManager.ItemBeingDragged, this.IDragManager.ItemBeingDragged );
				}

				this.dragStrategy.Dispose();
				// Nulling the disposed strategy makes the next StartDrag create a fresh one.
				this.dragStrategy = null;

				this.elementBeingDragged = null;
				this.glyphBeingDragged = null;

				this.behaviorService.Invalidate();
				// The selection is refreshed so its glyphs match the layout after the span change.
				this.RefreshSelectionManager();
				this.behaviorService.PopBehavior(this);
			}
		}
		#endregion // EndDrag

		#region GetService

		/// <summary>
		/// Returns the requested service or null if it is unavailable.
		/// </summary>
		/// <param name="serviceType">The <see cref="Type"/> of service needed.</param>
		/// <returns>The service or null if it is unavailable.</returns>
		private object GetService(Type serviceType)
		{
			IServiceProvider provider = this.designer.Component.Site;
			if (provider == null)
				return null;

			return provider.GetService(serviceType);
		}
		#endregion // GetService

		#region RefreshSelectionManager
		private void RefreshSelectionManager()
		{
			this.Designer.RefreshSelectionManager();		
		}
		#endregion // RefreshSelectionManager

		#region StartDrag
		private void StartDrag(Glyph g, Point mouseLoc)
		{
			// A second mouse-down during a drag is ignored.
			if ( this.IsDragging )
				return;
						
			GridBagPanelSpanResizingGlyph span = g as GridBagPanelSpanResizingGlyph;
			if ( span == null )
				return;			

			if ( this.dragStrategy == null )
			{
				this.dragStrategy = new GridBagLayoutDragStrategy( this.DragManager);
			}

			// Use the ILayoutItem that we already have instead of retrieving again rather than
			// relying on the position of the UIElement.
			//
			this.DragManager.Initialize( span.LayoutItem );
            
			// The first argument is true for a horizontal handle and false for a vertical one.
			this.dragStrategy.DragSpanStart( span.Orientation == Orientation.Horizontal,
				true, false, false, false);
			
			this.glyphBeingDragged = span;

			// Seeds lastPoint so a mouse-up with no move in between still ends at a valid point.
			this.lastPoint = this.glyphBeingDragged.GetAdjustedMouseLoc( mouseLoc);

			// Looks up the UI element tied to the item the drag manager was initialized with. If
			// none is found, the field stays null.
			this.elementBeingDragged = this.designer.Panel.MainUIElement.GetDescendant(
				typeof(LayoutItemUIElement), this.IDragManager.ItemBeingDragged ) as LayoutItemUIElement;
			
			// Capture is pushed last, after all drag state is in place.
			this.behaviorService.PushCaptureBehavior( this );
		}
		#endregion // StartDrag

		#endregion // Private Methods

		#endregion // Methods

		#region Overrides

		#region OnLoseCapture
		public override void OnLoseCapture(Glyph g, EventArgs e)
		{
			// Ends with cancel set to true, so the span change is not committed.
			this.EndDrag(g, true);
		}
		#endregion OnLoseCapture

		#region OnMouseDown

		public override bool OnMouseDown(Glyph g, MouseButtons button, Point mouseLoc)
		{
			if (button == MouseButtons.Left)
			{
				this.StartDrag( g, mouseLoc );
			}

			return false;
		}
		#endregion // OnMouseDown
		
		#region OnMouseHover
		public override bool OnMouseHover(Glyph g, Point mouseLoc)
		{
			return base.OnMouseHover(g, mouseLoc);
		}
		#endregion // OnMouseHover

		#region OnMouseMove
		public override bool OnMouseMove(Glyph g, MouseButtons button, Point mouseLoc)
		{
			this.MoveDrag( g, mouseLoc );

			return false;
		}
		#endregion // OnMouseMove

		#region OnMouseUp
		public override bool OnMouseUp(Glyph g, MouseButtons button)
		{
			this.EndDrag( g, false );

			return false;
		}
		#endregion // OnMouseUp

		#endregion // Overrides
	}
}
