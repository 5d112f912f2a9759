/*
 * Replaces the standard group box painting with a header made of an optional image followed by
 * wrapped text, plus a frame in one of several styles. OnPaint measures the header, draws the
 * image and the text, and then passes the header rectangle to DrawBorder, which frames the control
 * around that header. A visual-style renderer is created lazily from the Enabled state and
 * discarded whenever Enabled changes. Every appearance setter invalidates the control so the new
 * value is painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

namespace Prime.Client.Controls.PanelManager
{
    public sealed class PrimeGroupBox : GroupBox
    {
        /// <summary>
        /// None has no case in DrawBorder, so it paints no frame at all; only the header is drawn.
        /// </summary>
        public enum GroupBoxBorderStyle
        {
            None,
            Default,
            HeaderSolid,
            Header3D,
            Rectangular3D
        }

        /// <summary>
        /// Used only by the HeaderSolid style.
        /// </summary>
        private Color borderColor = SystemColors.ControlDark;
        private Font headerFont;
        private Color headerFontColor;
        private Image headerImage;
        private GroupBoxBorderStyle borderStyle = GroupBoxBorderStyle.Default;
        /// <summary>
        /// Cached theme renderer; it stays null until first needed and is reset on enable changes.
        /// </summary>
        private VisualStyleRenderer renderer;
        /// <summary>
        /// While false and visual styles are active, the theme's text color is used and
        /// HeaderTextColor is ignored.
        /// </summary>
        private bool useHeaderTextColor;

        public PrimeGroupBox()
        {
            // Copied once from the control's current font and fore color, so later changes to Font
            // or ForeColor do not reach the header.
            headerFont = Font;
            headerFontColor = ForeColor;
            useHeaderTextColor = false;
        }

        [Localizable(true)]
        [Description("Border color")]
        [Category("Appearance")]
        public Color BorderColor
        {
            get => borderColor;
            set
            {
                borderColor = value;
                Invalidate(false);
            }
        }

        [Category("Appearance")]
        [Description("BorderStyle")]
        [Localizable(true)]
        public GroupBoxBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                Invalidate(false);
            }
        }

        [Category("Appearance")]
        [Localizable(true)]
        [Description("The headers font.")]
        public Font HeaderFont
        {
            get => headerFont;
            set
            {
                headerFont = value;
                Invalidate();
            }
        }

        [Description("Image to be shown in the header.")]
        [Localizable(true)]
        [Category("Appearance")]
        public Image HeaderImage
        {
            get => headerImage;
            set
            {
                headerImage = value;
                Invalidate(false);
            }
        }

        [Category("Appearance")]
        [Description("The headers text color.")]
        [Localizable(true)]
        public Color HeaderTextColor
        {
            get => headerFontColor;
            set
            {
                headerFontColor = value;
                Invalidate();
            }
        }

        [Localizable(true)]
        [Description("The headers text color.")]
        [Category("Appearance")]
        public bool UseHeaderTextColor
        {
            get => useHeaderTextColor;
            set
            {
                useHeaderTextColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Visual styles count only when the application renders with them and the system supports
        /// them. Otherwise the Default style falls back to Rectangular3D and header text uses
        /// HeaderTextColor.
        /// </summary>
        private static bool UseVisualStyles => Application.RenderWithVisualStyles && VisualStyleRenderer.IsSupported;

        private VisualStyleRenderer Renderer
        {
            get
            {
                if (renderer == null)
                {
                    InitializeVisualStyleRenderer();
                }

                return renderer;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The renderer's element depends on Enabled, so it is dropped here and rebuilt with
            // the Normal or Disabled element on the next paint.
            renderer = null;
            base.OnEnabledChanged(e);
            Invalidate(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextFormatFlags textFormatFlags = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform;
            if (!ShowKeyboardCues)
            {
                textFormatFlags |= TextFormatFlags.HidePrefix;
            }

            if (RightToLeft == RightToLeft.Yes)
            {
                textFormatFlags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }

            var imageSize = headerImage != null ? headerImage.Size : Size.Empty;
            // Leaves 9 pixels at each side for the header; a 200-pixel-wide box gives a 182-pixel
            // header width.
            var headerSize = new Size(Width - 18, 0);
            // Text is measured within the header width minus the image width, and WordBreak lets
            // long captions wrap onto more lines, which makes the header taller.
            var textSize = TextRenderer.MeasureText(e.Graphics, Text, headerFont, new Size(headerSize.Width - imageSize.Width, Height), textFormatFlags);
            headerSize.Height = Math.Max(imageSize.Height, textSize.Height);

            // The image sits 9 pixels from the left and is centred vertically in the header. With
            // a 20-pixel header and a 16-pixel image, its top is at 2. With no image the rectangle
            // has zero size, so the text starts at x = 9.
            var imageRect = new Rectangle(9, (headerSize.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);

            if (headerImage != null)
            {
                DrawHeaderImage(e.Graphics, imageRect);
            }

            // Text begins where the image ends and is centred vertically in the same header
            // height.
            var textRect = new Rectangle(imageRect.Right, (headerSize.Height - textSize.Height) / 2, textSize.Width, textSize.Height);

            DrawHeaderText(e.Graphics, textRect, textFormatFlags);

            // Covers the image and text together; DrawBorder leaves this span free so the frame
            // does not run through the caption.
            var headerRect = new Rectangle(imageRect.Left, 0, textRect.Width + imageRect.Width, headerSize.Height);
            // The frame's top edge sits at half the header height, so a 20-pixel header puts the
            // top line at y = 10, through the middle of the caption.
            var borderRect = new Rectangle(0, headerSize.Height / 2, Width, Height - headerSize.Height / 2);

            DrawBorder(e.Graphics, borderRect, headerRect);
        }

        private void DrawBorder(Graphics g, Rectangle borderRect, Rectangle headerRect)
        {
            GroupBoxBorderStyle groupBoxBorderStyle;
            // The frame is split into three pieces around the header gap. leftRect is the strip
            // left of the header, rightRect the strip right of it, and lowerRect everything below the
            // header's bottom edge. Drawing only these pieces leaves the area behind the header
            // unpainted.
            Rectangle leftRect = new Rectangle(borderRect.Left, borderRect.Top, headerRect.Left - borderRect.Left, headerRect.Bottom - borderRect.Top);
            Rectangle rightRect = new Rectangle(headerRect.Right, borderRect.Top, borderRect.Right - headerRect.Right, leftRect.Height);
            Rectangle lowerRect = new Rectangle(borderRect.Left, leftRect.Bottom, borderRect.Width, borderRect.Bottom - leftRect.Bottom);

            // Default needs the theme renderer, so without visual styles the etched rectangle is
            // drawn instead.
            if (borderStyle == GroupBoxBorderStyle.Default && !UseVisualStyles)
                groupBoxBorderStyle = GroupBoxBorderStyle.Rectangular3D;
            else
                groupBoxBorderStyle = borderStyle;

            switch (groupBoxBorderStyle)
            {
                case GroupBoxBorderStyle.Default:
                    // Each call draws the full themed frame for borderRect but clipped to one
                    // piece, so together they reproduce the frame with the header span left out.
                    Renderer.DrawBackground(g, borderRect, leftRect);
                    Renderer.DrawBackground(g, borderRect, rightRect);
                    Renderer.DrawBackground(g, borderRect, lowerRect);
                    break;

                case GroupBoxBorderStyle.HeaderSolid:
                    {
                        // Only the top line on either side of the header is drawn, with no sides
                        // or bottom. The pen is disposed right after use.
                        var pen = new Pen(borderColor);
                        g.DrawLine(pen, leftRect.Left, leftRect.Top, leftRect.Right, leftRect.Top);
                        g.DrawLine(pen, rightRect.Left, rightRect.Top, rightRect.Right, rightRect.Top);

                        pen.Dispose();
                    }

                    break;

                case GroupBoxBorderStyle.Header3D:
                    // Draws an etched line along the top of the left and right pieces only.
                    ControlPaint.DrawBorder3D(g, leftRect, Border3DStyle.Etched, Border3DSide.Top);
                    ControlPaint.DrawBorder3D(g, rightRect, Border3DStyle.Etched, Border3DSide.Top);
                    break;

                case GroupBoxBorderStyle.Rectangular3D:
                    // Draws the full etched frame: the left and top for the left piece, the top
                    // and right for the right piece, and the sides and bottom for the lower piece.
                    ControlPaint.DrawBorder3D(g, leftRect, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top);
                    ControlPaint.DrawBorder3D(g, rightRect, Border3DStyle.Etched, Border3DSide.Top | Border3DSide.Right);
                    ControlPaint.DrawBorder3D(g, lowerRect, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Right | Border3DSide.Bottom);
                    break;
            }
        }

        private void DrawHeaderImage(Graphics g, Rectangle rectangle)
        {
            // A disabled box draws the image greyed against BackColor instead of in its normal
            // colors.
            if (Enabled)
            {
                g.DrawImage(headerImage, rectangle);
            }
            else
            {
                ControlPaint.DrawImageDisabled(g, headerImage, rectangle.Left, rectangle.Top, BackColor);
            }
        }

        private void DrawHeaderText(Graphics g, Rectangle rectangle, TextFormatFlags formatFlags)
        {
            // Using the renderer's text color makes the caption follow the theme, including its
            // disabled look, since the renderer's element tracks Enabled.
            if (!useHeaderTextColor && UseVisualStyles)
                TextRenderer.DrawText(g, Text, headerFont, rectangle, Renderer.GetColor(ColorProperty.TextColor), BackColor, formatFlags);
            else
                TextRenderer.DrawText(g, Text, headerFont, rectangle, headerFontColor, BackColor, formatFlags);
        }

        private void InitializeVisualStyleRenderer()
        {
            VisualStyleElement visualStyleElement = Enabled ? VisualStyleElement.Button.GroupBox.Normal : VisualStyleElement.Button.GroupBox.Disabled;
            renderer = new VisualStyleRenderer(visualStyleElement);
        }
    }
}
