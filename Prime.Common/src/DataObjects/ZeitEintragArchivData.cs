/*
 * Holds one archived time entry as a flat set of ids, times, prices and text fields, and lets it
 * be copied, compared and sent through a binary stream. Clone builds a new instance field by
 * field, Update copies every field of another instance into this one, and Equals compares every
 * field. Serialize and Deserialize walk the fields in one fixed order, writing a boolean presence
 * flag before each nullable or optional string field. The ISerializable constructor and
 * GetObjectData hand their work to BinarySerializable. Setting a property raises no event;
 * listeners hear of changes only through RaisePropertyChangedEvent, SetPropertyChanged or
 * RaiseChanges.
 */
namespace Prime.DataObjects
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using System.IO;
  using System.Collections.Generic;

  using Prime.Messaging.Binary;
  using Prime.DataObjects;
  using Prime.Common;

  /// <summary>
  /// Marked Serializable so the ISerializable path (GetObjectData plus the SerializationInfo
  /// constructor) can be used by formatters that require the attribute.
  /// </summary>
  [Serializable()]
  public class ZeitEintragArchivData : ICloneable, IEquatable<ZeitEintragArchivData>, IUpdatable<ZeitEintragArchivData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
  {
    /// <summary>
    /// Key below writes the same prefix as its own literal rather than reading this constant, so
    /// changing this value alone leaves Key unchanged.
    /// </summary>
    public const string BaseKey = "ZeitEintragArchiv";

    #region Propertys
    /// <summary>
    /// Fixed per type: every instance reports the same selection type, whatever its field values.
    /// </summary>
    public Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.ZeitEintragArchiv; } }

    public virtual object MyId { get { return Id; } }
    /// <summary>
    /// Built from MyId, which boxes Id; an entry with Id 42 gives "ZeitEintragArchiv_42", and a new
    /// instance with Id 0 gives "ZeitEintragArchiv_0".
    /// </summary>
    public virtual string Key { get { return "ZeitEintragArchiv_" + MyId; } }
    public virtual string Image { get { return "ZeitEintragArchiv16"; } }
    /// <summary>
    /// Builds a fresh dictionary on each call, holding one entry that maps "New" to
    /// "NewZeitEintragArchiv", so a caller may change the result without affecting later calls.
    /// </summary>
    public virtual Dictionary<string, string> GetCommands()
    {
      var result = new System.Collections.Generic.Dictionary<string, string>();
      result.Add("New", "NewZeitEintragArchiv");
      return result;
    }



