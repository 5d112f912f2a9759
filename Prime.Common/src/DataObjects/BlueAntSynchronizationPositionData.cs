/*
 * Holds one position of a synchronization run: its Id, the SynchronizationId it belongs to, an
 * optional decimal BlueAntId, a State and a Description. It offers the same key, clone, compare,
 * update, serialization and notification members as the synchronization record, with two encoding
 * rules added. The nullable BlueAntId is written behind a bool presence flag, and a null
 * Description is written as an empty string. Serialize and Deserialize must keep one field order.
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
    public class BlueAntSynchronizationPositionData : ICloneable, IEquatable<BlueAntSynchronizationPositionData>, IUpdatable<BlueAntSynchronizationPositionData>, IChangeable,
		System.Runtime.Serialization.ISerializable, Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Key
        public const string BaseKey = "BlueAntSynchronizationPosition";
		public Prime.Common.PrimeSelectionType SelectionType
		{
			get
			{
				 return Prime.Common.PrimeSelectionType.BlueAntSynchronizationPosition;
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
				// Id 5 gives "BlueAntSynchronizationPosition_5"; SynchronizationId plays no part
				// in the key.
				return "BlueAntSynchronizationPosition_" + MyId?.ToString();
			}
		}
		public virtual string Image
		{
			get
			{
				return "BlueAntSynchronizationPosition16";
			}
		}
		public virtual Dictionary<string, string> GetCommands()
        {
            var Commands = new Dictionary<string, string>();
            Commands.Add("New", "NewBlueAntSynchronizationPosition");
            return Commands;
        }
		#endregion

        #region Properties
        public int Id { get; set; }
		public int SynchronizationId { get; set; }
		public decimal? BlueAntId { get; set; }
		public int State { get; set; }
		public string Description { get; set; }
		public BlueAntSynchronizationPositionData()
        {
        }

		public BlueAntSynchronizationPositionData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
		}
		#endregion

		#region Methods
		public virtual object Clone()
        {
            // Copies all five values; Description is shared by reference, which still leaves the
            // copy independent because strings are immutable.
            BlueAntSynchronizationPositionData Data = new BlueAntSynchronizationPositionData();
            Data.Id = this.Id;
            Data.SynchronizationId = this.SynchronizationId;
            Data.BlueAntId = this.BlueAntId;
            Data.State = this.State;
            Data.Description = this.Description;
            return Data;
        }
        
        public virtual bool Equals(BlueAntSynchronizationPositionData other)
        {
            if ((object)other == null)
                return false;
            if (this.Id != other.Id)
                return false;
            if (this.SynchronizationId != other.SynchronizationId)
                return false;
            // Lifted decimal? comparison: two nulls are equal and null against a value is not.
            // Decimal equality ignores scale, so 1.0m equals 1.00m.
            if (this.BlueAntId != other.BlueAntId)
                return false;
            if (this.State != other.State)
                return false;
            // String inequality is ordinal and case-sensitive; a null Description differs from an
            // empty one.
            if (this.Description != other.Description)
                return false;

            return true;
        }

        public virtual void Update(BlueAntSynchronizationPositionData item)
        {
            this.Id = item.Id;
            this.SynchronizationId = item.SynchronizationId;
            this.BlueAntId = item.BlueAntId;
            this.State = item.State;
            this.Description = item.Description;
        }
		#endregion

		#region Serialization
		/// <summary>
		/// Layout read here: Id (4 bytes), SynchronizationId (4), a bool flag, BlueAntId (16 bytes)
		/// only when the flag is true, State (4), then a length-prefixed string. With no BlueAntId
		/// and an empty Description the record is 14 bytes.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.Id = reader.ReadInt32();
			this.SynchronizationId = reader.ReadInt32();
			// The flag says whether a decimal follows; false leaves BlueAntId null and consumes
			// nothing more for it.
			if (reader.ReadBoolean() != false)
				this.BlueAntId = reader.ReadDecimal();
			else
				this.BlueAntId = null;
			this.State = reader.ReadInt32();
			this.Description = reader.ReadString();
			if (this.Description == null)
			{
				this.Description = string.Empty;
			}
		}
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Id);
			writer.Write(this.SynchronizationId);
			// The flag goes first so that Deserialize knows whether to read the 16-byte decimal.
			writer.Write(this.BlueAntId != null);
			if (this.BlueAntId != null)
				writer.Write(this.BlueAntId.Value);
			writer.Write(this.State);
			// BinaryWriter.Write(string) rejects null, so null is sent as an empty string, and
			// such a Description comes back from Deserialize as an empty string rather than null.
			writer.Write((this.Description == null) ? string.Empty : this.Description);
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
			// An empty name tells listeners that all properties may have changed, which suits a
			// bulk Update.
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
