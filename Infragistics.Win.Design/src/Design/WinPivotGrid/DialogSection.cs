using System;

namespace Infragistics.Win.Design.WinPivotGrid
{
    /// <summary>
    /// Sections combine as bits, so every new member needs its own unused power of two. None is
    /// zero and matches no section.
    /// </summary>
    [Flags()]
    internal enum DialogSection
    {
        None = 0,
        Provider = 1,
        Server = 2,
        Connection = 4,
        ConnectButton = 8,
        Properties = 16,
        CatalogAndCube = 32,
        Axes = 64,
        OkButton = 128,
        ResetButton = 256,
        /// <summary>
        /// The connection fields (URL, user name, password) with the connect button: typing a URL
        /// or a failed connection makes connecting possible again.
        /// </summary>
        UrlUsernamePassword = Connection | ConnectButton,
        /// <summary>
        /// Same sections as UrlUsernamePassword, used after a failed connection when the URL is
        /// kept.
        /// </summary>
        UsernamePassword = Connection | ConnectButton,
        /// <summary>
        /// Every section except OkButton, 383 in all (1+2+4+8+16+32+64+256). It differs from All
        /// only by the 128 bit.
        /// </summary>
        AllExceptOkButton = Provider | Server | Connection | ConnectButton | Properties | CatalogAndCube | Axes | ResetButton,
        /// <summary>
        /// All nine bits set, 511. A new section must be added here and, unless it is the OK
        /// button, to AllExceptOkButton.
        /// </summary>
        All = Provider | Server | Connection | ConnectButton | Properties | CatalogAndCube | Axes | OkButton | ResetButton
    }
}
