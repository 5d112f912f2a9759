/*
 * Holds one change-set detail record and copies, compares and moves it between instances and
 * across the wire. The record has an int Id, a change-set Guid, a creation time, two int codes, an
 * optional project id and a message. Serialize and Deserialize define a hand-ordered binary layout
 * that must stay in step field by field, while the ISerializable constructor and GetObjectData
 * both hand the work to BinarySerializable. Clone, Equals and Update each touch every field in
 * declaration order, so a new property has to be added to all of them and to both binary methods.
 * The auto-property setters raise no PropertyChanged events, so callers use RaiseChanges to notify
 * listeners after bulk changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;
using Prime.Messaging.Binary;
using Prime.CacheInterfaces;
using Prime.Common;

namespace Prime.DataObjects
{
    [Serializable]
    public class PrimaveraChangeSetDetailData : IPrimeData, ICloneable, IEquatable<PrimaveraChangeSetDetailData>, IUpdatable<PrimaveraChangeSetDetailData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "PrimaveraChangeSetDetail";
        public virtual string Text { get { return string.Empty; } }
        public bool ItemActive { get { return true; } }
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive) { return true; }
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.PrimaveraChangeSetDetail; } }
        public virtual object MyId { get { return Id; } }
        /// <summary>
        /// Joins the fixed prefix with Id, so an Id of 42 yields the key
        /// "PrimaveraChangeSetDetail_42".
        /// </summary>
        public virtual string Key { get { return "PrimaveraChangeSetDetail_" + MyId; } }
        public virtual string Image { get { return "PrimaveraChangeSetDetail16"; } }

        /// <summary>
        /// Builds a fresh dictionary on each call, holding one entry that maps "New" to
        /// "NewPrimaveraChangeSetDetail". A caller may alter the returned dictionary without
        /// affecting later calls.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>(0);

            commands.Add("New", "NewPrimaveraChangeSetDetail");
            return commands;
        }

        public int Id { get; set; }
        public System.Guid ChangeSetGuid { get; set; }
        public DateTime Created { get; set; }
        public int LogLevel { get; set; }
        public int Action { get; set; }
        public int? PrimeProjectId { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Constructs a new <see cref="PrimaveraChangeSetDetailData"/>.
        /// </summary>
        public PrimaveraChangeSetDetailData()
        {
        }

        /// <summary>
        /// Deserialization constructor for <see cref="PrimaveraChangeSetDetailData"/>.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        public PrimaveraChangeSetDetailData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }


        /// <summary>
        /// Copies the state of an object.
        /// </summary>
        /// <returns>A copy of the object.</returns>
        public virtual object Clone()
        {
            // Copies every field into a new instance, which starts with no PropertyChanged
            // subscribers. The Message reference is shared, but strings are immutable, so neither
            // object can alter the other's text.
            PrimaveraChangeSetDetailData res = new PrimaveraChangeSetDetailData();
            res.Id = Id;
            res.ChangeSetGuid = ChangeSetGuid;
            res.Created = Created;
            res.LogLevel = LogLevel;
            res.Action = Action;
            res.PrimeProjectId = PrimeProjectId;
            res.Message = Message;

            return res;
        }

        /// <summary>
        /// Compares data with a <see cref="PrimaveraChangeSetDetailData"/>-object.
        /// </summary>
        /// <param name="other">The other <see cref="PrimaveraChangeSetDetailData"/>-object.</param>
        /// <returns>if any field is different returns false elsewise true.</returns>
        public virtual bool Equals(PrimaveraChangeSetDetailData other)
        {
            // Compares fields in declaration order and returns false at the first difference.
            // Created is compared by ticks only, so two times that differ only in DateTimeKind
            // count as equal. PrimeProjectId matches only when both are null or both hold the same
            // number, and Message uses ordinal string equality.
            if (other == null)
            {
                return false;
            }
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.ChangeSetGuid != other.ChangeSetGuid)
            {
                return false;
            }
            if (this.Created != other.Created)
            {
                return false;
            }
            if (this.LogLevel != other.LogLevel)
            {
                return false;
            }
            if (this.Action != other.Action)
            {
                return false;
            }
            if (this.PrimeProjectId != other.PrimeProjectId)
            {
                return false;
            }
            if (this.Message != other.Message)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites every field with the values from item, Id included, without raising
        /// PropertyChanged. A null item throws NullReferenceException at the first access.
        /// </summary>
        public virtual void Update(PrimaveraChangeSetDetailData item)
        {
            this.Id = item.Id;
            this.ChangeSetGuid = item.ChangeSetGuid;
            this.Created = item.Created;
            this.LogLevel = item.LogLevel;
            this.Action = item.Action;
            this.PrimeProjectId = item.PrimeProjectId;
            this.Message = item.Message;
        }

        /// <summary>
        /// Reads the exact layout that Serialize writes, in the same order. A change to one method
        /// must be mirrored in the other, or every following field is read from the wrong offset.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Id = reader.ReadInt32();
            this.ChangeSetGuid = new Guid(reader.ReadBytes(16));
            this.Created = DateTime.FromBinary(reader.ReadInt64());
            this.LogLevel = reader.ReadInt32();
            this.Action = reader.ReadInt32();
            // A one-byte flag precedes the optional project id, and the four-byte value follows
            // only when the flag is true.
            var PrimeProjectIdHasValue = reader.ReadBoolean();
            this.PrimeProjectId = PrimeProjectIdHasValue ? (int?)reader.ReadInt32() : null;
            // Serialize never writes null, so a null Message comes back as an empty string after a
            // round trip.
            this.Message = reader.ReadString() ?? string.Empty;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // The layout is Id (4 bytes), Guid (16), Created as a ToBinary Int64 (8), LogLevel
            // (4), Action (4), flag (1), optional project id (4), then a length-prefixed UTF-8
            // string. With no project id and Message "OK", that is 37 bytes plus 1 length byte
            // plus 2 characters, 40 bytes in all.
            writer.Write(this.Id);
            writer.Write(this.ChangeSetGuid.ToByteArray());
            // ToBinary stores the DateTimeKind alongside the ticks, and FromBinary restores it on
            // read.
            writer.Write(this.Created.ToBinary());
            writer.Write(this.LogLevel);
            writer.Write(this.Action);
            writer.Write(this.PrimeProjectId.HasValue);
            if(this.PrimeProjectId.HasValue) { writer.Write(this.PrimeProjectId.Value); }
            writer.Write(this.Message ?? string.Empty);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }
        /// <summary>
        /// An empty property name tells INotifyPropertyChanged listeners that every property may
        /// have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
