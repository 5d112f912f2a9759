/*
 * Code-behind that only constructs the control and loads its XAML content through
 * InitializeComponent. It adds no state, events or methods of its own.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Prime.Client.Entities.ResourceScheduling;
using Prime.Client.Entities.ResourceScheduling.View;

namespace Prime.Client.Controls.ResourceScheduling
{
    /// <summary>
    /// Interaction logic for ResourceGridUserControl.xaml
    /// </summary>
    public partial class ResourceGridUserControl : UserControl
    {

        public ResourceGridUserControl()
        {
            InitializeComponent();
        }
    }
}
