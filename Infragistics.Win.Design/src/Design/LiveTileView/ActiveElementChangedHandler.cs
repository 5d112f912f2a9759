namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// A method used to handle the <see cref="CustomContentEditor.ActiveElementChanged"/> event.
	/// </summary>
	internal delegate void ActiveElementChangedHandler(CustomContentEditor control, ActiveElementChangedEventArgs e);
}
