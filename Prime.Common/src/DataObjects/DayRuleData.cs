/*
 * Holds one day rule as a flat record of an integer Id, a Name and twelve boolean flags, and lets
 * other layers copy, compare, overwrite and stream it. Clone, Equals, Update, Serialize and
 * Deserialize each visit the same fourteen properties, so a new property has to be added to all
 * five to keep them consistent. Runtime serialization goes through the ISerializable constructor
 * and GetObjectData, which pass the work to the shared BinarySerializable helper. Property setters
 * raise no change events, and RaiseChanges announces changes in bulk.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
  #region class DayRuleData
  /// <summary>
  /// The class is marked Serializable and also implements ISerializable, so runtime serializers
  /// call GetObjectData and the (SerializationInfo, StreamingContext) constructor instead of
  /// copying fields themselves.
  /// </summary>
  [Serializable]
  public class DayRuleData : System.ICloneable, IEquatable<DayRuleData>, IUpdatable<DayRuleData>, IChangeable,
                         System.ComponentModel.INotifyPropertyChanged,
                         Prime.CacheInterfaces.IPrimeData,
                         ISerializable, IBinarySerializable
  {
    #region BaseKey
    /// <summary> Basic Key for this type of object </summary>
    public const string BaseKey = "DayRule";
    #endregion

    #region SelectionType
    /// <summary> The SelectionType of the DayRuleData </summary>
    public Prime.Common.PrimeSelectionType SelectionType { get { return PrimeSelectionType.DayRule; } }
    #endregion

    /// <summary> The Object ID is the orginal  objectId</summary>
    public virtual object MyId { get { return this.Id; } }

    /// <summary> The key of the object. </summary>
    public virtual string Key { get { return "DayRule" + "_" + this.MyId?.ToString(); } }

    /// <summary> Returns the name of the image linked to this object </summary>
    public virtual string Image { get { return "DayRule16"; } }

    /// <summary> Get the actual available commands </summary>
    public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
    {
      // A new dictionary is built on every call, so a caller may modify the result without
      // affecting later calls; it holds the single entry "New" mapped to "NewDayRule".
      System.Collections.Generic.Dictionary<string, string> rToReturn = new System.Collections.Generic.Dictionary<string, string>();
      rToReturn.Add("New", "NewDayRule");
      return rToReturn;
    }

    #region properties
    /// <summary>
    /// Id feeds Key, so Id 7 gives the key "DayRule_7"; because Id is an int, MyId is never null
    /// and the key always ends in a number.
    /// </summary>
    public int Id { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// The twelve flags below are plain auto-properties, so setting one raises no PropertyChanged
    /// event.
    /// </summary>
    public bool IsHoliday { get; set; }
    public bool IsRestHoliday { get; set; }
    public bool IsMissing { get; set; }
    public bool IsFlexTime { get; set; }
    public bool IsExternal { get; set; }
    public bool IsAbsence { get; set; }
    public bool IsWorkDay { get; set; }
    public bool MustBeFinished { get; set; }
    public bool WarnUnFinished { get; set; }
    public bool AutoFinish { get; set; }
    public bool CanEdit { get; set; }
    public bool VisibleInAnonymous { get; set; }
    #endregion

    #region constructors
    public DayRuleData() { }
    #endregion

    #region methods

    #region ICloneable members
    /// <summary> Creates a clone of the current object. </summary>
    public virtual object Clone()
    {
      // Every member is a value type or an immutable string, so this field-by-field copy shares no
      // mutable state with the source; PropertyChanged subscribers are not carried over to the
      // clone.
      DayRuleData rToReturn = new DayRuleData();
      rToReturn.Id = this.Id;
      rToReturn.Name = this.Name;
      rToReturn.IsHoliday = this.IsHoliday;
      rToReturn.IsRestHoliday = this.IsRestHoliday;
      rToReturn.IsMissing = this.IsMissing;
      rToReturn.IsFlexTime = this.IsFlexTime;
      rToReturn.IsExternal = this.IsExternal;
      rToReturn.IsAbsence = this.IsAbsence;
      rToReturn.IsWorkDay = this.IsWorkDay;
      rToReturn.MustBeFinished = this.MustBeFinished;
      rToReturn.WarnUnFinished = this.WarnUnFinished;
      rToReturn.AutoFinish = this.AutoFinish;
      rToReturn.CanEdit = this.CanEdit;
      rToReturn.VisibleInAnonymous = this.VisibleInAnonymous;
      return rToReturn;
    }
    #endregion

    #region IEquatable members
    /// <summary> Determines whether the current object is equal to the specified object.</summary>
    public virtual bool Equals(DayRuleData other)
    {
      // A null argument is never equal; otherwise properties are compared in declaration order and
      // the first difference returns false.
      if (other == null)
      {
        return false;
      }
      if (this.Id != other.Id)
      {
        return false;
      }
      // Name uses string ==, an ordinal, case-sensitive comparison in which null equals only null.
      if (this.Name != other.Name)
      {
        return false;
      }
      if (this.IsHoliday != other.IsHoliday)
      {
        return false;
      }
      if (this.IsRestHoliday != other.IsRestHoliday)
      {
        return false;
      }
      if (this.IsMissing != other.IsMissing)
      {
        return false;
      }
      if (this.IsFlexTime != other.IsFlexTime)
      {
        return false;
      }
      if (this.IsExternal != other.IsExternal)
      {
        return false;
      }
      if (this.IsAbsence != other.IsAbsence)
      {
        return false;
      }
      if (this.IsWorkDay != other.IsWorkDay)
      {
        return false;
      }
      if (this.MustBeFinished != other.MustBeFinished)
      {
        return false;
      }
      if (this.WarnUnFinished != other.WarnUnFinished)
      {
        return false;
      }
      if (this.AutoFinish != other.AutoFinish)
      {
        return false;
      }
      if (this.CanEdit != other.CanEdit)
      {
        return false;
      }
      if (this.VisibleInAnonymous != other.VisibleInAnonymous)
      {
        return false;
      }
      return true;
    }
    #endregion

    #region IUpdatable
    /// <summary> Updates the properties of the entire object. </summary>
    public virtual void Update(DayRuleData item)
    {
      // Id is overwritten too, so after Update this object takes on the other record's identity
      // and Key; no PropertyChanged event is raised, and a null item throws NullReferenceException
      // here.
      this.Id = item.Id;
      this.Name = item.Name;
      this.IsHoliday = item.IsHoliday;
      this.IsRestHoliday = item.IsRestHoliday;
      this.IsMissing = item.IsMissing;
      this.IsFlexTime = item.IsFlexTime;
      this.IsExternal = item.IsExternal;
      this.IsAbsence = item.IsAbsence;
      this.IsWorkDay = item.IsWorkDay;
      this.MustBeFinished = item.MustBeFinished;
      this.WarnUnFinished = item.WarnUnFinished;
      this.AutoFinish = item.AutoFinish;
      this.CanEdit = item.CanEdit;
      this.VisibleInAnonymous = item.VisibleInAnonymous;
    }
    #endregion

    #region IBinarySerializable members
    public virtual void Deserialize(BinaryReader reader)
    {
      // Reads must mirror Serialize exactly: a 4-byte Int32, a length-prefixed string, then the
      // twelve flags as one byte each in the same order; any reordering shifts every later field.
      this.Id = reader.ReadInt32();
      this.Name = reader.ReadString() ?? string.Empty;
      this.IsHoliday = reader.ReadBoolean();
      this.IsRestHoliday = reader.ReadBoolean();
      this.IsMissing = reader.ReadBoolean();
      this.IsFlexTime = reader.ReadBoolean();
      this.IsExternal = reader.ReadBoolean();
      this.IsAbsence = reader.ReadBoolean();
      this.IsWorkDay = reader.ReadBoolean();
      this.MustBeFinished = reader.ReadBoolean();
      this.WarnUnFinished = reader.ReadBoolean();
      this.AutoFinish = reader.ReadBoolean();
      this.CanEdit = reader.ReadBoolean();
      this.VisibleInAnonymous = reader.ReadBoolean();
    }

    public virtual void Serialize(BinaryWriter writer)
    {
      writer.Write(this.Id);
      // A null Name is written as an empty string and so comes back as "" rather than null; with
      // an empty Name the record takes 4 + 1 + 12 = 17 bytes.
      writer.Write(this.Name ?? string.Empty);
      writer.Write(this.IsHoliday);
      writer.Write(this.IsRestHoliday);
      writer.Write(this.IsMissing);
      writer.Write(this.IsFlexTime);
      writer.Write(this.IsExternal);
      writer.Write(this.IsAbsence);
      writer.Write(this.IsWorkDay);
      writer.Write(this.MustBeFinished);
      writer.Write(this.WarnUnFinished);
      writer.Write(this.AutoFinish);
      writer.Write(this.CanEdit);
      writer.Write(this.VisibleInAnonymous);
    }
    #endregion

    #region System.Runtime.Serialization.ISerializable members
    public DayRuleData(SerializationInfo info, StreamingContext context)
    {
      // Runtime deserialization hands this new instance and the serialization info to
      // BinarySerializable.CreateObject.
      BinarySerializable.CreateObject(this, info, context);
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Counterpart of the constructor above: the data the runtime serializer stores is produced
      // by BinarySerializable.GetObjectData from this instance.
      BinarySerializable.GetObjectData(this, info, context);
    }
    #endregion

    #region INotifyPropertyChanged members
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    public virtual void RaisePropertyChangedEvent(string propertyName)
    {
      // The check skips the call when no handler is subscribed, since invoking a null delegate
      // would throw.
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    protected virtual void SetPropertyChanged(string propertyName)
    {
      this.RaisePropertyChangedEvent(propertyName);
    }
    public void RaiseChanges()
    {
      // An empty property name is the INotifyPropertyChanged convention for "all properties
      // changed", which suits bulk overwrites such as Update.
      this.RaisePropertyChangedEvent("");
    }
    #endregion

    #region IPrimeData members
    /// <summary>  Gets the Display Text that shall be visible in the User-Interface</summary>
    public string Text { get { return this.Name; } }
    /// <summary>
    /// Day rules are always reported active, and IsVisible returns true whatever settings, manager
    /// or flags are passed, so no day rule is filtered out here.
    /// </summary>
    public bool ItemActive { get { return true; } }

    public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
    {
      return true;
    }

    #endregion

    #endregion

  }
  #endregion
}
