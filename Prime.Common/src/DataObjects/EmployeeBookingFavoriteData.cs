using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
  /// <summary>
  /// Provides data for a single EmployeeBookingFavorite and the settings connected to it.
  /// </summary>
  [Serializable()]
  public class EmployeeBookingFavoriteData : ICloneable, IEquatable<EmployeeBookingFavoriteData>, IUpdatable<EmployeeBookingFavoriteData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// BaseKey is the first part of a key that identifies an object of this type.
    /// Other requirements for this key:
    /// - BaseKey must be unique and not be used by other types.
    /// Actual key includes a unique id at the end.
    /// </summary>
    public const string BaseKey = "EmployeeBookingFavorite";
    /// <summary>
    /// Prime selection identifier on which level this type is.
    /// Is used by FilteredKeyList and lookup functions.
    /// </summary>
    public Prime.Common.PrimeSelectionType SelectionType
    {
      get
      {
        return Prime.Common.PrimeSelectionType.EmployeeBookingFavorite;
      }
    }
    /// <summary>
    /// An id that identifies the object.
    /// Is used to get the key.
    /// </summary>
    public virtual object MyId
    {
      get
      {
        // Id is a Guid value, so MyId is never null and the key always ends in the Guid text.
        return Id; ;
      }
    }
    /// <summary>
    /// A unique key that identifies this object.
    /// Is used in collections where only single objects should exist.
    /// </summary>
    public virtual string Key
    {
      get
      {
        // Example: "EmployeeBookingFavorite_3f2504e0-4f89-11d3-9a0c-0305e82c3301", using the
        // hyphenated Guid form.
        return BaseKey + "_" + MyId?.ToString();
      }
    }
    /// <summary>
    /// Key or name to the icon as listed in ModuleInfo.xml.
    /// It is used when object is presented.
    /// </summary>
    public virtual string Image
    {
      get
      {
        return "EmployeeBookingFavorite16";
      }
    }
    /// <summary>
    /// Gets a list of possible commands for this object and a corresponding list of histories.
    /// </summary>
    /// <returns></returns>
    public virtual Dictionary<string, string> GetCommands()
    {
      Dictionary<string, string> res = new Dictionary<string, string>();
      res.Add("New", "NewEmployeeBookingFavorite");
      return res;
    }
    public Guid Id { get; set; }
    public int EmployeeId { get; set; }
    public string TreeKey { get; set; }
    public string AlternateName { get; set; }
    public int Position { get; set; }
    public string Description { get; set; }
    public Nullable<Guid> ActivityType { get; set; }
    public Nullable<int> PayScaleId { get; set; }
    public bool IsService { get; set; }
    public bool StartTimer { get; set; }

    public EmployeeBookingFavoriteData()
    {
    }

    public EmployeeBookingFavoriteData(SerializationInfo info, StreamingContext context)
    {
      BinarySerializable.CreateObject(this, info, context);
    }

    /// <summary>
    /// All members are value types, nullable value types or strings, so the copy is fully
    /// independent.
    /// </summary>
    public virtual object Clone()
    {
      EmployeeBookingFavoriteData res = new EmployeeBookingFavoriteData();
      res.Id = Id;
      res.EmployeeId = EmployeeId;
      res.TreeKey = TreeKey;
      res.AlternateName = AlternateName;
      res.Position = Position;
      res.Description = Description;
      res.ActivityType = ActivityType;
      res.PayScaleId = PayScaleId;
      res.IsService = IsService;
      res.StartTimer = StartTimer;
      return res;
    }

    /// <summary>
    /// Nullable members compare as equal when both are null. Null against any value is unequal.
    /// Strings are compared ordinally.
    /// </summary>
    public virtual bool Equals(EmployeeBookingFavoriteData other)
    {
      if (other == null)
        return false;
      if (Id != other.Id)
        return false;
      if (EmployeeId != other.EmployeeId)
        return false;
      if (TreeKey != other.TreeKey)
        return false;
      if (AlternateName != other.AlternateName)
        return false;
      if (Position != other.Position)
        return false;
      if (Description != other.Description)
        return false;
      if (ActivityType != other.ActivityType)
        return false;
      if (PayScaleId != other.PayScaleId)
        return false;
      if (IsService != other.IsService)
        return false;
      if (StartTimer != other.StartTimer)
        return false;
      return true;
    }

    /// <summary>
    /// Id is copied too, so this object's Key changes to item's key. No change event is raised.
    /// item must not be null.
    /// </summary>
    public virtual void Update(EmployeeBookingFavoriteData item)
    {
      Id = item.Id;
      EmployeeId = item.EmployeeId;
      TreeKey = item.TreeKey;
      AlternateName = item.AlternateName;
      Position = item.Position;
      Description = item.Description;
      ActivityType = item.ActivityType;
      PayScaleId = item.PayScaleId;
      IsService = item.IsService;
      StartTimer = item.StartTimer;
    }

    public virtual void Deserialize(BinaryReader reader)
    {
      // A Guid takes exactly 16 bytes. If the stream ends early, ReadBytes returns fewer bytes and
      // the Guid constructor throws ArgumentException.
      Id = new Guid(reader.ReadBytes(16));
      EmployeeId = reader.ReadInt32();
      // Each nullable field is preceded by a bool presence flag. This lets null strings survive
      // the round trip, unlike records that write null as empty.
      TreeKey = reader.ReadBoolean() ? reader.ReadString() : null;
      AlternateName = reader.ReadBoolean() ? reader.ReadString() : null;
      Position = reader.ReadInt32();
      Description = reader.ReadBoolean() ? reader.ReadString() : null;
      // A true flag is followed by 16 Guid bytes. A false flag is followed by nothing.
      ActivityType = reader.ReadBoolean() ? new Guid(reader.ReadBytes(16)) : (Guid?)null;
      PayScaleId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
      IsService = reader.ReadBoolean();
      StartTimer = reader.ReadBoolean();
    }

    public virtual void Serialize(BinaryWriter writer)
    {
      // The layout must mirror Deserialize. With every optional value absent, the record is 31
      // bytes: Id 16, EmployeeId 4, Position 4, and seven one-byte flags or bools.
      writer.Write(Id.ToByteArray());
      writer.Write(EmployeeId);
      // The flag is always written, even when false, so the reader knows whether a value follows.
      writer.Write(TreeKey != null);
      if (TreeKey != null)
        writer.Write(TreeKey);
      writer.Write(AlternateName != null);
      if (AlternateName != null)
        writer.Write(AlternateName);
      writer.Write(Position);
      writer.Write(Description != null);
      if (Description != null)
        writer.Write(Description);
      writer.Write(ActivityType.HasValue);
      if (ActivityType.HasValue)
        writer.Write(ActivityType.Value.ToByteArray());
      // The int follows only when the flag is true, adding four bytes.
      writer.Write(PayScaleId.HasValue);
      if (PayScaleId.HasValue)
        writer.Write(PayScaleId.Value);
      writer.Write(IsService);
      writer.Write(StartTimer);
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public virtual void RaisePropertyChangedEvent(string propertyName)
    {
      PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    protected virtual void SetPropertyChanged(string propertyName)
    {
      RaisePropertyChangedEvent(propertyName);
    }

    public void RaiseChanges()
    {
      // An empty name signals that every property may have changed.
      RaisePropertyChangedEvent("");
    }
  }
}
