/*
 * Combo box built on BaseTemplateComboBox for ExcelRessourcesReportTemplateData items; the empty
 * constructor adds nothing to the base behaviour.
 */
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlExcelRessourcesReportTemplateSelector : BaseTemplateComboBox<ExcelRessourcesReportTemplateData>
	{
		#region constructor
		public UserControlExcelRessourcesReportTemplateSelector()
		{

		}

		#endregion
	}
}
