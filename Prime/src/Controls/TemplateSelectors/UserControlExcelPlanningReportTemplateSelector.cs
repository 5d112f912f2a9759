/*
 * Combo box built on BaseTemplateComboBox for ExcelPlanningReportTemplateData items; the empty
 * constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelPlanningReportTemplateSelector : BaseTemplateComboBox<ExcelPlanningReportTemplateData>
	{
		#region constructor
		public UserControlExcelPlanningReportTemplateSelector()
		{

		}

		#endregion
	}
}
