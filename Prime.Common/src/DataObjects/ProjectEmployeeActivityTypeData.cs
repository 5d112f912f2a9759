/*
 * Holds one record linking an integer ProjectId, an integer EmployeeId and an ActivityTypeGuid,
 * identified by a composite string key built from all three values. Clone, Equals and Update each
 * handle every field. Serialize and Deserialize move the fields through a binary stream in one
 * fixed order, and the ISerializable constructor and GetObjectData pass both directions to
 * BinarySerializable. The properties are plain auto-properties, so PropertyChanged fires only when
 * RaisePropertyChangedEvent or RaiseChanges is called explicitly.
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
    /// Contains properties of ProjectEmployeeActivityType data object.
    /// </summary>
    [Serializable]
    public class ProjectEmployeeActivityTypeData : ICloneable, IEquatable<ProjectEmployeeActivityTypeData>, IUpdatable<ProjectEmployeeActivityTypeData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constants

        public const string BaseKey = "ProjectEmployeeActivityType";

        #endregion

        #region Properties

        /// <summary>
        /// Returns the selection type of a PrimeObject.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ProjectEmployeeActivityType; }
        }

        /// <summary>
        /// Returns the primary key of a PrimeObject.
        /// </summary>
        public virtual object MyId
        {
            // Joins the three fields with semicolons, ProjectId first. For ProjectId 12,
            // EmployeeId 7 and a Guid g, the result is "12;7;" followed by g in its default
            // hyphenated form. Equals compares exactly these three fields, so two instances are
            // equal precisely when this value matches.
            get { return ProjectId.ToString() + ";" + EmployeeId.ToString() + ";" + ActivityTypeGuid.ToString(); }
        }

        /// <summary>
        /// Key of the assignment within its project: employee and activity type.
        /// </summary>
        public string GetProjectAssignmentKey()
        {
            // Uses the same layout as MyId but drops the leading ProjectId, so the value is unique
            // only among rows of one project. For the example above it yields "7;" followed by the
            // Guid.
            return EmployeeId.ToString() + ";" + ActivityTypeGuid.ToString();
        }

        /// <summary>
        /// Returns the key of a PrimeObject.
        /// </summary>
        public virtual string Key
        {
            // The prefix is a literal here and is not built from BaseKey, so changing one leaves
            // the other as it is.
            get { return ("ProjectEmployeeActivityType_" + MyId); }
        }

        /// <summary>
        /// Returns the image key of this PrimeObject's type.
        /// </summary>
        public virtual string Image
        {
            get { return "ProjectEmployeeActivityType16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so a caller may add or remove entries
            // without affecting later calls.
            var traits = new Dictionary<string, string>();
            traits.Add("New", "NewProjectEmployeeActivityType");
            return traits;
        }

        #endregion

        #region Definitions

        public int ProjectId { get; set; }

        public int EmployeeId { get; set; }

        public Guid ActivityTypeGuid { get; set; }

        #endregion

        #region Constructors

        public ProjectEmployeeActivityTypeData() { }

        /// <summary>
        /// The runtime calls this constructor when it deserializes through ISerializable. Filling
        /// the fields is left to BinarySerializable.CreateObject, which pairs with GetObjectData
        /// below.
        /// </summary>
        public ProjectEmployeeActivityTypeData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the three values into a new instance. The copy starts with no PropertyChanged
        /// subscribers, because the event is not carried over.
        /// </summary>
        public virtual object Clone()
        {
            var item = new ProjectEmployeeActivityTypeData();
            item.ProjectId = this.ProjectId;
            item.EmployeeId = this.EmployeeId;
            item.ActivityTypeGuid = this.ActivityTypeGuid;
            return item;
        }

        /// <summary>
        /// Returns at the first field that differs. A null argument gives false rather than an
        /// exception.
        /// </summary>
        public virtual bool Equals(ProjectEmployeeActivityTypeData other)
        {
            if (other == null)
                return false;
            if (ProjectId != other.ProjectId)
                return false;
            if (EmployeeId != other.EmployeeId)
                return false;
            if (ActivityTypeGuid != other.ActivityTypeGuid)
                return false;
            return true;
        }

        /// <summary>
        /// Overwrites the values in place without raising PropertyChanged, so bound listeners learn
        /// of the change only if RaiseChanges is called afterwards. A null item throws
        /// NullReferenceException at the first read.
        /// </summary>
        public virtual void Update(ProjectEmployeeActivityTypeData item)
        {
            ProjectId = item.ProjectId;
            EmployeeId = item.EmployeeId;
            ActivityTypeGuid = item.ActivityTypeGuid;
        }

        /// <summary>
        /// Must read the same order and widths that Serialize writes: two 4-byte integers, then 16
        /// Guid bytes, 24 bytes in all. On a truncated stream, ReadInt32 throws
        /// EndOfStreamException, or ReadBytes returns fewer than 16 bytes and the Guid constructor
        /// rejects them with ArgumentException.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            ProjectId = reader.ReadInt32();
            EmployeeId = reader.ReadInt32();
            ActivityTypeGuid = new Guid(reader.ReadBytes(16));
        }

        /// <summary>
        /// The stream carries no field names or lengths, so any change here must be mirrored in
        /// Deserialize.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(ProjectId);
            writer.Write(EmployeeId);
            writer.Write(ActivityTypeGuid.ToByteArray());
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
            // The null check skips the call when nobody has subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards to the public raiser, so a subclass can override either method and still take
        /// part.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", which suits bulk changes such as Update.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
