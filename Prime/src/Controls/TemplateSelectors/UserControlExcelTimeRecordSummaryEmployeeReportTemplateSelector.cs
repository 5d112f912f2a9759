/*
 * Combo box built on BaseTemplateComboBox for ExcelTimeRecordSummaryEmployeeReportTemplateData
 * items; its empty constructor adds nothing to what the base class does.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelTimeRecordSummaryEmployeeReportTemplateSelector : BaseTemplateComboBox<ExcelTimeRecordSummaryEmployeeReportTemplateData>
	{
		#region constructor
		public UserControlExcelTimeRecordSummaryEmployeeReportTemplateSelector()
		{

		}

		#endregion
	}
}
