/*
 * Where a resource report was opened from: tree, project, project tasks or other.
 */
namespace Prime.Common
{
    public enum RessourceReportCallSource
    {
        Tree = 0,
        Project = 1,
        ProjectTasks = 2,
        Other = 3
    }
}
