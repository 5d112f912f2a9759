/*
 * Groups small integer enums for scheduling, time records, tree views and background work; each
 * one has a member at 0, so a default-initialised field still holds a named value.
 */
namespace Prime.Common
{
    public enum TaskTemplateType
    {
        Project = 0,
        Tasks = 1,
    }

    public enum TimeOffsetType
    {
        None = 0,
        StartOfWorkday = 1,
        StartOfCalendarday = 2,
        StartOfWeek = 3,
        StartOfMonth = 4,
        StartOfQuarter = 5,
        StartOfYearsHalf = 6,
        StartOfYear = 7,
    }

    public enum TimeRecordsUpdateResult
    {
        Success = 0,
        HasAllReadyChanges = 1,
        OtherDataDoesNotExist = 2,
        BeyondArchiveLimit = 3,
        ActivityDoesNotExistAnyMore = 4,
    }

    public enum TimeUnit
    {
        Workdays = 0,
        Calendardays = 1,
        Weeks = 2,
        Months = 3,
    }

    public enum TpMinMaxDateConstants
    {
        tpMinMaxDateAll = 0,
        tpMinMaxDateProject = 1,
        tpMinMaxDateEntries = 2,
        tpMinMaxDateBudget = 3,
    }

    public enum TreeProjectTaskAssigmentsBaseActivityTypeFilterType
    {
        None = 0,
        ProjectTask = 1,
        PriceList = 2,
        PriceListAssigned = 4,
        /// <summary>
        /// Filter equals PriceList | PriceListAssigned (2 | 4 = 6), so (value &amp; Filter) != 0
        /// matches either price-list kind, while ProjectTask 1 stays a separate bit.
        /// </summary>
        Filter = 6,
    }

    public enum TreeProjectTaskAssignmentsViewStyle
    {
        ActivityTypeEmployee = 0,
        EmployeeActivityType = 1,
    }

    public enum UnbindResult
    {
        Ok = 0,
        Error = 1,
        ProjectLockFailed = 2,
        RemoveTasksFailed = 3,
    }

    public enum UpdateAction
    {
        None = 0,
        Archive = 1,
        Restore = 2,
        DeleteSchedule = 3,
    }

    public enum ViewFilterEnum
    {
        /// <summary>
        /// Manual sits at -1, below All at 0, keeping it apart from the non-negative filter values.
        /// </summary>
        Manual = -1,
        All = 0,
        Active = 1,
        Bookings = 2,
        ActiveAndBookings = 3,
        ActiveOrBookings = 4,
    }

    public enum WorkerProcess
    {
        InitializeOrganisationTree = 0,
        InitializeProjectTree = 1,
    }

    /// <summary>
    /// The same names carry other numbers than in TimeRecordSchemaColumns (ActivityTypeGUID is 11
    /// here, 33 there), so values must not be cast from one enum to the other.
    /// </summary>
    public enum ZeitEintragFields
    {
        ID = 0,
        MitarbeiterID = 1,
        MAbteilungID = 2,
        MFilialeID = 3,
        FilialeID = 4,
        AbteilungID = 5,
        KundeID = 6,
        ProjektID = 7,
        VorgangID = 8,
        TaskGuid = 9,
        TarifID = 10,
        ActivityTypeGUID = 11,
        ZuordnungsID = 12,
        PlaceId = 13,
        DeviceId = 14,
    }

    public enum ZoomStates
    {
        Year = 0,
        Quarter = 1,
        Month = 2,
        Week = 3,
        Day = 4,
        Custom = 5,
    }
}
