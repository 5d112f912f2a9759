/*
 * Infragistics tool tip item that returns the same text given at construction.
 */
using System.Drawing;
using Infragistics.Win;

namespace Prime.Client.HelperClasses
{
    public class ToolTipImplementation : IToolTipItem
    {
        private readonly string internalToolTip;

        public ToolTipImplementation(string tooltipText)
        {
            internalToolTip = tooltipText;
        }

        public ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
        {
            // A new ToolTipInfo at the mouse position is built on each request; the element
            // arguments and the default info passed in are not used.
            return new ToolTipInfo(mousePosition)
            {
                ToolTipText = internalToolTip
            };
        }
    }
}
