namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// A method that handles the Find and Replace control events - <see cref="UltraGridExplorerBar.FindControlCancelled"/>, <see cref="UltraGridExplorerBar.FindControlComplete"/> and <see cref="UltraGridExplorerBar.FindControlStatus"/>.
	/// </summary>
	/// <param name="sender">The object that fired the event.</param>
	/// <param name="e">Event data.</param>
	public delegate void FinderControlEventHandler( object sender, FinderControlEventArgs e );
}
