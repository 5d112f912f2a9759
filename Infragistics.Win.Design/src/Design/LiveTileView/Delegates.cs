namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// Represents a <see cref="System.Windows.Forms.PropertyGrid"/> property change.
	/// </summary>
	/// <param name="value">New value specified by the user.</param>
	/// <param name="before">Current value of this property.</param>
	internal delegate void PropChangeDelegate(string value, ref ImageCanvasDrawInfo before);
}
