/*
 * Maps a project task's type and its active, booked and has-children flags to one of 32 small task
 * icons, or to that icon's resource name. Both lookups share one index scheme: the task type picks
 * a block of eight slots, and the three flags add 1, 2 and 4 inside that block. The static
 * constructor fills the Bitmap table and the name table slot for slot, so an index names the same
 * icon in both. The overloads that take a task object only derive the four inputs and hand them to
 * the matching four-argument method.
 */
using System;
using System.Drawing;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.ListObjects;
using Prime.Client.Properties;

namespace Prime.Client.Resources.ResourceHelper
{
    /// <summary>
    /// Has no instance state; every member is static, and the static constructor builds both tables
    /// before any member is first used.
    /// </summary>
    public class ProjectTaskResourceHelper
    {
        static ProjectTaskResourceHelper()
        {
            // Both tables have 40 slots, but only slots 0 to 31 are assigned. The largest index
            // either lookup can reach is 24 + 1 + 2 + 4 = 31, so the remaining slots stay null and
            // are never read.
            ProjectTaskImages     = new Bitmap[40];
            ProjectTaskImageNames = new string[40];

            // Inside each block of eight the offset encodes the flags: +1 for inactive (Disabled),
            // +2 for booked, +4 for has children (Summary). This first block serves internal tasks
            // and any type without its own case.
            ProjectTaskImages[0] = TaskImages.ProjectTaskIntern16;
            ProjectTaskImages[1] = TaskImages.ProjectTaskInternDisabled16;
            ProjectTaskImages[2] = TaskImages.ProjectTaskInternBooked16;
            ProjectTaskImages[3] = TaskImages.ProjectTaskInternBookedDisabled16;
            ProjectTaskImages[4] = TaskImages.ProjectTaskSummary16;
            ProjectTaskImages[5] = TaskImages.ProjectTaskSummaryDisabled16;
            ProjectTaskImages[6] = TaskImages.ProjectTaskSummaryBooked16;
            ProjectTaskImages[7] = TaskImages.ProjectTaskSummaryBookedDisabled16;

            ProjectTaskImages[8]  = TaskImages.ProjectTaskExtern16;
            ProjectTaskImages[9]  = TaskImages.ProjectTaskExternDisabled16;
            ProjectTaskImages[10] = TaskImages.ProjectTaskExternBooked16;
            ProjectTaskImages[11] = TaskImages.ProjectTaskExternBookedDisabled16;
            ProjectTaskImages[12] = TaskImages.ProjectTaskSummaryExtern16;
            ProjectTaskImages[13] = TaskImages.ProjectTaskSummaryExternDisabled16;
            ProjectTaskImages[14] = TaskImages.ProjectTaskSummaryExternBooked16;
            ProjectTaskImages[15] = TaskImages.ProjectTaskSummaryExternBookedDisabled16;

            ProjectTaskImages[16] = TaskImages.ProjectTaskMilestone16;
            ProjectTaskImages[17] = TaskImages.ProjectTaskMilestoneDisabled16;
            ProjectTaskImages[18] = TaskImages.ProjectTaskMilestoneBooked16;
            ProjectTaskImages[19] = TaskImages.ProjectTaskMilestoneBookedDisabled16;
            // Slots 20 to 23 are the has-children half of the milestone block and reuse the plain
            // milestone images, so a milestone with children looks the same as one without.
            ProjectTaskImages[20] = TaskImages.ProjectTaskMilestone16;
            ProjectTaskImages[21] = TaskImages.ProjectTaskMilestoneDisabled16;
            ProjectTaskImages[22] = TaskImages.ProjectTaskMilestoneBooked16;
            ProjectTaskImages[23] = TaskImages.ProjectTaskMilestoneBookedDisabled16;

            ProjectTaskImages[24] = TaskImages.ProjectTaskAccompanying16;
            ProjectTaskImages[25] = TaskImages.ProjectTaskAccompanyingDisabled16;
            ProjectTaskImages[26] = TaskImages.ProjectTaskAccompanyingBooked16; 
            ProjectTaskImages[27] = TaskImages.ProjectTaskAccompanyingBookedDisabled16;
            ProjectTaskImages[28] = TaskImages.ProjectTaskSummaryAccompanying16; 
            ProjectTaskImages[29] = TaskImages.ProjectTaskSummaryAccompanyingDisabled16;
            ProjectTaskImages[30] = TaskImages.ProjectTaskSummaryAccompanyingBooked16;
            ProjectTaskImages[31] = TaskImages.ProjectTaskSummaryAccompanyingBookedDisabled16;

            // Must stay in the same order as the Bitmap table above, because
            // GetProjectTaskImageName returns the entry at the index GetProjectTaskImage would use
            // for the same inputs; slots 20 to 23 repeat the plain milestone names to match the
            // images.
            ProjectTaskImageNames[0] = "ProjectTaskIntern16";
            ProjectTaskImageNames[1] = "ProjectTaskInternDisabled16";
            ProjectTaskImageNames[2] = "ProjectTaskInternBooked16";
            ProjectTaskImageNames[3] = "ProjectTaskInternBookedDisabled16";
            ProjectTaskImageNames[4] = "ProjectTaskSummary16";
            ProjectTaskImageNames[5] = "ProjectTaskSummaryDisabled16";
            ProjectTaskImageNames[6] = "ProjectTaskSummaryBooked16";
            ProjectTaskImageNames[7] = "ProjectTaskSummaryBookedDisabled16";

            ProjectTaskImageNames[8]  = "ProjectTaskExtern16";
            ProjectTaskImageNames[9]  = "ProjectTaskExternDisabled16";
            ProjectTaskImageNames[10] = "ProjectTaskExternBooked16";
            ProjectTaskImageNames[11] = "ProjectTaskExternBookedDisabled16";
            ProjectTaskImageNames[12] = "ProjectTaskSummaryExtern16";
            ProjectTaskImageNames[13] = "ProjectTaskSummaryExternDisabled16";
            ProjectTaskImageNames[14] = "ProjectTaskSummaryExternBooked16";
            ProjectTaskImageNames[15] = "ProjectTaskSummaryExternBookedDisabled16";

            ProjectTaskImageNames[16] = "ProjectTaskMilestone16";
            ProjectTaskImageNames[17] = "ProjectTaskMilestoneDisabled16";
            ProjectTaskImageNames[18] = "ProjectTaskMilestoneBooked16";
            ProjectTaskImageNames[19] = "ProjectTaskMilestoneBookedDisabled16";
            ProjectTaskImageNames[20] = "ProjectTaskMilestone16";
            ProjectTaskImageNames[21] = "ProjectTaskMilestoneDisabled16";
            ProjectTaskImageNames[22] = "ProjectTaskMilestoneBooked16";
            ProjectTaskImageNames[23] = "ProjectTaskMilestoneBookedDisabled16";

            ProjectTaskImageNames[24] = "ProjectTaskAccompanying16";
            ProjectTaskImageNames[25] = "ProjectTaskAccompanyingDisabled16";
            ProjectTaskImageNames[26] = "ProjectTaskAccompanyingBooked16";
            ProjectTaskImageNames[27] = "ProjectTaskAccompanyingBookedDisabled16";
            ProjectTaskImageNames[28] = "ProjectTaskSummaryAccompanying16";
            ProjectTaskImageNames[29] = "ProjectTaskSummaryAccompanyingDisabled16";
            ProjectTaskImageNames[30] = "ProjectTaskSummaryAccompanyingBooked16";
            ProjectTaskImageNames[31] = "ProjectTaskSummaryAccompanyingBookedDisabled16";
        }

