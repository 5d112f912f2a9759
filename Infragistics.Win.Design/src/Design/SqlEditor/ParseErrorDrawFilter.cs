/*
 * Draws a red wavy underline beneath each text section that the editor's ParseErrorCreationFilter
 * has mapped to a parse error. It asks only for the after-draw phase of text sections and looks
 * each section up through the creation filter installed on the SqlEditor. It restores the
 * section's error tooltip if that is missing, then paints alternating small arcs just below the
 * section's rectangle.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Designers.SqlEditor;
using Infragistics.Win;
using System.Windows.Forms;

namespace Infragistics.Win.Design.SqlEditor
{
    internal class ParseErrorDrawFilter : Win.IUIElementDrawFilter
    {
        #region Static Variables

        /// <summary>
        /// Width is the horizontal step of each arc and height is the depth of the wave below the
        /// text, in pixels.
        /// </summary>
        private static readonly Size SquigglySize = new Size(3, 2);
        private static readonly Color SquigglyColor = Color.Red;

        #endregion // Static Variables

        #region Constructor

        public ParseErrorDrawFilter(SqlEditor editor, IEnumerable<ParseError> errors)
        {
            this.SqlEditor = editor;
            this.Errors = errors;
        }

        #endregion // Constructor

        #region Properties

        private SqlEditor SqlEditor { get; set; }

        private IEnumerable<ParseError> Errors { get; set; }
        #endregion // Properties

        #region IUIElementDrawFilter Members

        bool Win.IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            var textSection = drawParams.Element as TextSectionUIElement;

            if (textSection == null)
                return false;

            // The error map is held by the creation filter; if the editor has some other creation
            // filter, nothing is drawn.
            var creationFilter = this.SqlEditor.CreationFilter as ParseErrorCreationFilter;

            if (creationFilter == null)
                return false;

            var error = creationFilter[textSection];

            if (error == null)
                return false;

            var toolTipItem = textSection.ToolTipItem as ParseErrorCreationFilter.ToolTipItem;

            // Puts the error tooltip back when the section no longer carries this tooltip type.
            if (toolTipItem == null)
                textSection.ToolTipItem = new ParseErrorCreationFilter.ToolTipItem(error);

            Graphics g = drawParams.Graphics;
            // Saved here and restored in the finally block, so later drawing on the same Graphics
            // keeps its original smoothing.
            SmoothingMode oldSmoothingMode = g.SmoothingMode;
            UIElement e = drawParams.Element;

            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                Color color = SquigglyColor;

                using (Pen p = new Pen(color))
                {
                    // draws a little "error" looking squiggly line...
                    int height = SquigglySize.Height;
                    int width = SquigglySize.Width;
                    Rectangle rect = e.Rect;
                    // Moves the band to start at the element's bottom edge, so the wave sits just
                    // under the text.
                    rect.Y = rect.Bottom;
                    rect.Height = height;
                    float angle = 180;

                    // The sweep flips between 180 and -180 on each step, drawing a lower and then
                    // an upper half-arc so they join into a wave. For X=10 and Right=20, arcs
                    // start at 10, 13, 16 and 19, and the last one reaches 22.
                    for (int x = rect.X; x < rect.Right; x += width)
                    {
                        Rectangle r = new Rectangle(x, rect.Top, width, height);
                        g.DrawArc(p, r, 0, angle);
                        angle *= -1;
                    }
                }
            }
            finally
            {
                g.SmoothingMode = oldSmoothingMode;
            }

            return true;
        }

        DrawPhase Win.IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Limits callbacks to the after-draw phase of text sections, so the wave is painted
            // over the text already drawn.
            return drawParams.Element is TextSectionUIElement ? DrawPhase.AfterDrawElement : DrawPhase.None;
        }

        #endregion // IUIElementDrawFilter Members
    }
}
