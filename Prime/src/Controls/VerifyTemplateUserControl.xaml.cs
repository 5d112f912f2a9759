/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined content through
 * InitializeComponent and holds no other logic.
 */
using Prime.Client.Resources.ResourceHelper;

using System.Windows.Controls;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Interaction logic for VerifyTemplateUserControl.xaml
    /// </summary>
    public partial class VerifyTemplateUserControl : UserControl
    {
        #region Constructors

        public VerifyTemplateUserControl()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
