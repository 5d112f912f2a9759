using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Prime.Client.HelperClasses
{
	/// <summary>
	/// Allows you to print the content of a RichTextBox control while easily controlling the characters that are printed.
	/// </summary>
	public class RichTextBoxPrinter
	{
		private const int WmUser = 0x0400;

		private const int EmFormatrange = WmUser + 57;

		/// <summary>
		/// Integer division makes this 14, not 14.4. One inch (100 hundredths) becomes 1400 twips
		/// instead of 1440.
		/// </summary>
		private const int Hundredth2Twips = 1440 / 100;

		// Rich Edit 3.0+ structures.

		[StructLayout(LayoutKind.Sequential)]
		internal struct Charrange
		{
			internal int CpMin;
			internal int CpMax;
		}

		/// <summary>
		/// This layout must match the native FORMATRANGE that EM_FORMATRANGE reads from the buffer.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		internal struct FormatRange
		{
			internal IntPtr Hdc;
			internal IntPtr HdcTarget;
			internal Rect Rc;
			internal Rect RcPage;
			internal Charrange Chrg;
		};

		[StructLayout(LayoutKind.Sequential)]
		internal struct Rect
		{
			internal int Left;
			internal int Top;
			internal int Right;
			internal int Bottom;
		};

		[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)] 
		private static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wp, IntPtr lp);

		/// <summary>
		/// Prints the content of the specified <see cref="RichTextBox" /> control beginning with the specified starting
		/// character index at the with a desired page layout.
		/// </summary>
		/// <param name="box">The <see cref="RichTextBox" /> control whose content is print print.</param>
		/// <param name="charFrom">The starting character index; use 0 to print whole page; this value is modified to the
		///			zero-based starting character index to use for the next print job which can be used code which executes
		///			after this call.</param>
		/// <param name="e">An <see cref="PrintPageEventArgs" /> instance using provided by an event handler for the
		///			<see cref="PrintDocument.PrintPage" /> event of the <see cref="PrintDocument" /> which is how this
		///			method should normally be called.</param>
		/// <returns><b>true</b> if there are more characters in the <see cref="TextBoxBase.Text" /> property to print;
		///			<b>false</b>, otherwise.</returns>
		public static bool Print(RichTextBox box, ref int charFrom, PrintPageEventArgs e)
		{
			var crtb = box;

			// Calculate the area to render and print
			var rcDraw = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height);
			var rcPage = new RectangleF(e.PageBounds.Left, e.PageBounds.Top, e.PageBounds.Width, e.PageBounds.Height);

			// Convert the unit used by the .NET framework (1/100 inch) and the unit used by Win32 API calls (twips 1/1440 inch)
			var fr = new FormatRange();
			// The Graphics must not be used until ReleaseHdc is called below.
			var hdc = e.Graphics.GetHdc();
			int wParam = 1; // Render the content; 0 = Calculate the content.

			fr.Hdc = hdc;
			fr.HdcTarget = hdc;
			fr.Rc.Top = Convert.ToInt32(rcDraw.Top * Hundredth2Twips);
			fr.Rc.Bottom = Convert.ToInt32(rcDraw.Bottom * Hundredth2Twips);
			fr.Rc.Left = Convert.ToInt32(rcDraw.Left * Hundredth2Twips);
			fr.Rc.Right = Convert.ToInt32(rcDraw.Right * Hundredth2Twips);
			fr.RcPage.Top = Convert.ToInt32(rcPage.Top * Hundredth2Twips);
			fr.RcPage.Bottom = Convert.ToInt32(rcPage.Bottom * Hundredth2Twips);
			fr.RcPage.Left = Convert.ToInt32(rcPage.Left * Hundredth2Twips);
			fr.RcPage.Right = Convert.ToInt32(rcPage.Right * Hundredth2Twips);

			// Indicate which character should be rendered.
			fr.Chrg.CpMin = charFrom;
			// The range runs to the end of the text. The control reports where the page actually
			// stopped.
			fr.Chrg.CpMax = crtb.TextLength;

			// Allocate a buffer into which Win32 API can write to.
			IntPtr lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fr));
			Marshal.StructureToPtr(fr, lParam, false);

			// Sends the message to render the content.
			IntPtr res = SendMessage(box.Handle, EmFormatrange, (IntPtr)wParam, lParam);
			// Last error is read straight after SendMessage, before other calls can overwrite it.
			int err = Marshal.GetLastWin32Error();
			// The buffer and HDC are released before the result is checked, so both are freed on
			// the failure path too.
			Marshal.FreeCoTaskMem(lParam);
			e.Graphics.ReleaseHdc(hdc);

			// The value of this call is the index of the first character not yet printed.
			if(res == IntPtr.Zero)
				Globals.HandleException(new Exception(string.Format("Printing failed, error code={0}", err)), "",
					false);
			// Example: with 5000 characters, a page ending at 2300 sets charFrom to 2300 and
			// returns true, and the next PrintPage continues from there.
			charFrom = res.ToInt32();
			return charFrom < crtb.TextLength;
		}
	}
}
