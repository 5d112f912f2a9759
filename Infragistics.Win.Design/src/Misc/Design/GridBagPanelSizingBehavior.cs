/*
 * Lets the user drag a row or column boundary of a grid-bag layout panel in the designer to resize
 * it. A left mouse-down on a GridBagPanelSizingGlyph records that glyph and pushes this behavior
 * as the capture behavior, so the later moves and the mouse-up come back here. Moves are passed to
 * the glyph and the old and new drag-line areas are repainted. A mouse-up or lost capture has the
 * glyph apply its drop, clears the recorded glyph and pops the behavior. Events for any other
 * glyph are ignored.
 */
using System;

using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;

using Infragistics.Win.Layout;
using System.Drawing;
using System.Security.Permissions;
using Infragistics.Win;

namespace Infragistics.Win.Misc.Design
{
	/// <summary>
	/// GridBagPanelSizingBehavior.
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	internal class GridBagPanelSizingBehavior : Behavior
	{
		//----------------------------------------------------------------//
		// MemberVariables
		//----------------------------------------------------------------//
		#region Member Variables

		UltraGridBagLayoutPanelDesigner		designer;
		BehaviorService						behaviorService;
		GridBagPanelSizingGlyph				glyphBeingDragged;

		#endregion //Member Variables

		//----------------------------------------------------------------//
		// Constructors
		//----------------------------------------------------------------//
		#region Constructors

		public GridBagPanelSizingBehavior(UltraGridBagLayoutPanelDesigner designer)
		{
			this.designer = designer;
			// designer must be assigned first because GetService reads its component's Site; with
			// no site the behavior service is null.
			this.behaviorService = GetService(typeof(BehaviorService)) as BehaviorService;
		}

		#endregion //Constructors

		#region Designer
		internal UltraGridBagLayoutPanelDesigner Designer
		{
			get { return this.designer; }
		}
		#endregion //Designer

		#region GlyphBeingDragged
		internal GridBagPanelSizingGlyph GlyphBeingDragged
		{
			get { return this.glyphBeingDragged; }
		}
		#endregion //GlyphBeingDragged

		#region GridBagLayoutManager

		internal GridBagLayoutManager GridBagLayoutManager
		{
			get
			{
				// The cast throws if the panel's manager component is of another type. The manager
				// is read on each call rather than stored.
				UltraGridBagLayoutManager manager = (UltraGridBagLayoutManager)this.designer.Panel.GridBagLayoutManagerComponent;
				return manager.GridBagLayoutManager;
			}
		}
		#endregion //GridBagLayoutManager

		//----------------------------------------------------------------//
		// Methods
		//----------------------------------------------------------------//
		#region Methods

		#region Private Methods
		private void EndDrag(Glyph g, bool cancel)
		{
			if (glyphBeingDragged != null && glyphBeingDragged == g)
			{
				// DragDrop runs while the glyph is still recorded. Clearing the field before the
				// repaint stops the highlight line, because the glyph's Paint and
				// CalculateDragLineRect only draw while it is the glyph being dragged.
				glyphBeingDragged.DragDrop();
				glyphBeingDragged = null;

				behaviorService.Invalidate();
				behaviorService.PopBehavior(this);
			}
		}
		private object GetService(Type serviceType)
		{
			IServiceProvider provider = this.designer.Component.Site;
			if (provider == null)
				return null;

			return provider.GetService(serviceType);
		}

		private void InvalidateDragLine()
		{
			if (this.GlyphBeingDragged == null)
				return;

			Rectangle glyphBounds = this.GlyphBeingDragged.CalculateDragLineRect();
			// The drag line is one pixel thick, so inflating it by one on each side, e.g. (L, 80,
			// W, 1) to (L-1, 79, W+2, 3), makes the invalidated area cover a pixel around the
			// line.
			glyphBounds = Rectangle.Inflate(glyphBounds, 1, 1);

			this.behaviorService.Invalidate(glyphBounds);
		}

		private void MoveDrag(Glyph g, Point mouseLoc)
		{
			if (glyphBeingDragged != null && glyphBeingDragged == g)
			{
				// The old line area is invalidated before the glyph stores the new location, and
				// the new area after, so both positions get repainted.
				this.InvalidateDragLine();

				glyphBeingDragged.DragMove(mouseLoc);

				this.InvalidateDragLine();
			}
		}

		private void StartDrag(Glyph g, Point mouseLoc)
		{
			GridBagPanelSizingGlyph gbsg = g as GridBagPanelSizingGlyph;

			if (gbsg != null)
			{
				this.glyphBeingDragged = gbsg;
				// Capture sends later mouse messages to this behavior until EndDrag pops it.
				this.behaviorService.PushCaptureBehavior(this);

				this.InvalidateDragLine();

				this.glyphBeingDragged.DragMove(mouseLoc);

				this.InvalidateDragLine();
			}
		}
		#endregion //Private Methods

		#endregion //Methods

		//----------------------------------------------------------------//
		// Overrides
		//----------------------------------------------------------------//
		#region Overrides
		public override void OnLoseCapture(Glyph g, EventArgs e)
		{
			// Losing capture ends the drag through the same EndDrag path as a mouse-up.
			this.EndDrag(g, true);
			base.OnLoseCapture (g, e);
		}

		public override bool OnMouseDown(Glyph g, MouseButtons button, Point mouseLoc)
		{
			if (button == MouseButtons.Left)
			{
				this.StartDrag(g, mouseLoc);
			}
			
			// Returning false tells the behavior service the message was not handled.
			return false;
		}

		public override bool OnMouseMove(Glyph g, MouseButtons button, Point mouseLoc)
		{
			this.MoveDrag(g, mouseLoc);
			
			return false;
		}

		public override bool OnMouseUp(Glyph g, MouseButtons button)
		{
			this.EndDrag(g, false);

			return false;
		}
		#endregion //Overrides
	}
}
