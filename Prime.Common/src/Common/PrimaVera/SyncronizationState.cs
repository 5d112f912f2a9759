/*
 * Holds two state enums: SynchronisationError with implicit values 0–3 and Ok as default, and
 * SyncronizationAction, whose codes cluster by hundreds, fetches near 100, project syncs near 200,
 * mail at 300, booking writes at 401–403 and booking checks at 700.
 */
namespace Prime.Common.PrimaVera
{
    public enum SynchronisationError
    {
        Ok,
        Error,
        InProgress,
        ProjectNotFound
    }

    public enum SyncronizationAction: int
    {
        None = 0,
        Finished = 1,
        Error = 2,

        GetProjects = 100,
        GetWbsUnits = 101,
        GetActivities = 102,
        GetResourceAssigments = 103,
        GetFinancialPeriods = 104,
        MapProjects = 110,

        SyncProject = 200,
        SyncWbs = 210,
        SyncActivities = 220,
        SyncResourceAssigments = 220,

        /// <summary>
        /// SetBookings takes 105 inside the fetch block, not the 400 block of the other Set
        /// actions.
        /// </summary>
        SetBookings = 105,
        SetActivityBookings = 401,
        SetAssigmentBookings = 402,
        SetAssigmentPeriodBookings = 403,

        SendMail = 300,
        ReworkWorkBreakDownStructure = 600,

        ClearBookings = 700,
        CheckBookings = 701
    }

}
