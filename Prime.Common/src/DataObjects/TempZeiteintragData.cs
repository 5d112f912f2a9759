/*
 * Holds one TempZeiteintrag record as a flat set of properties and lets it be copied, compared,
 * overwritten and written to or read from a binary stream. Clone, Equals, Update, Serialize and
 * Deserialize each handle every property by hand, so adding or removing a property means changing
 * all five. Serialize and Deserialize must stay in the same field order, because the stream
 * carries no field names. Each nullable or string value is preceded by a boolean flag, and the
 * value follows only when the flag is true. Property changes are reported through
 * INotifyPropertyChanged, but only when a caller invokes the raise methods; the auto-properties
 * raise nothing themselves.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Prime.Messaging.Binary;
using System.IO;
using System.ComponentModel;
using Prime.Common;
using System.Collections.Generic;

namespace Prime.DataObjects
{
    /// <summary>
    /// Because the class is marked Serializable and implements ISerializable, a formatter builds
    /// instances through the (SerializationInfo, StreamingContext) constructor and saves them
    /// through GetObjectData, not through field-by-field reflection.
    /// </summary>
    [Serializable()]
    public class TempZeiteintragData : ICloneable, IEquatable<TempZeiteintragData>, IUpdatable<TempZeiteintragData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the same text as the literal prefix Key builds, but Key does not read this
        /// constant, so changing one does not change the other.
        /// </summary>
        public const String BaseKey = "TempZeiteintrag";

        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.TempZeiteintrag; } }
        public virtual object MyId { get { return Id; } }
        /// <summary>
        /// Id is a non-nullable Int32, so MyId is never null and the empty-string branch is not
        /// reached here; for example, Id 42 gives "TempZeiteintrag_42".
        /// </summary>
        public virtual string Key { get { return "TempZeiteintrag" + "_" + (MyId==null ? "" : MyId.ToString()); } }
        public virtual string Image { get { return "TempZeiteintrag16"; } }
        /// <summary>
        /// Builds a new dictionary on each call, so callers may change the result without affecting
        /// other callers; it holds the single entry "New" mapped to "NewTempZeiteintrag".
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var RetVal = new Dictionary<string, string>();
            RetVal.Add("New", "NewTempZeiteintrag");
            return RetVal;
        }

        /// <summary>
        /// Written to the stream first, as a plain 4-byte Int32 with no flag.
        /// </summary>
        public Int32 Id { get; set; }
        public Int32 MitarbeiterId { get; set; }
        /// <summary>
        /// Each nullable property is written with a presence flag: null becomes a single false
        /// byte, while a value becomes a true byte followed by the value's bytes.
        /// </summary>
        public Int32? KundeId { get; set; }
        public Int32? ProjektId { get; set; }
        public Int32? VorgangId { get; set; }
        public Int32? TarifId { get; set; }
        public Int16 ZeitDauer { get; set; }
        public Byte? Prozent { get; set; }
        public DateTime? VonZeit { get; set; }
        public DateTime? BisZeit { get; set; }
        public Int16? MittagMin { get; set; }
        public DateTime Datum { get; set; }
        public DateTime Erstelldatum { get; set; }
        public Boolean IsService { get; set; }
        public Guid? ActivityTypeGuid { get; set; }
        public Int32? OriginalId { get; set; }
        public DateTime? IsRunningSince { get; set; }
        public Int32 LastBreakSeconds { get; set; }
        public Int32 LastSeconds { get; set; }
        public Boolean IsFromToInput { get; set; }
        public Int32? ValidationError { get; set; }
        public Int32 AbteilungId { get; set; }
        public Int32 FilialeId { get; set; }
        public String Bezeichnung { get; set; }
        public Int32 AccountingStatusId { get; set; }
        public Int32 AccountingProcessId { get; set; }
        public Int16? AccountingTime { get; set; }
        public Guid? ZuordnungsId { get; set; }
        public Int32? PlaceId { get; set; }
        public Int32? DeviceId { get; set; }
        public String AuftragsNr { get; set; }
        public String AbrechnungsNr { get; set; }

        /// <summary>
        /// Leaves every nullable property and every string null, every number zero, and Datum and
        /// Erstelldatum at DateTime.MinValue.
        /// </summary>
        public TempZeiteintragData()
        {

        }

        /// <summary>
        /// Passes the SerializationInfo to BinarySerializable.CreateObject, which fills the
        /// properties; the default constructor is not run on this path.
        /// </summary>
        public TempZeiteintragData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies every property one by one into a new instance. Values and strings can be shared
        /// because they are immutable, and handlers attached to PropertyChanged are not carried
        /// over to the copy.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new TempZeiteintragData();
            clone.Id = Id;
            clone.MitarbeiterId = MitarbeiterId;
            clone.KundeId = KundeId;
            clone.ProjektId = ProjektId;
            clone.VorgangId = VorgangId;
            clone.TarifId = TarifId;
            clone.ZeitDauer = ZeitDauer;
            clone.Prozent = Prozent;
            clone.VonZeit = VonZeit;
            clone.BisZeit = BisZeit;
            clone.MittagMin = MittagMin;
            clone.Datum = Datum;
            clone.Erstelldatum = Erstelldatum;
            clone.IsService = IsService;
            clone.ActivityTypeGuid = ActivityTypeGuid;
            clone.OriginalId = OriginalId;
            clone.IsRunningSince = IsRunningSince;
            clone.LastBreakSeconds = LastBreakSeconds;
            clone.LastSeconds = LastSeconds;
            clone.IsFromToInput = IsFromToInput;
            clone.ValidationError = ValidationError;
            clone.AbteilungId = AbteilungId;
            clone.FilialeId = FilialeId;
            clone.Bezeichnung = Bezeichnung;
            clone.AccountingStatusId = AccountingStatusId;
            clone.AccountingProcessId = AccountingProcessId;
            clone.AccountingTime = AccountingTime;
            clone.ZuordnungsId = ZuordnungsId;
            clone.PlaceId = PlaceId;
            clone.DeviceId = DeviceId;
            clone.AuftragsNr = AuftragsNr;
            clone.AbrechnungsNr = AbrechnungsNr;

            return clone;
        }

        /// <summary>
        /// Returns true only when all 32 properties match, stopping at the first difference. Only
        /// this typed overload is defined here, so calls that go through object use whatever
        /// Equals(object) and GetHashCode the class inherits.
        /// </summary>
        public virtual bool Equals(TempZeiteintragData other)
        {
            if(null == other)
                return false;

            if(this.Id != other.Id)
                return false;
            if(this.MitarbeiterId != other.MitarbeiterId)
                return false;
            // Nullable comparisons are lifted: two nulls count as equal, and a null against any
            // value, including 0, counts as different.
            if(this.KundeId != other.KundeId)
                return false;
            if(this.ProjektId != other.ProjektId)
                return false;
            if(this.VorgangId != other.VorgangId)
                return false;
            if(this.TarifId != other.TarifId)
                return false;
            if(this.ZeitDauer != other.ZeitDauer)
                return false;
            if(this.Prozent != other.Prozent)
                return false;
            if(this.VonZeit != other.VonZeit)
                return false;
            if(this.BisZeit != other.BisZeit)
                return false;
            if(this.MittagMin != other.MittagMin)
                return false;
            if(this.Datum != other.Datum)
                return false;
            if(this.Erstelldatum != other.Erstelldatum)
                return false;
            if(this.IsService != other.IsService)
                return false;
            if(this.ActivityTypeGuid != other.ActivityTypeGuid)
                return false;
            if(this.OriginalId != other.OriginalId)
                return false;
            if(this.IsRunningSince != other.IsRunningSince)
                return false;
            if(this.LastBreakSeconds != other.LastBreakSeconds)
                return false;
            if(this.LastSeconds != other.LastSeconds)
                return false;
            if(this.IsFromToInput != other.IsFromToInput)
                return false;
            if(this.ValidationError != other.ValidationError)
                return false;
            if(this.AbteilungId != other.AbteilungId)
                return false;
            if(this.FilialeId != other.FilialeId)
                return false;
            // String == compares contents ordinally, so two separate strings with the same text
            // are equal and two nulls are equal.
            if(this.Bezeichnung != other.Bezeichnung)
                return false;
            if(this.AccountingStatusId != other.AccountingStatusId)
                return false;
            if(this.AccountingProcessId != other.AccountingProcessId)
                return false;
            if(this.AccountingTime != other.AccountingTime)
                return false;
            if(this.ZuordnungsId != other.ZuordnungsId)
                return false;
            if(this.PlaceId != other.PlaceId)
                return false;
            if(this.DeviceId != other.DeviceId)
                return false;
            if(this.AuftragsNr != other.AuftragsNr)
                return false;
            if(this.AbrechnungsNr != other.AbrechnungsNr)
                return false;
            return true;
        }

        /// <summary>
        /// Overwrites every property of this instance with the values from item, including Id. A
        /// null item throws NullReferenceException on the first line. No PropertyChanged event is
        /// raised, so bound listeners only see the new values after RaiseChanges or
        /// RaisePropertyChangedEvent is called.
        /// </summary>
        public virtual void Update(TempZeiteintragData item)
        {
            Id = item.Id;
            MitarbeiterId = item.MitarbeiterId;
            KundeId = item.KundeId;
            ProjektId = item.ProjektId;
            VorgangId = item.VorgangId;
            TarifId = item.TarifId;
            ZeitDauer = item.ZeitDauer;
            Prozent = item.Prozent;
            VonZeit = item.VonZeit;
            BisZeit = item.BisZeit;
            MittagMin = item.MittagMin;
            Datum = item.Datum;
            Erstelldatum = item.Erstelldatum;
            IsService = item.IsService;
            ActivityTypeGuid = item.ActivityTypeGuid;
            OriginalId = item.OriginalId;
            IsRunningSince = item.IsRunningSince;
            LastBreakSeconds = item.LastBreakSeconds;
            LastSeconds = item.LastSeconds;
            IsFromToInput = item.IsFromToInput;
            ValidationError = item.ValidationError;
            AbteilungId = item.AbteilungId;
            FilialeId = item.FilialeId;
            Bezeichnung = item.Bezeichnung;
            AccountingStatusId = item.AccountingStatusId;
            AccountingProcessId = item.AccountingProcessId;
            AccountingTime = item.AccountingTime;
            ZuordnungsId = item.ZuordnungsId;
            PlaceId = item.PlaceId;
            DeviceId = item.DeviceId;
            AuftragsNr = item.AuftragsNr;
            AbrechnungsNr = item.AbrechnungsNr;
        }

        /// <summary>
        /// Reads the properties in exactly the order Serialize writes them. Every flag read decides
        /// whether the next bytes belong to this property, so one misplaced read shifts every later
        /// property. If the stream ends early, BinaryReader throws EndOfStreamException, and
        /// properties read before that point keep their new values.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            MitarbeiterId = reader.ReadInt32();
            // A flag of false sets the property to null and consumes no further bytes, which is
            // how a null KundeId takes 1 byte in the stream and a set KundeId takes 5.
            if(reader.ReadBoolean())
                KundeId = reader.ReadInt32();
            else
                KundeId = null;
            if(reader.ReadBoolean())
                ProjektId = reader.ReadInt32();
            else
                ProjektId = null;
            if(reader.ReadBoolean())
                VorgangId = reader.ReadInt32();
            else
                VorgangId = null;
            if(reader.ReadBoolean())
                TarifId = reader.ReadInt32();
            else
                TarifId = null;
            ZeitDauer = reader.ReadInt16();
            if(reader.ReadBoolean())
                Prozent = reader.ReadByte();
            else
                Prozent = null;
            // FromBinary reverses ToBinary, so the DateTimeKind is restored along with the ticks.
            if(reader.ReadBoolean())
                VonZeit = DateTime.FromBinary(reader.ReadInt64());
            else
                VonZeit = null;
            if(reader.ReadBoolean())
                BisZeit = DateTime.FromBinary(reader.ReadInt64());
            else
                BisZeit = null;
            if(reader.ReadBoolean())
                MittagMin = reader.ReadInt16();
            else
                MittagMin = null;
            Datum = DateTime.FromBinary(reader.ReadInt64());
            Erstelldatum = DateTime.FromBinary(reader.ReadInt64());
            IsService = reader.ReadBoolean();
            // Reads exactly 16 bytes, matching the length of Guid.ToByteArray written by
            // Serialize.
            if(reader.ReadBoolean())
                ActivityTypeGuid = new Guid(reader.ReadBytes(16));
            else
                ActivityTypeGuid = null;
            if(reader.ReadBoolean())
                OriginalId = reader.ReadInt32();
            else
                OriginalId = null;
            if(reader.ReadBoolean())
                IsRunningSince = DateTime.FromBinary(reader.ReadInt64());
            else
                IsRunningSince = null;
            LastBreakSeconds = reader.ReadInt32();
            LastSeconds = reader.ReadInt32();
            IsFromToInput = reader.ReadBoolean();
            if(reader.ReadBoolean())
                ValidationError = reader.ReadInt32();
            else
                ValidationError = null;
            AbteilungId = reader.ReadInt32();
            FilialeId = reader.ReadInt32();
            // ReadString expects the length-prefixed form that BinaryWriter.Write(string)
            // produces.
            if(reader.ReadBoolean())
                Bezeichnung = reader.ReadString();
            else
                Bezeichnung = null;
            AccountingStatusId = reader.ReadInt32();
            AccountingProcessId = reader.ReadInt32();
            if(reader.ReadBoolean())
                AccountingTime = reader.ReadInt16();
            else
                AccountingTime = null;
            if(reader.ReadBoolean())
                ZuordnungsId = new Guid(reader.ReadBytes(16));
            else
                ZuordnungsId = null;
            if(reader.ReadBoolean())
                PlaceId = reader.ReadInt32();
            else
                PlaceId = null;
            if(reader.ReadBoolean())
                DeviceId = reader.ReadInt32();
            else
                DeviceId = null;
            if(reader.ReadBoolean())
                AuftragsNr = reader.ReadString();
            else
                AuftragsNr = null;
            if(reader.ReadBoolean())
                AbrechnungsNr = reader.ReadString();
            else
                AbrechnungsNr = null;
        }

        /// <summary>
        /// Writes the properties in a fixed order that Deserialize mirrors. A fully populated
        /// record adds one flag byte per nullable or string property, and a null one writes only
        /// that flag.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id);
            writer.Write(MitarbeiterId);
            // The flag is written even when the value is null, so the reader always finds a
            // boolean at this position.
            writer.Write(KundeId != null);
            if(KundeId != null)
                writer.Write((Int32)KundeId);
            writer.Write(ProjektId != null);
            if(ProjektId != null)
                writer.Write((Int32)ProjektId);
            writer.Write(VorgangId != null);
            if(VorgangId != null)
                writer.Write((Int32)VorgangId);
            writer.Write(TarifId != null);
            if(TarifId != null)
                writer.Write((Int32)TarifId);
            // ZeitDauer is non-nullable, so its 2 bytes are written directly with no flag.
            writer.Write(ZeitDauer);
            writer.Write(Prozent != null);
            if(Prozent != null)
                writer.Write((Byte)Prozent);
            writer.Write(VonZeit != null);
            // ToBinary packs the ticks and the DateTimeKind into one Int64, which is what
            // FromBinary expects on the reading side.
            if(VonZeit != null)
                writer.Write(((DateTime)VonZeit).ToBinary());
            writer.Write(BisZeit != null);
            if(BisZeit != null)
                writer.Write(((DateTime)BisZeit).ToBinary());
            writer.Write(MittagMin != null);
            if(MittagMin != null)
                writer.Write((Int16)MittagMin);
            writer.Write(Datum.ToBinary());
            writer.Write(Erstelldatum.ToBinary());
            writer.Write(IsService);
            writer.Write(ActivityTypeGuid != null);
            // ToByteArray always gives 16 bytes, which Deserialize reads back with ReadBytes(16).
            if(ActivityTypeGuid != null)
                writer.Write(((Guid)ActivityTypeGuid).ToByteArray());
            writer.Write(OriginalId != null);
            if(OriginalId != null)
                writer.Write((Int32)OriginalId);
            writer.Write(IsRunningSince != null);
            if(IsRunningSince != null)
                writer.Write(((DateTime)IsRunningSince).ToBinary());
            writer.Write(LastBreakSeconds);
            writer.Write(LastSeconds);
            writer.Write(IsFromToInput);
            writer.Write(ValidationError != null);
            if(ValidationError != null)
                writer.Write((Int32)ValidationError);
            writer.Write(AbteilungId);
            writer.Write(FilialeId);
            // An empty string still writes a true flag followed by a zero-length string, so it
            // comes back as empty rather than null.
            writer.Write((Bezeichnung != null));
            if(Bezeichnung != null)
                writer.Write(Bezeichnung ?? String.Empty);
            writer.Write(AccountingStatusId);
            writer.Write(AccountingProcessId);
            writer.Write(AccountingTime != null);
            if(AccountingTime != null)
                writer.Write((Int16)AccountingTime);
            writer.Write(ZuordnungsId != null);
            if(ZuordnungsId != null)
                writer.Write(((Guid)ZuordnungsId).ToByteArray());
            writer.Write(PlaceId != null);
            if(PlaceId != null)
                writer.Write((Int32)PlaceId);
            writer.Write(DeviceId != null);
            if(DeviceId != null)
                writer.Write((Int32)DeviceId);
            writer.Write((AuftragsNr != null));
            if(AuftragsNr != null)
                writer.Write(AuftragsNr ?? String.Empty);
            writer.Write((AbrechnungsNr != null));
            if(AbrechnungsNr != null)
                writer.Write(AbrechnungsNr ?? String.Empty);
        }

        /// <summary>
        /// Hands the whole object to BinarySerializable.GetObjectData, the counterpart of the
        /// serialization constructor above.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        /// <summary>
        /// Only raised through RaisePropertyChangedEvent; assigning a property does not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise passes this instance as the sender.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A protected virtual hook that forwards to RaisePropertyChangedEvent, so a subclass can
        /// override it to change how changes are reported.
        /// </summary>
        protected virtual void SetPropertyChanged(String propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells INotifyPropertyChanged listeners that all properties may
        /// have changed, which suits bulk changes such as Update.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
