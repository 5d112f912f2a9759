using Prime.Common;
using Prime.Entities.ProjectControlling;

namespace Prime.Resources
{
    /// <summary>
    /// Names the icon of a task by its type, state and booking flag. The names and their index
    /// layout are the ones of the client's ProjectTaskResourceHelper: blocks of eight per type,
    /// +1 inactive, +2 booked, +4 has children.
    /// </summary>
    public static class ProjectTaskResourceNameHelper
    {
        private static readonly string[] BlockNames = { "Intern", "Extern", "Milestone", "Accompanying" };

        public static string GetProjectTaskImageName(ProjectTask projectTask)
        {
            var booked = projectTask.TaskType == ProjectTaskType.Milestone ? projectTask.MilestoneMailSent : projectTask.BookedCount > 0;

            return GetProjectTaskImageName(projectTask.TaskType, projectTask.HasChilds, projectTask.Active != 0, booked);
        }

        public static string GetProjectTaskImageName(ProjectTaskType taskType, bool hasChilds, bool isActive, bool isBooked)
        {
            int block;

            switch (taskType)
            {
                default:
                    block = 0;
                    break;
                case ProjectTaskType.Extern:
                    block = 1;
                    break;
                case ProjectTaskType.Milestone:
                    block = 2;
                    break;
                case ProjectTaskType.Accompanying:
                    block = 3;
                    break;
            }

            // Milestones have no summary icons; the other types put "Summary" before the type,
            // and the internal summary drops the type name.
            string name = BlockNames[block];
            if (hasChilds && block != 2)
            {
                name = block == 0 ? "Summary" : "Summary" + name;
            }

            return "ProjectTask" + name + (isBooked ? "Booked" : string.Empty) + (isActive ? string.Empty : "Disabled") + "16";
        }
    }
}
