using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms.Design;

using Infragistics.Win;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Shared;

namespace Infragistics.Win.Design.LiveTileView
{
    #region ImageSetWrapper
    internal partial class ImageSetWrapper
    {
        /// <summary>
        /// Wraps one MultiResolutionTileImageSet so a property grid edits only the TileImage picked
        /// by ResolutionScale, and Image and TransparentColor edit the normal or high-contrast slot
        /// picked by HighContrast.
        /// </summary>
        private UltraLiveTileView control;
        private MultiResolutionTileImageSet imageSet;
        private Scale resolutionScale = Scale.AllResolutions;
        private bool highContrast;
        /// <summary>
        /// Optional callback; every setter snapshots ToDrawInfo before the change and passes it
        /// here so the preview can animate from the old look to the new one.
        /// </summary>
        private PropChangeDelegate notify;

        private ITypeDescriptorContext context;
        private IServiceProvider provider;

        internal ImageSetWrapper(ITypeDescriptorContext context, IServiceProvider provider, MultiResolutionTileImageSet imageSet, UltraLiveTileView control, PropChangeDelegate notify = null)
        {
            // Context and provider may be null; only the image set and control are required
            // because every property reads through them.
            if (imageSet == null || control == null)
                throw new ArgumentNullException();

            this.context = context;
            this.provider = provider;
            this.imageSet = imageSet;
            this.control = control;
            this.notify = notify;

            // Starts on the control's own scale, so the first view matches what the control
            // renders; this goes through the setter and fires a change notification if it differs
            // from AllResolutions.
            Infragistics.Win.UltraWinLiveTileView.ResolutionScale effectiveScale = this.control.ResolutionScale;
            // The two enums are mapped by name; their numeric values differ.
            switch (effectiveScale)
            {
                case Infragistics.Win.UltraWinLiveTileView.ResolutionScale.Scale80:
                    this.ResolutionScale = Scale.Scale80Percent;
                    break;
                case Infragistics.Win.UltraWinLiveTileView.ResolutionScale.Scale100:
                    this.ResolutionScale = Scale.Scale100Percent;
                    break;
                case Infragistics.Win.UltraWinLiveTileView.ResolutionScale.Scale140:
                    this.ResolutionScale = Scale.Scale140Percent;
                    break;
                case Infragistics.Win.UltraWinLiveTileView.ResolutionScale.Scale180:
                    this.ResolutionScale = Scale.Scale180Percent;
                    break;
            }
        }

        /// <summary>
        /// Gets the UltraLiveTileView control the the ImageSetWrapper was initialized with.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Winforms behaviour.")]
        internal UltraLiveTileView Control { get { return this.control; } }

        /// <summary>
        /// Gets the context used to initialize the ImageSetWrapper instance.
        /// </summary>
        public ITypeDescriptorContext Context
        {
            get { return this.context; }
        }

        /// <summary>
        /// Gets the provider used to initialize the ImageSetWrapper instance.
        /// </summary>
        public IServiceProvider Provider
        {
            get { return this.provider; }
        }

        /// <summary>
        /// Gets the <see cref="MultiResolutionTileImageSet" /> being modified by the ImageSetWrapper.
        /// </summary>
        internal MultiResolutionTileImageSet ImageSet
        {
            get { return this.imageSet; }
        }

        /// <summary>
        /// Gets/Sets the scaling applied to render the image.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Winforms behaviour.")]
        [Browsable(false)]
        public Scale ResolutionScale
        {
            get { return this.resolutionScale; }
            set
            {
                if (value != this.resolutionScale)
                {
                    // Snapshot must be taken before the field changes, or the transition would
                    // start from the new state and show no animation.
                    ImageCanvasDrawInfo before = this.ToDrawInfo();
                    this.resolutionScale = value;
                    this.OnPropChange("ResolutionScale", ref before);
                }
            }
        }

        /// <summary>
        /// Indicates that the ResolutionScale is never serialized.
        /// </summary>
        protected bool ShouldSerializeResolutionScale()
        {
            // Scale and HighContrast only choose which slot is edited, so they are never written
            // to designer code.
            return false;
        }

        /// <summary>
        /// Gets/Sets whether the should use its high-contrast image, high-contrast transparent color, 
        /// and can view the high-contrast image without regard to the current user setting.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Winforms behaviour.")]
        [Browsable(false)]
        public bool HighContrast
        {
            get { return this.highContrast; }
            set
            {
                if (value != this.highContrast)
                {
                    ImageCanvasDrawInfo before = this.ToDrawInfo();
                    this.highContrast = value;
                    this.OnPropChange("HighContrast", ref before);
                }
            }
        }

        protected bool ShouldSerializeHighContrast()
        {
            return false;
        }


