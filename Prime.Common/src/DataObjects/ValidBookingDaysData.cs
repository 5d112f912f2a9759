/*
 * Pairs an EmployeeId with a Day in a record that supports cloning, field-wise comparison,
 * in-place update from another instance and binary serialization. Key and MyId combine both
 * fields, so one employee and one day share a key. Changing a property fires nothing by itself;
 * RaiseChanges or RaisePropertyChangedEvent must be called to notify bound listeners.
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
	public class ValidBookingDaysData : ICloneable, IEquatable<ValidBookingDaysData>, IUpdatable<ValidBookingDaysData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "ValidBookingDays";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.ValidBookingDays; }
		}

		public virtual object MyId
		{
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

		/// <summary>
		/// Returns a new dictionary on each call with a single entry, "New" mapped to
		/// "NewValidBookingDays".
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var coll = new Dictionary<string, string>();

			coll.Add("New", "New" + BaseKey);

			return coll;
		}

		public int EmployeeId { get; set; }

		public DateTime Day { get; set; }

		public ValidBookingDaysData()
		{
		}

		public ValidBookingDaysData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone()
		{
			var copy = new ValidBookingDaysData();
			copy.EmployeeId = EmployeeId;
			copy.Day = Day;
			return copy;
		}

		public virtual bool Equals(ValidBookingDaysData other)
		{
			if (other == null)
				return false;
			if (EmployeeId != other.EmployeeId)
				return false;
			if (Day != other.Day)
				return false;
			return true;
		}

		/// <summary>
		/// Copies both fields from item; a null item throws NullReferenceException on the first
		/// read.
		/// </summary>
		public virtual void Update(ValidBookingDaysData item)
		{
			EmployeeId = item.EmployeeId;
			Day = item.Day;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			EmployeeId = reader.ReadInt32();
			Day = DateTime.FromBinary(reader.ReadInt64());
		}

		/// <summary>
		/// Writes 12 bytes: the 4-byte EmployeeId, then Day.ToBinary() as 8 bytes so that ticks and
		/// Kind both survive; Deserialize reads them back in this order.
		/// </summary>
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

		/// <summary>
		/// An empty property name tells INotifyPropertyChanged listeners that every property may
		/// have changed.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
	}
}
