using System.ComponentModel.Design;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// Enumeration of command types that are supported by <see cref="UltraDockManager"/> component designer.
    /// </summary>
    internal enum TransactionType
    {
        /// <summary>
        /// No transaction.
        /// </summary>
        None,

        /// <summary>
        /// Floating and Docking or Autosliding Panes.
        /// </summary>
        DragPanes,

        /// <summary>
        /// Changing pane states.
        /// </summary>
        ToggleState,

        /// <summary>
        /// Clearing controls from a dockable cell.
        /// </summary>
        ClearCollection,

        /// <summary>
        /// Reparenting a control.
        /// </summary>
        ReparentControl,

        /// <summary>
        /// Deleting a control.
        /// </summary>
        DeleteControl,

        /// <summary>
        /// Resizing a <see cref="SplitterPane"/> or <see cref="TabGroupPane"/>.
        /// </summary>
        SplitterDrag,

        /// <summary>
        /// Undocking controls.
        /// </summary>
        UndockControls,

        /// <summary>
        /// Docking controls
        /// </summary>
        DockControls,
    }
}
