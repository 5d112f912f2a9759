using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// UITypeEditor for the Image property of <see cref="ImageSetWrapper"/>.
    /// </summary>
    public class ImageUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Indicates that this editor is a modal editor that will show a custom editor UI.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Initiates the AppearanceImageEditorForm
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            System.Windows.Forms.Design.IWindowsFormsEditorService editorService = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

            // Assumes the grid is showing an ImageSetWrapper; any other instance makes this null
            // and the next line throws.
            ImageSetWrapper imageSetWrapper = context.Instance as ImageSetWrapper;
            AppearanceImageEditorForm frm = new AppearanceImageEditorForm(
                imageSetWrapper.Context, imageSetWrapper.Provider, value, null, "Image");

            DialogResult res = editorService.ShowDialog(frm);
            // On cancel the incoming value is returned so the property is not changed.
            if (res == DialogResult.OK)
            {
                // Update value
                value = frm.SelectedImage;
            }

            return value;
        }
    }
}
