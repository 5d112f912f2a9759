/*
 * Event signatures for assignment changes; the first two share one shape but are distinct delegate
 * types, so a handler of one cannot be assigned to the other without wrapping.
 */
using Prime.Entities.ProjectControlling;

namespace Prime.Entities.ProjectControlling
{
    public delegate void ActivityTypeAssignmentAddedDelegate(object sender, Entities.ProjectControlling.ProjectTaskActivityTypeAssigment assignment);
    public delegate void ActivityTypeAssignmentRemovedDelegate(object sender, Entities.ProjectControlling.ProjectTaskActivityTypeAssigment assignment);
    public delegate void ProjectTaskEmployeeAssigmentDelegate(object sender, ProjectTaskEmployeeAssigment assignment);
    public delegate void ActivityTypeEmployeeAssigmentDelegate(object sender, ProjectTaskEmployeeActivityTypeAssigment assignment);
}
