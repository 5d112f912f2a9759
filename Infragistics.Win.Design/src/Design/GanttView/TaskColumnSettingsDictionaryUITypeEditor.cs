using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.Design.GanttView
{
	/// <summary>
	/// Provides a UITypeEditor for the Column attribute for ultra gantt view columns.
	/// </summary>
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
	public class TaskColumnSettingsDictionaryUITypeEditor : SubObjectsDictionaryBaseUITypeEditor<string, TaskColumnSettings>
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">sub item type</param>
		public TaskColumnSettingsDictionaryUITypeEditor(Type type) : base(type) { }

		#endregion Constructor

		#region Base Class Overrides
		/// <summary>
		/// For a TaskColumnSettingsCollection, the owning control of its grid settings is used as
		/// the component. Any other value falls back to the base.
		/// </summary>
		protected override System.ComponentModel.IComponent GetAssociatedComponent(object editValue)
		{
			TaskColumnSettingsCollection list = editValue as TaskColumnSettingsCollection;
			if (list == null)
				return base.GetAssociatedComponent(editValue);

			return list.GridSettings.OwningControl;
		}

		protected override string GetDisplayText(object value)
		{
			string text = base.GetDisplayText(value);

			// TaskField values get their display name added in brackets after the base text.
			if (value is TaskField)
			{
				text = text + " [" + Infragistics.Win.UltraWinGanttView.Internal.TaskManager.ToDisplayName((TaskField)value) + "]";
			}

			return text;
		}
		#endregion // Base Class Overrides

		#region SetDesignerChangeNotificationsDisabled

		/// <summary>
		/// Called when the appearance or any of its descendant objects needs to prevent or resume designer notifications
		/// </summary>
		/// <param name="editValue"></param>
		/// <param name="value"></param>
		protected override void SetDesignerChangeNotificationsDisabled(object editValue, bool value)
		{
			// Nothing happens when the associated component is not an UltraControlBase.
			UltraControlBase control = GetAssociatedComponent(editValue) as UltraControlBase;
			if (control == null)
				return;

			control.DesignerChangeNotificationsDisabled = value;
		}
		#endregion SetDesignerChangeNotificationsDisabled
	}
}
