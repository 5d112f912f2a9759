/*
 * Tree node kinds with implicit values; None is 5, so the default value is Internal.
 */
namespace Prime.Models
{
    public enum NodeTypes
    {
        Internal,
        Customer,
		Product,
        Project,
		ProjectTask,
        None,
        ProjectTaskMileStone,
        ProjectTaskMileStoneFinshed,
        ProjectTaskAccompanying,
        ProjectTaskExternal,
        ProjectTaskExternalFinished,
        ProjectTaskExternalNoEffort,
        ProjectTaskExternalNoEffortFinished

    }
}
