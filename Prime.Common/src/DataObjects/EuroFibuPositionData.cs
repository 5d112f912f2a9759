/*
 * Holds one booking line identified by Guid, with dates, amounts, accounts and optional links, and
 * moves it between processes either by writing itself to a BinaryWriter or through ISerializable,
 * whose constructor and GetObjectData hand the work to BinarySerializable. Key joins a fixed
 * prefix with MyId, which is the Guid. Clone, Equals, Update, Serialize and Deserialize each list
 * all fifteen properties, so a new property must be added to every one of them and placed at the
 * same position in both binary methods. Setters raise no notifications; only SetPropertyChanged
 * and RaiseChanges do.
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

	/// <summary>
	/// [Serializable] together with ISerializable lets the runtime formatter call GetObjectData and
	/// the SerializationInfo constructor.
	/// </summary>
	[Serializable]
	public class EuroFibuPositionData :
		ICloneable,
		IEquatable<EuroFibuPositionData>,
		IUpdatable<EuroFibuPositionData>,
		IChangeable,
		ISerializable,
		IBinarySerializable,
		INotifyPropertyChanged
	{
		public const string BaseKey = "EuroFibuPosition";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.EuroFibuPosition; }
		}

		public virtual object MyId
		{
			get { return Guid; }
		}

		/// <summary>
		/// Guid.ToString uses the hyphenated 36-character form, so the key is "EuroFibuPosition_"
		/// followed by that text; the prefix matches BaseKey.
		/// </summary>
		public virtual string Key
		{
			get { return "EuroFibuPosition" + "_" + MyId.ToString(); }
		}

		public virtual string Image
		{
			get { return "EuroFibuPosition16"; }
		}

		/// <summary>
		/// A new dictionary is built on every call; its single entry maps "New" to the command
		/// name.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewEuroFibuPosition");
			return dic;
		}

		public Guid Guid { get; set; }
		public DateTime BookingDate { get; set; }
		public string BookingNumber { get; set; }
		public decimal Amount { get; set; }
		public string Notice { get; set; }
		public int Tax { get; set; }
		public decimal TaxAmount { get; set; }
		public string SourceAccount { get; set; }
		public string DestinationAccount { get; set; }
		public string Currency { get; set; }
		public bool IsValid { get; set; }
		public Guid? InvoicePositionGuid { get; set; }
		public string ProjectNumber { get; set; }
		public string OfferNumber { get; set; }
		public bool IsIgnored { get; set; }
		 #region Constructors

		public EuroFibuPositionData()
		{

		}

		public EuroFibuPositionData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Every property is a value type or an immutable string, so the copy is independent; event
		/// subscribers are not copied.
		/// </summary>
		public virtual object Clone()
		{
			var ret = new EuroFibuPositionData();
			ret.Guid = Guid;
			ret.BookingDate = BookingDate;
			ret.BookingNumber = BookingNumber;
			ret.Amount = Amount;
			ret.Notice = Notice;
			ret.Tax = Tax;
			ret.TaxAmount = TaxAmount;
			ret.SourceAccount = SourceAccount;
			ret.DestinationAccount = DestinationAccount;
			ret.Currency = Currency;
			ret.IsValid = IsValid;
			ret.InvoicePositionGuid = InvoicePositionGuid;
			ret.ProjectNumber = ProjectNumber;
			ret.OfferNumber = OfferNumber;
			ret.IsIgnored = IsIgnored;
			return ret;
		}

		/// <summary>
		/// Compares every property, Guid included; strings compare by value, so null and an empty
		/// string count as different.
		/// </summary>
		public virtual bool Equals(EuroFibuPositionData other)
		{
			if (other == null) return false;
			if (Guid != other.Guid) return false;
			if (BookingDate != other.BookingDate) return false;
			if (BookingNumber != other.BookingNumber) return false;
			if (Amount != other.Amount) return false;
			if (Notice != other.Notice) return false;
			if (Tax != other.Tax) return false;
			if (TaxAmount != other.TaxAmount) return false;
			if (SourceAccount != other.SourceAccount) return false;
			if (DestinationAccount != other.DestinationAccount) return false;
			if (Currency != other.Currency) return false;
			if (IsValid != other.IsValid) return false;
			if (InvoicePositionGuid != other.InvoicePositionGuid) return false;
			if (ProjectNumber != other.ProjectNumber) return false;
			if (OfferNumber != other.OfferNumber) return false;
			if (IsIgnored != other.IsIgnored) return false;
			return true;
		}

		/// <summary>
		/// Copies Guid too, so the target takes on the source's identity and Key; item must not be
		/// null, and no PropertyChanged event is raised.
		/// </summary>
		public virtual void Update(EuroFibuPositionData item)
		{
			Guid = item.Guid;
			BookingDate = item.BookingDate;
			BookingNumber = item.BookingNumber;
			Amount = item.Amount;
			Notice = item.Notice;
			Tax = item.Tax;
			TaxAmount = item.TaxAmount;
			SourceAccount = item.SourceAccount;
			DestinationAccount = item.DestinationAccount;
			Currency = item.Currency;
			IsValid = item.IsValid;
			InvoicePositionGuid = item.InvoicePositionGuid;
			ProjectNumber = item.ProjectNumber;
			OfferNumber = item.OfferNumber;
			IsIgnored = item.IsIgnored;
		}
		#endregion

		#region IBinarySerializable

		/// <summary>
		/// Reads fields in exactly the order Serialize writes them; Guids are rebuilt from 16 raw
		/// bytes, and a stream that ends early makes the Guid constructor throw.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Guid = new Guid(reader.ReadBytes(16));
			BookingDate = DateTime.FromBinary(reader.ReadInt64());
			BookingNumber = reader.ReadBoolean() ? reader.ReadString() : null;
			Amount = reader.ReadDecimal();
			Notice = reader.ReadBoolean() ? reader.ReadString() : null;
			Tax = reader.ReadInt32();
			TaxAmount = reader.ReadDecimal();
			// These two strings are written without a null flag, so a null account on the sending
			// side arrives here as an empty string.
			SourceAccount = reader.ReadString() ?? string.Empty;
			DestinationAccount = reader.ReadString() ?? string.Empty;
			Currency = reader.ReadBoolean() ? reader.ReadString() : null;
			IsValid = reader.ReadBoolean();
			InvoicePositionGuid = reader.ReadBoolean() ? new Guid(reader.ReadBytes(16)) : (Guid?)null;
			ProjectNumber = reader.ReadBoolean() ? reader.ReadString() : null;
			OfferNumber = reader.ReadBoolean() ? reader.ReadString() : null;
			IsIgnored = reader.ReadBoolean();
		}

		/// <summary>
		/// Optional strings and the optional Guid get a bool flag first and their value only when
		/// set, while SourceAccount and DestinationAccount are always written, null as empty. With
		/// every optional value null and both accounts empty the record is 70 bytes: 16 for the
		/// Guid, 8 for the date, two 16-byte decimals, 4 for Tax, one byte per bool or flag and one
		/// length byte per empty string.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Guid .ToByteArray());
			writer.Write(BookingDate .ToBinary());
			// Example: "AB-12" becomes a true flag, a length byte of 5 and five UTF-8 bytes, seven
			// bytes in all; null becomes a single false byte.
			writer.Write(BookingNumber  != null);
			if (BookingNumber  != null)
			{
				writer.Write(BookingNumber  ?? string.Empty);
			}
			writer.Write(Amount );
			writer.Write(Notice  != null);
			if (Notice  != null)
			{
				writer.Write(Notice  ?? string.Empty);
			}
			writer.Write(Tax );
			writer.Write(TaxAmount );
			writer.Write(SourceAccount  ?? string.Empty);
			writer.Write(DestinationAccount  ?? string.Empty);
			writer.Write(Currency  != null);
			if (Currency  != null)
			{
				writer.Write(Currency  ?? string.Empty);
			}
			writer.Write(IsValid );
			// Flag first so Deserialize knows whether the 16 bytes of ToByteArray follow.
			writer.Write(InvoicePositionGuid .HasValue);
			if (InvoicePositionGuid .HasValue)
			{
				writer.Write((InvoicePositionGuid ?? default(Guid)).ToByteArray());
			}
			writer.Write(ProjectNumber  != null);
			if (ProjectNumber  != null)
			{
				writer.Write(ProjectNumber  ?? string.Empty);
			}
			writer.Write(OfferNumber  != null);
			if (OfferNumber  != null)
			{
				writer.Write(OfferNumber  ?? string.Empty);
			}
			writer.Write(IsIgnored );
		}
		#endregion

		#region ISerializable

		/// <summary>
		/// Pairs with the SerializationInfo constructor; both go through BinarySerializable, so a
		/// change on one side needs the other.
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
			// The null check skips the call when nobody has subscribed.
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
			// An empty property name is the INotifyPropertyChanged convention for "every property
			// changed".
			RaisePropertyChangedEvent("");
		}
		#endregion

	}
	#endregion
}
