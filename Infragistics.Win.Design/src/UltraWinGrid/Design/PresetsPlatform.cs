using System;

namespace Infragistics.Win.UltraWinGrid.Design
{
    /// <summary>
    /// Enum used to specify which grid presets platform to call in the Infragistics.Win.UltraWinGrid.Design.UltraGridPresets
    /// object.
    /// </summary>
    public enum PresetsPlatform
    {
        /// <summary>
        /// Use the Windows Presets namespaces.
        /// </summary>
        Win,

        /// <summary>
        /// Use the Web Preset namespaces.
        /// </summary>
        Web,
    }
}
