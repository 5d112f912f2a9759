/*
 * Records one employee's driving figures for a work date: an optional distance, optional
 * additional costs and an optional note, keyed by its own Guid. The type offers cloning, equality
 * over all six fields, in-place update and a binary form. In that form, each optional value is
 * preceded by a presence flag. Serialize and Deserialize must keep the same field order, because
 * the reader relies only on position.
 */
namespace Prime.DataObjects
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Prime.Common;
	using Prime.Messaging.Binary;

	[Serializable()]
	public class GasDayStatsData : ICloneable, IEquatable<GasDayStatsData>, IUpdatable<GasDayStatsData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "GasDayStats";
		public PrimeSelectionType SelectionType { get { return PrimeSelectionType.GasDayStats; } }
		virtual public Object MyId { get { return Guid; } }
		/// <summary>
		/// MyId is the Guid, so the key is "GasDayStats_" followed by the 36-character hyphenated
		/// Guid, 48 characters in all.
		/// </summary>
		virtual public string Key { get { return BaseKey + "_" + MyId; } }
		virtual public string Image { get { return "GasDayStats16"; } }
		virtual public Dictionary<string, string> GetCommands() { Dictionary<string, string> Result = new Dictionary<string, string>(); Result.Add("New", "NewGasDayStats"); return Result; }

		public Guid Guid { get; set; }
		public int EmployeeId { get; set; }
		public DateTime WorkDate { get; set; }
		public decimal? DrivenDistance { get; set; }
		public decimal? AdditionalCosts { get; set; }
		public string Note { get; set; }

		public GasDayStatsData() { }
		public GasDayStatsData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this, info, context); }

		virtual public object Clone()
		{
			// A field-by-field copy. Decimals, the date and the Guid are values and the note is an
			// immutable string, so the copy is independent.
			GasDayStatsData Result = new GasDayStatsData();
			Result.Guid = this.Guid;
			Result.EmployeeId = this.EmployeeId;
			Result.WorkDate = this.WorkDate;
			Result.DrivenDistance = this.DrivenDistance;
			Result.AdditionalCosts = this.AdditionalCosts;
			Result.Note = this.Note;
			return Result;
		}

		virtual public bool Equals(GasDayStatsData other)
		{
			if (other == null) { return (false); }
			if (this.Guid != other.Guid) { return (false); }
			if (this.EmployeeId != other.EmployeeId) { return (false); }
			if (this.WorkDate != other.WorkDate) { return (false); }
			// Decimal equality is numeric, so a distance of 12.5 equals 12.50 even though
			// serialization keeps the differing scale. A null distance never equals 0.
			if (this.DrivenDistance != other.DrivenDistance) { return (false); }
			if (this.AdditionalCosts != other.AdditionalCosts) { return (false); }
			if (this.Note != other.Note) { return (false); }
			return true;
		}

		virtual public void Update(GasDayStatsData item)
		{
			this.Guid = item.Guid;
			this.EmployeeId = item.EmployeeId;
			this.WorkDate = item.WorkDate;
			this.DrivenDistance = item.DrivenDistance;
			this.AdditionalCosts = item.AdditionalCosts;
			this.Note = item.Note;
		}
		virtual public void Deserialize(BinaryReader reader)
		{
			// With no distance, costs or note, a record takes 16+4+8 bytes plus three flag bytes,
			// 31 in all. Each present decimal adds 16 bytes, so both present gives 63.
			this.Guid = new Guid(reader.ReadBytes(16));
			this.EmployeeId = reader.ReadInt32();
			this.WorkDate = DateTime.FromBinary(reader.ReadInt64());
			this.DrivenDistance = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
			this.AdditionalCosts = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
			{ bool HasValue = reader.ReadBoolean(); this.Note = !HasValue ? null : reader.ReadString(); }
		}
		virtual public void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Guid.ToByteArray());
			writer.Write(this.EmployeeId);
			writer.Write(this.WorkDate.ToBinary());
			// The flag goes first so Deserialize knows whether a decimal follows.
			writer.Write(this.DrivenDistance.HasValue);
			if (this.DrivenDistance.HasValue)
			{
				writer.Write(this.DrivenDistance.Value);
			}
			writer.Write(this.AdditionalCosts.HasValue);
			if (this.AdditionalCosts.HasValue)
			{
				writer.Write(this.AdditionalCosts.Value);
			}
			// A null note writes only a false flag. An empty note writes a true flag and a zero
			// length, so null and empty survive a round trip as different values.
			writer.Write(this.Note != null);
			if (this.Note != null)
			{
				writer.Write(this.Note == null ? string.Empty : this.Note);
			}
		}
		virtual public void GetObjectData(SerializationInfo info, StreamingContext context) { BinarySerializable.GetObjectData(this, info, context); }

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		virtual public void RaisePropertyChangedEvent(string propertyName)
		{
			if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
		}
		protected virtual void SetPropertyChanged(string propertyName)
		{
			this.RaisePropertyChangedEvent(propertyName);
		}
		public void RaiseChanges()
		{
			// An empty name notifies listeners that all properties may have changed.
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
