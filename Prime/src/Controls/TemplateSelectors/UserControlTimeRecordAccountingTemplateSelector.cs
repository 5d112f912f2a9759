/*
 * Combo box built on BaseTemplateComboBox for TimeRecordAccountingTemplateData items; the empty
 * constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlTimeRecordAccountingTemplateSelector : BaseTemplateComboBox<TimeRecordAccountingTemplateData>
	{
		#region constructor
		public UserControlTimeRecordAccountingTemplateSelector()
		{

		}

		#endregion
	}
}
