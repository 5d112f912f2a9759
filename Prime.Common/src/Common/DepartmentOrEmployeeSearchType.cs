/*
 * Chooses whether a search targets employees (0) or departments (1).
 */
namespace Prime.Common
{
    public enum DepartmentOrEmployeeSearchType
    {
        Employee = 0,
        Department = 1
    }
}
