using Infragistics.Win.SupportDialogs.FormattedTextEditor;

namespace Infragistics.Win.FormattedLinkLabel.Design
{
	/// <summary>
	/// IDesigner for the UltraFormattedTextEditor.
	/// </summary>
	public class UltraFormattedTextEditorDesigner : UltraFormattedTextEditorDesignerBase
	{
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraFormattedTextEditorDesigner"/> class
        /// </summary>
        public UltraFormattedTextEditorDesigner()
		{
		}

        #endregion //Constructor
    }
}
