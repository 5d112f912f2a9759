/*
 * Holds one property-list entry identified by PropertyListId and Id. It moves that entry through
 * cloning, comparison, in-place update and a binary stream. Those five methods all handle the same
 * three fields, so a new field must be added to each, and Serialize and Deserialize must stay in
 * the same order. Setters raise no events, so listeners learn of changes only through RaiseChanges
 * or RaisePropertyChangedEvent.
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

    public class GenericPropertyListValueData : ICloneable, IEquatable<GenericPropertyListValueData>, IUpdatable<GenericPropertyListValueData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "GenericPropertyListValue";

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.GenericPropertyListValue; }
        }

        public virtual object MyId
        {
            // Joins both ids with a semicolon: PropertyListId 3 and Id 7 give "3;7", so Key
            // becomes "GenericPropertyListValue_3;7".
            get { return PropertyListId.ToString() + ";" + Id.ToString(); }
        }

        public virtual string Key
        {
            get { return "GenericPropertyListValue_" + MyId?.ToString(); }
        }

        public virtual string Image
        {
            get { return "GenericPropertyListValue16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            // Builds a fresh dictionary on each call, so a caller that adds commands changes only
            // its own copy.
            var res = new Dictionary<string, string>();
            res.Add("New", "NewGenericPropertyListValue");
            return res;
        }

        public int PropertyListId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        public GenericPropertyListValueData() { }

        public GenericPropertyListValueData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            GenericPropertyListValueData obj = new GenericPropertyListValueData();
            obj.PropertyListId = this.PropertyListId;
            obj.Id = this.Id;
            obj.Name = this.Name;

            return obj;
        }

        public virtual bool Equals(GenericPropertyListValueData other)
        {
            if (other == null) return false;

            if (this.PropertyListId != other.PropertyListId) return false;
            if (this.Id != other.Id) return false;
            // String == compares by value, so two null names count as equal, but null and empty do
            // not.
            if (this.Name != other.Name) return false;

            return true;
        }

        public virtual void Update(GenericPropertyListValueData item)
        {           
            // There is no null check, so a null item throws NullReferenceException.
            this.PropertyListId = item.PropertyListId;
            this.Id = item.Id;
            this.Name = item.Name;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads in the exact order Serialize writes: two 4-byte integers, then a
            // length-prefixed string.
            this.PropertyListId = reader.ReadInt32();
            this.Id = reader.ReadInt32();
            this.Name = reader.ReadString() ?? string.Empty;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.PropertyListId);
            writer.Write(this.Id);
            // A null Name is written as empty, so a round trip turns null into "" and Equals with
            // the original then fails. For example, Name "Ab" takes 8 bytes of ids, one length
            // byte and two characters, 11 bytes in all.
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
            // An empty property name tells INotifyPropertyChanged listeners that all properties
            // may have changed.
            this.RaisePropertyChangedEvent("");
        }
    }
}
