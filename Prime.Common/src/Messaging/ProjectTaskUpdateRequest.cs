/*
 * Request that carries one project's task changes as batches: tasks, task links, and the employee
 * and activity-type references of tasks. It also holds the lock GUID, acting user, project data,
 * nested assignment changes and a budget update message.
 */
using System;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Messaging
{
    [Serializable]
    public class ProjectTaskUpdateRequest
    {
        /// <summary>
        /// All five batch properties start empty. Project, ProjectAssignments, NewProjectPriceList
        /// and BudgetUpdateMessage stay null until set.
        /// </summary>
        public ProjectTaskUpdateRequest()
        {
            ProjectTasks = new BatchUpdateRequestBinarySerializable<ProjectTaskData>();
            TaskRefEmployees = new BatchUpdateRequestBinarySerializable<TaskRefEmployeeData>();
            TaskRefActivityTypes = new BatchUpdateRequestBinarySerializable<TaskRefActivityTypeData>();
            TaskActivityTypeRefEmployees = new BatchUpdateRequestBinarySerializable<TaskActivityTypeRefEmployeeData>();
            ProjectTaskLinks = new BatchUpdateRequestBinarySerializable<ProjectTaskLinkData>();
        }

        /// <summary>
        /// Unlike NewProjectPriceList this is non-nullable, so it always holds some value.
        /// </summary>
        public Guid LockGuid { get; set; }
        public Guid? NewProjectPriceList { get; set; }
        public ProjectData Project { get; set; }
        public ProjectAssignmentsUpdateRequest ProjectAssignments { get; set; }
        public int ProjectId { get; set; }

        public BatchUpdateRequestBinarySerializable<ProjectTaskLinkData> ProjectTaskLinks { get; set; }

        public BatchUpdateRequestBinarySerializable<ProjectTaskData> ProjectTasks { get; set; }

        public BatchUpdateRequestBinarySerializable<TaskActivityTypeRefEmployeeData> TaskActivityTypeRefEmployees { get; set; }

        public BatchUpdateRequestBinarySerializable<TaskRefActivityTypeData> TaskRefActivityTypes { get; set; }

        public BatchUpdateRequestBinarySerializable<TaskRefEmployeeData> TaskRefEmployees { get; set; }

        public int UserId { get; set; }

        public BudgetUpdateMessage BudgetUpdateMessage { get; set; }
    }
}