public int Id {get;set;}
public int MitarbeiterId {get;set;}
public int MAbteilungId {get;set;}
public int MFilialeId {get;set;}
public int FilialeId {get;set;}
public int AbteilungId {get;set;}
public int KundeId {get;set;}
public int ProjektId {get;set;}
public int VorgangId {get;set;}
/// <summary>
/// Each nullable value and each string other than Bezeichnung is written behind a presence flag, so
/// null survives a Serialize/Deserialize round trip.
/// </summary>
public int? TarifId {get;set;}
public string StellenKuerzel {get;set;}
/// <summary>
/// ZeitDauer has no presence flag and always takes two bytes on the wire.
/// </summary>
public short ZeitDauer {get;set;}
public byte? Prozent {get;set;}
/// <summary>
/// VonZeit, BisZeit, Datum and Erstelldatum travel as DateTime.ToBinary values, which keep the
/// DateTime Kind; local times are adjusted to the reading machine's time zone by FromBinary.
/// </summary>
public DateTime? VonZeit {get;set;}
public DateTime? BisZeit {get;set;}
public short? MittagMin {get;set;}
public DateTime Datum {get;set;}
public DateTime Erstelldatum {get;set;}
/// <summary>
/// Written without a presence flag, so a null Bezeichnung is sent as an empty string and comes back
/// as empty, not null.
/// </summary>
public string Bezeichnung {get;set;}
public bool IsService {get;set;}
public decimal? TFPreis {get;set;}
public decimal? PFPreis {get;set;}
public decimal? KFPreis {get;set;}
public Guid? ZuordnungsId {get;set;}
public int? PlaceId {get;set;}
public int? DeviceId {get;set;}
public Guid? ActivityTypeGuid {get;set;}
public decimal? ActivityTypePrice {get;set;}
public decimal? ActivityTypeCost {get;set;}
public string AuftragsNr {get;set;}
public string AbrechnungsNr {get;set;}
    #endregion

    #region AutoCode

    /// <summary>
    /// Leaves ints at 0, nullables and strings at null, and Datum and Erstelldatum at
    /// DateTime.MinValue.
    /// </summary>
    public ZeitEintragArchivData()
      : base()
    {
    }

    // Deserialization constructor.
    public ZeitEintragArchivData(SerializationInfo info, StreamingContext context)
    {
      BinarySerializable.CreateObject(this, info, context);
    }

    #endregion

    #region ICloneable-Member

    /// <summary>
    /// Copies every field into a new instance; strings are shared, which is harmless because
    /// strings are immutable. Returns object, so callers must cast.
    /// </summary>
    public virtual Object Clone()
    {
      var result = new ZeitEintragArchivData();
      result.Id = this.Id;
      result.MitarbeiterId = this.MitarbeiterId;
      result.MAbteilungId = this.MAbteilungId;
      result.MFilialeId = this.MFilialeId;
      result.FilialeId = this.FilialeId;
      result.AbteilungId = this.AbteilungId;
      result.KundeId = this.KundeId;
      result.ProjektId = this.ProjektId;
      result.VorgangId = this.VorgangId;
      result.TarifId = this.TarifId;
      result.StellenKuerzel = this.StellenKuerzel;
      result.ZeitDauer = this.ZeitDauer;
      result.Prozent = this.Prozent;
      result.VonZeit = this.VonZeit;
      result.BisZeit = this.BisZeit;
      result.MittagMin = this.MittagMin;
      result.Datum = this.Datum;
      result.Erstelldatum = this.Erstelldatum;
      result.Bezeichnung = this.Bezeichnung;
      result.IsService = this.IsService;
      result.TFPreis = this.TFPreis;
      result.PFPreis = this.PFPreis;
      result.KFPreis = this.KFPreis;
      result.ZuordnungsId = this.ZuordnungsId;
      result.PlaceId = this.PlaceId;
      result.DeviceId = this.DeviceId;
      result.ActivityTypeGuid = this.ActivityTypeGuid;
      result.ActivityTypePrice = this.ActivityTypePrice;
      result.ActivityTypeCost = this.ActivityTypeCost;
      result.AuftragsNr = this.AuftragsNr;
      result.AbrechnungsNr = this.AbrechnungsNr;
      return result;
    }

    #endregion

    #region IEquatable<ZeitEintragArchivData> Members

    /// <summary>
    /// Stops at the first differing field. Strings compare by value through the != operator; for
    /// nullable fields two nulls count as equal and null against a value counts as different. A
    /// null Bezeichnung and an empty one count as different.
    /// </summary>
    public virtual bool Equals(ZeitEintragArchivData other)
    {
      // If parameter is null, return false.
      if (Object.ReferenceEquals(other, null))
      {
        return false;
      }

      if (Id != other.Id) return false;
      if (MitarbeiterId != other.MitarbeiterId) return false;
      if (MAbteilungId != other.MAbteilungId) return false;
      if (MFilialeId != other.MFilialeId) return false;
      if (FilialeId != other.FilialeId) return false;
      if (AbteilungId != other.AbteilungId) return false;
      if (KundeId != other.KundeId) return false;
      if (ProjektId != other.ProjektId) return false;
      if (VorgangId != other.VorgangId) return false;
      if (TarifId != other.TarifId) return false;
      if (StellenKuerzel != other.StellenKuerzel) return false;
      if (ZeitDauer != other.ZeitDauer) return false;
      if (Prozent != other.Prozent) return false;
      if (VonZeit != other.VonZeit) return false;
      if (BisZeit != other.BisZeit) return false;
      if (MittagMin != other.MittagMin) return false;
      if (Datum != other.Datum) return false;
      if (Erstelldatum != other.Erstelldatum) return false;
      if (Bezeichnung != other.Bezeichnung) return false;
      if (IsService != other.IsService) return false;
      if (TFPreis != other.TFPreis) return false;
      if (PFPreis != other.PFPreis) return false;
      if (KFPreis != other.KFPreis) return false;
      if (ZuordnungsId != other.ZuordnungsId) return false;
      if (PlaceId != other.PlaceId) return false;
      if (DeviceId != other.DeviceId) return false;
      if (ActivityTypeGuid != other.ActivityTypeGuid) return false;
      if (ActivityTypePrice != other.ActivityTypePrice) return false;
      if (ActivityTypeCost != other.ActivityTypeCost) return false;
      if (AuftragsNr != other.AuftragsNr) return false;
      if (AbrechnungsNr != other.AbrechnungsNr) return false;
      return true;
    }
    #endregion

    #region IUpdateable<ZeitEintragArchivData> Members

    /// <summary>
    /// Übernimmt alle Daten von item nach this
    /// </summary>
    public virtual void Update(ZeitEintragArchivData item)
    {
      // item is dereferenced at once, so a null item throws a NullReferenceException before
      // anything is copied. No PropertyChanged event follows; callers that bind to this object can
      // call RaiseChanges afterwards.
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
    }
    #endregion
    #region IBinarySerializable Members

    /// <summary>
    /// Must read fields in exactly the order and width Serialize writes them; a field added, moved
    /// or resized on one side only shifts every later read onto the wrong bytes.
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
      // Presence flag pattern: true means the value follows, false means the field is null and
      // nothing follows.
      if (reader.ReadBoolean())
        this.TarifId = reader.ReadInt32();
      else
        this.TarifId = null;
      if (reader.ReadBoolean())
        this.StellenKuerzel = reader.ReadString();
      else
        this.StellenKuerzel = null;
      this.ZeitDauer = reader.ReadInt16();
      if (reader.ReadBoolean())
        this.Prozent = reader.ReadByte();
      else
        this.Prozent = null;
      if (reader.ReadBoolean())
        this.VonZeit = DateTime.FromBinary(reader.ReadInt64());
      else
        this.VonZeit = null;
      if (reader.ReadBoolean())
        this.BisZeit = DateTime.FromBinary(reader.ReadInt64());
      else
        this.BisZeit = null;
      if (reader.ReadBoolean())
        this.MittagMin = reader.ReadInt16();
      else
        this.MittagMin = null;
      this.Datum = DateTime.FromBinary(reader.ReadInt64());
      this.Erstelldatum = DateTime.FromBinary(reader.ReadInt64());
      // Read with no flag before it, matching the unconditional write in Serialize.
      this.Bezeichnung = reader.ReadString() ?? string.Empty;
      this.IsService = reader.ReadBoolean();
      if (reader.ReadBoolean())
        this.TFPreis = reader.ReadDecimal();
      else
        this.TFPreis = null;
      if (reader.ReadBoolean())
        this.PFPreis = reader.ReadDecimal();
      else
        this.PFPreis = null;
      if (reader.ReadBoolean())
        this.KFPreis = reader.ReadDecimal();
      else
        this.KFPreis = null;
      // A Guid is read as exactly 16 raw bytes with no length prefix, matching Guid.ToByteArray on
      // the writing side.
      if (reader.ReadBoolean())
        this.ZuordnungsId = new Guid(reader.ReadBytes(16));
      else
        this.ZuordnungsId = null;
      if (reader.ReadBoolean())
        this.PlaceId = reader.ReadInt32();
      else
        this.PlaceId = null;
      if (reader.ReadBoolean())
        this.DeviceId = reader.ReadInt32();
      else
        this.DeviceId = null;
      if (reader.ReadBoolean())
        this.ActivityTypeGuid = new Guid(reader.ReadBytes(16));
      else
        this.ActivityTypeGuid = null;
      if (reader.ReadBoolean())
        this.ActivityTypePrice = reader.ReadDecimal();
      else
        this.ActivityTypePrice = null;
      if (reader.ReadBoolean())
        this.ActivityTypeCost = reader.ReadDecimal();
      else
        this.ActivityTypeCost = null;
      if (reader.ReadBoolean())
        this.AuftragsNr = reader.ReadString();
      else
        this.AuftragsNr = null;
      if (reader.ReadBoolean())
        this.AbrechnungsNr = reader.ReadString();
      else
        this.AbrechnungsNr = null;
    }

    /// <summary>
    /// Fixed layout: nine 4-byte ints, then flagged optional fields, 2 bytes for ZeitDauer, 8 bytes
    /// per DateTime, length-prefixed strings, 16 bytes per decimal or Guid. With every optional
    /// field null and Bezeichnung empty the record takes 73 bytes; setting TarifId to 5 adds 4
    /// bytes, making 77.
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
      // The flag is written even when the value is absent, so the reader can always read one
      // boolean here.
      writer.Write(this.TarifId != null);
      if (this.TarifId != null)
        writer.Write((int)this.TarifId);
      writer.Write(this.StellenKuerzel != null);
      if (this.StellenKuerzel != null)
        writer.Write(this.StellenKuerzel ?? string.Empty);
      writer.Write((Int16)this.ZeitDauer);
      writer.Write(this.Prozent != null);
      if (this.Prozent != null)
        writer.Write((Byte)this.Prozent);
      writer.Write(this.VonZeit != null);
      if (this.VonZeit != null)
        writer.Write(((DateTime)this.VonZeit).ToBinary());
      writer.Write(this.BisZeit != null);
      if (this.BisZeit != null)
        writer.Write(((DateTime)this.BisZeit).ToBinary());
      writer.Write(this.MittagMin != null);
      if (this.MittagMin != null)
        writer.Write((Int16)this.MittagMin);
      // Datum and Erstelldatum are non-nullable and always take 8 bytes each with no flag.
      writer.Write(this.Datum.ToBinary());
      writer.Write(this.Erstelldatum.ToBinary());
      // A null Bezeichnung becomes an empty string here because BinaryWriter cannot write a null
      // string.
      writer.Write(this.Bezeichnung ?? string.Empty);
      writer.Write(this.IsService);
      writer.Write(this.TFPreis != null);
      if (this.TFPreis != null)
        writer.Write((Decimal)this.TFPreis);
      writer.Write(this.PFPreis != null);
      if (this.PFPreis != null)
        writer.Write((Decimal)this.PFPreis);
      writer.Write(this.KFPreis != null);
      if (this.KFPreis != null)
        writer.Write((Decimal)this.KFPreis);
      writer.Write(this.ZuordnungsId != null);
      // Written as the raw 16-byte array; Deserialize reads back exactly 16 bytes.
      if (this.ZuordnungsId != null)
        writer.Write(((Guid)this.ZuordnungsId).ToByteArray());
      writer.Write(this.PlaceId != null);
      if (this.PlaceId != null)
        writer.Write((int)this.PlaceId);
      writer.Write(this.DeviceId != null);
      if (this.DeviceId != null)
        writer.Write((int)this.DeviceId);
      writer.Write(this.ActivityTypeGuid != null);
      if (this.ActivityTypeGuid != null)
        writer.Write(((Guid)this.ActivityTypeGuid).ToByteArray());
      writer.Write(this.ActivityTypePrice != null);
      if (this.ActivityTypePrice != null)
        writer.Write((Decimal)this.ActivityTypePrice);
      writer.Write(this.ActivityTypeCost != null);
      if (this.ActivityTypeCost != null)
        writer.Write((Decimal)this.ActivityTypeCost);
      writer.Write(this.AuftragsNr != null);
      if (this.AuftragsNr != null)
        writer.Write(this.AuftragsNr ?? string.Empty);
      writer.Write(this.AbrechnungsNr != null);
      if (this.AbrechnungsNr != null)
        writer.Write(this.AbrechnungsNr ?? string.Empty);
    }




    #endregion
    #region ISerializable Members

    /// <summary>
    /// Serialization through SerializationInfo is left to BinarySerializable, paired with the
    /// constructor that calls BinarySerializable.CreateObject.
    /// </summary>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      BinarySerializable.GetObjectData(this, info, context);
    }

    #endregion
    #region INotifyPropertyChanged Members

    /// <summary>
    /// Raised only by the methods below, never by the auto-property setters.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void RaisePropertyChangedEvent(string propertyName)
    {
      // The null check skips the call when no handler is attached; without it, invoking an empty
      // event would throw.
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Protected hook for derived classes; by default it forwards straight to
    /// RaisePropertyChangedEvent, so an override can change what every call through this path does.
    /// </summary>
    protected virtual void SetPropertyChanged(string propertyName)
    {
      this.RaisePropertyChangedEvent(propertyName);
    }
    #endregion


    #region IChangeable Members

    public void RaiseChanges()
    {
      // An empty property name tells INotifyPropertyChanged listeners that all properties may have
      // changed, so bound views refresh every value, for example after Update.
      this.RaisePropertyChangedEvent("");
    }

    #endregion
  }
}
