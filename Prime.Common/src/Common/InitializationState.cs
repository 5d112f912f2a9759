using JetBrains.Annotations;

namespace Prime.Common
{
    /// <summary>
    /// Zeigt an wie weit LivePlanning mit dem Laden der Masterdaten ist.
    /// </summary>
    [UsedImplicitly]
    public enum InitializationState
    {
        //UI should be save here, i.e. the ui should have a mechanism to wait until it is initialized
        Uninitialized = 0,
        //Don't try to access cache here, because it's polluted with prelimiary entities. Don't even try to access a proper connection.
        Initializing = 1,
        /// <summary>
        /// The states advance in order, from Uninitialized through Initializing to Initialized.
        /// </summary>
        Initialized = 2
    }
}
