// Written from this repository's callers: the first commit defines no ServerInfo.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    /// <summary>
    /// Server version and clock as IServerInfoService returns them. The client reads the same six
    /// values from the Info.asmx web service into its own Prime.Client.WebService.ServerInfo, the
    /// XML-serialized proxy type; this one travels over WCF with the binary serialization of the
    /// other data objects.
    /// </summary>
    [Serializable]
    public class ServerInfo : ICloneable, IEquatable<ServerInfo>, IUpdatable<ServerInfo>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public bool Autologin { get; set; }

        public int Major { get; set; }

        public int Minor { get; set; }

        public int Revision { get; set; }

        public int MinClientRevision { get; set; }

        public DateTime ServerTime { get; set; }

        public ServerInfo() { }

        public ServerInfo(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            var obj = new ServerInfo();
            obj.Autologin = this.Autologin;
            obj.Major = this.Major;
            obj.Minor = this.Minor;
            obj.Revision = this.Revision;
            obj.MinClientRevision = this.MinClientRevision;
            obj.ServerTime = this.ServerTime;
            return obj;
        }

        public virtual bool Equals(ServerInfo other)
        {
            if (other == null) return false;
            if (this.Autologin != other.Autologin) return false;
            if (this.Major != other.Major) return false;
            if (this.Minor != other.Minor) return false;
            if (this.Revision != other.Revision) return false;
            if (this.MinClientRevision != other.MinClientRevision) return false;
            if (this.ServerTime != other.ServerTime) return false;
            return true;
        }

        /// <summary>
        /// Copies every stored property without raising PropertyChanged.
        /// </summary>
        public virtual void Update(ServerInfo item)
        {
            this.Autologin = item.Autologin;
            this.Major = item.Major;
            this.Minor = item.Minor;
            this.Revision = item.Revision;
            this.MinClientRevision = item.MinClientRevision;
            this.ServerTime = item.ServerTime;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Autologin = reader.ReadBoolean();
            this.Major = reader.ReadInt32();
            this.Minor = reader.ReadInt32();
            this.Revision = reader.ReadInt32();
            this.MinClientRevision = reader.ReadInt32();
            this.ServerTime = DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>
        /// Fixed field order, no header. A null string is written as empty; nullable values and
        /// optional strings carry a presence flag first.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.Autologin);
            writer.Write(this.Major);
            writer.Write(this.Minor);
            writer.Write(this.Revision);
            writer.Write(this.MinClientRevision);
            writer.Write(this.ServerTime.ToBinary());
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
