/*
 * Combo box built on BaseTemplateComboBox for ExcelAbsenceReportTemplateData items; the empty
 * constructor adds nothing to the base.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelAbsenceReportTemplateSelector : BaseTemplateComboBox<ExcelAbsenceReportTemplateData>
	{
		#region constructor
		public UserControlExcelAbsenceReportTemplateSelector()
		{

		}

		#endregion
	}
}
