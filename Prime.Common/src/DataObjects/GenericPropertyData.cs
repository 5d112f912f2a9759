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
	/// User-defined property belonging to a category through PropertyCategoryId, optionally tied to
	/// a list through PropertyListsId.
	/// </summary>
	[Serializable]
	public class GenericPropertyData : ICloneable, IEquatable<GenericPropertyData>, IUpdatable<GenericPropertyData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "GenericProperty";

		public PrimeSelectionType SelectionType
		{
			get
			{
				return PrimeSelectionType.GenericProperty;
			}
		}


		/// <summary>
		/// Always returns a new instance of this object.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			var result = new GenericPropertyData();
			result.Id = Id;
			result.PropertyCategoryId = PropertyCategoryId;
			result.Name = Name;
			result.PropertyType = PropertyType;
			result.OrderNumber = OrderNumber;
			result.PropertyListsId = PropertyListsId;
			result.EditPriviledge = EditPriviledge;
			result.SpecialUse = SpecialUse;
			return result;
		}

		/// <summary>
		/// Tests two items for value-based equality.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool Equals(GenericPropertyData other)
		{
			// If other is null just return.
			if (other == null)
				return false;

			// Every field takes part, including the edit and special-use strings, so records with
			// equal ids can still compare unequal.
			if (Id != other.Id)
				return false;
			if (PropertyCategoryId != other.PropertyCategoryId)
				return false;
			if (Name != other.Name)
				return false;
			if (PropertyType != other.PropertyType)
				return false;
			if (OrderNumber != other.OrderNumber)
				return false;
			if (PropertyListsId != other.PropertyListsId)
				return false;
			if (EditPriviledge != other.EditPriviledge)
				return false;
			if (SpecialUse != other.SpecialUse)
				return false;
			return true;
		}


		/// <summary>
		/// Copies the data from the other item to this item.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(GenericPropertyData item)
		{
			Id = item.Id;
			PropertyCategoryId = item.PropertyCategoryId;
			Name = item.Name;
			PropertyType = item.PropertyType;
			OrderNumber = item.OrderNumber;
			PropertyListsId = item.PropertyListsId;
			EditPriviledge = item.EditPriviledge;
			SpecialUse = item.SpecialUse;
		}


		public virtual void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			PropertyCategoryId = reader.ReadInt32();
			Name = reader.ReadString() ?? string.Empty;
			PropertyType = reader.ReadInt32();
			OrderNumber = reader.ReadInt32();
			// The optional list id is a presence flag followed by a 4-byte value only when the
			// flag is true, so null and 0 stay distinct after a round trip.
			if (reader.ReadBoolean())
			{
				PropertyListsId = reader.ReadInt32();
			}
			else
			{
				PropertyListsId = null;
			}
			// EditPriviledge and SpecialUse have no presence flag; a null value is written as
			// empty and comes back as an empty string.
			EditPriviledge = reader.ReadString() ?? string.Empty;
			SpecialUse = reader.ReadString() ?? string.Empty;
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// Field order must stay identical to Deserialize; inserting a field in only one method
			// shifts every field after it.
			writer.Write(Id);
			writer.Write(PropertyCategoryId);
			writer.Write(Name ?? string.Empty);
			writer.Write(PropertyType);
			writer.Write(OrderNumber);
			// The flag must be written before the value, because Deserialize reads the flag first
			// to decide whether an int follows.
			writer.Write(PropertyListsId.HasValue);
			if (PropertyListsId.HasValue)
			{
				writer.Write(PropertyListsId.GetValueOrDefault());
			}
			writer.Write(EditPriviledge ?? string.Empty);
			writer.Write(SpecialUse ?? string.Empty);
		}



		/// <summary>
		/// Implements the interface with the given constructor
		/// </summary>
		public GenericPropertyData()
		{
		}

		/// <summary>
		/// Implements deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public GenericPropertyData(SerializationInfo info, StreamingContext context)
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
			get { return "GenericProperty16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New", "NewGenericProperty");

			return result;
		}



		/// <summary>
		/// Returns an id for the current instance.
		/// </summary>
		public virtual object MyId
		{
			// Example: Id 5 gives the key "GenericProperty_5".
			get { return Id; }
		}




		public int Id { get; set; }
		public int PropertyCategoryId { get; set; }
		public string Name { get; set; }
		public int PropertyType { get; set; }
		public int OrderNumber { get; set; }
		public int? PropertyListsId { get; set; }
		public string EditPriviledge { get; set; }
		public string SpecialUse { get; set; }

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
