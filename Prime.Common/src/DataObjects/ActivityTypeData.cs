/*
 * Holds one activity type record (identity, order, name, code, price and cost, plus two optional
 * external ids) and lets it be copied, compared, refreshed in place and sent as a compact binary
 * record. UI-facing members such as Text, ItemActive, Key, Image and GetCommands are thin views
 * over the stored properties. Serialize and Deserialize define one wire layout and must change
 * together. Clone, Equals and Update each walk the same ten stored properties, so a new property
 * has to be added to all five methods.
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
    public class ActivityTypeData : IPrimeData, ICloneable, IEquatable<ActivityTypeData>, IUpdatable<ActivityTypeData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "ActivityType";



        /// <summary>
        /// Alias for OrderNr; reading or writing either name reaches the same stored value.
        /// </summary>
        public int OrderNumber
        {
            get { return OrderNr; }
            set { OrderNr = value; }
        }
        public string Text { get { return Name; } }

        public bool ItemActive { get { return Active; } }

        /// <summary>
        /// Activity types are shown whatever the settings, parent state or active flag; none of the
        /// arguments is read.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            return true;
        }

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ActivityType; }

        }

        public virtual object MyId
        {
            get { return Guid; }

        }

        public virtual string Key
        {
            // Joins the type prefix, which matches BaseKey, to the Guid in its default hyphenated
            // text form, so two records with the same Guid share a Key.
            get { return "ActivityType" + "_" + this.MyId; }

        }

        public virtual string Image { get { return "ActivityType16"; } }
        /// <summary>
        /// Builds a fresh dictionary on each call, mapping the command slot New to the
        /// NewActivityType command name.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewActivityType");
            return commands;
        }

        public Guid Guid { get; set; }

        public int Id { get; set; }

        public bool Active { get; set; }

        public int OrderNr { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public decimal Price { get; set; }

        public decimal Cost { get; set; }

        public int? RedMineId { get; set; }

        public string BlueAntId { get; set; }



        public ActivityTypeData()
        {
        }

        /// <summary>
        /// Runtime serialization constructor; it hands the SerializationInfo to the shared
        /// BinarySerializable helper and pairs with GetObjectData below.
        /// </summary>
        public ActivityTypeData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies every stored property into a new instance. All of them are value types or
        /// immutable strings, so the copy shares nothing mutable, and it starts with no
        /// PropertyChanged subscribers.
        /// </summary>
        public virtual object Clone()
		{
            var myclone = new ActivityTypeData();
			myclone.Guid = this.Guid;
			myclone.Id = this.Id;
			myclone.Active = this.Active;
			myclone.OrderNr = this.OrderNr;
			myclone.Name = this.Name;
			myclone.Code = this.Code;
			myclone.Price = this.Price;
			myclone.Cost = this.Cost;
			myclone.RedMineId = this.RedMineId;
			myclone.BlueAntId = this.BlueAntId;
			return myclone;
		}


		/// <summary>
		/// Compares field by field. Strings compare by content, and the nullable RedMineId matches
		/// when both values are null or both hold the same number.
		/// </summary>
		public virtual bool Equals(ActivityTypeData other)
		{
			if (other == null)
				return false;
			if (this.Guid != other.Guid)
				return false;
			if (this.Id != other.Id)
				return false;
			if (this.Active != other.Active)
				return false;
			if (this.OrderNr != other.OrderNr)
				return false;
			if (this.Name != other.Name)
				return false;
			if (this.Code != other.Code)
				return false;
			if (this.Price != other.Price)
				return false;
			if (this.Cost != other.Cost)
				return false;
			if (this.RedMineId != other.RedMineId)
				return false;
			if (this.BlueAntId != other.BlueAntId)
				return false;
			return true;
		}


		/// <summary>
		/// Overwrites all ten properties, including Guid, from item without raising
		/// PropertyChanged; item must not be null.
		/// </summary>
		public virtual void Update(ActivityTypeData item)
		{
			this.Guid = item.Guid;
			this.Id = item.Id;
			this.Active = item.Active;
			this.OrderNr = item.OrderNr;
			this.Name = item.Name;
			this.Code = item.Code;
			this.Price = item.Price;
			this.Cost = item.Cost;
			this.RedMineId = item.RedMineId;
			this.BlueAntId = item.BlueAntId;
		}


		/// <summary>
		/// Reads the fields in exactly the order Serialize writes them; reordering either side
		/// corrupts every field after the change.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.Guid = new Guid(reader.ReadBytes(16));
			this.Id = reader.ReadInt32();
			this.Active = reader.ReadBoolean();
			this.OrderNr = reader.ReadInt32();
			// A null Name or Code is written as an empty string, so after a round trip they come
			// back empty, never null.
			this.Name = reader.ReadString() ?? string.Empty;
			this.Code = reader.ReadString() ?? string.Empty;
			this.Price = reader.ReadDecimal();
			this.Cost = reader.ReadDecimal();
			// Each nullable field is preceded by a presence flag, and its value follows only when
			// the flag is true.
			var redMineId = reader.ReadBoolean();
			this.RedMineId = redMineId ? (int?)reader.ReadInt32() : null;
			var blueAntId = reader.ReadBoolean();
			this.BlueAntId = blueAntId ? reader.ReadString() : null;
		}


		public virtual void Serialize(BinaryWriter writer)
		{
			// Layout: 16-byte Guid, Id, Active, OrderNr, Name, Code, 16-byte Price and Cost, then
			// flag-prefixed RedMineId and BlueAntId. For example, RedMineId null and BlueAntId set
			// writes false, then true followed by the string.
			writer.Write(this.Guid.ToByteArray());
			writer.Write(this.Id);
			writer.Write(this.Active);
			writer.Write(this.OrderNr);
			writer.Write(this.Name ?? string.Empty);
			writer.Write(this.Code ?? string.Empty);
			writer.Write(this.Price);
			writer.Write(this.Cost);
			writer.Write(this.RedMineId != null);
			if (this.RedMineId != null)
			{
				writer.Write(this.RedMineId.GetValueOrDefault());
			}
			writer.Write(this.BlueAntId != null);
			if (this.BlueAntId != null)
			{
				writer.Write(this.BlueAntId ?? string.Empty);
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
		/// An empty property name tells INotifyPropertyChanged listeners that all properties may
		/// have changed.
		/// </summary>
		public void RaiseChanges()
		{
			this.RaisePropertyChangedEvent("");
		}


		#endregion
	}
}
