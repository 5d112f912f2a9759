/*
 * Draw filter for an Infragistics grid. It suppresses the default foreground drawing of every
 * element it handles. It also frames the cells of any column whose key starts with "Sample" in the
 * cell's border colour.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;

namespace Prime.Client.HelperClasses {
    public class ColorLegendDrawFilter : Infragistics.Win.IUIElementDrawFilter {

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams) {
            return DrawPhase.BeforeDrawElement | DrawPhase.BeforeDrawForeground | DrawPhase.AfterDrawForeground;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams) {
            // Returning true for this phase alone skips that part of the default drawing, for any
            // element, not only cells.
            if (drawPhase == DrawPhase.BeforeDrawForeground) { return true; }
            if (drawParams.Element is CellUIElement) {
                var cell = (CellUIElement)drawParams.Element;
                // This branch runs in both BeforeDrawElement and AfterDrawForeground, so the
                // 2-pixel frame is drawn once before and once after the default drawing.
                if (((KeyedSubObjectBase)cell.Cell.Column).Key.StartsWith("Sample")) {
                    drawParams.Graphics.DrawRectangle(new Pen(cell.Cell.Appearance.BorderColor, 2f),
                        drawParams.Element.Rect.X,
                        drawParams.Element.Rect.Y,
                        drawParams.Element.Rect.Width,
                        drawParams.Element.Rect.Height
                        );
                }
            }


            return false;
        }
    }
}
