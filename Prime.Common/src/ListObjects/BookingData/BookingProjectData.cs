/*
 * Carries one row of project data for booking lists: customer, project and employee identifiers
 * with display names, plus hidden, bookable, product and accountable-by-default flags and a
 * connect URL. All members are plain settable properties with no logic or checks.
 */
namespace Prime.ListObjects.BookingData
{
    public class BookingProjectData
    {
        public string ProjectNumber { get; set; }

        public string ShortCode { get; set; }

        public string Company { get; set; }

        public int CustomerId { get; set; }

        public string CustomerName { get; set; }

        public bool IsCustomerHidden { get; set; }

        public bool IsProduct { get; set; }

        public bool CustomerIsAccountableDefault { get; set; }

        public int ProjectId { get; set; }

        public string ProjectName { get; set; }

        public bool IsProjectHidden { get; set; }

        public bool HasProjectTasks { get; set; }

        public bool IsProjectBookable { get; set; }

        public bool ProjectIsAccountableDefault { get; set; }

        public string SharePointConnectURL { get; set; }

        public int EmployeeId { get; set; }

        public bool IsEmployeeProjectBooking { get; set; }
    }
}
