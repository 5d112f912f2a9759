// ReSharper disable once CheckNamespace
namespace Prime.Client.Controls.ComboBox
{
    using System.Windows.Controls;

    using Infragistics.Win.Misc;

    using Resources.ResourceHelper;
    using System;

    /// <summary>
    /// Interaction logic for BaseTemplateComboBoxContent.xaml
    /// </summary>
    public partial class BaseTemplateComboBoxContent : UserControl
    {
        /// <summary>
        /// The ultra popup control container template editor
        /// </summary>
        internal readonly UltraPopupControlContainer ultraPopupControlContainerTemplateEditor;

        public BaseTemplateComboBoxContent()
        {
            try
            {
                // The popup container is built in code after InitializeComponent; it is readonly,
                // so only this constructor can set it, and a failure leaves it null.
                this.InitializeComponent();
                this.ultraPopupControlContainerTemplateEditor = new UltraPopupControlContainer();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #region Protected methods

        protected override void OnInitialized(EventArgs e)
        {
            try
            {
                // Icons are loaded by resource name into the image elements before
                // base.OnInitialized raises Initialized, so the buttons show them from the start;
                // any failure goes to Globals.HandleException.
                this.saveImage.Source = ResourceHelper.GetImageResource("Save16");
                this.saveAsImage.Source = ResourceHelper.GetImageResource("SaveAs16");
                this.deleteImage.Source = ResourceHelper.GetImageResource("Delete16");
                this.editImage.Source = ResourceHelper.GetImageResource("Settings16");
                this.applyImage.Source = ResourceHelper.GetImageResource("Refresh16");

                base.OnInitialized(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
