/*
 * Wraps the WinForms WebBrowser in a class hidden from the designer and toolbox that also
 * implements ISupportInitialize, with BeginInit and EndInit doing nothing, so code that brackets
 * setup with those calls can use it.
 */
namespace Infragistics.Win.UltraWinGrid.Design
{
	using System.ComponentModel;
	using System.Windows.Forms;

	[ System.ComponentModel.DesignTimeVisible(false) ]
	[ System.ComponentModel.ToolboxItem(false) ]
	internal class IGWebBrowser : System.Windows.Forms.WebBrowser, System.ComponentModel.ISupportInitialize
	{
		#region Constructor
		public IGWebBrowser()
		{
		}
		#endregion // Constructor

        #region ISupportInitialize Members
        #region BeginInit
        public void BeginInit()
        {
        }
        #endregion // BeginInit

        #region EndInit
        public void EndInit()
        {
        }
        #endregion // EndInit
        #endregion // ISupportInitialize Members
	}
}