        #region Image
        /// <summary>
        /// Gets/Sets the tile image for the current Scale and HighContrast settings, with respect 
        /// for System High-Contrast setting.
        /// </summary>
        [Editor(typeof(ImageUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)), LocalizedDescription("LiveTileViewDesigner_ImageSetEditor_LD_Image"), LocalizedCategory("LiveTileViewDesigner_ImageSetEditor_LC_Image")]
        public System.Drawing.Image Image
        {
            get
            {
                TileImage current = this.CurrentImage;
                // Reads only the slot for the wrapper's HighContrast flag, not the system
                // high-contrast setting.
                Image value = this.highContrast ? current.HighContrastImage : current.Image;
                return value;
            }
            set
            {
                TileImage current = this.CurrentImage;
                ImageCanvasDrawInfo before = this.ToDrawInfo();
                if (this.highContrast)
                {
                    current.HighContrastImage = value;
                }
                else
                {
                    current.Image = value;
                }

                this.OnPropChange("Image", ref before);
            }
        }

        /// <summary>
        /// Determines if the Image is set for the current Scale and HighContrast settings.
        /// </summary>
        protected bool ShouldSerializeImage()
        {
            TileImage current = this.CurrentImage;
            return this.highContrast ? current.ShouldSerializeHighContrastImage() : current.ShouldSerializeImage();
        }

        /// <summary>
        /// Resets the Image for the current Scale and HighContrast settings, and set it 
        /// to its default value.
        /// </summary>
        protected void ResetImage()
        {
            // Skipping when nothing is set avoids a notification and a preview animation for a
            // no-op.
            if (!this.ShouldSerializeImage())
                return;

            TileImage current = this.CurrentImage;
            ImageCanvasDrawInfo before = this.ToDrawInfo();
            if (this.highContrast)
            {
                // Both the source and the image are reset so the slot returns fully to its
                // default.
                current.ResetHighContrastImageSource();
                current.ResetHighContrastImage();
            }
            else
            {
                current.ResetImageSource();
                current.ResetImage();
            }

            this.OnPropChange("Image", ref before);
        }

        /// <summary>
        /// Gets the tile image for the current high-contrast setting.
        /// </summary>
        internal System.Drawing.Image ImageResolved
        {
            get { TileImage current = this.CurrentImage; return this.highContrast ? current.HighContrastImage : current.Image; }
        }
        #endregion

        #region Scaling
        /// <summary>
        /// Gets/Sets the specified parameters used for determining how the Image is stretched to fit the tile.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_ImageSetEditor_LD_Scaling"), LocalizedCategory("LiveTileViewDesigner_ImageSetEditor_LC_Image")]
        public ImageScaling Scaling
        {
            get
            {
                TileImage current = this.CurrentImage;
                return current.Scaling;
            }
            set
            {
                TileImage current = this.CurrentImage;
                ImageCanvasDrawInfo before = this.ToDrawInfo();
  
                current.Scaling = value;

                this.OnPropChange("Scaling", ref before);
            }
        }

        /// <summary>
        /// Determines if the Scaling is set for the current Scale setting.
        /// </summary>
        protected bool ShouldSerializeScaling()
        {
            TileImage current = this.CurrentImage;
            return current.ShouldSerializeScaling();
        }

        /// <summary>
        /// Resets the Scaling for the current Scale setting, and set it 
        /// to its default value.
        /// </summary>
        protected void ResetScaling()
        {
            if (!this.ShouldSerializeScaling())
                return;

            TileImage current = this.CurrentImage;
            ImageCanvasDrawInfo before = this.ToDrawInfo();
            current.ResetScaling();
            
            this.OnPropChange("Scaling", ref before);
        }
        #endregion

        #region Alpha
        /// <summary>
        /// Gets/Sets the opacity percentage (as a value between 0 and 255) to use when rendering the image.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_ImageSetEditor_LD_Alpha"), LocalizedCategory("LiveTileViewDesigner_ImageSetEditor_LC_Image")]
        public int Alpha
        {
            get
            {
                // Alpha lives on the whole image set, not on the per-scale TileImage, so it is
                // shared by every scale and by high-contrast mode.
                return (int) this.imageSet.Alpha;
            }
            set
            {
                // Clamped to 0..255; the cast to short happens first, so a value outside the short
                // range wraps before clamping, e.g. 70000 becomes 4464 and then 255.
                short converted = (short) value;
                converted = (short) Math.Min(converted, (short) 255);
                converted = (short) Math.Max(converted, (short) 0);
                ImageCanvasDrawInfo before = this.ToDrawInfo();
                this.imageSet.Alpha = converted;
                // Passes "Scaling" as the property name, so listeners keyed on the name see an
                // Alpha edit as a Scaling change.
                this.OnPropChange("Scaling", ref before);
            }
        }

        /// <summary>
        /// Determines if the alpha is set
        /// </summary>
        protected bool ShouldSerializeAlpha()
        {
            return this.imageSet.ShouldSerializeAlpha();
        }

