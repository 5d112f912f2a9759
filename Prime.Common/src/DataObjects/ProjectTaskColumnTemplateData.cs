/*
 * Stores one record that ties a Guid Id to a TemplateGuid and an integer SplitterPosition, and it
 * is keyed by Id alone. Clone, Equals and Update each handle all three fields. Serialize and
 * Deserialize move them through a binary stream in a fixed order, and the ISerializable
 * constructor and GetObjectData pass both directions to BinarySerializable. Setting a property
 * raises no event; PropertyChanged fires only through RaisePropertyChangedEvent or RaiseChanges.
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
    /// Contains properties of ProjectTaskColumnTemplate data object.
    /// </summary>
    [Serializable]
    public class ProjectTaskColumnTemplateData : ICloneable, IEquatable<ProjectTaskColumnTemplateData>, IUpdatable<ProjectTaskColumnTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constants

        public const string BaseKey = "ProjectTaskColumnTemplate";

        #endregion

        #region Properties

        /// <summary>
        /// Returns the selection type of a PrimeObject.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ProjectTaskColumnTemplate; }
        }

        /// <summary>
        /// Returns the primary key of a PrimeObject.
        /// </summary>
        public virtual object MyId
        {
            // Returns the Guid boxed as object, so two values taken from here must be compared
            // with Equals rather than ==, which would compare references.
            get { return Id; }
        }

        /// <summary>
        /// Returns the key of a PrimeObject.
        /// </summary>
        public virtual string Key
        {
            // String concatenation calls Guid.ToString(), so the prefix is followed by the
            // 36-character hyphenated form with groups of 8, 4, 4, 4 and 12 hex digits.
            get { return ("ProjectTaskColumnTemplate_" + MyId); }
        }

        /// <summary>
        /// Returns the image key of this PrimeObject's type.
        /// </summary>
        public virtual string Image
        {
            get { return "ProjectTaskColumnTemplate16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so callers may change it freely.
            var traits = new Dictionary<string, string>();
            traits.Add("New", "NewProjectTaskColumnTemplate");
            return traits;
        }

        #endregion

        #region Definitions

        public Guid Id { get; set; }

        public Guid TemplateGuid { get; set; }

        public int SplitterPosition { get; set; }

        #endregion

        #region Constructors

        public ProjectTaskColumnTemplateData() { }

        /// <summary>
        /// The runtime calls this constructor during ISerializable deserialization. Filling the
        /// fields is left to BinarySerializable.CreateObject, which pairs with GetObjectData.
        /// </summary>
        public ProjectTaskColumnTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The new instance has no PropertyChanged subscribers, because the event is not copied.
        /// </summary>
        public virtual object Clone()
        {
            var item = new ProjectTaskColumnTemplateData();
            item.Id = this.Id;
            item.TemplateGuid = this.TemplateGuid;
            item.SplitterPosition = this.SplitterPosition;
            return item;
        }

        /// <summary>
        /// Compares TemplateGuid and SplitterPosition as well as Id, so two records with the same
        /// Key are unequal if either of those differs.
        /// </summary>
        public virtual bool Equals(ProjectTaskColumnTemplateData other)
        {
            if (other == null)
                return false;
            if (Id != other.Id)
                return false;
            if (TemplateGuid != other.TemplateGuid)
                return false;
            if (SplitterPosition != other.SplitterPosition)
                return false;
            return true;
        }

        /// <summary>
        /// Copies all fields, Id included, without raising PropertyChanged. Call RaiseChanges
        /// afterwards if listeners must refresh. A null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(ProjectTaskColumnTemplateData item)
        {
            Id = item.Id;
            TemplateGuid = item.TemplateGuid;
            SplitterPosition = item.SplitterPosition;
        }

        /// <summary>
        /// Reads 16 Guid bytes, 16 more, then a 4-byte integer, 36 bytes in all, in the order
        /// Serialize writes them. If fewer than 16 bytes remain, the Guid constructor throws
        /// ArgumentException.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            TemplateGuid = new Guid(reader.ReadBytes(16));
            SplitterPosition = reader.ReadInt32();
        }

        /// <summary>
        /// Any reordering here must be mirrored in Deserialize, because the stream holds only raw
        /// values.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(TemplateGuid.ToByteArray());
            writer.Write(SplitterPosition);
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
            // The handler is invoked only when at least one subscriber exists.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards to the public raiser, so overriding either method changes how notifications go
        /// out.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // The empty name tells INotifyPropertyChanged listeners that every property may have
            // changed.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
