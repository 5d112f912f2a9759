/*
 * Combo box built on BaseTemplateComboBox for TemplateItemListData items; the empty constructor
 * adds nothing to the base.
 */
using Prime.Client.Controls.ComboBox;
using Prime.ListObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class WpfUserControlResourceplanningTemplateSelector : BaseTemplateComboBox<TemplateItemListData>
	{
		#region constructor
		public WpfUserControlResourceplanningTemplateSelector()
		{

		}

		#endregion
	}
}
