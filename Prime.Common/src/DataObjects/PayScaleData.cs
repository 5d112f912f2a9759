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
    /// Data object: PayScale
    /// </summary>
    [Serializable()]
	public class PayScaleData : IPrimeData, ICloneable, IEquatable<PayScaleData>, IUpdatable<PayScaleData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		#region IPrimeData Member

		/// <summary>
		/// The base key of the object.
		/// </summary>
		public const string BaseKey = "PayScale";

		/// <summary>
		/// Returns the actual Text of the object to be displayed in the user interface, is overwriten from IPrimeData.
		/// </summary>
		public string Text
		{
			// Display text is Bezeichnung as stored, with no fallback when it is null.
			get { return Bezeichnung; }
		}

		/// <summary>
		/// Returns if the Display of the PayScale in the OrderView is enabled, is overwriten from IPrimeData.
		/// </summary>
		public bool ItemActive
		{
			// Pay scales are always active because no field can switch one off.
			get { return true; }
		}

		/// <summary>
		/// Determines if the this data object is visible ignoring the item active state
		/// </summary>
		public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			// Every argument is ignored, so a pay scale is always visible.
			return true;
		}

		/// <summary>
		/// Returns the SelctionType of the PrimeObject, the value is initialized from the BaseConfiguration
		/// </summary>
		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PayScale; }
		}

		/// <summary>
		/// Returns the Id of the object, the return type my differ in derived classes, is overwriten from IPrimeData.
		/// </summary>
		public virtual object MyId { get { return Id; } }

		/// <summary>
		/// Returns the unique key of the object, is set with the BaseKey, is overwriten from IPrimeData.
		/// </summary>
		public virtual string Key { get { return String.Concat("PayScale_", MyId); } }

		/// <summary>
		/// Returns the Key of the object to lookup the correct icon, the value is initialized from the BaseConfiguration, is overwriten from IPrimeData.
		/// </summary>
		public virtual string Image { get { return "PayScale16"; } }

		/// <summary>
		/// Returns the valid commands of the object.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			// A fresh dictionary is built on each call, so callers may change it freely.
			var lookup = new Dictionary<string, string>();
            lookup.Add("New", "NewPayScale");
			return lookup;
		}

		#endregion

        /// <summary>
        /// Property "Id"
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property "Bezeichnung"
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Property "Aufpreis"
        /// </summary>
        public decimal? Aufpreis { get; set; }

        /// <summary>
        /// Property "Notiz"
        /// </summary>
        public string Notiz { get; set; }

        /// <summary>
        /// Property "Position"
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Property "IsDefault"
        /// </summary>
        public bool IsDefault { get; set; }
        

        /// <summary>
        /// Creates a new data object "PayScale"
        /// </summary>
        public PayScaleData()
        {
        }

		public PayScaleData( SerializationInfo info, StreamingContext context )
		{
			BinarySerializable.CreateObject( this, info, context );
		}

		/// <summary>
		/// Creates a copy of the current object.
		/// </summary>
		/// <returns>A new object with the same values as the current object.</returns>
		public virtual object Clone()
		{
			// All properties are value types, nullable value types or strings, so the copy shares
			// nothing mutable. PropertyChanged handlers are not carried over.
			PayScaleData item = new PayScaleData();

			item.Id = Id;
			item.Bezeichnung = Bezeichnung;
			item.Aufpreis = Aufpreis;
			item.Notiz = Notiz;
			item.Position = Position;
			item.IsDefault = IsDefault;

			return item;
		}

		/// <summary>
		/// Checks if the two objects have the same values.
		/// </summary>
		/// <param name="other">The other object.</param>
		/// <returns>Returns <c>true</c> if the two objects have the same values, otherwise returns <c>false</c>.</returns>
		public virtual bool Equals(PayScaleData other)
		{
			if (other == null)
			{
				return false;
			}

			// Id is compared too, so equal content under different Ids is not equal.
			if (Id != other.Id)
			{
				return false;
			}
			if (Bezeichnung != other.Bezeichnung)
			{
				return false;
			}
			// Decimal equality compares numeric value, so 1.5 and 1.50 are equal even though their
			// scale differs. Null equals only null.
			if (Aufpreis != other.Aufpreis)
			{
				return false;
			}
			// Ordinal string comparison, where null and "" differ.
			if (Notiz != other.Notiz)
			{
				return false;
			}
			if (Position != other.Position)
			{
				return false;
			}
			if (IsDefault != other.IsDefault)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Updates the data object with the values of the other object.
		/// </summary>
		public virtual void Update(PayScaleData item)
		{
			// item must not be null. Id is copied as well, and no change event is raised.
			Id = item.Id;
			Bezeichnung = item.Bezeichnung;
			Aufpreis = item.Aufpreis;
			Notiz = item.Notiz;
			Position = item.Position;
			IsDefault = item.IsDefault;
		}

		/// <summary>
		/// Deserializes the data object, is required for BinarySerializable / SerializableDuplexConnection usage.
		/// </summary>
		public virtual void Deserialize( BinaryReader reader )
		{
			// Reads must follow the order and types of Serialize exactly, or every later field is
			// misread.
			Id = reader.ReadInt32();
			// Serialize writes a null Bezeichnung as empty, so it comes back as "".
			Bezeichnung = reader.ReadString() ?? string.Empty;
			// A presence flag comes before the decimal, which is read only when the flag is true.
			Aufpreis = reader.ReadBoolean() ? (decimal?)reader.ReadDecimal() : null;
			// Unlike Bezeichnung, Notiz carries a presence flag, so null and "" stay distinct
			// through a round trip.
			Notiz = reader.ReadBoolean() ? reader.ReadString() : null;
			Position = reader.ReadInt32();
			IsDefault = reader.ReadBoolean();
		}

		/// <summary>
		/// Serializes the data object, is required for BinarySerializable / SerializableDuplexConnection usage.
		/// </summary>
		public virtual void Serialize( BinaryWriter writer )
		{
			// Layout is shared with Deserialize. A null Aufpreis takes one byte, and a set one
			// takes one byte plus sixteen for the decimal.
			writer.Write(Id);
			writer.Write(Bezeichnung ?? string.Empty);
			writer.Write(Aufpreis.HasValue);
			if (Aufpreis.HasValue) { writer.Write((decimal)Aufpreis); }
			// This flag is what lets Deserialize restore null rather than an empty string.
			writer.Write(Notiz != null);
			if (Notiz != null) { writer.Write(Notiz ?? string.Empty); }
			writer.Write(Position);
			writer.Write(IsDefault);
		}

		/// <summary>
		/// The runtime serializer calls this for ISerializable. It is paired with the serialization
		/// constructor above.
		/// </summary>
		public virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			BinarySerializable.GetObjectData( this, info, context );
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The PropertyName</param>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			// With no subscribers the event is null, and invoking it would throw.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The PropertyName</param>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

		/// <summary>
		/// Raises the PropertyChanged event for all Properties of the object.
		/// </summary>
		public void RaiseChanges()
		{
			// An empty property name signals to listeners that every property changed.
			RaisePropertyChangedEvent("");
		}

		#region INotifyPropertyChanged Member

		/// <summary>
		/// This event indicates the change of a property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion		
	}
}
