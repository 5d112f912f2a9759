namespace Prime.Common
{
    /// <summary>
    ///     the Aufgabendetails tree is flat, but visually divided into unsepparated sections
    /// </summary>
    public enum ProjectTaskSection
    {
        /// <summary>
        /// None = -1 means that no section is selected.
        /// </summary>
        None = -1,
        General = 0,
        Description = 1,
        Tasks = 2,
        Gantt = 3,
        ActivityTypes = 4,
        TimeRecords = 5,
        Payments = 6,
        Accounting = 7
    }
}
