/*
 * Holds one absence record as a flat set of properties and supplies the copy, compare, update and
 * binary transport members that the shared interfaces ask for. Clone, Equals and Update each walk
 * the same nine properties, so a property added later has to go into all three. Serialize and
 * Deserialize use a positional layout with no field names, so they must write and read the same
 * fields in the same order and types. The ISerializable constructor and GetObjectData pass runtime
 * serialization to the BinarySerializable helper. Setters raise no change events; RaiseChanges
 * notifies bindings in a single call.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
    [Serializable]
    public class AbsenceData : ICloneable, IEquatable<AbsenceData>, IUpdatable<AbsenceData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Common

        public const string BaseKey = "Absence";

        public PrimeSelectionType SelectionType
        { get { return PrimeSelectionType.Absence; } }

        /// <summary>
        /// Boxes the integer Id so keys of any type can be handled alike; Key appends it to the
        /// prefix, so Id 42 gives "Absence_42".
        /// </summary>
        public virtual object MyId => Id;

        public virtual string Key => "Absence_" + MyId?.ToString();

        public virtual string Image => "Absence16";

        /// <summary>
        /// Builds a new dictionary on every call, so a caller that edits the returned map does not
        /// affect later calls; the one entry maps the "New" command to "NewAbsence".
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> list = new Dictionary<string, string>
            {
                { "New", "NewAbsence" }
            };
            return list;
        }
        #endregion

        #region Properties

        public int Id { get; set; }

        public int MitarbeiterId { get; set; }

        public DateTime Von { get; set; }

        public DateTime Bis { get; set; }

        public int Type { get; set; }

        public string Notiz { get; set; }

        public bool IsHalfDay { get; set; }

        public DateTime DateCreated { get; set; }

        public int? AbsenceWorkflowId { get; set; }
        #endregion

        #region factory, Clone, BinarySerializable

        public AbsenceData()
            : base()
        { }

        /// <summary>
        /// Serialization support for Binary Serializer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public AbsenceData(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Runtime serialization calls this constructor, and the shared helper fills the new
            // instance; GetObjectData below is its counterpart.
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Member-wise copy. Every property is a value type, a nullable value or an immutable
        /// string, so the copy shares nothing that can change under it, and it starts with no
        /// PropertyChanged subscribers.
        /// </summary>
        public virtual object Clone()
        {
            AbsenceData newObj = new AbsenceData();

            // simple properties

            newObj.Id = Id;

            newObj.MitarbeiterId = MitarbeiterId;

            newObj.Von = Von;

            newObj.Bis = Bis;

            newObj.Type = Type;

            newObj.Notiz = Notiz;

            newObj.IsHalfDay = IsHalfDay;

            newObj.DateCreated = DateCreated;

            newObj.AbsenceWorkflowId = AbsenceWorkflowId;

            return newObj;
        }

        /// <summary>
        /// Value equality over all nine properties, returning false at the first difference.
        /// DateTime == compares ticks only, so two Von values with equal ticks but a different
        /// DateTimeKind count as equal here even though ToBinary encodes them differently.
        /// </summary>
        public virtual bool Equals(AbsenceData other)
        {
            if (other == null)
                return false;

            if (Id != other.Id)
                return false;

            if (MitarbeiterId != other.MitarbeiterId)
                return false;

            if (Von != other.Von)
                return false;

            if (Bis != other.Bis)
                return false;

            if (Type != other.Type)
                return false;

            // String == is ordinal and case-sensitive, and null equals only null, so a null Notiz
            // differs from an empty one.
            if (Notiz != other.Notiz)
                return false;

            if (IsHalfDay != other.IsHalfDay)
                return false;

            if (DateCreated != other.DateCreated)
                return false;

            if (AbsenceWorkflowId != other.AbsenceWorkflowId)
                return false;

            return true;
        }

        /// <summary>
        /// Overwrites every property, Id included, with the values from item; a null item throws
        /// NullReferenceException on the first read. No event is raised, so callers that need bound
        /// views refreshed call RaiseChanges afterwards.
        /// </summary>
        public virtual void Update(AbsenceData item)
        {
            Id = item.Id;

            MitarbeiterId = item.MitarbeiterId;

            Von = item.Von;

            Bis = item.Bis;

            Type = item.Type;

            Notiz = item.Notiz;

            IsHalfDay = item.IsHalfDay;

            DateCreated = item.DateCreated;

            AbsenceWorkflowId = item.AbsenceWorkflowId;
        }

        /// <summary>
        /// Reads fields back in exactly the order Serialize writes them; if one field is shifted,
        /// every later read is misaligned.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            Id = reader.ReadInt32();

            MitarbeiterId = reader.ReadInt32();

            // FromBinary turns the 64-bit value from ToBinary back into a DateTime, including its
            // DateTimeKind.
            Von = DateTime.FromBinary(reader.ReadInt64());

            Bis = DateTime.FromBinary(reader.ReadInt64());

            Type = reader.ReadInt32();

            // A boolean flag comes first and tells whether a string follows. False means the
            // writer had null, so null and empty Notiz stay distinct across a round trip.
            if (reader.ReadBoolean())
            { Notiz = reader.ReadString(); }
            else
            { Notiz = null; }


            IsHalfDay = reader.ReadBoolean();

            DateCreated = DateTime.FromBinary(reader.ReadInt64());

            if (reader.ReadBoolean())
            { AbsenceWorkflowId = reader.ReadInt32(); }
            else
            { AbsenceWorkflowId = null; }
        }

        /// <summary>
        /// Writes Id, MitarbeiterId, Von, Bis, Type, a flag with an optional Notiz, IsHalfDay,
        /// DateCreated, then a flag with an optional AbsenceWorkflowId. With both optional values
        /// null that comes to 4+4+8+8+4+1+1+8+1 = 39 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(Id);

            writer.Write(MitarbeiterId);

            writer.Write(Von.ToBinary());

            writer.Write(Bis.ToBinary());

            writer.Write(Type);

            writer.Write(Notiz != null);
            if (Notiz != null)
            { writer.Write(Notiz??string.Empty); }


            writer.Write(IsHalfDay);

            writer.Write(DateCreated.ToBinary());

            // The nullable id gets the same presence flag as the string and is followed by four
            // bytes only when it has a value.
            writer.Write(AbsenceWorkflowId != null);
            if (AbsenceWorkflowId != null)
            { writer.Write(AbsenceWorkflowId.Value); }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes PropertyChanged with the given name when at least one handler is subscribed;
        /// with no handlers it does nothing.
        /// </summary>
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
        /// Under the INotifyPropertyChanged convention, an empty property name means all properties
        /// may have changed, so one call refreshes every binding on this object.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent(string.Empty);
        }
        #endregion

    }

}
