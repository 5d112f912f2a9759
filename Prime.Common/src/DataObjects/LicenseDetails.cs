// Written from this repository's callers: the first commit defines no LicenseDetails.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    /// <summary>
    /// Licensed limits and modules as IUserService.GetPrimeLicenseDetails returns them: the same
    /// figures an activation records in ActivationHistoryData, without the activation date and
    /// user.
    /// </summary>
    [Serializable]
    public class LicenseDetails : ICloneable, IEquatable<LicenseDetails>, IUpdatable<LicenseDetails>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// The stream starts with three int limits of 4 bytes each, then seven bool module flags of
        /// 1 byte each, then three more ints. That gives 12 + 7 + 12 = 31 bytes.
        /// </summary>
        public int MaxUsers { get; set; }

        public int MaxWebUsers { get; set; }

        public int MaxAdminUsers { get; set; }

        /// <summary>
        /// The seven module flags follow the three limits in every member below, in this same
        /// order.
        /// </summary>
        public bool ProjectPlanning { get; set; }

        public bool TravelCosts { get; set; }

        public bool ActiveDirectory { get; set; }

        public bool Accounting { get; set; }

        public bool Impersonation { get; set; }

        public bool Ressources { get; set; }

        public bool SharePoint { get; set; }

        /// <summary>
        /// These three limits come after the flags, not with the first three limits. The same order
        /// holds in Clone, Equals, Update and both stream methods.
        /// </summary>
        public int MaxSupportUser { get; set; }

        public int MaxExterntActiveUser { get; set; }

        public int MaxExterntInActiveUser { get; set; }

        /// <summary>
        /// A new instance has all limits at 0 and all modules false.
        /// </summary>
        public LicenseDetails() { }

        /// <summary>
        /// ISerializable formatters call this constructor, and BinarySerializable.CreateObject
        /// fills the fields. It pairs with GetObjectData below.
        /// </summary>
        public LicenseDetails(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Every member is a value type, so the copy is fully independent of the source. It starts
        /// with no PropertyChanged subscribers.
        /// </summary>
        public virtual object Clone()
        {
            var obj = new LicenseDetails();
            obj.MaxUsers = this.MaxUsers;
            obj.MaxWebUsers = this.MaxWebUsers;
            obj.MaxAdminUsers = this.MaxAdminUsers;
            obj.ProjectPlanning = this.ProjectPlanning;
            obj.TravelCosts = this.TravelCosts;
            obj.ActiveDirectory = this.ActiveDirectory;
            obj.Accounting = this.Accounting;
            obj.Impersonation = this.Impersonation;
            obj.Ressources = this.Ressources;
            obj.SharePoint = this.SharePoint;
            obj.MaxSupportUser = this.MaxSupportUser;
            obj.MaxExterntActiveUser = this.MaxExterntActiveUser;
            obj.MaxExterntInActiveUser = this.MaxExterntInActiveUser;
            return obj;
        }

        /// <summary>
        /// Only a null other needs special handling. Every other field is an int or bool compared
        /// by value, and the first difference returns false.
        /// </summary>
        public virtual bool Equals(LicenseDetails other)
        {
            if (other == null) return false;
            if (this.MaxUsers != other.MaxUsers) return false;
            if (this.MaxWebUsers != other.MaxWebUsers) return false;
            if (this.MaxAdminUsers != other.MaxAdminUsers) return false;
            if (this.ProjectPlanning != other.ProjectPlanning) return false;
            if (this.TravelCosts != other.TravelCosts) return false;
            if (this.ActiveDirectory != other.ActiveDirectory) return false;
            if (this.Accounting != other.Accounting) return false;
            if (this.Impersonation != other.Impersonation) return false;
            if (this.Ressources != other.Ressources) return false;
            if (this.SharePoint != other.SharePoint) return false;
            if (this.MaxSupportUser != other.MaxSupportUser) return false;
            if (this.MaxExterntActiveUser != other.MaxExterntActiveUser) return false;
            if (this.MaxExterntInActiveUser != other.MaxExterntInActiveUser) return false;
            return true;
        }

        /// <summary>
        /// Copies every stored property without raising PropertyChanged.
        /// </summary>
        public virtual void Update(LicenseDetails item)
        {
            // A null item throws at the first access.
            this.MaxUsers = item.MaxUsers;
            this.MaxWebUsers = item.MaxWebUsers;
            this.MaxAdminUsers = item.MaxAdminUsers;
            this.ProjectPlanning = item.ProjectPlanning;
            this.TravelCosts = item.TravelCosts;
            this.ActiveDirectory = item.ActiveDirectory;
            this.Accounting = item.Accounting;
            this.Impersonation = item.Impersonation;
            this.Ressources = item.Ressources;
            this.SharePoint = item.SharePoint;
            this.MaxSupportUser = item.MaxSupportUser;
            this.MaxExterntActiveUser = item.MaxExterntActiveUser;
            this.MaxExterntInActiveUser = item.MaxExterntInActiveUser;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Exactly 31 bytes are consumed. A shorter stream makes BinaryReader throw
            // EndOfStreamException partway through, leaving the earlier fields already set.
            this.MaxUsers = reader.ReadInt32();
            this.MaxWebUsers = reader.ReadInt32();
            this.MaxAdminUsers = reader.ReadInt32();
            this.ProjectPlanning = reader.ReadBoolean();
            this.TravelCosts = reader.ReadBoolean();
            this.ActiveDirectory = reader.ReadBoolean();
            this.Accounting = reader.ReadBoolean();
            this.Impersonation = reader.ReadBoolean();
            this.Ressources = reader.ReadBoolean();
            this.SharePoint = reader.ReadBoolean();
            this.MaxSupportUser = reader.ReadInt32();
            this.MaxExterntActiveUser = reader.ReadInt32();
            this.MaxExterntInActiveUser = reader.ReadInt32();
        }

        /// <summary>
        /// Fixed field order, no header. A null string is written as empty; nullable values and
        /// optional strings carry a presence flag first.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // With no strings or nullables, all 13 values are always written, so the record is a
            // fixed 31 bytes. Adding or reordering a field changes that size and must be mirrored
            // in Deserialize.
            writer.Write(this.MaxUsers);
            writer.Write(this.MaxWebUsers);
            writer.Write(this.MaxAdminUsers);
            writer.Write(this.ProjectPlanning);
            writer.Write(this.TravelCosts);
            writer.Write(this.ActiveDirectory);
            writer.Write(this.Accounting);
            writer.Write(this.Impersonation);
            writer.Write(this.Ressources);
            writer.Write(this.SharePoint);
            writer.Write(this.MaxSupportUser);
            writer.Write(this.MaxExterntActiveUser);
            writer.Write(this.MaxExterntInActiveUser);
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
        /// The auto-property setters do not raise this event. It fires only through the three
        /// methods below.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // When there are no subscribers, the call does nothing.
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            // This only forwards, so overriding RaisePropertyChangedEvent also changes what
            // SetPropertyChanged does.
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells bindings that all properties changed.
        /// </summary>
        public void RaiseChanges()
        {
            // Update and Deserialize set fields without notification. This single event with an
            // empty name is how bound views learn of such bulk changes.
            this.RaisePropertyChangedEvent("");
        }
    }
}
