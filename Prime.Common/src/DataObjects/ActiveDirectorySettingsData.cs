using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
  /// <summary>
  /// Connection to an Active Directory server.
  /// </summary>
  [Serializable()]
  public class ActiveDirectorySettingsData : ICloneable, IEquatable<ActiveDirectorySettingsData>, IUpdatable<ActiveDirectorySettingsData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// BaseKey is the first part of a key that identifies an object of this type.
    /// Other requirements for this key:
    /// - BaseKey must be unique and not be used by other types.
    /// Actual key includes a unique id at the end.
    /// </summary>
    public const string BaseKey = "ActiveDirectorySettings";
    /// <summary>
    /// Prime selection identifier on which level this type is.
    /// Is used by FilteredKeyList and lookup functions.
    /// </summary>
    public Prime.Common.PrimeSelectionType SelectionType
    {
      get
      {
        return Prime.Common.PrimeSelectionType.ActiveDirectorySettings;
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
        return "ActiveDirectorySettings16";
      }
    }
    /// <summary>
    /// Gets a list of possible commands for this object and a corresponding list of histories.
    /// </summary>
    /// <returns></returns>
    public virtual Dictionary<string, string> GetCommands()
    {
      Dictionary<string, string> res = new Dictionary<string, string>();
      res.Add("New", "NewActiveDirectorySettings");
      return res;
    }
    /// <summary>
    /// This type defines no MyId or Key, unlike the other settings records here.
    /// </summary>
    public string Server { get; set; }
    public string UserName { get; set; }
    public string SearchString { get; set; }
    /// <summary>
    /// Kept as a plain int and written as four bytes. The meaning of its values is not defined in
    /// this type.
    /// </summary>
    public int AuthenticationType { get; set; }
    public string ServerPassword { get; set; }

    public ActiveDirectorySettingsData()
    {
    }

    public ActiveDirectorySettingsData(SerializationInfo info, StreamingContext context)
    {
      // Constructor used by runtime serialization. It pairs with GetObjectData, and both hand the
      // work to BinarySerializable.
      BinarySerializable.CreateObject(this, info, context);
    }

    /// <summary>
    /// Only strings and an int are copied, so the clone is independent of this object.
    /// </summary>
    public virtual object Clone()
    {
      ActiveDirectorySettingsData res = new ActiveDirectorySettingsData();
      res.Server = Server;
      res.UserName = UserName;
      res.SearchString = SearchString;
      res.AuthenticationType = AuthenticationType;
      res.ServerPassword = ServerPassword;
      return res;
    }

    /// <summary>
    /// All five fields are compared, including ServerPassword. String comparison is ordinal and
    /// case-sensitive, and null differs from empty.
    /// </summary>
    public virtual bool Equals(ActiveDirectorySettingsData other)
    {
      if (other == null)
        return false;
      if (Server != other.Server)
        return false;
      if (UserName != other.UserName)
        return false;
      if (SearchString != other.SearchString)
        return false;
      if (AuthenticationType != other.AuthenticationType)
        return false;
      if (ServerPassword != other.ServerPassword)
        return false;
      return true;
    }

    /// <summary>
    /// Every field is overwritten and no change event is raised; call RaiseChanges if listeners
    /// must refresh. item must not be null.
    /// </summary>
    public virtual void Update(ActiveDirectorySettingsData item)
    {
      Server = item.Server;
      UserName = item.UserName;
      SearchString = item.SearchString;
      AuthenticationType = item.AuthenticationType;
      ServerPassword = item.ServerPassword;
    }

    /// <summary>
    /// The order must match Serialize: Server, UserName, SearchString, AuthenticationType,
    /// ServerPassword. The stream carries no field names, so reordering either method breaks
    /// existing data.
    /// </summary>
    public virtual void Deserialize(BinaryReader reader)
    {
      Server = reader.ReadString() ?? string.Empty;
      UserName = reader.ReadString() ?? string.Empty;
      SearchString = reader.ReadString() ?? string.Empty;
      AuthenticationType = reader.ReadInt32();
      ServerPassword = reader.ReadString() ?? string.Empty;
    }

    public virtual void Serialize(BinaryWriter writer)
    {
      // Null strings are written as empty, so after a round trip they compare unequal to the
      // original null.
      writer.Write(Server ?? string.Empty);
      writer.Write(UserName ?? string.Empty);
      writer.Write(SearchString ?? string.Empty);
      writer.Write(AuthenticationType);
      writer.Write(ServerPassword ?? string.Empty);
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
