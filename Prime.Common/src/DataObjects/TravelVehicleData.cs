/*
 * Holds one travel vehicle record with an int Id, a name, a per-distance amount, an optional
 * traveler amount and a default flag, and implements copying, comparison, in-place update and
 * binary persistence over those five properties in declaration order. Serialize and Deserialize
 * share a positional layout in which only TravelerAmount carries a presence flag; a null Name is
 * written as empty. The ISerializable path delegates to BinarySerializable, and property setters
 * raise no change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Common;
using System.Runtime.Serialization;
using System.IO;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	[Serializable]
	public class TravelVehicleData : ICloneable, IEquatable<TravelVehicleData>, IUpdatable<TravelVehicleData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
        public const string BaseKey = "TravelVehicle";

		/// <summary>
		/// Gets the type key reference
		/// </summary>
		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TravelVehicle; }
		}

		/// <summary>
		/// Gets the save mechanism unique identifier
		/// </summary>
		public virtual object MyId
		{
			// Boxes the int Id, so the value is never null and compares by value only through
			// Equals.
			get { return this.Id; }
		}


		/// <summary>
		/// Gets the item key unique identifier
		/// </summary>
		public virtual string Key
		{
			// Example: Id = 7 gives "TravelVehicle_7".
			get { return "TravelVehicle_" + MyId?.ToString(); }
		}


		/// <summary>
		/// Gets the image key to be used when searching for item related image icons
		/// </summary>
		public virtual string Image
		{
			get { return "TravelVehicle16"; }
		}

		/// <summary>
		/// Fetch basic and extra commands for the item
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			// A fresh single-entry dictionary on each call, so callers may change it without
			// affecting others.
			var list = new Dictionary<string, string>();
			list.Add("New", "NewTravelVehicle");
			return list;
		}

        public int Id { get; set; }
        public string Name { get; set; }
        public decimal DistanceAmount { get; set; }
        /// <summary>
        /// The only nullable property, and the only one written with a presence flag.
        /// </summary>
        public Nullable<decimal> TravelerAmount { get; set; }
        public bool IsDefault { get; set; }


        public TravelVehicleData()
        {
        }


        public TravelVehicleData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Value-type and immutable string properties make this copy independent of the source;
        /// event subscribers are not copied.
        /// </summary>
        public virtual object Clone()
        {
            var item = new TravelVehicleData();
            item.Id = this.Id;
            item.Name = this.Name;
            item.DistanceAmount = this.DistanceAmount;
            item.TravelerAmount = this.TravelerAmount;
            item.IsDefault = this.IsDefault;
            return item;
        }


        /// <summary>
        /// Comparison operation
        /// </summary>
        public virtual bool Equals(TravelVehicleData other)
        {
            // Returns false for null; after that, any differing property ends the comparison.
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
            if (this.DistanceAmount != other.DistanceAmount)
            {
                return false;
            }
            // Lifted equality: null matches only null, and otherwise the decimals are compared
            // without regard to scale.
            if (!(this.TravelerAmount==other.TravelerAmount))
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
        public virtual void Update(TravelVehicleData item)
        {
            // Overwrites every property, including Id, and raises no PropertyChanged; a null item
            // throws NullReferenceException.
            this.Id = item.Id;
            this.Name = item.Name;
            this.DistanceAmount = item.DistanceAmount;
            this.TravelerAmount = item.TravelerAmount;
            this.IsDefault = item.IsDefault;
        }

        
        /// <summary>
        /// Deserialization to read back a serialized set of data
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            // Order and widths must match Serialize: a 4-byte int, a length-prefixed string, a
            // 16-byte decimal, a flag with an optional decimal, then one bool byte.
            this.Id = reader.ReadInt32();
            // Serialize writes a null Name as empty, so a null Name comes back as an empty string
            // after a round trip.
            this.Name = reader.ReadString() ?? String.Empty;
            this.DistanceAmount = reader.ReadDecimal();
            // True means a decimal follows; false means nothing follows and TravelerAmount becomes
            // null.
            if (reader.ReadBoolean())
            {
                this.TravelerAmount = reader.ReadDecimal();
            }
            else
            {
                this.TravelerAmount = (Nullable<decimal>)null;
            }

            this.IsDefault = reader.ReadBoolean();
        }

        /// <summary>
        /// Serialize content to a stream
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.Id);
            // Write(string) throws on null, so an empty string is written in its place.
            writer.Write(this.Name ?? String.Empty);
            writer.Write(this.DistanceAmount);
            // Example: TravelerAmount = 0.30m writes true and then 16 decimal bytes, while null
            // writes only a false byte.
            writer.Write(TravelerAmount.HasValue);
            if (TravelerAmount.HasValue) {
            	writer.Write(TravelerAmount.GetValueOrDefault());
            }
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
            // Copying the delegate first means a handler removed on another thread cannot cause a
            // null invocation.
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
            // The empty name tells listeners that all properties may have changed.
            RaisePropertyChangedEvent("");
        }

        #endregion

    }
}
