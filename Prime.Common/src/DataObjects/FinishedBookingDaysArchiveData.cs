/*
 * Marks one archived day for one employee and provides cloning, equality, update and a 12-byte
 * binary form for it. The employee and day pair serves as the identity: it builds MyId and Key,
 * and it is also the whole of Equals. Serialize writes the Int32 employee id followed by the
 * ToBinary form of the day, and Deserialize must read them back in that same order.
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
	public class FinishedBookingDaysArchiveData : ICloneable, IEquatable<FinishedBookingDaysArchiveData>, IUpdatable<FinishedBookingDaysArchiveData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "FinishedBookingDaysArchive";
		public PrimeSelectionType SelectionType { get { return PrimeSelectionType.FinishedBookingDaysArchive; } }
		/// <summary>
		/// Day.ToString() follows the current culture, so the same employee and day can produce
		/// different keys on machines with different culture settings.
		/// </summary>
		virtual public Object MyId { get { return EmployeeId.ToString() + ";" + Day.ToString(); } }
		virtual public string Key { get { return BaseKey + "_" + MyId; } }
		virtual public string Image { get { return "FinishedBookingDaysArchive16"; } }
		virtual public Dictionary<string, string> GetCommands() { Dictionary<string, string> Result = new Dictionary<string, string>(); Result.Add("New", "NewFinishedBookingDaysArchive"); return Result; }

		public int EmployeeId { get; set; }
		public DateTime Day { get; set; }

		public FinishedBookingDaysArchiveData() { }
		public FinishedBookingDaysArchiveData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this, info, context); }

		virtual public object Clone()
		{
			FinishedBookingDaysArchiveData Result = new FinishedBookingDaysArchiveData();
			Result.EmployeeId = this.EmployeeId;
			Result.Day = this.Day;
			return Result;
		}

		virtual public bool Equals(FinishedBookingDaysArchiveData other)
		{
			if (other == null) { return (false); }
			if (this.EmployeeId != other.EmployeeId) { return (false); }
			// The day compares by ticks, so a different time of day, even by one tick, makes two
			// records unequal.
			if (this.Day != other.Day) { return (false); }
			return true;
		}

		virtual public void Update(FinishedBookingDaysArchiveData item)
		{
			this.EmployeeId = item.EmployeeId;
			this.Day = item.Day;
		}
		virtual public void Deserialize(BinaryReader reader)
		{
			this.EmployeeId = reader.ReadInt32();
			// FromBinary restores the Kind that ToBinary stored, so a local day comes back as
			// local.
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
			if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
		}
		protected virtual void SetPropertyChanged(string propertyName)
		{
			this.RaisePropertyChangedEvent(propertyName);
		}
		public void RaiseChanges()
		{
			// Raising with an empty name signals that all properties changed.
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
