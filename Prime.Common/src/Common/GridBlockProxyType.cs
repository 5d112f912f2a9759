namespace Prime.Common
{
    /// <summary>
    ///     Definition of Gantt-Plan Proxy types
    /// </summary>
    public enum GridBlockProxyType
    {
        /// <summary>
        /// SumBlock and HiddenPlanBlock get 1 and 2 implicitly. Inserting a member before them
        /// renumbers them.
        /// </summary>
        Default = 0,
        SumBlock,
        HiddenPlanBlock
    }
}
