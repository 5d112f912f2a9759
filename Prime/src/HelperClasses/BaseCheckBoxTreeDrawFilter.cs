/*
 * Draw filter for BaseCheckboxTree trees that acts after each element is drawn. It shifts
 * childless root nodes 16 pixels left when the parent tree allows collapse with expansion and
 * check on the same level. It calls the parent's Resized when the tree's width or vertical
 * scrollbar visibility changes. While IsDragging is set, it paints a 2-pixel black drop line.
 * NodeAtPoint chooses where that line goes: when it is null, the line goes below the last root
 * node; otherwise it goes above the active node.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System;
using System.Drawing;

namespace Prime.Client.HelperClasses
{
    public class BaseCheckBoxTreeDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Width and scrollbar state seen at the last Resized call, compared on each draw so that
        /// Resized fires only on a change.
        /// </summary>
        private decimal lastWidth;
        private bool hadScrollbar;

        public bool IsDragging { get; set; }
        public UltraTreeNode NodeAtPoint { get; set; }

        #region IUIElementDrawFilter Members

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.AfterDrawElement;
        }

        DateTime? lastCall;

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // The casts assume the node's control sits inside a BaseCheckboxTree. Rect.X == 1
            // limits the left shift to root nodes at that starting position that have no children.
            if (drawParams.Element is TreeNodeUIElement node
                && node.Node.Level == 0
                && ((Controls.BaseCheckboxTree) node.Node.Control.Parent).AllowCollapse
                && ((Controls.BaseCheckboxTree) node.Node.Control.Parent).ExpansionAndCheckOnSameLevel
                && node.Rect.X == 1
                && node.Node.Nodes.Count == 0)
            {
                node.Offset(-16, 0);
            }

            if (drawParams.Element is NodeSelectableAreaUIElement)
            {

                UltraTree t = null;
                // With no NodeAtPoint, any selectable area triggers the size check; otherwise only
                // the active node's area does.
                if (NodeAtPoint == null)
                {
                    var element = (NodeSelectableAreaUIElement)drawParams.Element;
                    t = element.Node.Control;
                }
                else
                {
                    var element = (NodeSelectableAreaUIElement)drawParams.Element;
                    if (element.Node.IsActive)
                    {
                        t = element.Node.Control;
                    }



                }
                if (t != null)
                {
                    bool hasScrollbar = false;
                    if (t.UIElement != null)
                    {
                        foreach (var child in t.UIElement.ChildElements)
                        {
                            if (child is VerticalScrollbarUIElement element && element.IsFullyVisible)
                            {
                                hasScrollbar = true;
                                break;
                            }
                        }
                    }
                    if (lastCall == null || (DateTime.Now - lastCall.Value).TotalSeconds > 0)
                    {
                        if (t.Width != lastWidth || hadScrollbar != hasScrollbar)
                        {
                            hadScrollbar = hasScrollbar;
                            lastWidth = t.Width;
                            ((Controls.BaseCheckboxTree) t.Parent).Resized();
                        }
                    }
                }
            }

            lastCall = DateTime.Now;
            if (IsDragging && drawParams.Element is NodeSelectableAreaUIElement)
            {
                if (NodeAtPoint == null)
                {
                    var element = (NodeSelectableAreaUIElement)drawParams.Element;
                    var t = element.Node.Control;
                    if (t.Nodes.Count > 0 && t.Nodes[t.Nodes.Count - 1].UIElement != null && t.Nodes[t.Nodes.Count - 1].UIElement != null)
                    {
                        // y is the bottom edge of the last root node, and the 2-pixel line sits
                        // just above it, clamped at 0. For example, a bottom edge of 40 fills rows
                        // 38 to 39.
                        var y = t.Nodes[t.Nodes.Count - 1].UIElement.Rect.Y + t.Nodes[t.Nodes.Count - 1].UIElement.Rect.Height;
                        drawParams.Graphics.FillRectangle(Brushes.Black, t.Nodes[t.Nodes.Count - 1].UIElement.Rect.X, y - 2 < 0 ? 0 : y - 2, t.UIElement.Rect.Width, 2);
                    }
                    return false;
                }

                {
                    var element = (NodeSelectableAreaUIElement)drawParams.Element;
                    if (!element.Node.Control.Focused)
                    {
                        element.Node.Control.Focus();
                    }

                    if (element.Node.IsActive)
                    {
                        var t = element.Node.Control;
                        // The line is drawn at the top of the active node's area, from x 0 across
                        // the tree's full width, with its start clamped at 0.
                        drawParams.Graphics.FillRectangle(Brushes.Black, 0, element.Rect.Y - 2 < 0 ? 0 : element.Rect.Y - 2, t.UIElement.Rect.Width, 2);

                        return false;
                    }
                }
            }

            // Every path in this method returns false.
            return false;
        }

        #endregion
    }
}
