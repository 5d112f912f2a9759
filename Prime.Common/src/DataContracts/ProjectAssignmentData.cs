/*
 * Bundles locks, projects, employee assignments, activity-type assignments and tasks as five
 * binary-serializable lists for transfer. Serialize and Deserialize write and read the lists in
 * one fixed order, and the two must stay in step because the stream carries no names. The
 * ISerializable constructor and GetObjectData pass this object to BinarySerializable instead of
 * handling the fields themselves.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.DataContracts
{
    [Serializable]
    public class ProjectAssignmentData : ISerializable, IBinarySerializable
    {
        public BinarySerializableList<ProjectRefEmployeeData> EmployeeAssignments { get; set; }
        public BinarySerializableList<ProjectEmployeeActivityTypeData> ActivityTypeAssigments { get; set; }
        public BinarySerializableList<TaskEmployeeAssignmentListData> Tasks { get; set; }
        public BinarySerializableList<ProjectData> Projects { get; set; }
        public BinarySerializableList<EmployeLockListItem> Locks { get; set; }

        public ProjectAssignmentData()
        {
            // Every list starts empty, so callers and Serialize can use each one without a null
            // check.
            this.Locks = new BinarySerializableList<EmployeLockListItem>();
            this.Projects = new BinarySerializableList<ProjectData>();
            this.EmployeeAssignments = new BinarySerializableList<ProjectRefEmployeeData>();
            this.ActivityTypeAssigments = new BinarySerializableList<ProjectEmployeeActivityTypeData>();
            this.Tasks = new BinarySerializableList<TaskEmployeeAssignmentListData>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the lists exist before
        /// BinarySerializable.CreateObject receives this instance.
        /// </summary>
        public ProjectAssignmentData(SerializationInfo info, StreamingContext context) : this()
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #region IBinarySerializable Members

        public virtual void Deserialize(BinaryReader reader)
        {
            // Fresh lists replace the current ones, so earlier contents are dropped before
            // reading.
            this.Locks = new BinarySerializableList<EmployeLockListItem>();
            this.Projects = new BinarySerializableList<ProjectData>();
            this.EmployeeAssignments = new BinarySerializableList<ProjectRefEmployeeData>();
            this.ActivityTypeAssigments = new BinarySerializableList<ProjectEmployeeActivityTypeData>();
            this.Tasks = new BinarySerializableList<TaskEmployeeAssignmentListData>();

            // The order must match Serialize (Locks, Projects, EmployeeAssignments,
            // ActivityTypeAssigments, Tasks); reading in any other order would hand one list
            // another list's bytes.
            this.Locks.Deserialize(reader);
            this.Projects.Deserialize(reader);
            this.EmployeeAssignments.Deserialize(reader);
            this.ActivityTypeAssigments.Deserialize(reader);
            this.Tasks.Deserialize(reader);
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // A null list is replaced by an empty one, so all five lists are written and
            // Deserialize finds all five in sequence.
            if (this.Locks == null) this.Locks = new BinarySerializableList<EmployeLockListItem>();
            if (this.Projects == null) this.Projects = new BinarySerializableList<ProjectData>();
            if (this.EmployeeAssignments == null) this.EmployeeAssignments = new BinarySerializableList<ProjectRefEmployeeData>();
            if (this.ActivityTypeAssigments == null) this.ActivityTypeAssigments = new BinarySerializableList<ProjectEmployeeActivityTypeData>();
            if (this.Tasks == null) this.Tasks = new BinarySerializableList<TaskEmployeeAssignmentListData>();

            this.Locks.Serialize(writer);
            this.Projects.Serialize(writer);
            this.EmployeeAssignments.Serialize(writer);
            this.ActivityTypeAssigments.Serialize(writer);
            this.Tasks.Serialize(writer);
        }

        #endregion

        #region implements ISerializable

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion

    }
}
