/*
 * Holds a travel category row and supports copying, comparison, in-place overwrite and binary
 * transfer. Serialize and Deserialize share one field order. ForeignName alone gets a presence
 * flag, so its null survives a round trip, while a null Name comes back as an empty string.
 * PropertyChanged is raised only by explicit calls, not by the setters or Update.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
	[Serializable]
	public class TravelCategoryData : ICloneable, IEquatable<TravelCategoryData>,IUpdatable<TravelCategoryData>,IChangeable,ISerializable,IBinarySerializable,INotifyPropertyChanged
	{
		public const string BaseKey = "TravelCategory";
		
		public PrimeSelectionType SelectionType => PrimeSelectionType.TravelCategory;
		
		public virtual object MyId => Id;
		
		/// <summary>
		/// With an Id of 7 the key is "TravelCategory_7".
		/// </summary>
		public virtual string Key => "TravelCategory_"+MyId;

		public virtual string Image => "TravelCategory16";
		public virtual Dictionary<string, string> GetCommands() {
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("New","NewTravelCategory");			
			return dictionary;
		}

		public int Id { get; set; }
		public string Name { get; set; }
		public string ForeignName { get; set; }
		public decimal Tax { get; set; }
		public bool IsVisible { get; set; }
		public bool IsEditable { get; set; }
		public int TypeId { get; set; }
		public bool IsDefault { get; set; }
		         
		public TravelCategoryData()
		{
		}

		public TravelCategoryData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone() {
			TravelCategoryData t = new TravelCategoryData();
			t.Id = this.Id;
			t.Name = this.Name;
			t.ForeignName = this.ForeignName;
			t.Tax = this.Tax;
			t.IsVisible = this.IsVisible;
			t.IsEditable = this.IsEditable;
			t.TypeId = this.TypeId;
			t.IsDefault = this.IsDefault;
			return t;	
		}
		
		public virtual bool Equals(TravelCategoryData other) { 
			if( other == null  )
				return false;
			if(this.Id!=other.Id)
				return  false;
			if(this.Name!=other.Name)
				return  false;
			if(this.ForeignName!=other.ForeignName)
				return  false;
			// Decimal equality compares numeric value, so 1.5 and 1.50 count as equal even though
			// they serialize with a different scale.
			if(this.Tax!=other.Tax)
				return  false;
			if(this.IsVisible!=other.IsVisible)
				return  false;
			if(this.IsEditable!=other.IsEditable)
				return  false;
			if(this.TypeId!=other.TypeId)
				return  false;
			if(this.IsDefault!=other.IsDefault)
				return  false;
			return  true;
		}
		
		/// <summary>
		/// Overwrites every property, including Id, and raises no notification. A null item throws
		/// NullReferenceException.
		/// </summary>
		public virtual void Update(TravelCategoryData item) {
			this.Id = item.Id;
			this.Name = item.Name;
			this.ForeignName = item.ForeignName;
			this.Tax = item.Tax;
			this.IsVisible = item.IsVisible;
			this.IsEditable = item.IsEditable;
			this.TypeId = item.TypeId;
			this.IsDefault = item.IsDefault;
		}

		/// <summary>
		/// Must read in exactly the order Serialize writes; any change to one method needs the
		/// matching change in the other.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader) {
			Id = reader.ReadInt32();
			Name = reader.ReadString()??string.Empty;
			// A true flag means a string follows. A false flag means ForeignName was null and
			// nothing follows, so it is restored as null. For example, null is written as a single
			// false byte, while "" is written as true plus a zero-length string and reads back as
			// "".
			bool _nullHasForeignName = reader.ReadBoolean();
			ForeignName = _nullHasForeignName ? (reader.ReadString()??string.Empty) : default(string);
			// BinaryWriter stores a decimal as 16 bytes, keeping its scale.
			Tax = reader.ReadDecimal();
			IsVisible = reader.ReadBoolean();
			IsEditable = reader.ReadBoolean();
			TypeId = reader.ReadInt32();
			IsDefault = reader.ReadBoolean();
		}

		public virtual void Serialize(BinaryWriter writer) {
			writer.Write(Id);
			writer.Write(Name??string.Empty);
			// This flag must come before the optional string so Deserialize knows whether to read
			// one.
			writer.Write(ForeignName!=null);
			if(ForeignName!=null)writer.Write(ForeignName??string.Empty);
			writer.Write(Tax);
			writer.Write(IsVisible);
			writer.Write(IsEditable);
			writer.Write(TypeId);
			writer.Write(IsDefault);
		}
		
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
			BinarySerializable.GetObjectData( (IBinarySerializable)this, info, context);
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public virtual void RaisePropertyChangedEvent(string propertyName) {
			if(PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		protected virtual void SetPropertyChanged(string propertyName) {
			RaisePropertyChangedEvent(propertyName);
		}
		/// <summary>
		/// An empty property name tells listeners that every property may have changed.
		/// </summary>
		public void RaiseChanges() {
			RaisePropertyChangedEvent("");
                }	
	}
}
