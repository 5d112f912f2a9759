namespace Prime.Common
{
    /// <summary>
    ///     Description of BlueAntSynchronizationState.
    /// </summary>
    public enum BlueAntSynchronizationState
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a named state. A default value matches none of these.
        /// </summary>
        Start = 1,
        Success = 2,
        Failure = 3
    }
}
