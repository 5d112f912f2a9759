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
	/// Record of one employee's working day. Clone, Equals, Update, Serialize and Deserialize all
	/// cover the same eight properties, so a new property has to be added to all five together or
	/// copies, comparisons and the wire form drift apart.
	/// </summary>
	[Serializable]
	public class WorkTimesData : ICloneable, IEquatable<WorkTimesData>, IUpdatable<WorkTimesData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "WorkTimes";

		public PrimeSelectionType SelectionType
		{
			get
			{
				return PrimeSelectionType.WorkTimes;
			}
		}


		/// <summary>
		/// Always returns a new instance of this object.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			var result = new WorkTimesData();
			result.Guid = Guid;
			result.EmployeeId = EmployeeId;
			result.WorkDate = WorkDate;
			result.ArrivedAtWork = ArrivedAtWork;
			result.LeftWork = LeftWork;
			result.BreakDuringWork = BreakDuringWork;
			result.Created = Created;
			result.Finished = Finished;
			return result;
		}

		/// <summary>
		/// Tests two items for value-based equality.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool Equals(WorkTimesData other)
		{
			// If other is null just return.
			if (other == null)
				return false;

			// Compares the id and every value field, so two records with the same Guid but
			// different times are not equal.
			if (Guid != other.Guid)
				return false;
			if (EmployeeId != other.EmployeeId)
				return false;
			if (WorkDate != other.WorkDate)
				return false;
			if (ArrivedAtWork != other.ArrivedAtWork)
				return false;
			if (LeftWork != other.LeftWork)
				return false;
			if (BreakDuringWork != other.BreakDuringWork)
				return false;
			if (Created != other.Created)
				return false;
			if (Finished != other.Finished)
				return false;
			return true;
		}


		/// <summary>
		/// Copies the data from the other item to this item.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(WorkTimesData item)
		{
			Guid = item.Guid;
			EmployeeId = item.EmployeeId;
			WorkDate = item.WorkDate;
			ArrivedAtWork = item.ArrivedAtWork;
			LeftWork = item.LeftWork;
			BreakDuringWork = item.BreakDuringWork;
			Created = item.Created;
			Finished = item.Finished;
		}


		public virtual void Deserialize(BinaryReader reader)
		{
			// Fields are read in exactly the order Serialize writes them; any change in one method
			// must be mirrored in the other or every later field is read from the wrong bytes. The
			// Guid always takes 16 bytes.
			Guid = new Guid(reader.ReadBytes(16));
			EmployeeId = reader.ReadInt32();
			WorkDate = DateTime.FromBinary(reader.ReadInt64());
			// Each nullable time is stored as a one-byte presence flag followed by the 8-byte
			// value only when the flag is true, so a missing time costs one byte and comes back as
			// null.
			if (reader.ReadBoolean())
			{
				ArrivedAtWork = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				ArrivedAtWork = null;
			}
			if (reader.ReadBoolean())
			{
				LeftWork = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				LeftWork = null;
			}
			if (reader.ReadBoolean())
			{
				BreakDuringWork = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				BreakDuringWork = null;
			}
			Created = DateTime.FromBinary(reader.ReadInt64());
			if (reader.ReadBoolean())
			{
				Finished = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				Finished = null;
			}
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Guid.ToByteArray());
			writer.Write(EmployeeId);
			// ToBinary keeps the DateTimeKind together with the ticks, so a local or UTC time
			// comes back with the same kind from FromBinary.
			writer.Write(WorkDate.ToBinary());
			writer.Write(ArrivedAtWork.HasValue);
			if (ArrivedAtWork.HasValue)
			{
				writer.Write(ArrivedAtWork.GetValueOrDefault().ToBinary());
			}
			writer.Write(LeftWork.HasValue);
			if (LeftWork.HasValue)
			{
				writer.Write(LeftWork.GetValueOrDefault().ToBinary());
			}
			writer.Write(BreakDuringWork.HasValue);
			if (BreakDuringWork.HasValue)
			{
				writer.Write(BreakDuringWork.GetValueOrDefault().ToBinary());
			}
			writer.Write(Created.ToBinary());
			writer.Write(Finished.HasValue);
			if (Finished.HasValue)
			{
				writer.Write(Finished.GetValueOrDefault().ToBinary());
			}
		}



		/// <summary>
		/// Implements the interface with the given constructor
		/// </summary>
		public WorkTimesData()
		{
		}

		/// <summary>
		/// Implements deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public WorkTimesData(SerializationInfo info, StreamingContext context)
		{
			// Deserialization is delegated to BinarySerializable, and GetObjectData below uses the
			// same helper, so both directions stay paired.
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
			// Example: the Guid id gives "WorkTimes_" followed by the 36-character hyphenated Guid
			// text.
			get { return BaseKey + "_" + MyId; }
		}

		public virtual string Image
		{
			get { return "WorkTimes16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New", "NewWorkTimes");

			return result;
		}



		/// <summary>
		/// Returns an id for the current instance.
		/// </summary>
		public virtual object MyId
		{
			get { return Guid; }
		}




		public Guid Guid { get; set; }
		public int EmployeeId { get; set; }
		public DateTime WorkDate { get; set; }
		public DateTime? ArrivedAtWork { get; set; }
		public DateTime? LeftWork { get; set; }
		public DateTime? BreakDuringWork { get; set; }
		public DateTime Created { get; set; }
		public DateTime? Finished { get; set; }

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
			// An empty property name tells WPF bindings that every property of the object has
			// changed, so one call refreshes all bound values.
			RaisePropertyChangedEvent(String.Empty);
		}
	}
}
