namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// Represents a button displayed on a tile.
	/// </summary>
	internal enum TileButtonType
	{
		/// <summary>
		/// Represents a delete button on a tile.
		/// </summary>
		Delete,

		/// <summary>
		/// Represents a duplicate button on a tile.
		/// </summary>
		Duplicate,

		/// <summary>
		/// Represents an edit button on a tile.
		/// </summary>
		Edit
	}
}
