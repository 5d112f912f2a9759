using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Prime.DataObjects
{
    /// <summary>
    /// A cached data object describing a Primavera activity
    /// </summary>
    [Serializable]
    public class PrimaveraActivityData : IPrimeData, ICloneable, IEquatable<PrimaveraActivityData>, IUpdatable<PrimaveraActivityData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Interface properties

        /// <summary>
        /// Default base key
        /// </summary>
        public const string BaseKey = "PrimaveraActivity";

        /// <summary>
        /// Gets the text field
        /// </summary>
        public virtual string Text
        {
            // Text falls back to Name, so it is null whenever Name is null; the mapping and period
            // records return an empty string instead.
            get
            {
                return this.Name;
            }
        }

        /// <summary>
        /// return true if active
        /// </summary>
        public bool ItemActive
        {
            get
            {
                // ItemActive is always true and does not read the nullable Active field, so a
                // record whose Active is false still reports as active here.
                return true;
            }
        }

        /// <summary>
        /// Determines if an item is visible in the user interface
        /// </summary>
        /// <param name="userSettings">The user settings</param>
        /// <param name="manager">The cache manager</param>
        /// <param name="parentActive">Indicates if the parent is active</param>
        /// <param name="ignoreActive">determines if the active state of the item should be ignored</param>
        /// <returns>True if the item is visible, false otherwise</returns>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            // Every argument is ignored, so activities are visible under all settings.
            return true;
        }

        /// <summary>
        /// Selection type
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.PrimaveraActivity;
            }
        }

        /// <summary>
        /// Unique identifier of the item
        /// </summary>
        public virtual object MyId
        {
            get
            {
                // Guid is a value type, so MyId is never null and Key always ends in the
                // 36-character hyphenated form of Guid.
                return this.Guid;
            }
        }

        /// <summary>
        /// Key identifier
        /// </summary>
        public virtual string Key
        {
            get
            {
                // Example: the 18-character prefix plus the 36-character Guid text gives a
                // 54-character Key.
                return "PrimaveraActivity_" + this.MyId?.ToString();
            }
        }

        /// <summary>
        /// Image key
        /// </summary>
        public virtual string Image
        {
            get
            {
                return "PrimaveraActivity16";
            }
        }

        /// <summary>
        /// Returns the named commands for this item
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on every call, so a caller may change it without affecting
            // other callers.
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewPrimaveraActivity");
            return commands;
        }

        #endregion

        #region Properties

        /// <summary> 
        /// Inner value for unique identifier guid
        /// </summary>
        public Guid Guid { get; set; }


        /// <summary>
        /// Inner value for change set grouping key guid
        /// </summary>
        public Guid ChangeSetGuid { get; set; } = Guid.Empty;


        /// <summary> 
        /// Inner value for PrimaveraActivityId
        /// </summary>
        public int Id { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeProjectTasksId
        /// </summary>
        public int? PrimeProjectTasksId { get; set; } = null;


        /// <summary> 
        /// Inner value for ProjectId
        /// </summary>
        public int ProjectId { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeProjectId
        /// </summary>
        public int? PrimeProjectId { get; set; } = null;


        /// <summary> 
        /// Inner value for WBSId
        /// </summary>
        public int WBSId { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeParentProjectTasksId
        /// </summary>
        public int? PrimeParentProjectTasksId { get; set; } = null;


        /// <summary> 
        /// Inner value for ActivityTypeDescription
        /// </summary>
        public string ActivityTypeDescription { get; set; } = null;


        /// <summary> 
        /// Inner value for ActivityTypeId
        /// </summary>
        public int? ActivityTypeId { get; set; } = null;


        /// <summary> 
        /// Inner value for ActualLabor
        /// </summary>
        public int? ActualLabor { get; set; } = null;


        /// <summary> 
        /// Inner value for PlannedLabor
        /// </summary>
        public int? PlannedLabor { get; set; } = null;


        /// <summary> 
        /// Inner value for Code
        /// </summary>
        public string Code { get; set; } = null;


        /// <summary> 
        /// Inner value for Name
        /// </summary>
        public string Name { get; set; } = null;


        /// <summary> 
        /// Inner value for Start
        /// </summary>
        public DateTime? Start { get; set; } = null;


        /// <summary> 
        /// Inner value for Finish
        /// </summary>
        public DateTime? Finish { get; set; } = null;


        /// <summary> 
        /// Inner value for LastUpdate
        /// </summary>
        public DateTime? LastUpdate { get; set; } = null;


        /// <summary> 
        /// Inner value for Notebook
        /// </summary>
        public string Notebook { get; set; } = null;


        /// <summary> 
        /// Inner value for Active
        /// </summary>
        public bool? Active { get; set; } = null;


        /// <summary> 
        /// Inner value for ActualStartDate
        /// </summary>
        public DateTime? ActualStartDate { get; set; } = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public PrimaveraActivityData() { }
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info">The serialization info</param>
        /// <param name="context">The streaming context</param>
        public PrimaveraActivityData(SerializationInfo info, StreamingContext context)
        {
            // Called by formatters that honour ISerializable; filling in the fields is left to
            // BinarySerializable, the same helper GetObjectData uses, so change the two together.
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a copy of the item
        /// </summary>
        /// <returns>A copy of the item</returns>
        public virtual object Clone()
        {
            // Every field is a value type or a string, and strings cannot be changed in place, so
            // this member-by-member copy shares no mutable state. PropertyChanged subscribers are
            // not carried over.
            PrimaveraActivityData ret = new PrimaveraActivityData();

            ret.Guid = this.Guid;
            ret.ChangeSetGuid = this.ChangeSetGuid;
            ret.Id = this.Id;
            ret.PrimeProjectTasksId = this.PrimeProjectTasksId;
            ret.ProjectId = this.ProjectId;
            ret.PrimeProjectId = this.PrimeProjectId;
            ret.WBSId = this.WBSId;
            ret.PrimeParentProjectTasksId = this.PrimeParentProjectTasksId;
            ret.ActivityTypeDescription = this.ActivityTypeDescription;
            ret.ActivityTypeId = this.ActivityTypeId;
            ret.ActualLabor = this.ActualLabor;
            ret.PlannedLabor = this.PlannedLabor;
            ret.Code = this.Code;
            ret.Name = this.Name;
            ret.Start = this.Start;
            ret.Finish = this.Finish;
            ret.LastUpdate = this.LastUpdate;
            ret.Notebook = this.Notebook;
            ret.Active = this.Active;
            ret.ActualStartDate = this.ActualStartDate;

            return ret;
        }

        /// <summary>
        /// Determines if two objects are equal
        /// </summary>
        /// <param name="other">Another item to compare to</param>
        /// <returns>True if the objects are equal</returns>
        public virtual bool Equals(PrimaveraActivityData other)
        {
            // Fields are compared in declaration order and the first mismatch returns false. Two
            // null nullables count as equal, and null against any value counts as unequal. Strings
            // compare by ordinal content.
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

            if (this.WBSId != other.WBSId)
            {
                return false;
            }

            if (this.PrimeParentProjectTasksId != other.PrimeParentProjectTasksId)
            {
                return false;
            }

            if (this.ActivityTypeDescription != other.ActivityTypeDescription)
            {
                return false;
            }

            if (this.ActivityTypeId != other.ActivityTypeId)
            {
                return false;
            }

            if (this.ActualLabor != other.ActualLabor)
            {
                return false;
            }

            if (this.PlannedLabor != other.PlannedLabor)
            {
                return false;
            }

            if (this.Code != other.Code)
            {
                return false;
            }

            if (this.Name != other.Name)
            {
                return false;
            }

            // DateTime equality compares ticks only, so two dates with the same ticks but a
            // different Kind are equal here, even though Serialize keeps the Kind apart.
            if (this.Start != other.Start)
            {
                return false;
            }

            if (this.Finish != other.Finish)
            {
                return false;
            }

            if (this.LastUpdate != other.LastUpdate)
            {
                return false;
            }

            if (this.Notebook != other.Notebook)
            {
                return false;
            }

            if (this.Active != other.Active)
            {
                return false;
            }

            if (this.ActualStartDate != other.ActualStartDate)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update attributes from another item
        /// </summary>
        /// <param name="item">The item to pull data from</param>
        public virtual void Update(PrimaveraActivityData item)
        {
            // Guid and ChangeSetGuid are overwritten too, so the target takes on the source's Key.
            // A null item throws. No PropertyChanged event is raised, so bound views need
            // RaiseChanges afterwards.
            this.Guid = item.Guid;
            this.ChangeSetGuid = item.ChangeSetGuid;
            this.Id = item.Id;
            this.PrimeProjectTasksId = item.PrimeProjectTasksId;
            this.ProjectId = item.ProjectId;
            this.PrimeProjectId = item.PrimeProjectId;
            this.WBSId = item.WBSId;
            this.PrimeParentProjectTasksId = item.PrimeParentProjectTasksId;
            this.ActivityTypeDescription = item.ActivityTypeDescription;
            this.ActivityTypeId = item.ActivityTypeId;
            this.ActualLabor = item.ActualLabor;
            this.PlannedLabor = item.PlannedLabor;
            this.Code = item.Code;
            this.Name = item.Name;
            this.Start = item.Start;
            this.Finish = item.Finish;
            this.LastUpdate = item.LastUpdate;
            this.Notebook = item.Notebook;
            this.Active = item.Active;
            this.ActualStartDate = item.ActualStartDate;
        }

        /// <summary>
        /// Deserializes the object from a byte stream
        /// </summary>
        /// <param name="reader">The binary reader being used to deserialize</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads must mirror Serialize field for field. The bytes carry no field names or
            // version marker, so inserting, removing or reordering a field on one side shifts
            // every later read.
            Guid = new Guid(reader.ReadBytes(16));

            ChangeSetGuid = new Guid(reader.ReadBytes(16));

            Id = reader.ReadInt32();

            // Each nullable field is a one-byte presence flag, followed by the value only when the
            // flag is true.
            PrimeProjectTasksId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            ProjectId = reader.ReadInt32();

            PrimeProjectId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            WBSId = reader.ReadInt32();

            PrimeParentProjectTasksId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            // An empty string was written as a true flag and a zero-length payload, so it reads
            // back as empty, not null.
            ActivityTypeDescription = reader.ReadBoolean() ? reader.ReadString() : null;

            ActivityTypeId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            ActualLabor = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            PlannedLabor = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            Code = reader.ReadBoolean() ? reader.ReadString() : null;

            Name = reader.ReadBoolean() ? reader.ReadString() : null;

            // FromBinary restores the Kind stored by ToBinary. A Local value is converted into the
            // reading machine's time zone.
            Start = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;

            Finish = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;

            LastUpdate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;

            Notebook = reader.ReadBoolean() ? reader.ReadString() : null;

            Active = reader.ReadBoolean() ? reader.ReadBoolean() : (bool?)null;

            ActualStartDate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;

        }

        /// <summary>
        /// Serializes the object to a byte stream
        /// </summary>
        /// <param name="writer">The binary writer encoding the data</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // With every nullable field empty, the record is 44 bytes of fixed fields (two 16-byte
            // Guids and three 4-byte ints) plus 15 flag bytes, 59 bytes in total.
            writer.Write(Guid.ToByteArray());

            writer.Write(ChangeSetGuid.ToByteArray());

            writer.Write(Id);

            writer.Write(PrimeProjectTasksId.HasValue);
            if (PrimeProjectTasksId.HasValue)
            {
                writer.Write((int)PrimeProjectTasksId);
            }

            writer.Write(ProjectId);

            writer.Write(PrimeProjectId.HasValue);
            if (PrimeProjectId.HasValue)
            {
                writer.Write((int)PrimeProjectId);
            }

            writer.Write(WBSId);

            writer.Write(PrimeParentProjectTasksId.HasValue);
            if (PrimeParentProjectTasksId.HasValue)
            {
                writer.Write((int)PrimeParentProjectTasksId);
            }

            writer.Write(ActivityTypeDescription != null);
            if (ActivityTypeDescription != null)
            {
                writer.Write(ActivityTypeDescription ?? string.Empty);
            }

            writer.Write(ActivityTypeId.HasValue);
            if (ActivityTypeId.HasValue)
            {
                writer.Write((int)ActivityTypeId);
            }

            writer.Write(ActualLabor.HasValue);
            if (ActualLabor.HasValue)
            {
                writer.Write((int)ActualLabor);
            }

            writer.Write(PlannedLabor.HasValue);
            if (PlannedLabor.HasValue)
            {
                writer.Write((int)PlannedLabor);
            }

            // BinaryWriter prefixes a string with its UTF-8 byte length as a 7-bit encoded
            // integer. For example, Code "A1" takes 1 flag byte, 1 length byte and 2 data bytes, 4
            // bytes in all.
            writer.Write(Code != null);
            if (Code != null)
            {
                writer.Write(Code ?? string.Empty);
            }

            writer.Write(Name != null);
            if (Name != null)
            {
                writer.Write(Name ?? string.Empty);
            }

            writer.Write(Start.HasValue);
            if (Start.HasValue)
            {
                // ToBinary packs the Kind together with the ticks into a single 8-byte value.
                writer.Write(((DateTime)Start).ToBinary());
            }

            writer.Write(Finish.HasValue);
            if (Finish.HasValue)
            {
                writer.Write(((DateTime)Finish).ToBinary());
            }

            writer.Write(LastUpdate.HasValue);
            if (LastUpdate.HasValue)
            {
                writer.Write(((DateTime)LastUpdate).ToBinary());
            }

            writer.Write(Notebook != null);
            if (Notebook != null)
            {
                writer.Write(Notebook ?? string.Empty);
            }

            writer.Write(Active.HasValue);
            if (Active.HasValue)
            {
                // A set Active costs two bytes: the presence flag and the bool itself.
                writer.Write((bool)Active);
            }

            writer.Write(ActualStartDate.HasValue);
            if (ActualStartDate.HasValue)
            {
                writer.Write(((DateTime)ActualStartDate).ToBinary());
            }

        }

        /// <summary>
        /// Gets the serialization data when implementing the ISerializable interface
        /// </summary>
        /// <param name="info">The serialization info</param>
        /// <param name="context">The streaming context</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        #region INotifyPropertChanged Implementation

        /// <summary>
        /// Property change event listener
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Helper method to construct a property changed event and invoke event handlers
        /// </summary>
        /// <param name="propertyName">The Object's property that was changed </param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            //Assure that there is a listener registered before invoking it
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Helper method to construct a property changed event and invoke event handlers.
        /// This will call RaisePropertyChangedEvent to notify listeners.
        /// </summary>
        /// <param name="propertyName">The Object's property that was changed </param>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            // This only forwards its argument, so overriding RaisePropertyChangedEvent changes
            // both notification paths.
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// This method allowes you to manually call for all listeners to be notified 
        /// if changes to non monitored UI elements are changed.  The listeners will be
        /// made aware that all attributes in this object have changed.
        /// </summary>
        public void RaiseChanges()
        {
            //String.Empty tells databinding that everything in the clas has changed
            RaisePropertyChangedEvent(String.Empty);
        }

        #endregion
    }
}
