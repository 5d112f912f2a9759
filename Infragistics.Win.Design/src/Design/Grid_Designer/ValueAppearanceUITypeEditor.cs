using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win.SupportDialogs.ConditionalFormatting;
using Infragistics.Win.SupportDialogs;

namespace Infragistics.Win.Design.Grid_Designer
{
    /// <summary>
    /// Provides a UI type editor for the value appearance property.
    /// </summary>
    public class ValueAppearanceUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Gets the editing style of the Edit method.
        /// </summary>
        /// <param name="context">A type descriptor context that can be used to gain additional context information.</param>
        /// <returns>Always returns Modal.</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the <see cref="GetEditStyle(ITypeDescriptorContext)"/> method.
        /// </summary>
        /// <param name="context">A type descriptor context that can be used to gain additional context information.</param>
        /// <param name="provider">A service provider object through which editing services can be obtained.</param>
        /// <param name="value">The current value of the object to be edited.</param>
        /// <returns>The new value of the object.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The value comes back unchanged when there is no editor service, when the edited
            // instance is not an UltraGridColumn, or when the dialog ends with anything but OK.
            if (provider != null)
            {
                IWindowsFormsEditorService windowSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                if (windowSvc != null)
                {
                    UltraGridColumn column = (context == null) ? null : context.Instance as UltraGridColumn;
                    if (column != null)
                    {
                        ConditionValueAppearanceForm valuesAppearanceForm = new ConditionValueAppearanceForm(column, true);

                        if (windowSvc.ShowDialog(valuesAppearanceForm) == DialogResult.OK)
                        {
                            value = valuesAppearanceForm.ConditionValueAppearance;
                        }
                    }
                }
            }

            return value;
        }
    }
}
