using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Common;
using System.Runtime.Serialization;
using System.IO;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	/// <summary>
	/// A destination country with its lodging rate in SleepingCosts. Serialize and Deserialize
	/// share one fixed field order with no presence flags.
	/// </summary>
	[Serializable]
	public class TravelCountryData : ICloneable, IEquatable<TravelCountryData>, IUpdatable<TravelCountryData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
        public const string BaseKey = "TravelCountry";

		/// <summary>
		/// Gets the type key reference
		/// </summary>
		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TravelCountry; }
		}

		/// <summary>
		/// Gets the save mechanism unique identifier
		/// </summary>
		public virtual object MyId
		{
			get { return this.Id; }
		}


		/// <summary>
		/// Gets the item key unique identifier
		/// </summary>
		public virtual string Key
		{
			// Id is an int, so an Id of 42 gives "TravelCountry_42".
			get { return "TravelCountry_" + MyId?.ToString(); }
		}


		/// <summary>
		/// Gets the image key to be used when searching for item related image icons
		/// </summary>
		public virtual string Image
		{
			get { return "TravelCountry16"; }
		}

		/// <summary>
		/// Fetch basic and extra commands for the item
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var list = new Dictionary<string, string>();
			list.Add("New", "NewTravelCountry");
			return list;
		}

        public int Id { get; set; }
        public string Name { get; set; }
        public decimal SleepingCosts { get; set; }
        public bool IsDefault { get; set; }


        public TravelCountryData()
        {
        }


        public TravelCountryData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            var item = new TravelCountryData();
            item.Id = this.Id;
            item.Name = this.Name;
            item.SleepingCosts = this.SleepingCosts;
            item.IsDefault = this.IsDefault;
            return item;
        }


        /// <summary>
        /// Comparison operation
        /// </summary>
        public virtual bool Equals(TravelCountryData other)
        {
            // All four fields are compared, IsDefault included. Names compare ordinally, and
            // decimals compare by value, so 80m equals 80.00m.
            if (other == null)
            {
                return false;
            }
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.Name != other.Name)
            {
                return false;
            }
            if (this.SleepingCosts != other.SleepingCosts)
            {
                return false;
            }
            if (this.IsDefault != other.IsDefault)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Update contents with the given object properties
        /// </summary>
        public virtual void Update(TravelCountryData item)
        {
            // Copies Id as well, and item must not be null. No change notification is raised.
            this.Id = item.Id;
            this.Name = item.Name;
            this.SleepingCosts = item.SleepingCosts;
            this.IsDefault = item.IsDefault;
        }

        
        /// <summary>
        /// Deserialization to read back a serialized set of data
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            this.Id = reader.ReadInt32();
            // Name has no presence flag, so a null Name is written as empty and reads back as an
            // empty string.
            this.Name = reader.ReadString() ?? String.Empty;
            this.SleepingCosts = reader.ReadDecimal();
            this.IsDefault = reader.ReadBoolean();
        }

        /// <summary>
        /// Serialize content to a stream
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // The layout is a 4-byte Id, a length-prefixed UTF-8 Name, a 16-byte decimal and a
            // 1-byte bool. A 5-character ASCII name gives 4 + 6 + 16 + 1 = 27 bytes.
            writer.Write(this.Id);
            writer.Write(this.Name ?? String.Empty);
            writer.Write(this.SleepingCosts);
            writer.Write(this.IsDefault);
		}

		/// <summary>
		/// Serialize content into the serialization info
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context )
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

        #region Notifications

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }

        #endregion

    }
}
