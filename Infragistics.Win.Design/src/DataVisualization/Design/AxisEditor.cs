/*
 * Drop-down property editor that lets a user pick an axis from the owning UltraDataChart for a
 * property of a Series or Axis. EditValue decodes the edited instance into its series or axis and
 * chart, fills one reused nested ListBox with axes whose type fits the property, shows it through
 * IWindowsFormsEditorService, and reads back the committed pick. When the edited instance is an
 * axis, candidates whose CrossingAxis chain leads back to it are left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.DataVisualization.DataChart;

namespace Infragistics.Win.DataVisualization.Design
{
	/// <summary>
	/// Custom UITypeEditor for an Axis.  This class implements a drop down editor.
	/// </summary>
	public class AxisEditor : UITypeEditor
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

		#region DecodeContext
		/// <summary>
		/// The series check comes first; axis is set only for an instance that is not a series.
		/// Returns the viewer of whichever was found, or null for a null context or any other
		/// instance type.
		/// </summary>
		private static SeriesViewer DecodeContext(ITypeDescriptorContext context, out Series series, out Axis axis)
		{
			series = context != null ? context.Instance as Series : null;
			axis = context != null && series == null ? context.Instance as Axis : null;

			if (series != null)
				return series.SeriesViewer;

			return axis != null ? axis.SeriesViewer : null;
		}
		#endregion //DecodeContext

		#region EditValue
		/// <summary>
		/// Displays a drop down list of the chart's axes that can be assigned to the property being edited.
		/// </summary>
		/// <param name="context">The context of the property being edited.</param>
		/// <param name="provider"></param>
		/// <param name="value">The current value of the property.</param>
		/// <returns>The new value.</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			Series series;
			Axis filterOut;
			SeriesViewer viewer = DecodeContext(context, out series, out filterOut);
			UltraDataChart dataChart = viewer as UltraDataChart;
			AxesCollection axes = dataChart != null ? dataChart.Axes : null;

			if (axes == null)
				return value;

			Type propertyType = context.PropertyDescriptor.PropertyType;


			// The list box is kept between edits and reinitialized, which resets its service,
			// selection and items for this property.
			if (this.listBox == null)
				this.listBox = new ListBox(editorService, filterOut, axes, propertyType);
			else
				this.listBox.Initialize(editorService, filterOut, axes, propertyType);

			// An empty candidate list is reported by throwing with a localized message rather than
			// opening an empty drop-down.
			if (this.listBox.HasItems == false)
			{
				string msg = Infragistics.Shared.SR.GetString("AxisEditor.NoItems");
				throw new Exception(msg);
			}
			

			// Blocks until the list box calls CloseDropDown after a click on an item, Enter or
			// Escape, or the drop-down is dismissed some other way.
			editorService.DropDownControl(listBox);

			Axis axis = this.listBox.Axis;

			// For a series the chosen axis is also applied through SetAxisProperty under the
			// property's name, besides being returned.
			if (axis != null && series != null)
				series.SetAxisProperty(context.PropertyDescriptor.Name, axis, true);

			// Null means Escape or no pick, so the original value stays.
			if (axis == null)
				return value;

			return axis;
		}

		private static List<Axis> GetList(ITypeDescriptorContext context)
		{
			Series series;
			Axis filterOut;
			SeriesViewer viewer = DecodeContext(context, out series, out filterOut);
			UltraDataChart dataChart = viewer as UltraDataChart;
			AxesCollection axes = dataChart != null ? dataChart.Axes : null;
			return GetList(axes, context.PropertyDescriptor.PropertyType, filterOut);
		}

		/// <summary>
		/// Keeps axes whose runtime type is assignable to the property type, so an Axis-typed
		/// property accepts every axis, then drops circular ones. A null entry ends the scan.
		/// Returns null, not an empty list, when nothing matches.
		/// </summary>
		private static List<Axis> GetList(AxesCollection axes, Type propertyType, Axis filterOut)
		{
			List<Axis> items = null;

			foreach (Axis axis in axes)
			{
				Type rtt = axis != null ? axis.GetType() : null;
				if (rtt == null)
					break;
				if (propertyType.IsAssignableFrom(rtt))
				{
					if (filterOut == null || !IsCircularReference(axis, filterOut))
					{
						if (items == null)
							items = new List<Axis>();

						items.Add(axis);
					}
				}
			}
			return items;
		}

		/// <summary>
		/// True when axis is target itself or appears in target's CrossingAxis chain. Example: A
		/// crosses B and B crosses C; IsCircularReference(A, C) visits B, then C, and returns true,
		/// while IsCircularReference(C, A), if C crosses nothing, returns false.
		/// </summary>
		private static bool IsCircularReference(Axis target, Axis axis)
		{
			if (target == null || axis == null)
				return false;

			if (axis == target)
				return true;

			// The walk stops if the CrossingAxis chain itself forms a cycle not passing through
			// axis.
			HashSet<Axis> visited = new HashSet<Axis>();
			for (Axis a = target.CrossingAxis; a != null && visited.Add(a); a = a.CrossingAxis)
			{
				if (a == axis)
					return true;
			}

			return false;
		}
		#endregion //EditValue
		#endregion //Base class overrides

		#region Private Members

		private ListBox listBox;
		#endregion //Private Members

		#region Nested Types
		internal class ListBox : System.Windows.Forms.ListBox
		{
			#region Constructor
			internal ListBox(IWindowsFormsEditorService svc, Axis filterOut, AxesCollection axes, Type propertyType)
			{
				this.Initialize(svc, filterOut, axes, propertyType);				
			}
			#endregion //Constructor

			#region Base class overrides

			#region OnMouseClick
			protected override void OnMouseClick(MouseEventArgs e)
			{
				base.OnMouseClick(e);

				int index = this.IndexFromPoint(e.Location);
				// IndexFromPoint gives a negative index for a click below the last item, which
				// leaves nothing committed and the drop-down open.
				this.selectedIndex = index < 0 ? (Nullable<int>)null : index;

				if (this.selectedIndex.HasValue && this.svc != null)
					this.svc.CloseDropDown();
			}
			#endregion //OnMouseClick

			#region OnKeyDown
			/// <summary>
			/// Enter commits the highlighted item if there is one; Escape clears any commit so Axis
			/// returns null. The base handler runs before the drop-down is closed.
			/// </summary>
			protected override void OnKeyDown(KeyEventArgs e)
			{
				bool handled = false;
				switch (e.KeyData)
				{
					case Keys.Return:
						this.selectedIndex = this.SelectedIndex < 0 ? (Nullable<int>)null : this.SelectedIndex;
						handled = this.selectedIndex.HasValue;
						break;
					case Keys.Escape:
						this.selectedIndex = null;
						handled = true;
						break;
				}

				base.OnKeyDown(e);

				if (handled && this.svc != null)
					this.svc.CloseDropDown();
			}
			#endregion //OnKeyDown

			#endregion //Base class overrides

			#region Internal Members

			#region Axis		
			public Axis Axis
			{
				get 
				{
					Item item = this.selectedIndex.HasValue && this.selectedIndex.Value >= 0 && this.selectedIndex.Value < this.Items.Count ? this.Items[this.selectedIndex.Value] as Item : null;
					return item != null ? item.Axis : null;
				}
			}
			#endregion //Axis

			#region HasItems
			internal bool HasItems { get { return this.Items.Count > 0; } }
			#endregion //HasItems

			#region Initialize
			/// <summary>
			/// Clearing selectedIndex keeps a pick from an earlier edit from being returned for
			/// this one.
			/// </summary>
			internal void Initialize(IWindowsFormsEditorService svc, Axis filterOut, AxesCollection axes, Type propertyType)
			{
				this.svc = svc;
				this.selectedIndex = null;

				this.Items.Clear();

				List<Axis> list = GetList(axes, propertyType, filterOut);
				if (list == null)
					return;

				foreach (Axis axis in list)
					this.Items.Add(new Item(axis));
			}
			#endregion //Initialize

			#endregion //Internal Members

			#region Private Members

			private IWindowsFormsEditorService svc;
			/// <summary>
			/// Index committed by click or Enter, separate from the base SelectedIndex, which only
			/// tracks the highlight; null means nothing committed.
			/// </summary>
			private Nullable<int> selectedIndex = null;
			#endregion //Private Members

			#region Internal Types			
			internal class Item
			{
				internal Item(Axis axis)
				{ 
					this.Axis = axis;
				}

				public Axis Axis { get; private set; }

				/// <summary>
				/// Items show the axis's type name, so two axes of the same type look alike in the
				/// list.
				/// </summary>
				public override string ToString()
				{
					return this.Axis != null ? this.Axis.GetType().Name : string.Empty;
				}
			}
			#endregion //Type
		}
		#endregion //Nested Types
	}
}
