/*
 * Carries an employee id and a day as a flat record that can be cloned, compared field by field,
 * overwritten from another instance and round-tripped through a binary stream. Its identity joins
 * both fields, so one employee on one day maps to one Key. Setters raise no change events;
 * listeners hear only through RaiseChanges or RaisePropertyChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	[Serializable]
	public class UnfinishedBookingDaysData : ICloneable, IEquatable<UnfinishedBookingDaysData>, IUpdatable<UnfinishedBookingDaysData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "UnfinishedBookingDays";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.UnfinishedBookingDays; }
		}

		public virtual object MyId
		{
			// Day.ToString() follows the current culture, so the id text for the same record can
			// differ between cultures; employee 42 gives "42;" plus the formatted date and time.
			get { return EmployeeId.ToString() + ";" + Day.ToString(); }
		}

		public virtual string Key
		{
			get { return BaseKey + "_" + MyId?.ToString(); }
		}

		public virtual string Image
		{
			get { return BaseKey + "16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			var coll = new Dictionary<string, string>();

			coll.Add("New", "New" + BaseKey);

			return coll;
		}

		public int EmployeeId { get; set; }

		public DateTime Day { get; set; }

		public UnfinishedBookingDaysData()
		{
		}

		public UnfinishedBookingDaysData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone()
		{
			var copy = new UnfinishedBookingDaysData();
			copy.EmployeeId = EmployeeId;
			copy.Day = Day;
			return copy;
		}

		public virtual bool Equals(UnfinishedBookingDaysData other)
		{
			if (other == null)
				return false;
			if (EmployeeId != other.EmployeeId)
				return false;
			// DateTime inequality compares ticks only, so values that differ only in Kind still
			// count as equal.
			if (Day != other.Day)
				return false;
			return true;
		}

		public virtual void Update(UnfinishedBookingDaysData item)
		{
			EmployeeId = item.EmployeeId;
			Day = item.Day;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			// Reads the 12 bytes Serialize writes, in the same order: 4 for EmployeeId, then 8
			// from ToBinary, which restores Kind along with the ticks.
			EmployeeId = reader.ReadInt32();
			Day = DateTime.FromBinary(reader.ReadInt64());
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(EmployeeId);
			writer.Write(Day.ToBinary());
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
	}
}
