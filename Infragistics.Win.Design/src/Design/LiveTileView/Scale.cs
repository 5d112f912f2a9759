namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// Specifies the resolution to look for windows versioned native icons.
	/// </summary>
	internal enum Scale
	{
		/// <summary>
		/// Represents a resolution of 80%.
		/// </summary>
		Scale80Percent,

		/// <summary>
		/// Represents a resolution of 100%.
		/// </summary>
		Scale100Percent,

		/// <summary>
		/// Represents a resolution of 140%.
		/// </summary>
		Scale140Percent,

		/// <summary>
		/// Represents a resolution of 180%.
		/// </summary>
		Scale180Percent,

		/// <summary>
		/// By design the resolution indicated by this value has common icons at all resolutions.
		/// </summary>
		AllResolutions
	}

}
