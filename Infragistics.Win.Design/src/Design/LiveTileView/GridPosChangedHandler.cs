namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// A method used to handle the <see cref="CustomContentEditor.GridPosChanged"/> event.
	/// </summary>
	internal delegate void GridPosChangedHandler(CustomContentEditor control, GridPosChangedEventArgs e);
}
