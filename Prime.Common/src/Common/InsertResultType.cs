namespace Prime.Common
{
    public enum InsertResultType
    {
        /// <summary>
        /// Values after Error name specific causes. The duplicate-id results refer to external
        /// synchronisation ids.
        /// </summary>
        Success = 0,
        Error = 1,
        NameConflict = 2,
        InvaliData = 3,
        DeletableReferences = 4,
        NameNotUnique = 5,
        DuplicateBlueAntId = 6,
        DuplicateRedMineId = 7,
        /// <summary>
        /// NewNumber is 8 and sits with the non-success results.
        /// </summary>
        NewNumber = 8,
        /// <summary>
        /// The project was locked by another user while it was edited; nothing was saved.
        /// </summary>
        SuccessPhaseApped = 9
    }
}
