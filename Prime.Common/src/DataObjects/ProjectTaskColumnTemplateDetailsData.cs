/*
 * Describes one column entry under a template: two Guids, a column name and key, and a position,
 * visibility flag and width, keyed by Id alone. Clone, Equals and Update each cover all seven
 * fields. Serialize and Deserialize exchange them in one fixed order, and the two string fields
 * are length-prefixed, so the record size varies. The ISerializable constructor and GetObjectData
 * delegate to BinarySerializable. Property setters raise nothing; listeners hear of changes only
 * through RaisePropertyChangedEvent or RaiseChanges.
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
    /// Contains properties of ProjectTaskColumnTemplateDetails data object.
    /// </summary>
    [Serializable]
    public class ProjectTaskColumnTemplateDetailsData : ICloneable, IEquatable<ProjectTaskColumnTemplateDetailsData>, IUpdatable<ProjectTaskColumnTemplateDetailsData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constants

        public const string BaseKey = "ProjectTaskColumnTemplateDetails";

        #endregion

        #region Properties

        /// <summary>
        /// Returns the selection type of a PrimeObject.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ProjectTaskColumnTemplateDetails; }
        }

        /// <summary>
        /// Returns the primary key of a PrimeObject.
        /// </summary>
        public virtual object MyId
        {
            // Returns the boxed Guid, so compare two such values with Equals, not ==.
            get { return Id; }
        }

        /// <summary>
        /// Returns the key of a PrimeObject.
        /// </summary>
        public virtual string Key
        {
            // Concatenation formats the Guid in its 36-character hyphenated form after the prefix.
            get { return ("ProjectTaskColumnTemplateDetails_" + MyId); }
        }

        /// <summary>
        /// Returns the image key of this PrimeObject's type.
        /// </summary>
        public virtual string Image
        {
            get { return "ProjectTaskColumnTemplateDetails16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so changes by one caller do not leak into
            // another.
            var traits = new Dictionary<string, string>();
            traits.Add("New", "NewProjectTaskColumnTemplateDetails");
            return traits;
        }

        #endregion

        #region Definitions

        public Guid Id { get; set; }

        public Guid TemplateGuid { get; set; }

        public string ColumnName { get; set; }

        public string ColumnKey { get; set; }

        public int ColumnPosition { get; set; }

        public bool ColumnVisible { get; set; }

        public int ColumnWidth { get; set; }

        #endregion

        #region Constructors

        public ProjectTaskColumnTemplateDetailsData() { }

        /// <summary>
        /// Runs when the runtime deserializes through ISerializable, and the work is handed to
        /// BinarySerializable.CreateObject.
        /// </summary>
        public ProjectTaskColumnTemplateDetailsData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Strings are immutable, so sharing ColumnName and ColumnKey references with the copy
        /// cannot let one instance change the other's text. The copy has no PropertyChanged
        /// subscribers.
        /// </summary>
        public virtual object Clone()
        {
            var item = new ProjectTaskColumnTemplateDetailsData();
            item.Id = this.Id;
            item.TemplateGuid = this.TemplateGuid;
            item.ColumnName = this.ColumnName;
            item.ColumnKey = this.ColumnKey;
            item.ColumnPosition = this.ColumnPosition;
            item.ColumnVisible = this.ColumnVisible;
            item.ColumnWidth = this.ColumnWidth;
            return item;
        }

        /// <summary>
        /// String != in C# compares contents ordinally and case-sensitively, so "Name" and "name"
        /// differ, and so do null and "".
        /// </summary>
        public virtual bool Equals(ProjectTaskColumnTemplateDetailsData other)
        {
            if (other == null)
                return false;
            if (Id != other.Id)
                return false;
            if (TemplateGuid != other.TemplateGuid)
                return false;
            if (ColumnName != other.ColumnName)
                return false;
            if (ColumnKey != other.ColumnKey)
                return false;
            if (ColumnPosition != other.ColumnPosition)
                return false;
            if (ColumnVisible != other.ColumnVisible)
                return false;
            if (ColumnWidth != other.ColumnWidth)
                return false;
            return true;
        }

        /// <summary>
        /// Copies values in place with no notification, so follow it with RaiseChanges when a view
        /// is bound. A null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(ProjectTaskColumnTemplateDetailsData item)
        {
            Id = item.Id;
            TemplateGuid = item.TemplateGuid;
            ColumnName = item.ColumnName;
            ColumnKey = item.ColumnKey;
            ColumnPosition = item.ColumnPosition;
            ColumnVisible = item.ColumnVisible;
            ColumnWidth = item.ColumnWidth;
        }

        /// <summary>
        /// Must match Serialize field for field: 32 Guid bytes, two length-prefixed strings, a
        /// 4-byte integer, a 1-byte bool and another 4-byte integer.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            TemplateGuid = new Guid(reader.ReadBytes(16));
            // ReadString returns an empty string for an empty record, so a name that was null
            // before serializing comes back as "". Equals between that copy and the original
            // therefore returns false.
            ColumnName = reader.ReadString()??string.Empty;
            ColumnKey = reader.ReadString()??string.Empty;
            ColumnPosition = reader.ReadInt32();
            ColumnVisible = reader.ReadBoolean();
            ColumnWidth = reader.ReadInt32();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(TemplateGuid.ToByteArray());
            // BinaryWriter.Write(string) throws ArgumentNullException on null, so null is written
            // as an empty string. Each string is stored as a variable-length count followed by its
            // UTF-8 bytes, so "Name" takes 1 + 4 = 5 bytes.
            writer.Write(ColumnName??string.Empty);
            writer.Write(ColumnKey??string.Empty);
            writer.Write(ColumnPosition);
            // A bool is written as a single byte.
            writer.Write(ColumnVisible);
            writer.Write(ColumnWidth);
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
            // Invocation is skipped when there are no subscribers.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Forwards to the public raiser, so a subclass override of either method is honoured.
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // The empty property name signals to INotifyPropertyChanged listeners that all
            // properties should be re-read.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
