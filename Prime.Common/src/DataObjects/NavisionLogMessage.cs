// Written from this repository's callers: the first commit defines no NavisionLogMessage.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    /// <summary>
    /// Outcome of one Navision synchronisation run, handed to IMailService.SendNavisionMail
    /// together with the company it ran for. The fields are those of a NavisionSyncLogData entry,
    /// without its source system and checksum.
    /// </summary>
    [Serializable]
    public class NavisionLogMessage : ICloneable, IEquatable<NavisionLogMessage>, IUpdatable<NavisionLogMessage>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public int SyncId { get; set; }

        public DateTime Date { get; set; }

        public byte Status { get; set; }

        public string StatusText { get; set; }

        public string Company { get; set; }

        public NavisionLogMessage() { }

        public NavisionLogMessage(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            var obj = new NavisionLogMessage();
            obj.SyncId = this.SyncId;
            obj.Date = this.Date;
            obj.Status = this.Status;
            obj.StatusText = this.StatusText;
            obj.Company = this.Company;
            return obj;
        }

        public virtual bool Equals(NavisionLogMessage other)
        {
            if (other == null) return false;
            if (this.SyncId != other.SyncId) return false;
            if (this.Date != other.Date) return false;
            if (this.Status != other.Status) return false;
            if (this.StatusText != other.StatusText) return false;
            if (this.Company != other.Company) return false;
            return true;
        }

        /// <summary>
        /// Copies every stored property without raising PropertyChanged.
        /// </summary>
        public virtual void Update(NavisionLogMessage item)
        {
            this.SyncId = item.SyncId;
            this.Date = item.Date;
            this.Status = item.Status;
            this.StatusText = item.StatusText;
            this.Company = item.Company;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.SyncId = reader.ReadInt32();
            this.Date = DateTime.FromBinary(reader.ReadInt64());
            this.Status = reader.ReadByte();
            this.StatusText = reader.ReadString();
            this.Company = reader.ReadString();
        }

        /// <summary>
        /// Fixed field order, no header. A null string is written as empty; nullable values and
        /// optional strings carry a presence flag first.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.SyncId);
            writer.Write(this.Date.ToBinary());
            writer.Write(this.Status);
            writer.Write(this.StatusText ?? string.Empty);
            writer.Write(this.Company ?? string.Empty);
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

        /// <summary>
        /// An empty property name tells bindings that all properties changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }
    }
}
