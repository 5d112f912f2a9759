using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.DataVisualization.Design
{
	/// <summary>
	/// Custom UITypeEditor for Brush.  This class implements a drop down editor.
	/// </summary>
	public class BrushEditor : UITypeEditor
	{
		#region Base class overrides

		#region GetEditStyle
		/// <summary>
		/// Gets the editor style to use for this property.
		/// </summary>
		/// <param name="context"></param>
		/// <returns>Returns UITypeEditorEditStyle.DropDown</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
		#endregion //GetEditStyle

		#region PaintValue
		/// <summary>
		/// Paints a representation of the value of the specified <see cref="Brush"/> object using the specified.
		/// </summary>
		/// <param name="e">A <see cref="PaintValueEventArgs"/> that indicates what to paint and where to paint it.</param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			SolidColorBrush solid = e.Value as SolidColorBrush;
			// Only checked when the value is not a solid brush.
			LinearGradientBrush linear = solid == null ? e.Value as LinearGradientBrush : null;

			if (solid != null)
			{
				// The GDI brush is disposed right after filling the preview rectangle.
				using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(solid.Color))
				{
					e.Graphics.FillRectangle(brush, e.Bounds);
				}
			}
			else if (linear != null)
			{
				using (System.Drawing.Brush brush = ToGdiBrush(linear, e.Bounds))
				{
					e.Graphics.FillRectangle(brush, e.Bounds);
				}
			}
			else
			{
				// Other brush types and null fall back to the base painting.
				base.PaintValue(e);
			}
		}
		#endregion PaintValue

		#region GetPaintValueSupported
		/// <summary>
		/// Indicates whether the specified context supports painting a representation of a property's value.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that indicates the context in which the paint operation occurs.</param>
		/// <returns>True if base supports painting</returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			// Always true, so a preview box is shown even for values that end up in the base
			// painting path.
			return true;
		}
		#endregion //GetPaintValueSupported

		#region EditValue
		/// <summary>
		/// Displays a drop down brush selector for the property being edited.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="provider"></param>
		/// <param name="value"></param>
		/// <returns>The selected brush, or the original value if the selection was cancelled.</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			// The selector control is created once and reused for later edits.
			if (this.brushSelector == null)
				this.brushSelector = new BrushSelector();

			this.brushSelector.Initialize(value as Brush, editorService);

			editorService.DropDownControl(brushSelector);

			object newValue = value;

			// Any result other than OK leaves the original value in place.
			switch (this.brushSelector.Result)
			{
				case DialogResult.OK:
					newValue = this.brushSelector.Brush;
					break;
				case DialogResult.Cancel:
					break;
			}

			return newValue;
		}
		#endregion //EditValue
		#endregion //Base class overrides

		#region Private Members

		private BrushSelector brushSelector;
		#endregion //Private Members

		#region Internal Methods

		#region ToGdiBrush
		internal static System.Drawing.Drawing2D.LinearGradientBrush ToGdiBrush(LinearGradientBrush lgb, Rectangle rect)
		{
			return Infragistics.Win.DataVisualization.LinearGradientBrush.ToBrush(lgb, rect);
		}
		#endregion //ToGdiBrush

		#region ToLinearGradientMode
		/// <summary>
		/// Maps normalized start and end points to a GDI mode; checks run in order, so the
		/// diagonals win over Vertical and Horizontal. Example: (0,0) to (0,1) gives Vertical;
		/// (1,1) to (0,0) gives null.
		/// </summary>
		internal static System.Drawing.Drawing2D.LinearGradientMode? ToLinearGradientMode(Point start, Point end)
		{
			System.Drawing.Drawing2D.LinearGradientMode? mode = null;

			if (start.X == 0 && start.Y == 0 && end.X == 1 && end.Y == 1)
				mode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			else if (start.X == 0 && start.Y == 1 && end.X == 1 && end.Y == 0)
				mode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			else if (start.Y == 0 && end.Y == 1)
				mode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			else if (start.X == 0 && end.X == 1)
				mode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;

			return mode;
		}
		#endregion //ToLinearGradientMode

		#region FromLinearGradientMode
		internal static void FromLinearGradientMode(System.Drawing.Drawing2D.LinearGradientMode? mode, out System.Drawing.PointF start, out System.Drawing.PointF end)
		{
			// With no mode, the defaults give a left-to-right gradient from (0,0) to (1,0).
			start = System.Drawing.PointF.Empty;
			end = new PointF(1f, 0f);

			if (mode.HasValue == false)
				return;

			switch (mode)
			{
				case System.Drawing.Drawing2D.LinearGradientMode.Vertical:
					start = new PointF(0f, 0f);
					end = new PointF(0f, 1f);
					break;
				case System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal:
					start = new PointF(0f, 0f);
					end = new PointF(1f, 1f);
					break;
				case System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal:
					start = new PointF(0f, 1f);
					end = new PointF(1f, 0f);
					break;
				// Horizontal and any other value use the same (0,0) to (1,0) points as the
				// defaults.
				default:
					start = new PointF(0f, 0f);
					end = new PointF(1f, 0f);
					break;
			}
		}
		#endregion //FromLinearGradientMode
		#endregion //Internal Methods
	}
}
