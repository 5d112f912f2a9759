/*
 * Holds one actual-amount row for a resource assignment in a financial period, keyed by its Guid.
 * Besides the Guid it carries a change-set Guid, several integer ids, two optional task ids, an
 * optional decimal Actual and an optional last-update time. Serialize and Deserialize share a
 * hand-ordered binary layout in which each of the four nullable members is a presence flag
 * followed by its value only when present. Clone, Equals and Update each walk all twelve
 * properties in declaration order, so a new property has to be added to all five methods. The
 * ISerializable constructor and GetObjectData hand off to BinarySerializable, and the setters
 * raise no change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;
using Prime.Messaging.Binary;
using Prime.CacheInterfaces;
using Prime.Common;

namespace Prime.DataObjects
{
    [Serializable]
    public class PrimaveraResourceAssignmentPeriodActualData : IPrimeData, ICloneable, IEquatable<PrimaveraResourceAssignmentPeriodActualData>, IUpdatable<PrimaveraResourceAssignmentPeriodActualData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "PrimaveraResourceAssignmentPeriodActual";
        public virtual string Text { get { return string.Empty; } }
        public bool ItemActive { get { return true; } }
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive) { return true; }
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.PrimaveraResourceAssignmentPeriodActual; } }
        /// <summary>
        /// The identity is the Guid, so Key is the prefix followed by the Guid in its default
        /// 36-character hyphenated form.
        /// </summary>
        public virtual object MyId { get { return Guid; } }
        public virtual string Key { get { return "PrimaveraResourceAssignmentPeriodActual_" + MyId; } }
        public virtual string Image { get { return "PrimaveraResourceAssignmentPeriodActual16"; } }

        /// <summary>
        /// Returns a new dictionary on each call with the single entry "New" mapped to
        /// "NewPrimaveraResourceAssignmentPeriodActual".
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>(0);

            commands.Add("New", "NewPrimaveraResourceAssignmentPeriodActual");
            return commands;
        }

        public System.Guid Guid { get; set; }
        public System.Guid ChangeSetGuid { get; set; }
        public int ActivityId { get; set; }
        public int? PrimeProjectTasksId { get; set; }
        public int ProjectId { get; set; }
        public int PrimeProjectId { get; set; }

        public int ResourceAssignmentId { get; set; }

        public int FinancialPeriodId { get; set; }

        public int WBSId { get; set; }

        public int? PrimeParentProjectTasksId { get; set; }

        /// <summary>
        /// A null Actual means no amount, which the binary layout and Equals both keep apart from
        /// an amount of zero.
        /// </summary>
        public decimal? Actual { get; set; }

        public DateTime? LastUpdate { get; set; }


        /// <summary>
        /// Constructs a new <see cref="PrimaveraResourceAssignmentPeriodActualData"/>.
        /// </summary>
        public PrimaveraResourceAssignmentPeriodActualData()
        {
        }

        /// <summary>
        /// Deserialization constructor for <see cref="PrimaveraResourceAssignmentPeriodActualData"/>.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        public PrimaveraResourceAssignmentPeriodActualData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }


        /// <summary>
        /// Copies the state of an object.
        /// </summary>
        /// <returns>A copy of the object.</returns>
        public virtual object Clone()
        {
            // Copies all twelve properties into a new instance. Every member is a value type or
            // nullable value type, so the copy is independent and starts with no PropertyChanged
            // subscribers.
            PrimaveraResourceAssignmentPeriodActualData res = new PrimaveraResourceAssignmentPeriodActualData();
            res.Guid = Guid;
            res.ChangeSetGuid = ChangeSetGuid;
            res.ActivityId = ActivityId;
            res.PrimeProjectTasksId = PrimeProjectTasksId;
            res.ProjectId = ProjectId;
            res.PrimeProjectId = PrimeProjectId;
            res.ResourceAssignmentId = ResourceAssignmentId;
            res.FinancialPeriodId = FinancialPeriodId;
            res.WBSId = WBSId;
            res.PrimeParentProjectTasksId = PrimeParentProjectTasksId;
            res.Actual = Actual;
            res.LastUpdate = LastUpdate;

            return res;
        }

        /// <summary>
        /// Compares data with a <see cref="PrimaveraResourceAssignmentPeriodActualData"/>-object.
        /// </summary>
        /// <param name="other">The other <see cref="PrimaveraResourceAssignmentPeriodActualData"/>-object.</param>
        /// <returns>if any field is different returns false elsewise true.</returns>
        public virtual bool Equals(PrimaveraResourceAssignmentPeriodActualData other)
        {
            // Returns false on null or at the first differing property. For the nullable members,
            // null equals only null. Actual uses decimal equality, so 5.0 equals 5.00, and
            // LastUpdate compares ticks while ignoring DateTimeKind.
            if (other == null)
            {
                return false;
            }
            if (this.Guid != other.Guid)
            {
                return false;
            }
            if (this.ChangeSetGuid != other.ChangeSetGuid)
            {
                return false;
            }
            if (this.ActivityId != other.ActivityId)
            {
                return false;
            }
            if (this.PrimeProjectTasksId != other.PrimeProjectTasksId)
            {
                return false;
            }
            if (this.ProjectId != other.ProjectId)
            {
                return false;
            }
            if (this.PrimeProjectId != other.PrimeProjectId)
            {
                return false;
            }
            if (this.ResourceAssignmentId != other.ResourceAssignmentId)
            {
                return false;
            }
            if (this.FinancialPeriodId != other.FinancialPeriodId)
            {
                return false;
            }
            if (this.WBSId != other.WBSId)
            {
                return false;
            }
            if (this.PrimeParentProjectTasksId != other.PrimeParentProjectTasksId)
            {
                return false;
            }
            if (this.Actual != other.Actual)
            {
                return false;
            }
            if (this.LastUpdate != other.LastUpdate)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites all twelve properties, Guid included, so this object adopts item's key. No
        /// PropertyChanged is raised, and a null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(PrimaveraResourceAssignmentPeriodActualData item)
        {
            this.Guid = item.Guid;
            this.ChangeSetGuid = item.ChangeSetGuid;
            this.ActivityId = item.ActivityId;
            this.PrimeProjectTasksId = item.PrimeProjectTasksId;
            this.ProjectId = item.ProjectId;
            this.PrimeProjectId = item.PrimeProjectId;
            this.ResourceAssignmentId = item.ResourceAssignmentId;
            this.FinancialPeriodId = item.FinancialPeriodId;
            this.WBSId = item.WBSId;
            this.PrimeParentProjectTasksId = item.PrimeParentProjectTasksId;
            this.Actual = item.Actual;
            this.LastUpdate = item.LastUpdate;
        }

        /// <summary>
        /// Reads each field in the exact order Serialize writes it. The flags are read before their
        /// values, so a missing flag or an extra one misaligns every later field.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Guid = new Guid(reader.ReadBytes(16));
            this.ChangeSetGuid = new Guid(reader.ReadBytes(16));
            this.ActivityId = reader.ReadInt32();
            // The flag byte decides whether a four-byte task id follows; when it is false, nothing
            // more is read for this field.
            var PrimeProjectTasksIdHasValue = reader.ReadBoolean();
            this.PrimeProjectTasksId = PrimeProjectTasksIdHasValue ? (int?)reader.ReadInt32() : null;
            this.ProjectId = reader.ReadInt32();
            this.PrimeProjectId = reader.ReadInt32();
            this.ResourceAssignmentId = reader.ReadInt32();
            this.FinancialPeriodId = reader.ReadInt32();
            this.WBSId = reader.ReadInt32();
            var PrimeParentProjectTasksIdHasValue = reader.ReadBoolean();
            this.PrimeParentProjectTasksId = PrimeParentProjectTasksIdHasValue ? (int?)reader.ReadInt32() : null;
            // A missing amount reads back as null, while 0 reads back as 0 with its flag set.
            var ActualHasValue = reader.ReadBoolean();
            this.Actual = ActualHasValue ? (decimal?)reader.ReadDecimal() : null;
            // When the flag is set, the Int64 holds a ToBinary value, so FromBinary restores both
            // the ticks and the DateTimeKind.
            var LastUpdatHasValue = reader.ReadBoolean();
            this.LastUpdate = LastUpdatHasValue ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The two Guids fill 32 bytes and ActivityId 4. Then come a flag, five Int32 ids (20
            // bytes) and three more flags. With all four nullable members null that is 60 bytes;
            // with all present, 4 + 4 + 16 + 8 more bytes make 92.
            writer.Write(this.Guid.ToByteArray());
            writer.Write(this.ChangeSetGuid.ToByteArray());
            writer.Write(this.ActivityId);
            writer.Write(this.PrimeProjectTasksId.HasValue);
            if(this.PrimeProjectTasksId.HasValue) { writer.Write(this.PrimeProjectTasksId.Value); }
            writer.Write(this.ProjectId);
            writer.Write(this.PrimeProjectId);
            writer.Write(this.ResourceAssignmentId);
            writer.Write(this.FinancialPeriodId);
            writer.Write(this.WBSId);
            writer.Write(this.PrimeParentProjectTasksId.HasValue);
            if(this.PrimeParentProjectTasksId.HasValue) { writer.Write(this.PrimeParentProjectTasksId.Value); }
            writer.Write(this.Actual.HasValue);
            // Write(decimal) emits 16 raw bytes including the scale, so 5.00 round-trips as 5.00
            // rather than 5.
            if(this.Actual.HasValue) {writer.Write(this.Actual.Value); }
            writer.Write(this.LastUpdate.HasValue);
            if(this.LastUpdate.HasValue) {writer.Write(this.LastUpdate.Value.ToBinary()); }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }
        /// <summary>
        /// An empty property name tells listeners that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
