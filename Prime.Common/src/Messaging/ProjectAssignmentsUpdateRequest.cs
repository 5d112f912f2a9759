/*
 * Request that bundles batch changes to a project's employee assignments and activity-type
 * assignments with the acting user and per-project lock GUIDs.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.Messaging
{
    [Serializable]
    public class ProjectAssignmentsUpdateRequest
    {
        /// <summary>
        /// Both batch properties start as empty batches; LockGuid is not set here and stays null
        /// until assigned.
        /// </summary>
        public ProjectAssignmentsUpdateRequest()
        {
            Employees = new BatchUpdateRequestBinarySerializable<DataObjects.ProjectRefEmployeeData>();
            ActivityTypeAssignments = new BatchUpdateRequestBinarySerializable<DataObjects.ProjectEmployeeActivityTypeData>();
        }

        public int UserId { get; set; }

        /// <summary>
        /// Key: ProjectId, Value: LockGuid
        /// </summary>
        public List<TupleIntGuid> LockGuid { get; set; }

        public BatchUpdateRequestBinarySerializable<DataObjects.ProjectRefEmployeeData> Employees { get; set; }
        public BatchUpdateRequestBinarySerializable<DataObjects.ProjectEmployeeActivityTypeData> ActivityTypeAssignments { get; set; }
    }
}
