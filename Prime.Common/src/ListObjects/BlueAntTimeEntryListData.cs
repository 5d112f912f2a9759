/*
 * Extends a base time-entry record with five display strings: customer, project, activity,
 * employee and sync state description. Clone, Equals, Update and binary serialization each call
 * the base class first and then handle these five strings. In the binary stream the base fields
 * therefore come first, followed by the five strings in a fixed order. The serialization
 * constructor and GetObjectData pass this stream through BinarySerializable, which stores the
 * bytes produced by BinaryConverter.CompressByteArray under the single key "data".
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.Common;

namespace Prime.ListObjects
{
    /// <summary>
    /// Datenobjekt der Webbuchung
    /// </summary>
    [Serializable]
    public class BlueAntTimeEntryListData : BlueAntTimeEntryData, ICloneable, IEquatable<BlueAntTimeEntryListData>, IUpdatable<BlueAntTimeEntryListData>
    {
        /// <summary>
        /// Leaves the five added strings null until they are set, updated or deserialized.
        /// </summary>
        public BlueAntTimeEntryListData()
        {

        }


        /// <summary>
        /// Konstruktor für Binary Serial
        /// </summary>
        /// <param name="info">Daten</param>
        /// <param name="context">Kontext</param>
        public BlueAntTimeEntryListData(SerializationInfo info, StreamingContext context) 
            : base()
        {
            // base() runs first, then CreateObject reads the "data" entry from info, decompresses
            // it and calls this object's Deserialize, which fills the base fields and then the
            // added strings.
            BinarySerializable.CreateObject(this, info, context);
        }


        public string PrimeCustomer { get; set; }

        public string PrimeProject { get; set; }

        public string PrimeActivity { get; set; }

        public string PrimeEmployee { get; set; }

        public string SyncStateDescription { get; set; }


        /// <summary>
        /// Dupliziert das Objekt
        /// </summary>
        /// <returns>Objektinstanz</returns>
        public virtual object Clone()
        {
            // The cast expects base.Clone to return an instance of the runtime type; any other
            // type makes it throw InvalidCastException.
            BlueAntTimeEntryListData clone = (BlueAntTimeEntryListData)base.Clone();

            // Strings are immutable, so copying the references gives the clone values that cannot
            // change through the original.
            clone.PrimeCustomer = this.PrimeCustomer;
            clone.PrimeProject = this.PrimeProject;
            clone.PrimeActivity = this.PrimeActivity;
            clone.PrimeEmployee = this.PrimeEmployee;
            clone.SyncStateDescription = this.SyncStateDescription;

            return clone;
        }

        /// <summary>
        /// Prüft, ob alle Attribute dieses Objektes und von other den selben Inhalt haben
        /// </summary>
        /// <param name="other">Vergleichsobjekt bzw. Maximum</param>
        /// <returns></returns>
        public virtual bool Equals(BlueAntTimeEntryListData other)
        {
            // The added fields are only compared once the base fields match.
            if (!base.Equals(other))
                return false;

            if (this.BlueAntId != other.BlueAntId) return false;
            // Strings compare by value, and null differs from empty. An object whose strings are
            // null is therefore not equal to a copy read back by Deserialize, which holds empty
            // strings instead.
            if (this.PrimeCustomer != other.PrimeCustomer) return false;
            if (this.PrimeProject != other.PrimeProject) return false;
            if (this.PrimeActivity != other.PrimeActivity) return false;
            if (this.PrimeEmployee != other.PrimeEmployee) return false;
            if (this.SyncStateDescription != other.SyncStateDescription) return false;

            return true;
        }


        /// <summary>
        /// Aktualisiert das Objekt mit den Daten von item
        /// </summary>
        /// <param name="item">Zu aktualisierende Daten</param>
        public virtual void Update(BlueAntTimeEntryListData item)
        {
            // item is dereferenced right away, so it must not be null; base fields are copied
            // before the five strings.
            base.Update(item);

            this.PrimeCustomer = item.PrimeCustomer;
            this.PrimeProject = item.PrimeProject;
            this.PrimeActivity = item.PrimeActivity;
            this.PrimeEmployee = item.PrimeEmployee;
            this.SyncStateDescription = item.SyncStateDescription;
        }


        #region IBinaryListSerializable Member

        public override void Deserialize(BinaryReader b)
        {
            base.Deserialize(b);

            // Reads in exactly the order Serialize writes; swapping two lines in one method but
            // not the other shifts every later field.
            this.PrimeCustomer = b.ReadString() ?? string.Empty;
            this.PrimeProject = b.ReadString() ?? string.Empty;
            this.PrimeActivity = b.ReadString() ?? string.Empty;
            this.PrimeEmployee = b.ReadString() ?? string.Empty;
            this.SyncStateDescription = b.ReadString() ?? string.Empty;
        }

        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);

            // Null is written as an empty string because BinaryWriter.Write(string) throws on
            // null; each string gets a length prefix.
            writer.Write(this.PrimeCustomer ?? string.Empty);
            writer.Write(this.PrimeProject ?? string.Empty);
            writer.Write(this.PrimeActivity ?? string.Empty);
            writer.Write(this.PrimeEmployee ?? string.Empty);
            writer.Write(this.SyncStateDescription ?? string.Empty);           
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Counterpart of the serialization constructor: runs Serialize and stores the
            // resulting bytes in info.
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion
    }
}
