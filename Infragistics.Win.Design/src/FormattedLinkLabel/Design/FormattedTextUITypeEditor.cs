using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Infragistics.Win.SupportDialogs.FormattedTextEditor;

namespace Infragistics.Win.FormattedLinkLabel.Design
{
	/// <summary>
	/// Modal UI type editor for editing formatted text values.
	/// </summary>
	public class FormattedTextUITypeEditor : UITypeEditor
	{
		/// <summary>
		/// Overridden. Returns the <see cref="UITypeEditorEditStyle"/> type.
		/// </summary>
		/// <param name="context">A valid IServiceContainer.</param>
		/// <returns>The editing style of the <see cref="UITypeEditor"/> .</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Shows a modal dialog through the property grid's ellipsis button.
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Overridden. Called to start the editing of the value. 
		/// </summary>
		/// <param name="context">The <see cref="ITypeDescriptorContext"/> associated with the editing operation. This value can be null.</param>
		/// <param name="provider">The <see cref="IServiceProvider"/> this editor can use to obtain services. This value can be null.</param>
		/// <param name="value">The object to edit. </param>
		/// <returns>The new value of the object, or the same object if no changes were made. </returns>
		public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			if (provider != null)
			{
				IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				
				if (editorService != null)
				{
                    // The instance being edited is passed to the form only when it is a formatted
                    // text editor; otherwise null is passed.
                    UltraFormattedTextEditorBase flex = context != null ? context.Instance as UltraFormattedTextEditorBase : null;
                    FormattedTextUIEditorForm form = new FormattedTextUIEditorForm(flex);
                    
					form.Value = value;
					if (editorService.ShowDialog(form) == System.Windows.Forms.DialogResult.OK)
					{
						// Cancelling the dialog returns the original value unchanged.
						value = form.Value;
                        
						// string properties need a string value
						if (context != null && context.PropertyDescriptor != null
							&& typeof(string) == context.PropertyDescriptor.PropertyType)
							value = value.ToString();
					}
				}
			}

			return value;
		}
	}
}
