using System;

namespace Infragistics.Win.UltraWinGrid.Design
{
    /// <summary>
    /// Enum that specifies what should be done when the target preset
    /// file already exists.
    /// </summary>
    public enum PresetsFileExistsOption
    {
        /// <summary>
        /// The existing file is overwritten.
        /// </summary>
        Overwrite,

        /// <summary>
        /// A prompt is displayed to the user.
        /// </summary>
        Prompt,

        /// <summary>
        /// The operation is skipped.
        /// </summary>
        Skip
    }
}
