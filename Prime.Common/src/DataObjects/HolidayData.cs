using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Prime.Common;
using System.IO;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	/// <summary>
	/// Holiday entry for one federal state on one date. BundeslandId and Datum together form its
	/// id, so two entries for the same state and date share one key.
	/// </summary>
	[Serializable]
	public class HolidayData : ICloneable, IEquatable<HolidayData>, IUpdatable<HolidayData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "Holiday";

		public PrimeSelectionType SelectionType
		{
			get
			{
				return PrimeSelectionType.Holiday;
			}
		}


		/// <summary>
		/// Always returns a new instance of this object.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			var result = new HolidayData();
			result.BundeslandId = BundeslandId;
			result.Datum = Datum;
			result.IsArbeitstag = IsArbeitstag;
			result.IsFeiertag = IsFeiertag;
			result.IsSamstag = IsSamstag;
			result.IsSonntag = IsSonntag;
			result.Name = Name;
			return result;
		}

		/// <summary>
		/// Tests two items for value-based equality.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool Equals(HolidayData other)
		{
			// If other is null just return.
			if (other == null)
				return false;

			if (BundeslandId != other.BundeslandId)
				return false;
			if (Datum != other.Datum)
				return false;
			if (IsArbeitstag != other.IsArbeitstag)
				return false;
			if (IsFeiertag != other.IsFeiertag)
				return false;
			if (IsSamstag != other.IsSamstag)
				return false;
			if (IsSonntag != other.IsSonntag)
				return false;
			// String comparison is ordinal and case-sensitive; two null names count as equal.
			if (Name != other.Name)
				return false;
			return true;
		}


		/// <summary>
		/// Copies the data from the other item to this item.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(HolidayData item)
		{
			BundeslandId = item.BundeslandId;
			Datum = item.Datum;
			IsArbeitstag = item.IsArbeitstag;
			IsFeiertag = item.IsFeiertag;
			IsSamstag = item.IsSamstag;
			IsSonntag = item.IsSonntag;
			Name = item.Name;
		}


		public virtual void Deserialize(BinaryReader reader)
		{
			BundeslandId = reader.ReadInt32();
			Datum = DateTime.FromBinary(reader.ReadInt64());
			// IsArbeitstag is an int, not a bool, so it takes 4 bytes here while each of the three
			// flags after it takes one byte; changing its type changes the layout for both sides.
			IsArbeitstag = reader.ReadInt32();
			IsFeiertag = reader.ReadBoolean();
			IsSamstag = reader.ReadBoolean();
			IsSonntag = reader.ReadBoolean();
			// Unlike the other records, Name is preceded by a presence flag, so a null name
			// survives the round trip as null and an empty name stays empty.
			if (reader.ReadBoolean())
			{
				// ReadString reads a length-prefixed string and does not return null, so the
				// fallback never applies.
				Name = reader.ReadString() ?? string.Empty;
			}
			else
			{
				Name = null;
			}
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(BundeslandId);
			writer.Write(Datum.ToBinary());
			writer.Write(IsArbeitstag);
			writer.Write(IsFeiertag);
			writer.Write(IsSamstag);
			writer.Write(IsSonntag);
			// The flag must be written before the string, because Deserialize reads the flag first
			// to decide whether a string follows.
			writer.Write(Name != null);
			if (Name != null)
			{
				writer.Write(Name ?? string.Empty);
			}
		}



		/// <summary>
		/// Implements the interface with the given constructor
		/// </summary>
		public HolidayData()
		{
		}

		/// <summary>
		/// Implements deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public HolidayData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// Implements the serialization method.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}



		public virtual string Key
		{
			get { return BaseKey + "_" + MyId; }
		}

		public virtual string Image
		{
			get { return "Holiday16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New", "NewHoliday");

			return result;
		}



		/// <summary>
		/// Returns an id for the current instance.
		/// </summary>
		public virtual object MyId
		{
			// Same composite form as other dated records: the date text follows the current
			// culture and includes the time of day.
			get { return BundeslandId.ToString() + ";" + Datum.ToString(); }
		}




		public int BundeslandId { get; set; }
		public DateTime Datum { get; set; }
		public int IsArbeitstag { get; set; }
		public bool IsFeiertag { get; set; }
		public bool IsSamstag { get; set; }
		public bool IsSonntag { get; set; }
		public string Name { get; set; }

		/// <summary>
		/// Raised with every property change as is required for WPF support.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		///  Raise the property changed event directly.
		/// </summary>
		/// <param name="propertyName"></param>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises the property change event for the given property.
		/// </summary>
		/// <param name="propertyName"></param>
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// Forces all properties to raise changed events, which in turn should raise raisePropertyChanged events in binding objects. That should update the relevant binding UI representations.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent(String.Empty);
		}
	}
}
