/*
 * Holds a flat record made of ten integer ids, a short and a byte value, two dates, a flag,
 * several strings and a run of optional decimal, Guid and integer members. The record travels as a
 * hand-written binary form. Serialize writes every member in declaration order, and each nullable
 * member and three of the four strings are preceded by a one-byte presence flag. Deserialize must
 * read the same sequence back. Clone, Equals and Update each handle all thirty-three members, so a
 * new member has to be added to all five methods at the matching position.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    [Serializable]
    public class ZeitEintragProtokollData : ICloneable, IEquatable<ZeitEintragProtokollData>, IUpdatable<ZeitEintragProtokollData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public int Id { get; set; }
        public int ZeitEintragId { get; set; }
        public int MitarbeiterId { get; set; }
        public int MAbteilungId { get; set; }
        public int MFilialeId { get; set; }
        public int FilialeId { get; set; }
        public int AbteilungId { get; set; }
        public int KundeId { get; set; }
        public int ProjektId { get; set; }
        public int VorgangId { get; set; }
        /// <summary>
        /// Nullable members like this travel behind a presence flag, so a null value costs only the
        /// single flag byte.
        /// </summary>
        public int? TarifId { get; set; }
        public short ZeitDauer { get; set; }
        public byte? Prozent { get; set; }
        public System.DateTime Datum { get; set; }
        public System.DateTime Erstelldatum { get; set; }
        /// <summary>
        /// Unlike the other three strings, this one is written without a presence flag: null goes
        /// out as an empty string and comes back as empty, not null.
        /// </summary>
        public string Bezeichnung { get; set; }
        public bool IsService { get; set; }
        public decimal? TFPreis { get; set; }
        public decimal? PFPreis { get; set; }
        public decimal? KFPreis { get; set; }
        public decimal? MFIntern { get; set; }
        public decimal? MFVK { get; set; }
        public decimal? MFKKosten { get; set; }
        public decimal? MFSKosten { get; set; }
        /// <summary>
        /// Written behind a presence flag, so a null value survives a round trip as null; the same
        /// holds for AuftragsNr and AbrechnungsNr.
        /// </summary>
        public string StellenKuerzel { get; set; }
        public System.Guid? ZuordnungsId { get; set; }
        public int? PlaceId { get; set; }
        public int? DeviceId { get; set; }
        public System.Guid? ActivityTypeGuid { get; set; }
        public decimal? ActivityTypePrice { get; set; }
        public decimal? ActivityTypeCost { get; set; }
        public string AuftragsNr { get; set; }
        public string AbrechnungsNr { get; set; }

        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.ZeitEintragProtokoll; } }

        public virtual object MyId { get { return Id; } }
        /// <summary>
        /// Id is an int, so for example Id 42 gives the key ZeitEintragProtokoll_42.
        /// </summary>
        public virtual string Key { get { return "ZeitEintragProtokoll_" + MyId; } }
        public virtual string Image { get { return "ZeitEintragProtokoll16"; } }

        /// <summary>
        /// Returns a new single-entry dictionary on each call, so callers may change it freely.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewZeitEintragProtokoll");
            return commands;
        }

        public const string BaseKey = "ZeitEintragProtokoll";
        public ZeitEintragProtokollData()
        {
        }

        /// <summary>
        /// Constructor used by runtime serialization; the work is handed to
        /// BinarySerializable.CreateObject and pairs with GetObjectData below.
        /// </summary>
        public ZeitEintragProtokollData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Every member is a value type or an immutable string, so this member-wise copy shares no
        /// mutable state with the source.
        /// </summary>
        public virtual object Clone()
        {
            ZeitEintragProtokollData __result = new ZeitEintragProtokollData();
            __result.Id = Id;
            __result.ZeitEintragId = ZeitEintragId;
            __result.MitarbeiterId = MitarbeiterId;
            __result.MAbteilungId = MAbteilungId;
            __result.MFilialeId = MFilialeId;
            __result.FilialeId = FilialeId;
            __result.AbteilungId = AbteilungId;
            __result.KundeId = KundeId;
            __result.ProjektId = ProjektId;
            __result.VorgangId = VorgangId;
            __result.TarifId = TarifId;
            __result.ZeitDauer = ZeitDauer;
            __result.Prozent = Prozent;
            __result.Datum = Datum;
            __result.Erstelldatum = Erstelldatum;
            __result.Bezeichnung = Bezeichnung;
            __result.IsService = IsService;
            __result.TFPreis = TFPreis;
            __result.PFPreis = PFPreis;
            __result.KFPreis = KFPreis;
            __result.MFIntern = MFIntern;
            __result.MFVK = MFVK;
            __result.MFKKosten = MFKKosten;
            __result.MFSKosten = MFSKosten;
            __result.StellenKuerzel = StellenKuerzel;
            __result.ZuordnungsId = ZuordnungsId;
            __result.PlaceId = PlaceId;
            __result.DeviceId = DeviceId;
            __result.ActivityTypeGuid = ActivityTypeGuid;
            __result.ActivityTypePrice = ActivityTypePrice;
            __result.ActivityTypeCost = ActivityTypeCost;
            __result.AuftragsNr = AuftragsNr;
            __result.AbrechnungsNr = AbrechnungsNr;
            return __result;
        }

        /// <summary>
        /// Nullable members use lifted ==, so two nulls are equal and a null never equals a value.
        /// Decimals compare by value, so 1.0m equals 1.00m even though their stored scale differs.
        /// Strings compare ordinally and case-sensitively.
        /// </summary>
        public virtual bool Equals(ZeitEintragProtokollData other)
        {
            if (other == null) return false;
            if (this.Id != other.Id) return false;
            if (this.ZeitEintragId != other.ZeitEintragId) return false;
            if (this.MitarbeiterId != other.MitarbeiterId) return false;
            if (this.MAbteilungId != other.MAbteilungId) return false;
            if (this.MFilialeId != other.MFilialeId) return false;
            if (this.FilialeId != other.FilialeId) return false;
            if (this.AbteilungId != other.AbteilungId) return false;
            if (this.KundeId != other.KundeId) return false;
            if (this.ProjektId != other.ProjektId) return false;
            if (this.VorgangId != other.VorgangId) return false;
            if (this.TarifId != other.TarifId) return false;
            if (this.ZeitDauer != other.ZeitDauer) return false;
            if (this.Prozent != other.Prozent) return false;
            if (this.Datum != other.Datum) return false;
            if (this.Erstelldatum != other.Erstelldatum) return false;
            if (this.Bezeichnung != other.Bezeichnung) return false;
            if (this.IsService != other.IsService) return false;
            if (this.TFPreis != other.TFPreis) return false;
            if (this.PFPreis != other.PFPreis) return false;
            if (this.KFPreis != other.KFPreis) return false;
            if (this.MFIntern != other.MFIntern) return false;
            if (this.MFVK != other.MFVK) return false;
            if (this.MFKKosten != other.MFKKosten) return false;
            if (this.MFSKosten != other.MFSKosten) return false;
            if (this.StellenKuerzel != other.StellenKuerzel) return false;
            if (this.ZuordnungsId != other.ZuordnungsId) return false;
            if (this.PlaceId != other.PlaceId) return false;
            if (this.DeviceId != other.DeviceId) return false;
            if (this.ActivityTypeGuid != other.ActivityTypeGuid) return false;
            if (this.ActivityTypePrice != other.ActivityTypePrice) return false;
            if (this.ActivityTypeCost != other.ActivityTypeCost) return false;
            if (this.AuftragsNr != other.AuftragsNr) return false;
            if (this.AbrechnungsNr != other.AbrechnungsNr) return false;

            return true;
        }

        /// <summary>
        /// Overwrites every member from item, Id included; item must not be null. No
        /// PropertyChanged event follows, so call RaiseChanges afterwards if listeners must
        /// refresh.
        /// </summary>
        public virtual void Update(ZeitEintragProtokollData item)
        {
            this.Id = item.Id;
            this.ZeitEintragId = item.ZeitEintragId;
            this.MitarbeiterId = item.MitarbeiterId;
            this.MAbteilungId = item.MAbteilungId;
            this.MFilialeId = item.MFilialeId;
            this.FilialeId = item.FilialeId;
            this.AbteilungId = item.AbteilungId;
            this.KundeId = item.KundeId;
            this.ProjektId = item.ProjektId;
            this.VorgangId = item.VorgangId;
            this.TarifId = item.TarifId;
            this.ZeitDauer = item.ZeitDauer;
            this.Prozent = item.Prozent;
            this.Datum = item.Datum;
            this.Erstelldatum = item.Erstelldatum;
            this.Bezeichnung = item.Bezeichnung;
            this.IsService = item.IsService;
            this.TFPreis = item.TFPreis;
            this.PFPreis = item.PFPreis;
            this.KFPreis = item.KFPreis;
            this.MFIntern = item.MFIntern;
            this.MFVK = item.MFVK;
            this.MFKKosten = item.MFKKosten;
            this.MFSKosten = item.MFSKosten;
            this.StellenKuerzel = item.StellenKuerzel;
            this.ZuordnungsId = item.ZuordnungsId;
            this.PlaceId = item.PlaceId;
            this.DeviceId = item.DeviceId;
            this.ActivityTypeGuid = item.ActivityTypeGuid;
            this.ActivityTypePrice = item.ActivityTypePrice;
            this.ActivityTypeCost = item.ActivityTypeCost;
            this.AuftragsNr = item.AuftragsNr;
            this.AbrechnungsNr = item.AbrechnungsNr;
        }

        /// <summary>
        /// Must mirror Serialize read for read, because one missing or extra read shifts every
        /// later member. For each flagged member, a false flag means no value follows and the
        /// member is set to null.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            ZeitEintragId = reader.ReadInt32();
            MitarbeiterId = reader.ReadInt32();
            MAbteilungId = reader.ReadInt32();
            MFilialeId = reader.ReadInt32();
            FilialeId = reader.ReadInt32();
            AbteilungId = reader.ReadInt32();
            KundeId = reader.ReadInt32();
            ProjektId = reader.ReadInt32();
            VorgangId = reader.ReadInt32();
            // A true flag means the 4-byte int that Serialize wrote follows immediately.
            if (reader.ReadBoolean())
            {
                TarifId = reader.ReadInt32();
            }
            else
            {
                TarifId = null;
            }
            ZeitDauer = reader.ReadInt16();
            if (reader.ReadBoolean())
            {
                Prozent = reader.ReadByte();
            }
            else
            {
                Prozent = null;
            }
            // FromBinary restores both the ticks and the DateTimeKind that ToBinary packed into
            // one 8-byte long.
            Datum = DateTime.FromBinary(reader.ReadInt64());
            Erstelldatum = DateTime.FromBinary(reader.ReadInt64());
            Bezeichnung = reader.ReadString() ?? string.Empty;
            IsService = reader.ReadBoolean();
            // The seven flagged decimals follow in fixed order, and each present value takes 16
            // bytes.
            if (reader.ReadBoolean())
            {
                TFPreis = reader.ReadDecimal();
            }
            else
            {
                TFPreis = null;
            }
            if (reader.ReadBoolean())
            {
                PFPreis = reader.ReadDecimal();
            }
            else
            {
                PFPreis = null;
            }
            if (reader.ReadBoolean())
            {
                KFPreis = reader.ReadDecimal();
            }
            else
            {
                KFPreis = null;
            }
            if (reader.ReadBoolean())
            {
                MFIntern = reader.ReadDecimal();
            }
            else
            {
                MFIntern = null;
            }
            if (reader.ReadBoolean())
            {
                MFVK = reader.ReadDecimal();
            }
            else
            {
                MFVK = null;
            }
            if (reader.ReadBoolean())
            {
                MFKKosten = reader.ReadDecimal();
            }
            else
            {
                MFKKosten = null;
            }
            if (reader.ReadBoolean())
            {
                MFSKosten = reader.ReadDecimal();
            }
            else
            {
                MFSKosten = null;
            }
            if (reader.ReadBoolean())
            {
                StellenKuerzel = reader.ReadString();
            }
            else
            {
                StellenKuerzel = null;
            }
            if (reader.ReadBoolean())
            {
                // ReadBytes(16) matches the 16 bytes of Guid.ToByteArray; if the stream ends
                // early, fewer bytes come back and the Guid constructor throws.
                ZuordnungsId = new Guid(reader.ReadBytes(16));
            }
            else
            {
                ZuordnungsId = null;
            }
            if (reader.ReadBoolean())
            {
                PlaceId = reader.ReadInt32();
            }
            else
            {
                PlaceId = null;
            }
            if (reader.ReadBoolean())
            {
                DeviceId = reader.ReadInt32();
            }
            else
            {
                DeviceId = null;
            }
            if (reader.ReadBoolean())
            {
                ActivityTypeGuid = new Guid(reader.ReadBytes(16));
            }
            else
            {
                ActivityTypeGuid = null;
            }
            if (reader.ReadBoolean())
            {
                ActivityTypePrice = reader.ReadDecimal();
            }
            else
            {
                ActivityTypePrice = null;
            }
            if (reader.ReadBoolean())
            {
                ActivityTypeCost = reader.ReadDecimal();
            }
            else
            {
                ActivityTypeCost = null;
            }
            if (reader.ReadBoolean())
            {
                AuftragsNr = reader.ReadString();
            }
            else
            {
                AuftragsNr = null;
            }
            if (reader.ReadBoolean())
            {
                AbrechnungsNr = reader.ReadString();
            }
            else
            {
                AbrechnungsNr = null;
            }
        }

        /// <summary>
        /// Writes the ten 4-byte ints first, then the rest in declaration order. With every
        /// nullable member null and an empty Bezeichnung, the record takes 78 bytes: 40 for the
        /// ints, 2 for ZeitDauer, 16 for the two dates, 1 each for the empty string and IsService,
        /// and 18 flag bytes.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id);
            writer.Write(ZeitEintragId);
            writer.Write(MitarbeiterId);
            writer.Write(MAbteilungId);
            writer.Write(MFilialeId);
            writer.Write(FilialeId);
            writer.Write(AbteilungId);
            writer.Write(KundeId);
            writer.Write(ProjektId);
            writer.Write(VorgangId);
            // The flag is always written, and the value only when present: a TarifId of 5 costs 1
            // + 4 = 5 bytes, while a null one costs 1 byte.
            writer.Write(TarifId.HasValue);
            if (TarifId != null)
            {
                writer.Write((int)TarifId);
            }
            writer.Write(ZeitDauer);
            writer.Write(Prozent.HasValue);
            if (Prozent != null)
            {
                // The value is a single byte, so a present Prozent costs 2 bytes including its
                // flag.
                writer.Write((byte)Prozent);
            }
            writer.Write(Datum.ToBinary());
            writer.Write(Erstelldatum.ToBinary());
            // No flag here: null becomes an empty string, written as a single length byte of 0.
            writer.Write(Bezeichnung ?? string.Empty);
            writer.Write(IsService);
            writer.Write(TFPreis.HasValue);
            if (TFPreis != null)
            {
                // A decimal is written as 16 bytes, so a present amount costs 17 bytes with its
                // flag.
                writer.Write((decimal)TFPreis);
            }
            writer.Write(PFPreis.HasValue);
            if (PFPreis != null)
            {
                writer.Write((decimal)PFPreis);
            }
            writer.Write(KFPreis.HasValue);
            if (KFPreis != null)
            {
                writer.Write((decimal)KFPreis);
            }
            writer.Write(MFIntern.HasValue);
            if (MFIntern != null)
            {
                writer.Write((decimal)MFIntern);
            }
            writer.Write(MFVK.HasValue);
            if (MFVK != null)
            {
                writer.Write((decimal)MFVK);
            }
            writer.Write(MFKKosten.HasValue);
            if (MFKKosten != null)
            {
                writer.Write((decimal)MFKKosten);
            }
            writer.Write(MFSKosten.HasValue);
            if (MFSKosten != null)
            {
                writer.Write((decimal)MFSKosten);
            }
            // Strings are reference types, so the flag comes from a != null test instead of
            // HasValue.
            writer.Write(StellenKuerzel != null);
            if (StellenKuerzel != null)
            {
                writer.Write(StellenKuerzel ?? string.Empty);
            }
            writer.Write(ZuordnungsId.HasValue);
            if (ZuordnungsId != null)
            {
                // ToByteArray always yields 16 bytes, which is what ReadBytes(16) expects on the
                // reading side.
                writer.Write(((Guid)ZuordnungsId).ToByteArray());
            }
            writer.Write(PlaceId.HasValue);
            if (PlaceId != null)
            {
                writer.Write((int)PlaceId);
            }
            writer.Write(DeviceId.HasValue);
            if (DeviceId != null)
            {
                writer.Write((int)DeviceId);
            }
            writer.Write(ActivityTypeGuid.HasValue);
            if (ActivityTypeGuid != null)
            {
                writer.Write(((Guid)ActivityTypeGuid).ToByteArray());
            }
            writer.Write(ActivityTypePrice.HasValue);
            if (ActivityTypePrice != null)
            {
                writer.Write((decimal)ActivityTypePrice);
            }
            writer.Write(ActivityTypeCost.HasValue);
            if (ActivityTypeCost != null)
            {
                writer.Write((decimal)ActivityTypeCost);
            }
            writer.Write(AuftragsNr != null);
            if (AuftragsNr != null)
            {
                writer.Write(AuftragsNr ?? string.Empty);
            }
            writer.Write(AbrechnungsNr != null);
            if (AbrechnungsNr != null)
            {
                writer.Write(AbrechnungsNr ?? string.Empty);
            }
        }

        /// <summary>
        /// Pairs with the serialization constructor above; the work is handed to
        /// BinarySerializable.GetObjectData.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // The null check skips raising when no handler is attached, since invoking a null
            // delegate would throw.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Only forwards the name; the auto-properties never call it, so setting a property raises
        /// nothing on its own.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells listeners that any property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }
    }
}
