/*
 * Represents a pairing of two employee ids with no separate id, so its identity is the combination
 * of both. The pair drives MyId, Key, Equals, Clone, Update and a fixed eight-byte binary form,
 * and change notification works as in the other data objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Runtime.Serialization;

using Prime.CacheInterfaces;
using Prime.Messaging.Binary;
using Prime.Common;

namespace Prime.DataObjects
{
	#region TravelConfirmersData Class

	[Serializable]
	public class TravelConfirmersData : IPrimeData, ICloneable, IEquatable<TravelConfirmersData>, IUpdatable<TravelConfirmersData>, INotifyPropertyChanged, ISerializable, IBinarySerializable, IChangeable
	{
		public const string BaseKey = "TravelConfirmers";

		/// <summary>
		/// There is no text to show, so an empty string is returned.
		/// </summary>
		public virtual string Text { get => ""; }
		public bool ItemActive { get => true; }
		public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			return true;
		}
		public PrimeSelectionType SelectionType { get => PrimeSelectionType.TravelConfirmers; }
		public virtual object MyId
		{
			// Builds a composite id string, so EmployeeId 12 with ConfirmerEmployeeId 7 gives
			// "12;7". The order matters because 7 and 12 give "7;12".
			get { return this.EmployeeId.ToString() + ";" + this.ConfirmerEmployeeId.ToString(); }
		}
		public virtual string Key
		{
			// For the pair above, the key is "TravelConfirmers_12;7".
			get { return "TravelConfirmers" + "_" + MyId?.ToString(); }
		}
		public virtual string Image
		{
			get { return "TravelConfirmers16"; }
		}
		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New","NewTravelConfirmers");
			return result;
		}

		public int EmployeeId { get; set; }
		public int ConfirmerEmployeeId { get; set; }

		#region Class Basics

		public TravelConfirmersData() { }
		public TravelConfirmersData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}		

		public virtual object Clone()
		{
			TravelConfirmersData item = new TravelConfirmersData();
			item.EmployeeId = this.EmployeeId;
			item.ConfirmerEmployeeId = this.ConfirmerEmployeeId;
			return item;
		}
		/// <summary>
		/// Two instances are equal only when both ids match in the same roles.
		/// </summary>
		public virtual bool Equals(TravelConfirmersData other)
		{
			if (other == null) return false;
			if (!this.EmployeeId.Equals(other.EmployeeId)) return false;
			if (!this.ConfirmerEmployeeId.Equals(other.ConfirmerEmployeeId)) return false;
			return true;
		}
		/// <summary>
		/// Overwrites both ids, which changes MyId and Key. A null item throws, and no change event
		/// is raised.
		/// </summary>
		public virtual void Update(TravelConfirmersData item)
		{
			this.EmployeeId = item.EmployeeId;
			this.ConfirmerEmployeeId = item.ConfirmerEmployeeId;
		}

		#endregion Class Basics

		#region Serialization
		/// <summary>
		/// Always consumes exactly eight bytes, in the same order as Serialize.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			this.EmployeeId = reader.ReadInt32();
			this.ConfirmerEmployeeId = reader.ReadInt32();
		}
		/// <summary>
		/// Two Int32 values with no flags, 4 bytes each.
		/// </summary>
		public virtual void Serialize(System.IO.BinaryWriter writer)
		{
			writer.Write(this.EmployeeId);
			writer.Write(this.ConfirmerEmployeeId);
		}
		#region ISerializable
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}
		#endregion ISerializable
		#endregion Serialization

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if(this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}
		/// <summary>
		/// Listeners receive an empty property name, meaning everything may have changed.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
	#endregion TravelConfirmersData Class
}
