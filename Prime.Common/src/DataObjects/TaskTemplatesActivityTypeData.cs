/*
 * Keeps one row tying a template Guid, a task Guid and an activity type Guid, together with a byte
 * Active flag and a decimal Effort. The three Guids form the composite key, while Equals, Clone
 * and Update also include Active and Effort. Serialize writes the fields in one fixed binary order
 * that Deserialize reads back, and the ISerializable constructor and GetObjectData delegate to
 * BinarySerializable. Property setters raise no events, so notification happens only through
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
    /// Contains properties of TaskTemplatesActivityType data object.
    /// </summary>
    [Serializable]
    public class TaskTemplatesActivityTypeData : ICloneable, IEquatable<TaskTemplatesActivityTypeData>, IUpdatable<TaskTemplatesActivityTypeData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constants

        public const string BaseKey = "TaskTemplatesActivityType";

        #endregion

        #region Properties

        /// <summary>
        /// Returns the selection type of a PrimeObject.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.TaskTemplatesActivityType; }
        }

        /// <summary>
        /// Returns the primary key of a PrimeObject.
        /// </summary>
        public virtual object MyId
        {
            // Joins the three Guids with semicolons, TemplateGuid first, giving 3 × 36 characters
            // plus 2 separators, 110 in all. Active and Effort do not take part.
            get { return TemplateGuid.ToString() + ";" + TaskGuid.ToString() + ";" + ActivityTypeGuid.ToString(); }
        }

        /// <summary>
        /// Returns the key of a PrimeObject.
        /// </summary>
        public virtual string Key
        {
            // The prefix is a literal rather than BaseKey followed by an underscore.
            get { return ("TaskTemplatesActivityType_" + MyId); }
        }

        /// <summary>
        /// Returns the image key of this PrimeObject's type.
        /// </summary>
        public virtual string Image
        {
            get { return "TaskTemplatesActivityType16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so callers may change it freely.
            var traits = new Dictionary<string, string>();
            traits.Add("New", "NewTaskTemplatesActivityType");
            return traits;
        }

        #endregion

        #region Definitions

        public Guid TemplateGuid { get; set; }

        public Guid TaskGuid { get; set; }

        public Guid ActivityTypeGuid { get; set; }

        public byte Active { get; set; }

        public decimal Effort { get; set; }

        #endregion

        #region Constructors

        public TaskTemplatesActivityTypeData() { }

        /// <summary>
        /// The runtime uses this constructor when deserializing through ISerializable, and
        /// BinarySerializable.CreateObject fills the fields.
        /// </summary>
        public TaskTemplatesActivityTypeData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The copy has no PropertyChanged subscribers, because the event is not carried over.
        /// </summary>
        public virtual object Clone()
        {
            var item = new TaskTemplatesActivityTypeData();
            item.TemplateGuid = this.TemplateGuid;
            item.TaskGuid = this.TaskGuid;
            item.ActivityTypeGuid = this.ActivityTypeGuid;
            item.Active = this.Active;
            item.Effort = this.Effort;
            return item;
        }

        /// <summary>
        /// Returns false at the first difference or on null. Two rows with the same Key but a
        /// different Active or Effort are unequal.
        /// </summary>
        public virtual bool Equals(TaskTemplatesActivityTypeData other)
        {
            if (other == null)
                return false;
            if (TemplateGuid != other.TemplateGuid)
                return false;
            if (TaskGuid != other.TaskGuid)
                return false;
            if (ActivityTypeGuid != other.ActivityTypeGuid)
                return false;
            if (Active != other.Active)
                return false;
            // Decimal inequality compares numeric value, so 1.0m and 1.00m count as equal even
            // though their scale differs.
            if (Effort != other.Effort)
                return false;
            return true;
        }

        /// <summary>
        /// Copies all five values in place without raising PropertyChanged. A null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(TaskTemplatesActivityTypeData item)
        {
            TemplateGuid = item.TemplateGuid;
            TaskGuid = item.TaskGuid;
            ActivityTypeGuid = item.ActivityTypeGuid;
            Active = item.Active;
            Effort = item.Effort;
        }

        /// <summary>
        /// Reads 16 × 3 + 1 + 16 = 65 bytes in the order Serialize writes them. A truncated stream
        /// raises ArgumentException from the Guid constructor or EndOfStreamException from the
        /// other reads.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            TemplateGuid = new Guid(reader.ReadBytes(16));
            TaskGuid = new Guid(reader.ReadBytes(16));
            ActivityTypeGuid = new Guid(reader.ReadBytes(16));
            Active = reader.ReadByte();
            // ReadDecimal restores the full 16-byte value, including its scale, so 1.50m returns
            // as 1.50m and not as 1.5m.
            Effort = reader.ReadDecimal();
        }

        /// <summary>
        /// The layout has no field tags, so any change here must be mirrored in Deserialize.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(TemplateGuid.ToByteArray());
            writer.Write(TaskGuid.ToByteArray());
            writer.Write(ActivityTypeGuid.ToByteArray());
            // Active is written as a single byte because the property is a byte.
            writer.Write(Active);
            writer.Write(Effort);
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
            // The handler is invoked only when subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Forwards to the public raiser, so an override of either method takes effect.
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // Passing an empty name tells listeners that all properties may have changed.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
