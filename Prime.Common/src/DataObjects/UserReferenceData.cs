/*
 * Holds one user's reference record (numeric ids, names, contact and organisational fields) as a
 * mutable data object that can be copied, compared field by field, overwritten from another
 * instance, and written to or read from a binary stream. Serialize and Deserialize share one fixed
 * field order, with a presence flag before every string and nullable field, so the two must always
 * change together. The SerializationInfo constructor and GetObjectData hand both directions of
 * runtime serialization to BinarySerializable. Change notification goes through one
 * PropertyChanged event that callers raise explicitly, because the auto-properties do not raise it
 * when set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.Entities;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	/// <summary>
	/// All DataObjects should be named (DataObjectName)Data, in this case, UserReference
	/// </summary>
	[Serializable]
	public class UserReferenceData : ICloneable, IEquatable<UserReferenceData>, IUpdatable<UserReferenceData>, IBinarySerializable, IChangeable
	{
		/// <summary>
		/// Leaves every property at its default: Id is 0, and strings, nullable numbers and
		/// PrimeSettings are null.
		/// </summary>
		public UserReferenceData()
		{

		}
		/// <summary>
		/// Runtime serialization constructor for the [Serializable] type. It pairs with
		/// GetObjectData below, and both route through BinarySerializable instead of reading named
		/// entries here.
		/// </summary>
		public UserReferenceData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}
		/// <summary>
		/// Same text that Key places before the underscore.
		/// </summary>
		public const string BaseKey = "UserReference";

		public PrimeSelectionType SelectionType => PrimeSelectionType.UserReference;

		/// <summary>
		/// Identity used by Key. It is virtual so a subclass can key on something other than Id.
		/// </summary>
		public virtual object MyId => Id;

		/// <summary>
		/// Example: Id 42 gives "UserReference_42". Because Id defaults to 0, every instance that
		/// still has the default id shares "UserReference_0".
		/// </summary>
		public virtual string Key => $"UserReference_{MyId}";

		public virtual string Image => "UserReference16";

		/// <summary>
		/// Builds a fresh dictionary on each call, so a caller can add or remove entries without
		/// affecting later calls. The single entry maps the label "New" to a command name.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var ret = new Dictionary<string, string>();
			ret.Add("New", "NewUserReference");
			return ret;
		}

		public int Id { get; set; }
		public string Branch { get; set; }
		public string Department { get; set; }
		public int? EmployeeType { get; set; }
		public string Vorname { get; set; }
		public string Nachname { get; set; }
		public string UserName { get; set; }
		public string Number { get; set; }
		public string MitarbeiterKuerzel { get; set; }
		public string StellenKuerzel { get; set; }
		public string EMail { get; set; }
		public string Strasse { get; set; }
		public string PLZ { get; set; }
		public string Ort { get; set; }
		public string TelefonPrivat { get; set; }
		public int? RedMineId { get; set; }
		public decimal? BlueAntId { get; set; }
		public string TravelMaterialNumber { get; set; }

		/// <summary>
		/// Copies all eighteen data properties into a new instance. Strings are immutable and the
		/// numbers are value types, so the copy shares no mutable state. PrimeSettings and
		/// PropertyChanged subscribers are not carried over.
		/// </summary>
		public virtual object Clone()
		{
			var other = new UserReferenceData
			{
				Id = Id,
				Branch = Branch,
				Department = Department,
				EmployeeType = EmployeeType,
				Vorname = Vorname,
				Nachname = Nachname,
				UserName = UserName,
				Number = Number,
				MitarbeiterKuerzel = MitarbeiterKuerzel,
				StellenKuerzel = StellenKuerzel,
				EMail = EMail,
				Strasse = Strasse,
				PLZ = PLZ,
				Ort = Ort,
				TelefonPrivat = TelefonPrivat,
				RedMineId = RedMineId,
				BlueAntId = BlueAntId,
				TravelMaterialNumber = TravelMaterialNumber
			};
			return other;
		}

		/// <summary>
		/// Compares the eighteen data properties in declaration order and stops at the first
		/// difference. String comparison is ordinal and case-sensitive, two nulls count as equal,
		/// and a null nullable number differs from 0. PrimeSettings is not compared.
		/// </summary>
		public virtual bool Equals(UserReferenceData other)
		{

			if (other == null)
				return false;

			if (Id != other.Id)
				return false;
			if (Branch != other.Branch)
				return false;
			if (Department != other.Department)
				return false;
			if (EmployeeType != other.EmployeeType)
				return false;
			if (Vorname != other.Vorname)
				return false;
			if (Nachname != other.Nachname)
				return false;
			if (UserName != other.UserName)
				return false;
			if (Number != other.Number)
				return false;
			if (MitarbeiterKuerzel != other.MitarbeiterKuerzel)
				return false;
			if (StellenKuerzel != other.StellenKuerzel)
				return false;
			if (EMail != other.EMail)
				return false;
			if (Strasse != other.Strasse)
				return false;
			if (PLZ != other.PLZ)
				return false;
			if (Ort != other.Ort)
				return false;
			if (TelefonPrivat != other.TelefonPrivat)
				return false;
			if (RedMineId != other.RedMineId)
				return false;
			if (BlueAntId != other.BlueAntId)
				return false;
			if (TravelMaterialNumber != other.TravelMaterialNumber)
				return false;
			return true;
		}

		/// <summary>
		/// Overwrites every data property, Id included, with item's values. item must not be null.
		/// No PropertyChanged event is raised, so a caller that needs a notification calls
		/// RaiseChanges afterwards.
		/// </summary>
		public virtual void Update(UserReferenceData item)
		{
			Id = item.Id;
			Branch = item.Branch;
			Department = item.Department;
			EmployeeType = item.EmployeeType;
			Vorname = item.Vorname;
			Nachname = item.Nachname;
			UserName = item.UserName;
			Number = item.Number;
			MitarbeiterKuerzel = item.MitarbeiterKuerzel;
			StellenKuerzel = item.StellenKuerzel;
			EMail = item.EMail;
			Strasse = item.Strasse;
			PLZ = item.PLZ;
			Ort = item.Ort;
			TelefonPrivat = item.TelefonPrivat;
			RedMineId = item.RedMineId;
			BlueAntId = item.BlueAntId;
			TravelMaterialNumber = item.TravelMaterialNumber;
		}

		/// <summary>
		/// Reads fields in exactly the order Serialize writes them. Id has no flag. Every other
		/// field is preceded by a boolean, and when that flag is false its value bytes were never
		/// written, so the field becomes null without a further read. Any mismatch in order or type
		/// shifts every later read.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			Branch = reader.ReadBoolean() ? reader.ReadString() : default(string);
			Department = reader.ReadBoolean() ? reader.ReadString() : default(string);
			EmployeeType = reader.ReadBoolean() ? reader.ReadInt32() : default(int?);
			Vorname = reader.ReadBoolean() ? reader.ReadString() : default(string);
			Nachname = reader.ReadBoolean() ? reader.ReadString() : default(string);
			UserName = reader.ReadBoolean() ? reader.ReadString() : default(string);
			Number = reader.ReadBoolean() ? reader.ReadString() : default(string);
			MitarbeiterKuerzel = reader.ReadBoolean() ? reader.ReadString() : default(string);
			StellenKuerzel = reader.ReadBoolean() ? reader.ReadString() : default(string);
			EMail = reader.ReadBoolean() ? reader.ReadString() : default(string);
			Strasse = reader.ReadBoolean() ? reader.ReadString() : default(string);
			PLZ = reader.ReadBoolean() ? reader.ReadString() : default(string);
			Ort = reader.ReadBoolean() ? reader.ReadString() : default(string);
			TelefonPrivat = reader.ReadBoolean() ? reader.ReadString() : default(string);
			RedMineId = reader.ReadBoolean() ? reader.ReadInt32() : default(int?);
			// A present decimal occupies 16 bytes in the stream.
			BlueAntId = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
			TravelMaterialNumber = reader.ReadBoolean() ? reader.ReadString() : default(string);

		}

		/// <summary>
		/// Writes Id as four bytes. Each remaining field then gets a one-byte presence flag,
		/// followed by its value only when present. Example: a null Branch adds one byte. Branch
		/// "AB" adds a true flag, a one-byte length prefix and two UTF-8 bytes, four bytes in all.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Id);
			writer.Write(this.Branch != null);
			if (Branch != null)
				writer.Write(this.Branch ?? String.Empty);
			writer.Write(this.Department != null);
			if (Department != null)
				writer.Write(this.Department ?? String.Empty);
			// Nullable numbers use HasValue as the flag, so 0 is written as present and still
			// differs from null after a round trip.
			writer.Write(this.EmployeeType.HasValue);
			if (EmployeeType.HasValue)
				writer.Write(this.EmployeeType ?? default(int));
			writer.Write(this.Vorname != null);
			if (Vorname != null)
				writer.Write(this.Vorname ?? String.Empty);
			writer.Write(this.Nachname != null);
			if (Nachname != null)
				writer.Write(this.Nachname ?? String.Empty);
			writer.Write(this.UserName != null);
			if (UserName != null)
				writer.Write(this.UserName ?? String.Empty);
			writer.Write(this.Number != null);
			if (Number != null)
				writer.Write(this.Number ?? String.Empty);
			writer.Write(this.MitarbeiterKuerzel != null);
			if (MitarbeiterKuerzel != null)
				writer.Write(this.MitarbeiterKuerzel ?? String.Empty);
			writer.Write(this.StellenKuerzel != null);
			if (StellenKuerzel != null)
				writer.Write(this.StellenKuerzel ?? String.Empty);
			writer.Write(this.EMail != null);
			if (EMail != null)
				writer.Write(this.EMail ?? String.Empty);
			writer.Write(this.Strasse != null);
			if (Strasse != null)
				writer.Write(this.Strasse ?? String.Empty);
			writer.Write(this.PLZ != null);
			if (PLZ != null)
				writer.Write(this.PLZ ?? String.Empty);
			writer.Write(this.Ort != null);
			if (Ort != null)
				writer.Write(this.Ort ?? String.Empty);
			writer.Write(this.TelefonPrivat != null);
			if (TelefonPrivat != null)
				writer.Write(this.TelefonPrivat ?? String.Empty);
			writer.Write(this.RedMineId.HasValue);
			if (RedMineId.HasValue)
				writer.Write(this.RedMineId ?? default(int));
			writer.Write(this.BlueAntId.HasValue);
			if (BlueAntId.HasValue)
				writer.Write(this.BlueAntId ?? default(decimal));
			writer.Write(this.TravelMaterialNumber != null);
			if (TravelMaterialNumber != null)
				writer.Write(this.TravelMaterialNumber ?? String.Empty);

		}
		/// <summary>
		/// Runtime serialization entry point. It delegates to BinarySerializable, matching the
		/// SerializationInfo constructor.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null-conditional invoke does nothing when no handler is attached.
		/// </summary>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Protected hook that only forwards to RaisePropertyChangedEvent. A subclass may override
		/// either method to change how notification happens.
		/// </summary>
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);

		}

		/// <summary>
		/// Raises a single PropertyChanged event with an empty property name instead of one event
		/// per property.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}

		/// <summary>
		/// Not touched by Clone, Equals, Update, Serialize or Deserialize.
		/// </summary>
		public PrimeSettings PrimeSettings { get; set; }

	}
}
