/*
 * Status codes: Start, Success and Failure at 1 to 3, request states at 10 to 12.
 */
namespace Prime.Common
{
    public enum NavisionSyncStatus
    {
        Start = 1,
        Success = 2,
        Failure = 3,
        ManualRequest = 10,
        RequestForwarded = 11,
        RequestEnabled = 12
    }
}
