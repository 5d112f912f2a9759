using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
  /// <summary>
  /// Provides data for a single BudgetClass and the settings connected to it.
  /// </summary>
  [Serializable()]
  public class BudgetClassData : ICloneable, IEquatable<BudgetClassData>, IUpdatable<BudgetClassData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// BaseKey is the first part of a key that identifies an object of this type.
    /// Other requirements for this key:
    /// - BaseKey must be unique and not be used by other types.
    /// Actual key includes a unique id at the end.
    /// </summary>
    public const string BaseKey = "BudgetClass";
    /// <summary>
    /// Prime selection identifier on which level this type is.
    /// Is used by FilteredKeyList and lookup functions.
    /// </summary>
    public Prime.Common.PrimeSelectionType SelectionType
    {
      get
      {
        return Prime.Common.PrimeSelectionType.BudgetClass;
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
        // Guid is a value type, so MyId is never null.
        return Guid; ;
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
        // Example: "BudgetClass_3f2504e0-4f89-11d3-9a0c-0305e82c3301".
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
        return "BudgetClass16";
      }
    }
    /// <summary>
    /// Gets a list of possible commands for this object and a corresponding list of histories.
    /// </summary>
    /// <returns></returns>
    public virtual Dictionary<string, string> GetCommands()
    {
      Dictionary<string, string> res = new Dictionary<string, string>();
      res.Add("New", "NewBudgetClass");
      return res;
    }
    public Guid Guid { get; set; }
    public string Description { get; set; }
    public bool IsFixed { get; set; }
    public bool IsDefault { get; set; }

    public BudgetClassData()
    {
    }

    public BudgetClassData(SerializationInfo info, StreamingContext context)
    {
      BinarySerializable.CreateObject(this, info, context);
    }

    public virtual object Clone()
    {
      // Members are a Guid, a string and bools, so the clone shares no mutable state.
      BudgetClassData res = new BudgetClassData();
      res.Guid = Guid;
      res.Description = Description;
      res.IsFixed = IsFixed;
      res.IsDefault = IsDefault;
      return res;
    }

    /// <summary>
    /// All four fields are compared. Description is compared ordinally, and null differs from
    /// empty.
    /// </summary>
    public virtual bool Equals(BudgetClassData other)
    {
      if (other == null)
        return false;
      if (Guid != other.Guid)
        return false;
      if (Description != other.Description)
        return false;
      if (IsFixed != other.IsFixed)
        return false;
      if (IsDefault != other.IsDefault)
        return false;
      return true;
    }

    /// <summary>
    /// The Guid is copied as well, so Key follows item. No change event is raised. item must not be
    /// null.
    /// </summary>
    public virtual void Update(BudgetClassData item)
    {
      Guid = item.Guid;
      Description = item.Description;
      IsFixed = item.IsFixed;
      IsDefault = item.IsDefault;
    }

    public virtual void Deserialize(BinaryReader reader)
    {
      // The order is 16 Guid bytes, a length-prefixed string, then two one-byte bools. A truncated
      // stream throws instead of leaving defaults.
      Guid = new Guid(reader.ReadBytes(16));
      Description = reader.ReadString() ?? string.Empty;
      IsFixed = reader.ReadBoolean();
      IsDefault = reader.ReadBoolean();
    }

    public virtual void Serialize(BinaryWriter writer)
    {
      // Example size: Description "Travel" in UTF-8 gives 16 + 1 length byte + 6 + 1 + 1 = 25
      // bytes.
      writer.Write(Guid.ToByteArray());
      // A null Description is written as empty and reads back as empty, not null.
      writer.Write(Description ?? string.Empty);
      writer.Write(IsFixed);
      writer.Write(IsDefault);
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
