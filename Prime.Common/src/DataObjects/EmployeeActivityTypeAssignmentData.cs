/*
 * Represents one assignment of an activity type, by Guid, to an employee, by integer id, and
 * identifies it by that pair. Its id string, equality, cloning and update all use only these two
 * values. Visibility depends on finding the activity type in the cache manager. It serializes
 * itself as a fixed 20-byte record, and the ISerializable constructor and GetObjectData both hand
 * off to BinarySerializable.
 */
using System;
using Prime.CacheInterfaces;
using System.Collections.Generic;
using Prime.Common;
using System.Runtime.Serialization;
using Prime.Messaging;
using Prime.Messaging.Binary;
using System.ComponentModel;
using System.IO;

namespace Prime.DataObjects {
  [Serializable()]
  public class EmployeeActivityTypeAssignmentData : IPrimeData, ICloneable, IEquatable<EmployeeActivityTypeAssignmentData>, IUpdatable<EmployeeActivityTypeAssignmentData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged {

    #region Implementation of IPrimeData
    public const string BaseKey = "EmployeeActivityTypeAssignment";

    public bool ItemActive {
      get { return true; }
    }

    /// <summary>
    /// The item is hidden when there is no manager or the activity type is not in the cache. If the
    /// type is inactive, its parent is active and ignoreActive is false, the user's ShowInActive
    /// setting for this employee decides. Otherwise the item is visible.
    /// </summary>
    public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive) {
      if (manager == null)
        return false;
      ActivityTypeData Act = manager.ActivityTypeCache.Get(ActivityTypeGuid);
      if (Act != null) {
        if (!ignoreActive)
          if (parentActive && !Act.Active)
            return userSettings.CheckActivation("ShowInActiveEmployeeActivityTypeAssignment", EmployeeId.ToString());
        return true;
      }
      return false;
    }

    public Dictionary<string, string> GetCommands() {
      Dictionary<string, string> dic = new Dictionary<string, string>();
      dic.Add("Edit", "EditEmployeeActivityTypeAssignment");
      dic.Add("ShowInActive", "ShowInActiveEmployeeActivityTypeAssignment");
      return dic;
    }
    public virtual string Text {
      get { return string.Empty; }
    }
    public PrimeSelectionType SelectionType {
      get { return PrimeSelectionType.EmployeeActivityTypeAssignment; }
    }
    public virtual object MyId {
      // The id joins both keys, so employee 42 gives "42;" followed by the Guid text, and Key then
      // prefixes that with "EmployeeActivityTypeAssignment_".
      get { return EmployeeId.ToString() + ";" + ActivityTypeGuid.ToString() ; }
    }
    public virtual string Key {
      get { return "EmployeeActivityTypeAssignment_" + MyId?.ToString(); }
    }
    public virtual string Image {
      get { return "EmployeeActivityTypeAssignment16"; }
    }
    #endregion

    #region ICachable Members
    #region Public Properties
    public int EmployeeId { get; set; }
    public Guid ActivityTypeGuid { get; set; }
    #endregion

    #region Constructor
    public EmployeeActivityTypeAssignmentData() { }

    public EmployeeActivityTypeAssignmentData(SerializationInfo info, StreamingContext context) {
      BinarySerializable.CreateObject(this, info, context);
    }
    #endregion
    #endregion ICachable Members

    #region ICloneable Members
    public virtual object Clone() {
      EmployeeActivityTypeAssignmentData clone = new EmployeeActivityTypeAssignmentData();
      clone.EmployeeId = EmployeeId;
      clone.ActivityTypeGuid = ActivityTypeGuid;
      return clone;
    }
    #endregion ICloneable Members

    #region IEquatable<EmployeeActivityTypeAssignmentData> Members
    /// <summary>
    /// Two assignments are equal when both key fields match.
    /// </summary>
    public virtual bool Equals(EmployeeActivityTypeAssignmentData other) {
      if (other == null)
        return false;
      if (EmployeeId != other.EmployeeId)
        return false;
      if (ActivityTypeGuid != other.ActivityTypeGuid)
        return false;
      return true;
    }
    #endregion IEquatable<EmployeeActivityTypeAssignmentData> Members

    /// <summary>
    /// Overwrites both key fields from item, so item must not be null.
    /// </summary>
    public virtual void Update(EmployeeActivityTypeAssignmentData item) {
      EmployeeId = item.EmployeeId;
      ActivityTypeGuid = item.ActivityTypeGuid;
    }

    #region IBinarySerializable Members
    /// <summary>
    /// Must read the same order and widths that Serialize writes: a 4-byte Int32, then the 16 raw
    /// Guid bytes.
    /// </summary>
    public virtual void Deserialize(BinaryReader reader) {
      EmployeeId = reader.ReadInt32();
      ActivityTypeGuid = new Guid(reader.ReadBytes(16));
    }

    public virtual void Serialize(BinaryWriter writer) {
      writer.Write(EmployeeId);
      writer.Write((ActivityTypeGuid.ToByteArray()));
    }
    #endregion IBinarySerializable Members

    #region ISerializable Members
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
      BinarySerializable.GetObjectData(this, info, context);
    }
    #endregion ISerializable Members

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void RaisePropertyChangedEvent(string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    protected virtual void SetPropertyChanged(string propertyName) {
      RaisePropertyChangedEvent(propertyName);
    }

    public void RaiseChanges() {
      // An empty property name is the INotifyPropertyChanged convention for telling listeners that
      // all properties have changed.
      RaisePropertyChangedEvent("");
    }

  }
}
