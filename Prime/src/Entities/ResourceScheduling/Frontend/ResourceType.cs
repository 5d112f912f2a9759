/*
 * Lists the kinds of rows used in resource scheduling views.
 */
namespace Prime.Client.Entities.ResourceScheduling.Frontend
{
    public enum ResourceType
    {
        Branch,
        Department,
        Employee,
        ManualFull,
        ProjectProject,
        ProjectFull,
        ProjectBooking,
        Project,
        Booking,
        Requests,
        CompanyDevision
    }
}
