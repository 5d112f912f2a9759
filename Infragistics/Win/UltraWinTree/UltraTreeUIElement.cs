using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	///		User interface element that represent an instance of the <see cref="UltraTree"/> class.
	/// </summary>
	public class UltraTreeUIElement : ControlUIElementBase
	{
		#region Member Vars

		private UltraTree treeControl;

        private NodeClientAreaUIElement nodeClientAreaUIElement;

		#endregion

		#region Constructor

		internal UltraTreeUIElement( UltraTree control ) : base( control, control )
		{
			treeControl = control;
		}

        #endregion Constructor

        internal UltraTree TreeControl
		{
			get
			{ 
				return treeControl; 
			}
		}

		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UIElementBorderStyle style = this.treeControl.BorderStyle;

				// when using OS themes, only show a 3d border
				if (this.IsBorderThemed && style != UIElementBorderStyle.None)
					return UIElementBorderStyle.InsetSoft;

				return this.treeControl.BorderStyleResolved;
			}
		}

		private bool IsBorderThemed
		{
			get
			{
				UltraTree tree = this.treeControl;

				if (!tree.UseOsThemesResolved || !XPThemes.IsThemeActive)
					return false;
		
				AppearanceData data = new AppearanceData();
				// This flag value asks for border resolution without naming any ordinary
				// appearance property, so a zero result means nothing was resolved.
				AppearancePropFlags flags = (AppearancePropFlags)0x80000000;
				tree.ResolveBorderProperties(ref data, ref flags);
        
				// The border counts as themed unless nothing was resolved and the themed element
				// is fully transparent.
				if (flags == 0 &&
					data.ThemedElementAlpha == Alpha.Transparent)					
					return false;

				return true;
			}
		}

		/// <summary>
		/// Left empty so the base class does not paint the whole element; the child elements paint
		/// their own areas.
		/// </summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// prevent the base from clearing the backcolor on the entire ui element.
		}

		/// <summary>
		/// Left empty for the same reason as the back color: the base must not paint an image
		/// across the whole element.
		/// </summary>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.treeControl.ResolveBorderProperties( ref appearance, ref requestedProps );
		}

		protected override void PositionChildElements()
		{
			UIElementsCollection childElements = this.ChildElements;

			this.childElementsCollection = null;

			// The child collection is detached here and existing elements are pulled back out of
			// the old list, so only the elements re-added below survive this layout pass and the
			// rest are dropped.
			NodeClientAreaUIElement clientArea = (NodeClientAreaUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeClientAreaUIElement), true);

			if ( clientArea == null )
				clientArea = new NodeClientAreaUIElement(this );
			this.nodeClientAreaUIElement = clientArea;
			clientArea.DirtyChildElements(false);

			// Set the rect for the client area
			Rectangle rect = this.RectInsideBorders;

			// Any failure while asking about or measuring the scroll bars is swallowed, leaving
			// the client area at the full inside-border size.
			try
			{
				if ( ((IScrollableControl)this.Control).IsScrollShown( ScrollBarType.vertical ) )
					rect.Width -= ((UltraTree)this.Control).ScrollbarControl.VScrollRect.Width;
			
				if ( ((IScrollableControl)this.Control).IsScrollShown( ScrollBarType.horizontal ) )
					rect.Height -= ((UltraTree)this.Control).ScrollbarControl.HScrollRect.Height;
			}
			catch
			{
			}

			UltraTree tree = this.Control as UltraTree;

			if ( tree.ColumnSettings.SettingsResolved.HasSeparateHeaderAreaInOutlookExpressViewStyle )
			{
				UltraTreeColumnSet clientColSet = tree.ColumnSettings.OutlookExpressDisplayColumnSet;

				if ( null != clientColSet )
				{
					ColumnHeaderAreaUIElement headerAreaUIElem = UIElement.ExtractExistingElement( childElements, typeof( ColumnHeaderAreaUIElement ), true ) as ColumnHeaderAreaUIElement;

					if ( null == headerAreaUIElem )
						headerAreaUIElem = new ColumnHeaderAreaUIElement( this, clientColSet );
					else
						headerAreaUIElem.Initialize( clientColSet );

					ColumnSetLayoutManager layoutManager = clientColSet.LayoutManager;

					Size size = layoutManager.HeaderAreaSize;
					// The header strip is shifted left by the horizontal scroll position so it
					// scrolls with the nodes; for example, a left edge of 2 scrolled by 50 gives
					// an x of -48.
					int xPosition = rect.Left - tree.GetScrollPosition(ScrollBarType.horizontal);
					// The width is capped so the strip never extends past the right inner border,
					// measured from the shifted x position.
					size.Width = Math.Min( size.Width, this.RectInsideBorders.Width - xPosition );

					headerAreaUIElem.Rect = new Rectangle( new Point( xPosition, rect.Top ), size ); 

					this.ChildElements.Add( headerAreaUIElem );

					// The node area starts below the header strip and loses its height, so the two
					// never overlap.
					rect.Y += size.Height;
					rect.Height -= size.Height;
				}
			}

			clientArea.Rect = rect;
			this.ChildElements.Add( clientArea );
            // The client area is verified only after its final rectangle is set, so its children
            // are laid out against the reduced size.
            clientArea.VerifyChildElements();

			UltraTreeDisplayStyle style = this.TreeControl.DisplayStyleResolved;

			ScrollBarViewStyle viewStyle;

			switch( style )
			{
				case UltraTreeDisplayStyle.WindowsVista:
					viewStyle = ScrollBarViewStyle.VisualStudio2005;
					break;
				default:
					viewStyle = ScrollBarViewStyle.Default;
					break;
			}

			// Both bars get the same view style, with the Vista display style mapped to the
			// VisualStudio2005 scroll bar look.
			this.TreeControl.ScrollbarControl.VerticalScroll.ViewStyle = viewStyle;
			this.TreeControl.ScrollbarControl.HorizontalScroll.ViewStyle = viewStyle;

			// Setup the vertical scroll bar ui element
			//       
			// ShowVerticalScroll returns the logical scroll bar state so we can know if we're adjusting
			// the scrollbar display, without really doing it
			//
			if ( ((IScrollableControl)this.Control).IsScrollShown( ScrollBarType.vertical ) )
			{
				VerticalScrollbarUIElement vert = 
					(VerticalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(VerticalScrollbarUIElement), true);

				if (vert == null)
					vert = new VerticalScrollbarUIElement(this, this.TreeControl.ScrollbarControl.VerticalScroll);

				vert.initialize(( (UltraTree)this.Control ));
				vert.Rect = ((UltraTree)this.Control).ScrollbarControl.VScrollRect;
				this.ChildElements.Add( vert );
				// The bar element is added before the control is told the bar is shown, keeping
				// the element and the control's scroll state in step.
				treeControl.ShowScrollBar( ScrollBarType.vertical, true );
			}
			else
			{
				treeControl.ShowScrollBar( ScrollBarType.vertical, false );

				VerticalScrollbarUIElement vert = 
					(VerticalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(VerticalScrollbarUIElement), true);

				// A hidden bar is not re-added, but its scroll info is still reset so a later
				// reuse starts from cleared state.
				if ( null != vert )
					vert.ResetScrollInfo();
			}

			//
			// Setup the horizontal scroll bar ui element
			//
			if ( ((IScrollableControl)this.Control).IsScrollShown( ScrollBarType.horizontal ) )
			{
				HorizontalScrollbarUIElement horz = 
					(HorizontalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(HorizontalScrollbarUIElement), true);

				if (horz == null)
					horz = new HorizontalScrollbarUIElement(this, this.TreeControl.ScrollbarControl.HorizontalScroll);

				horz.initialize(( (UltraTree)this.Control ));
				horz.Rect = ((UltraTree)this.Control).ScrollbarControl.HScrollRect;
				this.ChildElements.Add( horz );
				treeControl.ShowScrollBar( ScrollBarType.horizontal, true );
			}
			else
			{
				treeControl.ShowScrollBar( ScrollBarType.horizontal, false );

				HorizontalScrollbarUIElement horz = 
					(HorizontalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(HorizontalScrollbarUIElement), true);

				if ( null != horz )
					horz.ResetScrollInfo();
			}

			//
			// Setup the scrollbar intersection ui element
			//
			if ( treeControl.ScrollbarControl.ShowIntersectionElement )
			{
				// The corner piece fills the square between the two bars and is added only when
				// the scroll bar control reports it should show.
				Rectangle rectIntersection = treeControl.ScrollbarControl.IntersectionElementRect;

				ScrollbarIntersectionUIElement intersection = 
					(ScrollbarIntersectionUIElement)UIElement.ExtractExistingElement(childElements, typeof(ScrollbarIntersectionUIElement), true);

				if (intersection == null)
					intersection = new ScrollbarIntersectionUIElement( this );

				this.ChildElements.Add( intersection );
				intersection.Rect = rectIntersection;
			}
		}

		/// <summary>
		/// Returns true, which blocks normal mouse-down handling, while focus has not arrived and
		/// the tree is not in design mode.
		/// </summary>
		protected override bool OnPreMouseDown( ref MouseMessageInfo msgInfo )
		{
			// Give the focus in PreMouseDown
			// 
            if (this.Enabled && !this.Control.ContainsFocus)			   
				TreeUtils.FocusControl( this.Control );
            
            // Don't allow management of the UIElement MouseDown until the treeControl has focus. 
            // Otherwise, you could be deleting a node while it's in edit. 
            return !((Control)this.TreeControl).ContainsFocus && !this.TreeControl.IsDesignMode;
        }

		/// <summary>
        /// Gets the instance of <see cref="KeyActionMappingsBase"/> that is associated with this element.
		/// </summary>
		protected override KeyActionMappingsBase KeyActionMappings
		{
			get
			{
				return treeControl.GetKeyActionMappings();
			}
		}

        /// <summary>
        /// Processes a key action.
        /// </summary>
        /// <param name="actionCode">The action code passed from the system.</param>
        /// <param name="shiftKeyDown">Indicates if the shift key was down.</param>
        /// <param name="ctlKeyDown">Indicates if the ctl key was down.</param>
        /// <returns>A boolean value. True if the message is handled, false otherwise.</returns>
		protected override bool PerformKeyAction( System.Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
		{
			return treeControl.PerformKeyAction( actionCode, shiftKeyDown, ctlKeyDown );
		}

		/// <summary>
		/// gets the current state of the element.
		/// </summary>
		protected override long CurrentState
		{
			get
			{
				return treeControl.GetCurrentState();
			}
		}

		/// <summary>
		/// The metrics version is bumped before the base runs so cached measurements made with the
		/// old font are discarded.
		/// </summary>
		protected override void OnFontChanged()
		{
			this.treeControl.BumpMetricsVersion();
			base.OnFontChanged();
		}

		/// <summary>
		/// Indicates whether the tree supports panning via the mouse vertically.
		/// </summary>
		protected override bool SupportsVerticalMousePanning
		{
			get
			{
				// Vertical panning is offered only when some visible nodes are out of view.
				UltraTree tree = this.Control as UltraTree;

				return !tree.AllVisibleNodesAreInView;
			}
		}

		/// <summary>
		/// Indicates whether the tree supports panning via the mouse horizontally
		/// </summary>
		protected override bool SupportsHorizontalMousePanning
		{
			get
			{
				// Horizontal panning is offered only while a horizontal scroll bar element is
				// present in the element tree.
				UIElement uiElement = this.ControlElement.GetDescendant( typeof( HorizontalScrollbarUIElement ) );

				if ( uiElement != null )
					return true;

				return false;
			}
		}

		/// <summary>
		/// Called to pan the Tree horizontally by the specified offset (in pixels).
		/// </summary>
		/// <param name="delta">The number of pixels to pan by</param>
		protected override void OnMousePanHorizontal(int delta)
		{
			// The target position is clamped to the range 0 through the maximum drag value; for
			// example, position 90 plus 30 with a maximum of 100 gives 100.
			int maxOffset = this.treeControl.ScrollbarControl.HScrollPosition + delta;
			Infragistics.Win.UltraWinScrollBar.ScrollBarInfo scrollBarInfo = this.treeControl.ScrollbarControl.HorizontalScroll;

			if ( maxOffset > scrollBarInfo.MaximumDragValue )
				maxOffset = scrollBarInfo.MaximumDragValue;
			else if ( maxOffset < 0 )
				maxOffset = 0;

			// only scroll when it actually changed
			//
			if ( maxOffset != this.treeControl.ScrollbarControl.HScrollPosition )
			{
				this.treeControl.ScrollbarControl.HScrollPosition = maxOffset;

				ScrollEventType scrollType = ScrollEventType.SmallDecrement;

				if ( delta > 0 )
					scrollType = ScrollEventType.SmallIncrement;

				ScrollEventArgs e = new ScrollEventArgs(scrollType, maxOffset);

				// The scroll event reports the clamped position, and a positive delta is reported
				// as an increment.
				this.treeControl.ScrollbarControl.OnHorizontalScroll( null, e );
			}
		}

		/// <summary>
		/// Called to pan the Tree vertically by the specified offset (in pixels).
		/// </summary>
		/// <param name="delta">The number of pixels to pan by</param>
		protected override void OnMousePanVertical(int delta)
		{
			// Pixels are turned into rows at this fixed rate, and integer division truncates
			// toward zero, so a delta of 30 moves 2 rows and a delta of 11 moves none.
			int amountPerRow = 12;

			// get the change in terms of rows
			int horRowChange = delta / amountPerRow;

			int maxHorOffset = this.treeControl.TopNode.VisibleIndex + horRowChange;

			if ( maxHorOffset < 0 )
				maxHorOffset = 0;
			else
			{
				// The row index is capped so the top node never passes the last index that can
				// still be the top node.
				int maxVert = this.treeControl.VisibleNodesManager.MaxTopNodeVisibleIndex;
				
				if ( maxHorOffset > maxVert )
					maxHorOffset = maxVert;
			}

			// only scroll when it actually changed
			//
			if ( maxHorOffset != this.treeControl.TopNode.VisibleIndex )
			{
				ScrollEventType scrollType = ScrollEventType.SmallDecrement;

				if ( horRowChange > 0 )
					scrollType = ScrollEventType.SmallIncrement;

				ScrollEventArgs e = new ScrollEventArgs(scrollType, maxHorOffset);

				// Only the event is raised here; unlike horizontal panning, no position is
				// assigned directly before it.
				this.treeControl.ScrollbarControl.OnVerticalScroll( null, e );
			}
		}

		/// <summary>
		/// Ink provider changes can change metrics, so cached measurements are discarded before the
		/// base handles the change.
		/// </summary>
		protected override void OnInkProviderRegistrationChanged( Infragistics.Win.IInkProvider inkProvider, int inkProviderListVersion )
		{
			this.TreeControl.BumpMetricsVersion();

			base.OnInkProviderRegistrationChanged(inkProvider, inkProviderListVersion);
		}

		protected override void OnInkProviderStateChange( bool invalidate )
		{
			this.TreeControl.BumpMetricsVersion();
			
			base.OnInkProviderStateChange( invalidate );
		}

		#region DrawTheme
		/// <summary>
		/// With no border, themed drawing is declined and returns false.
		/// </summary>
		protected override bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			if (this.BorderStyle == UIElementBorderStyle.None)
				return false;

			this.DrawBackColor(ref drawParams);
			this.DrawImageBackground(ref drawParams);

			return XPThemes.TreeView.DrawBackground(true, ref drawParams, this.Rect, drawParams.InvalidRect);
		}

		#endregion // DrawTheme

		#region GetGlyphInfo

		/// <summary>
		/// Gets a shared (cached) instance of <see cref="GlyphInfoBase"/>. Override to change the glyph used by this ui element. Returns false if the element doesn't have any glyph of the specified type. Defaults to returning a check or an arrow but could probably be used with user drawing to draw other glyphs.
		/// </summary>
		/// <param name="glyphType"></param>
		/// <param name="glyphInfo"></param>
		/// <returns></returns>
		protected override bool GetGlyphInfo(GlyphType glyphType, out GlyphInfoBase glyphInfo)
		{
			ComponentRole componentRole = this.ComponentRole;
			if (componentRole != null)
			{
				ResolutionOrderInfo resInfo = componentRole.GetResolutionOrderInfo();
				// App style glyphs are used only when the resolution order includes styling;
				// otherwise the base decides.
				if ( resInfo.UseStyleAfter || resInfo.UseStyleBefore)
				{
					switch (glyphType)
					{
						case GlyphType.CheckBox:
							glyphInfo = this.ComponentRole.CheckBoxGlyphInfo;
							break;
						case GlyphType.RadioButton:
							glyphInfo = this.ComponentRole.RadioButtonGlyphInfo;
							break;
						default:
							glyphInfo = null; 
							break;
					}

					// A glyph set on the role wins; otherwise one is chosen from the role's view
					// style, and other view styles leave none.
					if (glyphInfo != null)
						return true;

					switch (componentRole.ViewStyle)
					{
						case Infragistics.Win.AppStyling.ViewStyle.Office2007:
							switch (glyphType)
							{
								case GlyphType.CheckBox:
									glyphInfo = UIElementDrawParams.Office2007CheckBoxGlyphInfo;
									break;
								case GlyphType.RadioButton:
									glyphInfo = UIElementDrawParams.Office2007RadioButtonGlyphInfo;
									break;
								default:
									glyphInfo = null;
									break;
							}
							break;
						case Infragistics.Win.AppStyling.ViewStyle.Office2010:
							switch (glyphType)
							{
								case GlyphType.CheckBox:
									glyphInfo = UIElementDrawParams.ScenicRibbonCheckBoxGlyphInfo;
									break;
								case GlyphType.RadioButton:
									glyphInfo = UIElementDrawParams.ScenicRibbonRadioButtonGlyphInfo;
									break;
								default:
									glyphInfo = null;
									break;
							}
							break;
					}
				
					return glyphInfo != null;
				}

			}

			return base.GetGlyphInfo(glyphType, out glyphInfo);
		}


		#endregion //GetGlyphInfo

		#region InternalSetElementsChanged

		/// <summary>
		/// Special call for testing. Call it when you really need to verify the UI element...
		/// </summary>
		protected override void InternalSetElementsChanged()
		{
			base.InternalSetElementsChanged();
		}

		#endregion InternalSetElementsChanged
	

        /// <summary>
        /// Gets/sets the location and size of the ui element
        /// </summary>
        public override Rectangle Rect
        {
            get
            {
                return base.Rect;
            }
            set
            {
                // The metrics version is bumped only when the rectangle actually changes, so
                // assigning the same rectangle keeps cached metrics.
                if ( value != base.Rect )
                    this.treeControl.BumpMetricsVersion();
               
                base.Rect = value;
            }
        }

        internal NodeClientAreaUIElement NodeClientAreaUIElement 
        {
            get { return this.nodeClientAreaUIElement; }
        }

        #region PrintRelated

		/// <summary>
		/// Gets a value that indicates whether this element is being rendered for printing purposes.
		/// </summary>
		public override bool IsPrint
		{
			get { return this.TreeControl.IsPrint; }
		}

        /// <summary>
        /// Gets a value indicating the rendering mode of the color associated with the primary context of this element. (e.g. Detail mode vs. Print)
        /// </summary>
        public override ColorRenderMode PrintColorMode 
        {
            get 
            {
				// The print document's color style applies only while the tree is printing.
				if (this.TreeControl.IsPrint)
					return this.TreeControl.PrintDocument.PrintColorStyle;		
      
				return base.PrintColorMode; 
            }
        }


        #endregion //PrintRelated


		#region RightToLeft

		/// <summary>
		/// Gets the layout direction of this element
		/// </summary>
		/// <remarks>
		/// <seealso cref="UIElement.RightToLeft"/>
		/// <p class="body">Returns the layout direction of the owning control.</p>
		/// </remarks>
		public override RightToLeft RightToLeft
        {
			get
			{
				return this.Control.RightToLeft;
			}
        }

		#endregion //RightToLeft

		#region ControlElementRectIsScaledDown

		internal bool ControlElementRectIsScaledDown
		{
			get { return this.RectangleIsScaledDown; }
		}

		#endregion ControlElementRectIsScaledDown
	} // end of class
}
