/*
 * Code-behind for a resource grid details control. The constructor loads the control's
 * XAML-defined content through InitializeComponent, which must run before any named element of
 * that markup is touched.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Prime.Client.Entities.ResourceScheduling;
using Prime.Client.Entities.ResourceScheduling.View;

namespace Prime.Client.Controls.ResourceScheduling
{
    /// <summary>
    /// Interaction logic for ResourceGridDetailsUserControl.xaml
    /// </summary>
    public partial class ResourceGridDetailsUserControl : UserControl
    {

        public ResourceGridDetailsUserControl()
        {
            InitializeComponent();
        }

        public void Init(ObservableCollection<ResourceRecord> view, DateTime dateTime, ResourceViewSettings viewSettings)
        {
           
        }
    }
}
