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
    /// Data object: TimeRoundingRule
    /// </summary>
    [Serializable()]
	public class TimeRoundingRuleData : IPrimeData, ICloneable, IEquatable<TimeRoundingRuleData>, IUpdatable<TimeRoundingRuleData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		#region IPrimeData Member

		/// <summary>
		/// The base key of the object.
		/// </summary>
		public const string BaseKey = "TimeRoundingRule";

		/// <summary>
		/// Returns the actual Text of the object to be displayed in the user interface, is overwriten from IPrimeData.
		/// </summary>
		public string Text
		{
			// Display text is the bare interval number with no unit, e.g. Interval 15 shows as
			// "15".
			get { return Interval.ToString(); }
		}

		/// <summary>
		/// Returns if the Display of the TimeRoundingRule in the OrderView is enabled, is overwriten from IPrimeData.
		/// </summary>
		public bool ItemActive
		{
			// Active state follows Enabled, so a disabled rule reports itself inactive.
			get { return Enabled; }
		}

		/// <summary>
		/// Determines if the this data object is visible ignoring the item active state
		/// </summary>
		public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			// True is returned whatever the arguments, including ignoreActive, so a disabled rule
			// stays visible.
			return true;
		}

		/// <summary>
		/// Returns the SelctionType of the PrimeObject, the value is initialized from the BaseConfiguration
		/// </summary>
		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TimeRoundingRule; }
		}

		/// <summary>
		/// Returns the Id of the object, the return type my differ in derived classes, is overwriten from IPrimeData.
		/// </summary>
		public virtual object MyId { get { return Id; } }

		/// <summary>
		/// Returns the unique key of the object, is set with the BaseKey, is overwriten from IPrimeData.
		/// </summary>
		public virtual string Key { get { return String.Concat("TimeRoundingRule_", MyId); } }

		/// <summary>
		/// Returns the Key of the object to lookup the correct icon, the value is initialized from the BaseConfiguration, is overwriten from IPrimeData.
		/// </summary>
		public virtual string Image { get { return "TimeRoundingRule16"; } }

		/// <summary>
		/// Returns the valid commands of the object.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			// A new dictionary is built on each call, and "New" mapping to "NewTimeRoundingRule"
			// is the only entry.
			var lookup = new Dictionary<string, string>();
            lookup.Add("New", "NewTimeRoundingRule");
			return lookup;
		}

		#endregion

        /// <summary>
        /// Property "Id"
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property "Enabled"
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Property "Interval"
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// Property "Midpoint"
        /// </summary>
        public int Midpoint { get; set; }

        /// <summary>
        /// Property "RoundDown"
        /// </summary>
        public bool RoundDown { get; set; }
        

        /// <summary>
        /// Creates a new data object "TimeRoundingRule"
        /// </summary>
        public TimeRoundingRuleData()
        {
        }

		public TimeRoundingRuleData( SerializationInfo info, StreamingContext context )
		{
			BinarySerializable.CreateObject( this, info, context );
		}

		/// <summary>
		/// Creates a copy of the current object.
		/// </summary>
		/// <returns>A new object with the same values as the current object.</returns>
		public virtual object Clone()
		{
			// Every property is a value type, so this field-by-field copy is complete.
			// PropertyChanged handlers are not copied.
			TimeRoundingRuleData item = new TimeRoundingRuleData();

			item.Id = Id;
			item.Enabled = Enabled;
			item.Interval = Interval;
			item.Midpoint = Midpoint;
			item.RoundDown = RoundDown;

			return item;
		}

		/// <summary>
		/// Checks if the two objects have the same values.
		/// </summary>
		/// <param name="other">The other object.</param>
		/// <returns>Returns <c>true</c> if the two objects have the same values, otherwise returns <c>false</c>.</returns>
		public virtual bool Equals(TimeRoundingRuleData other)
		{
			if (other == null)
			{
				return false;
			}

			// Id is part of the comparison, so equal settings under different Ids are not equal.
			if (Id != other.Id)
			{
				return false;
			}
			if (Enabled != other.Enabled)
			{
				return false;
			}
			if (Interval != other.Interval)
			{
				return false;
			}
			if (Midpoint != other.Midpoint)
			{
				return false;
			}
			if (RoundDown != other.RoundDown)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Updates the data object with the values of the other object.
		/// </summary>
		public virtual void Update(TimeRoundingRuleData item)
		{
			// item must not be null. Id is copied too, and no change event is raised.
			Id = item.Id;
			Enabled = item.Enabled;
			Interval = item.Interval;
			Midpoint = item.Midpoint;
			RoundDown = item.RoundDown;
		}

		/// <summary>
		/// Deserializes the data object, is required for BinarySerializable / SerializableDuplexConnection usage.
		/// </summary>
		public virtual void Deserialize( BinaryReader reader )
		{
			// Reads mirror Serialize as int, bool, int, int, bool. Any reordering misreads every
			// later field.
			Id = reader.ReadInt32();
			Enabled = reader.ReadBoolean();
			Interval = reader.ReadInt32();
			Midpoint = reader.ReadInt32();
			RoundDown = reader.ReadBoolean();
		}

		/// <summary>
		/// Serializes the data object, is required for BinarySerializable / SerializableDuplexConnection usage.
		/// </summary>
		public virtual void Serialize( BinaryWriter writer )
		{
			// The layout is a fixed 14 bytes, 4+1+4+4+1, with no nullable or string fields.
			// Changing the order or a type makes stored data unreadable.
			writer.Write(Id);
			writer.Write(Enabled);
			writer.Write(Interval);
			writer.Write(Midpoint);
			writer.Write(RoundDown);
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
