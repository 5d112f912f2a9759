/*
 * Holds one cost unit record, a Guid id, an integer number and an optional description, and moves
 * it between instances, a binary stream and a formatter. Clone, Equals and Update work over all
 * three values, Id included, and Serialize and Deserialize depend on one shared field order.
 * Description is written after a presence flag, so a null comes back as null. Setters raise no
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
    public class CostUnitData : ICloneable, IEquatable<CostUnitData>, IUpdatable<CostUnitData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "CostUnit";
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.CostUnit; }
        }
        public virtual object MyId
        {
            get { return Id; }
        }
        public virtual string Key
        {
            // "CostUnit_" plus the Guid's 36-character text gives a 45-character key.
            get { return "CostUnit_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "CostUnit16"; }
        }
        /// <summary>
        /// A fresh dictionary per call means one caller's edits never reach another.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> lCommands = new Dictionary<string, string>();
            lCommands.Add("New", "NewCostUnit");
            return lCommands;
        }

        public Guid Id { get; set; }

        public Int32 Number { get; set; }

        public String Description { get; set; }

        public CostUnitData()
        {
        }
        /// <summary>
        /// Formatter constructor, filled through the BinarySerializable helper that GetObjectData
        /// also uses.
        /// </summary>
        public CostUnitData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            CostUnitData result = new CostUnitData();
            result.Id = Id;
            result.Number = Number;
            result.Description = Description;
            return result;
        }
        /// <summary>
        /// Null and empty Description are unequal here; since the flag preserves null, a
        /// round-tripped copy equals its source.
        /// </summary>
        public virtual bool Equals(CostUnitData other)
        {
            if (other == null) return false;
            if (Id != other.Id) return false;
            if (Number != other.Number) return false;
            if (Description != other.Description) return false;
            return true;
        }
        /// <summary>
        /// Copies Id, Number and Description from item, which must not be null, and leaves
        /// listeners unnotified.
        /// </summary>
        public virtual void Update(CostUnitData item)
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
            // When the flag is false nothing follows for Description, so it is set to null and no
            // string is read.
            Boolean descriptionIsNotNull = reader.ReadBoolean();
            Description = descriptionIsNotNull ? reader.ReadString() : null;
        }

        /// <summary>
        /// A null Description yields 21 bytes: 16 Guid bytes, 4 for Number, 1 flag byte; "Tool"
        /// adds one length byte and four characters, 26 bytes in all.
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
