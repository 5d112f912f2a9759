/*
 * Lays out and manages the child elements of a color palette control: the grid palette, continuous
 * palette, hue and alpha sliders, color preview, hex editor, color component area, custom colors,
 * options button and color grabber. Each child is built on first use by a private getter, cached
 * in a field, reused by every later layout and disposed in OnDispose. PositionChildElements resets
 * a tab counter, hands the resolved view style to one of five layout routines that place the
 * children and number them as they go, then marks the tab order dirty. The next read of
 * ChildElementsInTabOrder gathers focusable descendants again and sorts them by tab index.
 * ProcessKeyDown uses that list to move focus with Tab, and the ElementWithFocus setter moves
 * editors in and out of edit mode. Border style, appearance and styling role are taken from the
 * owning control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraColorPalette.UIElements
{
    /// <summary>
    /// Implements a <see cref="UIElement"/> container for display of editing controls in an <see cref="UltraColorPalette"/>
    /// </summary>
    public class UltraColorPaletteUIElement : ControlUIElementBase
    {
        #region Constructor

        /// <summary>
        /// Initializes an instance of the <see cref="UltraColorPaletteUIElement"/> class
        /// </summary>
        /// <param name="control"></param>
        /// <param name="ultraControl"></param>
        public UltraColorPaletteUIElement(Control control, IUltraControl ultraControl)
            : base(control, ultraControl)
        {
        }

        #endregion Constructor

        #region Base Class Overrides

        #region BorderStyle

        /// <summary>
        /// The border style of the element
        /// </summary>
        /// <remarks>
        /// <para class="body">This overridden member is read-only.</para>
        /// </remarks>
        public override UIElementBorderStyle BorderStyle
        {
            // The value comes from the owning palette control's resolved border style, so the
            // element stores no border setting of its own and follows any change made on the
            // control.
            get
            {
                return this.ColorPalette.BorderStyleResolved;
            }

            set
            {
                // Any assignment throws NotSupportedException, so the border can only be changed
                // through the control's own settings.
                throw new NotSupportedException();
            }
        }
        #endregion BorderStyle

        #region InitAppearance

        /// <summary>
        /// The method that must be overridden in derived classes to initialize the appearance settings for the element
        /// </summary>
        /// <param name="appearance">An appearance object whose settings are to be updated.</param>
        /// <param name="requestedProps">Identifies the properties that need to be resolved.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The control resolves into the same appearance and flag references before the base
            // implementation runs, so its settings are applied ahead of the base element's
            // handling.
            this.ColorPalette.ResolveAppearance(ref appearance, ref requestedProps);
            base.InitAppearance(ref appearance, ref requestedProps);
        }

        #endregion InitAppearance

        #region OnDispose

        /// <summary>
        /// Called when the element is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            // Each cached child is disposed and its field set to null, so a later read of the
            // matching getter builds a fresh element instead of returning a disposed one. The
            // checks are independent, so a child that was never created is simply skipped.
            if (null != this.gridPaletteUIElement)
            {
                this.gridPaletteUIElement.Dispose();
                this.gridPaletteUIElement = null;
            }

            if (null != this.continuousPaletteUIElement)
            {
                this.continuousPaletteUIElement.Dispose();
                this.continuousPaletteUIElement = null;
            }

            if (null != this.hueSliderUIElement)
            {
                this.hueSliderUIElement.Dispose();
                this.hueSliderUIElement = null;
            }

            if (null != this.alphaSliderUIElement)
            {
                this.alphaSliderUIElement.Dispose();
                this.alphaSliderUIElement = null;
            }

            if (null != this.colorComponentAreaElement)
            {
                this.colorComponentAreaElement.Dispose();
                this.colorComponentAreaElement = null;
            }

            if (null != this.colorPreviewAreaElement)
            {
                this.colorPreviewAreaElement.Dispose();
                this.colorPreviewAreaElement = null;
            }

            if (null != this.hexColorEditorAreaUIElement)
            {
                this.hexColorEditorAreaUIElement.Dispose();
                this.hexColorEditorAreaUIElement = null;
            }

            if (null != this.colorGrabberUIElement)
            {
                this.colorGrabberUIElement.Dispose();
                this.colorGrabberUIElement = null;
            }

            if (null != this.optionsButtonUIElement)
            {
                this.optionsButtonUIElement.Dispose();
                this.optionsButtonUIElement = null;
            }

            if (null != this.customPaletteUIElement)
            {
                this.customPaletteUIElement.Dispose();
                this.customPaletteUIElement = null;
            }

            // The base cleanup runs only after all ten cached children have been released.
            base.OnDispose();
        }
        #endregion OnDispose

        #region PositionChildElements

        /// <summary>
        /// Called when a child element is added, removed, or affected by bounds changes.
        /// </summary>
        protected override void PositionChildElements()
        {
            UIElementsCollection currElements = this.childElementsCollection;

            // null this out in case the code below forces the child collection to be rebuild
            // to avoid reusing these elements
            this.childElementsCollection = null;

            // The control, its palette info and its metrics are read once here and passed to the
            // chosen layout routine, which takes every child size from these metrics.
            UltraColorPalette paletteCtrl = this.ColorPalette;
            UltraPaletteInfo info = paletteCtrl.PaletteInfo;
            ColorPaletteMetrics metrics = paletteCtrl.Metrics;
            Rectangle rectInsideBorders = this.RectInsideBorders;
            // When this element has not been sized yet, the control's bounds are used instead.
            // They are moved to the origin and then trimmed for borders. For example, bounds of
            // (40, 30, 300, 200) become (0, 0, 300, 200) before the trim.
            if (rectInsideBorders.IsEmpty)
            {
                // If the control's bounds are empty as well, the rectangle stays empty and the
                // layout still runs. Children keep their metric sizes, measured from the empty
                // rectangle's position.
                if (!paletteCtrl.Bounds.IsEmpty)
                {
                    rectInsideBorders = paletteCtrl.Bounds;
                    rectInsideBorders.Location = Point.Empty;
                    rectInsideBorders = Utilities.AdjustRectangleForBorders(this, rectInsideBorders);
                }
            }

            // This fixed gap of 8 is passed to every layout routine and used both as the spacing
            // between children and as the inset from the edges.
            int padding = 8;

            // Reset the tab order indexer
            this.StartTabIndexing();

            // Each case adds its children and sets their tab indices in the order it places them.
            // A view style that no case matches adds nothing, but the tab order is still marked
            // dirty afterwards.
            switch (info.ViewStyle)
            {
                case ColorPaletteViewStyle.Combined:
                    {
                        this.PositionChildElementsViewStyleCombined(paletteCtrl, metrics, rectInsideBorders, padding);
                        break;
                    }
                case ColorPaletteViewStyle.ContinuousPalette:
                    {
                        this.PositionChildElementsViewStyleContinuousPalette(paletteCtrl, metrics, rectInsideBorders, padding);
                        break;
                    }
                case ColorPaletteViewStyle.GridPalette:
                    {
                        this.PositionChildElementsViewStyleGridPalette(paletteCtrl, metrics, rectInsideBorders, padding);
                        break;
                    }
                case ColorPaletteViewStyle.Compact:
                    {
                        this.PositionChildElementsViewStyleCompact(paletteCtrl, metrics, rectInsideBorders, padding);
                        break;
                    }
                case ColorPaletteViewStyle.Minimal:
                    {
                        this.PositionChildElementsViewStyleMinimal(paletteCtrl, metrics, rectInsideBorders, padding);
                        break;
                    }
            }

            // Mark the tab order as being dirty so anything tracking it knows that the tab order may have changed
            this.tabOrderVersion.Dirty();
        }

        #endregion PositionChildElements

        #region PositionChildElementsViewStyleCombined

        /// <summary>
        /// Lays out the combined view. The grid palette sits at top left, the continuous palette to
        /// its right with the alpha slider below it, and the hue slider to the right of the
        /// continuous palette. Preview, hex editor and component area are stacked in a column right
        /// of the hue slider. A bottom strip holds the custom colors on the left and the options
        /// button and color grabber on the right. SetTabIndex is called in that order, and the
        /// preview area gets no call.
        /// </summary>
        private void PositionChildElementsViewStyleCombined(UltraColorPalette colorPalette, ColorPaletteMetrics metrics, Rectangle rectInsideBorders, int padding)
        {
            Rectangle availableRect = rectInsideBorders;
            // Only Y moves down by one padding; Height is left unchanged for the top row.
            availableRect.Y += padding;

            // Position the grid palette element
            GridPaletteUIElement gridElement = this.GridPaletteUIElement;
            Rectangle gridRect = availableRect;
            gridRect.Size = metrics.GridPaletteSize;
            // What the grid takes up is removed from the left of the available area. For example,
            // with an inside X of 0, a width of 500 and a grid width of 150, the area becomes X
            // 150 and width 350.
            availableRect.X = gridRect.Right;
            availableRect.Width -= gridRect.Width;
            gridElement.Rect = gridRect;
            this.ChildElements.Add(gridElement);
            // SetTabIndex receives the field, which the getter read just above has already filled
            // in.
            SetTabIndex(this.gridPaletteUIElement);

            // Position the continuous palette element
            Rectangle continuousRect = availableRect;
            continuousRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousElement = this.ContinuousPaletteUIElement;
            // Initialize is given the current hue on every layout, so the continuous palette
            // reflects the hue as of this layout even though the element itself is reused.
            continuousElement.Initialize(this.GetHue());
            continuousElement.Rect = continuousRect;

            this.ChildElements.Add(continuousElement);
            SetTabIndex(this.continuousPaletteUIElement);

            // The alpha slider is placed only when alpha is allowed. It sits one padding below the
            // continuous palette and is left-aligned with it.
            if (colorPalette.AllowAlphaResolved)
            {
                // Position the alpha slider
                Rectangle alphaMarkerRect = new Rectangle(continuousRect.X, continuousRect.Bottom + padding,
                                                          metrics.AlphaTrackBarSize.Width,
                                                          metrics.AlphaTrackBarSize.Height);
                AlphaSliderUIElement alphaSliderElement = this.AlphaSliderUIElement;
                alphaSliderElement.Rect = alphaMarkerRect;
                this.ChildElements.Add(alphaSliderElement);
                SetTabIndex(this.alphaSliderUIElement);
            }

            // Position the hue slider
            Rectangle hueMarkerRect = new Rectangle(continuousRect.Right + padding, continuousRect.Top,
                                                    metrics.HueTrackBarSize.Width,
                                                    metrics.HueTrackBarSize.Height);
            // The hue slider is placed one padding to the right of the continuous palette,
            // top-aligned with it, at its metric size.
            HueSliderUIElement hueSliderElement = this.HueSliderUIElement;
            hueSliderElement.Rect = hueMarkerRect;
            this.ChildElements.Add(hueSliderElement);
            SetTabIndex(this.hueSliderUIElement);

            // We've consume all of the available space for the continuous
            // palette and hue slider
            availableRect = rectInsideBorders;
            // The right-hand column starts again from the full inside rectangle, two paddings
            // down.
            availableRect.Y += padding * 2;
            availableRect.Height -= padding;
            // This right-hand margin is an absolute coordinate, the hue slider's right edge plus
            // one padding, and it is added to the inside rectangle's X. For example, with a hue
            // right edge of 400, the margin is 408, so with an inside X of 0 the column starts at
            // 408.
            int xMarginForHueSlider = hueMarkerRect.Right + padding;

            availableRect.X += xMarginForHueSlider;
            availableRect.Width -= xMarginForHueSlider;

            // The preview area is placed and added without a SetTabIndex call, so layout gives it
            // no number in the tab sequence.
            if (colorPalette.ShowColorPreviewBoxResolved)
            {
                // Position the color preview area
                Rectangle previewAreaRect = availableRect;
                previewAreaRect.Size = metrics.ColorPreviewAreaSize;
                ColorPreviewAreaUIElement previewAreaElement = this.ColorPreviewAreaElement;
                previewAreaElement.Rect = previewAreaRect;
                this.ChildElements.Add(previewAreaElement);

                // Calculate the space remaining below the color preview area
                availableRect.Y += previewAreaRect.Height + padding;
                // Whatever comes next is pushed below the preview by its height plus one padding.
                // For example, a preview 40 high moves the next element down 48.
                availableRect.Height -= previewAreaRect.Height + padding;
            }

            // When the hex editor is hidden, the component area takes its place directly below the
            // preview, or at the top of the column if the preview is hidden too.
            if (colorPalette.ShowHexColorTextBoxResolved)
            {
                // Position the hex color editor
                Rectangle hexEditorRect = availableRect;
                hexEditorRect.Size = metrics.HexColorEditorAreaSize;

                HexColorEditorAreaUIElement hexColorEditorElement = this.HexColorEditorAreaElement;
                hexColorEditorElement.Rect = hexEditorRect;
                this.ChildElements.Add(hexColorEditorElement);

                // Calculate the space remaining for position the color component area
                availableRect.Y += hexEditorRect.Height + padding;
                availableRect.Height -= hexEditorRect.Height + padding;

                SetTabIndex(hexColorEditorElement);
            }

            // Position the color component area
            Rectangle componentAreaRect = availableRect;
            // The component area is placed at the current top of the column at its metric size; it
            // is not stretched to fill the space that is left.
            componentAreaRect.Size = metrics.ColorComponentAreaSize;

            ColorComponentAreaUIElement colorComponentArea = this.ColorComponentAreaElement;
            colorComponentArea.Rect = componentAreaRect;
            this.ChildElements.Add(colorComponentArea);

            availableRect.Y = componentAreaRect.Bottom + padding;
            availableRect.Height = availableRect.Height - componentAreaRect.Height - padding;

            SetTabIndex(colorComponentArea);

            // The bottom strip spans the full inside width and is as tall as the custom palette,
            // anchored to the inside bottom. For example, with a bottom of 300 and a custom
            // palette 24 high, the strip starts at Y 276.
            Rectangle optionsAreaRect = rectInsideBorders;
            optionsAreaRect.Height = metrics.CustomPaletteSize.Height;
            optionsAreaRect.Y = rectInsideBorders.Bottom - optionsAreaRect.Height;

            // The custom palette takes the left end of the strip. The strip's height is computed
            // either way, so the buttons keep the same vertical position when custom colors are
            // hidden.
            if (colorPalette.ShowCustomColorsResolved)
            {
                // Position the custom palette element
                Rectangle customPaletteRect = optionsAreaRect;
                customPaletteRect.Size = metrics.CustomPaletteSize;

                UIElement customPaletteElement = this.CustomPaletteUIElement;
                customPaletteElement.Rect = customPaletteRect;
                this.ChildElements.Add(customPaletteElement);

                SetTabIndex(customPaletteElement);
            }

            // The strip is shortened on the right by one padding, so the right-aligned buttons
            // keep that gap from the inside edge.
            optionsAreaRect.Width -= padding;

            // Are we showing the options button?
            if (colorPalette.ShowOptionsButtonResolved)
            {
                Rectangle optionsButtonRect = optionsAreaRect;
                optionsButtonRect.Size = metrics.OptionsButtonSize;
                // The options button is right-aligned and vertically centred within the strip.
                DrawUtility.AdjustHAlign(HAlign.Right, ref optionsButtonRect, optionsAreaRect);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref optionsButtonRect, optionsAreaRect);

                UIElement optionsButtonElement = this.OptionsButtonUIElement;
                optionsButtonElement.Rect = optionsButtonRect;
                this.ChildElements.Add(optionsButtonElement);

                // The strip is narrowed by the button width plus one padding, so the grabber lands
                // to the button's left. For example, a strip 492 wide with a 24-wide button leaves
                // 460.
                optionsAreaRect.Width -= optionsButtonRect.Width + padding;

                SetTabIndex(optionsButtonElement);
            }

            // Are we showing the color grabber?
            if (colorPalette.ShowColorGrabberResolved)
            {
                // The grabber is right-aligned in what remains of the strip: left of the options
                // button when that button is shown, otherwise at the strip's right edge.
                Rectangle colorGrabberRect = optionsAreaRect;
                colorGrabberRect.Size = metrics.ColorGrabberSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref colorGrabberRect, optionsAreaRect);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref colorGrabberRect, optionsAreaRect);

                UIElement colorGrabberUIElement = this.ColorGrabberUIElement;
                colorGrabberUIElement.Rect = colorGrabberRect;
                this.ChildElements.Add(colorGrabberUIElement);

                SetTabIndex(colorGrabberUIElement);
            }
        }
        #endregion PositionChildElementsViewStyleCombined

        #region PositionChildElementsViewStyleContinuousPalette

        /// <summary>
        /// Lays out the continuous-palette view. It places children the same way as the combined
        /// view but without the grid palette, and the continuous palette is inset by one padding
        /// from both the left and the top. SetTabIndex is called for the continuous palette, alpha
        /// slider, hue slider, hex editor, component area, custom palette, options button and
        /// grabber, in that order, each only when shown.
        /// </summary>
        private void PositionChildElementsViewStyleContinuousPalette(UltraColorPalette colorPalette, ColorPaletteMetrics metrics,
                                                                     Rectangle rectInsideBorders, int padding)
        {
            Rectangle availableRect = rectInsideBorders;
            // Unlike the combined view, X also moves by one padding here, because no grid palette
            // occupies the left edge.
            availableRect.X += padding;
            availableRect.Y += padding;

            // Position the continuous palette element
            Rectangle continuousRect = availableRect;
            continuousRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousElement = this.ContinuousPaletteUIElement;
            // The hue is passed again on every layout, so the reused continuous palette follows
            // the control's current hue.
            continuousElement.Initialize(this.GetHue());
            continuousElement.Rect = continuousRect;

            this.ChildElements.Add(continuousElement);
            SetTabIndex(this.continuousPaletteUIElement);

            // The alpha slider goes one padding below the continuous palette only when alpha is
            // allowed. Otherwise the space under the palette stays empty.
            if (colorPalette.AllowAlphaResolved)
            {
                // Position the alpha slider
                Rectangle alphaMarkerRect = new Rectangle(continuousRect.X, continuousRect.Bottom + padding,
                                                          metrics.AlphaTrackBarSize.Width,
                                                          metrics.AlphaTrackBarSize.Height);
                AlphaSliderUIElement alphaSliderElement = this.AlphaSliderUIElement;
                alphaSliderElement.Rect = alphaMarkerRect;
                this.ChildElements.Add(alphaSliderElement);
                SetTabIndex(this.alphaSliderUIElement);
            }

            // Position the hue slider
            Rectangle hueMarkerRect = new Rectangle(continuousRect.Right + padding, continuousRect.Top,
                                                    metrics.HueTrackBarSize.Width,
                                                    metrics.HueTrackBarSize.Height);
            // The hue slider goes one padding to the right of the continuous palette and is
            // top-aligned with it.
            HueSliderUIElement hueSliderElement = this.HueSliderUIElement;
            hueSliderElement.Rect = hueMarkerRect;
            this.ChildElements.Add(hueSliderElement);
            SetTabIndex(this.hueSliderUIElement);

            // We've consume all of the available space for the continuous
            // palette and hue slider
            availableRect = rectInsideBorders;
            // The right-hand column is computed as in the combined view: it starts two paddings
            // below the inside top and to the right of the hue slider.
            availableRect.Y += padding * 2;
            availableRect.Height -= padding;
            int xMarginForHueSlider = hueMarkerRect.Right + padding;

            availableRect.X += xMarginForHueSlider;
            availableRect.Width -= xMarginForHueSlider;

            if (colorPalette.ShowColorPreviewBoxResolved)
            {
                // Position the color preview area
                Rectangle previewAreaRect = availableRect;
                previewAreaRect.Size = metrics.ColorPreviewAreaSize;
                ColorPreviewAreaUIElement previewAreaElement = this.ColorPreviewAreaElement;
                previewAreaElement.Rect = previewAreaRect;
                this.ChildElements.Add(previewAreaElement);

                // Calculate the space remaining below the color preview area
                availableRect.Y += previewAreaRect.Height + padding;
                // Later elements in the column move down by the preview height plus one padding.
                availableRect.Height -= previewAreaRect.Height + padding;
            }

            if (colorPalette.ShowHexColorTextBoxResolved)
            {
                // Position the hex color editor
                Rectangle hexEditorRect = availableRect;
                hexEditorRect.Size = metrics.HexColorEditorAreaSize;
                HexColorEditorAreaUIElement hexColorEditorElement = this.HexColorEditorAreaElement;
                hexColorEditorElement.Rect = hexEditorRect;
                this.ChildElements.Add(hexColorEditorElement);

                // Calculate the space remaining for position the color component area
                availableRect.Y += hexEditorRect.Height + padding;
                // The component area is placed below the hex editor with one padding between them.
                availableRect.Height -= hexEditorRect.Height + padding;

                SetTabIndex(hexColorEditorElement);
            }

            // Position the color component area
            Rectangle componentAreaRect = availableRect;
            componentAreaRect.Size = metrics.ColorComponentAreaSize;

            ColorComponentAreaUIElement colorComponentArea = this.ColorComponentAreaElement;
            colorComponentArea.Rect = componentAreaRect;
            this.ChildElements.Add(colorComponentArea);

            availableRect.Y = componentAreaRect.Bottom + padding;
            availableRect.Height = availableRect.Height - componentAreaRect.Height - padding;

            SetTabIndex(colorComponentArea);

            // The bottom strip is as tall as the custom palette, spans the inside width and is
            // anchored to the inside bottom.
            Rectangle optionsAreaRect = rectInsideBorders;
            optionsAreaRect.Height = metrics.CustomPaletteSize.Height;
            optionsAreaRect.Y = rectInsideBorders.Bottom - optionsAreaRect.Height;

            if (colorPalette.ShowCustomColorsResolved)
            {
                // Position the custom palette element
                Rectangle customPaletteRect = optionsAreaRect;
                customPaletteRect.Size = metrics.CustomPaletteSize;

                UIElement customPaletteElement = this.CustomPaletteUIElement;
                customPaletteElement.Rect = customPaletteRect;
                this.ChildElements.Add(customPaletteElement);

                SetTabIndex(customPaletteElement);
            }

            // Trimming one padding from the right keeps the right-aligned buttons off the inside
            // edge.
            optionsAreaRect.Width -= padding;

            // Are we showing the options button?
            if (colorPalette.ShowOptionsButtonResolved)
            {
                Rectangle optionsButtonRect = optionsAreaRect;
                optionsButtonRect.Size = metrics.OptionsButtonSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref optionsButtonRect, optionsAreaRect);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref optionsButtonRect, optionsAreaRect);

                UIElement optionsButtonElement = this.OptionsButtonUIElement;
                optionsButtonElement.Rect = optionsButtonRect;
                this.ChildElements.Add(optionsButtonElement);
                // Narrowing the strip by the button width plus one padding reserves the right end
                // for the options button.
                optionsAreaRect.Width -= optionsButtonRect.Width + padding;

                SetTabIndex(optionsButtonElement);
            }

            if (colorPalette.ShowColorGrabberResolved)
            {
                // The grabber is right-aligned and centred in the remaining strip, which puts it
                // left of the options button when that button is shown.
                Rectangle colorGrabberRect = optionsAreaRect;
                colorGrabberRect.Size = metrics.ColorGrabberSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref colorGrabberRect, optionsAreaRect);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref colorGrabberRect, optionsAreaRect);

                UIElement colorGrabberUIElement = this.ColorGrabberUIElement;
                colorGrabberUIElement.Rect = colorGrabberRect;
                this.ChildElements.Add(colorGrabberUIElement);

                SetTabIndex(colorGrabberUIElement);
            }
        }
        #endregion PositionChildElementsViewStyleContinuousPalette

        #region PositionChildElementsViewStyleGridPalette

        /// <summary>
        /// Lays out the grid-palette view. A top row holds the preview, the hex editor and a
        /// right-aligned color grabber. The grid palette sits below that row, and the custom colors
        /// are anchored to the bottom left. This view places no continuous palette, sliders,
        /// component area or options button.
        /// </summary>
        private void PositionChildElementsViewStyleGridPalette(UltraColorPalette colorPalette, ColorPaletteMetrics metrics,
                                                               Rectangle rectInsideBorders, int padding)
        {
            Rectangle availableRect = rectInsideBorders;
            // maxHeight tracks the tallest top-row item plus one padding. It stays 0 when none of
            // the three is shown, so the grid then starts at the inside top.
            int maxHeight = 0;
            availableRect.Y += padding;
            availableRect.Height -= padding;

            if (colorPalette.ShowColorPreviewBoxResolved)
            {
                Rectangle rect = availableRect;
                rect.X += padding;
                rect.Size = metrics.ColorPreviewAreaSize;

                ColorPreviewAreaUIElement element = this.ColorPreviewAreaElement;
                element.Rect = rect;
                this.ChildElements.Add(element);

                // The preview uses up its width plus two paddings: one inset before it and one gap
                // after it. For example, a preview 40 wide moves the next item 56 right of the
                // starting X.
                availableRect.X += rect.Width + padding * 2;
                availableRect.Width -= rect.Width + padding * 2;

                maxHeight = Math.Max(maxHeight, rect.Height + padding);
            }
            else
            {
                // Without a preview, the row still keeps the single left inset of one padding.
                availableRect.X += padding;
                availableRect.Width -= padding;
            }

            if (colorPalette.ShowHexColorTextBoxResolved)
            {
                Rectangle rect = availableRect;
                rect.Size = metrics.HexColorEditorAreaSize;
                HexColorEditorAreaUIElement element = this.HexColorEditorAreaElement;
                element.Rect = rect;
                this.ChildElements.Add(element);

                availableRect.X += rect.Width + padding;
                availableRect.Width -= rect.Width + padding;
                maxHeight = Math.Max(maxHeight, rect.Height + padding);

                // The hex editor is numbered, but the preview before it in the row gets no tab
                // index here.
                this.SetTabIndex(element);
            }

            if (colorPalette.ShowColorGrabberResolved)
            {
                Rectangle rect = availableRect;
                rect.Size = metrics.ColorGrabberSize;
                // The grabber is placed at the right end of the remaining row, inset by one
                // padding. For example, with a row right edge of 300 and a grabber 24 wide, X
                // becomes 268.
                rect.X = availableRect.Right - (rect.Width + padding);

                UIElement element = this.ColorGrabberUIElement;
                element.Rect = rect;
                this.ChildElements.Add(element);

                maxHeight = Math.Max(maxHeight, rect.Height + padding);

                this.SetTabIndex(element);
            }

            // Reset the available rect because we only require the height of one 
            // of the previous elements for the new row (the max element height)
            availableRect = rectInsideBorders;
            // The grid starts maxHeight below the inside top. For example, a shown preview 40
            // high, taller than the other two items, gives maxHeight 48.
            availableRect.Y += maxHeight;
            availableRect.Height -= maxHeight;

            GridPaletteUIElement gridElement = this.GridPaletteUIElement;
            Rectangle gridRect = availableRect;
            gridRect.Size = metrics.GridPaletteSize;
            gridElement.Rect = gridRect;
            this.ChildElements.Add(gridElement);

            availableRect.Y = gridRect.Bottom;
            availableRect.Height -= rectInsideBorders.Bottom - gridRect.Bottom;

            // The grid is numbered after the top-row items, so Tab reaches the hex editor and
            // grabber before the grid.
            this.SetTabIndex(this.gridPaletteUIElement);

            if (colorPalette.ShowCustomColorsResolved)
            {
                // The custom palette is aligned to the bottom left of the whole inside rectangle
                // and does not depend on where the grid ended.
                availableRect = rectInsideBorders;

                Rectangle rect = availableRect;
                rect.Size = metrics.CustomPaletteSize;
                DrawUtility.AdjustHAlign(HAlign.Left, ref rect, availableRect);
                DrawUtility.AdjustVAlign(VAlign.Bottom, ref rect, availableRect);

                UIElement element = this.CustomPaletteUIElement;
                element.Rect = rect;
                this.ChildElements.Add(element);

                this.SetTabIndex(element);
            }
        }
        #endregion PositionChildElementsViewStyleGridPalette

        #region PositionChildElementsViewStyleCompact

        /// <summary>
        /// Lays out the compact view. The continuous palette sits at the inside top left with no
        /// inset. To its right are the preview, a strip of right-aligned buttons with the hex
        /// editor under them, and then the hue and alpha sliders below the preview. The component
        /// area is placed to the right of the hue slider. SetTabIndex is called for the continuous
        /// palette, options button, grabber, hex editor, hue slider, alpha slider and component
        /// area, in that order.
        /// </summary>
        private void PositionChildElementsViewStyleCompact(UltraColorPalette colorPalette, ColorPaletteMetrics metrics,
                                                           Rectangle rectInsideBorders, int padding)
        {
            Rectangle availableRect = rectInsideBorders;

            // Position the continuous palette element
            Rectangle continuousRect = availableRect;
            continuousRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousElement = this.ContinuousPaletteUIElement;
            continuousElement.Initialize(this.GetHue());
            continuousElement.Rect = continuousRect;
            this.ChildElements.Add(continuousElement);

            this.SetTabIndex(this.continuousPaletteUIElement);

            // The column to the right starts one padding past the continuous palette's width and,
            // after the next step, one padding below the inside top.
            availableRect.X += continuousRect.Width + padding;
            availableRect.Width -= continuousRect.Width + padding;

            availableRect.Y += padding;
            availableRect.Height -= padding;

            // Reset the rect to the size of the color preview component area
            Rectangle colorPreviewRect = availableRect;
            // The preview rectangle is computed even when the preview is hidden, because its
            // height later sets where the hue slider goes.
            colorPreviewRect.Size = metrics.ColorPreviewAreaSize;

            // Position the color preview element
            if (colorPalette.ShowColorPreviewBoxResolved)
            {
                ColorPreviewAreaUIElement colorPreviewArea = this.ColorPreviewAreaElement;
                colorPreviewArea.Rect = colorPreviewRect;
                this.ChildElements.Add(colorPreviewArea);
            }

            Rectangle optionsAreaRect = availableRect;
            // The button strip is as wide as the hue slider and starts at the same X, so the
            // buttons right-align to the slider's right edge.
            optionsAreaRect.Width = metrics.HueTrackBarSize.Width;
            Rectangle availableOptionsRect = optionsAreaRect;
            // This records the lowest pixel row used by the buttons. It starts at the strip top,
            // so without buttons the hex editor sits one padding below that top.
            int availableOptionsBottom = optionsAreaRect.Top;

            // Position the options button
            if (colorPalette.ShowOptionsButtonResolved)
            {
                Rectangle optionsButtonRect = availableOptionsRect;
                optionsButtonRect.Size = metrics.OptionsButtonSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref optionsButtonRect, availableOptionsRect);
                DrawUtility.AdjustVAlign(VAlign.Top, ref optionsButtonRect, availableOptionsRect);

                UIElement optionsButtonElement = this.OptionsButtonUIElement;
                optionsButtonElement.Rect = optionsButtonRect;
                this.ChildElements.Add(optionsButtonElement);

                this.SetTabIndex(optionsButtonElement);

                // Bottom minus 1 is the button's last pixel row. For example, a strip top of 8 and
                // a button 22 high give a value of 29, which puts the hex editor at Y 37.
                availableOptionsBottom = Math.Max(availableOptionsBottom, optionsButtonRect.Bottom - 1);
                // The strip is narrowed so the grabber lands to the button's left rather than over
                // it.
                availableOptionsRect.Width -= optionsButtonRect.Width + padding;
            }

            // Position the color grabber
            if (colorPalette.ShowColorGrabberResolved)
            {
                Rectangle colorGrabberRect = availableOptionsRect;
                colorGrabberRect.Size = metrics.ColorGrabberSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref colorGrabberRect, availableOptionsRect);
                DrawUtility.AdjustVAlign(VAlign.Top, ref colorGrabberRect, availableOptionsRect);

                UIElement colorGrabberUIElement = this.ColorGrabberUIElement;
                colorGrabberUIElement.Rect = colorGrabberRect;
                this.ChildElements.Add(colorGrabberUIElement);

                this.SetTabIndex(colorGrabberUIElement);

                availableOptionsBottom = Math.Max(availableOptionsBottom, colorGrabberRect.Bottom - 1);
            }

            // The hex area is right-aligned against the full strip width, not the narrowed one,
            // and its position is computed whether or not the editor is shown.
            Rectangle hexEditorArea = optionsAreaRect;
            hexEditorArea.Size = metrics.HexColorEditorAreaSize;
            DrawUtility.AdjustHAlign(HAlign.Right, ref hexEditorArea, optionsAreaRect);
            hexEditorArea.Y = availableOptionsBottom + padding;

            if (colorPalette.ShowHexColorTextBoxResolved)
            {
                // Position the hex color editor
                HexColorEditorAreaUIElement hexColorEditor = this.HexColorEditorAreaElement;
                hexColorEditor.Rect = hexEditorArea;
                this.ChildElements.Add(hexColorEditor);

                SetTabIndex(hexColorEditor);
            }

            // The sliders move down by the preview rectangle's height plus one padding whether or
            // not the preview is shown, so the column layout does not shift when the preview is
            // turned off.
            availableRect.Y += colorPreviewRect.Height + padding;
            availableRect.Height -= colorPreviewRect.Height + padding;

            // Position the hue slider
            Rectangle hueRect = availableRect;
            hueRect.Size = metrics.HueTrackBarSize;

            HueSliderUIElement hueSlider = this.HueSliderUIElement;
            hueSlider.Rect = hueRect;
            this.ChildElements.Add(hueSlider);

            SetTabIndex(this.hueSliderUIElement);

            // The alpha slider starts padding minus one pixel below the hue slider's bottom edge.
            // For example, a hue slider at Y 56 that is 150 high ends at 206, so alpha starts at
            // 213.
            availableRect.Y = hueRect.Bottom - 1 + padding;

            if (colorPalette.AllowAlphaResolved)
            {
                // Position the alpha slider
                Rectangle alphaRect = availableRect;
                alphaRect.Size = metrics.AlphaTrackBarSize;

                AlphaSliderUIElement alphaSlider = this.AlphaSliderUIElement;
                alphaSlider.Rect = alphaRect;
                this.ChildElements.Add(alphaSlider);

                SetTabIndex(this.alphaSliderUIElement);
            }

            // Position the color component area
            Rectangle colorComponentRect = this.RectInsideBorders;
            // The component area starts from the element's own RectInsideBorders property, not
            // from the rectInsideBorders argument. It is then moved one padding down and placed
            // one padding right of the hue slider.
            colorComponentRect.Size = metrics.ColorComponentAreaSize;
            colorComponentRect.Y += padding;
            colorComponentRect.X = hueRect.Right + padding;

            ColorComponentAreaUIElement colorComponentArea = this.ColorComponentAreaElement;
            colorComponentArea.Rect = colorComponentRect;
            this.ChildElements.Add(colorComponentArea);

            SetTabIndex(colorComponentArea);
        }
        #endregion PositionChildElementsViewStyleCompact

        #region PositionChildElementsViewStyleMinimal

        /// <summary>
        /// Lays out the minimal view. The continuous palette, hue slider and, when alpha is
        /// allowed, the alpha slider run left to right, one padding apart. To their right a column
        /// holds the preview and the hex editor, with the color grabber at its bottom right.
        /// SetTabIndex is called for the continuous palette, hue slider, alpha slider, hex editor
        /// and grabber.
        /// </summary>
        private void PositionChildElementsViewStyleMinimal(UltraColorPalette colorPalette, ColorPaletteMetrics metrics,
                                                           Rectangle rectInsideBorders, int padding)
        {
            Rectangle availableRect = rectInsideBorders;
            // Only Width and Height shrink by one padding, leaving X and Y in place. This keeps
            // the grabber, which is aligned bottom-right, one padding inside the right and bottom
            // edges.
            availableRect.Height -= padding;
            availableRect.Width -= padding;

            Rectangle continuousPaletteRect = availableRect;
            continuousPaletteRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousElement = this.ContinuousPaletteUIElement;
            continuousElement.Initialize(this.GetHue());
            continuousElement.Rect = continuousPaletteRect;
            this.ChildElements.Add(continuousElement);

            SetTabIndex(this.continuousPaletteUIElement);

            // Each placed item advances X by its width plus one padding. For example, a continuous
            // palette 200 wide moves the next item to X 208.
            availableRect.X += continuousPaletteRect.Width + padding;
            availableRect.Width -= continuousPaletteRect.Width + padding;

            Rectangle hueSliderRect = availableRect;
            hueSliderRect.Size = metrics.HueTrackBarSize;
            HueSliderUIElement hueSliderElement = this.HueSliderUIElement;
            hueSliderElement.Rect = hueSliderRect;
            this.ChildElements.Add(hueSliderElement);

            SetTabIndex(this.hueSliderUIElement);

            availableRect.X += hueSliderRect.Width + padding;
            availableRect.Width -= hueSliderRect.Width + padding;

            if (colorPalette.AllowAlphaResolved)
            {
                Rectangle alphaSliderRect = availableRect;
                alphaSliderRect.Size = metrics.AlphaTrackBarSize;

                AlphaSliderUIElement alphaSliderElement = this.AlphaSliderUIElement;
                alphaSliderElement.Rect = alphaSliderRect;
                this.ChildElements.Add(alphaSliderElement);

                SetTabIndex(this.alphaSliderUIElement);

                // When alpha is not allowed, no space is reserved for the alpha slider, and the
                // column starts right after the hue slider.
                availableRect.X += alphaSliderRect.Width + padding;
                availableRect.Width -= alphaSliderRect.Width + padding;
            }

            // The column starts one padding below the inside top, while the sliders to its left
            // start at the top itself.
            availableRect.Y += padding;
            availableRect.Height -= padding;

            if (colorPalette.ShowColorPreviewBoxResolved)
            {
                Rectangle colorPreviewRect = availableRect;
                colorPreviewRect.Size = metrics.ColorPreviewAreaSize;

                ColorPreviewAreaUIElement colorPreviewArea = this.ColorPreviewAreaElement;
                colorPreviewArea.Rect = colorPreviewRect;
                this.ChildElements.Add(colorPreviewArea);

                availableRect.Y += colorPreviewRect.Height + padding;
                // The hex editor, if shown, goes below the preview with one padding between them.
                availableRect.Height -= colorPreviewRect.Height + padding;
            }

            if (colorPalette.ShowHexColorTextBoxResolved)
            {
                Rectangle hexEditorRect = availableRect;
                hexEditorRect.Size = metrics.HexColorEditorAreaSize;
                HexColorEditorAreaUIElement hexColorEditor = this.HexColorEditorAreaElement;
                hexColorEditor.Rect = hexEditorRect;
                this.ChildElements.Add(hexColorEditor);

                SetTabIndex(hexColorEditor);

                availableRect.Y += hexEditorRect.Height + padding;
                availableRect.Height -= hexEditorRect.Height + padding;
            }

            if (colorPalette.ShowColorGrabberResolved)
            {
                Rectangle grabberElementRect = availableRect;
                grabberElementRect.Size = metrics.ColorGrabberSize;
                // The grabber is aligned to the bottom right of whatever column space remains
                // below the preview and hex editor.
                DrawUtility.AdjustHAlign(HAlign.Right, ref grabberElementRect, availableRect);
                DrawUtility.AdjustVAlign(VAlign.Bottom, ref grabberElementRect, availableRect);
                UIElement colorGrabberUIElement = this.ColorGrabberUIElement;
                colorGrabberUIElement.Rect = grabberElementRect;
                this.ChildElements.Add(colorGrabberUIElement);

                SetTabIndex(colorGrabberUIElement);
            }
        }
        #endregion PositionChildElementsViewStyleMinimal

        #region ProcessKeyDown

        /// <summary>
        /// Handles the KeyDown event for the Keyboard action manager.
        /// </summary>
        /// <param name="e">The event context created by the UI element's manager</param>
        /// <remarks>
        /// <para class="body">Moves the focus between the child elements when the Tab key is pressed.</para>
        /// </remarks>
        public override void ProcessKeyDown(KeyEventArgs e)
        {
            // Base handling runs first. Tab is then taken over only when a child currently holds
            // focus; other keys and the unfocused case are left to the base.
            base.ProcessKeyDown(e);

            if (null != this.elementWithFocus &&
                (e.KeyCode == Keys.Tab))
            {
                // Shift+Tab moves backward and plain Tab moves forward.
                bool forward = false == e.Shift;

                // IndexOf gives -1 when the focused element is not in the sorted list. Forward
                // then yields 0, the first element, and backward yields -2, which wraps to the
                // last element.
                int indexInTabOrder = this.ChildElementsInTabOrder.IndexOf(this.elementWithFocus);
                int targetTabOrder;

                if (forward)
                {
                    targetTabOrder = indexInTabOrder + 1;

                    // Focus wraps in a loop. For example, with 5 entries, forward from index 4
                    // gives 5, which wraps to 0.
                    if (targetTabOrder >= this.ChildElementsInTabOrder.Count)
                        targetTabOrder = 0;
                }
                else
                {
                    targetTabOrder = indexInTabOrder - 1;

                    if (targetTabOrder < 0)
                        targetTabOrder = this.ChildElementsInTabOrder.Count - 1;
                }

                UIElement newElementWithFocus = this.ChildElementsInTabOrder[targetTabOrder];
                // The assignment goes through the property setter, which exits edit mode on the
                // old element and enters it on the new one.
                this.ElementWithFocus = newElementWithFocus;

                // Marking the key as handled keeps the base or container processing from acting on
                // this Tab.
                e.Handled = true;
            }
        }
        #endregion ProcessKeyDown

        #region TerminateCaptureOnLostFocus

        /// <summary>
        /// While the color grabber holds mouse capture, losing focus does not end the capture;
        /// every other case defers to the base.
        /// </summary>
        internal override bool TerminateCaptureOnLostFocus
        {
            get
            {
                if (this.ElementWithMouseCapture is ColorGrabberUIElement)
                    return false;

                return base.TerminateCaptureOnLostFocus;
            }
        }
        #endregion TerminateCaptureOnLostFocus

        #region TerminateCaptureOnMouseUp

        /// <summary>
        /// Likewise, releasing the mouse button does not end capture while the grabber holds it, so
        /// the grab continues past the mouse-up.
        /// </summary>
        internal override bool TerminateCaptureOnMouseUp
        {
            get
            {
                if (this.ElementWithMouseCapture is ColorGrabberUIElement)
                    return false;

                return base.TerminateCaptureOnMouseUp;
            }
        }
        #endregion TerminateCaptureOnMouseUp

        #region TextRenderingMode
        internal override Infragistics.Win.TextRenderingMode TextRenderingMode
        {
            get
            {

                // A Default rendering mode resolves to GDI here, and any explicitly chosen mode is
                // passed through unchanged.
                Infragistics.Win.TextRenderingMode baseTextRenderingMode = base.TextRenderingMode;
                if (TextRenderingMode.Default == baseTextRenderingMode)
                    return TextRenderingMode.GDI;

                return baseTextRenderingMode;
            }
        }
        #endregion TextRenderingMode

        #region UIRole
        /// <summary>
        /// Returns the UIRole of the element.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                // The role cache is created on first read with the role name "UltraColorPalette"
                // and is reused on every later read.
                if (this.roleCache.IsEmpty)
                    this.roleCache = new Infragistics.Win.AppStyling.UIRoleCache(this, "UltraColorPalette");

                return this.roleCache.Role;
            }
        }
        #endregion UIRole

        #endregion Base Class Overrides

        #region Properties

        #region AlphaSliderUIElement

        /// <summary>
        /// This is built on first read with this element as its parent and then reused; only
        /// OnDispose clears the field.
        /// </summary>
        private AlphaSliderUIElement AlphaSliderUIElement
        {
            get
            {
                if (null == this.alphaSliderUIElement)
                {
                    this.alphaSliderUIElement = new AlphaSliderUIElement(this);
                }

                return this.alphaSliderUIElement;
            }
        }
        #endregion AlphaSliderUIElement

        #region ColorComponentAreaElement

        private ColorComponentAreaUIElement ColorComponentAreaElement
        {
            get
            {
                // The current component set is read on every access, because it decides whether
                // the cached element can be reused.
                ColorComponent[] componentsToDisplay = this.ColorPalette.CurrentColorComponents;

                // Recreate the uielement if one or more the characteristics of the color
                // components to be displayed have changed
                if (null == this.colorComponentAreaElement)
                {
                    this.colorComponentAreaElement = new ColorComponentAreaUIElement(this, componentsToDisplay);
                }
                else if (false == this.colorComponentAreaElement.AreSameColorComponents(componentsToDisplay))
                {
                    // When the components to display have changed, the old element is disposed and
                    // replaced. Any reference kept from an earlier read then points to a disposed
                    // element, which is why the layout routines always read through this getter.
                    this.colorComponentAreaElement.Dispose();
                    this.colorComponentAreaElement = new ColorComponentAreaUIElement(this, componentsToDisplay);
                }

                return this.colorComponentAreaElement;
            }
        }
        #endregion ColorComponentAreaElement

        #region ColorPreviewAreaElement

        private ColorPreviewAreaUIElement ColorPreviewAreaElement
        {
            get
            {
                if (null == this.colorPreviewAreaElement)
                {
                    // The preview element is created once and reused by every view style that
                    // shows it.
                    this.colorPreviewAreaElement = new ColorPreviewAreaUIElement(this);
                }

                return this.colorPreviewAreaElement;
            }
        }
        #endregion ColorPreviewAreaElement

        #region ContinuousPaletteUIElement

        private ContinuousPaletteUIElement ContinuousPaletteUIElement
        {
            get
            {
                if (null == this.continuousPaletteUIElement)
                {
                    // The hue is supplied at construction, and the layout routines also call
                    // Initialize on every pass to refresh it.
                    this.continuousPaletteUIElement = new ContinuousPaletteUIElement(this, this.GetHue());
                }

                return this.continuousPaletteUIElement;
            }
        }
        #endregion ContinuousPaletteUIElement

        #region ChildElementsInTabOrder

        private List<UIElement> ChildElementsInTabOrder
        {
            get
            {
                // The list is created once, with a starting capacity equal to the current number
                // of direct children, and is then reused.
                if (null == this.childElementsInTabOrder)
                    this.childElementsInTabOrder = new List<UIElement>(this.ChildElements.Count);

                // The list is rebuilt only when the version tracker is dirty.
                // PositionChildElements dirties it on every layout, so the first read after a
                // layout rebuilds it.
                if (this.tabOrderVersion.IsDirty)
                {
                    //Clear the tab order cache and recreate it.
                    this.childElementsInTabOrder.Clear();
                    // Focusable elements are gathered from the whole subtree, then sorted by
                    // resolved tab index.
                    GetAllFocusableDescendantElements(this.childElementsInTabOrder, this);
                    // List.Sort is not stable, so elements with equal tab indices may come out in
                    // any relative order.
                    this.childElementsInTabOrder.Sort(this.ChildElementTabOrderComparison);
                    this.tabOrderVersion.Clean();
                }

                return this.childElementsInTabOrder;
            }
        }

        private int ChildElementTabOrderComparison(UIElement element1, UIElement element2)
        {
            // Tab indices are compared as decimals; elements with no palette element behind them
            // resolve to -1.
            decimal tabIndex = UltraColorPaletteUIElement.GetTabIndex(element1);
            decimal otherTabIndex = UltraColorPaletteUIElement.GetTabIndex(element2);

            return tabIndex.CompareTo(otherTabIndex);
        }
        #endregion ChildElementsInTabOrder

        #region OptionsButtonUIElement

        private UIElement OptionsButtonUIElement
        {
            get
            {
                if (null == this.optionsButtonUIElement)
                {
                    // The options button is created on first read and kept until OnDispose.
                    this.optionsButtonUIElement = new OptionsButtonUIElement(this);
                }

                return this.optionsButtonUIElement;
            }
        }
        #endregion OptionsButtonUIElement

        #region CustomPaletteUIElement

        private UIElement CustomPaletteUIElement
        {
            get
            {
                if (null == this.customPaletteUIElement)
                {
                    // The custom palette element is created on first read, with this element as
                    // its parent.
                    this.customPaletteUIElement = new CustomPaletteUIElement(this);
                }

                return this.customPaletteUIElement;
            }
        }
        #endregion CustomPaletteUIElement

        #region ColorGrabberUIElement

        private UIElement ColorGrabberUIElement
        {
            get
            {
                // The grabber element created here is the one the capture overrides test for with
                // an is check.
                if (null == this.colorGrabberUIElement)
                    this.colorGrabberUIElement = new ColorGrabberUIElement(this);

                return this.colorGrabberUIElement;
            }
        }
        #endregion ColorGrabberUIElement

        #region GetAllFocusableDescendantElements

        /// <summary>
        /// Walks the subtree depth first. A child is collected when its tab index is not -1 and it
        /// is either a palette element or a palette button that can take focus, or any embeddable
        /// element. Recursion goes into every child whether or not that child was added, so editors
        /// nested inside palette elements are also found.
        /// </summary>
        private static void GetAllFocusableDescendantElements(List<UIElement> elementsList, UIElement parentElement)
        {
            foreach (UIElement childElement in parentElement.ChildElements)
            {
                // Elements without a tab index are not considered.
                if (-1 != UltraColorPaletteUIElement.GetTabIndex(childElement))
                {
                    ColorPaletteUIElementBase cpuieb = childElement as ColorPaletteUIElementBase;
                    if (null != cpuieb && cpuieb.CanTakeFocus)
                    {
                        elementsList.Add(childElement);
                    }
                    else
                    {
                        ColorPaletteButtonUIElementBase cpbuieb = childElement as ColorPaletteButtonUIElementBase;

                        if (null != cpbuieb && cpbuieb.CanTakeFocus)
                        {
                            elementsList.Add(childElement);
                        }
                        else
                        {
                            // We should also add any embeddable elements
                            EmbeddableUIElementBase cpeb = childElement as EmbeddableUIElementBase;

                            // Embeddable elements are added without a CanTakeFocus check, once
                            // their tab index is not -1.
                            if (null != cpeb)
                                elementsList.Add(childElement);
                        }
                    }
                }

                // Recursion uses the same list, so descendants are appended after their ancestor
                // in discovery order; the sort in ChildElementsInTabOrder then reorders them.
                UltraColorPaletteUIElement.GetAllFocusableDescendantElements(elementsList, childElement);
            }
        }
        #endregion GetAllFocusableDescendantElements

        #region GridPaletteUIElement
        internal GridPaletteUIElement GridPaletteUIElement
        {
            get
            {
                if (null == this.gridPaletteUIElement)
                {
                    // This getter is internal, unlike the other child getters, and creates the
                    // grid palette element on first use.
                    this.gridPaletteUIElement = new GridPaletteUIElement(this);
                }

                return this.gridPaletteUIElement;
            }
        }

        #endregion GridPaletteUIElement

        #region HexColorEditorAreaElement

        private HexColorEditorAreaUIElement HexColorEditorAreaElement
        {
            get
            {
                if (null == this.hexColorEditorAreaUIElement)
                {
                    // The hex editor area is created once and reused across layouts and view
                    // styles.
                    this.hexColorEditorAreaUIElement = new HexColorEditorAreaUIElement(this);
                }

                return this.hexColorEditorAreaUIElement;
            }
        }
        #endregion HexColorEditorAreaElement

        #region HueSliderUIElement

        private HueSliderUIElement HueSliderUIElement
        {
            get
            {
                if (null == this.hueSliderUIElement)
                {
                    // The hue slider element is created once; its position is reassigned on every
                    // layout.
                    this.hueSliderUIElement = new HueSliderUIElement(this);
                }

                return this.hueSliderUIElement;
            }
        }
        #endregion HueSliderUIElement

        #region ColorPalette

        internal UltraColorPalette ColorPalette
        {
            get
            {
                // The result is null when the owning control is not an UltraColorPalette, and the
                // callers in this class dereference it without a check.
                return this.Control as UltraColorPalette;
            }
        }
        #endregion ColorPalette

        #region ElementWithFocus

        /// <summary>
        /// Gets and sets the element that has focus
        /// </summary>
        internal UIElement ElementWithFocus
        {
            get
            {
                return this.elementWithFocus;
            }

            set
            {
                // Assigning the element that already has focus does nothing, so it is not
                // invalidated or put into edit mode a second time.
                if (value == this.elementWithFocus)
                    return;

                if (null != this.elementWithFocus)
                {
                    // Exit edit mode.
                    EmbeddableUIElementBase eleAsEditor = this.elementWithFocus as EmbeddableUIElementBase;
                    if (null != eleAsEditor)
                    {
                        EmbeddableEditorBase editor = eleAsEditor.Editor;
                        // Track bar editors are left as they are when focus leaves. Any other
                        // editor that is in edit mode is taken out of it with ExitEditMode(true,
                        // true).
                        if (!(editor is TrackBarEditor))
                        {
                            if (editor.IsInEditMode)
                                editor.ExitEditMode(true, true);
                        }
                    }

                    // The element losing focus is invalidated so it is redrawn.
                    this.elementWithFocus.Invalidate();
                }

                // The field is updated before the new element is invalidated and put into edit
                // mode.
                this.elementWithFocus = value;

                if (null != this.elementWithFocus)
                {
                    this.elementWithFocus.Invalidate();

                    // Enter edit mode.
                    EmbeddableUIElementBase eleAsEditor = this.elementWithFocus as EmbeddableUIElementBase;
                    if (null != eleAsEditor)
                    {
                        // Every embeddable element that gains focus enters edit mode, track bars
                        // included.
                        eleAsEditor.Editor.EnterEditMode(eleAsEditor);
                    }
                }
            }
        }
        #endregion ElementWithFocus
        #endregion Properties

        #region Methods

        #region Private

        #region GetHue

        /// <summary>
        /// The control's hue is rounded up and then narrowed to a short. For example, 120.2 becomes
        /// 121 and 120.0 stays 120.
        /// </summary>
        private short GetHue()
        {
            UltraColorPalette paletteCtrl = this.ColorPalette;
            float curHue = paletteCtrl.GetHue();

            return (short)Math.Ceiling(curHue);
        }
        #endregion GetHue

        #region GetTabIndex

        /// <summary>
        /// An embeddable element whose owner is a palette editor owner takes its tab index from its
        /// nearest palette-element ancestor. Any element that does not end up as a palette element
        /// resolves to -1 and is left out of the tab order.
        /// </summary>
        private static decimal GetTabIndex(UIElement element)
        {
            EmbeddableUIElementBase embeddableElement = element as EmbeddableUIElementBase;
            ColorPaletteUIElementBase paletteElement;

            if (null != embeddableElement)
            {
                ColorPaletteEditorOwnerBase eeob = embeddableElement.Owner as ColorPaletteEditorOwnerBase;

                // If the ancestor lookup does not yield a palette element, the as cast below gives
                // null and the method returns -1.
                if (null != eeob)
                    element = element.GetAncestor(typeof(ColorPaletteUIElementBase));
            }

            paletteElement = element as ColorPaletteUIElementBase;

            if (null != paletteElement)
                return paletteElement.TabIndexResolved;

            return -1;
        }
        #endregion GetTabIndex

        #region TabIndexing

        /// <summary>
        /// This counter is reset to 0 by StartTabIndexing at the start of each layout and advanced
        /// by SetTabIndex as children are placed.
        /// </summary>
        private int currentTabIndex;

        private void StartTabIndexing()
        {
            this.currentTabIndex = 0;
        }

        /// <summary>
        /// Checks the element as a palette element, then as a palette button, then as an embeddable
        /// element whose owner is a palette editor owner. The first match takes the next index and
        /// the counter then increments. Anything else uses no index. For example, in the combined
        /// view without alpha, the grid gets 0, the continuous palette 1 and the hue slider 2.
        /// </summary>
        private void SetTabIndex(UIElement element)
        {
            ColorPaletteUIElementBase paletteElement = element as ColorPaletteUIElementBase;

            if (null != paletteElement)
            {
                paletteElement.TabIndex = this.currentTabIndex++;
                return;
            }

            ColorPaletteButtonUIElementBase paletteButtonElement = element as ColorPaletteButtonUIElementBase;

            if (null != paletteButtonElement)
            {
                paletteButtonElement.TabIndex = this.currentTabIndex++;
                return;
            }

            EmbeddableUIElementBase embeddableElement = element as EmbeddableUIElementBase;
            if (null != embeddableElement)
            {
                ColorPaletteEditorOwnerBase eeob = embeddableElement.Owner as ColorPaletteEditorOwnerBase;
                if (null != eeob)
                {
                    // For embeddable elements the index is stored on the owner rather than on the
                    // element itself.
                    eeob.TabIndex = this.currentTabIndex++;
                }
            }
        }
        #endregion TabIndexing 

        #endregion Private

        #endregion Methods

        #region Data

        /// <summary>
        /// The styling role cache stays empty until the UIRole getter first builds it.
        /// </summary>
        private Infragistics.Win.AppStyling.UIRoleCache roleCache;
        /// <summary>
        /// The cached child elements: each is created by its getter, reused by every layout and
        /// disposed and cleared in OnDispose.
        /// </summary>
        private GridPaletteUIElement gridPaletteUIElement;
        private ContinuousPaletteUIElement continuousPaletteUIElement;
        private HueSliderUIElement hueSliderUIElement;
        private AlphaSliderUIElement alphaSliderUIElement;
        private ColorPreviewAreaUIElement colorPreviewAreaElement;
        private ColorComponentAreaUIElement colorComponentAreaElement;
        private HexColorEditorAreaUIElement hexColorEditorAreaUIElement;
        private ColorGrabberUIElement colorGrabberUIElement;
        private OptionsButtonUIElement optionsButtonUIElement;
        private CustomPaletteUIElement customPaletteUIElement;

        /// <summary>
        /// Dirtied at the end of every PositionChildElements and cleaned after
        /// ChildElementsInTabOrder rebuilds, so the sorted list is recomputed at most once per
        /// layout.
        /// </summary>
        private VersionTracker tabOrderVersion = new VersionTracker();
        /// <summary>
        /// The child that currently has focus. ProcessKeyDown reads this field, and it is written
        /// only through the ElementWithFocus setter.
        /// </summary>
        private UIElement elementWithFocus;
        /// <summary>
        /// Holds the sorted list of focusable descendants; it is rebuilt in place rather than
        /// replaced.
        /// </summary>
        private List<UIElement> childElementsInTabOrder;
        #endregion Data
    }
}
