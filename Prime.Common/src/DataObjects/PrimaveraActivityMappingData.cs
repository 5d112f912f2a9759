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
    /// A cached data object mapping a Primavera activity to a project task
    /// </summary>
    [Serializable]
    public class PrimaveraActivityMappingData : IPrimeData, ICloneable, IEquatable<PrimaveraActivityMappingData>, IUpdatable<PrimaveraActivityMappingData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Interface properties

        /// <summary>
        /// Default base key
        /// </summary>
        public const string BaseKey = "PrimaveraActivityMapping";

        /// <summary>
        /// Gets the text field
        /// </summary>
        public virtual string Text
        {
            get
            {
                // Mappings have no display text; Text is always an empty string.
                return "";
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
            // Every argument is ignored, so mappings are visible under all settings.
            return true;
        }

        /// <summary>
        /// Selection type
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.PrimaveraActivityMapping;
            }
        }

        /// <summary>
        /// Unique identifier of the item
        /// </summary>
        public virtual object MyId
        {
            get
            {
                // MyId is the activity id rather than a Guid. Two mappings for the same activity
                // but different tasks therefore share one Key and collide in keyed lookups.
                return this.PrimaveraActivityId;
            }
        }

        /// <summary>
        /// Key identifier
        /// </summary>
        public virtual string Key
        {
            get
            {
                // Example: PrimaveraActivityId 1234 gives "PrimaveraActivityMapping_1234". The
                // boxed int is never null.
                return "PrimaveraActivityMapping_" + this.MyId?.ToString();
            }
        }

        /// <summary>
        /// Image key
        /// </summary>
        public virtual string Image
        {
            get
            {
                return "PrimaveraActivityMapping16";
            }
        }

        /// <summary>
        /// Returns the named commands for this item
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewPrimaveraActivityMapping");
            return commands;
        }

        #endregion

        #region Properties


        /// <summary> 
        /// Inner value for PrimaveraActivityId
        /// </summary>
        public int PrimaveraActivityId { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeProjectid
        /// </summary>
        public int PrimeProjectid { get; set; } = default(int);


        /// <summary> 
        /// Inner value for PrimeProjectTaskGuid
        /// </summary>
        public Guid PrimeProjectTaskGuid { get; set; } = Guid.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public PrimaveraActivityMappingData() { }
        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info">The serialization info</param>
        /// <param name="context">The streaming context</param>
        public PrimaveraActivityMappingData(SerializationInfo info, StreamingContext context)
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
            PrimaveraActivityMappingData ret = new PrimaveraActivityMappingData();

            // All three fields are value types, so the copy is fully independent. PropertyChanged
            // subscribers are not copied.
            ret.PrimaveraActivityId = this.PrimaveraActivityId;
            ret.PrimeProjectid = this.PrimeProjectid;
            ret.PrimeProjectTaskGuid = this.PrimeProjectTaskGuid;

            return ret;
        }

        /// <summary>
        /// Determines if two objects are equal
        /// </summary>
        /// <param name="other">Another item to compare to</param>
        /// <returns>True if the objects are equal</returns>
        public virtual bool Equals(PrimaveraActivityMappingData other)
        {
            // Equality covers all three fields, including PrimeProjectTaskGuid, which Key ignores.
            // Two mappings can therefore share a Key yet be unequal.
            if (other == null)
            {
                return false;
            }

            if (this.PrimaveraActivityId != other.PrimaveraActivityId)
            {
                return false;
            }

            if (this.PrimeProjectid != other.PrimeProjectid)
            {
                return false;
            }

            if (this.PrimeProjectTaskGuid != other.PrimeProjectTaskGuid)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update attributes from another item
        /// </summary>
        /// <param name="item">The item to pull data from</param>
        public virtual void Update(PrimaveraActivityMappingData item)
        {
            // PrimaveraActivityId is overwritten as well, so the target's Key becomes the
            // source's. A null item throws, and no change event fires.
            this.PrimaveraActivityId = item.PrimaveraActivityId;
            this.PrimeProjectid = item.PrimeProjectid;
            this.PrimeProjectTaskGuid = item.PrimeProjectTaskGuid;
        }

        /// <summary>
        /// Deserializes the object from a byte stream
        /// </summary>
        /// <param name="reader">The binary reader being used to deserialize</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Fixed 24-byte layout with no presence flags: two 4-byte ints, then a 16-byte Guid.
            // Unlike the other records it starts with no Guid or ChangeSetGuid, and the order must
            // match Serialize exactly.
            PrimaveraActivityId = reader.ReadInt32();

            PrimeProjectid = reader.ReadInt32();

            PrimeProjectTaskGuid = new Guid(reader.ReadBytes(16));

        }

        /// <summary>
        /// Serializes the object to a byte stream
        /// </summary>
        /// <param name="writer">The binary writer encoding the data</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Any change here must be made at the same position in Deserialize, since the bytes
            // carry no field names.
            writer.Write(PrimaveraActivityId);

            writer.Write(PrimeProjectid);

            // ToByteArray and new Guid(byte[]) use the same 16-byte order, so the Guid reads back
            // unchanged.
            writer.Write(PrimeProjectTaskGuid.ToByteArray());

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
