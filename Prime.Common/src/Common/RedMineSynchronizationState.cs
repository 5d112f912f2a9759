namespace Prime.Common
{
    /// <summary>
    ///     Description of RedMineSynchronizationState.
    /// </summary>
    public enum RedMineSynchronizationState
    {
        /// <summary>
        /// The same numbering as BlueAntSynchronizationState. A default of 0 matches no state.
        /// </summary>
        Start = 1,
        Success = 2,
        Failure = 3
    }
}
