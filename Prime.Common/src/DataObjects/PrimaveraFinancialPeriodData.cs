/*
 * Holds one financial-period record: its own Guid, a second Guid named ChangeSetGuid, an integer
 * Id, and three optional timestamps. It plugs into the cache and UI through IPrimeData with a
 * fixed icon, a selection type, a Guid-based key and a single New command, but it shows empty
 * text. Clone, Equals and Update each walk all six properties. Serialize and Deserialize share one
 * byte layout in which each nullable timestamp is a presence flag followed by the value only when
 * set. Runtime serialization goes through BinarySerializable via the special constructor and
 * GetObjectData. PropertyChanged fires only on explicit calls, because the properties are
 * auto-implemented.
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
    public class PrimaveraFinancialPeriodData : IPrimeData, ICloneable, IEquatable<PrimaveraFinancialPeriodData>, IUpdatable<PrimaveraFinancialPeriodData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {

        // [Prime] This coding was auto generated, changes may be lost

        #region Properties

        public Guid Guid { get; set; }
        /// <summary>
        /// Stored and compared like the other fields. Nothing in this class resolves it to another
        /// object.
        /// </summary>
        public Guid ChangeSetGuid { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Start, Finish and LastUpdate may each be null independently. No ordering between them is
        /// checked anywhere in this class.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? Finish { get; set; }
        public DateTime? LastUpdate { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PrimaveraFinancialPeriodData class.
        /// </summary>
        public PrimaveraFinancialPeriodData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PrimaveraFinancialPeriodData class from serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public PrimaveraFinancialPeriodData(SerializationInfo info, StreamingContext context)
        {
            // Counterpart of GetObjectData, and both delegate to BinarySerializable.
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion


        #region IPrimeData Members
        public virtual string Text
        {
            get
            {
                // Always empty, so any display that relies on Text shows nothing for this item.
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
                return PrimeSelectionType.PrimaveraFinancialPeriod;
            }
        }

        public virtual object MyId
        {
            get
            {
                // Identity is the Guid alone. Two periods with the same Guid share a Key even when
                // Equals reports them different.
                return Guid;
            }
        }

        public virtual string Key
        {
            get
            {
                // Builds the prefix, an underscore and the Guid's default 36-character hyphenated
                // text.
                return "PrimaveraFinancialPeriod_" + MyId;
            }
        }

        public virtual string Image
        {
            get
            {
                return "PrimaveraFinancialPeriod16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built per call, so callers may change it freely.
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewPrimaveraFinancialPeriod");
            return commands;
        }

        /// <summary>
        /// Same text as the Key prefix before the underscore.
        /// </summary>
        public const string BaseKey = "PrimaveraFinancialPeriod";

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new PrimaveraFinancialPeriodData that is a copy of this instance.
        /// </summary>
        public virtual object Clone()
        {
            // Member-wise copy. Guid and DateTime? are value types, so the copy shares no state
            // with the source and has no event subscribers.
            PrimaveraFinancialPeriodData retVal = new PrimaveraFinancialPeriodData();
            retVal.Guid = this.Guid;
            retVal.ChangeSetGuid = this.ChangeSetGuid;
            retVal.Id = this.Id;
            retVal.Start = this.Start;
            retVal.Finish = this.Finish;
            retVal.LastUpdate = this.LastUpdate;
            return retVal;
        }

        #endregion

        #region IEquatable<PrimaveraFinancialPeriodData> Members

        /// <summary>
        /// Determines whether another PrimaveraFinancialPeriodData is equal to this instance.
        /// </summary>
        public virtual bool Equals(PrimaveraFinancialPeriodData other)
        {
            if (other == null)
            {
                return false;
            }
            // Fields are checked in declaration order, and the first difference returns false.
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
            // Lifted DateTime? comparison: null equals null, and two values compare by ticks only,
            // ignoring Kind.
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
            return true;
        }
        #endregion

        #region IUpdatable<PrimaveraFinancialPeriodData> Members
        /// <summary>
        /// Updates this PrimaveraFinancialPeriodData with the contents of another PrimaveraFinancialPeriodData.
        /// </summary>
        public virtual void Update(PrimaveraFinancialPeriodData item)
        {
            // Copies every field, including Guid, so this instance takes on the source's identity
            // and Key. A null item throws, and no change notification is raised.
            this.Guid = item.Guid;
            this.ChangeSetGuid = item.ChangeSetGuid;
            this.Id = item.Id;
            this.Start = item.Start;
            this.Finish = item.Finish;
            this.LastUpdate = item.LastUpdate;
        }

        #endregion

        #region Binary Serialization
        /// <summary>
        /// Must mirror Serialize exactly: two 16-byte Guids, a 4-byte Id, then three pairs of a
        /// flag byte and an optional 8-byte timestamp. Size ranges from 39 bytes (all timestamps
        /// null) to 63. With Start and Finish set and LastUpdate null it is 39 + 8 + 8 = 55.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // The Guid(byte[]) constructor needs exactly 16 bytes. A truncated stream makes
            // ReadBytes return fewer, and the constructor then throws.
            this.Guid = new Guid(reader.ReadBytes(16));
            this.ChangeSetGuid = new Guid(reader.ReadBytes(16));
            this.Id = reader.ReadInt32();
            // The flag is read first. Only when it is true is the next Int64 consumed as a
            // ToBinary value, so a misaligned stream shifts every later field.
            this.Start = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.Finish = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.LastUpdate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.Guid.ToByteArray());
            writer.Write(this.ChangeSetGuid.ToByteArray());
            writer.Write(this.Id);
            // Each nullable timestamp becomes a one-byte flag plus, only when present, its 64-bit
            // ToBinary value, which keeps the Kind.
            writer.Write(this.Start.HasValue);
            if (this.Start.HasValue) writer.Write(this.Start.Value.ToBinary());
            writer.Write(this.Finish.HasValue);
            if (this.Finish.HasValue) writer.Write(this.Finish.Value.ToBinary());
            writer.Write(this.LastUpdate.HasValue);
            if (this.LastUpdate.HasValue) writer.Write(this.LastUpdate.Value.ToBinary());
        }
        #endregion

        #region ISerializable Members

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Runtime serialization is handed to BinarySerializable, matching the serialization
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
            // Without a subscriber nothing happens.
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
            // An empty name signals that all properties changed, so bindings refresh every value.
            RaisePropertyChangedEvent(string.Empty);
        }

        #endregion

    }
}
