// Stand-in for the Infragistics.Win text orientation and string drawing parameters, written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win
{
	public enum TextFlowDirection { Horizontal, Vertical }

	[Flags]
	public enum GdiDrawStringFlags { None = 0, NoClip = 1, NoPrefix = 2, EndEllipsis = 4 }

	/// <summary>Direction text is written in: an angle (degrees counter-clockwise) and whether the letters run top to bottom.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class TextOrientationInfo
	{
		public static readonly TextOrientationInfo Horizontal = new TextOrientationInfo(0, TextFlowDirection.Horizontal);
		public static readonly TextOrientationInfo Vertical = new TextOrientationInfo(0, TextFlowDirection.Vertical);

		public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
		{
			if (degrees < -360 || degrees > 360) throw new ArgumentOutOfRangeException(nameof(degrees));
			this.Degrees = degrees;
			this.FlowDirection = flowDirection;
		}

		public int Degrees { get; }
		public TextFlowDirection FlowDirection { get; }

		/// <summary>The angle the text line is turned by; vertical text is laid out along a line turned by -90 degrees.</summary>
		public int AngleInDegrees { get { return this.FlowDirection == TextFlowDirection.Vertical ? -90 : this.Degrees; } }

		public override bool Equals(object obj) { return obj is TextOrientationInfo o && o.Degrees == this.Degrees && o.FlowDirection == this.FlowDirection; }
		public override int GetHashCode() { return this.Degrees * 2 + (int)this.FlowDirection; }
		public override string ToString() { return this.FlowDirection == TextFlowDirection.Vertical ? "Vertical" : this.Degrees + "°"; }
	}

	/// <summary>What <see cref="DrawUtility.DrawString(ref DrawStringParameters)"/> and MeasureString work with.</summary>
	public struct DrawStringParameters
	{
		public DrawStringParameters(Graphics graphics, string text, Font font, SolidBrush brush, RectangleF layoutBounds, StringFormat stringFormat, GdiDrawStringFlags flags, TextOrientationInfo textOrientation)
		{
			this.Graphics = graphics;
			this.Text = text;
			this.Font = font;
			this.Brush = brush;
			this.LayoutBounds = layoutBounds;
			this.LayoutLocation = layoutBounds.Location;
			this.StringFormat = stringFormat;
			this.Flags = flags;
			this.TextOrientation = textOrientation;
		}

		public Graphics Graphics { get; set; }
		public string Text { get; set; }
		public Font Font { get; set; }
		public SolidBrush Brush { get; set; }
		public RectangleF LayoutBounds { get; set; }
		public PointF LayoutLocation { get; set; }
		public StringFormat StringFormat { get; set; }
		public GdiDrawStringFlags Flags { get; set; }
		public TextOrientationInfo TextOrientation { get; set; }
	}
}
