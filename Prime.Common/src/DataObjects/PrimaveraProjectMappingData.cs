/*
 * Holds a mapping of three integers: PrimaveraId, WbsId and PrimeId. It plugs into the cache and
 * UI through IPrimeData with empty text, a fixed icon, a selection type and a single New command.
 * The key is built from PrimaveraId alone, while Clone, Equals and Update cover all three
 * integers. Serialize and Deserialize write the three values back to back with no flags, because
 * none of them can be null. The special constructor and GetObjectData route runtime serialization
 * through BinarySerializable, and PropertyChanged fires only on explicit calls.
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
    public class PrimaveraProjectMappingData : IPrimeData, ICloneable, IEquatable<PrimaveraProjectMappingData>, IUpdatable<PrimaveraProjectMappingData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {

        // [Prime] This coding was auto generated, changes may be lost

        #region Properties

        public int PrimaveraId { get; set; }
        /// <summary>
        /// Compared, cloned and serialized, but it does not contribute to MyId or Key.
        /// </summary>
        public int WbsId { get; set; }
        public int PrimeId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PrimaveraProjectMappingData class.
        /// </summary>
        public PrimaveraProjectMappingData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PrimaveraProjectMappingData class from serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public PrimaveraProjectMappingData(SerializationInfo info, StreamingContext context)
        {
            // Pairs with GetObjectData, since both go through BinarySerializable.
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion


        #region IPrimeData Members
        public virtual string Text
        {
            get
            {
                // Always empty, so this item has no display text of its own.
                return String.Empty;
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
                return PrimeSelectionType.PrimaveraProjectMapping;
            }
        }

        public virtual object MyId
        {
            get
            {
                // The int is boxed as object, so identity rests on PrimaveraId only.
                return PrimaveraId;
            }
        }

        public virtual string Key
        {
            get
            {
                // The boxed int is formatted as decimal text, so a PrimaveraId of 42 gives
                // "PrimaveraProjectMapping_42". Two mappings with the same PrimaveraId but
                // different WbsId or PrimeId share this key even though Equals reports them
                // different.
                return "PrimaveraProjectMapping_" + MyId;
            }
        }

        public virtual string Image
        {
            get
            {
                return "PrimaveraProjectMapping16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built per call, so changes by one caller do not leak into
            // another.
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewPrimaveraProjectMapping");
            return commands;
        }

        /// <summary>
        /// Same text as the Key prefix before the underscore.
        /// </summary>
        public const string BaseKey = "PrimaveraProjectMapping";

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new PrimaveraProjectMappingData that is a copy of this instance.
        /// </summary>
        public virtual object Clone()
        {
            // Copies the three ints. The new instance shares nothing with the source and has no
            // event subscribers.
            PrimaveraProjectMappingData retVal = new PrimaveraProjectMappingData();
            retVal.PrimaveraId = this.PrimaveraId;
            retVal.WbsId = this.WbsId;
            retVal.PrimeId = this.PrimeId;
            return retVal;
        }

        #endregion

        #region IEquatable<PrimaveraProjectMappingData> Members

        /// <summary>
        /// Determines whether another PrimaveraProjectMappingData is equal to this instance.
        /// </summary>
        public virtual bool Equals(PrimaveraProjectMappingData other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares all three ints in declaration order and returns false at the first
            // mismatch, so equal Keys do not imply equality.
            if (this.PrimaveraId != other.PrimaveraId)
            {
                return false;
            }
            if (this.WbsId != other.WbsId)
            {
                return false;
            }
            if (this.PrimeId != other.PrimeId)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IUpdatable<PrimaveraProjectMappingData> Members
        /// <summary>
        /// Updates this PrimaveraProjectMappingData with the contents of another PrimaveraProjectMappingData.
        /// </summary>
        public virtual void Update(PrimaveraProjectMappingData item)
        {
            // Copies all three values, PrimaveraId included, so the Key changes to match the
            // source. A null item throws, and no notification is raised.
            this.PrimaveraId = item.PrimaveraId;
            this.WbsId = item.WbsId;
            this.PrimeId = item.PrimeId;
        }

        #endregion

        #region Binary Serialization
        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads three 4-byte ints in the order Serialize writes them, so each record is
            // exactly 12 bytes. Swapping two lines here or there would silently exchange values
            // rather than fail.
            this.PrimaveraId = reader.ReadInt32();
            this.WbsId = reader.ReadInt32();
            this.PrimeId = reader.ReadInt32();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // Fixed-width ints with no presence flags, since none of the fields is nullable.
            writer.Write(this.PrimaveraId);
            writer.Write(this.WbsId);
            writer.Write(this.PrimeId);
        }
        #endregion

        #region ISerializable Members

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Delegates runtime serialization to BinarySerializable, matching the special
            // constructor.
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
            // No-op when no handler is attached.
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
            // Overridable hook that by default forwards to RaisePropertyChangedEvent.
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Force a update on all relevent properties on this object
        /// </summary>
        public void RaiseChanges()
        {
            // The empty name tells listeners to refresh all properties.
            RaisePropertyChangedEvent(string.Empty);
        }

        #endregion

    }
}
