/*
 * Holds a project record: two Guids, several integer ids, two optional integer ids, code and name
 * text, five optional timestamps, a status with its description, and three project-code status
 * fields. IPrimeData exposes it with Name as display text, a Guid-based key, a fixed icon and a
 * single New command. Clone, Equals and Update each cover all eighteen properties, so adding a
 * property means touching all three plus both binary methods. Serialize and Deserialize share one
 * byte layout with a presence flag before every nullable or reference-typed field. Runtime
 * serialization is routed through BinarySerializable, and PropertyChanged is raised only on
 * explicit calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Prime.CacheInterfaces;
using Prime.Common;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;


namespace Prime.DataObjects
{

    [Serializable]
    public class PrimaveraProjectData : IPrimeData, ICloneable, IEquatable<PrimaveraProjectData>, IUpdatable<PrimaveraProjectData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {

        // [Prime] This coding was auto generated, changes may be lost

        #region Properties

        public Guid Guid { get; set; }
        /// <summary>
        /// Stored, cloned, compared and serialized like any other Guid field. Nothing in this class
        /// resolves it.
        /// </summary>
        public Guid ChangeSetGuid { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// The two nullable ints each serialize as a flag byte plus four bytes when set, or just
        /// the flag when null.
        /// </summary>
        public int? PrimeProjectId { get; set; }
        public int WBSId { get; set; }
        public int? PrimeParentProjectTasksId { get; set; }
        /// <summary>
        /// Reference-typed string fields may be null. Serialization keeps null and empty apart:
        /// null is a false flag alone, while empty is a true flag followed by a zero length byte.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Five nullable timestamps. Each one is independently optional and costs 1 byte when null
        /// or 9 bytes when set.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? Finish { get; set; }
        public DateTime? ProposalInquiryReceived { get; set; }
        public DateTime? ProposalIssued { get; set; }
        public DateTime? LastUpdate { get; set; }
        public int Status { get; set; }
        public string StatusDescription { get; set; }
        public string ProjectCodeStatusDescription { get; set; }
        /// <summary>
        /// The Id here is text, while ProjectCodeStatusDatabaseId below is an int. The two are
        /// stored separately and never converted into each other.
        /// </summary>
        public string ProjectCodeStatusId { get; set; }
        public int ProjectCodeStatusDatabaseId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PrimaveraProjectData class.
        /// </summary>
        public PrimaveraProjectData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PrimaveraProjectData class from serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public PrimaveraProjectData(SerializationInfo info, StreamingContext context)
        {
            // Counterpart of GetObjectData, and both rely on BinarySerializable.
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion


        #region IPrimeData Members
        public virtual string Text
        {
            get
            {
                // Returns Name as-is, so Text is null whenever Name is null.
                return this.Name;
            }
        }

        public bool ItemActive
        {
            get
            {
                return true;
            }
        }

        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            return true;
        }

        public PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.PrimaveraProject;
            }
        }

        public virtual object MyId
        {
            get
            {
                // Identity is the Guid only. Id, WBSId and PrimeProjectId play no part in MyId or
                // Key.
                return Guid;
            }
        }

        public virtual string Key
        {
            get
            {
                // Produces the prefix, an underscore and the Guid's 36-character hyphenated text.
                return "PrimaveraProject_" + MyId;
            }
        }

        public virtual string Image
        {
            get
            {
                return "PrimaveraProject16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A fresh dictionary is built on each call, so callers can modify the result without
            // side effects.
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewPrimaveraProject");
            return commands;
        }

        public const string BaseKey = "PrimaveraProject";

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new PrimaveraProjectData that is a copy of this instance.
        /// </summary>
        public virtual object Clone()
        {
            // Member-wise copy. Strings are immutable, so sharing their references leaves the two
            // objects independent, and the copy has no PropertyChanged subscribers.
            PrimaveraProjectData retVal = new PrimaveraProjectData();
            retVal.Guid = this.Guid;
            retVal.ChangeSetGuid = this.ChangeSetGuid;
            retVal.Id = this.Id;
            retVal.PrimeProjectId = this.PrimeProjectId;
            retVal.WBSId = this.WBSId;
            retVal.PrimeParentProjectTasksId = this.PrimeParentProjectTasksId;
            retVal.Code = this.Code;
            retVal.Name = this.Name;
            retVal.Start = this.Start;
            retVal.Finish = this.Finish;
            retVal.ProposalInquiryReceived = this.ProposalInquiryReceived;
            retVal.ProposalIssued = this.ProposalIssued;
            retVal.LastUpdate = this.LastUpdate;
            retVal.Status = this.Status;
            retVal.StatusDescription = this.StatusDescription;
            retVal.ProjectCodeStatusDescription = this.ProjectCodeStatusDescription;
            retVal.ProjectCodeStatusId = this.ProjectCodeStatusId;
            retVal.ProjectCodeStatusDatabaseId = this.ProjectCodeStatusDatabaseId;
            return retVal;
        }

        #endregion

        #region IEquatable<PrimaveraProjectData> Members

        /// <summary>
        /// Determines whether another PrimaveraProjectData is equal to this instance.
        /// </summary>
        public virtual bool Equals(PrimaveraProjectData other)
        {
            // Eighteen field checks in declaration order, returning false at the first difference.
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
            if (this.PrimeProjectId != other.PrimeProjectId)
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
            // String inequality is ordinal and case-sensitive, so "ab" and "AB" differ, and null
            // differs from "".
            if (this.Code != other.Code)
            {
                return false;
            }
            if (this.Name != other.Name)
            {
                return false;
            }
            // Lifted DateTime? comparison: null equals null, and set values compare by ticks
            // without regard to Kind.
            if (this.Start != other.Start)
            {
                return false;
            }
            if (this.Finish != other.Finish)
            {
                return false;
            }
            if (this.ProposalInquiryReceived != other.ProposalInquiryReceived)
            {
                return false;
            }
            if (this.ProposalIssued != other.ProposalIssued)
            {
                return false;
            }
            if (this.LastUpdate != other.LastUpdate)
            {
                return false;
            }
            if (this.Status != other.Status)
            {
                return false;
            }
            if (this.StatusDescription != other.StatusDescription)
            {
                return false;
            }
            if (this.ProjectCodeStatusDescription != other.ProjectCodeStatusDescription)
            {
                return false;
            }
            if (this.ProjectCodeStatusId != other.ProjectCodeStatusId)
            {
                return false;
            }
            if (this.ProjectCodeStatusDatabaseId != other.ProjectCodeStatusDatabaseId)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IUpdatable<PrimaveraProjectData> Members
        /// <summary>
        /// Updates this PrimaveraProjectData with the contents of another PrimaveraProjectData.
        /// </summary>
        public virtual void Update(PrimaveraProjectData item)
        {
            // Replaces every field, Guid included, with the source's values, so the object's Key
            // changes too. A null item throws, and no notification is raised.
            this.Guid = item.Guid;
            this.ChangeSetGuid = item.ChangeSetGuid;
            this.Id = item.Id;
            this.PrimeProjectId = item.PrimeProjectId;
            this.WBSId = item.WBSId;
            this.PrimeParentProjectTasksId = item.PrimeParentProjectTasksId;
            this.Code = item.Code;
            this.Name = item.Name;
            this.Start = item.Start;
            this.Finish = item.Finish;
            this.ProposalInquiryReceived = item.ProposalInquiryReceived;
            this.ProposalIssued = item.ProposalIssued;
            this.LastUpdate = item.LastUpdate;
            this.Status = item.Status;
            this.StatusDescription = item.StatusDescription;
            this.ProjectCodeStatusDescription = item.ProjectCodeStatusDescription;
            this.ProjectCodeStatusId = item.ProjectCodeStatusId;
            this.ProjectCodeStatusDatabaseId = item.ProjectCodeStatusDatabaseId;
        }

        #endregion

        #region Binary Serialization
        /// <summary>
        /// Must consume fields in exactly Serialize's order, because nothing in the stream names
        /// them. With every optional field null, a record is 60 bytes: 32 for the Guids, 4 each for
        /// Id, WBSId, Status and ProjectCodeStatusDatabaseId, and 12 flag bytes.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Guid = new Guid(reader.ReadBytes(16));
            this.ChangeSetGuid = new Guid(reader.ReadBytes(16));
            this.Id = reader.ReadInt32();
            this.PrimeProjectId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.WBSId = reader.ReadInt32();
            this.PrimeParentProjectTasksId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            // When the flag is true, ReadString reads a 7-bit-encoded length and then that many
            // UTF-8 bytes.
            this.Code = reader.ReadBoolean() ? reader.ReadString() : (string)null;
            this.Name = reader.ReadBoolean() ? reader.ReadString() : (string)null;
            this.Start = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.Finish = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.ProposalInquiryReceived = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.ProposalIssued = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.LastUpdate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.Status = reader.ReadInt32();
            this.StatusDescription = reader.ReadBoolean() ? reader.ReadString() : (string)null;
            this.ProjectCodeStatusDescription = reader.ReadBoolean() ? reader.ReadString() : (string)null;
            this.ProjectCodeStatusId = reader.ReadBoolean() ? reader.ReadString() : (string)null;
            // Fixed int, so the record ends with four unconditional bytes.
            this.ProjectCodeStatusDatabaseId = reader.ReadInt32();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // Guid.ToByteArray always yields 16 bytes, which is what Deserialize reads back with
            // ReadBytes(16).
            writer.Write(this.Guid.ToByteArray());
            writer.Write(this.ChangeSetGuid.ToByteArray());
            writer.Write(this.Id);
            writer.Write(this.PrimeProjectId.HasValue);
            if (this.PrimeProjectId.HasValue) writer.Write(this.PrimeProjectId.Value);
            writer.Write(this.WBSId);
            writer.Write(this.PrimeParentProjectTasksId.HasValue);
            if (this.PrimeParentProjectTasksId.HasValue) writer.Write(this.PrimeParentProjectTasksId.Value);
            // The flag is written first, then the length-prefixed UTF-8 string only when it is
            // non-null. For example, Code "AB12" costs 1 flag byte, 1 length byte and 4 text
            // bytes, 6 in all.
            writer.Write(this.Code != null);
            if (this.Code != null) writer.Write(this.Code ?? String.Empty);
            writer.Write(this.Name != null);
            if (this.Name != null) writer.Write(this.Name ?? String.Empty);
            writer.Write(this.Start.HasValue);
            // ToBinary keeps the Kind along with the ticks, so FromBinary restores the same Kind
            // on read.
            if (this.Start.HasValue) writer.Write(this.Start.Value.ToBinary());
            writer.Write(this.Finish.HasValue);
            if (this.Finish.HasValue) writer.Write(this.Finish.Value.ToBinary());
            writer.Write(this.ProposalInquiryReceived.HasValue);
            if (this.ProposalInquiryReceived.HasValue) writer.Write(this.ProposalInquiryReceived.Value.ToBinary());
            writer.Write(this.ProposalIssued.HasValue);
            if (this.ProposalIssued.HasValue) writer.Write(this.ProposalIssued.Value.ToBinary());
            writer.Write(this.LastUpdate.HasValue);
            if (this.LastUpdate.HasValue) writer.Write(this.LastUpdate.Value.ToBinary());
            // Status and ProjectCodeStatusDatabaseId have no flag because they are non-nullable
            // ints.
            writer.Write(this.Status);
            writer.Write(this.StatusDescription != null);
            if (this.StatusDescription != null) writer.Write(this.StatusDescription ?? String.Empty);
            writer.Write(this.ProjectCodeStatusDescription != null);
            if (this.ProjectCodeStatusDescription != null) writer.Write(this.ProjectCodeStatusDescription ?? String.Empty);
            writer.Write(this.ProjectCodeStatusId != null);
            if (this.ProjectCodeStatusId != null) writer.Write(this.ProjectCodeStatusId ?? String.Empty);
            writer.Write(this.ProjectCodeStatusDatabaseId);
        }
        #endregion

        #region ISerializable Members

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Hands runtime serialization to BinarySerializable, matching the special constructor.
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Without subscribers the call has no effect.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Subclasses can override this. By default it forwards to RaisePropertyChangedEvent.
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Force a update on all relevent properties on this object
        /// </summary>
        public void RaiseChanges()
        {
            // The empty name tells listeners that every property may have changed.
            RaisePropertyChangedEvent(string.Empty);
        }

        #endregion

    }
}
