/*
 * Holds a lightweight time record that can be cloned, compared property by property, overwritten
 * from another instance, and written to or read from a binary stream. The ISerializable members
 * hand the work to the BinarySerializable helper, passing this instance. Serialize and Deserialize
 * must handle the same fields in the same order with the same encoding. A property added to the
 * class needs matching lines in Clone, Equals, Update and both stream methods.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.Data.Reference
{
	/// <summary>
	/// This object containes a reference of the time record that can be used in in lightweight instances, to avoid
	/// loading up the whole object graph with all the other references.
	/// The reaon this object has all the properties difined even as they seems to not be used is to
	/// serve as a reference of the the current ZeitEintrag database strcture.
	/// </summary>
	[Serializable]
	public class TimeRecordReferenceData : ISerializable, IBinarySerializable
	{
		#region Properties

		public int Id
		{
			get;
			set;
		}

		public int MitarbeiterId
		{
			get;
			set;
		}

		public int ProjektId
		{
			get;
			set;
		}

		public int VorgangId
		{
			get;
			set;
		}

		public short ZeitDauer
		{
			get;
			set;
		}

		public DateTime Datum
		{
			get;
			set;
		}

		public DateTime Erstelldatum
		{
			get;
			set;
		}

		public string Bezeichnung
		{
			get;
			set;
		}

		public bool IsService
		{
			get;
			set;
		}

		public Guid? ActivityTypeGuid
		{
			get;
			set;
		}

		public int AccountingStatusId
		{
			get;
			set;
		}

		public int AccountingProcessId
		{
			get;
			set;
		}

		public short? AccountingTime
		{
			get;
			set;
		}

		public int? FreeField1
		{
			get;
			set;
		}

		#endregion

		#region Constructors

		public TimeRecordReferenceData()
		{
		}

		/// <summary>
		/// Deserialization constructor that ISerializable requires; the formatter calls it, and
		/// BinarySerializable.CreateObject fills the properties.
		/// </summary>
		public TimeRecordReferenceData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject((IBinarySerializable)this, info, context);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Copies every property into a new instance; Bezeichnung is a string and is shared by
		/// reference. Callers receive object and must cast.
		/// </summary>
		public virtual object Clone()
		{
			var other = new TimeRecordReferenceData();

			other.Id = this.Id;
			other.MitarbeiterId = this.MitarbeiterId;
			other.ProjektId = this.ProjektId;
			other.VorgangId = this.VorgangId;
			other.ZeitDauer = this.ZeitDauer;
			other.Datum = this.Datum;
			other.Erstelldatum = this.Erstelldatum;
			other.Bezeichnung = this.Bezeichnung;
			other.IsService = this.IsService;
			other.ActivityTypeGuid = this.ActivityTypeGuid;
			other.AccountingStatusId = this.AccountingStatusId;
			other.AccountingProcessId = this.AccountingProcessId;
			other.AccountingTime = this.AccountingTime;
			other.FreeField1 = this.FreeField1;

			return other;
		}

		/// <summary>
		/// Returns false at the first property that differs. It is an overload, not an override of
		/// Object.Equals, so it runs only when called with an argument typed as
		/// TimeRecordReferenceData.
		/// </summary>
		public virtual bool Equals(TimeRecordReferenceData other)
		{
			if (other == null)
			{
				return false;
			}

			if (this.Id != other.Id)
			{
				return false;
			}

			if (this.MitarbeiterId != other.MitarbeiterId)
			{
				return false;
			}

			if (this.ProjektId != other.ProjektId)
			{
				return false;
			}

			if (this.VorgangId != other.VorgangId)
			{
				return false;
			}

			if (this.ZeitDauer != other.ZeitDauer)
			{
				return false;
			}

			if (this.Datum != other.Datum)
			{
				return false;
			}

			if (this.Erstelldatum != other.Erstelldatum)
			{
				return false;
			}

			// String inequality compares values, but null and empty differ. A record whose
			// Bezeichnung is null comes back from Serialize then Deserialize with an empty string,
			// so the two no longer compare equal.
			if (this.Bezeichnung != other.Bezeichnung)
			{
				return false;
			}

			if (this.IsService != other.IsService)
			{
				return false;
			}

			// Two missing Guids count as equal; one missing and one present do not. Otherwise the
			// Guid values are compared.
			if (ActivityTypeGuid.HasValue != other.ActivityTypeGuid.HasValue
				|| ActivityTypeGuid.HasValue && ActivityTypeGuid.Value != other.ActivityTypeGuid.Value)
			{
				return false;
			}

			if (this.AccountingStatusId != other.AccountingStatusId)
			{
				return false;
			}

			if (this.AccountingProcessId != other.AccountingProcessId)
			{
				return false;
			}

			// Lifted comparison on nullables: null against null is equal, and null against any
			// value is unequal.
			if (this.AccountingTime != other.AccountingTime)
			{
				return false;
			}

			if (this.FreeField1 != other.FreeField1)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Overwrites every property in place from item; a null item throws NullReferenceException.
		/// </summary>
		public virtual void Update(TimeRecordReferenceData item)
		{
			this.Id = item.Id;
			this.MitarbeiterId = item.MitarbeiterId;
			this.ProjektId = item.ProjektId;
			this.VorgangId = item.VorgangId;
			this.ZeitDauer = item.ZeitDauer;
			this.Datum = item.Datum;
			this.Erstelldatum = item.Erstelldatum;
			this.Bezeichnung = item.Bezeichnung;
			this.IsService = item.IsService;
			this.ActivityTypeGuid = item.ActivityTypeGuid;
			this.AccountingStatusId = item.AccountingStatusId;
			this.AccountingProcessId = item.AccountingProcessId;
			this.AccountingTime = item.AccountingTime;
			this.FreeField1 = item.FreeField1;
		}

		#endregion

		#region IBinarySerializable Members

		/// <summary>
		/// Reads four Int32, one Int16, two Int64 dates, a length-prefixed string and a bool. Each
		/// nullable then comes as a bool flag followed by its value only when the flag is true.
		/// This must mirror Serialize exactly.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			MitarbeiterId = reader.ReadInt32();
			ProjektId = reader.ReadInt32();
			VorgangId = reader.ReadInt32();
			ZeitDauer = reader.ReadInt16();
			// ToBinary and FromBinary keep the DateTimeKind together with the ticks.
			Datum = DateTime.FromBinary(reader.ReadInt64());
			Erstelldatum = DateTime.FromBinary(reader.ReadInt64());
			// Null strings are converted to empty strings.
			Bezeichnung = reader.ReadString() ?? string.Empty;
			IsService = reader.ReadBoolean();
			var hasValue = reader.ReadBoolean();
			// Sixteen bytes matches the length of Guid.ToByteArray.
			ActivityTypeGuid = hasValue ? new Guid(reader.ReadBytes(16)) : (Guid?) null;
			AccountingStatusId = reader.ReadInt32();
			AccountingProcessId = reader.ReadInt32();
			hasValue = reader.ReadBoolean();
			AccountingTime = hasValue ? reader.ReadInt16() : (short?) null;
			hasValue = reader.ReadBoolean();
			FreeField1 = hasValue ? reader.ReadInt32() : (int?) null;
		}

		/// <summary>
		/// Example sizes: with every nullable null and an empty Bezeichnung, this writes 47 bytes
		/// (34 for ints and dates, 1 for the string length, then the bool, two ints and three
		/// flags). With all three nullables set it writes 69 bytes.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Id);
			writer.Write(MitarbeiterId);
			writer.Write(ProjektId);
			writer.Write(VorgangId);
			writer.Write(ZeitDauer);
			writer.Write(Datum.ToBinary());
			writer.Write(Erstelldatum.ToBinary());
			// Null strings are converted to empty strings.
			writer.Write(Bezeichnung ?? string.Empty);
			writer.Write(IsService);
			writer.Write(ActivityTypeGuid.HasValue);
			if(ActivityTypeGuid.HasValue)
			{
				writer.Write(ActivityTypeGuid.Value.ToByteArray());
			}
			writer.Write(AccountingStatusId);
			writer.Write(AccountingProcessId);
			writer.Write(AccountingTime.HasValue);
			if (AccountingTime.HasValue)
			{
				writer.Write(AccountingTime.Value);
			}
			writer.Write(FreeField1.HasValue);
			if (FreeField1.HasValue)
			{
				writer.Write(FreeField1.Value);
			}
		}

		#endregion

		#region ISerializable Members

		/// <summary>
		/// Called by the formatter when serializing; it hands the work to BinarySerializable.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion
	}
}
