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
	/// User-defined category for generic properties, carrying a display order and a form type next
	/// to its name.
	/// </summary>
	[Serializable]
	public class GenericPropertyCategoryData : ICloneable, IEquatable<GenericPropertyCategoryData>, IUpdatable<GenericPropertyCategoryData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "GenericPropertyCategory";

		public PrimeSelectionType SelectionType
		{
			get
			{
				return PrimeSelectionType.GenericPropertyCategory;
			}
		}


		/// <summary>
		/// Always returns a new instance of this object.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			var result = new GenericPropertyCategoryData();
			result.Id = Id;
			result.Name = Name;
			result.OrderNumber = OrderNumber;
			result.FormType = FormType;
			return result;
		}

		/// <summary>
		/// Tests two items for value-based equality.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool Equals(GenericPropertyCategoryData other)
		{
			// If other is null just return.
			if (other == null)
				return false;

			if (Id != other.Id)
				return false;
			// String comparison is ordinal and case-sensitive, so names differing only in case
			// make the records unequal.
			if (Name != other.Name)
				return false;
			if (OrderNumber != other.OrderNumber)
				return false;
			if (FormType != other.FormType)
				return false;
			return true;
		}


		/// <summary>
		/// Copies the data from the other item to this item.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(GenericPropertyCategoryData item)
		{
			Id = item.Id;
			Name = item.Name;
			OrderNumber = item.OrderNumber;
			FormType = item.FormType;
		}


		public virtual void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			// Order must match Serialize: Id, Name, OrderNumber, FormType. Name is
			// length-prefixed, so the two ints after it are found only after the whole string has
			// been read.
			Name = reader.ReadString() ?? string.Empty;
			OrderNumber = reader.ReadInt32();
			FormType = reader.ReadInt32();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Id);
			// A null name is written as empty, so it comes back as an empty string and the copy no
			// longer Equals a source holding null.
			writer.Write(Name ?? string.Empty);
			writer.Write(OrderNumber);
			writer.Write(FormType);
		}



		/// <summary>
		/// Implements the interface with the given constructor
		/// </summary>
		public GenericPropertyCategoryData()
		{
		}

		/// <summary>
		/// Implements deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public GenericPropertyCategoryData(SerializationInfo info, StreamingContext context)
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
			get { return "GenericPropertyCategory16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New", "NewGenericPropertyCategory");

			return result;
		}



		/// <summary>
		/// Returns an id for the current instance.
		/// </summary>
		public virtual object MyId
		{
			// Example: Id 12 gives the key "GenericPropertyCategory_12".
			get { return Id; }
		}




		public int Id { get; set; }
		public string Name { get; set; }
		public int OrderNumber { get; set; }
		public int FormType { get; set; }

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
			// An empty property name tells bindings that every property has changed.
			RaisePropertyChangedEvent(String.Empty);
		}
	}
}