        /// <summary>
        /// Parallel tables indexed by the same key; readonly fixes the array references, and the
        /// entries are set only in the static constructor.
        /// </summary>
        private static readonly string[] ProjectTaskImageNames;
        private static readonly Bitmap[] ProjectTaskImages;

        /// <summary>
        /// Start index of each task type's block of eight; each offset is the previous one plus 8,
        /// giving 0, 8, 16 and 24.
        /// </summary>
        private const int ImageOffsetInternal = 0;

        private const int ImageOffsetExternal = ImageOffsetInternal + 8;

        private const int ImageOffsetMilestone = ImageOffsetExternal + 8;

        private const int ImageOffsetAccompanying = ImageOffsetMilestone + 8;

        /// <summary>
        /// returns the correct image for the given projecttask.
        /// </summary>
        /// <param name="projectTask">
        /// the projecttask</param>
        /// <returns>
        /// the correct image</returns>
        public static Bitmap GetProjectTaskImage(ProjectTask projectTask)
        {
            // For milestones, booked means the milestone mail was sent; for every other type it
            // means at least one booking exists. Any non-zero Active value counts as active.
            var booked = projectTask.TaskType == ProjectTaskType.Milestone ? projectTask.MilestoneMailSent : projectTask.BookedCount > 0;

            return GetProjectTaskImage(projectTask.TaskType, projectTask.HasChilds, projectTask.Active != 0, booked);
        }

        /// <summary>
        /// returns the correct image for the given projecttask.
        /// </summary>
        /// <param name="projectTask">
        /// the projecttask</param>
        /// <returns>
        /// the correct image</returns>
        public static Bitmap GetProjectTaskImage(ProjectTaskListItem projectTask)
        {
            // A list item's children come from its tree node's ChildNodes, and booked means
            // BookedTime above zero for every task type, milestones included. The cast requires
            // the item to be a SortedTreeNode<Guid, ProjectTaskListItem>, otherwise it throws
            // InvalidCastException.
            return GetProjectTaskImage(projectTask.TaskType, ((SortedTreeNode<Guid, ProjectTaskListItem>)projectTask).ChildNodes.Count > 0, projectTask.Active != 0, projectTask.BookedTime > 0);
        }

