namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Event handler for the <see cref="UltraTreeColumnChooserDialog.ColumnSelected">UltraTreeColumnChooserDialog.ColumnSelected</see> event.
	/// </summary>
	/// <param name="sender"><see cref="UltraTreeColumnChooserDialog" /> that generated the event.</param>
	/// <param name="e"><see cref="ColumnSelectedEventArgs" /> containing the event data.</param>
	/// <seealso cref="UltraTreeColumnChooserDialog" />
	/// <seealso cref="Infragistics.Win.UltraWinTree.Design.ColumnSelectedEventArgs" />
	/// <seealso cref="Infragistics.Win.UltraWinTree.Design.ColumnSelectedEventHandler" />
    internal delegate void ColumnSelectedEventHandler(object sender, ColumnSelectedEventArgs e);
}
