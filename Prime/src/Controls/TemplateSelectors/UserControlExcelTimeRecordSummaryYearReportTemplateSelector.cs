/*
 * Combo box built on BaseTemplateComboBox for ExcelTimeRecordSummaryYearReportTemplateData items;
 * its empty constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelTimeRecordSummaryYearReportTemplateSelector : BaseTemplateComboBox<ExcelTimeRecordSummaryYearReportTemplateData>
	{
		#region constructor
		public UserControlExcelTimeRecordSummaryYearReportTemplateSelector()
		{

		}

		#endregion
	}
}
