/*
 * Represents one link between a predecessor and a successor Guid inside an integer project,
 * together with a byte LinkType and three integer lag settings. Its key is built from the project
 * and the two Guids only, while Clone, Equals, Update and the binary reader and writer handle all
 * seven fields. Binary fields travel in one fixed order, and the ISerializable constructor and
 * GetObjectData hand off to BinarySerializable. PropertyChanged is raised only by explicit calls,
 * never by the setters.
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
    /// Contains properties of ProjectTaskLink data object.
    /// </summary>
    [Serializable]
    public class ProjectTaskLinkData : ICloneable, IEquatable<ProjectTaskLinkData>, IUpdatable<ProjectTaskLinkData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constants

        public const string BaseKey = "ProjectTaskLink";

        #endregion

        #region Properties

        /// <summary>
        /// Returns the selection type of a PrimeObject.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ProjectTaskLink; }
        }

        /// <summary>
        /// Returns the primary key of a PrimeObject.
        /// </summary>
        public virtual object MyId
        {
            // Joins ProjectId, PredecessorGuid and SuccessorGuid with semicolons, so project 3
            // gives "3;" plus both Guids in hyphenated form. LinkType and the lag fields are not
            // part of it, so two links between the same pair in one project produce the same Key.
            get { return ProjectId.ToString() + ";" + PredecessorGuid.ToString() + ";" + SuccessorGuid.ToString(); }
        }

        /// <summary>
        /// Returns the key of a PrimeObject.
        /// </summary>
        public virtual string Key
        {
            // The prefix is a literal and is not derived from BaseKey.
            get { return ("ProjectTaskLink_" + MyId); }
        }

        /// <summary>
        /// Returns the image key of this PrimeObject's type.
        /// </summary>
        public virtual string Image
        {
            get { return "ProjectTaskLink16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so callers can change the result freely.
            var traits = new Dictionary<string, string>();
            traits.Add("New", "NewProjectTaskLink");
            return traits;
        }

        #endregion

        #region Definitions

        public int ProjectId { get; set; }

        public Guid PredecessorGuid { get; set; }

        public Guid SuccessorGuid { get; set; }

        public byte LinkType { get; set; }

        public int LagValue { get; set; }

        public int LagUnit { get; set; }

        public int LagStartOrigin { get; set; }

        #endregion

        #region Constructors

        public ProjectTaskLinkData() { }

        /// <summary>
        /// The runtime calls this constructor for ISerializable deserialization, and the fields are
        /// filled by BinarySerializable.CreateObject.
        /// </summary>
        public ProjectTaskLinkData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The clone starts with no PropertyChanged subscribers, because the event is not copied.
        /// </summary>
        public virtual object Clone()
        {
            var item = new ProjectTaskLinkData();
            item.ProjectId = this.ProjectId;
            item.PredecessorGuid = this.PredecessorGuid;
            item.SuccessorGuid = this.SuccessorGuid;
            item.LinkType = this.LinkType;
            item.LagValue = this.LagValue;
            item.LagUnit = this.LagUnit;
            item.LagStartOrigin = this.LagStartOrigin;
            return item;
        }

        /// <summary>
        /// Checks every field, so links with the same Key but different type or lag are unequal.
        /// The check stops at the first difference, and a null argument gives false.
        /// </summary>
        public virtual bool Equals(ProjectTaskLinkData other)
        {
            if (other == null)
                return false;
            if (ProjectId != other.ProjectId)
                return false;
            if (PredecessorGuid != other.PredecessorGuid)
                return false;
            if (SuccessorGuid != other.SuccessorGuid)
                return false;
            if (LinkType != other.LinkType)
                return false;
            if (LagValue != other.LagValue)
                return false;
            if (LagUnit != other.LagUnit)
                return false;
            if (LagStartOrigin != other.LagStartOrigin)
                return false;
            return true;
        }

        /// <summary>
        /// Overwrites all seven values without notification, so call RaiseChanges afterwards if
        /// listeners must refresh. A null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(ProjectTaskLinkData item)
        {
            ProjectId = item.ProjectId;
            PredecessorGuid = item.PredecessorGuid;
            SuccessorGuid = item.SuccessorGuid;
            LinkType = item.LinkType;
            LagValue = item.LagValue;
            LagUnit = item.LagUnit;
            LagStartOrigin = item.LagStartOrigin;
        }

        /// <summary>
        /// Reads 4 + 16 + 16 + 1 + 4 + 4 + 4 = 49 bytes in the order Serialize writes them. A short
        /// stream throws EndOfStreamException from the integer or byte reads, or ArgumentException
        /// from the Guid constructor when fewer than 16 bytes arrive.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            ProjectId = reader.ReadInt32();
            PredecessorGuid = new Guid(reader.ReadBytes(16));
            SuccessorGuid = new Guid(reader.ReadBytes(16));
            // LinkType is one byte on the wire because the property is a byte, so it stays within
            // 0 to 255.
            LinkType = reader.ReadByte();
            LagValue = reader.ReadInt32();
            LagUnit = reader.ReadInt32();
            LagStartOrigin = reader.ReadInt32();
        }

        /// <summary>
        /// The stream has no field tags, so any change to this order or to a field type must be
        /// repeated in Deserialize.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(ProjectId);
            writer.Write(PredecessorGuid.ToByteArray());
            writer.Write(SuccessorGuid.ToByteArray());
            writer.Write(LinkType);
            writer.Write(LagValue);
            writer.Write(LagUnit);
            writer.Write(LagStartOrigin);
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
            // The call is made only when a handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Forwards to the public raiser, so a subclass may override either method.
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // An empty name means every property changed, by the INotifyPropertyChanged
            // convention.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
