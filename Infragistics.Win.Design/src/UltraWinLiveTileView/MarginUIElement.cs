/*
 * Borderless filler element painted in the editor's MarginColor; CustomContentEditorUIElement lays
 * four of them out as margin strips.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinLiveTileView
{
    internal class MarginUIElement : UIElement
    {
        internal MarginUIElement(UIElement parent)
            : base(parent)
        {
        }

        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.None;
            }
        }
        /// <summary>
        /// Only BackColor is set; the control must be a CustomContentEditor.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            CustomContentEditor ce = this.Control as CustomContentEditor;
            appearance.BackColor = ce.MarginColor;
        }
    }
}
