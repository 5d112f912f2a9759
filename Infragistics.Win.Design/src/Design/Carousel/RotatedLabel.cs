using System;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;

using Image = System.Drawing.Image;
using Infragistics.Win.Misc;

namespace Infragistics.Win.Design.Carousel
{
    internal class RotatedLabel : UltraLabel
    {
        // Construct a RotatedLabel
        //
        public RotatedLabel()
        {
            // The filter pushes TextOrientation onto the dependent text element each time child
            // elements are created, so the orientation takes effect only through this filter.
            this.CreationFilter = new RotatedLabelCreationFilter();
        }

        /// <summary>
        /// Gets/sets the orientation of the text.
        /// </summary>
        /// <remarks>
        /// <para class="body">By default, the text is displayed horizontally. The TextOrientationInfo property can be set to drawn the text rotated or vertically</para>
        /// </remarks>	
        public TextOrientationInfo TextOrientation
        {
            get
            {
                return this.textOrientation;
            }

            set
            {
                // An equal value returns early; a new value is only stored and forces no redraw,
                // so it shows after the next element creation.
                if (object.Equals(this.textOrientation, value))
                    return;

                // set the new value
                //
                this.textOrientation = value;
            }
        }
		
		#region RotatedLabelCreationFilter

		private class RotatedLabelCreationFilter : IUIElementCreationFilter
        {
            #region IUIElementCreationFilter Members

            /// <summary>
            /// Only the dependent text element is changed; the label's other elements keep their
            /// default layout.
            /// </summary>
            void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent)
            {
                ImageAndTextUIElement.ImageAndTextDependentTextUIElement element = parent as ImageAndTextUIElement.ImageAndTextDependentTextUIElement;

                if (element != null)
                {
                    // The cast assumes this filter is attached only to a RotatedLabel; on any
                    // other control label would be null and the next line would throw.
                    RotatedLabel label = parent.Control as RotatedLabel;

                    element.TextOrientation = label.TextOrientation;
                }
            }

            /// <summary>
            /// Returning false keeps the default child element creation, so
            /// AfterCreateChildElements sees the standard elements.
            /// </summary>
            bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent)
            {
                return false;
            }

            #endregion
        }

		#endregion //RotatedLabelCreationFilter

        TextOrientationInfo textOrientation;
        
    }	
}
