/*
 * Shows a TextOrientationInfoEditorControl as a property-grid drop-down and returns the
 * orientation picked in it. EditValue gets the IWindowsFormsEditorService from the provider. If
 * there is no provider or service, it hands back the incoming value unchanged. Otherwise it loads
 * a designer style library once per process, seeds the control with the current value, and reads
 * the control's selection after the drop-down closes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms.Design;

using Infragistics.Win.AppStyling;

namespace Infragistics.Win.TextRotation.Design
{
	/// <summary>
	/// Provides support for editing text orientation.
	/// </summary>
	/// <seealso cref="Infragistics.Win.TextOrientationInfo"/>
	[ComVisible(false)]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public sealed class TextOrientationInfoEditor : UITypeEditor
	{
		/// <summary>
		/// Static, so every editor instance shares one load attempt per process.
		/// </summary>
		private static bool styleLibraryAlreadyLoaded = false;

		/// <summary>
		/// See <see cref="UITypeEditor.EditValue" />.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider == null)
				return value;

			IWindowsFormsEditorService uiService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			if (uiService == null)
				return value;

			this.VerifyLoadStyleLibrary();

			using (TextOrientationInfoEditorControl editor = new TextOrientationInfoEditorControl())
			{
				// A null value is passed on, and the control's setter turns it into Horizontal.
				editor.SelectedTextOrientation = (TextOrientationInfo)value;
				// DropDownControl blocks until the drop-down closes, so the next line reads the
				// final selection.
				uiService.DropDownControl(editor);

				return editor.SelectedTextOrientation;
			}
		}

		/// <summary>
		/// See <see cref="UITypeEditor.GetEditStyle" />.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		private void VerifyLoadStyleLibrary()
		{
			if (TextOrientationInfoEditor.styleLibraryAlreadyLoaded)
				return;

			try
			{
				System.Reflection.Assembly assembly = typeof(TextOrientationInfoEditor).Assembly;

				using (System.IO.Stream stm = assembly.GetManifestResourceStream("Infragistics.Win.Design.Style_Libraries.DesignerStyleLibrary.isl"))
				{
					StyleManager.Load(stm, true, "InfragisticsDesignerStyleLibrary");
				}
			}
			catch { }
			finally
			{
				// Set in finally so a failed load is not retried on every later edit.
				TextOrientationInfoEditor.styleLibraryAlreadyLoaded = true;
			}
		}
	}
}