        /// <summary>
        /// returns the correct image for the given projecttask.
        /// </summary>
        /// <param name="taskType">
        /// the tasktype</param>
        /// <param name="hasChilds">
        /// determines whether the projecttask has childs</param>
        /// <param name="isActive">
        /// determines whether the projecttask is active</param>
        /// <param name="isBooked">
        /// determines whether the projecttask is booked</param>
        /// <returns>
        /// the correct image</returns>
        public static Bitmap GetProjectTaskImage(ProjectTaskType taskType, bool hasChilds, bool isActive, bool isBooked)
        {
            int imageKey;

            // Extern, Milestone and Accompanying each get their own block; every other type,
            // internal tasks included, falls to the default block at 0.
            switch (taskType)
            {
                default:
                    imageKey = ImageOffsetInternal;
                    break;
                case ProjectTaskType.Extern:
                    imageKey = ImageOffsetExternal;
                    break;
                case ProjectTaskType.Milestone:
                    imageKey = ImageOffsetMilestone;
                    break;
                case ProjectTaskType.Accompanying:
                    imageKey = ImageOffsetAccompanying;
                    break;
            }

            // Example: an external task that is inactive, booked and has no children gives 8 + 1 +
            // 2 = 11, ProjectTaskExternBookedDisabled16; an active internal task with children and
            // no bookings gives 0 + 4 = 4, ProjectTaskSummary16.
            if (!isActive)
            {
                ++imageKey;
            }

            if (isBooked)
            {
                imageKey += 2;
            }

            if (hasChilds)
            {
                imageKey += 4;
            }

            // The key always lies between 0 and 31, so the lookup stays inside the filled slots.
            return ProjectTaskImages[imageKey];
        }
        /// <summary>
        /// returns the correct image name for the given projecttask.
        /// </summary>
        /// <param name="projectTask">
        /// the projecttask</param>
        /// <returns>
        /// the correct image</returns>
        public static string GetProjectTaskImageName(ProjectTaskData projectTask)
        {
            // Uses the same booked rule as the ProjectTask overload, but children come from
            // ChildCount and only a positive Active counts as active, so a negative value yields
            // the disabled name.
            var booked = projectTask.TaskType == ProjectTaskType.Milestone ? projectTask.MilestoneMailSent : projectTask.BookedCount > 0;

            return GetProjectTaskImageName(projectTask.TaskType, projectTask.ChildCount > 0, projectTask.Active > 0, booked);
        }

        /// <summary>
        /// returns the correct image name for the given projecttask.
        /// </summary>
        /// <param name="projectTask">
        /// the projecttask</param>
        /// <returns>
        /// the correct image</returns>
        public static string GetProjectTaskImageName(ProjectTaskListItem projectTask)
        {
            // Mirrors the list-item image overload, so a list item yields the name of the same
            // icon that GetProjectTaskImage returns for it.
            return GetProjectTaskImageName(projectTask.TaskType, ((SortedTreeNode<Guid, ProjectTaskListItem>)projectTask).ChildNodes.Count > 0, projectTask.Active != 0, projectTask.BookedTime > 0);
        }

        /// <summary>
        /// returns the correct image name for the given projecttask.
        /// </summary>
        /// <param name="taskType">
        /// the tasktype</param>
        /// <param name="hasChilds">
        /// determines whether the projecttask has childs</param>
        /// <param name="isActive">
        /// determines whether the projecttask is active</param>
        /// <param name="isBooked">
        /// determines whether the projecttask is booked</param>
        /// <returns>
        /// the correct image</returns>
        public static string GetProjectTaskImageName(ProjectTaskType taskType, bool hasChilds, bool isActive, bool isBooked)
        {
            int imageKey;

            // Repeats the index arithmetic of GetProjectTaskImage step by step. Any change to the
            // offsets or flag weights has to be made in both methods, or names and images drift
            // apart.
            switch (taskType)
            {
                default:
                    imageKey = ImageOffsetInternal;
                    break;
                case ProjectTaskType.Extern:
                    imageKey = ImageOffsetExternal;
                    break;
                case ProjectTaskType.Milestone:
                    imageKey = ImageOffsetMilestone;
                    break;
                case ProjectTaskType.Accompanying:
                    imageKey = ImageOffsetAccompanying;
                    break;
            }

            if (!isActive)
            {
                ++imageKey;
            }

            if (isBooked)
            {
                imageKey += 2;
            }

            if (hasChilds)
            {
                imageKey += 4;
            }

            // The names keep their mixed case; ResourceHelper.GetImage lowercases its argument
            // before looking it up.
            return ProjectTaskImageNames[imageKey];
        }
    }
}
