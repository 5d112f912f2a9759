/*
 * Holds one sync record keyed by Guid: a date, an integer SyncId, a manual flag, a one-byte
 * Status, an optional decimal CheckSum and an integer CreatedBy. It is passed between processes by
 * writing itself to a BinaryWriter or through ISerializable, whose constructor and GetObjectData
 * rely on BinarySerializable. Clone, Equals, Update and both binary methods each handle all seven
 * properties, the binary pair in one fixed order. Setters raise no change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;

using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{

	#region Data Classes

	[Serializable]
	public class NavisionSyncData :
		ICloneable,
		IEquatable<NavisionSyncData>,
		IUpdatable<NavisionSyncData>,
		IChangeable,
		ISerializable,
		IBinarySerializable,
		INotifyPropertyChanged
	{
		public const string BaseKey = "NavisionSync";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.NavisionSync; }
		}

		public virtual object MyId
		{
			get { return Guid; }
		}

		/// <summary>
		/// The key is the prefix, an underscore and the hyphenated Guid text of MyId.
		/// </summary>
		public virtual string Key
		{
			get { return "NavisionSync" + "_" + MyId.ToString(); }
		}

		public virtual string Image
		{
			get { return "NavisionSync16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewNavisionSync");
			return dic;
		}

		public Guid Guid { get; set; }
		public DateTime Date { get; set; }
		public int SyncId { get; set; }
		public bool IsManual { get; set; }
		/// <summary>
		/// Stored and serialized as a single byte, so it holds 0 to 255.
		/// </summary>
		public byte Status { get; set; }
		public decimal? CheckSum { get; set; }
		public int CreatedBy { get; set; }
		 #region Constructors

		public NavisionSyncData()
		{

		}

		public NavisionSyncData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region Methods

		/// <summary>
		/// All properties are value types, so the copy is fully independent; subscribers are not
		/// copied.
		/// </summary>
		public virtual object Clone()
		{
			var ret = new NavisionSyncData();
			ret.Guid = Guid;
			ret.Date = Date;
			ret.SyncId = SyncId;
			ret.IsManual = IsManual;
			ret.Status = Status;
			ret.CheckSum = CheckSum;
			ret.CreatedBy = CreatedBy;
			return ret;
		}

		/// <summary>
		/// CheckSum compares by decimal value, so 1.0 and 1.00 are equal here even though Serialize
		/// writes their different scales.
		/// </summary>
		public virtual bool Equals(NavisionSyncData other)
		{
			if (other == null) return false;
			if (Guid != other.Guid) return false;
			if (Date != other.Date) return false;
			if (SyncId != other.SyncId) return false;
			if (IsManual != other.IsManual) return false;
			if (Status != other.Status) return false;
			if (CheckSum != other.CheckSum) return false;
			if (CreatedBy != other.CreatedBy) return false;
			return true;
		}

		/// <summary>
		/// item must not be null, and no PropertyChanged event follows.
		/// </summary>
		public virtual void Update(NavisionSyncData item)
		{
			Guid = item.Guid;
			Date = item.Date;
			SyncId = item.SyncId;
			IsManual = item.IsManual;
			Status = item.Status;
			CheckSum = item.CheckSum;
			CreatedBy = item.CreatedBy;
		}
		#endregion

		#region IBinarySerializable

		/// <summary>
		/// Order must mirror Serialize; CheckSum is the only field behind a presence flag.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Guid = new Guid(reader.ReadBytes(16));
			Date = DateTime.FromBinary(reader.ReadInt64());
			SyncId = reader.ReadInt32();
			IsManual = reader.ReadBoolean();
			Status = reader.ReadByte();
			CheckSum = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?) null;
			CreatedBy = reader.ReadInt32();
		}

		/// <summary>
		/// Size is fixed apart from CheckSum: 16, 8, 4, 1 and 1 bytes for Guid, Date, SyncId,
		/// IsManual and Status, one flag byte, 16 more when CheckSum has a value, then 4 for
		/// CreatedBy, so 35 or 51 bytes.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Guid .ToByteArray());
			writer.Write(Date .ToBinary());
			writer.Write(SyncId );
			writer.Write(IsManual );
			writer.Write(Status );
			writer.Write(CheckSum .HasValue);
			if (CheckSum .HasValue)
			{
				writer.Write(CheckSum ?? default(decimal));
			}
			writer.Write(CreatedBy );
		}
		#endregion

		#region ISerializable

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Pairs with the SerializationInfo constructor; both go through BinarySerializable.
			BinarySerializable.GetObjectData(this, info, context);
		}
		#endregion

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// RaisePropertyChangedEvent needs to be a public function.
		/// To guarantee being overidden, pass the call from an internal protected function to the public method.
		/// </summary>
		/// <param name="propertyName"></param>
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// After a bulk modification is done, this can be done to refresh the whole instance
		/// </summary>
		public void RaiseChanges()
		{
			// An empty name signals that every property may have changed.
			RaisePropertyChangedEvent("");
		}
		#endregion

	}
	#endregion
}
