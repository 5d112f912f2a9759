namespace Infragistics.Win.Design.RadialMenu
{
    /// <summary>
    /// The various cached images packaged with this designer.
    /// </summary>
    internal enum CachedImages
    {
        /// <summary>
        /// The image that represents an active delete button.
        /// </summary>
        DeleteButtonActive,

        /// <summary>
        /// The hot-tracked version of <see cref="CachedImages.DeleteButtonActive"/>.
        /// </summary>
        DeleteButtonHotTracked,

        /// <summary>
        /// The image that represents an inactive delete button.
        /// </summary>
        DeleteButtonInactive,

		/// <summary>
		/// Rotation buttons; each direction has a separate disabled image.
		/// </summary>
		Clockwise,

		ClockwiseDisabled,

		CounterClockwise,

		CounterClockwiseDisabled,

		/// <summary>
		/// Disabled and enabled images for a button.
		/// </summary>
		ButtonDisabled,

		ButtonEnabled,

    }
}
