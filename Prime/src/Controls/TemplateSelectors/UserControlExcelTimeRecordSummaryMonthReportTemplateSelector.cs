/*
 * Combo box built on BaseTemplateComboBox for ExcelTimeRecordSummaryMonthReportTemplateData items;
 * its empty constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelTimeRecordSummaryMonthReportTemplateSelector : BaseTemplateComboBox<ExcelTimeRecordSummaryMonthReportTemplateData>
	{
		#region constructor
		public UserControlExcelTimeRecordSummaryMonthReportTemplateSelector()
		{

		}

		#endregion
	}
}
