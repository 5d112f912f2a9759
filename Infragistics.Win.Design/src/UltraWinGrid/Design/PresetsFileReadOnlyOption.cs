using System;

namespace Infragistics.Win.UltraWinGrid.Design
{
    /// <summary>
    /// Enum used to specify how a preset file's read-only attribute
    /// is managed.
    /// </summary>
    public enum PresetsFileReadOnlyOption
    {
        /// <summary>
        /// The saved file is set to read-only
        /// </summary>
        MakeReadOnly,

        /// <summary>
        /// The existing file's read-only attribute is inherited and if the
        /// file does not exist the new file is set to not-read-only.
        /// </summary>
        MatchReadOnlyAttributeOfExistingFileElseNotReadOnly,

        /// <summary>
        /// The existing file's read-only attribute is inherited and if the
        /// file does not exist the new file is set to read-only.
        /// </summary>
        MatchReadOnlyAttributeOfExistingFileElseReadOnly,

        /// <summary>
        /// The file is saved without marking it is read-only.
        /// </summary>
        DontMakeReadOnly,
    }
}
