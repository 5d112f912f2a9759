/*
 * Combo box built on BaseTemplateComboBox for GridTemplateData items; all of its behaviour comes
 * from the base class, since the constructor is empty.
 */
using Infragistics.Windows.DataPresenter;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.WebService;
using Prime.DataObjects;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlGridTemplateSelector : BaseTemplateComboBox<GridTemplateData>
	{
		#region constructor
		public UserControlGridTemplateSelector()
		{
			
		}
		
		#endregion
	}
}
