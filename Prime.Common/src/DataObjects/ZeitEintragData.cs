using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ComponentModel;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{

    /// <summary>
    /// Time booking entry of one staff member, holding the organisational, customer and project
    /// references, times, prices and accounting state. Property names differ from the database
    /// column names given in each summary.
    /// </summary>
    [Serializable]

    public class ZeitEintragData : ICloneable, IEquatable<ZeitEintragData>, IUpdatable<ZeitEintragData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "ZeitEintrag";

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ZeitEintrag; }
        }

        /// <summary>
        /// Only Id identifies the entry, so Id 42 gives the Key "ZeitEintrag_42".
        /// </summary>
        public virtual object MyId
        {
            get { return this.Id; }
        }

        public virtual string Key
        {
            get { return "ZeitEintrag_" + MyId?.ToString(); }
        }

        public virtual string Image
        {
            get { return "ZeitEintrag16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            var res = new Dictionary<string, string>();
            res.Add("New", "NewZeitEintrag");
            return res;
        }

        /// <summary>
        /// This property represents the id property in the database.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_MA_Nr property in the database.
        /// </summary>
        public int MitarbeiterId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_MA_Abt_Id property in the database.
        /// </summary>
        public int MAbteilungId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_MA_Fil_Nr property in the database.
        /// </summary>
        public int MFilialeId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Fil_Nr property in the database.
        /// </summary>
        public int FilialeId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Abt_ID property in the database.
        /// </summary>
        public int AbteilungId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_KD_ID property in the database.
        /// </summary>
        public int KundeId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Pr_ID property in the database.
        /// </summary>
        public int ProjektId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_ES_ID property in the database.
        /// </summary>
        public int VorgangId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_KZT_ID property in the database.
        /// </summary>
        public int? TarifId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Stellenkuerzel property in the database.
        /// </summary>
        public string StellenKuerzel { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Dauer property in the database.
        /// </summary>
        public short ZeitDauer { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Prozent property in the database.
        /// </summary>
        public byte? Prozent { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Zeit_Von property in the database.
        /// </summary>
        public DateTime? VonZeit { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Zeit_Bis property in the database.
        /// </summary>
        public DateTime? BisZeit { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Mittag_Min property in the database.
        /// </summary>
        public short? MittagMin { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_SE_Datum property in the database.
        /// </summary>
        public DateTime Datum { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_UpdateTime property in the database.
        /// </summary>
        public DateTime Erstelldatum { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Bezeichnung property in the database.
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_Service property in the database.
        /// </summary>
        public bool IsService { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_TF_Preis property in the database.
        /// </summary>
        public decimal? TFPreis { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_PF_Preis property in the database.
        /// </summary>
        public decimal? PFPreis { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_KF_Preis property in the database.
        /// </summary>
        public decimal? KFPreis { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_R2D2Id property in the database.
        /// </summary>
        public Guid? ZuordnungsId { get; set; }

        /// <summary>
        /// This property represents the LocationScout_Key property in the database.
        /// </summary>
        public int? PlaceId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_LS_Key property in the database.
        /// </summary>
        public int? DeviceId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_ActivityType_GUID property in the database.
        /// </summary>
        public Guid? ActivityTypeGuid { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_ActivityType_Price property in the database.
        /// </summary>
        public decimal? ActivityTypePrice { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_ActivityType_Cost property in the database.
        /// </summary>
        public decimal? ActivityTypeCost { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_AuftragsNr property in the database.
        /// </summary>
        public string AuftragsNr { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_AbrechnungsNr property in the database.
        /// </summary>
        public string AbrechnungsNr { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_AccountingStatus_ID property in the database.
        /// </summary>
        public int AccountingStatusId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_AccountingProcess_ID property in the database.
        /// </summary>
        public int AccountingProcessId { get; set; }

        /// <summary>
        /// This property represents the EintragMitarbeiter_AccountingTime property in the database.
        /// </summary>
        public short? AccountingTime { get; set; }

        public ZeitEintragData() { }

        /// <summary>
        /// The runtime calls this constructor when deserializing through ISerializable. It reads
        /// what GetObjectData stores, so the two must stay paired.
        /// </summary>
        public ZeitEintragData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// All fields are value types, nullable value types or strings, so the copy shares no
        /// changeable state with the source. A new property must be added here and in Equals,
        /// Update, Serialize and Deserialize alike.
        /// </summary>
        public virtual object Clone()
        {
            ZeitEintragData obj = new ZeitEintragData();
            obj.Id = this.Id;
            obj.MitarbeiterId = this.MitarbeiterId;
            obj.MAbteilungId = this.MAbteilungId;
            obj.MFilialeId = this.MFilialeId;
            obj.FilialeId = this.FilialeId;
            obj.AbteilungId = this.AbteilungId;
            obj.KundeId = this.KundeId;
            obj.ProjektId = this.ProjektId;
            obj.VorgangId = this.VorgangId;
            obj.TarifId = this.TarifId;
            obj.StellenKuerzel = this.StellenKuerzel;
            obj.ZeitDauer = this.ZeitDauer;
            obj.Prozent = this.Prozent;
            obj.VonZeit = this.VonZeit;
            obj.BisZeit = this.BisZeit;
            obj.MittagMin = this.MittagMin;
            obj.Datum = this.Datum;
            obj.Erstelldatum = this.Erstelldatum;
            obj.Bezeichnung = this.Bezeichnung;
            obj.IsService = this.IsService;
            obj.TFPreis = this.TFPreis;
            obj.PFPreis = this.PFPreis;
            obj.KFPreis = this.KFPreis;
            obj.ZuordnungsId = this.ZuordnungsId;
            obj.PlaceId = this.PlaceId;
            obj.DeviceId = this.DeviceId;
            obj.ActivityTypeGuid = this.ActivityTypeGuid;
            obj.ActivityTypePrice = this.ActivityTypePrice;
            obj.ActivityTypeCost = this.ActivityTypeCost;
            obj.AuftragsNr = this.AuftragsNr;
            obj.AbrechnungsNr = this.AbrechnungsNr;
            obj.AccountingStatusId = this.AccountingStatusId;
            obj.AccountingProcessId = this.AccountingProcessId;
            obj.AccountingTime = this.AccountingTime;

            return obj;
        }

        /// <summary>
        /// Compares every field. Nullable fields match when both are null and differ when only one
        /// is null, and strings are compared ordinally and case-sensitively. Decimals compare by
        /// value, so 1.0m equals 1.00m even though the two serialize to different bytes.
        /// </summary>
        public virtual bool Equals(ZeitEintragData other)
        {
            if (other == null) return false;

            if (this.Id != other.Id) return false;
            if (this.MitarbeiterId != other.MitarbeiterId) return false;
            if (this.MAbteilungId != other.MAbteilungId) return false;
            if (this.MFilialeId != other.MFilialeId) return false;
            if (this.FilialeId != other.FilialeId) return false;
            if (this.AbteilungId != other.AbteilungId) return false;
            if (this.KundeId != other.KundeId) return false;
            if (this.ProjektId != other.ProjektId) return false;
            if (this.VorgangId != other.VorgangId) return false;
            if (this.TarifId != other.TarifId) return false;
            if (this.StellenKuerzel != other.StellenKuerzel) return false;
            if (this.ZeitDauer != other.ZeitDauer) return false;
            if (this.Prozent != other.Prozent) return false;
            if (this.VonZeit != other.VonZeit) return false;
            if (this.BisZeit != other.BisZeit) return false;
            if (this.MittagMin != other.MittagMin) return false;
            // DateTime equality compares ticks only, so the same ticks with a different Kind still
            // count as equal.
            if (this.Datum != other.Datum) return false;
            if (this.Erstelldatum != other.Erstelldatum) return false;
            if (this.Bezeichnung != other.Bezeichnung) return false;
            if (this.IsService != other.IsService) return false;
            if (this.TFPreis != other.TFPreis) return false;
            if (this.PFPreis != other.PFPreis) return false;
            if (this.KFPreis != other.KFPreis) return false;
            if (this.ZuordnungsId != other.ZuordnungsId) return false;
            if (this.PlaceId != other.PlaceId) return false;
            if (this.DeviceId != other.DeviceId) return false;
            if (this.ActivityTypeGuid != other.ActivityTypeGuid) return false;
            if (this.ActivityTypePrice != other.ActivityTypePrice) return false;
            if (this.ActivityTypeCost != other.ActivityTypeCost) return false;
            if (this.AuftragsNr != other.AuftragsNr) return false;
            if (this.AbrechnungsNr != other.AbrechnungsNr) return false;
            if (this.AccountingStatusId != other.AccountingStatusId) return false;
            if (this.AccountingProcessId != other.AccountingProcessId) return false;
            if (this.AccountingTime != other.AccountingTime) return false;

            return true;
        }

        /// <summary>
        /// Overwrites every field, including Id, without raising PropertyChanged; call RaiseChanges
        /// afterwards. A null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(ZeitEintragData item)
        {            
            this.Id = item.Id;
            this.MitarbeiterId = item.MitarbeiterId;
            this.MAbteilungId = item.MAbteilungId;
            this.MFilialeId = item.MFilialeId;
            this.FilialeId = item.FilialeId;
            this.AbteilungId = item.AbteilungId;
            this.KundeId = item.KundeId;
            this.ProjektId = item.ProjektId;
            this.VorgangId = item.VorgangId;
            this.TarifId = item.TarifId;
            this.StellenKuerzel = item.StellenKuerzel;
            this.ZeitDauer = item.ZeitDauer;
            this.Prozent = item.Prozent;
            this.VonZeit = item.VonZeit;
            this.BisZeit = item.BisZeit;
            this.MittagMin = item.MittagMin;
            this.Datum = item.Datum;
            this.Erstelldatum = item.Erstelldatum;
            this.Bezeichnung = item.Bezeichnung;
            this.IsService = item.IsService;
            this.TFPreis = item.TFPreis;
            this.PFPreis = item.PFPreis;
            this.KFPreis = item.KFPreis;
            this.ZuordnungsId = item.ZuordnungsId;
            this.PlaceId = item.PlaceId;
            this.DeviceId = item.DeviceId;
            this.ActivityTypeGuid = item.ActivityTypeGuid;
            this.ActivityTypePrice = item.ActivityTypePrice;
            this.ActivityTypeCost = item.ActivityTypeCost;
            this.AuftragsNr = item.AuftragsNr;
            this.AbrechnungsNr = item.AbrechnungsNr;
            this.AccountingStatusId = item.AccountingStatusId;
            this.AccountingProcessId = item.AccountingProcessId;
            this.AccountingTime = item.AccountingTime;
        }

        /// <summary>
        /// Fields must be read in exactly the order Serialize writes them, and a change to one
        /// method must be mirrored in the other, since one shifted field misreads everything after
        /// it. Each nullable field is preceded by a one-byte presence flag.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Id = reader.ReadInt32();
            this.MitarbeiterId = reader.ReadInt32();
            this.MAbteilungId = reader.ReadInt32();
            this.MFilialeId = reader.ReadInt32();
            this.FilialeId = reader.ReadInt32();
            this.AbteilungId = reader.ReadInt32();
            this.KundeId = reader.ReadInt32();
            this.ProjektId = reader.ReadInt32();
            this.VorgangId = reader.ReadInt32();
            // A true flag means a 4-byte value follows. A false flag means nothing follows and the
            // property becomes null.
            this.TarifId = reader.ReadBoolean() ? (int?)reader.ReadInt32() : null;
            // The test is inverted here: a false flag yields null without reading a string.
            this.StellenKuerzel = !reader.ReadBoolean() ? null : reader.ReadString();
            this.ZeitDauer = reader.ReadInt16();
            this.Prozent = reader.ReadBoolean() ? (byte?)reader.ReadByte() : null;
            // FromBinary restores the DateTimeKind stored by ToBinary, and Local values come back
            // in the reading machine's local time zone.
            this.VonZeit = reader.ReadBoolean() ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;
            this.BisZeit = reader.ReadBoolean() ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;
            this.MittagMin = reader.ReadBoolean() ? (short?)reader.ReadInt16() : null;
            // Datum and Erstelldatum are not nullable and have no flag, so each always takes 8
            // bytes.
            this.Datum = DateTime.FromBinary(reader.ReadInt64());
            this.Erstelldatum = DateTime.FromBinary(reader.ReadInt64());
            // Bezeichnung has no flag. A null value was written as empty and reads back as "", so
            // a round trip can change the result of Equals.
            this.Bezeichnung = reader.ReadString() ?? string.Empty;
            this.IsService = reader.ReadBoolean();
            // Each decimal takes 16 bytes after its flag.
            this.TFPreis = reader.ReadBoolean() ? (decimal?)reader.ReadDecimal() : null;
            this.PFPreis = reader.ReadBoolean() ? (decimal?)reader.ReadDecimal() : null;
            this.KFPreis = reader.ReadBoolean() ? (decimal?)reader.ReadDecimal() : null;
            // The Guid needs exactly 16 bytes, and a truncated stream makes the Guid constructor
            // throw ArgumentException.
            this.ZuordnungsId = reader.ReadBoolean() ? (Guid?)new Guid(reader.ReadBytes(16)) : null;
            this.PlaceId = reader.ReadBoolean() ? (int?)reader.ReadInt32() : null;
            this.DeviceId = reader.ReadBoolean() ? (int?)reader.ReadInt32() : null;
            this.ActivityTypeGuid = reader.ReadBoolean() ? (Guid?)new Guid(reader.ReadBytes(16)) : null;
            this.ActivityTypePrice = reader.ReadBoolean() ? (decimal?)reader.ReadDecimal() : null;
            this.ActivityTypeCost = reader.ReadBoolean() ? (decimal?)reader.ReadDecimal() : null;
            this.AuftragsNr = !reader.ReadBoolean() ? null : reader.ReadString();
            this.AbrechnungsNr = !reader.ReadBoolean() ? null : reader.ReadString();
            // These accounting ids are not nullable and always take 4 bytes each.
            this.AccountingStatusId = reader.ReadInt32();
            this.AccountingProcessId = reader.ReadInt32();
            this.AccountingTime = reader.ReadBoolean() ? (short?)reader.ReadInt16() : null;
        }

        /// <summary>
        /// Writes the layout Deserialize expects. With all nullable fields and strings null and
        /// Bezeichnung empty, the record takes 82 bytes: 9 ids at 4 bytes, ZeitDauer 2, two dates
        /// at 8, the Bezeichnung length prefix 1, IsService 1, two accounting ids at 4, and 18
        /// presence flags.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.Id);
            writer.Write(this.MitarbeiterId);
            writer.Write(this.MAbteilungId);
            writer.Write(this.MFilialeId);
            writer.Write(this.FilialeId);
            writer.Write(this.AbteilungId);
            writer.Write(this.KundeId);
            writer.Write(this.ProjektId);
            writer.Write(this.VorgangId);
            // The presence flag comes first, then the value only when one is present.
            writer.Write(this.TarifId.HasValue);
            if (this.TarifId.HasValue) writer.Write(this.TarifId.GetValueOrDefault());
            // Nullable strings carry a presence flag so that null and "" stay distinct after a
            // round trip.
            writer.Write(this.StellenKuerzel != null);
            if (this.StellenKuerzel != null) writer.Write(this.StellenKuerzel ?? string.Empty);
            writer.Write(this.ZeitDauer);
            writer.Write(this.Prozent.HasValue);
            if (this.Prozent.HasValue) writer.Write(this.Prozent.GetValueOrDefault());
            writer.Write(this.VonZeit.HasValue);
            // ToBinary keeps the DateTimeKind inside the 64-bit value.
            if (this.VonZeit.HasValue) writer.Write(this.VonZeit.GetValueOrDefault().ToBinary());
            writer.Write(this.BisZeit.HasValue);
            if (this.BisZeit.HasValue) writer.Write(this.BisZeit.GetValueOrDefault().ToBinary());
            writer.Write(this.MittagMin.HasValue);
            if (this.MittagMin.HasValue) writer.Write(this.MittagMin.GetValueOrDefault());
            writer.Write(this.Datum.ToBinary());
            writer.Write(this.Erstelldatum.ToBinary());
            // A null Bezeichnung is written as an empty string.
            writer.Write(this.Bezeichnung ?? string.Empty);
            writer.Write(this.IsService);
            writer.Write(this.TFPreis.HasValue);
            if (this.TFPreis.HasValue) writer.Write(this.TFPreis.GetValueOrDefault());
            writer.Write(this.PFPreis.HasValue);
            if (this.PFPreis.HasValue) writer.Write(this.PFPreis.GetValueOrDefault());
            writer.Write(this.KFPreis.HasValue);
            if (this.KFPreis.HasValue) writer.Write(this.KFPreis.GetValueOrDefault());
            writer.Write(this.ZuordnungsId.HasValue);
            // ToByteArray always yields 16 bytes, matching ReadBytes(16) in Deserialize.
            if (this.ZuordnungsId.HasValue) writer.Write(this.ZuordnungsId.GetValueOrDefault().ToByteArray());
            writer.Write(this.PlaceId.HasValue);
            if (this.PlaceId.HasValue) writer.Write(this.PlaceId.GetValueOrDefault());
            writer.Write(this.DeviceId.HasValue);
            if (this.DeviceId.HasValue) writer.Write(this.DeviceId.GetValueOrDefault());
            writer.Write(this.ActivityTypeGuid.HasValue);
            if (this.ActivityTypeGuid.HasValue) writer.Write(this.ActivityTypeGuid.GetValueOrDefault().ToByteArray());
            writer.Write(this.ActivityTypePrice.HasValue);
            if (this.ActivityTypePrice.HasValue) writer.Write(this.ActivityTypePrice.GetValueOrDefault());
            writer.Write(this.ActivityTypeCost.HasValue);
            if (this.ActivityTypeCost.HasValue) writer.Write(this.ActivityTypeCost.GetValueOrDefault());
            writer.Write(this.AuftragsNr != null);
            if (this.AuftragsNr != null) writer.Write(this.AuftragsNr ?? string.Empty);
            writer.Write(this.AbrechnungsNr != null);
            if (this.AbrechnungsNr != null) writer.Write(this.AbrechnungsNr ?? string.Empty);
            writer.Write(this.AccountingStatusId);
            writer.Write(this.AccountingProcessId);
            writer.Write(this.AccountingTime.HasValue);
            if (this.AccountingTime.HasValue) writer.Write(this.AccountingTime.GetValueOrDefault());
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Listeners run synchronously on the calling thread before this returns.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name signals that all properties may have changed, which is needed
        /// after Update since Update raises nothing itself.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }
    }
}
