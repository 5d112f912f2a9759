/*
 * Holds one sync log entry as a plain data object that can be copied, compared, overwritten from
 * another instance and carried in a compact binary form. The entry has a numeric id, System and
 * Company strings, a timestamp, a byte status with its text, and a decimal checksum. Serialize and
 * Deserialize define the binary form and must keep the same field order. The ISerializable
 * constructor and GetObjectData send standard .NET serialization through the BinarySerializable
 * helper. Properties raise no change notifications themselves, so callers announce changes through
 * RaisePropertyChangedEvent or RaiseChanges.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.Messaging.Binary;
using System.IO;

#endregion

namespace Prime.DataObjects
{
	[System.Serializable()]
	public class NavisionSyncLogData : ICloneable, IEquatable<NavisionSyncLogData>, IUpdatable<NavisionSyncLogData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "NavisionSyncLog";
		public PrimeSelectionType SelectionType => PrimeSelectionType.NavisionSyncLog;
		public virtual string Image => "NavisionSyncLog16";
		/// <summary>
		/// Builds a new dictionary on every call, so callers may modify it freely; its single entry
		/// maps the "New" action to this type's command name.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewNavisionSyncLog");
			return dic;
		}

		public int SyncId { get; set; }
		public string System { get; set; }
		public DateTime Date { get; set; }
		public byte Status { get; set; }
		public string StatusText { get; set; }
		public string Company { get; set; }
		public decimal CheckSum { get; set; }

		///<summary>
		///Initializes a new instance of the <see cref="NavisionSyncLogData"/> class.
		///</summary>
		public NavisionSyncLogData()
		{
		}
		
		/// <summary>
		/// Deserialization constructor for ISerializable; all restoring work is handed to
		/// BinarySerializable.CreateObject together with this instance.
		/// </summary>
		public NavisionSyncLogData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}
		
		/// <summary>
		/// Every field is a value type or an immutable string, so this field-by-field copy yields
		/// an instance that shares no mutable state with the source.
		/// </summary>
		public virtual object Clone()
		{
			var clone = new NavisionSyncLogData();
			clone.SyncId = this.SyncId;
			clone.System = this.System;
			clone.Date = this.Date;
			clone.Status = this.Status;
			clone.StatusText = this.StatusText;
			clone.Company = this.Company;
			clone.CheckSum = this.CheckSum;
			return clone;
		}

		///<summary>
		///Determines whether the specified <see cref="NavisionSyncLogData"/> is equal to this instance.
		///</summary>
		public virtual bool Equals(NavisionSyncLogData other)
		{
			if (other == null)
				return false;
			if (this.SyncId != other.SyncId)
				return false;
			if (this.System != other.System)
				return false;
			if (this.Date != other.Date)
				return false;
			if (this.Status != other.Status)
				return false;
			if (this.StatusText != other.StatusText)
				return false;
			if (this.Company != other.Company)
				return false;
			if (this.CheckSum != other.CheckSum)
				return false;
			return true;
		}
		
		public virtual void Update(NavisionSyncLogData item)
		{
			this.SyncId = item.SyncId;
			this.System = item.System;
			this.Date = item.Date;
			this.Status = item.Status;
			this.StatusText = item.StatusText;
			this.Company = item.Company;
			this.CheckSum = item.CheckSum;
		}
		
		/// <summary>
		/// Reads fields in exactly the order Serialize writes them; changing the order on one side
		/// only shifts every later read. Null strings were written as empty, so they come back as
		/// empty strings rather than null.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.SyncId = reader.ReadInt32();
			this.System = reader.ReadString() ?? string.Empty;
			this.Date = DateTime.FromBinary(reader.ReadInt64());
			this.Status = reader.ReadByte();
			this.StatusText = reader.ReadString() ?? string.Empty;
			this.Company = reader.ReadString() ?? string.Empty;
			this.CheckSum = reader.ReadDecimal();
		}
		
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.SyncId);
			writer.Write(this.System ?? string.Empty);
			// ToBinary stores the DateTime Kind along with the ticks, so FromBinary in Deserialize
			// restores both.
			writer.Write(this.Date.ToBinary());
			writer.Write(this.Status);
			writer.Write(this.StatusText ?? string.Empty);
			writer.Write(this.Company ?? string.Empty);
			writer.Write(this.CheckSum);
		}
		
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		/// <inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		public void RaiseChanges()
		{
			RaisePropertyChangedEvent(string.Empty);
		}
	}
}
