/*
 * Combo box built on BaseTemplateComboBox for ExcelProjectReportTemplateData items; the empty
 * constructor adds nothing to the base.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelProjectReportTemplateSelector : BaseTemplateComboBox<ExcelProjectReportTemplateData>
	{
		#region constructor
		public UserControlExcelProjectReportTemplateSelector()
		{

		}

		#endregion
	}
}
