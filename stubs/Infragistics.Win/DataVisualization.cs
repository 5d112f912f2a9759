// Stand-in for the chart object model of Infragistics.Win.DataVisualization (series viewer, series, axes, brushes, points) and the portable media colour, written from this repository's callers (fragment Infragistics.Win.Design's chart editors).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace Infragistics.Win.DataVisualization
{
	/// <summary>A point of the chart model (brush start and end points are relative, 0 to 1).</summary>
	public struct Point
	{
		public Point(double x, double y) { this.X = x; this.Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
		public static Point Empty { get { return new Point(); } }
		public static explicit operator Point(PointF point) { return new Point(point.X, point.Y); }
		public static implicit operator System.Drawing.Point(Point point) { return new System.Drawing.Point((int)point.X, (int)point.Y); }
	}

	/// <summary>Fill of a chart part.</summary>
	public abstract class Brush
	{
	}

	public class SolidColorBrush : Brush
	{
		public SolidColorBrush() { }
		public SolidColorBrush(Color color) { this.Color = color; }
		public Color Color { get; set; }
	}

	public class GradientStop
	{
		public GradientStop(Color color, double offset) { this.Color = color; this.Offset = offset; }
		public Color Color { get; set; }
		public double Offset { get; set; }
	}

	public class GradientStopCollection : List<GradientStop>
	{
		public GradientStop Add(Color color, double offset) { GradientStop stop = new GradientStop(color, offset); this.Add(stop); return stop; }
		public double[] Offsets { get { return this.Select(s => s.Offset).ToArray(); } }
	}

	/// <summary>Gradient along the line from <see cref="StartPoint"/> to <see cref="EndPoint"/> (relative to the filled rectangle).</summary>
	public class LinearGradientBrush : Brush
	{
		public LinearGradientBrush() : this(new GradientStopCollection()) { }
		public LinearGradientBrush(GradientStopCollection gradientStops) { this.GradientStops = gradientStops; }

		public GradientStopCollection GradientStops { get; }
		public Point StartPoint { get; set; } = new Point(0, 0);
		public Point EndPoint { get; set; } = new Point(1, 0);

		/// <summary>The GDI+ brush of <paramref name="brush"/> over <paramref name="rect"/>.</summary>
		public static System.Drawing.Drawing2D.LinearGradientBrush ToBrush(LinearGradientBrush brush, Rectangle rect)
		{
			List<GradientStop> stops = brush.GradientStops.OrderBy(s => s.Offset).ToList();
			return ToBrush((float)brush.StartPoint.X, (float)brush.StartPoint.Y, (float)brush.EndPoint.X, (float)brush.EndPoint.Y, stops.Select(s => s.Color).ToArray(), stops.Select(s => s.Offset).ToArray(), rect, 1f);
		}

		/// <summary>A GDI+ brush from relative start and end points over <paramref name="rect"/>, with the colours at their offsets and <paramref name="opacity"/> applied to their alpha.</summary>
		public static System.Drawing.Drawing2D.LinearGradientBrush ToBrush(float startX, float startY, float endX, float endY, Color[] colors, double[] offsets, Rectangle rect, float opacity)
		{
			PointF start = new PointF(rect.X + startX * rect.Width, rect.Y + startY * rect.Height);
			PointF end = new PointF(rect.X + endX * rect.Width, rect.Y + endY * rect.Height);
			if (start == end) end = new PointF(start.X + 1, start.Y);
			Color first = colors.Length > 0 ? colors[0] : Color.Transparent, last = colors.Length > 0 ? colors[colors.Length - 1] : Color.Transparent;
			System.Drawing.Drawing2D.LinearGradientBrush result = new System.Drawing.Drawing2D.LinearGradientBrush(start, end, first, last);
			if (colors.Length > 1)
			{
				List<KeyValuePair<float, Color>> stops = offsets.Select((o, i) => new KeyValuePair<float, Color>((float)Math.Max(0, Math.Min(1, o)), Color.FromArgb((int)(colors[i].A * opacity), colors[i]))).OrderBy(p => p.Key).ToList();
				if (stops[0].Key > 0) stops.Insert(0, new KeyValuePair<float, Color>(0, stops[0].Value));
				if (stops[stops.Count - 1].Key < 1) stops.Add(new KeyValuePair<float, Color>(1, stops[stops.Count - 1].Value));
				result.InterpolationColors = new System.Drawing.Drawing2D.ColorBlend(stops.Count) { Positions = stops.Select(p => p.Key).ToArray(), Colors = stops.Select(p => p.Value).ToArray() };
			}
			return result;
		}
	}

	/// <summary>Control showing series against axes.</summary>
	public abstract class SeriesViewer : DVBaseControl
	{
	}

	/// <summary>An axis of a chart; a crossing axis is the one it crosses.</summary>
	public abstract class Axis
	{
		public SeriesViewer SeriesViewer { get; internal set; }
		public Axis CrossingAxis { get; set; }
	}

	public class AxesCollection : List<Axis>
	{
		private readonly SeriesViewer owner;
		internal AxesCollection(SeriesViewer owner) { this.owner = owner; }
		public new void Add(Axis axis) { axis.SeriesViewer = this.owner; base.Add(axis); }
	}

	/// <summary>A series of a chart, plotted against the axes its axis properties name.</summary>
	public abstract class Series
	{
		public SeriesViewer SeriesViewer { get; internal set; }

		/// <summary>Sets the series' axis property <paramref name="propertyName"/> (e.g. XAxis) to <paramref name="axis"/>; with <paramref name="validate"/> the axis must belong to the same viewer.</summary>
		public void SetAxisProperty(string propertyName, Axis axis, bool validate)
		{
			PropertyInfo property = this.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
			if (property == null || !property.CanWrite || !typeof(Axis).IsAssignableFrom(property.PropertyType))
				throw new ArgumentException("No axis property " + propertyName + " on " + this.GetType().Name, nameof(propertyName));
			if (validate && axis != null && axis.SeriesViewer != this.SeriesViewer)
				throw new ArgumentException("The axis belongs to another chart.", nameof(axis));
			property.SetValue(this, axis, null);
		}
	}

	public class SeriesCollection : List<Series>
	{
		private readonly SeriesViewer owner;
		internal SeriesCollection(SeriesViewer owner) { this.owner = owner; }
		public new void Add(Series series) { series.SeriesViewer = this.owner; base.Add(series); }
	}
}

namespace Infragistics.Portable.Graphics.Media
{
	/// <summary>A colour of the portable chart model.</summary>
	public class Color
	{
		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }

		public System.Drawing.Color ToColor() { return System.Drawing.Color.FromArgb(this.A, this.R, this.G, this.B); }
	}
}

