/*
 * Search target: project (0), customer (1) or project task (2).
 */
namespace Prime.Common
{
    public enum ProjectOrCustomerSearchType
    {
        Project = 0,
        Customer = 1,
        ProjectTask = 2
    }
}
