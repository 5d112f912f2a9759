using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Infragistics.Win.Design;
using Infragistics.Win.Misc;

namespace Infragistics.Win.TextRotation.Design
{
	/// <summary>
	/// Panel showing a dial around a rotation point; dragging or clicking a marker sets
	/// SelectedDegrees, and the sample caption is drawn at that angle.
	/// </summary>
	internal class RotatedTextPanel : UltraGroupBox
	{
		public event EventHandler SelectedDegreesChanged;

		/// <summary>
		/// The dial radius is the unrotated caption width times this ratio, so the text never
		/// reaches the markers.
		/// </summary>
		private const float TextWidthToRadiusRatio = 1.6f;
		private List<MarkerDefinition> markers;
		private bool isDragging;
		private string rotatedText;
		private Point rotationPoint;
		private int selectedDegrees;
		private SizeF unrotatedTextSize;

		private DrawStringParameters drawStringParameters;

		/// <summary>
		/// Double buffering keeps the dial and rotated text from flickering while the user drags.
		/// </summary>
		public RotatedTextPanel()
		{
			this.DoubleBuffered = true;
			this.rotatedText = Infragistics.Shared.SR.GetString("RotatedTextPanel_Caption");
			this.BackColor = SystemColors.Window;
			this.BorderStyle = GroupBoxBorderStyle.Flat;
			this.ContentAreaAppearance.BorderColor = SystemColors.WindowText;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.markers != null)
			{
				foreach (MarkerDefinition marker in this.markers)
					marker.Dispose();
			}

			base.Dispose(disposing);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.isDragging = true;

