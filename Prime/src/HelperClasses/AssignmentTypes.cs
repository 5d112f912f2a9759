/*
 * Lists the kinds of target an assignment can refer to.
 */
using Prime.Client.Resources;

namespace Prime.Client.HelperClasses
{
    public enum AssignmentTypes
    {
        Employee,
        Department,
        Project,
        Customer
    }
}
