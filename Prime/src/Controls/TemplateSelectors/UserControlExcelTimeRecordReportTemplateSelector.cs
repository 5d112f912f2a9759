/*
 * Combo box built on BaseTemplateComboBox for ExcelTimeRecordReportTemplateData items; the empty
 * constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelTimeRecordReportTemplateSelector : BaseTemplateComboBox<ExcelTimeRecordReportTemplateData>
	{
		#region constructor
		public UserControlExcelTimeRecordReportTemplateSelector()
		{

		}

		#endregion
	}
}
