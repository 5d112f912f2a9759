namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// A method used to handle the <see cref="CustomContentEditor.ContentModified"/> event.
	/// </summary>
	internal delegate void ContentModifiedHandler(CustomContentEditor control, ContentModifiedEventArgs e);
}
