using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;

namespace Infragistics.Win.TextRotation.Design
{
	/// <summary>
	/// Clickable panel that shows the caption vertically and turns inverted when selected.
	/// </summary>
	internal class VerticalTextPanel : UltraGroupBox
	{
		public event EventHandler IsActiveChanged;

		private bool isActive;
		private string verticalText;

		private DrawStringParameters drawStringParameters;

		public VerticalTextPanel()
		{
			this.DoubleBuffered = true;
			this.verticalText = Infragistics.Shared.SR.GetString("VerticalTextPanel_Caption");
			this.UpdateColors();
			this.BorderStyle = GroupBoxBorderStyle.Flat;
			this.ContentAreaAppearance.BorderColor = SystemColors.WindowText;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			// Only a release inside the panel selects it, so dragging off it cancels the click.
			if (this.ClientRectangle.Contains(e.Location))
				this.IsActive = true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			this.drawStringParameters.Graphics = e.Graphics;

			DrawUtility.DrawString(ref this.drawStringParameters);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Keeps the text centred by using the client area as its layout bounds.
			this.drawStringParameters.LayoutBounds = this.ClientRectangle;
		}

		internal void SetRequiredSize()
		{
			// Initialize the drawing parameters.
			// Normally we aren't supposed to draw during design time, but we do for this controls.
			// We initialize the drawing parameters one time and store them so we don't
			// have to calculate them again during the paints.
			using (Graphics g = this.CreateGraphics())
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;

				this.drawStringParameters = new DrawStringParameters( g, this.verticalText, this.Font, 
					(SolidBrush)SystemBrushes.WindowText, RectangleF.Empty, sf, 
					GdiDrawStringFlags.None, TextOrientationInfo.Vertical );

				// Get the size that will draw all the text.
				SizeF size = DrawUtility.MeasureString(ref this.drawStringParameters);

				// Pad the width for a nicer look
				size.Width *= 2;

				// Set the size of the view window.
				this.Size = Size.Round(size);
			}
		}

		private void UpdateColors()
		{
			// Active swaps foreground and background to show the selection.
			if (this.isActive)
			{
				this.BackColor = SystemColors.WindowText;
				this.drawStringParameters.Brush = (SolidBrush)SystemBrushes.Window;
			}
			else
			{
				this.BackColor = SystemColors.Window;
				this.drawStringParameters.Brush = (SolidBrush)SystemBrushes.WindowText;
			}
		}

		public bool IsActive
		{
			get { return this.isActive; }
			set
			{
				if (this.isActive == value)
					return;

				this.isActive = value;
				this.UpdateColors();
				this.Invalidate();

				if (this.IsActiveChanged != null)
					this.IsActiveChanged(this, EventArgs.Empty);
			}
		}
	}
}
