// Written from this repository's callers: the first commit defines no DepartmentData.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    /// <summary>
    /// Department of a branch (FilialeId), keyed by an int Id, with its heads and the addresses
    /// that receive notices. The stored properties appear in the same order in Clone, Equals,
    /// Update, Serialize and Deserialize.
    /// </summary>
    [Serializable]
    public class DepartmentData : IPrimeData, ICloneable, IEquatable<DepartmentData>, IUpdatable<DepartmentData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the name "Department"; Key below builds its prefix from its own literal, so the
        /// two values are set separately.
        /// </summary>
        public const string BaseKey = "Department";

        /// <summary>
        /// Text forwards to Name, and Name returns Bezeichnung, so the display text is the stored
        /// Bezeichnung and is null while that is unset.
        /// </summary>
        public virtual string Text { get { return Name; } }

        public string Name { get { return Bezeichnung; } }

        /// <summary>
        /// ItemActive reads IsAktiv, and IsVisible tests this alias, so both give the same answer.
        /// </summary>
        public bool ItemActive { get { return IsAktiv; } }

        /// <summary>
        /// Read-only alias of FilialeId.
        /// </summary>
        public int BranchId { get { return FilialeId; } }

        /// <summary>
        /// Every instance reports PrimeSelectionType.Department, whatever its Id or branch.
        /// </summary>
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.Department; } }

        /// <summary>
        /// MyId boxes the int Id, and Key calls ToString on it.
        /// </summary>
        public virtual object MyId { get { return Id; } }

        /// <summary>
        /// Id 42 gives "Department_42". A department whose Id is still 0 gives "Department_0", so
        /// all such departments share one key.
        /// </summary>
        public virtual string Key { get { return "Department_" + MyId.ToString(); } }

        /// <summary>
        /// The image name is fixed and does not change with IsAktiv or IsHidden.
        /// </summary>
        public virtual string Image { get { return "Department16"; } }

        /// <summary>
        /// A new dictionary is built on each call, so a caller can change the one it receives
        /// without affecting later calls.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var dict = new Dictionary<string, string>();
            dict.Add("New", "NewDepartment");
            // This value is the same setting name that IsVisible passes to CheckActivation.
            dict.Add("ShowInActive", "ShowInActiveDepartment");
            return dict;
        }

        /// <summary>
        /// An inactive department under an active parent is shown only when the
        /// "ShowInActiveDepartment" setting holds its branch id. A hidden department is never shown.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            // IsHidden is tested first, so it overrides ignoreActive, parentActive and every
            // setting.
            if (IsHidden)
            {
                return false;
            }
            // Settings are read only when the parent is active, the department is inactive and
            // ignoreActive is false. With an inactive parent, or with ignoreActive true, an
            // inactive department is shown.
            if (!ignoreActive && parentActive && !ItemActive)
            {
                // Example: with FilialeId 3, the result is
                // CheckActivation("ShowInActiveDepartment", "3"). userSettings is only used on
                // this path, and manager is never used.
                return userSettings.CheckActivation("ShowInActiveDepartment", FilialeId.ToString());
            }
            return true;
        }

        /// <summary>
        /// Id is the first value in Clone, Equals, Update and the binary stream, where it is
        /// written and read as a 4-byte int.
        /// </summary>
        public int Id { get; set; }

        public int FilialeId { get; set; }

        public string Bezeichnung { get; set; }

        public bool IsAktiv { get; set; }

        public bool IsHidden { get; set; }

        /// <summary>
        /// Serialize writes a bool flag first, then the int only when a value is present. A null
        /// therefore takes one byte and a value takes five.
        /// </summary>
        public int? ChefId { get; set; }

        public int? StellvertreterId { get; set; }

        public int? FinishResponsible1Id { get; set; }

        public int? FinishResponsible2Id { get; set; }

        /// <summary>
        /// A null e-mail string is written as an empty string, so after Deserialize it holds ""
        /// rather than null.
        /// </summary>
        public string EmailAdmin { get; set; }

        public string EmailEdit { get; set; }

        public string EmailMilestone { get; set; }

        public string EmailTimeExceeded { get; set; }

        public string EmailTimeLack { get; set; }

        public string ActiveDirectoryId { get; set; }

        /// <summary>
        /// The new object has Ids 0, bools false, and null strings and nullable ids. Clone starts
        /// from this state.
        /// </summary>
        public DepartmentData() { }

        /// <summary>
        /// ISerializable formatters call this constructor. It passes the SerializationInfo to
        /// BinarySerializable.CreateObject, which pairs with GetObjectData below.
        /// </summary>
        public DepartmentData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Clone copies each member. Strings are shared references, which is harmless because
        /// strings are immutable. The copy starts with no PropertyChanged subscribers.
        /// </summary>
        public virtual object Clone()
        {
            var obj = new DepartmentData();
            obj.Id = this.Id;
            obj.FilialeId = this.FilialeId;
            obj.Bezeichnung = this.Bezeichnung;
            obj.IsAktiv = this.IsAktiv;
            obj.IsHidden = this.IsHidden;
            obj.ChefId = this.ChefId;
            obj.StellvertreterId = this.StellvertreterId;
            obj.FinishResponsible1Id = this.FinishResponsible1Id;
            obj.FinishResponsible2Id = this.FinishResponsible2Id;
            obj.EmailAdmin = this.EmailAdmin;
            obj.EmailEdit = this.EmailEdit;
            obj.EmailMilestone = this.EmailMilestone;
            obj.EmailTimeExceeded = this.EmailTimeExceeded;
            obj.EmailTimeLack = this.EmailTimeLack;
            obj.ActiveDirectoryId = this.ActiveDirectoryId;
            return obj;
        }

        /// <summary>
        /// Strings are compared by value. Lifted == on nullable ints treats null as equal only to
        /// null. A null string and an empty string count as different.
        /// </summary>
        public virtual bool Equals(DepartmentData other)
        {
            if (other == null) return false;
            if (this.Id != other.Id) return false;
            if (this.FilialeId != other.FilialeId) return false;
            if (this.Bezeichnung != other.Bezeichnung) return false;
            if (this.IsAktiv != other.IsAktiv) return false;
            if (this.IsHidden != other.IsHidden) return false;
            if (this.ChefId != other.ChefId) return false;
            if (this.StellvertreterId != other.StellvertreterId) return false;
            if (this.FinishResponsible1Id != other.FinishResponsible1Id) return false;
            if (this.FinishResponsible2Id != other.FinishResponsible2Id) return false;
            if (this.EmailAdmin != other.EmailAdmin) return false;
            if (this.EmailEdit != other.EmailEdit) return false;
            if (this.EmailMilestone != other.EmailMilestone) return false;
            if (this.EmailTimeExceeded != other.EmailTimeExceeded) return false;
            if (this.EmailTimeLack != other.EmailTimeLack) return false;
            if (this.ActiveDirectoryId != other.ActiveDirectoryId) return false;
            return true;
        }

        /// <summary>
        /// Copies every stored property without raising PropertyChanged.
        /// </summary>
        public virtual void Update(DepartmentData item)
        {
            // Id is copied too, so the target takes the source's identity. A null item throws at
            // the first access.
            this.Id = item.Id;
            this.FilialeId = item.FilialeId;
            this.Bezeichnung = item.Bezeichnung;
            this.IsAktiv = item.IsAktiv;
            this.IsHidden = item.IsHidden;
            this.ChefId = item.ChefId;
            this.StellvertreterId = item.StellvertreterId;
            this.FinishResponsible1Id = item.FinishResponsible1Id;
            this.FinishResponsible2Id = item.FinishResponsible2Id;
            this.EmailAdmin = item.EmailAdmin;
            this.EmailEdit = item.EmailEdit;
            this.EmailMilestone = item.EmailMilestone;
            this.EmailTimeExceeded = item.EmailTimeExceeded;
            this.EmailTimeLack = item.EmailTimeLack;
            this.ActiveDirectoryId = item.ActiveDirectoryId;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Reading must follow Serialize's order exactly. One field out of place shifts every
            // later read.
            this.Id = reader.ReadInt32();
            this.FilialeId = reader.ReadInt32();
            this.Bezeichnung = reader.ReadString();
            this.IsAktiv = reader.ReadBoolean();
            this.IsHidden = reader.ReadBoolean();
            // The condition is evaluated before either branch, so the flag byte is consumed first
            // and the int is read only when the flag is true.
            this.ChefId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.StellvertreterId = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.FinishResponsible1Id = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.FinishResponsible2Id = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.EmailAdmin = reader.ReadString();
            this.EmailEdit = reader.ReadString();
            this.EmailMilestone = reader.ReadString();
            this.EmailTimeExceeded = reader.ReadString();
            this.EmailTimeLack = reader.ReadString();
            this.ActiveDirectoryId = reader.ReadString();
        }

        /// <summary>
        /// Fixed field order, no header. A null string is written as empty; nullable values and
        /// optional strings carry a presence flag first.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // BinaryWriter.Write(string) writes a length prefix and throws on null, which is why
            // each string is coalesced to string.Empty.
            writer.Write(this.Id);
            writer.Write(this.FilialeId);
            writer.Write(this.Bezeichnung ?? string.Empty);
            writer.Write(this.IsAktiv);
            writer.Write(this.IsHidden);
            // The flag and the value are guarded by the same null test. This keeps the stream in
            // step with Deserialize's ReadBoolean-then-ReadInt32.
            writer.Write(this.ChefId != null);
            if (this.ChefId != null)
            {
                writer.Write(this.ChefId.GetValueOrDefault());
            }
            writer.Write(this.StellvertreterId != null);
            if (this.StellvertreterId != null)
            {
                writer.Write(this.StellvertreterId.GetValueOrDefault());
            }
            writer.Write(this.FinishResponsible1Id != null);
            if (this.FinishResponsible1Id != null)
            {
                writer.Write(this.FinishResponsible1Id.GetValueOrDefault());
            }
            writer.Write(this.FinishResponsible2Id != null);
            if (this.FinishResponsible2Id != null)
            {
                writer.Write(this.FinishResponsible2Id.GetValueOrDefault());
            }
            writer.Write(this.EmailAdmin ?? string.Empty);
            writer.Write(this.EmailEdit ?? string.Empty);
            writer.Write(this.EmailMilestone ?? string.Empty);
            writer.Write(this.EmailTimeExceeded ?? string.Empty);
            writer.Write(this.EmailTimeLack ?? string.Empty);
            writer.Write(this.ActiveDirectoryId ?? string.Empty);
        }

        /// <summary>
        /// This pairs with the SerializationInfo constructor; both hand the work to
        /// BinarySerializable.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        /// <summary>
        /// The auto-property setters do not raise this event. It fires only through
        /// RaisePropertyChangedEvent, SetPropertyChanged or RaiseChanges.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // When there are no subscribers, the call does nothing.
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This only forwards, so overriding RaisePropertyChangedEvent also changes what
        /// SetPropertyChanged does.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells bindings that all properties changed.
        /// </summary>
        public void RaiseChanges()
        {
            // Update and Deserialize set properties without notification. This single event with
            // an empty name is how bound views learn of such bulk changes.
            this.RaisePropertyChangedEvent("");
        }
    }
}
