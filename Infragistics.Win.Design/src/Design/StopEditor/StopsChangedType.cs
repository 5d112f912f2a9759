namespace Infragistics.Win.Design.StopEditor
{
	/// <summary>
	/// Identifies the kind of change made to the stops.
	/// </summary>
	public enum StopsChangedType
	{
		/// <summary>
		/// No change.
		/// </summary>
		None,

		/// <summary>
		/// A stop was added.
		/// </summary>
		Add,

		/// <summary>
		/// A stop was removed.
		/// </summary>
		Remove,

		/// <summary>
		/// The stops were cleared.
		/// </summary>
		Clear,

		/// <summary>
		/// The value of a stop was changed.
		/// </summary>
		ValueChange,
	}
}
