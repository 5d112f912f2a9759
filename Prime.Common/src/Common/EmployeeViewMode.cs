/*
 * Selects Standard (0) or CompanyDivisions (1) as the employee view.
 */
namespace Prime.Common
{
    public enum EmployeeViewMode
    {
        Standard = 0,
        CompanyDivisions = 1
    }
}
