namespace Prime.Common.PrimaVera
{
    /// <summary>
    /// Project status codes with explicit, non-sequential values; Null is 0, and
    /// BidSubmittedProbable (1677) is declared among the 30s, so declaration order does not follow
    /// numeric order.
    /// </summary>
    public enum PrimaveraProjectCode
    {
        Null = 0,
        Inquiry = 30,
        BidRequired = 31,
        BidSubmittedPossible = 32,
        BidSubmittedProbable = 1677,
        LostBid = 33,
        CurrentProject = 34,
        ProjectCompleted = 35,
        ProjectWorkCompleted = 2705,
        ProjectClosed = 2706,
        DeniedByDaldator = 36,
        Others = 37,
        WonBid = 1668,
        GeneralNonSync = 4980,
    }

}
