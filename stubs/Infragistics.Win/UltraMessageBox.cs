// Stand-in for Infragistics.Win.UltraMessageBox (the suite's message box manager), written from this repository's callers (fragment Infragistics.Win.Design's designers).
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
	/// <summary>Shows the suite's message boxes; here as WinForms message boxes with the same text, caption, buttons and icon.</summary>
	public static class UltraMessageBoxManager
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
		public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
	}
}