namespace Infragistics.Win
{
	internal enum ColorStyle { ShortNames, LongNames, NoNames }

	/// <summary>List of the named colours with a swatch each; <see cref="Color"/> is the selected one.</summary>
	internal class ColorListBox : System.Windows.Forms.ListBox
	{
		public ColorListBox()
		{
			foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
			{
				Color color = Color.FromKnownColor(known);
				if (!color.IsSystemColor) this.Items.Add(color);
			}
		}

		public ColorStyle ColorStyle { get; set; }

		public Color Color
		{
			get { return this.SelectedItem is Color c ? c : Color.Empty; }
			set { int i = this.Items.IndexOf(value); if (i < 0 && !value.IsEmpty) i = this.Items.Add(value); this.SelectedIndex = i; }
		}

		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < this.Items.Count)
			{
				Color color = (Color)this.Items[e.Index];
				Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
				using (SolidBrush brush = new SolidBrush(color)) e.Graphics.FillRectangle(brush, swatch);
				e.Graphics.DrawRectangle(Pens.Black, swatch);
				string text = this.ColorStyle == ColorStyle.NoNames ? string.Empty : color.Name;
				using (SolidBrush fore = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, fore, e.Bounds.X + 26, e.Bounds.Y + 1);
			}
			e.DrawFocusRectangle();
		}
	}
}
