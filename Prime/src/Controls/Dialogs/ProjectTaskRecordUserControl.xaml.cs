/*
 * Code-behind for a user control whose constructor only loads its XAML content through
 * InitializeComponent, adding no other behavior.
 */
using System.Windows.Controls;
using Prime.Client.Properties;

namespace Prime.Client.Controls.Dialogs
{
    /// <summary>
    /// Interaction logic for ProjectTaskRecordUserControl.xaml
    /// </summary>
    public partial class ProjectTaskRecordUserControl : UserControl
    {
        public ProjectTaskRecordUserControl()
        {
            InitializeComponent();
        }
    }
}
