/*
 * Code-behind for a toolbar user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;
namespace Prime.Client.Controls.MainForm.Base
{
    public partial class ToolBarConrol : UserControl
    {
        #region Eventhandler

        public ToolBarConrol()
        {
            InitializeComponent();
        }
        #endregion
    }
}
