/*
 * Records one activation: its date and who performed it, the user count limits, and seven boolean
 * feature switches. Clone, Equals and Update cover all sixteen properties, and Serialize and
 * Deserialize use a fixed positional binary layout with no optional parts.
 * ActivationByDescription, the only string, has no presence flag, so a null description is written
 * and read back as an empty string. There is no Id, MyId or Key member.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
    [Serializable]
    public class ActivationHistoryData : ICloneable, IEquatable<ActivationHistoryData>, IUpdatable<ActivationHistoryData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Common

        public const string BaseKey = "ActivationHistory";

        public PrimeSelectionType SelectionType
        { get { return PrimeSelectionType.ActivationHistory; } }

        public virtual string Image => "ActivationHistory16";

        /// <summary>
        /// Returns a new map with the single "New" to "NewActivationHistory" command.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> list = new Dictionary<string, string>
            {
                { "New", "NewActivationHistory" }
            };
            return list;
        }
        #endregion

        #region Properties

        public DateTime ActivationDate { get; set; }

        public int ActivationBy { get; set; }

        public string ActivationByDescription { get; set; }

        public int MaxUsers { get; set; }

        public int MaxWebUsers { get; set; }

        public int MaxAdminUsers { get; set; }

        public bool ProjectPlanning { get; set; }

        public bool TravelCosts { get; set; }

        public bool ActiveDirectory { get; set; }

        public bool Accounting { get; set; }

        public bool Impersonation { get; set; }

        public bool Ressources { get; set; }

        public bool SharePoint { get; set; }

        public int MaxSupportUser { get; set; }

        public int MaxExterntActiveUser { get; set; }

        public int MaxExterntInActiveUser { get; set; }
        #endregion

        #region factory, Clone, BinarySerializable

        public ActivationHistoryData()
            : base()
        { }

        /// <summary>
        /// Serialization support for Binary Serializer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ActivationHistoryData(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Deserialization constructor that hands filling to the shared helper; GetObjectData
            // is its counterpart.
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies all sixteen properties. They are value types or an immutable string, so the clone
        /// is independent and has no event subscribers.
        /// </summary>
        public virtual object Clone()
        {
            ActivationHistoryData newObj = new ActivationHistoryData();

            // simple properties

            newObj.ActivationDate = ActivationDate;

            newObj.ActivationBy = ActivationBy;

            newObj.ActivationByDescription = ActivationByDescription;

            newObj.MaxUsers = MaxUsers;

            newObj.MaxWebUsers = MaxWebUsers;

            newObj.MaxAdminUsers = MaxAdminUsers;

            newObj.ProjectPlanning = ProjectPlanning;

            newObj.TravelCosts = TravelCosts;

            newObj.ActiveDirectory = ActiveDirectory;

            newObj.Accounting = Accounting;

            newObj.Impersonation = Impersonation;

            newObj.Ressources = Ressources;

            newObj.SharePoint = SharePoint;

            newObj.MaxSupportUser = MaxSupportUser;

            newObj.MaxExterntActiveUser = MaxExterntActiveUser;

            newObj.MaxExterntInActiveUser = MaxExterntInActiveUser;

            return newObj;
        }

        /// <summary>
        /// Compares all sixteen properties in declaration order. Serialize turns a null description
        /// into an empty string, so an object with a null ActivationByDescription is not equal to
        /// its own deserialized copy.
        /// </summary>
        public virtual bool Equals(ActivationHistoryData other)
        {
            if (other == null)
                return false;

            if (ActivationDate != other.ActivationDate)
                return false;

            if (ActivationBy != other.ActivationBy)
                return false;

            if (ActivationByDescription != other.ActivationByDescription)
                return false;

            if (MaxUsers != other.MaxUsers)
                return false;

            if (MaxWebUsers != other.MaxWebUsers)
                return false;

            if (MaxAdminUsers != other.MaxAdminUsers)
                return false;

            if (ProjectPlanning != other.ProjectPlanning)
                return false;

            if (TravelCosts != other.TravelCosts)
                return false;

            if (ActiveDirectory != other.ActiveDirectory)
                return false;

            if (Accounting != other.Accounting)
                return false;

            if (Impersonation != other.Impersonation)
                return false;

            if (Ressources != other.Ressources)
                return false;

            if (SharePoint != other.SharePoint)
                return false;

            if (MaxSupportUser != other.MaxSupportUser)
                return false;

            if (MaxExterntActiveUser != other.MaxExterntActiveUser)
                return false;

            if (MaxExterntInActiveUser != other.MaxExterntInActiveUser)
                return false;

            return true;
        }

        /// <summary>
        /// Overwrites every property from item; no change event is raised, and a null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(ActivationHistoryData item)
        {
            ActivationDate = item.ActivationDate;

            ActivationBy = item.ActivationBy;

            ActivationByDescription = item.ActivationByDescription;

            MaxUsers = item.MaxUsers;

            MaxWebUsers = item.MaxWebUsers;

            MaxAdminUsers = item.MaxAdminUsers;

            ProjectPlanning = item.ProjectPlanning;

            TravelCosts = item.TravelCosts;

            ActiveDirectory = item.ActiveDirectory;

            Accounting = item.Accounting;

            Impersonation = item.Impersonation;

            Ressources = item.Ressources;

            SharePoint = item.SharePoint;

            MaxSupportUser = item.MaxSupportUser;

            MaxExterntActiveUser = item.MaxExterntActiveUser;

            MaxExterntInActiveUser = item.MaxExterntInActiveUser;
        }

        /// <summary>
        /// Reads in the order Serialize writes: date, ActivationBy, description, three Int32
        /// limits, seven booleans, then three more Int32 limits.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            ActivationDate = DateTime.FromBinary(reader.ReadInt64());

            ActivationBy = reader.ReadInt32();

            // With no presence flag in front of it, a length-prefixed string is always consumed at
            // this position.
            ActivationByDescription = reader.ReadString() ?? string.Empty;

            MaxUsers = reader.ReadInt32();

            MaxWebUsers = reader.ReadInt32();

            MaxAdminUsers = reader.ReadInt32();

            ProjectPlanning = reader.ReadBoolean();

            TravelCosts = reader.ReadBoolean();

            ActiveDirectory = reader.ReadBoolean();

            Accounting = reader.ReadBoolean();

            Impersonation = reader.ReadBoolean();

            Ressources = reader.ReadBoolean();

            SharePoint = reader.ReadBoolean();

            MaxSupportUser = reader.ReadInt32();

            MaxExterntActiveUser = reader.ReadInt32();

            MaxExterntInActiveUser = reader.ReadInt32();
        }

        /// <summary>
        /// Fixed layout: 8 bytes of date, 4 for ActivationBy, the length-prefixed description, 3×4
        /// bytes of limits, seven one-byte booleans and 3×4 more. An empty description therefore
        /// gives 8+4+1+12+7+12 = 44 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(ActivationDate.ToBinary());

            writer.Write(ActivationBy);

            // BinaryWriter.Write(string) rejects null, so null goes out as an empty string, and
            // that difference is lost on the way back.
            writer.Write(ActivationByDescription??string.Empty);

            writer.Write(MaxUsers);

            writer.Write(MaxWebUsers);

            writer.Write(MaxAdminUsers);

            // The seven switches are written one byte each in the same order Deserialize assigns
            // them; reordering only one side would swap feature values with no error.
            writer.Write(ProjectPlanning);

            writer.Write(TravelCosts);

            writer.Write(ActiveDirectory);

            writer.Write(Accounting);

            writer.Write(Impersonation);

            writer.Write(Ressources);

            writer.Write(SharePoint);

            writer.Write(MaxSupportUser);

            writer.Write(MaxExterntActiveUser);

            writer.Write(MaxExterntInActiveUser);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes PropertyChanged only when it has subscribers.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Sends an empty property name so listeners refresh all values at once.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent(string.Empty);
        }
        #endregion

    }

}
