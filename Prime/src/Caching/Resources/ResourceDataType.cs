/*
 * Lists kinds of per-employee resource data, such as planning, bookings, reservations, vacations
 * and project totals. The values are implicit, so each number follows its member's position.
 */
namespace Prime.Client.Caching.Resources
{
    public enum ResourceDataType
    {
        EmployeeData,
        EmployeePlanning,
        EmployeePlanningTotal,
        EmployeeScheduleTotalDetail,
        EmployeeReservations,
        EmployeeBookedTime,
        EmployeeBookedTimeSum,
        EmployeeProjectTasks,
        EmployeeProjectTasksTotal,
        EmployeeProjectTotalEffort,
        EmployeeVacations,
        EmployeeAdditinoalReservations,
        EmployeeProjectSum,
        EmployeeProjectMaxRequestDate
    }
}
