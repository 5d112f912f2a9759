using System;
using Infragistics.Win.UltraWinTree;
using Debug = System.Diagnostics.Debug;


namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Delegate for the <see cref="Infragistics.Win.UltraWinTree.Design.UltraTreeColumnChooserDialog.InitializeDragCursor"/> event.
	/// </summary>
	/// <param name="sender"> Object that raised the event. </param>
	/// <param name="e"> <see cref="Infragistics.Win.UltraWinTree.Design.InitializeDragCursorEventArgs"/> that contains the event data. </param>
	/// <seealso cref="UltraTreeColumnChooserDialog"/>
	/// <seealso cref="InitializeDragCursorEventArgs"/>
    internal delegate void InitializeDragCursorEventHandler(object sender, InitializeDragCursorEventArgs e);
}
