// Stand-in for the Infragistics timeline view and Gantt view (intervals, task column settings) and their design-time editors, written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win
{
	public enum TimeSpanFormat { Weeks, Days, Hours, Minutes }
	public enum TimeSpanDaysPerWeek { Five = 5, Six = 6, Seven = 7 }

	/// <summary>Limits of the time span editor.</summary>
	public static class TimeSpanEditor
	{
		public static readonly TimeSpan MinValue = TimeSpan.Zero;
		public static readonly TimeSpan MaxValue = TimeSpan.FromDays(9999);
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	public enum DateTimeIntervalUnits { Minutes, Hours, Days, Weeks, Months, Years }
	public enum TimelineViewOwnerGroupingStyle { Merged, Separate }

	/// <summary>A time interval of a timeline header: a count of units (e.g. 2 hours).</summary>
	[Serializable]
	[TypeConverter(typeof(DateTimeIntervalTypeConverter))]
	public class DateTimeInterval
	{
		public DateTimeInterval() : this(1, DateTimeIntervalUnits.Days) { }
		public DateTimeInterval(int intervalUnits, DateTimeIntervalUnits units) { this.IntervalUnits = intervalUnits; this.Units = units; }

		public int IntervalUnits { get; set; }
		public DateTimeIntervalUnits Units { get; set; }
		public override string ToString() { return this.IntervalUnits + " " + this.Units; }
	}

	[Serializable]
	public class DateTimeIntervalsCollection : List<DateTimeInterval>
	{
	}

	/// <summary>Writes an interval as "count units" and reads it back.</summary>
	public class DateTimeIntervalTypeConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string text)
			{
				string[] parts = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length != 2) throw new FormatException("Expected '<count> <units>': " + text);
				return new DateTimeInterval(int.Parse(parts[0], culture), (DateTimeIntervalUnits)Enum.Parse(typeof(DateTimeIntervalUnits), parts[1], true));
			}
			return base.ConvertFrom(context, culture, value);
		}
	}

	/// <summary>Shows an interval collection as the list of its intervals.</summary>
	public class AdditionalIntervalsTypeConverter : TypeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is DateTimeIntervalsCollection intervals)
				return string.Join(", ", intervals);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>Collection editor of the additional intervals.</summary>
	public class AdditionalIntervalsUITypeEditor : CollectionEditor
	{
		public AdditionalIntervalsUITypeEditor() : base(typeof(DateTimeIntervalsCollection)) { }
		protected override Type CreateCollectionItemType() { return typeof(DateTimeInterval); }
	}

	/// <summary>Editor of the primary interval: edits a copy of the interval in the property grid's nested properties.</summary>
	public class PrimaryIntervalUITypeEditor : System.Drawing.Design.UITypeEditor
	{
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return System.Drawing.Design.UITypeEditorEditStyle.None; }
	}

	/// <summary>Smart tag list of the schedule controls: adds the Dock property when <see cref="IncludeDockProperty"/> is set.</summary>
	public abstract class UltraScheduleActionListBase<T> : Design.UltraActionListBase<T> where T : class
	{
		protected UltraScheduleActionListBase(T product) : base(product) { }

		public bool IncludeDockProperty { get; set; }

		protected override void CreateActionItems(DesignerActionItemCollection actionItems)
		{
			if (this.IncludeDockProperty)
				this.AddActionPropertyItem(actionItems, "Dock", "Dock", "Dock");
		}

		public System.Windows.Forms.DockStyle Dock
		{
			get { return this.GetValueTypeValue<System.Windows.Forms.DockStyle>("Dock"); }
			set { this.SetValue("Dock", value); }
		}
	}

	/// <summary>Timeline view of appointments per owner.</summary>
	public class UltraTimelineView : UltraControlBase, ITimelineControl
	{
		public DateTimeIntervalsCollection AdditionalIntervals { get; set; } = new DateTimeIntervalsCollection();
		public DateTimeInterval PrimaryInterval { get; set; } = new DateTimeInterval(1, DateTimeIntervalUnits.Hours);
		public TimelineViewOwnerGroupingStyle OwnerGroupingStyle { get; set; }
	}
}

