/*
 * Wraps an UltraLiveTileView in a CustomTypeDescriptorAdapter and narrows the properties it
 * exposes to a fixed list of names chosen in ShouldIncludeProperty.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win.Design;

namespace Infragistics.Win.Design.LiveTileView
{
    internal class UltraLiveTileViewProxy : CustomTypeDescriptorAdapter
    {
        public UltraLiveTileViewProxy(Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView ultraLiveTileView)
            : base(ultraLiveTileView)
        {
        }

        /// <summary>
        /// Decides inclusion from the property name alone; the attributes argument is never
        /// consulted.
        /// </summary>
        protected override bool ShouldIncludeProperty(PropertyDescriptor propertyDescriptor, Attribute[] attributes)
        {
            switch(propertyDescriptor.Name)
            {
                case "PreferredMaxTileRows":
                case "ExpandButtonVisibility":
                case "CollapseButtonVisibility":
                case "Appearances":
                case "GroupAppearance":
                case "Appearance":
                case "TileAppearance":
                case "TileSizing":
                case "Metrics":
                case "ScrollBarLook":
                case "ImageScaling":
                case "DpiAware":
                case "ResolutionScale":
                case "ImageTransparentColor":
                case "CultureName":
                case "HighContrast":
                case "SelectionCheckmarkColor":
                    // Names are matched exactly and case-sensitively, as a C# string switch
                    // compares ordinally.
                    return true;
            }

            // Any name not listed above is excluded, including one that differs only in letter
            // case.
            return false;
        }
    }
}
