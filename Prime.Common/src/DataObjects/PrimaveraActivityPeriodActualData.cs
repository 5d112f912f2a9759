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
    /// A cached data object holding the planned and actual labor
    /// of a Primavera activity for a financial period
    /// </summary>
    [Serializable]
    public class PrimaveraActivityPeriodActualData : IPrimeData, ICloneable, IEquatable<PrimaveraActivityPeriodActualData>, IUpdatable<PrimaveraActivityPeriodActualData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Interface properties

        /// <summary>
        /// Default base key
        /// </summary>
        public const string BaseKey = "PrimaveraActivityPeriodActual";

        /// <summary>
        /// Gets the text field
        /// </summary>
        public virtual string Text
        {
            get
            {
                // Period rows have no display text; Text is always an empty string.
                return String.Empty;
            }
        }

        /// <summary>
        /// return true if active
        /// </summary>
        public bool ItemActive
        {
            get
            {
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
            // Every argument is ignored, so period rows are visible under all settings.
            return true;
        }

        /// <summary>
        /// Selection type
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.PrimaveraActivityPeriodActual;
            }
        }

        /// <summary>
        /// Unique identifier of the item
        /// </summary>
        public virtual object MyId
        {
            get
            {
                // The row is keyed by its own Guid, not by activity and period. Several rows for
                // the same ActivityId and FinancialPeriodId can coexist under different Keys.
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
                // Example: the 30-character prefix plus the 36-character Guid text gives a
                // 66-character Key. The boxed Guid is never null.
                return "PrimaveraActivityPeriodActual_" + this.MyId?.ToString();
            }
        }

        /// <summary>
        /// Image key
        /// </summary>
        public virtual string Image
        {
            get
            {
                return "PrimaveraActivityPeriodActual16";
            }
        }

        /// <summary>
        /// Returns the named commands for this item
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewPrimaveraActivityPeriodActual");
            return commands;
        }

        #endregion

        #region Properties

        /// <summary> 
        /// Inner value for Unique Guid
        /// </summary>
        public Guid Guid { get; set; }


        /// <summary>
        /// Inner value for change set grouping key guid
        /// </summary>
        public Guid ChangeSetGuid { get; set; } = Guid.Empty;


        /// <summary> 
        /// Inner value for ProjectId
        /// </summary>
        public int ProjectId { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeProjectId
        /// </summary>
        public int? PrimeProjectId { get; set; } = null;


        /// <summary> 
        /// Inner value for ActivityId
        /// </summary>
        public int ActivityId { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeProjectTasksId
        /// </summary>
        public int? PrimeProjectTasksId { get; set; } = null;


        /// <summary> 
        /// Inner value for FinancialPeriodId
        /// </summary>
        public int FinancialPeriodId { get; set; } = default(int);


        /// <summary> 
        /// Inner value for WBSId
        /// </summary>
        public int WBSId { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeParentProjectTasksId
        /// </summary>
        public int? PrimeParentProjectTasksId { get; set; } = null;


        /// <summary> 
        /// Inner value for PlannedValueLabor
        /// </summary>
        public decimal? PlannedValueLabor { get; set; } = null;


        /// <summary> 
        /// Inner value for ActualLabor
        /// </summary>
        public decimal? ActualLabor { get; set; } = null;


        /// <summary> 
        /// Inner value for LastUpdate
        /// </summary>
        public DateTime? LastUpdate { get; set; } = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public PrimaveraActivityPeriodActualData() { }
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info">The serialization info</param>
        /// <param name="context">The streaming context</param>
        public PrimaveraActivityPeriodActualData(SerializationInfo info, StreamingContext context)
        {
            // Filling in the fields is left to BinarySerializable, the same helper GetObjectData
            // uses, so change the two together.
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
            // Every field is a value type, so the copy shares no state with the original.
            // PropertyChanged subscribers are not copied.
            PrimaveraActivityPeriodActualData ret = new PrimaveraActivityPeriodActualData();

            ret.Guid = this.Guid;
            ret.ChangeSetGuid = this.ChangeSetGuid;
            ret.ProjectId = this.ProjectId;
            ret.PrimeProjectId = this.PrimeProjectId;
            ret.ActivityId = this.ActivityId;
            ret.PrimeProjectTasksId = this.PrimeProjectTasksId;
            ret.FinancialPeriodId = this.FinancialPeriodId;
            ret.WBSId = this.WBSId;
            ret.PrimeParentProjectTasksId = this.PrimeParentProjectTasksId;
            ret.PlannedValueLabor = this.PlannedValueLabor;
            ret.ActualLabor = this.ActualLabor;
            ret.LastUpdate = this.LastUpdate;

            return ret;
        }

        /// <summary>
        /// Determines if two objects are equal
        /// </summary>
        /// <param name="other">Another item to compare to</param>
        /// <returns>True if the objects are equal</returns>
        public virtual bool Equals(PrimaveraActivityPeriodActualData other)
        {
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

            if (this.ProjectId != other.ProjectId)
            {
                return false;
            }

            if (this.PrimeProjectId != other.PrimeProjectId)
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

            // Decimal equality ignores scale, so 1.5 and 1.50 compare equal here, while Serialize
            // stores the scale and each value round-trips exactly as written.
            if (this.PlannedValueLabor != other.PlannedValueLabor)
            {
                return false;
            }

            if (this.ActualLabor != other.ActualLabor)
            {
                return false;
            }

            // DateTime equality compares ticks only and ignores Kind, although ToBinary preserves
            // Kind.
            if (this.LastUpdate != other.LastUpdate)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update attributes from another item
        /// </summary>
        /// <param name="item">The item to pull data from</param>
        public virtual void Update(PrimaveraActivityPeriodActualData item)
        {
            // Guid and ChangeSetGuid are overwritten too, so the target's Key changes to the
            // source's. A null item throws, and no PropertyChanged event fires, so call
            // RaiseChanges if views are bound.
            this.Guid = item.Guid;
            this.ChangeSetGuid = item.ChangeSetGuid;
            this.ProjectId = item.ProjectId;
            this.PrimeProjectId = item.PrimeProjectId;
            this.ActivityId = item.ActivityId;
            this.PrimeProjectTasksId = item.PrimeProjectTasksId;
            this.FinancialPeriodId = item.FinancialPeriodId;
            this.WBSId = item.WBSId;
            this.PrimeParentProjectTasksId = item.PrimeParentProjectTasksId;
            this.PlannedValueLabor = item.PlannedValueLabor;
            this.ActualLabor = item.ActualLabor;
            this.LastUpdate = item.LastUpdate;
        }

        /// <summary>
        /// Deserializes the object from a byte stream
        /// </summary>
        /// <param name="reader">The binary reader being used to deserialize</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads must follow Serialize field for field. With no names or version marker in the
            // bytes, any reorder or insertion on one side misreads every later field.
            Guid = new Guid(reader.ReadBytes(16));

            ChangeSetGuid = new Guid(reader.ReadBytes(16));

            ProjectId = reader.ReadInt32();

            // A nullable field is a one-byte presence flag, followed by its value only when the
            // flag is true.
            PrimeProjectId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            ActivityId = reader.ReadInt32();

            PrimeProjectTasksId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            FinancialPeriodId = reader.ReadInt32();

            WBSId = reader.ReadInt32();

            PrimeParentProjectTasksId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;

            // After its flag, a decimal takes a fixed 16 bytes, scale included.
            PlannedValueLabor = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;

            ActualLabor = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;

            // FromBinary restores the stored Kind. A Local value is shifted into the reading
            // machine's time zone.
            LastUpdate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;

        }

        /// <summary>
        /// Serializes the object to a byte stream
        /// </summary>
        /// <param name="writer">The binary writer encoding the data</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Minimum size is 48 bytes of fixed fields (two 16-byte Guids and four 4-byte ints)
            // plus 6 flag bytes, 54 in all. With every nullable set, add 3×4 + 2×16 + 8 = 52
            // bytes, for 106.
            writer.Write(Guid.ToByteArray());

            writer.Write(ChangeSetGuid.ToByteArray());

            writer.Write(ProjectId);

            writer.Write(PrimeProjectId.HasValue);
            if (PrimeProjectId.HasValue)
            {
                writer.Write((int)PrimeProjectId);
            }

            writer.Write(ActivityId);

            writer.Write(PrimeProjectTasksId.HasValue);
            if (PrimeProjectTasksId.HasValue)
            {
                writer.Write((int)PrimeProjectTasksId);
            }

            // FinancialPeriodId and WBSId are non-nullable and written without flags, so making
            // either one nullable changes the byte layout on both sides.
            writer.Write(FinancialPeriodId);

            writer.Write(WBSId);

            writer.Write(PrimeParentProjectTasksId.HasValue);
            if (PrimeParentProjectTasksId.HasValue)
            {
                writer.Write((int)PrimeParentProjectTasksId);
            }

            writer.Write(PlannedValueLabor.HasValue);
            if (PlannedValueLabor.HasValue)
            {
                writer.Write((decimal)PlannedValueLabor);
            }

            writer.Write(ActualLabor.HasValue);
            if (ActualLabor.HasValue)
            {
                writer.Write((decimal)ActualLabor);
            }

            writer.Write(LastUpdate.HasValue);
            if (LastUpdate.HasValue)
            {
                // ToBinary packs Kind and ticks into one 8-byte value.
                writer.Write(((DateTime)LastUpdate).ToBinary());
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
