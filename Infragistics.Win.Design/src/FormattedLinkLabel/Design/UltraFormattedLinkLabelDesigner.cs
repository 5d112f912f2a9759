using Infragistics.Win.SupportDialogs.FormattedTextEditor;

namespace Infragistics.Win.FormattedLinkLabel.Design
{
	/// <summary>
	/// IDesigner for the UltraFormattedLinkLabel.
	/// </summary>
	public class UltraFormattedLinkLabelDesigner : UltraFormattedTextEditorDesignerBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UltraFormattedLinkLabelDesigner"/> class
		/// </summary>
		public UltraFormattedLinkLabelDesigner()
		{
		}
	}
}
