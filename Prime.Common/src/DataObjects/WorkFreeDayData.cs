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
	/// Day off of one employee. There is no separate id field; the employee id and the date
	/// together identify a record.
	/// </summary>
	[Serializable]
	public class WorkFreeDayData : ICloneable, IEquatable<WorkFreeDayData>, IUpdatable<WorkFreeDayData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "WorkFreeDay";

		public PrimeSelectionType SelectionType
		{
			get
			{
				return PrimeSelectionType.WorkFreeDay;
			}
		}


		/// <summary>
		/// Always returns a new instance of this object.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			var result = new WorkFreeDayData();
			result.MitarbeiterId = MitarbeiterId;
			result.Datum = Datum;
			return result;
		}

		/// <summary>
		/// Tests two items for value-based equality.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool Equals(WorkFreeDayData other)
		{
			// If other is null just return.
			if (other == null)
				return false;

			if (MitarbeiterId != other.MitarbeiterId)
				return false;
			if (Datum != other.Datum)
				return false;
			return true;
		}


		/// <summary>
		/// Copies the data from the other item to this item.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(WorkFreeDayData item)
		{
			MitarbeiterId = item.MitarbeiterId;
			Datum = item.Datum;
		}


		public virtual void Deserialize(BinaryReader reader)
		{
			// Must match the order in Serialize: a 4-byte employee id, then the date as an 8-byte
			// ToBinary value, so the record is always 12 bytes.
			MitarbeiterId = reader.ReadInt32();
			Datum = DateTime.FromBinary(reader.ReadInt64());
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(MitarbeiterId);
			writer.Write(Datum.ToBinary());
		}



		/// <summary>
		/// Implements the interface with the given constructor
		/// </summary>
		public WorkFreeDayData()
		{
		}

		/// <summary>
		/// Implements deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public WorkFreeDayData(SerializationInfo info, StreamingContext context)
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
			get { return "WorkFreeDay16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New", "NewWorkFreeDay");

			return result;
		}



		/// <summary>
		/// Returns an id for the current instance.
		/// </summary>
		public virtual object MyId
		{
			// The date text uses the current culture's format and includes the time of day, so the
			// same record gives different ids, and therefore different keys, under other cultures
			// or with a different time part. Example: employee 7 gives "7;" followed by that date
			// text.
			get { return MitarbeiterId.ToString() + ";" + Datum.ToString(); }
		}




		public int MitarbeiterId { get; set; }
		public DateTime Datum { get; set; }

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
			// With no subscribers the event is null and nothing is raised.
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
			// An empty property name tells bindings that every property has changed, so all bound
			// values are read again.
			RaisePropertyChangedEvent(String.Empty);
		}
	}
}
