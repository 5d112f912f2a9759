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
	/// Named list that generic properties can refer to through their PropertyListsId.
	/// </summary>
	[Serializable]
	public class GenericPropertyListData : ICloneable, IEquatable<GenericPropertyListData>, IUpdatable<GenericPropertyListData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "GenericPropertyList";

		public PrimeSelectionType SelectionType
		{
			get
			{
				return PrimeSelectionType.GenericPropertyList;
			}
		}


		/// <summary>
		/// Always returns a new instance of this object.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			var result = new GenericPropertyListData();
			result.Id = Id;
			result.Name = Name;
			return result;
		}

		/// <summary>
		/// Tests two items for value-based equality.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool Equals(GenericPropertyListData other)
		{
			// If other is null just return.
			if (other == null)
				return false;

			if (Id != other.Id)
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
		public virtual void Update(GenericPropertyListData item)
		{
			Id = item.Id;
			Name = item.Name;
		}


		public virtual void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			// There is no presence flag, so a null name written by Serialize is read back as an
			// empty string and the copy no longer Equals the source.
			Name = reader.ReadString() ?? string.Empty;
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// Layout is a 4-byte Id followed by the name as a length-prefixed UTF-8 string;
			// Deserialize reads in the same order.
			writer.Write(Id);
			writer.Write(Name ?? string.Empty);
		}



		/// <summary>
		/// Implements the interface with the given constructor
		/// </summary>
		public GenericPropertyListData()
		{
		}

		/// <summary>
		/// Implements deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public GenericPropertyListData(SerializationInfo info, StreamingContext context)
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
			get { return "GenericPropertyList16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New", "NewGenericPropertyList");

			return result;
		}



		/// <summary>
		/// Returns an id for the current instance.
		/// </summary>
		public virtual object MyId
		{
			// Example: Id 4 gives the key "GenericPropertyList_4".
			get { return Id; }
		}




		public int Id { get; set; }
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
			// An empty property name tells bindings that every property has changed, so one call
			// refreshes all bound values.
			RaisePropertyChangedEvent(String.Empty);
		}
	}
}
