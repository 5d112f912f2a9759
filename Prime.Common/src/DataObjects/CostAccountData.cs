/*
 * Holds one cost account record, a Guid id, an integer number and an optional description, and
 * moves it between instances, a binary stream and a formatter. Clone, Equals and Update cover all
 * three values, Id included, and Serialize and Deserialize share one field order. Description
 * travels behind a presence flag, so a null survives the binary round trip. Setters raise no
 * PropertyChanged events; RaiseChanges announces bulk changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;
using System.ComponentModel;

namespace Prime.DataObjects
{
    [Serializable]
    public class CostAccountData : ICloneable, IEquatable<CostAccountData>, IUpdatable<CostAccountData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "CostAccount";
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.CostAccount; }
        }
        public virtual object MyId
        {
            get { return Id; }
        }
        public virtual string Key
        {
            // "CostAccount_" plus the Guid's 36-character text gives a 48-character key.
            get { return "CostAccount_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "CostAccount16"; }
        }
        /// <summary>
        /// Returns a new dictionary per call, so callers may change it without side effects.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> lCommands = new Dictionary<string, string>();
            lCommands.Add("New", "NewCostAccount");
            return lCommands;
        }

        public Guid Id { get; set; }

        public Int32 Number { get; set; }

        public String Description { get; set; }

        public CostAccountData()
        {
        }
        /// <summary>
        /// Formatter constructor, filled through the BinarySerializable helper that GetObjectData
        /// also uses.
        /// </summary>
        public CostAccountData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            CostAccountData result = new CostAccountData();
            result.Id = Id;
            result.Number = Number;
            result.Description = Description;
            return result;
        }
        /// <summary>
        /// Null and empty Description differ here, but since the presence flag keeps null intact a
        /// round-tripped copy still equals its original.
        /// </summary>
        public virtual bool Equals(CostAccountData other)
        {
            if (other == null) return false;
            if (Id != other.Id) return false;
            if (Number != other.Number) return false;
            if (Description != other.Description) return false;
            return true;
        }
        /// <summary>
        /// Copies Id, Number and Description from item, which must not be null, without raising
        /// PropertyChanged.
        /// </summary>
        public virtual void Update(CostAccountData item)
        {
            Id = item.Id;
            Number = item.Number;
            Description = item.Description;
        }
        #region Serialization
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            Number = reader.ReadInt32();
            // The flag says whether a string follows; when it is false no string bytes are read
            // and Description becomes null.
            Boolean descriptionIsNotNull = reader.ReadBoolean();
            Description = descriptionIsNotNull ? reader.ReadString() : null;
        }

        /// <summary>
        /// A null Description gives 21 bytes: 16 for the Guid, 4 for Number, 1 for the flag; "Rent"
        /// adds a length byte and four characters for 26.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(Number);
            writer.Write(Description != null);
            if (Description != null) writer.Write(Description ?? string.Empty);
        }

        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        /// <summary>
        /// NonSerialized on the backing delegate keeps subscribers out of formatter output.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty name signals that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
