/*
 * Holds a mandator record keyed by its Guid. It moves that record through cloning, comparison,
 * in-place update and a binary stream. Clone, Equals, Update, Serialize and Deserialize all handle
 * Guid and Name, so a new field has to be added to each, with Serialize and Deserialize kept in
 * the same order. Setters raise no events, so listeners are notified only through RaiseChanges or
 * RaisePropertyChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ComponentModel;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{

    [Serializable]

    public class MandatorData : ICloneable, IEquatable<MandatorData>, IUpdatable<MandatorData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "Mandator";

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.Mandator; }
        }

        public virtual object MyId
        {
            // The Guid is boxed, and Key uses its default hyphenated format: "Mandator_" followed
            // by 36 characters.
            get { return Guid; }
        }

        public virtual string Key
        {
            get { return "Mandator_" + MyId?.ToString(); }
        }

        public virtual string Image
        {
            get { return "Mandator16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            var res = new Dictionary<string, string>();
            res.Add("New", "NewMandator");
            return res;
        }

        /// <summary>
        /// This property represents the Mandant_GUID property in the database.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// This property represents the Mandant_Name property in the database.
        /// </summary>
        public string Name { get; set; }

        public MandatorData() { }

        public MandatorData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            MandatorData obj = new MandatorData();
            obj.Guid = this.Guid;
            obj.Name = this.Name;

            return obj;
        }

        public virtual bool Equals(MandatorData other)
        {
            if (other == null) return false;

            // Guid equality compares all 16 bytes, and Name uses string value equality, where null
            // and empty differ.
            if (this.Guid != other.Guid) return false;
            if (this.Name != other.Name) return false;

            return true;
        }

        public virtual void Update(MandatorData item)
        {           
            // There is no null check, so a null item throws NullReferenceException.
            this.Guid = item.Guid;
            this.Name = item.Name;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            // Exactly 16 bytes must follow, because Serialize writes the raw Guid with no length
            // prefix. A short stream yields fewer bytes, and the Guid constructor then throws.
            this.Guid = new Guid(reader.ReadBytes(16));
            this.Name = reader.ReadString() ?? string.Empty;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.Guid.ToByteArray());
            // A null Name is stored as empty, so a round trip turns null into "" and the copy no
            // longer equals the original.
            writer.Write(this.Name ?? string.Empty);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }
    }
}
