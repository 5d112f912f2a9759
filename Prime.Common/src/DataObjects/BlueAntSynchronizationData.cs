/*
 * Holds one synchronization record made of Id, State, Date and CreatedBy, and gives it a selection
 * key, cloning, value comparison, in-place update, a binary format and change notification.
 * Serialize and Deserialize must handle the four fields in the same order. Property setters raise
 * no events, so callers signal changes through RaiseChanges or RaisePropertyChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using Prime.Messaging.Binary;
using Prime.Common;
namespace Prime.DataObjects
{
    [Serializable]
    public class BlueAntSynchronizationData : ICloneable, IEquatable<BlueAntSynchronizationData>, IUpdatable<BlueAntSynchronizationData>, IChangeable,
		System.Runtime.Serialization.ISerializable, Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Key
        public const string BaseKey = "BlueAntSynchronization";
		public Prime.Common.PrimeSelectionType SelectionType
		{
			get
			{
				 return Prime.Common.PrimeSelectionType.BlueAntSynchronization;
			}
		}
        public virtual object MyId
        {
            get
            {
                 return Id;
            }
        }
		public virtual string Key
		{
			get
			{
				// MyId is the boxed Id, so it is never null here; Id 42 gives
				// "BlueAntSynchronization_42".
				return "BlueAntSynchronization_" + MyId?.ToString();
			}
		}
		public virtual string Image
		{
			get
			{
				return "BlueAntSynchronization16";
			}
		}
		public virtual Dictionary<string, string> GetCommands()
        {
            // A new dictionary is built on each call, so a caller can change it without affecting
            // later calls.
            var Commands = new Dictionary<string, string>();
            Commands.Add("New", "NewBlueAntSynchronization");
            return Commands;
        }
		#endregion

        #region Properties
        public int Id { get; set; }
		public int State { get; set; }
		public DateTime Date { get; set; }
		public int CreatedBy { get; set; }
		public BlueAntSynchronizationData()
        {
        }

		/// <summary>
		/// Called by ISerializable deserialization; it hands all work to
		/// BinarySerializable.CreateObject, the counterpart of GetObjectData below.
		/// </summary>
		public BlueAntSynchronizationData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
		}
		#endregion

		#region Methods
		public virtual object Clone()
        {
            // All four fields are value types, so the copy shares nothing with this instance, and
            // it starts with no PropertyChanged subscribers.
            BlueAntSynchronizationData Data = new BlueAntSynchronizationData();
            Data.Id = this.Id;
            Data.State = this.State;
            Data.Date = this.Date;
            Data.CreatedBy = this.CreatedBy;
            return Data;
        }
        
        public virtual bool Equals(BlueAntSynchronizationData other)
        {
            if ((object)other == null)
                return false;
            if (this.Id != other.Id)
                return false;
            if (this.State != other.State)
                return false;
            // DateTime inequality compares ticks only, so two dates with equal ticks but a
            // different Kind count as equal.
            if (this.Date != other.Date)
                return false;
            if (this.CreatedBy != other.CreatedBy)
                return false;

            return true;
        }

        /// <summary>
        /// Overwrites all four fields and raises no event; a null item throws
        /// NullReferenceException on the first read.
        /// </summary>
        public virtual void Update(BlueAntSynchronizationData item)
        {
            this.Id = item.Id;
            this.State = item.State;
            this.Date = item.Date;
            this.CreatedBy = item.CreatedBy;
        }
		#endregion

		#region Serialization
		public virtual void Deserialize(BinaryReader reader)
		{
			// Reads in exactly the order Serialize writes, for 20 bytes in all: Id (4), State (4),
			// Date as a ToBinary Int64 (8) and CreatedBy (4). Any reordering must be mirrored in
			// Serialize.
			this.Id = reader.ReadInt32();
			this.State = reader.ReadInt32();
			this.Date = System.DateTime.FromBinary(reader.ReadInt64());
			this.CreatedBy = reader.ReadInt32();
		}
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Id);
			writer.Write(this.State);
			writer.Write(this.Date.ToBinary());
			writer.Write(this.CreatedBy);
		}

		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
		}
		#endregion

		#region Changes
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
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
		public void RaiseChanges()
		{
			// An empty property name tells INotifyPropertyChanged listeners that every property
			// may have changed.
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
