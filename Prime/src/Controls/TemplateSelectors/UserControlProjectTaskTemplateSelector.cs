/*
 * Combo box built on BaseTemplateComboBox for ProjectTaskColumnTemplateListData items; the empty
 * constructor adds nothing to the base.
 */
using Prime.Client.Controls.ComboBox;
using Prime.ListObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlProjectTaskTemplateSelector : BaseTemplateComboBox<ProjectTaskColumnTemplateListData>
	{
		#region constructor
		public UserControlProjectTaskTemplateSelector()
		{

		}

		#endregion
	}
}
