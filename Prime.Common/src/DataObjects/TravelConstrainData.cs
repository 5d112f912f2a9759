/*
 * Holds a travel constraint: an id, an optional minimum and maximum duration, a default amount and
 * a country id, with member-wise Clone, Equals and Update. In the binary form each nullable
 * duration is preceded by a boolean flag, and its decimal is written only when present. Serialize
 * and Deserialize must therefore keep the same flag-then-value order. Change notification is
 * raised only by explicit calls.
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
	public class TravelConstrainData : ICloneable, IEquatable<TravelConstrainData>,IUpdatable<TravelConstrainData>,IChangeable,ISerializable,IBinarySerializable,INotifyPropertyChanged
	{
		public const string BaseKey = "TravelConstrain";
		
		public PrimeSelectionType SelectionType => PrimeSelectionType.TravelConstrain;
		
		public virtual object MyId => Id;
		
		/// <summary>
		/// With an Id of 12 the key is "TravelConstrain_12".
		/// </summary>
		public virtual string Key => "TravelConstrain_"+MyId;

		public virtual string Image => "TravelConstrain16";
		public virtual Dictionary<string, string> GetCommands() {
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("New","NewTravelConstrain");			
			return dictionary;
		}

		public int Id { get; set; }
		public decimal? MinDuration { get; set; }
		public decimal? MaxDuration { get; set; }
		public decimal DefaultAmount { get; set; }
		public int CountryId { get; set; }
		         
		public TravelConstrainData()
		{
		}

		public TravelConstrainData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone() {
			TravelConstrainData t = new TravelConstrainData();
			t.Id = this.Id;
			t.MinDuration = this.MinDuration;
			t.MaxDuration = this.MaxDuration;
			t.DefaultAmount = this.DefaultAmount;
			t.CountryId = this.CountryId;
			return t;	
		}
		
		public virtual bool Equals(TravelConstrainData other) { 
			if( other == null  )
				return false;
			if(this.Id!=other.Id)
				return  false;
			// Lifted comparison on decimal?: two nulls are equal, null against any value is
			// unequal, and two values compare numerically.
			if(this.MinDuration!=other.MinDuration)
				return  false;
			if(this.MaxDuration!=other.MaxDuration)
				return  false;
			if(this.DefaultAmount!=other.DefaultAmount)
				return  false;
			if(this.CountryId!=other.CountryId)
				return  false;
			return  true;
		}
		
		/// <summary>
		/// Overwrites every property, including Id, and raises no notification. A null item throws
		/// NullReferenceException.
		/// </summary>
		public virtual void Update(TravelConstrainData item) {
			this.Id = item.Id;
			this.MinDuration = item.MinDuration;
			this.MaxDuration = item.MaxDuration;
			this.DefaultAmount = item.DefaultAmount;
			this.CountryId = item.CountryId;
		}

		public virtual void Deserialize(BinaryReader reader) {
			Id = reader.ReadInt32();
			// A false flag leaves MinDuration null without reading further; a true flag means a
			// 16-byte decimal follows. For example, MinDuration 2.5 with MaxDuration null is
			// written as true, the decimal, false, then DefaultAmount.
			bool _nullHasMinDuration = reader.ReadBoolean();
			MinDuration = _nullHasMinDuration ? (reader.ReadDecimal()) : default(decimal?);
			bool _nullHasMaxDuration = reader.ReadBoolean();
			MaxDuration = _nullHasMaxDuration ? (reader.ReadDecimal()) : default(decimal?);
			DefaultAmount = reader.ReadDecimal();
			CountryId = reader.ReadInt32();
		}

		public virtual void Serialize(BinaryWriter writer) {
			writer.Write(Id);
			writer.Write(MinDuration.HasValue);
			// GetValueOrDefault is reached only when HasValue is true, so the decimal written is
			// the actual value.
			if(MinDuration.HasValue)writer.Write(MinDuration.GetValueOrDefault());
			writer.Write(MaxDuration.HasValue);
			if(MaxDuration.HasValue)writer.Write(MaxDuration.GetValueOrDefault());
			writer.Write(DefaultAmount);
			writer.Write(CountryId);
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
