/*
 * Says who holds a project lock and gives the lock's GUID, both optional, with copy, compare,
 * update and binary round-trip support. Serialize and Deserialize write and read a flag and then
 * the value for each field. Standard .NET serialization is routed to the BinarySerializable
 * helpers.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.Messaging
{
    [Serializable]
    public class ProjectLockResult : ICloneable, IEquatable<ProjectLockResult>,
        IUpdatable<ProjectLockResult>, ISerializable, IBinarySerializable
    {
        public Guid? LockGuid { get; set; }
        public int? UserId { get; set; }

        public ProjectLockResult()
        { }

        public ProjectLockResult(int? userId, Guid? lockGuid)
        {
            UserId = userId;
            LockGuid = lockGuid;
        }

        public ProjectLockResult(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public object Clone()
        {
            return new ProjectLockResult
            {
                UserId = UserId,
                LockGuid = LockGuid
            };
        }

        public bool Equals(ProjectLockResult other)
        {
            // Nullable comparison treats two nulls as equal, so two results with no user and no
            // GUID compare equal; a null other is never equal.
            return other != null && other.UserId == UserId && other.LockGuid == LockGuid;
        }

        /// <summary>
        /// Copies both values from item; a null item throws.
        /// </summary>
        public void Update(ProjectLockResult item)
        {
            UserId = item.UserId;
            LockGuid = item.LockGuid;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            // Field order and flags must mirror Serialize: UserId, then LockGuid, each a bool
            // followed by the value only when the bool is true. For example, a null user with a
            // set GUID takes 1 + 1 + 16 = 18 bytes.
            bool hasValue = reader.ReadBoolean();
            UserId = hasValue ? (int?)reader.ReadInt32() : null;
            hasValue = reader.ReadBoolean();
            LockGuid = hasValue ? (Guid?)new Guid(reader.ReadBytes(16)) : null;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(UserId.HasValue);
            if (UserId.HasValue)
                writer.Write((int)UserId);
            writer.Write(LockGuid.HasValue);
            if (LockGuid.HasValue)
                writer.Write(((Guid)LockGuid).ToByteArray());
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
    }
}
