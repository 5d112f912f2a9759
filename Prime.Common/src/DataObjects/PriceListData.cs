/*
 * Holds a price list record (Guid, name, active flag, Id, creation date and optional customer id).
 * It offers the same copy, compare, in-place update and binary round-trip operations as the other
 * data objects. Visibility depends on the customer link and on a per-customer user setting for
 * inactive lists. Serialize and Deserialize share one field order and must change together, while
 * Clone, Equals and Update each cover the same six stored properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{

    [Serializable]
    public class PriceListData : IPrimeData, ICloneable, IEquatable<PriceListData>, IUpdatable<PriceListData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        public const string BaseKey = "PriceList";

        public virtual string Text
        {
            get { return Name; }
        }

        /// <summary>
        /// Writable alias for Active; setting it changes the stored flag and raises no event.
        /// </summary>
        public bool ItemActive
        {
            get { return Active; }
            set { Active = value; }
        }

        /// <summary>
        /// Lists without a CustomerId are always hidden. For a customer list, the settings are
        /// consulted only when active checks apply, the parent is active and the list is inactive.
        /// For example, CustomerId 5, ignoreActive false, parentActive true and Active false
        /// returns CheckActivation("ShowInActivePriceList", "5"). Any other combination with a
        /// customer returns true.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            if (this.CustomerId.HasValue)
            {
                // userSettings is dereferenced only on this path, so calls that never reach it do
                // not touch the argument.
                if (!ignoreActive)
                {
                    if (parentActive && !this.ItemActive)
                        return userSettings.CheckActivation("ShowInActivePriceList", CustomerId.ToString());
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The ShowInActive entry carries the same setting name that IsVisible checks.
        /// </summary>
        public Dictionary<string, string> GetCommands()
        {
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewPriceList");
            commands.Add("ShowInActive", "ShowInActivePriceList");
            return commands;
        }

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PriceList; }

        }

        public virtual object MyId
        {
            get { return Guid; }

        }

        public virtual string Key
        {
            // The prefix matches BaseKey and the rest is the Guid text, so the Key is unique
            // exactly when the Guid is.
            get { return "PriceList" + "_" + this.MyId; }

        }

        public virtual string Image { get { return "PriceList16"; } }

        public static Guid NullPriceListGuid = new Guid("00000000-0000-0000-0000-000000000000");
        public static Guid DefaultPriceListGuid = new Guid("00000000-0000-0000-0000-000000000001");

        public Guid Guid { get; set; }

        public String Name { get; set; }

        public bool Active { get; set; }

        public int Id { get; set; }

        public DateTime CreateDate { get; set; }

        public int? CustomerId { get; set; }

        public PriceListData()
        {
        }

        public PriceListData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies all six stored properties into a fresh instance; the copy has no PropertyChanged
        /// subscribers.
        /// </summary>
        public virtual object Clone()
        {
            var myclone = new PriceListData();
            myclone.Guid = this.Guid;
            myclone.Name = this.Name;
            myclone.Active = this.Active;
            myclone.Id = this.Id;
            myclone.CreateDate = this.CreateDate;
            myclone.CustomerId = this.CustomerId;
            return myclone;
        }


        /// <summary>
        /// DateTime equality compares ticks only, so two CreateDate values with equal ticks but
        /// different Kind count as equal.
        /// </summary>
        public virtual bool Equals(PriceListData other)
        {
            if (other == null)
                return false;
            if (this.Guid != other.Guid)
                return false;
            if (this.Name != other.Name)
                return false;
            if (this.Active != other.Active)
                return false;
            if (this.Id != other.Id)
                return false;
            if (this.CreateDate != other.CreateDate)
                return false;
            if (this.CustomerId != other.CustomerId)
                return false;
            return true;
        }


        /// <summary>
        /// Replaces every stored property, including Guid, without raising PropertyChanged; item
        /// must not be null.
        /// </summary>
        public virtual void Update(PriceListData item)
        {
            this.Guid = item.Guid;
            this.Name = item.Name;
            this.Active = item.Active;
            this.Id = item.Id;
            this.CreateDate = item.CreateDate;
            this.CustomerId = item.CustomerId;
        }


        /// <summary>
        /// Must mirror the order in Serialize; Name comes back as an empty string rather than null.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Guid = new Guid(reader.ReadBytes(16));
            this.Name = reader.ReadString() ?? string.Empty;
            this.Active = reader.ReadBoolean();
            this.Id = reader.ReadInt32();
            // FromBinary restores ticks and Kind from the 64-bit value written by ToBinary, and a
            // Local date is adjusted to the reading machine's time zone.
            this.CreateDate = DateTime.FromBinary(reader.ReadInt64());
            var customerId = reader.ReadBoolean();
            this.CustomerId = customerId ? (int?)reader.ReadInt32() : null;
        }


        public virtual void Serialize(BinaryWriter writer)
        {
            // Layout: 16-byte Guid, Name, Active, Id, 8-byte CreateDate, then a presence flag,
            // with CustomerId written only when it has a value.
            writer.Write(this.Guid.ToByteArray());
            writer.Write(this.Name ?? string.Empty);
            writer.Write(this.Active);
            writer.Write(this.Id);
            writer.Write(this.CreateDate.ToBinary());
            writer.Write(this.CustomerId != null);
            if (this.CustomerId != null)
            {
                writer.Write(this.CustomerId.GetValueOrDefault());
            }
        }


        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }


        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

        }


        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }


        /// <summary>
        /// An empty property name signals that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }


        #endregion
    }
}
