/*
 * Pairs an employee with a project and supports copy, equality, update and binary round-trips.
 * Serialize writes EmployeeId then ProjectId as two 32-bit integers, eight bytes per item, and
 * Deserialize must read them in that order. Standard .NET serialization is routed to the
 * BinarySerializable helpers.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Messaging
{
    [Serializable]
    public class TaskEmployeeAssignmentListData : ICloneable, IEquatable<TaskEmployeeAssignmentListData>,
        IUpdatable<TaskEmployeeAssignmentListData>, ISerializable, IBinarySerializable
    {
        public int EmployeeId { get; set; }
        public int ProjectId { get; set; }

        public TaskEmployeeAssignmentListData()
        {
        }

        public TaskEmployeeAssignmentListData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public object Clone()
        {
            return new TaskEmployeeAssignmentListData {EmployeeId = EmployeeId, ProjectId = ProjectId};
        }

        /// <summary>
        /// Equal only when both ids match; a null other is never equal.
        /// </summary>
        public bool Equals(TaskEmployeeAssignmentListData other)
        {
            return other != null && other.EmployeeId == EmployeeId && other.ProjectId == ProjectId;
        }

        /// <summary>
        /// Copies both ids from item; a null item throws.
        /// </summary>
        public void Update(TaskEmployeeAssignmentListData item)
        {
            EmployeeId = item.EmployeeId;
            ProjectId = item.ProjectId;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            EmployeeId = reader.ReadInt32();
            ProjectId = reader.ReadInt32();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(EmployeeId);
            writer.Write(ProjectId);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
    }
}
