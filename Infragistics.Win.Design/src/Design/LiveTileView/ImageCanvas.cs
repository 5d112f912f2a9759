/*
 * Paints a tile image centered on a double-buffered panel and cross-fades between two sets of
 * render settings when asked. A caller assigns ImageSet and, on a change, calls StartTransition
 * with before and after ImageCanvasDrawInfo snapshots. The nested Transition runs a timer that
 * advances a frame counter and forces a repaint on each tick. OnPaint blends the two snapshots by
 * frame until the transition reports Complete, then discards it and draws the live settings. Both
 * paths go through the static Draw overloads, which center the image and hand rendering to
 * TileImageUIElement.DrawImage.
 */
using System.Drawing.Imaging;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinLiveTileView.UIElements;

namespace Infragistics.Win.Design.LiveTileView
{
    #region ImageCanvas
    internal class ImageCanvas : Panel
    {
        #region Transition


        private class Transition
        {
            /// <summary>
            /// This value is used as the timer interval in milliseconds; with FrameCount at 10, a
            /// transition lasts about 300 ms.
            /// </summary>
            public const int FrameRate = 30;
            public const int FrameCount = 10;

            internal Transition(ImageCanvasDrawInfo start, ImageCanvasDrawInfo end)
            {
                this.Start = start;
                this.End = end;
                // Frame starts at 1, so the first painted frame already shows a tenth of the end
                // image.
                this.Frame = 1;
            }

            public ImageCanvasDrawInfo Start { get; set; }

            public ImageCanvasDrawInfo End { get; set; }

            public int Frame { get; private set; }

            /// <summary>
            /// Complete becomes true when Frame reaches FrameCount, and OnPaint then ends the
            /// transition, so frame 10 is drawn with the live settings rather than blended.
            /// </summary>
            public bool Complete { get { return this.Frame >= FrameCount; } }

            public void StartTransition(ImageCanvas canvas)
            {
                this.canvas = canvas;
                // Disposes any timer left from an earlier start of this same instance before a new
                // one is created.
                this.Stop();

                this.timer = new Timer();
                this.timer.Interval = ImageCanvas.Transition.FrameRate;

                this.timer.Tick -= new EventHandler(OnTimerTick);
                this.timer.Tick += new EventHandler(OnTimerTick);
                this.timer.Start();
            }

            public void Stop()
            {
                if (this.timer != null)
                {
                    this.timer.Stop();
                    this.timer.Dispose();
                    this.timer = null;
                }
            }

            private void OnTimerTick(object sender, EventArgs e)
            {
                this.Frame++;
                // Ticks past FrameCount only stop the timer.
                if (this.Frame > ImageCanvas.Transition.FrameCount)
                {
                    this.Stop();
                    return;
                }

                this.canvas.Invalidate();
                // Update paints synchronously, so each tick produces a visible frame instead of
                // invalidations being merged.
                this.canvas.Update();
            }

            private Timer timer;
            private ImageCanvas canvas;
        }
        #endregion Transition


        /// <summary>
        /// This field is null when no animation is running, and OnPaint then draws the live image
        /// set directly.
        /// </summary>
        private Transition transition;

        public ImageCanvas()
        {
            // Double buffering, with all painting done in WM_PAINT, avoids flicker while frames
            // are repainted at the timer rate.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        internal ImageSetWrapper ImageSet { get; set; }

        /// <summary>
        /// Kicks off an animation for transitioning from one image draw setting to another.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void StartTransition(ImageCanvasDrawInfo start, ImageCanvasDrawInfo end)
        {
            this.transition = new Transition(start, end);
            this.transition.StartTransition(this);
        }

        /// <summary>
        /// Renders to the canvas.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            ImageSetWrapper imageSet = this.ImageSet;
            // Without an image there is nothing to render, so the default panel painting is used.
            if (imageSet == null || imageSet.Image == null)
            {
                base.OnPaint(e);
                return;
            }


            short alpha = (short) imageSet.Alpha;

            Size controlSize = this.Size;

            // This check runs before drawing, so a finished transition falls through to the
            // non-animated branch below.
            if (this.transition != null && this.transition.Complete)
            {
                this.transition.Stop();
                this.transition = null;
            }

            using (SolidBrush backgroundBrush = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(backgroundBrush, new Rectangle(Point.Empty, controlSize));
            }

            if (this.transition != null)
            {
                // startFrame is the share of the end image shown: at Frame 3 it is 0.3 and
                // endFrame is 0.7, so with both alphas at 255 the start image draws at 178 and the
                // end image at 76 after truncation.
                double startFrame = 1d / (double) Transition.FrameCount * this.transition.Frame;
                double endFrame = 1d - startFrame;

                alpha = (short) (this.transition.Start.Alpha * endFrame);
                Draw(e.Graphics, imageSet.Control, this.transition.Start, alpha, controlSize);

                alpha = (short) (this.transition.End.Alpha * startFrame);
                Draw(e.Graphics, imageSet.Control, this.transition.End, alpha, controlSize);
            }
            else
            {
                Draw(e.Graphics, imageSet.Control, imageSet.ImageResolved, imageSet.Scaling, imageSet.ImageSize, imageSet.TransparentColor, alpha, controlSize);
            }
        }

