/*
 * Combo box built on BaseTemplateComboBox and typed to TeamTemplateMessage items; all of its
 * behaviour comes from the base class, since the constructor is empty.
 */
using Infragistics.Windows.DataPresenter;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Messaging;

namespace Prime.Client.Controls.TemplateSelectors
{
	public class UserControlTeamTemplateSelector : BaseTemplateComboBox<TeamTemplateMessage>
	{
		#region constructor
		public UserControlTeamTemplateSelector()
		{

		}
		#endregion
	}
}
