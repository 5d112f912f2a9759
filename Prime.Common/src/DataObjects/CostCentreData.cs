/*
 * Holds one cost centre record, a Guid id, an integer number and an optional description, and
 * carries it between instances, a binary stream and a formatter. Clone, Equals and Update handle
 * all three values, Id included, while Serialize and Deserialize keep one shared field order. A
 * presence flag in front of Description lets a null come back as null. Setters raise no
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
    public class CostCentreData : ICloneable, IEquatable<CostCentreData>, IUpdatable<CostCentreData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "CostCentre";
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.CostCentre; }
        }
        public virtual object MyId
        {
            get { return Id; }
        }
        public virtual string Key
        {
            // "CostCentre_" plus the Guid's 36-character text gives a 47-character key.
            get { return "CostCentre_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "CostCentre16"; }
        }
        /// <summary>
        /// Each call returns a new dictionary, so a caller's changes stay local.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> lCommands = new Dictionary<string, string>();
            lCommands.Add("New", "NewCostCentre");
            return lCommands;
        }

        public Guid Id { get; set; }

        public Int32 Number { get; set; }

        public String Description { get; set; }

        public CostCentreData()
        {
        }
        /// <summary>
        /// Formatter constructor, filled through the BinarySerializable helper that GetObjectData
        /// also uses.
        /// </summary>
        public CostCentreData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            CostCentreData result = new CostCentreData();
            result.Id = Id;
            result.Number = Number;
            result.Description = Description;
            return result;
        }
        /// <summary>
        /// Null and empty Description differ here; because the flag preserves null, a round-tripped
        /// copy still compares equal.
        /// </summary>
        public virtual bool Equals(CostCentreData other)
        {
            if (other == null) return false;
            if (Id != other.Id) return false;
            if (Number != other.Number) return false;
            if (Description != other.Description) return false;
            return true;
        }
        /// <summary>
        /// Copies Id, Number and Description from item, which must not be null, and raises no
        /// notification.
        /// </summary>
        public virtual void Update(CostCentreData item)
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
            // A false flag means no string was written, so nothing more is read and Description is
            // set to null.
            Boolean descriptionIsNotNull = reader.ReadBoolean();
            Description = descriptionIsNotNull ? reader.ReadString() : null;
        }

        /// <summary>
        /// With a null Description the record is 21 bytes: 16 Guid bytes, 4 for Number, 1 flag
        /// byte; "Hall" adds one length byte and four characters, 26 bytes.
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