			this.UpdateDragPoint(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (!this.isDragging)
				return;

			this.UpdateDragPoint(e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			this.isDragging = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// In the designer SetRequiredSize is not called, so the draw parameters are built here
			// on every paint to keep them from being unset.
			if (this.DesignMode)
			{
				StringFormat sf = new StringFormat();
				sf.LineAlignment = StringAlignment.Center;
				this.drawStringParameters = new DrawStringParameters(null, this.rotatedText, this.Font, (SolidBrush)SystemBrushes.WindowText, RectangleF.Empty,
										  sf, GdiDrawStringFlags.None, TextOrientationInfo.Horizontal);
			}

			base.OnPaint(e);

			float angleInRadians = DesignerUtilities.DegreesToRadians(this.SelectedDegreesNormalized);
			// The line runs from the end of the caption out to the dial radius, so it extends the
			// text rather than overlapping it.
			PointF unrotatedEndPoint = RotatedTextPanel.GetPointOnCircle(this.RotationPoint, this.UnrotatedTextSize.Width, angleInRadians);
			PointF rotatedEndPoint = RotatedTextPanel.GetPointOnCircle(this.RotationPoint, this.Radius, angleInRadians);

			e.Graphics.DrawLine(SystemPens.WindowText, unrotatedEndPoint, rotatedEndPoint);
			
			foreach (MarkerDefinition marker in this.Markers)
			{
				// Compared in normalized form so that 180 and -180 match the same marker.
				if (marker.DegreesNormalized == this.SelectedDegreesNormalized)
				{
					e.Graphics.FillRegion(Brushes.Red, marker.Region);

					if (marker.Path != null)
						e.Graphics.DrawPath(SystemPens.WindowText, marker.Path);
				}
				else
				{
					e.Graphics.FillRegion(SystemBrushes.WindowText, marker.Region);
				}
			}

			// Update the DrawString parameters with the Graphics object and rotation parameters.
			// The other parameters remain intact since they were initialized earlier.
			this.drawStringParameters.Graphics = e.Graphics;
			this.drawStringParameters.TextOrientation = new TextOrientationInfo(this.SelectedDegreesNormalized, TextFlowDirection.Horizontal);

			// Get the size of the drawn text bounds.
			SizeF outputTextSize = DrawUtility.MeasureString(ref this.drawStringParameters);

			// Get the drawn point at which we need to draw the string.
			// Get the offset needed to center the text along the line.
			float textOffset = (float)(Math.Abs(Math.Sin(angleInRadians)) * this.UnrotatedTextSize.Height / 2);

			// The measured rotated box is taller than the flat text; half the difference plus the
			// sine offset puts the baseline centre on the rotation point.
			float verticalTextOffset = (outputTextSize.Height - this.UnrotatedTextSize.Height) / 2 + textOffset;
			PointF textLocation = this.RotationPoint;

			if (0 <= this.SelectedDegreesNormalized)
				textLocation.Y -= verticalTextOffset;
			else
				textLocation.Y += verticalTextOffset;

			// Beyond plus or minus 90 the text points left, so its start moves back by its
			// horizontal extent.
			if (this.SelectedDegreesNormalized < -90 || 90 < this.SelectedDegreesNormalized)
				textLocation.X -= (float)(Math.Abs(Math.Cos(angleInRadians)) * this.UnrotatedTextSize.Width);

			textLocation.X -= textOffset;
			this.drawStringParameters.LayoutLocation = textLocation;

			DrawUtility.DrawString(ref this.drawStringParameters);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Clearing the cached point makes RotationPoint recompute from the new height on next
			// use.
			this.rotationPoint = Point.Empty;
		}

		/// <summary>
		/// Screen Y grows downward, so the sine term is subtracted to make positive angles point
		/// up.
		/// </summary>
		private static PointF GetPointOnCircle(PointF centerCircle, float circleRadius, double angleInRadians)
		{
			float sin = (float)Math.Sin(angleInRadians);
			float cos = (float)Math.Cos(angleInRadians);

			return new PointF(centerCircle.X + cos * circleRadius, centerCircle.Y - sin * circleRadius);
		}

		/// <summary>
		/// Maps any angle into (-180, 180]; for example 270 gives -90 and -180 gives 180.
		/// </summary>
		private static int NormalizeDegrees(int degrees)
		{
			degrees %= 360;

			if (degrees <= -180)
				degrees += 360;
			else if (180 < degrees)
				degrees -= 360;

			return degrees;
		}

		/// <summary>
		/// Sizes the panel so the full dial and markers fit, and no shorter than minHeight so it
		/// can match the vertical panel.
		/// </summary>
		internal void SetRequiredSize(int minHeight)
		{
			// Initialize the drawing parameters.
			// Normally we aren't supposed to draw during design time, but we do for this controls.
			// We initialize the drawing parameters one time and store them so we don't
			// have to calculate them again during the paints.
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			this.drawStringParameters = new DrawStringParameters(null, this.rotatedText, this.Font, (SolidBrush)SystemBrushes.WindowText, RectangleF.Empty,
									  sf, GdiDrawStringFlags.None, TextOrientationInfo.Horizontal);

			// Set the width to fit the rotatable area.
			int width = (int)Math.Round(this.UnrotatedTextSize.Height / 2 + this.Radius + 16, MidpointRounding.AwayFromZero);
			this.Width = width;

			// Make the height at least the specified minimum height.
			this.Height = (int)Math.Round(Math.Max(minHeight, this.Radius * 2 + 32), MidpointRounding.AwayFromZero);
		}

		private void UpdateDragPoint(Point dragPoint)
		{
			// Check if it is contained in one of the marker regions.
			foreach (MarkerDefinition marker in this.Markers)
			{
				// Markers are checked first so a click on a marker gives its exact angle rather
				// than one derived from the pointer.
				if (marker.Region.IsVisible(dragPoint))
				{
					this.SelectedDegrees = marker.Degrees;
					return;
				}
			}

			// If it's not in any of the marker regions then calculate the angle of the line.
			// The Math.Atan function gives us an angle between [-PI/2, PI/2].
			// Points to the left of the rotation point are clamped to straight up or straight down.
			// Remember that the y coordinates are reversed on the display.

			float dragX = dragPoint.X - this.RotationPoint.X;
			float dragY = dragPoint.Y - this.RotationPoint.Y;
			// Division by zero when dragX is 0 yields an infinity, which Atan turns into plus or
			// minus pi/2, so a point straight above or below still works.
			double radians = Math.Atan(-dragY / dragX);

			if (dragX < 0)
			{
				// Above the rotation point use 90 rotation, below it use -90 rotation.
				if (dragY <= 0)
					radians = Math.PI / 2;
				else
					radians = -Math.PI / 2;
			}

			this.SelectedDegrees = DesignerUtilities.RadiansToDegrees(radians);
		}

		private List<MarkerDefinition> Markers
		{
			get
			{
				// Markers are built once from the rotation point and radius at first use and are
				// not rebuilt after a resize.
				if (this.markers == null)
				{
					this.markers = new List<MarkerDefinition>();

					// Create a marker every 15 degrees.
					float markerDistanceFromCenter = this.Radius + 8;

					// Thirteen markers from -90 to 90 every 15 degrees; every 45 degrees gets a
					// diamond.
					for (int degrees = -90; degrees <= 90; degrees += 15)
						this.markers.Add(new MarkerDefinition(this.RotationPoint, markerDistanceFromCenter, degrees));
				}

				return this.markers;
			}
		}

		private float Radius
		{
			get { return this.UnrotatedTextSize.Width * TextWidthToRadiusRatio; }
		}

		private Point RotationPoint
		{
			get
			{
				// Cached; Point.Empty marks it stale, which OnSizeChanged relies on.
				if (this.rotationPoint.IsEmpty)
					this.rotationPoint = new Point((int)Math.Ceiling(this.UnrotatedTextSize.Height / 2), this.Height / 2);

				return this.rotationPoint;
			}
		}

		public int SelectedDegrees
		{
			get { return this.selectedDegrees; }
			set
			{
				// Equal values return early so the change event and a repaint fire only on a real
				// change, which also stops the loop with the numeric editor.
				if (this.selectedDegrees == value)
					return;

				this.selectedDegrees = value;
				this.Invalidate();

				if (this.SelectedDegreesChanged != null)
					this.SelectedDegreesChanged(this, EventArgs.Empty);
			}
		}

		private int SelectedDegreesNormalized
		{
			get { return RotatedTextPanel.NormalizeDegrees(this.selectedDegrees); }
		}

		private SizeF UnrotatedTextSize
		{
			get 
			{
				// Measured once with horizontal orientation; needs drawStringParameters to be
				// initialized first, as in SetRequiredSize.
				if( this.unrotatedTextSize.IsEmpty )
				{
					using (Graphics graphics = this.CreateGraphics())
					{
						// Update the measuring parameters with the graphics for this control.
						this.drawStringParameters.Graphics = graphics;
						this.drawStringParameters.TextOrientation = TextOrientationInfo.Horizontal;

						this.unrotatedTextSize = DrawUtility.MeasureString(ref this.drawStringParameters);
					}
				}

				return this.unrotatedTextSize; 
			}
		}

		#region MarkerDefinition Class

		private class MarkerDefinition : IDisposable
		{
			private static readonly Size bigMarkerSize = new Size(8, 8);
			private static readonly Size smallMarkerSize = new Size(2, 2);

			private int degrees;
			private GraphicsPath path;
			private Region region;

			public MarkerDefinition(PointF rotationPoint, float diamondCenterDistance, int degrees)
			{
				this.degrees = degrees;

				// Multiples of 45 (-90, -45, 0, 45, 90) get the 8 pixel diamond; others a 2 pixel
				// square.
				bool isBigMarker = this.degrees % 45 == 0;
				Size markerSize = isBigMarker ? bigMarkerSize : smallMarkerSize;

				// Get the center point of the marker.
				PointF markerLocationFloat = RotatedTextPanel.GetPointOnCircle(rotationPoint, diamondCenterDistance, DesignerUtilities.DegreesToRadians(degrees));

				// Find the top left of the marker.
				Point markerLocation = Point.Round(new PointF(
					markerLocationFloat.X - markerSize.Width / 2.0f,
					markerLocationFloat.Y - markerSize.Height / 2.0f));
				
				// If needed create a diamond shaped marker.
				if (isBigMarker)
				{
					// Create the diamond points.
					this.path = new GraphicsPath();
					this.path.AddPolygon(new Point[]
					{
						new Point(markerLocation.X, markerLocation.Y + bigMarkerSize.Height / 2),
						new Point(markerLocation.X + bigMarkerSize.Width / 2, markerLocation.Y),
						new Point(markerLocation.X + bigMarkerSize.Width, markerLocation.Y + bigMarkerSize.Height / 2),
						new Point(markerLocation.X + bigMarkerSize.Width / 2, markerLocation.Y + bigMarkerSize.Height)
					});

					// The region serves both for filling and for hit testing in UpdateDragPoint.
					this.region = new Region(this.path);
				}
				else
				{
					// Create a simple rectangular marker.
					this.region = new Region(new Rectangle(markerLocation, markerSize));
				}
			}

			public void Dispose()
			{
				if (this.region != null)
					this.region.Dispose();

				if (this.path != null)
					this.path.Dispose();
			}

			public int Degrees
			{
				get { return this.degrees; }
			}

			public int DegreesNormalized
			{
				get { return RotatedTextPanel.NormalizeDegrees(this.degrees); }
			}

			public GraphicsPath Path
			{
				get { return this.path; }
			}

			public Region Region
			{
				get { return this.region; }
			}
		}

		#endregion // MarkerDefinition Class
	}
}
