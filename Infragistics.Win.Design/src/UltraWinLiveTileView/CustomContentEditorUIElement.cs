/*
 * Root element of a CustomContentEditor. Each layout rebuilds four margin strips along its inner
 * edges and a single ClientAreaUIElement covering the editor's ClientArea, reusing elements from
 * the previous layout by type. The static Recycle helper is shared with the client area, gridline
 * and selector code to pull a matching element out of an old child collection. A mouse press
 * focuses the editor before normal processing.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinLiveTileView
{
    internal class CustomContentEditorUIElement : ControlUIElementBase
    {
        /// <summary>
        /// View passed in by the creator, kept for the UltraLiveTileView property.
        /// </summary>
        UltraLiveTileView tileView;

        internal CustomContentEditorUIElement(UltraLiveTileView tileView, CustomContentEditor control)
            : base(control, control)
        {
            this.tileView = tileView;
        }

        internal UltraLiveTileView UltraLiveTileView
        {
            get
            {
                return this.tileView;
            }
        }
        internal CustomContentEditor ContentEditor
        {
            get
            {
                return this.Control as CustomContentEditor;
            }
        }

        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.TwoColor;
            }
        }
        /// <summary>
        /// The editor is focused first, then the base handling runs and its result is returned.
        /// </summary>
        protected override bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
        {
            this.ContentEditor.Focus();
            return base.OnPreMouseDown(ref msgInfo);
        }
        protected override void PositionChildElements()
        {
            // Old children are kept for recycling and the collection is reset; margins are added
            // before the client area.
            UIElementsCollection exist = this.ChildElements;
            this.childElementsCollection = null;

            this.DrawMargin(exist);
            ClientAreaUIElement contentUIElement = this.GetClientAreaUIElement(exist);
            // The client area's bounds come from the editor's ClientArea, not from the margin
            // strips computed here.
            contentUIElement.Rect = this.ContentEditor.ClientArea;
            this.ChildElements.Add(contentUIElement);
        }

        private ClientAreaUIElement GetClientAreaUIElement(UIElementsCollection oldElements)
        {
            ClientAreaUIElement element = CustomContentEditorUIElement.Recycle(oldElements, typeof(ClientAreaUIElement)) as ClientAreaUIElement;
            if (element == null)
            {
                element = new ClientAreaUIElement(this);
            }
            return element;
        }
        /// <summary>
        /// Colours are fixed here and requestedProps is left as passed.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            appearance.BackColor = Color.Transparent;
            appearance.ForeColor = SystemColors.WindowText;
            appearance.BorderColor = Color.Transparent;
            appearance.BorderColor2 = Color.Transparent;
        }
        /// <summary>
        /// Each strip is cut from the full inner rect, so corner areas are covered twice: inner
        /// rect (0,0,200,100) with a margin of 10 on every side gives left (0,0,10,100), top
        /// (0,0,200,10), right (190,0,10,100) and bottom (0,90,200,10). Strips are added even when
        /// a margin is zero.
        /// </summary>
        private void DrawMargin(UIElementsCollection recycled)
        {
            CustomContentEditor ed = this.ContentEditor;
            Rectangle rect = this.RectInsideBorders;
            Padding padding = ed.Margin;
            MarginUIElement marginUIElement = null;
            Rectangle mRect = Rectangle.Empty;

            marginUIElement = this.GetMarginUIElement(recycled);
            mRect = rect;
            mRect.Width = padding.Left;
            marginUIElement.Rect = mRect;
            this.ChildElements.Add(marginUIElement);

            marginUIElement = this.GetMarginUIElement(recycled);
            mRect = rect;
            mRect.Height = padding.Top;
            marginUIElement.Rect = mRect;
            this.ChildElements.Add(marginUIElement);

            marginUIElement = this.GetMarginUIElement(recycled);
            mRect = rect;
            mRect.X = rect.Right - padding.Right - 0;
            mRect.Width = padding.Right;
            marginUIElement.Rect = mRect;
            this.ChildElements.Add(marginUIElement);

            marginUIElement = this.GetMarginUIElement(recycled);
            mRect = rect;
            mRect.Y = rect.Bottom - padding.Bottom - 0;
            mRect.Height = padding.Bottom;
            marginUIElement.Rect = mRect;
            this.ChildElements.Add(marginUIElement);
        }
        private MarginUIElement GetMarginUIElement(UIElementsCollection oldElements)
        {
            MarginUIElement element = CustomContentEditorUIElement.Recycle(oldElements, typeof(MarginUIElement)) as MarginUIElement;
            if (element == null)
            {
                element = new MarginUIElement(this);
            }
            return element;
        }



        /// <summary>
        /// Passes the arguments to ExtractExistingElement with true as its third argument; callers
        /// treat a null result as nothing left to reuse and create a new element.
        /// </summary>
        internal static UIElement Recycle(UIElementsCollection oldElements, System.Type type, object context = null)
        {
            return UIElement.ExtractExistingElement(oldElements, type, true, context) as UIElement;
        }
    }
}
