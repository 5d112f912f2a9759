/*
 * These classes change how Infragistics UI elements look in the carousel designer, either by
 * drawing borders themselves or by moving child elements after layout. In each draw filter,
 * GetPhasesToFilter picks which element types to hook and asks only for the BeforeDrawBorders
 * phase. DrawElement then draws custom borders and returns true, which replaces the default border
 * painting; alternatively, it changes the appearance and returns false, so the default painting
 * runs with that change. Because of this pairing, any element type handled in DrawElement must
 * also be listed in GetPhasesToFilter. The creation filters let child elements be built as usual
 * and then adjust their rectangles. The classes hold no shared state.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;

using SysDraw = System.Drawing;
using SysWin = System.Windows.Forms;

namespace Infragistics.Win.Design.Carousel
{
    #region ToolbarsManagerElementFilter

    /// <summary>
    /// Removes borders from gallery previews and ribbon tab page shadows, keeps only the top border
    /// of ribbon tab pages, and recolors the borders of enabled gallery preview buttons.
    /// </summary>
    internal class ToolbarsManagerElementFilter : IUIElementDrawFilter
    {
        #region Private Variables

        /// <summary>
        /// Read by DrawElement as the border color for enabled gallery preview buttons.
        /// </summary>
        public readonly SysDraw.Color BorderColor = SysDraw.Color.FromArgb( 0, 25, 65 );

        #endregion Private Variables

        #region IUIElementDrawFilter Implementation

        public bool DrawElement( DrawPhase drawPhase, ref UIElementDrawParams drawParams )
        {
            UIElement element = drawParams.Element;

            if ( element is GalleryPreviewUIElement ||
                 element is RibbonTabPageShadowUIElement )
            {
                // Returning true without drawing anything skips the default borders, so these
                // elements show no border.
                return true;
            }
            if ( element is RibbonTabPageUIElement )
            {
                // Paints only a solid top edge. Returning true below stops the other three default
                // edges from being drawn.
                drawParams.DrawBorders( UIElementBorderStyle.Solid, SysWin.Border3DSide.Top );

                return true;
            }
            else if ( element is GalleryPreviewButtonUIElement &&
                      element.Enabled == true )
            {
                // Only the appearance is changed here. The false return lets the default border
                // drawing run using this color; disabled buttons keep their usual color.
                drawParams.AppearanceData.BorderColor = this.BorderColor;
            }
            return false;
        }

        public DrawPhase GetPhasesToFilter( ref UIElementDrawParams drawParams )
        {
            UIElement element = drawParams.Element;

            if ( element is GalleryPreviewUIElement ||
                 element is RibbonTabPageShadowUIElement ||
                 element is RibbonTabPageUIElement ||
                 element is GalleryPreviewButtonUIElement )
            {
                // Must list every type that DrawElement handles, because DrawElement is called
                // only for elements whose filtered phase is returned here.
                return DrawPhase.BeforeDrawBorders;
            }
            else
            {
                return DrawPhase.None;
            }
        }

        #endregion IUIElementDrawFilter Implementation
    }

    #endregion ToolbarsManagerElementFilter

    #region TabControlElementFilter

    internal class TabControlElementFilter : IUIElementDrawFilter
    {
        #region IUIElementDrawFilter Implementation

        public bool DrawElement( DrawPhase drawPhase, ref UIElementDrawParams drawParams )
        {
            UIElement element = drawParams.Element;

            if ( element is TabItemUIElement )
            {
                // A selected tab leaves its bottom edge open so it joins the tab page below it. An
                // unselected tab is boxed on all four sides.
                SysWin.Border3DSide border = ( ( ( TabItemUIElement )element ).TabItem as UltraTab ).Selected ? SysWin.Border3DSide.Left | SysWin.Border3DSide.Right | SysWin.Border3DSide.Top : SysWin.Border3DSide.All;
                drawParams.DrawBorders( UIElementBorderStyle.Solid, border );

                return true;
            }
            return false;
        }

        public DrawPhase GetPhasesToFilter( ref UIElementDrawParams drawParams )
        {
            UIElement element = drawParams.Element;

            if ( element is TabItemUIElement )
            {
                return DrawPhase.BeforeDrawBorders;
            }
            else
            {
                return DrawPhase.None;
            }
        }
        #endregion IUIElementDrawFilter Implementation
    }

    #endregion TabControlElementFilter

    #region DockManagerElementFilter

    /// <summary>
    /// Stretches the tabs of an unpinned tab area across the full thickness of the area, keeping
    /// each tab's position along the docked edge.
    /// </summary>
    internal class DockManagerElementFilter : IUIElementCreationFilter
    {

        #region IUIElementCreationFilter Implementation

        public void AfterCreateChildElements( UIElement parent )
        {
            if ( parent is UnpinnedTabAreaUIElement )
            {
                // For Top/Bottom docking with an area 24 high, a child at (10,3,80,18) becomes
                // (10,0,80,24). Left/Right docking does the same with X and Width.
                SysDraw.Rectangle bounds = parent.Rect;
                SysWin.DockStyle dock = parent.Control.Dock;
                switch ( dock )
                {
                    case SysWin.DockStyle.Top:
                    case SysWin.DockStyle.Bottom:
                        {
                            foreach ( UIElement element in parent.ChildElements )
                            {
                                SysDraw.Rectangle rect = element.Rect;
                                element.Rect = new SysDraw.Rectangle( rect.X, 0, rect.Width, bounds.Height );
                            }
                        }
                        break;
                    case SysWin.DockStyle.Left:
                    case SysWin.DockStyle.Right:
                        {
                            foreach ( UIElement element in parent.ChildElements )
                            {
                                SysDraw.Rectangle rect = element.Rect;
                                element.Rect = new SysDraw.Rectangle( 0, rect.Y, bounds.Width, rect.Height );
                            }
                        }
                        break;
                    // Fill and None docking have no thin edge to stretch across, so the children
                    // are left as laid out.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Returning false lets the default child creation run; AfterCreateChildElements then
        /// adjusts the result.
        /// </summary>
        public bool BeforeCreateChildElements( UIElement parent )
        {
            return false;
        }

        #endregion IUIElementCreationFilter Implementation
    }

    #endregion DockManagerElementFilter

    #region EditorsElementFilter

    /// <summary>
    /// Styles editor elements: rounded outer borders for text editors and color pickers, a split
    /// border for dropdown buttons, and solid borders for other buttons.
    /// </summary>
    internal class EditorsElementFilter : IUIElementDrawFilter, IUIElementCreationFilter
    {
        #region IUIElementDrawFilter Implementation

        public bool DrawElement( DrawPhase drawPhase, ref UIElementDrawParams drawParams )
        {
            UIElement element = drawParams.Element;

            if ( element is EditorWithTextUIElement ||
                 element is EmbeddableColorPickerUIElement )
            {
                // A text element inside a color picker gets only top and bottom lines, because the
                // picker itself draws the rounded outline.
                if ( element.Parent != null && element.Parent is EmbeddableColorPickerUIElement )
                {
                    drawParams.DrawBorders( UIElementBorderStyle.Solid, SysWin.Border3DSide.Top | SysWin.Border3DSide.Bottom );
                }
                else
                {
                    drawParams.DrawBorders( UIElementBorderStyle.Rounded4, SysWin.Border3DSide.All );
                }
                return true;
            }
            else if ( element is EditorWithTextBaseDropDownButtonUIElement )
            {
                // Set before both border calls, so the solid left divider and the rounded outer
                // edge both use the secondary border color.
                drawParams.AppearanceData.BorderColor = drawParams.AppearanceData.BorderColor2;
                drawParams.DrawBorders( UIElementBorderStyle.Solid, SysWin.Border3DSide.Left );
                drawParams.DrawBorders( UIElementBorderStyle.Rounded4, SysWin.Border3DSide.Top | SysWin.Border3DSide.Right | SysWin.Border3DSide.Bottom );

                return true;
            }
            else if ( element is ButtonUIElementBase )
            {
                drawParams.DrawBorders( UIElementBorderStyle.Solid, SysWin.Border3DSide.All );

                return true;
            }
            return false;
        }

        public DrawPhase GetPhasesToFilter( ref UIElementDrawParams drawParams )
        {
            UIElement element = drawParams.Element;

            if ( element is EditorWithTextUIElement ||
                 element is EmbeddableColorPickerUIElement ||
                 element is ButtonUIElementBase ||
                 element is EditorWithTextBaseDropDownButtonUIElement )
            {
                return DrawPhase.BeforeDrawBorders;
            }
            else
            {
                return DrawPhase.None;
            }
        }
        #endregion IUIElementDrawFilter Implementation

        #region IUIElementCreationFilter Implementation

        public void AfterCreateChildElements( UIElement parent )
        {
            if ( parent is EmbeddableColorPickerUIElement )
            {
                foreach ( UIElement element in parent.ChildElements )
                {
                    if ( element is ColorBoxUIElement )
                    {
                        SysDraw.Rectangle bounds = element.Rect;
                        // Shrinks each color box by one pixel on every side so it does not cover
                        // the picker's border. For example, (2,2,20,14) becomes (3,3,18,12).
                        bounds.Inflate( -1, -1 );
                        element.Rect = bounds;
                    }
                }
            }
        }

        /// <summary>
        /// Returning false keeps the default child creation, which AfterCreateChildElements then
        /// adjusts.
        /// </summary>
        public bool BeforeCreateChildElements( UIElement parent )
        {
            return false;
        }
        #endregion IUIElementCreationFilter Implementation
    }

    #endregion EditorsElementFilter
}
