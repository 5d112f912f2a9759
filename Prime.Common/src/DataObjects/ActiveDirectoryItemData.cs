/*
 * Holds a string Id mapped to a PrimeEntityType name and a PrimeEntityId, with an Ignore flag and
 * an optional LastSync time. Clone, Equals and Update cover all five properties. Serialize and
 * Deserialize share a positional layout in which the two strings have no presence flags, so null
 * strings come back as empty strings, while LastSync carries a flag and keeps its null.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
    [Serializable]
    public class ActiveDirectoryItemData : ICloneable, IEquatable<ActiveDirectoryItemData>, IUpdatable<ActiveDirectoryItemData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Common

        public const string BaseKey = "ActiveDirectoryItem";

        public PrimeSelectionType SelectionType
        { get { return PrimeSelectionType.ActiveDirectoryItem; } }

        /// <summary>
        /// MyId is the string Id itself. For a null Id, the null-conditional ToString yields null
        /// and Key is just "ActiveDirectoryItem_", the same as for an empty Id.
        /// </summary>
        public virtual object MyId => Id;

        public virtual string Key => "ActiveDirectoryItem_" + MyId?.ToString();

        public virtual string Image => "ActiveDirectoryItem16";

        /// <summary>
        /// Returns a new map with the single "New" to "NewActiveDirectoryItem" entry.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> list = new Dictionary<string, string>
            {
                { "New", "NewActiveDirectoryItem" }
            };
            return list;
        }
        #endregion

        #region Properties

        public string Id { get; set; }

        public bool Ignore { get; set; }

        public DateTime? LastSync { get; set; }

        public string PrimeEntityType { get; set; }

        public int PrimeEntityId { get; set; }
        #endregion

        #region factory, Clone, BinarySerializable

        public ActiveDirectoryItemData()
            : base()
        { }

        /// <summary>
        /// Serialization support for Binary Serializer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ActiveDirectoryItemData(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Deserialization constructor; the shared helper fills this instance, mirroring
            // GetObjectData.
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies all five properties; the strings are immutable, so sharing them is harmless, and
        /// the clone has no event subscribers.
        /// </summary>
        public virtual object Clone()
        {
            ActiveDirectoryItemData newObj = new ActiveDirectoryItemData();

            // simple properties

            newObj.Id = Id;

            newObj.Ignore = Ignore;

            newObj.LastSync = LastSync;

            newObj.PrimeEntityType = PrimeEntityType;

            newObj.PrimeEntityId = PrimeEntityId;

            return newObj;
        }

        /// <summary>
        /// Id and PrimeEntityType compare ordinally and case-sensitively, and null differs from
        /// empty, so an item with a null Id is not equal to its own serialized round trip.
        /// </summary>
        public virtual bool Equals(ActiveDirectoryItemData other)
        {
            if (other == null)
                return false;

            if (Id != other.Id)
                return false;

            if (Ignore != other.Ignore)
                return false;

            if (LastSync != other.LastSync)
                return false;

            if (PrimeEntityType != other.PrimeEntityType)
                return false;

            if (PrimeEntityId != other.PrimeEntityId)
                return false;

            return true;
        }

        /// <summary>
        /// Overwrites all five values, Id included, with no change event; a null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(ActiveDirectoryItemData item)
        {
            Id = item.Id;

            Ignore = item.Ignore;

            LastSync = item.LastSync;

            PrimeEntityType = item.PrimeEntityType;

            PrimeEntityId = item.PrimeEntityId;
        }

        /// <summary>
        /// Reads in Serialize's order: Id string, Ignore, LastSync flag with an optional date,
        /// PrimeEntityType string, PrimeEntityId.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            Id = reader.ReadString() ?? string.Empty;

            Ignore = reader.ReadBoolean();

            // The eight date bytes are read only when the presence flag is true; otherwise
            // LastSync becomes null.
            if (reader.ReadBoolean())
            { LastSync = DateTime.FromBinary(reader.ReadInt64()); }
            else
            { LastSync = null; }


            PrimeEntityType = reader.ReadString() ?? string.Empty;

            PrimeEntityId = reader.ReadInt32();
        }

        /// <summary>
        /// With empty strings and no LastSync this writes 1+1+1+1+4 = 8 bytes: two one-byte length
        /// prefixes, the Ignore byte, the flag and the Int32 PrimeEntityId.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // BinaryWriter.Write(string) rejects null, so a null Id is sent as an empty string.
            writer.Write(Id??string.Empty);

            writer.Write(Ignore);

            writer.Write(LastSync != null);
            if (LastSync != null)
            { writer.Write(LastSync.Value.ToBinary()); }


            writer.Write(PrimeEntityType??string.Empty);

            writer.Write(PrimeEntityId);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty name tells listeners that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent(string.Empty);
        }
        #endregion

    }

}
