/*
 * Represents a pairing of an employee with a regulating employee, identified only by the two ids
 * together. MyId, Key, Equals, Clone and Update all depend on that pair, the binary form is a
 * fixed eight bytes, and the change events behave as in the other data objects.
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
	#region TravelRegulatorsData Class

	[Serializable]
	public class TravelRegulatorsData : IPrimeData, ICloneable, IEquatable<TravelRegulatorsData>, IUpdatable<TravelRegulatorsData>, INotifyPropertyChanged, ISerializable, IBinarySerializable, IChangeable
	{
		public const string BaseKey = "TravelRegulators";

		/// <summary>
		/// There is no display text, so an empty string is returned.
		/// </summary>
		public virtual string Text { get => ""; }
		public bool ItemActive { get => true; }
		public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			return true;
		}
		public PrimeSelectionType SelectionType { get => PrimeSelectionType.TravelRegulators; }
		public virtual object MyId
		{
			// EmployeeId 12 with RegulatorEmployeeId 7 gives "12;7". Swapping the roles gives
			// "7;12", a different identity.
			get { return this.EmployeeId.ToString() + ";" + this.RegulatorEmployeeId.ToString(); }
		}
		public virtual string Key
		{
			// For the pair above, the key is "TravelRegulators_12;7".
			get { return "TravelRegulators" + "_" + MyId?.ToString(); }
		}
		public virtual string Image
		{
			get { return "TravelRegulators16"; }
		}
		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New","NewTravelRegulators");
			return result;
		}

		public int EmployeeId { get; set; }
		public int RegulatorEmployeeId { get; set; }

		#region Class Basics

		public TravelRegulatorsData() { }
		public TravelRegulatorsData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}		

		public virtual object Clone()
		{
			TravelRegulatorsData item = new TravelRegulatorsData();
			item.EmployeeId = this.EmployeeId;
			item.RegulatorEmployeeId = this.RegulatorEmployeeId;
			return item;
		}
		/// <summary>
		/// Both ids must match in their own roles, and a null other gives false.
		/// </summary>
		public virtual bool Equals(TravelRegulatorsData other)
		{
			if (other == null) return false;
			if (!this.EmployeeId.Equals(other.EmployeeId)) return false;
			if (!this.RegulatorEmployeeId.Equals(other.RegulatorEmployeeId)) return false;
			return true;
		}
		/// <summary>
		/// Changing either id here also changes MyId and Key. A null item throws, and no change
		/// event is raised.
		/// </summary>
		public virtual void Update(TravelRegulatorsData item)
		{
			this.EmployeeId = item.EmployeeId;
			this.RegulatorEmployeeId = item.RegulatorEmployeeId;
		}

		#endregion Class Basics

		#region Serialization
		/// <summary>
		/// Reads two Int32 values in Serialize's order, so the input must hold at least eight
		/// bytes.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			this.EmployeeId = reader.ReadInt32();
			this.RegulatorEmployeeId = reader.ReadInt32();
		}
		/// <summary>
		/// Writes EmployeeId and then RegulatorEmployeeId, 4 bytes each, with no flags.
		/// </summary>
		public virtual void Serialize(System.IO.BinaryWriter writer)
		{
			writer.Write(this.EmployeeId);
			writer.Write(this.RegulatorEmployeeId);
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
		/// An empty property name tells listeners to refresh every property.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
	#endregion TravelRegulatorsData Class
}
