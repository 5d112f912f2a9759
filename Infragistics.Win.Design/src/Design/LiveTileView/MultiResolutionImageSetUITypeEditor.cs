using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.Misc;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Design.LiveTileView
{
    #region MultiResolutionImageSetUIEditor

    /// <summary>
    /// UITypeEditor for displaying an <see cref="MultiResolutionTileImageSet"/>.
    /// </summary>
    /// <remarks>
    /// <p class="body">The ImageSetUITypeEditor displays a dialog that allows the user to configure
    /// the context and advanced properties that apply to the <see cref="TileImageSet"/>.</p>
    /// </remarks>
    public class MultiResolutionImageSetUITypeEditor : UITypeEditor
    {
        #region Base Class Overrides

        #region EditValue

        /// <summary>
        /// Displays the <see cref="TileImageSetEditorForm"/>
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Stored in a field because the dialog is shown later through it; the provider must
            // not be null.
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // Only owners implementing IMultiResolutionTileImageSetOwner can be edited; otherwise
            // the value is returned unchanged.
            IMultiResolutionTileImageSetOwner owner = context != null ? context.Instance as IMultiResolutionTileImageSetOwner : null;
            if (owner == null)
                return value;

            PropertyDescriptor propItem = context != null ? context.PropertyDescriptor : null;
            // The property name lets one owner expose several image sets; it is null when there is
            // no property descriptor.
            string propName = propItem != null ? propItem.Name : null;

            MultiResolutionTileImageSet imageSet = owner.GetImageSet(propName);
            if (imageSet == null)
                return value;

            using (frmImageSetEditor editor = new frmImageSetEditor())
            {
                editor.Initialize(context, provider, imageSet, owner.Control);
                DialogResult dr = this.edSvc.ShowDialog(editor);
                // Only OK writes the edited set back through the owner; a cancel leaves the
                // original untouched.
                if (dr == DialogResult.OK)
                {
                    imageSet = editor.Value;
                    owner.SetImageSet(propName, imageSet);
                    value = imageSet;
                }
            }  

            return value;
        }

        #endregion //EditValue
        #region GetEditStyle

        /// <summary>
        /// Indicates that this editor is a modal editor that will show a custom editor UI 
        /// when selected in the designer.
        /// </summary>
        /// <param name="context">Designer context</param>
        /// <returns>Returns UITypeEditorEditStyle.Modal</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        #endregion //GetEditStyle
        #endregion // Base Class Overrides    

        #region Private Members

        private IWindowsFormsEditorService edSvc;

        #endregion // Private Members
    } 
    #endregion // MultiResolutionImageSetUIEditor
}
