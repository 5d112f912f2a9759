/*
 * Holds one company division record, a Guid id, a name and a flag for use in resources, and moves
 * it between instances, a binary stream and a formatter. Clone, Equals and Update each cover all
 * three values, Id included, and Serialize and Deserialize share one field order. Setters raise no
 * PropertyChanged events, so callers announce changes through RaiseChanges or
 * RaisePropertyChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;
using System.ComponentModel;

namespace Prime.DataObjects
{
    [Serializable]
    public class CompanyDivisionData : ICloneable, IEquatable<CompanyDivisionData>, IUpdatable<CompanyDivisionData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "CompanyDivision";
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.CompanyDivision; }
        }
        public virtual object MyId
        {
            get { return Id; }
        }
        /// <summary>
        /// Yields the prefix plus the Guid's 36-character hyphenated text, 52 characters in all.
        /// </summary>
        public virtual string Key
        {
            get { return "CompanyDivision_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "CompanyDivision16"; }
        }
        /// <summary>
        /// A new dictionary is built on each call, so callers can change it freely.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> lCommands = new Dictionary<string, string>();
            lCommands.Add("New", "NewCompanyDivision");
            return lCommands;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public Boolean IsUsedInResources { get; set; }

        public CompanyDivisionData()
        {
        }
        /// <summary>
        /// Formatter constructor; it fills this instance through the same BinarySerializable helper
        /// that GetObjectData calls into.
        /// </summary>
        public CompanyDivisionData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        public virtual object Clone()
        {
            CompanyDivisionData result = new CompanyDivisionData();
            result.Id = Id;
            result.Name = Name;
            result.IsUsedInResources = IsUsedInResources;
            return result;
        }
        /// <summary>
        /// Compares Id, Name and the flag in turn; a null Name and an empty Name count as
        /// different.
        /// </summary>
        public virtual bool Equals(CompanyDivisionData other)
        {
            if (other == null) return false;
            if (Id != other.Id) return false;
            if (Name != other.Name) return false;
            if (IsUsedInResources != other.IsUsedInResources) return false;
            return true;
        }
        /// <summary>
        /// Copies all three values, Id included, from item, which must not be null, and raises no
        /// notification.
        /// </summary>
        public virtual void Update(CompanyDivisionData item)
        {
            Id = item.Id;
            Name = item.Name;
            IsUsedInResources = item.IsUsedInResources;
        }
        #region Serialization
        /// <summary>
        /// Reads in the order Serialize writes; a null Name was written as empty, so it returns as
        /// an empty string.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            Name = reader.ReadString();
            IsUsedInResources = reader.ReadBoolean();
        }

        /// <summary>
        /// An empty Name gives 18 bytes: 16 for the Guid, one zero length byte, one for the flag;
        /// "Sales" adds five bytes for 23.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(Name ?? string.Empty);
            writer.Write(IsUsedInResources);
        }

        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        /// <summary>
        /// NonSerialized on the backing delegate keeps subscribers out of formatter output.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty name signals that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
