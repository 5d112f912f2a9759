using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
using Prime.Common;

namespace Prime.DataObjects
{
    /// <summary>
    /// Represents the Protocol in Prime/QM.
    /// </summary>
    [Serializable]
    public class ProtokollData : IUpdatable<DataObjects.ProtokollData>, ICloneable, IEquatable<ProtokollData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public const string BaseKey = "Protokoll";
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.Protokoll; } }

		/// <summary>
		/// Returns the default id used for repository access. This should be DBKey for DB-driven definitions or Id for most of the others.
		/// For example, runtime type 'ProtokollData' with MyId '00' translates into runtime key 'Protokoll_00'.
		/// </summary>
		public virtual object MyId { get { return this.Id; } }

        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public virtual string Key { get { return ProtokollData.BaseKey + "_" + this.MyId?.ToString(); } }

        /// <summary>
        /// Provides a name of an image to be displayed in the user interface if the item is presented in a list. The string returned by this method
        /// actually names a resource to be fetched in the Visual Studio resource dictionary of the respective application (for example in QMAdmin Properties.Resources).
        /// </summary>
        public virtual string Image { get { return ProtokollData.BaseKey + "16"; } }

        /// <summary>
        /// Provides a dictionary containing the command to create a new version of a master data item. For this type, it has a single entry: the command to create
        /// a newly created item.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands() { return new Dictionary<string, string>() { { "New", "New" + ProtokollData.BaseKey } }; }

        /// <summary>
        /// Id alone is MyId, so Id 7 gives Key "Protokoll_7".
        /// </summary>
        public int Id { get; set; }
        public DateTime Zeitpunkt { get; set; }
        /// <summary>
        /// Null means no employee. The stream records this with a leading flag instead of a
        /// sentinel number.
        /// </summary>
        public int? MitarbeiterId { get; set; }
        /// <summary>
        /// Both type ids are single bytes, so only values 0 to 255 can be stored or transmitted.
        /// </summary>
        public byte ProtokollAppId { get; set; }
        public byte ProtokollTypId { get; set; }

        public ProtokollData() {}
        
        /// <summary>
        /// Constructor for SerializationInfo overload.<br />
        /// 
        /// <li>Implementation of the <i>SerializationConstructor Pattern</i></li>
        /// </summary>
        public ProtokollData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Creates a copy of this item.
        /// </summary>
        public virtual object Clone()
        {
            var newRecord = new ProtokollData();
            newRecord.Id = this.Id;
            newRecord.Zeitpunkt = this.Zeitpunkt;
            newRecord.MitarbeiterId = this.MitarbeiterId;
            newRecord.ProtokollAppId = this.ProtokollAppId;
            newRecord.ProtokollTypId = this.ProtokollTypId;
            return newRecord;
        }

		public virtual bool Equals(ProtokollData other)
		{
			if (other == null)
				return false;
			if (this.Id != other.Id) return false;
			if (this.Zeitpunkt != other.Zeitpunkt) return false;
			// The nullable comparison treats null as equal to null and as different from every
			// value, including 0.
			if (this.MitarbeiterId != other.MitarbeiterId) return false;
			if (this.ProtokollAppId != other.ProtokollAppId) return false;
			if (this.ProtokollTypId != other.ProtokollTypId) return false;
			return true;
		}

		/// <summary>
		/// Update the content of this item with the data from <paramref name="item"/>.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(ProtokollData item)
		{
			// A null item throws here before any value changes. Copying Id moves this item to the
			// source's Key.
			this.Id = item.Id;
			this.Zeitpunkt = item.Zeitpunkt;
			this.MitarbeiterId = item.MitarbeiterId;
			this.ProtokollAppId = item.ProtokollAppId;
			this.ProtokollTypId = item.ProtokollTypId;
		}
		#region Serialization stuff

		public virtual void Deserialize(BinaryReader reader)
		{
			this.Id = reader.ReadInt32();
			// The Kind is preserved. Local times are restored in the reader's time zone.
			this.Zeitpunkt = DateTime.FromBinary(reader.ReadInt64());
			// The flag must be read before the value. When it is false, no int follows, and the
			// next byte is already ProtokollAppId.
			bool isNullableValueHasValue = reader.ReadBoolean();
			this.MitarbeiterId = isNullableValueHasValue ? (Int32?)reader.ReadInt32() : null;
			this.ProtokollAppId = reader.ReadByte();
			this.ProtokollTypId = reader.ReadByte();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Id);
			writer.Write(this.Zeitpunkt.ToBinary());
			// The 1-byte flag is written first, and the 4-byte value follows only when it is
			// present. A record is 4 + 8 + 1 + 1 + 1 = 15 bytes without an employee and 19 bytes
			// with one.
			writer.Write(this.MitarbeiterId.HasValue);
			if (this.MitarbeiterId.HasValue)
				writer.Write(this.MitarbeiterId.Value);
			writer.Write(this.ProtokollAppId);
			writer.Write(this.ProtokollTypId);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion
		#region INotifyPropertyChanged implementation
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		public virtual void RaisePropertyChangedEvent(string propertyName) {
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		protected virtual void SetPropertyChanged(string propertyName) {
			this.RaisePropertyChangedEvent(propertyName);
		}
		public void RaiseChanges() {
			// An empty name signals that all properties may have changed.
			this.RaisePropertyChangedEvent("");
		}
		#endregion // INotifyPropertyChanged implementation
	}
}