namespace Infragistics.Win.UltraWinGanttView
{
	public enum TaskField { Name, Duration, Start, EndDateTime, PercentComplete, Milestone, Deadline, Dependencies, Resources, Notes, Constraint, ConstraintDateTime }

	/// <summary>Settings of one task column of the Gantt grid.</summary>
	[Serializable]
	public class TaskColumnSettings : SubObjectBase
	{
		public string Text { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; } = true;
		public bool ShouldSerialize() { return this.Text != null || this.Width != 0 || !this.Visible; }
	}

	/// <summary>Column settings by column key; <see cref="GetValue"/> makes the settings of a key on first use.</summary>
	public class TaskColumnSettingsCollection : IEnumerable<KeyValuePair<string, TaskColumnSettings>>
	{
		private readonly Dictionary<string, TaskColumnSettings> settings = new Dictionary<string, TaskColumnSettings>();

		public TaskColumnSettingsCollection(GridSettings gridSettings) { this.GridSettings = gridSettings; }

		public GridSettings GridSettings { get; }
		public int Count { get { return this.settings.Count; } }

		public TaskColumnSettings GetValue(string key)
		{
			if (!this.settings.TryGetValue(key, out TaskColumnSettings value))
				this.settings.Add(key, value = new TaskColumnSettings());
			return value;
		}

		public bool Remove(string key) { return this.settings.Remove(key); }
		public IEnumerator<KeyValuePair<string, TaskColumnSettings>> GetEnumerator() { return this.settings.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.settings.GetEnumerator(); }
	}

	/// <summary>Settings of the Gantt view's task grid.</summary>
	public class GridSettings
	{
		public GridSettings(UltraGanttView owningControl)
		{
			this.OwningControl = owningControl;
			this.ColumnSettings = new TaskColumnSettingsCollection(this);
		}

		public UltraGanttView OwningControl { get; }
		public TaskColumnSettingsCollection ColumnSettings { get; }
	}

	/// <summary>Gantt view: a task grid beside a timeline.</summary>
	public class UltraGanttView : UltraControlBase, ITimelineControl
	{
		public UltraGanttView()
		{
			this.GridSettings = new GridSettings(this);
			this.TimelineSettings = new TimelineSettings();
		}

		public GridSettings GridSettings { get; }
		public TimelineSettings TimelineSettings { get; }
	}

	/// <summary>Interval settings of the Gantt view's timeline.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TimelineSettings
	{
		public UltraWinSchedule.DateTimeIntervalsCollection AdditionalIntervals { get; set; } = new UltraWinSchedule.DateTimeIntervalsCollection();
		public UltraWinSchedule.DateTimeInterval PrimaryInterval { get; set; } = new UltraWinSchedule.DateTimeInterval(1, UltraWinSchedule.DateTimeIntervalUnits.Days);
	}
}

namespace Infragistics.Win.UltraWinGanttView.Internal
{
	public static class TaskManager
	{
		/// <summary>The field's name with spaces between its words ("PercentComplete" gives "Percent Complete").</summary>
		public static string ToDisplayName(TaskField field)
		{
			return System.Text.RegularExpressions.Regex.Replace(field.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Editor of a keyed collection of sub-objects (such as the task column settings): while it is open the component
	/// the collection belongs to reports no changes to the designer.
	/// </summary>
	public class SubObjectsDictionaryBaseUITypeEditor<TKey, TValue> : CollectionEditor
	{
		public SubObjectsDictionaryBaseUITypeEditor(Type type) : base(type) { }

		protected virtual IComponent GetAssociatedComponent(object editValue) { return this.Context?.Instance as IComponent; }

		protected virtual void SetDesignerChangeNotificationsDisabled(object editValue, bool value)
		{
			if (this.GetAssociatedComponent(editValue) is IUltraComponent component)
				component.DesignerChangeNotificationsEnabled = !value;
		}

		protected override Type CreateCollectionItemType() { return typeof(TValue); }

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			this.SetDesignerChangeNotificationsDisabled(value, true);
			try { return base.EditValue(context, provider, value); }
			finally { this.SetDesignerChangeNotificationsDisabled(value, false); }
		}
	}
}
