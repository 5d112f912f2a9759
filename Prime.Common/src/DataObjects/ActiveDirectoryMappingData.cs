using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
  /// <summary>
  /// Provides data for a single ActiveDirectoryMapping and the settings connected to it.
  /// </summary>
  [Serializable()]
  public class ActiveDirectoryMappingData : ICloneable, IEquatable<ActiveDirectoryMappingData>, IUpdatable<ActiveDirectoryMappingData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// BaseKey is the first part of a key that identifies an object of this type.
    /// Other requirements for this key:
    /// - BaseKey must be unique and not be used by other types.
    /// Actual key includes a unique id at the end.
    /// </summary>
    public const string BaseKey = "ActiveDirectoryMapping";
    /// <summary>
    /// Prime selection identifier on which level this type is.
    /// Is used by FilteredKeyList and lookup functions.
    /// </summary>
    public Prime.Common.PrimeSelectionType SelectionType
    {
      get
      {
        return Prime.Common.PrimeSelectionType.ActiveDirectoryMapping;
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
        // The employee field name is the identity. In keyed collections that allow single objects
        // only, each employee field can hold at most one mapping.
        return EmployeefieldName; ;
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
        // Example: EmployeefieldName "Mail" gives "ActiveDirectoryMapping_Mail". A null name gives
        // the base key with only the trailing underscore.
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
        return "ActiveDirectoryMapping16";
      }
    }
    /// <summary>
    /// Gets a list of possible commands for this object and a corresponding list of histories.
    /// </summary>
    /// <returns></returns>
    public virtual Dictionary<string, string> GetCommands()
    {
      // A new dictionary is built on every call, so a caller may change the result without
      // affecting other callers.
      Dictionary<string, string> res = new Dictionary<string, string>();
      res.Add("New", "NewActiveDirectoryMapping");
      return res;
    }

    public string EmployeefieldName { get; set; }
    public string ActiveDirectoryNameField { get; set; }
    public bool DoSync { get; set; }
    public int Position { get; set; }

    public ActiveDirectoryMappingData()
    {
    }

    public ActiveDirectoryMappingData(SerializationInfo info, StreamingContext context)
    {
      // Constructor used by runtime serialization. It pairs with GetObjectData below, and both
      // hand the work to BinarySerializable.
      BinarySerializable.CreateObject(this, info, context);
    }

    /// <summary>
    /// All members are strings or value types, so the copy shares no mutable state with this
    /// object.
    /// </summary>
    public virtual object Clone()
    {
      ActiveDirectoryMappingData res = new ActiveDirectoryMappingData();
      res.EmployeefieldName = EmployeefieldName;
      res.ActiveDirectoryNameField = ActiveDirectoryNameField;
      res.DoSync = DoSync;
      res.Position = Position;
      return res;
    }

    /// <summary>
    /// Every field is compared. Strings are compared ordinally and case-sensitively, and null
    /// differs from empty.
    /// </summary>
    public virtual bool Equals(ActiveDirectoryMappingData other)
    {
      if (other == null)
        return false;
      if (EmployeefieldName != other.EmployeefieldName)
        return false;
      if (ActiveDirectoryNameField != other.ActiveDirectoryNameField)
        return false;
      if (DoSync != other.DoSync)
        return false;
      if (Position != other.Position)
        return false;
      return true;
    }

    /// <summary>
    /// Every field is copied, including EmployeefieldName, so Key takes item's value. No
    /// PropertyChanged is raised; call RaiseChanges afterwards if listeners must refresh. item must
    /// not be null.
    /// </summary>
    public virtual void Update(ActiveDirectoryMappingData item)
    {
      EmployeefieldName = item.EmployeefieldName;
      ActiveDirectoryNameField = item.ActiveDirectoryNameField;
      DoSync = item.DoSync;
      Position = item.Position;
    }

    /// <summary>
    /// Fields are read in exactly the order Serialize writes them. The stream holds no names or
    /// version, so a change to either method must be mirrored in the other.
    /// </summary>
    public virtual void Deserialize(BinaryReader reader)
    {
      EmployeefieldName = reader.ReadString() ?? string.Empty;
      ActiveDirectoryNameField = reader.ReadString() ?? string.Empty;
      DoSync = reader.ReadBoolean();
      Position = reader.ReadInt32();
    }

    public virtual void Serialize(BinaryWriter writer)
    {
      // A null string is written as empty and reads back as empty, not null.
      writer.Write(EmployeefieldName ?? string.Empty);
      writer.Write(ActiveDirectoryNameField ?? string.Empty);
      writer.Write(DoSync);
      writer.Write(Position);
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
      // An empty property name tells listeners that all properties may have changed.
      RaisePropertyChangedEvent("");
    }
  }
}
