/*
 * Records a day that is finished for an employee, identified by the employee id and the day. The
 * record can be cloned, compared, updated in place and written as 12 bytes. Serialize writes the
 * Int32 id (4 bytes) and then Day.ToBinary (8 bytes). Deserialize consumes the same 12 bytes in
 * the same order.
 */
namespace Prime.DataObjects
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Prime.Common;
	using Prime.Messaging.Binary;

	[Serializable()]
	public class FinishedBookingDaysData : ICloneable, IEquatable<FinishedBookingDaysData>, IUpdatable<FinishedBookingDaysData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "FinishedBookingDays";
		public PrimeSelectionType SelectionType { get { return PrimeSelectionType.FinishedBookingDays; } }
		/// <summary>
		/// The date part of the key is formatted with the current culture, so keys built under
		/// different cultures do not match.
		/// </summary>
		virtual public Object MyId { get { return EmployeeId.ToString() + ";" + Day.ToString(); } }
		virtual public string Key { get { return BaseKey + "_" + MyId; } }
		virtual public string Image { get { return "FinishedBookingDays16"; } }
		virtual public Dictionary<string, string> GetCommands() { Dictionary<string, string> Result = new Dictionary<string, string>(); Result.Add("New", "NewFinishedBookingDays"); return Result; }

		public int EmployeeId { get; set; }
		public DateTime Day { get; set; }

		public FinishedBookingDaysData() { }
		public FinishedBookingDaysData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this, info, context); }

		virtual public object Clone()
		{
			FinishedBookingDaysData Result = new FinishedBookingDaysData();
			Result.EmployeeId = this.EmployeeId;
			Result.Day = this.Day;
			return Result;
		}

		virtual public bool Equals(FinishedBookingDaysData other)
		{
			if (other == null) { return (false); }
			if (this.EmployeeId != other.EmployeeId) { return (false); }
			// DateTime equality ignores Kind, so equal ticks count as equal even when one date is
			// UTC and the other local.
			if (this.Day != other.Day) { return (false); }
			return true;
		}

		virtual public void Update(FinishedBookingDaysData item)
		{
			this.EmployeeId = item.EmployeeId;
			this.Day = item.Day;
		}
		virtual public void Deserialize(BinaryReader reader)
		{
			// Reading must follow the write order exactly, because the stream holds no markers
			// between the two values.
			this.EmployeeId = reader.ReadInt32();
			this.Day = DateTime.FromBinary(reader.ReadInt64());
		}
		virtual public void Serialize(BinaryWriter writer)
		{
			writer.Write(this.EmployeeId);
			writer.Write(this.Day.ToBinary());
		}
		virtual public void GetObjectData(SerializationInfo info, StreamingContext context) { BinarySerializable.GetObjectData(this, info, context); }

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		virtual public void RaisePropertyChangedEvent(string propertyName)
		{
			// The check avoids invoking a null event when no listener is attached.
			if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
		}
		protected virtual void SetPropertyChanged(string propertyName)
		{
			this.RaisePropertyChangedEvent(propertyName);
		}
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
