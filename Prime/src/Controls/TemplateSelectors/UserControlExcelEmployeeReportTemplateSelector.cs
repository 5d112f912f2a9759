/*
 * Combo box built on BaseTemplateComboBox for ExcelEmployeeReportTemplateData items; the empty
 * constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelEmployeeReportTemplateSelector : BaseTemplateComboBox<ExcelEmployeeReportTemplateData>
	{
		#region constructor
		public UserControlExcelEmployeeReportTemplateSelector()
		{

		}

		#endregion
	}
}
