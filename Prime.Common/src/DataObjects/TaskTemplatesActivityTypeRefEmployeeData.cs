/*
 * Holds one row linking a template Guid, a task Guid, an integer EmployeeId and an activity type
 * Guid, together with a byte Active flag. The first four fields form the composite key, while
 * Equals, Clone and Update also include Active. Serialize and Deserialize exchange the five fields
 * in one fixed binary order, and the ISerializable constructor and GetObjectData delegate to
 * BinarySerializable. Setters raise nothing; PropertyChanged comes only from
 * RaisePropertyChangedEvent or RaiseChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    /// <summary>
    /// Contains properties of TaskTemplatesActivityTypeRefEmployee data object.
    /// </summary>
    [Serializable]
    public class TaskTemplatesActivityTypeRefEmployeeData : ICloneable, IEquatable<TaskTemplatesActivityTypeRefEmployeeData>, IUpdatable<TaskTemplatesActivityTypeRefEmployeeData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constants

        public const string BaseKey = "TaskTemplatesActivityTypeRefEmployee";

        #endregion

        #region Properties

        /// <summary>
        /// Returns the selection type of a PrimeObject.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.TaskTemplatesActivityTypeRefEmployee; }
        }

        /// <summary>
        /// Returns the primary key of a PrimeObject.
        /// </summary>
        public virtual object MyId
        {
            // Joins TemplateGuid, TaskGuid, EmployeeId and ActivityTypeGuid with semicolons in
            // that order. With EmployeeId 42, the result is two Guids, then "42", then the third
            // Guid, separated by three semicolons. Active is left out, so rows that differ only in
            // Active share a Key.
            get { return TemplateGuid.ToString() + ";" + TaskGuid.ToString() + ";" + EmployeeId.ToString() + ";" + ActivityTypeGuid.ToString(); }
        }

        /// <summary>
        /// Returns the key of a PrimeObject.
        /// </summary>
        public virtual string Key
        {
            // The prefix is a literal and does not read BaseKey.
            get { return ("TaskTemplatesActivityTypeRefEmployee_" + MyId); }
        }

        /// <summary>
        /// Returns the image key of this PrimeObject's type.
        /// </summary>
        public virtual string Image
        {
            get { return "TaskTemplatesActivityTypeRefEmployee16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so one caller's changes do not reach
            // another.
            var traits = new Dictionary<string, string>();
            traits.Add("New", "NewTaskTemplatesActivityTypeRefEmployee");
            return traits;
        }

        #endregion

        #region Definitions

        public Guid TemplateGuid { get; set; }

        public Guid TaskGuid { get; set; }

        public int EmployeeId { get; set; }

        public Guid ActivityTypeGuid { get; set; }

        public byte Active { get; set; }

        #endregion

        #region Constructors

        public TaskTemplatesActivityTypeRefEmployeeData() { }

        /// <summary>
        /// Called by the runtime for ISerializable deserialization, with the fields filled by
        /// BinarySerializable.CreateObject.
        /// </summary>
        public TaskTemplatesActivityTypeRefEmployeeData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The clone carries no PropertyChanged subscribers, because the event is not copied.
        /// </summary>
        public virtual object Clone()
        {
            var item = new TaskTemplatesActivityTypeRefEmployeeData();
            item.TemplateGuid = this.TemplateGuid;
            item.TaskGuid = this.TaskGuid;
            item.EmployeeId = this.EmployeeId;
            item.ActivityTypeGuid = this.ActivityTypeGuid;
            item.Active = this.Active;
            return item;
        }

        /// <summary>
        /// Stops at the first differing field and returns false for null. Because Active is
        /// compared, two rows with the same Key can still be unequal.
        /// </summary>
        public virtual bool Equals(TaskTemplatesActivityTypeRefEmployeeData other)
        {
            if (other == null)
                return false;
            if (TemplateGuid != other.TemplateGuid)
                return false;
            if (TaskGuid != other.TaskGuid)
                return false;
            if (EmployeeId != other.EmployeeId)
                return false;
            if (ActivityTypeGuid != other.ActivityTypeGuid)
                return false;
            if (Active != other.Active)
                return false;
            return true;
        }

        /// <summary>
        /// Overwrites all five values without notification, so call RaiseChanges afterwards if
        /// listeners depend on it. A null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(TaskTemplatesActivityTypeRefEmployeeData item)
        {
            TemplateGuid = item.TemplateGuid;
            TaskGuid = item.TaskGuid;
            EmployeeId = item.EmployeeId;
            ActivityTypeGuid = item.ActivityTypeGuid;
            Active = item.Active;
        }

        /// <summary>
        /// Reads 16 + 16 + 4 + 16 + 1 = 53 bytes. The 4-byte EmployeeId sits between the second and
        /// third Guids, so this order must match Serialize exactly or the later Guid bytes would be
        /// misread.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            TemplateGuid = new Guid(reader.ReadBytes(16));
            TaskGuid = new Guid(reader.ReadBytes(16));
            EmployeeId = reader.ReadInt32();
            ActivityTypeGuid = new Guid(reader.ReadBytes(16));
            // Active takes one byte on the wire because the property is a byte.
            Active = reader.ReadByte();
        }

        /// <summary>
        /// The stream has no tags or lengths, so any change to this order or to a field type must
        /// be repeated in Deserialize.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(TemplateGuid.ToByteArray());
            writer.Write(TaskGuid.ToByteArray());
            writer.Write(EmployeeId);
            writer.Write(ActivityTypeGuid.ToByteArray());
            writer.Write(Active);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #region Change Events

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // The handler is called only when at least one subscriber exists.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Forwards to the public raiser, so an override of either method applies.
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // An empty property name signals that every property should be re-read.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
