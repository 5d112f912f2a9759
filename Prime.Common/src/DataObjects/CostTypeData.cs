/*
 * Holds one cost type record, a Guid id, an integer number and an optional description, and passes
 * it between instances, a binary stream and a formatter. Clone, Equals and Update all include the
 * three values, Id among them, and Serialize and Deserialize must keep the same field order.
 * Description is preceded by a presence flag so that null is restored as null. Setters raise no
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
    public class CostTypeData : ICloneable, IEquatable<CostTypeData>, IUpdatable<CostTypeData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "CostType";
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.CostType; }
        }
        public virtual object MyId
        {
            get { return Id; }
        }
        public virtual string Key
        {
            // "CostType_" plus the Guid's 36-character text gives a 45-character key.
            get { return "CostType_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "CostType16"; }
        }
        /// <summary>
        /// Each call builds a new dictionary, so callers can alter it safely for themselves.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> lCommands = new Dictionary<string, string>();
            lCommands.Add("New", "NewCostType");
            return lCommands;
        }

        public Guid Id { get; set; }

        public Int32 Number { get; set; }

        public String Description { get; set; }

        public CostTypeData()
        {
        }
        /// <summary>
        /// Formatter constructor, filled through the BinarySerializable helper that GetObjectData
        /// also uses.
        /// </summary>
        public CostTypeData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            CostTypeData result = new CostTypeData();
            result.Id = Id;
            result.Number = Number;
            result.Description = Description;
            return result;
        }
        /// <summary>
        /// An empty and a null Description count as different; the presence flag keeps null intact,
        /// so a round-tripped copy stays equal.
        /// </summary>
        public virtual bool Equals(CostTypeData other)
        {
            if (other == null) return false;
            if (Id != other.Id) return false;
            if (Number != other.Number) return false;
            if (Description != other.Description) return false;
            return true;
        }
        /// <summary>
        /// Copies Id, Number and Description from item, which must not be null, with no change
        /// notification.
        /// </summary>
        public virtual void Update(CostTypeData item)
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
            // Only when the flag is true is a string read; otherwise Description becomes null and
            // the read stops here.
            Boolean descriptionIsNotNull = reader.ReadBoolean();
            Description = descriptionIsNotNull ? reader.ReadString() : null;
        }

        /// <summary>
        /// A null Description takes 21 bytes: 16 for the Guid, 4 for Number, 1 for the flag; a
        /// description of "Fuel" adds a length byte and four characters for 26.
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