        /// <summary>
        /// Resets the alpha to the default.
        /// </summary>
        protected void ResetAlpha()
        {
            if (!this.ShouldSerializeAlpha())
                return;

            ImageCanvasDrawInfo before = this.ToDrawInfo();
            this.imageSet.ResetAlpha();
            this.OnPropChange("Alpha", ref before);
        }
        #endregion

        #region TransparentColor

        /// <summary>
        /// Gets/Sets the color that the designer should consider as transparent when rendering the image.
        /// </summary>
        [LocalizedDescription("LiveTileViewDesigner_ImageSetEditor_LD_TransparentColor"), LocalizedCategory("LiveTileViewDesigner_ImageSetEditor_LC_Image")]
        public System.Drawing.Color TransparentColor
        {
            get
            {
                TileImage current = this.CurrentImage;
                System.Drawing.Color returnValue = this.highContrast ? current.HighContrastTransparentColor : current.TransparentColor;
                // An unset (empty) color is shown as Transparent so the grid displays a concrete
                // value.
                if (returnValue.IsEmpty)
                    return System.Drawing.Color.Transparent;

                return returnValue;
            }
            set
            {
                TileImage current = this.CurrentImage;
                ImageCanvasDrawInfo before = this.ToDrawInfo();

                if (this.highContrast)
                {
                    current.HighContrastTransparentColor = value;
                }
                else
                {
                    current.TransparentColor = value;
                }

                this.OnPropChange("TransparentColor", ref before);
            }
        }

        /// <summary>
        /// Determines if the TransparentColor is set.
        /// </summary>
        protected bool ShouldSerializeTransparentColor()
        {
            TileImage current = this.CurrentImage;
            return this.highContrast ? current.ShouldSerializeHighContrastTransparentColor() : current.ShouldSerializeTransparentColor();
        }

        /// <summary>
        /// Resets the TransparentColor to the default.
        /// </summary>
        protected void ResetTransparentColor()
        {
            if (!this.ShouldSerializeTransparentColor())
                return;

            TileImage current = this.CurrentImage;
            ImageCanvasDrawInfo before = this.ToDrawInfo();
            if (this.highContrast)
            {
                current.ResetHighContrastTransparentColor();
            }
            else
            {
                current.ResetTransparentColor();
            }

            this.OnPropChange("TransparentColor", ref before);
        }
        #endregion

        // Helper property to get convenient access to the active image property set.
        //
        private TileImage CurrentImage
        {
            get
            {
                bool ignored;
                // The explicit-set flag is not needed here; callers only want the TileImage.
                return this.GetCurrentImage(this.highContrast, out ignored);
            }
        }

        private TileImage GetCurrentImage(bool highContrast, out bool isImageExplicitlySet)
        {
            isImageExplicitlySet = false;
            TileImage returnValue = null;

            // Any scale not listed, including AllResolutions, edits the shared AllResolutions
            // image.
            switch (this.resolutionScale)
            {
                case Scale.Scale80Percent:
                    returnValue = this.imageSet.Scale80Percent;
                    break;
                case Scale.Scale100Percent:
                    returnValue = this.imageSet.Scale100Percent;
                    break;
                case Scale.Scale140Percent:
                    returnValue = this.imageSet.Scale140Percent;
                    break;
                case Scale.Scale180Percent:
                    returnValue = this.imageSet.Scale180Percent;
                    break;
                default:
                    returnValue = this.imageSet.AllResolutions;
                    break;
            }

            // Callers of CurrentImage dereference the result without a null check, so every scale
            // slot on the image set must be non-null.
            if (returnValue != null)
            {
                isImageExplicitlySet = highContrast ? returnValue.ShouldSerializeHighContrastImage() : returnValue.ShouldSerializeImage();
            }

            return returnValue;
        }

        private void OnPropChange(string propName, ref ImageCanvasDrawInfo before)
        {
            if (this.notify != null)
                this.notify(propName, ref before);
        }

        /// <summary>
        /// Copies all of the image properties to an <see cref="ImageCanvasDrawInfo" /> struct.
        /// </summary>
        /// <returns></returns>
        public ImageCanvasDrawInfo ToDrawInfo()
        {
            // Captures the resolved image, color, scaling, alpha and size as a value, so later
            // edits to the wrapper do not alter a saved snapshot.
            ImageCanvasDrawInfo drawInfo = new ImageCanvasDrawInfo(this.ImageResolved, this.TransparentColor, this.Scaling, (short) this.Alpha, this.ImageSize);
            return drawInfo;
        }

        /// <summary>
        /// Returns the last backslash-separated segment, e.g. "C:\\img\\a.png" gives "a.png"; null,
        /// empty or all-separator input gives an empty string.
        /// </summary>
        static private string ParseFilename(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
                return string.Empty;
            string[] tokens = fullPath.Split("\\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0)
                return string.Empty;

            return tokens[tokens.Length - 1];
        }
    }
    #endregion ImageSetWrapper
}
