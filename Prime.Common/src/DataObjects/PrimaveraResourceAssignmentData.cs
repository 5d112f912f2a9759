/*
 * Holds one resource assignment row keyed by its Guid, with a change-set Guid, integer ids for the
 * activity, project and resource, three optional text codes, planned and actual decimal amounts,
 * an optional last-update time and a PrimeActive string. Serialize and Deserialize share a
 * hand-ordered binary layout in which optional members are preceded by a presence flag, and the
 * two methods must be edited together. Clone, Equals and Update each walk all thirteen properties
 * in declaration order, so an added property belongs in all five methods. The ISerializable
 * constructor and GetObjectData hand serialization to BinarySerializable, and the property setters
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
    public class PrimaveraResourceAssignmentData : IPrimeData, ICloneable, IEquatable<PrimaveraResourceAssignmentData>, IUpdatable<PrimaveraResourceAssignmentData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "PrimaveraResourceAssignment";
        public virtual string Text { get { return string.Empty; } }
        public bool ItemActive { get { return true; } }
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive) { return true; }
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.PrimaveraResourceAssignment; } }
        /// <summary>
        /// The identity is the Guid, not the integer Id, so two records with the same Id but
        /// different Guids get different keys.
        /// </summary>
        public virtual object MyId { get { return Guid; } }
        /// <summary>
        /// The Guid is appended in its default hyphenated form, so the key is the prefix followed
        /// by 36 characters.
        /// </summary>
        public virtual string Key { get { return "PrimaveraResourceAssignment_" + MyId; } }
        public virtual string Image { get { return "PrimaveraResourceAssignment16"; } }

        /// <summary>
        /// Returns a new dictionary on each call with the single entry "New" mapped to
        /// "NewPrimaveraResourceAssignment".
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>(0);

            commands.Add("New", "NewPrimaveraResourceAssignment");
            return commands;
        }

        public System.Guid Guid { get; set; }
        public System.Guid ChangeSetGuid { get; set; }
        public int Id { get; set; }
        public int ActivityId { get; set; }
        public int ProjectId { get; set; }
        public int ResourceId { get; set; }
        public string ResourceCode { get; set; }
        public string ResourceName { get; set; }
        public string EmployeeCode { get; set; }
        public decimal Planned { get; set; }
        public decimal Actual { get; set; }
        public DateTime? LastUpdate { get; set; }
        public string PrimeActive { get; set; }

        /// <summary>
        /// Constructs a new <see cref="PrimaveraResourceAssignmentData"/>.
        /// </summary>
        public PrimaveraResourceAssignmentData()
        {
        }

        /// <summary>
        /// Deserialization constructor for <see cref="PrimaveraResourceAssignmentData"/>.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        public PrimaveraResourceAssignmentData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }


        /// <summary>
        /// Copies the state of an object.
        /// </summary>
        /// <returns>A copy of the object.</returns>
        public virtual object Clone()
        {
            // Copies all thirteen properties into a new instance that has no PropertyChanged
            // subscribers. The string members are shared references, which is harmless because
            // strings are immutable.
            PrimaveraResourceAssignmentData res = new PrimaveraResourceAssignmentData();
            res.Guid = Guid;
            res.ChangeSetGuid = ChangeSetGuid;
            res.Id = Id;
            res.ActivityId = ActivityId;
            res.ProjectId = ProjectId;
            res.ResourceId = ResourceId;
            res.ResourceCode = ResourceCode;
            res.ResourceName = ResourceName;
            res.EmployeeCode = EmployeeCode;
            res.Planned = Planned;
            res.Actual = Actual;
            res.LastUpdate = LastUpdate;
            res.PrimeActive = PrimeActive;

            return res;
        }

        /// <summary>
        /// Compares data with a <see cref="PrimaveraResourceAssignmentData"/>-object.
        /// </summary>
        /// <param name="other">The other <see cref="PrimaveraResourceAssignmentData"/>-object.</param>
        /// <returns>if any field is different returns false elsewise true.</returns>
        public virtual bool Equals(PrimaveraResourceAssignmentData other)
        {
            // Returns false on null or at the first differing property. Planned and Actual use
            // decimal equality, so 1.0 and 1.00 compare equal even though their serialized bits
            // differ. LastUpdate compares ticks and ignores DateTimeKind, and the string members
            // use ordinal equality, where null equals only null.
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
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.ActivityId != other.ActivityId)
            {
                return false;
            }
            if (this.ProjectId != other.ProjectId)
            {
                return false;
            }
            if (this.ResourceId != other.ResourceId)
            {
                return false;
            }
            if (this.ResourceCode != other.ResourceCode)
            {
                return false;
            }
            if (this.ResourceName != other.ResourceName)
            {
                return false;
            }
            if (this.EmployeeCode != other.EmployeeCode)
            {
                return false;
            }
            if (this.Planned != other.Planned)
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
            if (this.PrimeActive != other.PrimeActive)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies every property from item, Guid and Id included, so this object takes on item's
        /// identity and key. No PropertyChanged is raised, and a null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(PrimaveraResourceAssignmentData item)
        {
            this.Guid = item.Guid;
            this.ChangeSetGuid = item.ChangeSetGuid;
            this.Id = item.Id;
            this.ActivityId = item.ActivityId;
            this.ProjectId = item.ProjectId;
            this.ResourceId = item.ResourceId;
            this.ResourceCode = item.ResourceCode;
            this.ResourceName = item.ResourceName;
            this.EmployeeCode = item.EmployeeCode;
            this.Planned = item.Planned;
            this.Actual = item.Actual;
            this.LastUpdate = item.LastUpdate;
            this.PrimeActive = item.PrimeActive;
        }

        /// <summary>
        /// Reads fields in exactly the order Serialize writes them. A mismatch shifts every later
        /// read onto the wrong bytes.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Guid = new Guid(reader.ReadBytes(16));
            this.ChangeSetGuid = new Guid(reader.ReadBytes(16));
            this.Id = reader.ReadInt32();
            this.ActivityId = reader.ReadInt32();
            this.ProjectId = reader.ReadInt32();
            this.ResourceId = reader.ReadInt32();
            // Each of the three optional strings is a presence flag followed by the string only
            // when the flag is true. This lets null survive a round trip and stay distinct from an
            // empty string.
            var resourceCodeNotNull = reader.ReadBoolean();
            this.ResourceCode = !resourceCodeNotNull ? null : reader.ReadString();
            var ResourceNameNotNull = reader.ReadBoolean();
            this.ResourceName = !ResourceNameNotNull ? null : reader.ReadString();
            var EmployeeCodeNotNull = reader.ReadBoolean();
            this.EmployeeCode = !EmployeeCodeNotNull ? null : reader.ReadString();
            // ReadDecimal consumes the 16 raw bytes that Write(decimal) produced, so the scale is
            // kept and 1.00 reads back as 1.00.
            this.Planned = reader.ReadDecimal();
            this.Actual = reader.ReadDecimal();
            // LastUpdate uses the same flag scheme; when present, its ToBinary value restores both
            // the ticks and the DateTimeKind.
            var LastUpdatHasValue = reader.ReadBoolean();
            this.LastUpdate = LastUpdatHasValue ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            // PrimeActive has no flag, because a null is written as an empty string. Unlike the
            // three codes above, it therefore reads back as empty rather than null.
            this.PrimeActive = reader.ReadString() ?? string.Empty;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The two 16-byte Guids and four Int32 ids fill the first 48 bytes. Take all three
            // strings null, LastUpdate null and PrimeActive empty: three flag bytes, two 16-byte
            // decimals, one flag byte and one zero length byte follow, 86 bytes in all.
            writer.Write(this.Guid.ToByteArray());
            writer.Write(this.ChangeSetGuid.ToByteArray());
            writer.Write(this.Id);
            writer.Write(this.ActivityId);
            writer.Write(this.ProjectId);
            writer.Write(this.ResourceId);
            writer.Write(this.ResourceCode != null);
            if(this.ResourceCode != null) { writer.Write(this.ResourceCode); }
            writer.Write(this.ResourceName != null);
            if(this.ResourceName != null) { writer.Write(this.ResourceName); }
            writer.Write(this.EmployeeCode != null);
            if(this.EmployeeCode != null) { writer.Write(this.EmployeeCode); }
            writer.Write(this.Planned);
            writer.Write(this.Actual);
            writer.Write(this.LastUpdate.HasValue);
            if(this.LastUpdate.HasValue) {writer.Write(this.LastUpdate.Value.ToBinary()); }
            // Writing the empty string in place of null keeps a length prefix on the wire in every
            // case, which Deserialize relies on.
            writer.Write(this.PrimeActive ?? string.Empty);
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
        /// Raises PropertyChanged with an empty name, which listeners treat as a change to all
        /// properties.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
