namespace Prime.Common
{
    /// <summary>
    ///     how a setting for activate predecessor relationships should be handled
    /// </summary>
    public enum ActivateCpm
    {
        /// <summary>
        ///     dialog was canceled
        /// </summary>
        Cancel = -1,

        /// <summary>
        ///     nothing have changed
        /// </summary>
        NoChanges = 0,

        /// <summary>
        ///     Just set all existing and active relationships to active. Leave the value when not set!
        /// </summary>
        Reset = 1,

        /// <summary>
        ///     Change all setting but the status (active)
        /// </summary>
        Change = 2,

        /// <summary>
        ///     Change all settings
        /// </summary>
        ChangeAll = 3
    }
}
