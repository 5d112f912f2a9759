/*
 * Draws one cell of the calendar grid as an owner-painted control with three looks: disabled
 * (window background, gray text), checked (blue gradient, dark border) and hovered (light
 * gradient, pale border). Checked takes precedence over hover. Checked, Text and the mouse enter
 * and leave overrides repaint at once through Refresh. DateStart, DateEnd and Value are plain data
 * set by the owning grid, and the arrow keys are declared input keys so they reach the owner's
 * KeyDown handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Prime.Client.Controls.Date
{
    public class CalendarControlItem : UserControl
    {
        #region Zuvalduvannja
        private static readonly Color ColorBorderChecked = Color.FromArgb(9, 107, 205);
        private static readonly Color ColorBorderHot = Color.FromArgb(186, 215, 252);

        private static readonly Color ColorChecked = Color.FromArgb(229, 244, 252);
        private static readonly Color ColorChecked2 = Color.FromArgb(109, 182, 221);
        private static readonly Color ColorHot = SystemColors.Window;
        private static readonly Color ColorHot2 = Color.FromArgb(169, 219, 246);

        /// <summary>
        /// Drawing resources owned by each cell, created once in the constructor and released in
        /// Dispose.
        /// </summary>
        private readonly Brush backgorundChecked;
        private readonly Brush backgorundHot;
        private readonly Pen penBorderChecked;
        private readonly Pen penBorderHot;

        private bool isChecked;
        private bool isHot;
        private String text;

        private IContainer components;
        #endregion Initialization

        public CalendarControlItem()
        {
            InitializeComponent();

            // Both gradients span a fixed 10 × 100 rectangle, so the vertical blend runs over 100
            // pixels whatever the cell's height.
            var rect = new Rectangle(0, 0, 10, 100);

            penBorderChecked = new Pen(ColorBorderChecked);
            penBorderHot = new Pen(ColorBorderHot);

            backgorundChecked = new LinearGradientBrush(rect, ColorChecked, ColorChecked2, LinearGradientMode.Vertical);
            backgorundHot = new LinearGradientBrush(rect, ColorHot, ColorHot2, LinearGradientMode.Vertical);
        }

        #region Vlastivosti

        /// <summary>
        /// Repaints only when the state actually changes.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (value != Checked)
                {
                    isChecked = value;
                    Refresh();
                }
            }
        }

        public DateTime DateEnd
        {
            get;
            set;
        }

        public DateTime DateStart
        {
            get;
            set;
        }

        /// <summary>
        /// Kept in its own field and drawn by OnPaint; every assignment repaints, even when the
        /// text is the same.
        /// </summary>
        public override string Text
        {
            get { return text; }
            set
            {
                text = value;
                Refresh();
            }
        }

        /// <summary>
        /// 1-based position given by the owner; CalendarControl treats Value − 1 as the cell's
        /// index in its pool.
        /// </summary>
        public int Value
        {
            get;
            set;
        }

        #endregion Properties

        #region Metodi (Protected)

        /// <summary>
        /// Disposes only the pens and gradient brushes created here; the SystemBrushes used for
        /// plain and disabled cells are not disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                penBorderChecked.Dispose();
                penBorderHot.Dispose();
                backgorundChecked.Dispose();
                backgorundHot.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Marks the arrow keys as input keys so they raise KeyDown on the cell instead of moving
        /// focus between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

        /// <summary>
        /// Hover changes only the look, and OnPaint ignores it on disabled or checked cells.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isHot = true;
            Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isHot = false;
            Refresh();
        }

        /// <summary>
        /// Picks background, border and text colour by priority: disabled, then checked, then
        /// hovered, then plain. Plain and disabled cells get no border. The border is drawn to
        /// Width − 1 and Height − 1 so its right and bottom edges fall inside the client area, and
        /// the text is centred both ways.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen borderPen = null;
            Color borderColor;
            Brush backgroundBrush;

            if (!Enabled)
            {
                backgroundBrush = SystemBrushes.Window;
                borderColor = SystemColors.GrayText;
            }
            else
            {
                if (Checked)
                {
                    backgroundBrush = backgorundChecked;
                    borderPen = penBorderChecked;
                    borderColor = SystemColors.ControlText;
                }
                else
                {
                    if (isHot)
                    {
                        backgroundBrush = backgorundHot;
                        borderPen = penBorderHot;
                        borderColor = SystemColors.ControlText;
                    }
                    else
                    {
                        backgroundBrush = SystemBrushes.Window;
                        borderColor = SystemColors.ControlText;
                    }
                }
            }

            e.Graphics.FillRectangle(backgroundBrush, ClientRectangle);

            if (borderPen != null)
            {
                e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            }

            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, borderColor,
                                  TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "CalendarControlItem";
            Size = new Size(37, 32);
            ResumeLayout(false);
        }
        #endregion
    }
}
