/*
 * Holds one position record keyed by Guid, with an integer NavisionId, text references, a booking
 * date and amount, two state flags and an optional MandatorGuid. It moves between processes by
 * writing itself to a BinaryWriter or through ISerializable, whose constructor and GetObjectData
 * defer to BinarySerializable. Clone, Equals, Update and the two binary methods each cover all
 * eleven properties, and the binary pair must keep them in one order. Setters raise no change
 * events; only SetPropertyChanged and RaiseChanges notify listeners.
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
	public class NavisionPositionData :
		ICloneable,
		IEquatable<NavisionPositionData>,
		IUpdatable<NavisionPositionData>,
		IChangeable,
		ISerializable,
		IBinarySerializable,
		INotifyPropertyChanged
	{
		public const string BaseKey = "NavisionPosition";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.NavisionPosition; }
		}

		public virtual object MyId
		{
			get { return Guid; }
		}

		/// <summary>
		/// With Guid as MyId, the key is the prefix, an underscore and the 36-character hyphenated
		/// Guid text.
		/// </summary>
		public virtual string Key
		{
			get { return "NavisionPosition" + "_" + MyId.ToString(); }
		}

		public virtual string Image
		{
			get { return "NavisionPosition16"; }
		}

		/// <summary>
		/// Returns a new dictionary on each call, mapping "New" to its command name.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewNavisionPosition");
			return dic;
		}

		public Guid Guid { get; set; }
		public int NavisionId { get; set; }
		public string InvoiceNumber { get; set; }
		public string AccountNumber { get; set; }
		public string ProjectNumber { get; set; }
		public DateTime BookingDate { get; set; }
		public decimal Amount { get; set; }
		public string Notice { get; set; }
		public bool IsValid { get; set; }
		public bool IsIgnored { get; set; }
		public Guid? MandatorGuid { get; set; }
		 #region Constructors

		public NavisionPositionData()
		{

		}

		public NavisionPositionData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Every property is a value type or string, so the copy shares nothing mutable; event
		/// subscribers are not copied.
		/// </summary>
		public virtual object Clone()
		{
			var ret = new NavisionPositionData();
			ret.Guid = Guid;
			ret.NavisionId = NavisionId;
			ret.InvoiceNumber = InvoiceNumber;
			ret.AccountNumber = AccountNumber;
			ret.ProjectNumber = ProjectNumber;
			ret.BookingDate = BookingDate;
			ret.Amount = Amount;
			ret.Notice = Notice;
			ret.IsValid = IsValid;
			ret.IsIgnored = IsIgnored;
			ret.MandatorGuid = MandatorGuid;
			return ret;
		}

		/// <summary>
		/// MandatorGuid uses lifted comparison, so two nulls count as equal; strings compare by
		/// value, so null differs from empty.
		/// </summary>
		public virtual bool Equals(NavisionPositionData other)
		{
			if (other == null) return false;
			if (Guid != other.Guid) return false;
			if (NavisionId != other.NavisionId) return false;
			if (InvoiceNumber != other.InvoiceNumber) return false;
			if (AccountNumber != other.AccountNumber) return false;
			if (ProjectNumber != other.ProjectNumber) return false;
			if (BookingDate != other.BookingDate) return false;
			if (Amount != other.Amount) return false;
			if (Notice != other.Notice) return false;
			if (IsValid != other.IsValid) return false;
			if (IsIgnored != other.IsIgnored) return false;
			if (MandatorGuid != other.MandatorGuid) return false;
			return true;
		}

		/// <summary>
		/// item must not be null; Guid is copied too, and no PropertyChanged event is raised.
		/// </summary>
		public virtual void Update(NavisionPositionData item)
		{
			Guid = item.Guid;
			NavisionId = item.NavisionId;
			InvoiceNumber = item.InvoiceNumber;
			AccountNumber = item.AccountNumber;
			ProjectNumber = item.ProjectNumber;
			BookingDate = item.BookingDate;
			Amount = item.Amount;
			Notice = item.Notice;
			IsValid = item.IsValid;
			IsIgnored = item.IsIgnored;
			MandatorGuid = item.MandatorGuid;
		}
		#endregion

		#region IBinarySerializable

		/// <summary>
		/// Unlike MandatorGuid, the four strings carry no null flag, so any that was null before
		/// Serialize arrives here as an empty string, and Equals then treats it as different from
		/// the null original.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Guid = new Guid(reader.ReadBytes(16));
			NavisionId = reader.ReadInt32();
			InvoiceNumber = reader.ReadString() ?? string.Empty;
			AccountNumber = reader.ReadString() ?? string.Empty;
			ProjectNumber = reader.ReadString() ?? string.Empty;
			BookingDate = DateTime.FromBinary(reader.ReadInt64());
			Amount = reader.ReadDecimal();
			Notice = reader.ReadString() ?? string.Empty;
			IsValid = reader.ReadBoolean();
			IsIgnored = reader.ReadBoolean();
			MandatorGuid = reader.ReadBoolean() ? new Guid(reader.ReadBytes(16)) : (Guid?)null;
		}

		/// <summary>
		/// Fixed part of the layout is a 16-byte Guid, 4-byte NavisionId, 8-byte date, 16-byte
		/// decimal and two bool bytes; each string adds a length prefix plus its UTF-8 bytes. All
		/// strings empty and no MandatorGuid gives 51 bytes, 67 with one.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Guid .ToByteArray());
			writer.Write(NavisionId );
			writer.Write(InvoiceNumber  ?? string.Empty);
			writer.Write(AccountNumber  ?? string.Empty);
			writer.Write(ProjectNumber  ?? string.Empty);
			writer.Write(BookingDate .ToBinary());
			writer.Write(Amount );
			writer.Write(Notice  ?? string.Empty);
			writer.Write(IsValid );
			writer.Write(IsIgnored );
			// Flag first so Deserialize knows whether 16 Guid bytes follow.
			writer.Write(MandatorGuid .HasValue);
			if (MandatorGuid .HasValue)
			{
				writer.Write((MandatorGuid ?? default(Guid)).ToByteArray());
			}
		}
		#endregion

		#region ISerializable

		/// <summary>
		/// Pairs with the SerializationInfo constructor; both rely on BinarySerializable.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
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
