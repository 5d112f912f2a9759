/*
 * Holds three optional dates and moves them between processes, either by writing itself to a
 * BinaryWriter or through ISerializable, whose constructor and GetObjectData pass the work to
 * BinarySerializable. Clone, Equals, Update, Serialize and Deserialize each walk the same three
 * properties, so a new property must be added to all five, in the same position in the binary
 * pair. The auto-properties raise no change notifications; listeners only hear of changes through
 * SetPropertyChanged or RaiseChanges.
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
	public class ArchiveSettingsData :
		ICloneable,
		IEquatable<ArchiveSettingsData>,
		IUpdatable<ArchiveSettingsData>,
		IChangeable,
		ISerializable,
		IBinarySerializable,
		INotifyPropertyChanged
	{
		public const string BaseKey = "ArchiveSettings";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.ArchiveSettings; }
		}

		public virtual string Image
		{
			get { return "ArchiveSettings16"; }
		}

		/// <summary>
		/// Builds a fresh dictionary on each call, so a caller may change it without affecting
		/// others; the one entry maps the "New" action to its command name.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewArchiveSettings");
			return dic;
		}

		/// <summary>
		/// All three dates are nullable, and Equals and the binary methods keep null as its own
		/// state rather than turning it into DateTime.MinValue.
		/// </summary>
		public DateTime? Current { get; set; }
		public DateTime? Planned { get; set; }
		public DateTime? ScheduleDate { get; set; }
		 #region Constructors

		public ArchiveSettingsData()
		{

		}

		public ArchiveSettingsData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		#endregion

		#region Methods

		/// <summary>
		/// The copy shares nothing mutable because every property is a value type; PropertyChanged
		/// subscribers are not carried over.
		/// </summary>
		public virtual object Clone()
		{
			var ret = new ArchiveSettingsData();
			ret.Current = Current;
			ret.Planned = Planned;
			ret.ScheduleDate = ScheduleDate;
			return ret;
		}

		/// <summary>
		/// Nullable comparisons are lifted: two nulls match, a null and a value do not.
		/// </summary>
		public virtual bool Equals(ArchiveSettingsData other)
		{
			if (other == null) return false;
			if (Current != other.Current) return false;
			if (Planned != other.Planned) return false;
			if (ScheduleDate != other.ScheduleDate) return false;
			return true;
		}

		/// <summary>
		/// Throws NullReferenceException when item is null and raises no PropertyChanged event.
		/// </summary>
		public virtual void Update(ArchiveSettingsData item)
		{
			Current = item.Current;
			Planned = item.Planned;
			ScheduleDate = item.ScheduleDate;
		}
		#endregion

		#region IBinarySerializable

		/// <summary>
		/// Must read in the order Serialize wrote: for each date a flag byte, then an Int64 only
		/// when the flag is true.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Current = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?) null;
			Planned = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?) null;
			ScheduleDate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?) null;
		}

		/// <summary>
		/// Each date is one bool plus, when set, the eight bytes of ToBinary, which packs ticks and
		/// DateTimeKind into one Int64; all three set gives 27 bytes, all null gives 3.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Current .HasValue);
			if (Current .HasValue)
			{
				writer.Write((Current ?? default(DateTime)).ToBinary());
			}
			writer.Write(Planned .HasValue);
			if (Planned .HasValue)
			{
				writer.Write((Planned ?? default(DateTime)).ToBinary());
			}
			writer.Write(ScheduleDate .HasValue);
			if (ScheduleDate .HasValue)
			{
				writer.Write((ScheduleDate ?? default(DateTime)).ToBinary());
			}
		}
		#endregion

		#region ISerializable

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
			// An empty property name is the INotifyPropertyChanged convention for "every property
			// changed".
			RaisePropertyChangedEvent("");
		}
		#endregion

	}
	#endregion
}
