/*
 * Carries one ZeiteintragsZuordnungen record of 30 properties, identified by the pair
 * AktuelleZuordnungsId and EintragId, which MyId and Key join into one string. Clone, Equals and
 * Update each walk all 30 properties. Serialize and Deserialize share one fixed binary layout in
 * which each of the 16 nullable or string fields is preceded by a bool presence flag. A new or
 * removed property must be handled in all five methods, at the same position in both serialization
 * methods, or copies, comparisons and stored records drift apart. Setters raise no events.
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
    public class ZeiteintragsZuordnungenData : ICloneable, IEquatable<ZeiteintragsZuordnungenData>, IUpdatable<ZeiteintragsZuordnungenData>, IChangeable,
		System.Runtime.Serialization.ISerializable, Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Key
        public const string BaseKey = "ZeiteintragsZuordnungen";
		public Prime.Common.PrimeSelectionType SelectionType
		{
			get
			{
				 return Prime.Common.PrimeSelectionType.ZeiteintragsZuordnungen;
			}
		}
        public virtual object MyId
        {
            get
            {
                 // The id is the Guid in its default hyphenated form, a semicolon and EintragId;
                 // with EintragId 7 it ends in ";7", and Key puts "ZeiteintragsZuordnungen_" in
                 // front. Two records with the same pair share a key even when their other fields
                 // differ.
                 return AktuelleZuordnungsId.ToString() + ";" + EintragId.ToString();
            }
        }
		public virtual string Key
		{
			get
			{
				return "ZeiteintragsZuordnungen_" + MyId?.ToString();
			}
		}
		public virtual string Image
		{
			get
			{
				return "ZeiteintragsZuordnungen16";
			}
		}
		public virtual Dictionary<string, string> GetCommands()
        {
            var Commands = new Dictionary<string, string>();
            Commands.Add("New", "NewZeiteintragsZuordnungen");
            return Commands;
        }
		#endregion

        #region Properties
        /// <summary>
        /// First half of the identity used by MyId; it is not nullable, so it is always written as
        /// 16 raw bytes with no flag.
        /// </summary>
        public System.Guid AktuelleZuordnungsId { get; set; }
		public int EintragId { get; set; }
		/// <summary>
		/// Optional Guid, written as a flag plus 16 bytes only when set.
		/// </summary>
		public System.Guid? LetzteZuordnungsId { get; set; }
		public int MFilialeId { get; set; }
		public int FilialeId { get; set; }
		public int MAbteilungId { get; set; }
		public int AbteilungId { get; set; }
		public int KundeId { get; set; }
		public int ProjektId { get; set; }
		public int VorgangId { get; set; }
		public int? TarifId { get; set; }
		/// <summary>
		/// A null here survives serialization, because a flag records whether a string follows.
		/// </summary>
		public string Bezeichnung { get; set; }
		public bool IsService { get; set; }
		public int Minuten { get; set; }
		/// <summary>
		/// Prozent and Mittag are nullable shorts and take 2 bytes each when present.
		/// </summary>
		public short? Prozent { get; set; }
		public DateTime? VonZeit { get; set; }
		public DateTime? BisZeit { get; set; }
		public short? Mittag { get; set; }
		public int MitarbeiterId { get; set; }
		public DateTime Datum { get; set; }
		public DateTime Erstelldatum { get; set; }
		public decimal? TFPreis { get; set; }
		public decimal? PFPreis { get; set; }
		public decimal? KFPreis { get; set; }
		public string StellenKuerzel { get; set; }
		public int? PlaceId { get; set; }
		public int? DeviceId { get; set; }
		public Guid? ActivityTypeGuid { get; set; }
		public decimal? ActivityTypePrice { get; set; }
		public decimal? ActivityTypeCost { get; set; }
		public ZeiteintragsZuordnungenData()
        {
        }

		public ZeiteintragsZuordnungenData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
		}
		#endregion

		#region Methods
		public virtual object Clone()
        {
            // Every property is a value type or an immutable string, so the clone shares no
            // mutable state; event subscribers stay with the original.
            ZeiteintragsZuordnungenData Data = new ZeiteintragsZuordnungenData();
            Data.AktuelleZuordnungsId = this.AktuelleZuordnungsId;
            Data.EintragId = this.EintragId;
            Data.LetzteZuordnungsId = this.LetzteZuordnungsId;
            Data.MFilialeId = this.MFilialeId;
            Data.FilialeId = this.FilialeId;
            Data.MAbteilungId = this.MAbteilungId;
            Data.AbteilungId = this.AbteilungId;
            Data.KundeId = this.KundeId;
            Data.ProjektId = this.ProjektId;
            Data.VorgangId = this.VorgangId;
            Data.TarifId = this.TarifId;
            Data.Bezeichnung = this.Bezeichnung;
            Data.IsService = this.IsService;
            Data.Minuten = this.Minuten;
            Data.Prozent = this.Prozent;
            Data.VonZeit = this.VonZeit;
            Data.BisZeit = this.BisZeit;
            Data.Mittag = this.Mittag;
            Data.MitarbeiterId = this.MitarbeiterId;
            Data.Datum = this.Datum;
            Data.Erstelldatum = this.Erstelldatum;
            Data.TFPreis = this.TFPreis;
            Data.PFPreis = this.PFPreis;
            Data.KFPreis = this.KFPreis;
            Data.StellenKuerzel = this.StellenKuerzel;
            Data.PlaceId = this.PlaceId;
            Data.DeviceId = this.DeviceId;
            Data.ActivityTypeGuid = this.ActivityTypeGuid;
            Data.ActivityTypePrice = this.ActivityTypePrice;
            Data.ActivityTypeCost = this.ActivityTypeCost;
            return Data;
        }
        
        public virtual bool Equals(ZeiteintragsZuordnungenData other)
        {
            if ((object)other == null)
                return false;
            // Nullable fields below compare equal when both sides are null and unequal when only
            // one side has a value.
            if (this.AktuelleZuordnungsId != other.AktuelleZuordnungsId)
                return false;
            if (this.EintragId != other.EintragId)
                return false;
            if (this.LetzteZuordnungsId != other.LetzteZuordnungsId)
                return false;
            if (this.MFilialeId != other.MFilialeId)
                return false;
            if (this.FilialeId != other.FilialeId)
                return false;
            if (this.MAbteilungId != other.MAbteilungId)
                return false;
            if (this.AbteilungId != other.AbteilungId)
                return false;
            if (this.KundeId != other.KundeId)
                return false;
            if (this.ProjektId != other.ProjektId)
                return false;
            if (this.VorgangId != other.VorgangId)
                return false;
            if (this.TarifId != other.TarifId)
                return false;
            if (this.Bezeichnung != other.Bezeichnung)
                return false;
            if (this.IsService != other.IsService)
                return false;
            if (this.Minuten != other.Minuten)
                return false;
            if (this.Prozent != other.Prozent)
                return false;
            // DateTime? comparison looks at ticks only, so VonZeit and BisZeit with equal ticks
            // but a different Kind count as equal, although serialization keeps the Kind.
            if (this.VonZeit != other.VonZeit)
                return false;
            if (this.BisZeit != other.BisZeit)
                return false;
            if (this.Mittag != other.Mittag)
                return false;
            if (this.MitarbeiterId != other.MitarbeiterId)
                return false;
            if (this.Datum != other.Datum)
                return false;
            if (this.Erstelldatum != other.Erstelldatum)
                return false;
            // Decimal equality ignores scale: TFPreis 10.5m equals 10.50m here, even though the
            // binary form keeps each value's scale.
            if (this.TFPreis != other.TFPreis)
                return false;
            if (this.PFPreis != other.PFPreis)
                return false;
            if (this.KFPreis != other.KFPreis)
                return false;
            // Ordinal, case-sensitive comparison; a null StellenKuerzel and an empty one are
            // different.
            if (this.StellenKuerzel != other.StellenKuerzel)
                return false;
            if (this.PlaceId != other.PlaceId)
                return false;
            if (this.DeviceId != other.DeviceId)
                return false;
            if (this.ActivityTypeGuid != other.ActivityTypeGuid)
                return false;
            if (this.ActivityTypePrice != other.ActivityTypePrice)
                return false;
            if (this.ActivityTypeCost != other.ActivityTypeCost)
                return false;

            return true;
        }

        /// <summary>
        /// Copies all 30 properties into this instance and keeps its PropertyChanged subscribers.
        /// No event is raised, so call RaiseChanges afterwards if listeners must refresh. A null
        /// item throws NullReferenceException.
        /// </summary>
        public virtual void Update(ZeiteintragsZuordnungenData item)
        {
            this.AktuelleZuordnungsId = item.AktuelleZuordnungsId;
            this.EintragId = item.EintragId;
            this.LetzteZuordnungsId = item.LetzteZuordnungsId;
            this.MFilialeId = item.MFilialeId;
            this.FilialeId = item.FilialeId;
            this.MAbteilungId = item.MAbteilungId;
            this.AbteilungId = item.AbteilungId;
            this.KundeId = item.KundeId;
            this.ProjektId = item.ProjektId;
            this.VorgangId = item.VorgangId;
            this.TarifId = item.TarifId;
            this.Bezeichnung = item.Bezeichnung;
            this.IsService = item.IsService;
            this.Minuten = item.Minuten;
            this.Prozent = item.Prozent;
            this.VonZeit = item.VonZeit;
            this.BisZeit = item.BisZeit;
            this.Mittag = item.Mittag;
            this.MitarbeiterId = item.MitarbeiterId;
            this.Datum = item.Datum;
            this.Erstelldatum = item.Erstelldatum;
            this.TFPreis = item.TFPreis;
            this.PFPreis = item.PFPreis;
            this.KFPreis = item.KFPreis;
            this.StellenKuerzel = item.StellenKuerzel;
            this.PlaceId = item.PlaceId;
            this.DeviceId = item.DeviceId;
            this.ActivityTypeGuid = item.ActivityTypeGuid;
            this.ActivityTypePrice = item.ActivityTypePrice;
            this.ActivityTypeCost = item.ActivityTypeCost;
        }
		#endregion

		#region Serialization
		/// <summary>
		/// Reads fields strictly in the order Serialize writes them. The fixed parts are the Guid
		/// (16 bytes), ten Int32 values (40), IsService (1), Datum and Erstelldatum (8 each) and 16
		/// presence flags (1 each), so a record with every optional field null is 89 bytes.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			// ReadBytes(16) matches the raw 16 bytes from ToByteArray, which is written with no
			// length prefix. If the stream ends early, fewer bytes come back and the Guid
			// constructor throws.
			this.AktuelleZuordnungsId = new System.Guid(reader.ReadBytes(16));
			this.EintragId = reader.ReadInt32();
			// Every optional field uses the same pattern: a bool flag, then the value only when
			// the flag is true. A false flag stores null and consumes nothing more.
			if (reader.ReadBoolean() != false)
				this.LetzteZuordnungsId = new System.Guid(reader.ReadBytes(16));
			else
				this.LetzteZuordnungsId = null;
			this.MFilialeId = reader.ReadInt32();
			this.FilialeId = reader.ReadInt32();
			this.MAbteilungId = reader.ReadInt32();
			this.AbteilungId = reader.ReadInt32();
			this.KundeId = reader.ReadInt32();
			this.ProjektId = reader.ReadInt32();
			this.VorgangId = reader.ReadInt32();
			if (reader.ReadBoolean() != false)
				this.TarifId = reader.ReadInt32();
			else
				this.TarifId = null;
			// For strings the test is written the other way round with the same meaning: false
			// means null, and true means a length-prefixed string follows.
			if (reader.ReadBoolean() == false)
				this.Bezeichnung = null;
			else
				this.Bezeichnung = reader.ReadString();
			this.IsService = reader.ReadBoolean();
			this.Minuten = reader.ReadInt32();
			if (reader.ReadBoolean() != false)
				this.Prozent = reader.ReadInt16();
			else
				this.Prozent = null;
			// FromBinary restores the DateTime together with the Kind that ToBinary packed into
			// the Int64.
			if (reader.ReadBoolean() != false)
				this.VonZeit = System.DateTime.FromBinary(reader.ReadInt64());
			else
				this.VonZeit = null;
			if (reader.ReadBoolean() != false)
				this.BisZeit = System.DateTime.FromBinary(reader.ReadInt64());
			else
				this.BisZeit = null;
			if (reader.ReadBoolean() != false)
				this.Mittag = reader.ReadInt16();
			else
				this.Mittag = null;
			this.MitarbeiterId = reader.ReadInt32();
			// Datum and Erstelldatum are not nullable and have no flag, so they always take 8
			// bytes each.
			this.Datum = System.DateTime.FromBinary(reader.ReadInt64());
			this.Erstelldatum = System.DateTime.FromBinary(reader.ReadInt64());
			if (reader.ReadBoolean() != false)
				this.TFPreis = reader.ReadDecimal();
			else
				this.TFPreis = null;
			if (reader.ReadBoolean() != false)
				this.PFPreis = reader.ReadDecimal();
			else
				this.PFPreis = null;
			if (reader.ReadBoolean() != false)
				this.KFPreis = reader.ReadDecimal();
			else
				this.KFPreis = null;
			if (reader.ReadBoolean() == false)
				this.StellenKuerzel = null;
			else
				this.StellenKuerzel = reader.ReadString();
			if (reader.ReadBoolean() != false)
				this.PlaceId = reader.ReadInt32();
			else
				this.PlaceId = null;
			if (reader.ReadBoolean() != false)
				this.DeviceId = reader.ReadInt32();
			else
				this.DeviceId = null;
			if (reader.ReadBoolean() != false)
				this.ActivityTypeGuid = new System.Guid(reader.ReadBytes(16));
			else
				this.ActivityTypeGuid = null;
			if (reader.ReadBoolean() != false)
				this.ActivityTypePrice = reader.ReadDecimal();
			else
				this.ActivityTypePrice = null;
			if (reader.ReadBoolean() != false)
				this.ActivityTypeCost = reader.ReadDecimal();
			else
				this.ActivityTypeCost = null;
		}
		public virtual void Serialize(BinaryWriter writer)
		{
			// The Guid goes out as its 16-byte array with no length prefix; Deserialize depends on
			// that fixed size.
			writer.Write(this.AktuelleZuordnungsId.ToByteArray());
			writer.Write(this.EintragId);
			// Flag and value are written under the same null test, so the flag always matches what
			// follows it.
			writer.Write(this.LetzteZuordnungsId != null);
			if (this.LetzteZuordnungsId != null)
				writer.Write(this.LetzteZuordnungsId.Value.ToByteArray());
			writer.Write(this.MFilialeId);
			writer.Write(this.FilialeId);
			writer.Write(this.MAbteilungId);
			writer.Write(this.AbteilungId);
			writer.Write(this.KundeId);
			writer.Write(this.ProjektId);
			writer.Write(this.VorgangId);
			writer.Write(this.TarifId != null);
			if (this.TarifId != null)
				writer.Write(this.TarifId.Value);
			// BinaryWriter.Write(string) rejects null, which is why strings get the same flag
			// treatment as nullable value types.
			writer.Write(this.Bezeichnung != null);
			if (this.Bezeichnung != null)
				writer.Write(this.Bezeichnung);
			writer.Write(this.IsService);
			writer.Write(this.Minuten);
			writer.Write(this.Prozent != null);
			if (this.Prozent != null)
				writer.Write(this.Prozent.Value);
			writer.Write(this.VonZeit != null);
			if (this.VonZeit != null)
				writer.Write(this.VonZeit.Value.ToBinary());
			writer.Write(this.BisZeit != null);
			if (this.BisZeit != null)
				writer.Write(this.BisZeit.Value.ToBinary());
			writer.Write(this.Mittag != null);
			if (this.Mittag != null)
				writer.Write(this.Mittag.Value);
			writer.Write(this.MitarbeiterId);
			// ToBinary packs ticks and Kind into one Int64, the form FromBinary expects when
			// reading.
			writer.Write(this.Datum.ToBinary());
			writer.Write(this.Erstelldatum.ToBinary());
			writer.Write(this.TFPreis != null);
			if (this.TFPreis != null)
				writer.Write(this.TFPreis.Value);
			writer.Write(this.PFPreis != null);
			if (this.PFPreis != null)
				writer.Write(this.PFPreis.Value);
			writer.Write(this.KFPreis != null);
			if (this.KFPreis != null)
				writer.Write(this.KFPreis.Value);
			writer.Write(this.StellenKuerzel != null);
			if (this.StellenKuerzel != null)
				writer.Write(this.StellenKuerzel);
			writer.Write(this.PlaceId != null);
			if (this.PlaceId != null)
				writer.Write(this.PlaceId.Value);
			writer.Write(this.DeviceId != null);
			if (this.DeviceId != null)
				writer.Write(this.DeviceId.Value);
			// These are the last three optional fields. A field appended after ActivityTypeCost in
			// both methods leaves every earlier field at its current position in the stream.
			writer.Write(this.ActivityTypeGuid != null);
			if (this.ActivityTypeGuid != null)
				writer.Write(this.ActivityTypeGuid.Value.ToByteArray());
			writer.Write(this.ActivityTypePrice != null);
			if (this.ActivityTypePrice != null)
				writer.Write(this.ActivityTypePrice.Value);
			writer.Write(this.ActivityTypeCost != null);
			if (this.ActivityTypeCost != null)
				writer.Write(this.ActivityTypeCost.Value);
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
			// An empty name tells listeners that every property may have changed, which fits a
			// bulk Update.
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