        private static void Draw(Graphics g, UltraLiveTileView tileView, ImageCanvasDrawInfo info, short alpha, Size controlSize)
        {
            Draw(g, tileView, info.Image, info.Scaling, info.ImageSize, info.TransparentColor, alpha, controlSize);
        }

        private static void Draw(Graphics g, UltraLiveTileView tileView, Image image, ImageScaling scaling, Size imageSize, Color transparentColor, short alpha, Size controlSize)
        {
            // A fully transparent draw is skipped, which also drops a fading image once its alpha
            // truncates to 0.
            if (alpha == 0)
                return;

            Point controlCenter = Point.Empty;
            // Offsetting by half the control size and back by half the image size centers the
            // image; a 200x100 control with a 64x64 image gives a top-left corner of (68, 18).
            controlCenter.Offset(controlSize.Width / 2, controlSize.Height / 2);
            controlCenter.Offset(imageSize.Width / 2 * -1, imageSize.Height / 2 * -1);

            Rectangle imageRect = new Rectangle(controlCenter, imageSize);
            ColorMap[] cMapList = null;


            // Only a set color with nonzero alpha gets a color map; Color.Transparent, which
            // ImageSetWrapper returns for an unset color, has alpha 0 and maps nothing.
            if (!transparentColor.IsEmpty && transparentColor.A > 0)
            {
                ColorMap cMap = new ColorMap();
                cMap.OldColor = transparentColor;
                cMap.NewColor = Color.Transparent;
                cMapList = new ColorMap[] { cMap };
            }

            AppearanceData appData = new AppearanceData();
            appData.ImageHAlign = HAlign.Center;
            appData.ImageVAlign = VAlign.Middle;

            TileImageUIElement.DrawImage(
                image, g, imageRect, tileView, appData, scaling, cMapList, false, alpha, null, 0);
        }
    }
    #endregion ImageCanvas

    #region ImageCanvasDrawInfo

    /// <summary>
    /// Holds a value snapshot of one set of render settings, built by ImageSetWrapper.ToDrawInfo,
    /// so the state before an edit can still be drawn after the wrapper has changed.
    /// </summary>
    internal struct ImageCanvasDrawInfo
    {
        /// <summary>
        /// Information about how to render a tile image.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="transparentColor"></param>
        /// <param name="scaling"></param>
        /// <param name="alpha"></param>
        /// <param name="imageSize"></param>
        public ImageCanvasDrawInfo(Image image, Color transparentColor, ImageScaling scaling, short alpha, Size imageSize)
        {
            this.Image = image;
            this.TransparentColor = transparentColor;
            this.Scaling = scaling;
            this.Alpha = alpha;
            this.ImageSize = imageSize;
        }

        /// <summary>
        /// Gets/Sets the image to render.
        /// </summary>
        public Image Image;

        /// <summary>
        /// Gets/Sets the color that will be rendered transparently.
        /// </summary>
        public Color TransparentColor;

        /// <summary>
        /// Gets/Sets the scaling that should be used when rendering the image.
        /// </summary>
        public ImageScaling Scaling;

        /// <summary>
        /// Gets/Sets the alpha level used while rendering the image.
        /// </summary>
        public short Alpha;

        /// <summary>
        /// Gets/Sets the size of the image.
        /// </summary>
        public Size ImageSize;
    }
    #endregion ImageCanvasDrawInfo
}
