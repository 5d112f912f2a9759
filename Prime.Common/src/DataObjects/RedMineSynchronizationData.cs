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
    /// Represents a row of the RedMineSynchronization table. Record is filled once per synchronization run.
    /// </summary>
    [Serializable]
    public class RedMineSynchronizationData : IUpdatable<DataObjects.RedMineSynchronizationData>, ICloneable, IEquatable<RedMineSynchronizationData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public const string BaseKey = "RedMineSynchronization";
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.RedMineSynchronization; } }

		/// <summary>
		/// Returns the default id used for repository access. This should be DBKey for DB-driven definitions or Id for most of the others.
		/// For example, runtime type 'RedMineSynchronizationData' with MyId '1' translates into runtime key 'RedMineSynchronization_1'.
		/// </summary>
		public virtual object MyId { get { return this.Id; } }

        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public virtual string Key { get { return RedMineSynchronizationData.BaseKey + "_" + this.MyId?.ToString(); } }

        /// <summary>
        /// Provides a name of an image to be displayed in the user interface if the item is presented in a list. The string returned by this method
        /// actually names a resource to be fetched in the Visual Studio resource dictionary of the respective application (for example in QMAdmin Properties.Resources).
        /// </summary>
        public virtual string Image { get { return RedMineSynchronizationData.BaseKey + "16"; } }

        /// <summary>
        /// Provides a dictionary containing the command to create a new version of a master data item. For this type, it has a single entry: the command to create
        /// a newly created item.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands() { return new Dictionary<string, string>() { { "New", "New" + RedMineSynchronizationData.BaseKey } }; }

        /// <summary>
        /// Id alone forms MyId, so Id 1 gives Key "RedMineSynchronization_1".
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// State is stored, compared and written as a plain int. No range is checked here.
        /// </summary>
        public int State { get; set; }
        public DateTime Date { get; set; }
        public int CreatedBy { get; set; }

        public RedMineSynchronizationData() {}
        
        /// <summary>
        /// Constructor for SerializationInfo overload.<br />
        /// 
        /// <li>Implementation of the <i>SerializationConstructor Pattern</i></li>
        /// </summary>
        public RedMineSynchronizationData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Creates a copy of this item.
        /// </summary>
        public virtual object Clone()
        {
            var newRecord = new RedMineSynchronizationData();
            newRecord.Id = this.Id;
            newRecord.State = this.State;
            newRecord.Date = this.Date;
            newRecord.CreatedBy = this.CreatedBy;
            return newRecord;
        }

		public virtual bool Equals(RedMineSynchronizationData other)
		{
			if (other == null)
				return false;
			if (this.Id != other.Id) return false;
			if (this.State != other.State) return false;
			if (this.Date != other.Date) return false;
			if (this.CreatedBy != other.CreatedBy) return false;
			return true;
		}

		/// <summary>
		/// Update the content of this item with the data from <paramref name="item"/>.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(RedMineSynchronizationData item)
		{
			// Update copies Id too, so this item takes the source's Key afterwards. A null item
			// throws before anything changes.
			this.Id = item.Id;
			this.State = item.State;
			this.Date = item.Date;
			this.CreatedBy = item.CreatedBy;
		}
		#region Serialization stuff

		public virtual void Deserialize(BinaryReader reader)
		{
			this.Id = reader.ReadInt32();
			this.State = reader.ReadInt32();
			// The Kind survives the round trip. A Local value is restored in the reading machine's
			// time zone.
			this.Date = DateTime.FromBinary(reader.ReadInt64());
			this.CreatedBy = reader.ReadInt32();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// The layout is a fixed 20 bytes: Id, State, Date as an 8-byte ToBinary value,
			// CreatedBy. It must mirror Deserialize exactly.
			writer.Write(this.Id);
			writer.Write(this.State);
			writer.Write(this.Date.ToBinary());
			writer.Write(this.CreatedBy);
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
