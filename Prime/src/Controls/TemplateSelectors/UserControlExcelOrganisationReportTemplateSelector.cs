/*
 * Combo box built on BaseTemplateComboBox for ExcelOrganisationReportTemplateData items; the empty
 * constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelOrganisationReportTemplateSelector : BaseTemplateComboBox<ExcelOrganisationReportTemplateData>
	{
		#region constructor
		public UserControlExcelOrganisationReportTemplateSelector()
		{

		}

		#endregion
	}
}
