/*
 * Embeds content in the application menu in one of two ways: `Child` hosts a Windows Forms form in
 * `FormsHost`, and `Window` moves a WPF window's content into `ContentHeader`, whose header holds
 * `Title`.
 */
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows;
using Prime.Client.Tools;
using Infragistics.Windows.Ribbon;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Controls.MainForm.Base
{
    /// <summary>
    /// Interaction logic for ApplicationMenuContentControl.xaml
    /// </summary>
    public partial class ApplicationMenuContentControl : System.Windows.Controls.UserControl
    {
        public ApplicationMenuContentControl()
        {
            InitializeComponent();
        }

        public Form Child
        {
            set { FormsHost.Child = value; }
            get { return (Form)FormsHost.Child; }
        }

        public string Title
        {
            set { ContentHeader.Header = value; }
            get { return ContentHeader.Header.ToString(); }
        }

        public Window Window
        {
            set
            {
                // The content is detached from the window before it is reassigned, because a WPF
                // element can have only one logical parent. A null window clears `ContentHeader`.
                object content = value != null ? value.Content : null;
                if (value != null) value.Content = null;
                ContentHeader.Content = content;
            }
        }
    }
}
