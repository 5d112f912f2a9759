/*
 * Holds one entry of a price list (its own Guid, the owning list's Guid, name, price, active flag
 * and position). It supports copy, compare, in-place update and binary round trips. Whether an
 * inactive entry shows under an active parent is decided by a per-price-list user setting keyed by
 * PriceListGuid. Serialize and Deserialize share one fixed field order, and Clone, Equals and
 * Update each cover the same six stored properties.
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
    public class PriceListItemData : IPrimeData, ICloneable, IEquatable<PriceListItemData>, IUpdatable<PriceListItemData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "PriceListItem";


        /// <summary>
        /// Only an inactive item under an active parent, with active checks not ignored, consults
        /// the settings, keyed by the owning list's Guid text. For example, parentActive true,
        /// Active false and ignoreActive false returns CheckActivation("ShowInActivePriceListItem",
        /// PriceListGuid text). Every other combination returns true without touching userSettings.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            if (!ignoreActive)
            {
                if (parentActive && !this.ItemActive)
                    return userSettings.CheckActivation("ShowInActivePriceListItem", PriceListGuid.ToString());
            }
            return true;
        }

        public virtual string Text
        {
            get { return Name; }
        }

        public bool ItemActive
        {
            get { return Active; }

        }

        /// <summary>
        /// The ShowInActive entry maps to the same setting name that IsVisible checks.
        /// </summary>
        public Dictionary<string, string> GetCommands()
        {
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewPriceList");
            commands.Add("ShowInActive", "ShowInActivePriceListItem");
            return commands;
        }

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PriceListItem; }

        }

        public virtual object MyId
        {
            get { return Guid; }

        }

        public virtual string Key
        {
            // The prefix matches BaseKey, and the item's own Guid, not PriceListGuid, supplies the
            // rest.
            get { return "PriceListItem" + "_" + this.MyId; }

        }

        public virtual string Image { get { return "PriceListItem16"; } }




        public Guid Guid { get; set; }

        /// <summary>
        /// Guid of the owning price list; IsVisible uses its text as the settings key.
        /// </summary>
        public Guid PriceListGuid { get; set; }

        public string Name { get; set; }

        public decimal Price { get; set; }

        public bool Active { get; set; }

        public int Position { get; set; }

		public PriceListItemData()
		{
        }

		public PriceListItemData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// Copies all six stored properties into a fresh instance that has no subscribers.
		/// </summary>
		public virtual object Clone()
		{
			var myclone = new PriceListItemData();
			myclone.Guid = this.Guid;
			myclone.PriceListGuid = this.PriceListGuid;
			myclone.Name = this.Name;
			myclone.Price = this.Price;
			myclone.Active = this.Active;
			myclone.Position = this.Position;
			return myclone;
		}


		public virtual bool Equals(PriceListItemData other)
		{
			if (other == null)
				return false;
			if (this.Guid != other.Guid)
				return false;
			if (this.PriceListGuid != other.PriceListGuid)
				return false;
			if (this.Name != other.Name)
				return false;
			if (this.Price != other.Price)
				return false;
			if (this.Active != other.Active)
				return false;
			if (this.Position != other.Position)
				return false;
			return true;
		}


		/// <summary>
		/// Copies everything from item, including both Guids, so both the Key and the owning list
		/// can change; no event is raised.
		/// </summary>
		public virtual void Update(PriceListItemData item)
		{
			this.Guid = item.Guid;
			this.PriceListGuid = item.PriceListGuid;
			this.Name = item.Name;
			this.Price = item.Price;
			this.Active = item.Active;
			this.Position = item.Position;
		}


		/// <summary>
		/// The order must match Serialize exactly; Name returns as an empty string, never null.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.Guid = new Guid(reader.ReadBytes(16));
			this.PriceListGuid = new Guid(reader.ReadBytes(16));
			this.Name = reader.ReadString() ?? string.Empty;
			this.Price = reader.ReadDecimal();
			this.Active = reader.ReadBoolean();
			this.Position = reader.ReadInt32();
		}


		public virtual void Serialize(BinaryWriter writer)
		{
			// Layout: two 16-byte Guids, Name, 16-byte Price, 1-byte Active, 4-byte Position.
			// There are no optional fields, so no presence flags are written.
			writer.Write(this.Guid.ToByteArray());
			writer.Write(this.PriceListGuid.ToByteArray());
			writer.Write(this.Name ?? string.Empty);
			writer.Write(this.Price);
			writer.Write(this.Active);
			writer.Write(this.Position);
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


		public void RaiseChanges()
		{
			this.RaisePropertyChangedEvent("");
		}


		#endregion
	}
}
