/*
 * Holds one change-set record (a Guid identity, a creation time, an optional project id, a status
 * and a user id) and exposes it to the cache and UI through IPrimeData, which supplies a fixed
 * icon, a selection type, a Guid-based key and a single New command. The five auto-properties are
 * the object's only data, and Clone, Equals and Update each copy or compare all five. Serialize
 * and Deserialize must agree on one fixed byte order. The ISerializable constructor and
 * GetObjectData both hand runtime serialization to BinarySerializable. Property-change
 * notification goes out only when a caller invokes RaisePropertyChangedEvent or RaiseChanges,
 * because the setters are plain auto-properties.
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
    public class PrimaveraChangeSetData : IPrimeData, ICloneable, IEquatable<PrimaveraChangeSetData>, IUpdatable<PrimaveraChangeSetData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {

        // [Prime] This coding was auto generated, changes may be lost

        #region Properties

        public Guid Guid { get; set; }
        public DateTime Created { get; set; }
        /// <summary>
        /// Null means no project. In the binary form this costs one flag byte, and the four-byte
        /// value follows only when it is set.
        /// </summary>
        public int? PrimeProjectId { get; set; }
        public int Status { get; set; }
        public int UserId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PrimaveraChangeSetData class.
        /// </summary>
        public PrimaveraChangeSetData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PrimaveraChangeSetData class from serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public PrimaveraChangeSetData(SerializationInfo info, StreamingContext context)
        {
            // Pairs with GetObjectData below, since both go through BinarySerializable for runtime
            // serialization.
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion


        #region IPrimeData Members
        public virtual string Text
        {
            get
            {
                // Joins the current culture's short date and short time patterns for Created with
                // a space, so the same value displays differently under different cultures.
                return this.Created.ToShortDateString() + " " + this.Created.ToShortTimeString();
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
                return PrimeSelectionType.PrimaveraChangeSet;
            }
        }

        public virtual object MyId
        {
            get
            {
                return Guid;
            }
        }

        public virtual string Key
        {
            get
            {
                // Concatenation calls Guid.ToString on the boxed MyId, giving the prefix, an
                // underscore and the 36-character hyphenated Guid form.
                return "PrimaveraChangeSet_" + MyId;
            }
        }

        public virtual string Image
        {
            get
            {
                return "PrimaveraChangeSet16";
            }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // A fresh dictionary is built on each call, so a caller that changes the returned
            // entries does not affect later calls.
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewPrimaveraChangeSet");
            return commands;
        }

        /// <summary>
        /// Equals the part of Key before the underscore.
        /// </summary>
        public const string BaseKey = "PrimaveraChangeSet";

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new PrimaveraChangeSetData that is a copy of this instance.
        /// </summary>
        public virtual object Clone()
        {
            // Member-wise copy into a new instance. The copy starts with no PropertyChanged
            // subscribers, because only the five properties are carried over.
            PrimaveraChangeSetData retVal = new PrimaveraChangeSetData();
            retVal.Guid = this.Guid;
            retVal.Created = this.Created;
            retVal.PrimeProjectId = this.PrimeProjectId;
            retVal.Status = this.Status;
            retVal.UserId = this.UserId;
            return retVal;
        }

        #endregion

        #region IEquatable<PrimaveraChangeSetData> Members

        /// <summary>
        /// Determines whether another PrimaveraChangeSetData is equal to this instance.
        /// </summary>
        public virtual bool Equals(PrimaveraChangeSetData other)
        {
            if (other == null)
            {
                return false;
            }
            if (this.Guid != other.Guid)
            {
                return false;
            }
            // DateTime inequality compares ticks only. Two Created values that differ only in Kind
            // therefore count as equal here, even though Serialize writes different bytes for
            // them.
            if (this.Created != other.Created)
            {
                return false;
            }
            // Lifted int? comparison: two nulls are equal, and null against any number is unequal.
            if (this.PrimeProjectId != other.PrimeProjectId)
            {
                return false;
            }
            if (this.Status != other.Status)
            {
                return false;
            }
            if (this.UserId != other.UserId)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IUpdatable<PrimaveraChangeSetData> Members
        /// <summary>
        /// Updates this PrimaveraChangeSetData with the contents of another PrimaveraChangeSetData.
        /// </summary>
        public virtual void Update(PrimaveraChangeSetData item)
        {
            // Overwrites every field, Guid included, so this object takes on the other item's
            // identity and Key. A null item throws NullReferenceException, and no PropertyChanged
            // is raised.
            this.Guid = item.Guid;
            this.Created = item.Created;
            this.PrimeProjectId = item.PrimeProjectId;
            this.Status = item.Status;
            this.UserId = item.UserId;
        }

        #endregion

        #region Binary Serialization
        /// <summary>
        /// Reads in exactly the order Serialize writes: 16 Guid bytes, an 8-byte Created, a flag
        /// byte, an optional 4-byte PrimeProjectId, then Status and UserId. A record is 33 bytes
        /// when PrimeProjectId is null and 37 when it is set.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Guid = new Guid(reader.ReadBytes(16));
            // FromBinary reverses ToBinary, which packs the ticks and the DateTimeKind into one
            // 64-bit value.
            this.Created = DateTime.FromBinary(reader.ReadInt64());
            this.PrimeProjectId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.Status = reader.ReadInt32();
            this.UserId = reader.ReadInt32();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.Guid.ToByteArray());
            writer.Write(this.Created.ToBinary());
            // The flag is written first and the value only when present, so Deserialize uses the
            // flag to decide whether four more bytes follow.
            writer.Write(this.PrimeProjectId.HasValue);
            if (this.PrimeProjectId.HasValue) writer.Write(this.PrimeProjectId.Value);
            writer.Write(this.Status);
            writer.Write(this.UserId);
        }
        #endregion

        #region ISerializable Members

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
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
            // Does nothing when no handler is attached.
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
            // Protected hook that subclasses can override. By default it only forwards to
            // RaisePropertyChangedEvent.
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Force a update on all relevent properties on this object
        /// </summary>
        public void RaiseChanges()
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", so bound views re-read every value.
            RaisePropertyChangedEvent(string.Empty);
        }

        #endregion

    }
}
