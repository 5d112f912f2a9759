using System;

namespace Prime.Common
{
    /// <summary>
    ///     Describes the installed prime modules
    /// </summary>
    [Flags]
    public enum PrimeModules
    {
        /// <summary>
        /// The gap between 0x1 and 0x80 leaves bits free for further modules.
        /// </summary>
        TravelCosts = 0x1,

        Primavera = 0x80
    }
}
