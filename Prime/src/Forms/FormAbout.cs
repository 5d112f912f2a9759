using System;
using System.Reflection;
using Prime.Common;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Shows the program's name, description and version, read from the assembly, and the server
    /// the client is connected to. Only OK is offered.
    /// </summary>
    public partial class FormAbout : BaseDialog
    {
        public FormAbout()
        {
            InitializeComponent();
            Assembly assembly = typeof(FormAbout).Assembly;
            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            var description = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
            labelProduct.Text = product != null ? product.Product : assembly.GetName().Name;
            labelDescription.Text = description != null ? description.Description : string.Empty;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            labelServer.Text = "Server: " + (string.IsNullOrEmpty(ConnectionSettings.Instance.WebServiceUrl) ? "<nicht verbunden>" : ConnectionSettings.Instance.WebServiceUrl);
            Text = "Über " + labelProduct.Text;
        }
    }
}
