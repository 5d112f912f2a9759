/*
 * Holds a small lookup entry with an integer Id, a Bezeichnung text and a DisplayOrder, and
 * carries it across processes through its own binary layout or through ISerializable, whose
 * constructor and GetObjectData use BinarySerializable. Clone, Equals, Update and the binary pair
 * all cover the same three properties, so a new one must be added to each. Setters raise no change
 * events.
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
	public class ProjektPhaseData :
		ICloneable,
		IEquatable<ProjektPhaseData>,
		IUpdatable<ProjektPhaseData>,
		IChangeable,
		ISerializable,
		IBinarySerializable,
		INotifyPropertyChanged
	{
		public const string BaseKey = "ProjektPhase";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.ProjektPhase; }
		}

		public virtual object MyId
		{
			get { return Id; }
		}

		/// <summary>
		/// Example: Id 7 gives the key "ProjektPhase_7".
		/// </summary>
		public virtual string Key
		{
			get { return "ProjektPhase" + "_" + MyId.ToString(); }
		}

		public virtual string Image
		{
			get { return "ProjektPhase16"; }
		}

		/// <summary>
		/// Returns a new dictionary per call, mapping "New" to its command name.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewProjektPhase");
			return dic;
		}

		public int Id { get; set; }
		public string Bezeichnung { get; set; }
		public int DisplayOrder { get; set; }
		 #region Constructors

		public ProjektPhaseData()
		{

		}

		public ProjektPhaseData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region Methods

		public virtual object Clone()
		{
			var ret = new ProjektPhaseData();
			ret.Id = Id;
			ret.Bezeichnung = Bezeichnung;
			ret.DisplayOrder = DisplayOrder;
			return ret;
		}

		/// <summary>
		/// DisplayOrder takes part in equality, so two entries that differ only in position are
		/// unequal; null and empty Bezeichnung also differ.
		/// </summary>
		public virtual bool Equals(ProjektPhaseData other)
		{
			if (other == null) return false;
			if (Id != other.Id) return false;
			if (Bezeichnung != other.Bezeichnung) return false;
			if (DisplayOrder != other.DisplayOrder) return false;
			return true;
		}

		/// <summary>
		/// item must not be null, and no PropertyChanged event is raised.
		/// </summary>
		public virtual void Update(ProjektPhaseData item)
		{
			Id = item.Id;
			Bezeichnung = item.Bezeichnung;
			DisplayOrder = item.DisplayOrder;
		}
		#endregion

		#region IBinarySerializable

		/// <summary>
		/// Reads in the order Serialize writes; a null Bezeichnung was sent as an empty string and
		/// arrives that way.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			Bezeichnung = reader.ReadString() ?? string.Empty;
			DisplayOrder = reader.ReadInt32();
		}

		/// <summary>
		/// Example: Id 3, Bezeichnung "Start", DisplayOrder 1 takes 4 + 1 + 5 + 4 = 14 bytes; with
		/// Bezeichnung null it takes 9.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Id );
			writer.Write(Bezeichnung  ?? string.Empty);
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
