/*
 * Holds a small lookup entry with an integer Id, a Name and a DisplayOrder, and carries it across
 * processes through its own binary layout or through ISerializable, whose constructor and
 * GetObjectData use BinarySerializable. Clone, Equals, Update and the binary pair all cover the
 * same three properties, so a new one must be added to each. Setters raise no change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;

using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{

	#region Data Classes

	[Serializable]
	public class ProjektZeitpunkteData :
		ICloneable,
		IEquatable<ProjektZeitpunkteData>,
		IUpdatable<ProjektZeitpunkteData>,
		IChangeable,
		ISerializable,
		IBinarySerializable,
		INotifyPropertyChanged
	{
		public const string BaseKey = "ProjektZeitpunkte";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.ProjektZeitpunkte; }
		}

		public virtual object MyId
		{
			get { return Id; }
		}

		/// <summary>
		/// Example: Id 12 gives the key "ProjektZeitpunkte_12".
		/// </summary>
		public virtual string Key
		{
			get { return "ProjektZeitpunkte" + "_" + MyId.ToString(); }
		}

		public virtual string Image
		{
			get { return "ProjektZeitpunkte16"; }
		}

		/// <summary>
		/// Returns a new dictionary per call, mapping "New" to its command name.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewProjektZeitpunkte");
			return dic;
		}

		public int Id { get; set; }
		public string Name { get; set; }
		public int DisplayOrder { get; set; }
		 #region Constructors

		public ProjektZeitpunkteData()
		{

		}

		public ProjektZeitpunkteData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region Methods

		public virtual object Clone()
		{
			var ret = new ProjektZeitpunkteData();
			ret.Id = Id;
			ret.Name = Name;
			ret.DisplayOrder = DisplayOrder;
			return ret;
		}

		/// <summary>
		/// DisplayOrder takes part in equality, and null and empty Name count as different.
		/// </summary>
		public virtual bool Equals(ProjektZeitpunkteData other)
		{
			if (other == null) return false;
			if (Id != other.Id) return false;
			if (Name != other.Name) return false;
			if (DisplayOrder != other.DisplayOrder) return false;
			return true;
		}

		/// <summary>
		/// item must not be null, and no PropertyChanged event is raised.
		/// </summary>
		public virtual void Update(ProjektZeitpunkteData item)
		{
			Id = item.Id;
			Name = item.Name;
			DisplayOrder = item.DisplayOrder;
		}
		#endregion

		#region IBinarySerializable

		/// <summary>
		/// Reads in the order Serialize writes; a null Name was sent as an empty string and arrives
		/// that way.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			Name = reader.ReadString() ?? string.Empty;
			DisplayOrder = reader.ReadInt32();
		}

		/// <summary>
		/// Example: Id 2, Name "Ende", DisplayOrder 5 takes 4 + 1 + 4 + 4 = 13 bytes; with Name
		/// null it takes 9.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Id );
			writer.Write(Name  ?? string.Empty);
			writer.Write(DisplayOrder );
		}
		#endregion

		#region ISerializable

		/// <summary>
		/// Pairs with the SerializationInfo constructor; both rely on BinarySerializable.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}
		#endregion

		#region PropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// RaisePropertyChangedEvent needs to be a public function.
		/// To guarantee being overidden, pass the call from an internal protected function to the public method.
		/// </summary>
		/// <param name="propertyName"></param>
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// After a bulk modification is done, this can be done to refresh the whole instance
		/// </summary>
		public void RaiseChanges()
		{
			// An empty name signals that every property may have changed.
			RaisePropertyChangedEvent("");
		}
		#endregion

	}
	#endregion
}
