/*
 * Carries one request covering a day range: who proposed it and why, when it was created, and an
 * optional decision with its reason, date and answerer. It also carries two override flags. Clone
 * and Update copy all twelve fields, and Equals compares all twelve. Serialize writes a compact
 * binary layout in which every nullable field is preceded by a presence flag. Deserialize must
 * read the fields back in exactly the same order, since the stream carries no field names.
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
	public class FinishDayRequestWorkflowData : ICloneable, IEquatable<FinishDayRequestWorkflowData>, IUpdatable<FinishDayRequestWorkflowData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "FinishDayRequestWorkflow";
		public PrimeSelectionType SelectionType { get { return PrimeSelectionType.FinishDayRequestWorkflow; } }
		virtual public Object MyId { get { return Id; } }
		/// <summary>
		/// MyId is the integer Id, so a request with Id 17 has the key
		/// "FinishDayRequestWorkflow_17".
		/// </summary>
		virtual public string Key { get { return BaseKey + "_" + MyId; } }
		virtual public string Image { get { return "FinishDayRequestWorkflow16"; } }
		virtual public Dictionary<string, string> GetCommands() { Dictionary<string, string> Result = new Dictionary<string, string>(); Result.Add("New", "NewFinishDayRequestWorkflow"); return Result; }

		public int Id { get; set; }
		public DateTime BeginDate { get; set; }
		public DateTime EndDate { get; set; }
		public int ProposalById { get; set; }
		public string ProposalReason { get; set; }
		public DateTime CreatedDate { get; set; }
		public bool? IsRejected { get; set; }
		public string DecisionReason { get; set; }
		public DateTime? DecisionDate { get; set; }
		public bool OverrideFinishDays { get; set; }
		public bool OverrideAbsences { get; set; }
		public int? AnsweredBy { get; set; }

		public FinishDayRequestWorkflowData() { }
		public FinishDayRequestWorkflowData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this, info, context); }

		/// <summary>
		/// Every field is a value type, a nullable or an immutable string, so this field-by-field
		/// copy shares nothing mutable with the original.
		/// </summary>
		virtual public object Clone()
		{
			FinishDayRequestWorkflowData Result = new FinishDayRequestWorkflowData();
			Result.Id = this.Id;
			Result.BeginDate = this.BeginDate;
			Result.EndDate = this.EndDate;
			Result.ProposalById = this.ProposalById;
			Result.ProposalReason = this.ProposalReason;
			Result.CreatedDate = this.CreatedDate;
			Result.IsRejected = this.IsRejected;
			Result.DecisionReason = this.DecisionReason;
			Result.DecisionDate = this.DecisionDate;
			Result.OverrideFinishDays = this.OverrideFinishDays;
			Result.OverrideAbsences = this.OverrideAbsences;
			Result.AnsweredBy = this.AnsweredBy;
			return Result;
		}

		virtual public bool Equals(FinishDayRequestWorkflowData other)
		{
			if (other == null) { return (false); }
			if (this.Id != other.Id) { return (false); }
			// DateTime equality compares ticks only, so two dates that differ just in Kind count
			// as equal here, even though ToBinary keeps the Kind distinct on the wire.
			if (this.BeginDate != other.BeginDate) { return (false); }
			if (this.EndDate != other.EndDate) { return (false); }
			if (this.ProposalById != other.ProposalById) { return (false); }
			if (this.ProposalReason != other.ProposalReason) { return (false); }
			if (this.CreatedDate != other.CreatedDate) { return (false); }
			// Lifted comparison on the nullables treats two nulls as equal and null versus false
			// as different.
			if (this.IsRejected != other.IsRejected) { return (false); }
			if (this.DecisionReason != other.DecisionReason) { return (false); }
			if (this.DecisionDate != other.DecisionDate) { return (false); }
			if (this.OverrideFinishDays != other.OverrideFinishDays) { return (false); }
			if (this.OverrideAbsences != other.OverrideAbsences) { return (false); }
			if (this.AnsweredBy != other.AnsweredBy) { return (false); }
			return true;
		}

		virtual public void Update(FinishDayRequestWorkflowData item)
		{
			this.Id = item.Id;
			this.BeginDate = item.BeginDate;
			this.EndDate = item.EndDate;
			this.ProposalById = item.ProposalById;
			this.ProposalReason = item.ProposalReason;
			this.CreatedDate = item.CreatedDate;
			this.IsRejected = item.IsRejected;
			this.DecisionReason = item.DecisionReason;
			this.DecisionDate = item.DecisionDate;
			this.OverrideFinishDays = item.OverrideFinishDays;
			this.OverrideAbsences = item.OverrideAbsences;
			this.AnsweredBy = item.AnsweredBy;
		}
		virtual public void Deserialize(BinaryReader reader)
		{
			// When every optional field is absent, a record takes 39 bytes. That is 4+8+8+4 for
			// the leading fields, one flag byte, 8 for CreatedDate, then three flag bytes, two
			// bool bytes and the final flag.
			this.Id = reader.ReadInt32();
			this.BeginDate = DateTime.FromBinary(reader.ReadInt64());
			this.EndDate = DateTime.FromBinary(reader.ReadInt64());
			// ProposalReason is read as a flag byte followed by a length-prefixed string only when
			// the flag is true. A false flag restores null.
			this.ProposalById = reader.ReadInt32();
			{ bool HasValue = reader.ReadBoolean(); this.ProposalReason = !HasValue ? null : reader.ReadString(); }
			this.CreatedDate = DateTime.FromBinary(reader.ReadInt64());
			// The flag is read first. Only when it is true does a second boolean hold the decision
			// itself, which gives three states.
			this.IsRejected = reader.ReadBoolean() ? reader.ReadBoolean() : (bool?)null;
			{ bool HasValue = reader.ReadBoolean(); this.DecisionReason = !HasValue ? null : reader.ReadString(); }
			this.DecisionDate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
			this.OverrideFinishDays = reader.ReadBoolean();
			this.OverrideAbsences = reader.ReadBoolean();
			this.AnsweredBy = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
		}
		virtual public void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Id);
			// ToBinary packs ticks and Kind into one Int64, so FromBinary restores both.
			writer.Write(this.BeginDate.ToBinary());
			writer.Write(this.EndDate.ToBinary());
			writer.Write(this.ProposalById);
			// An empty string writes a true flag and a zero length, so it comes back as empty
			// rather than null.
			writer.Write(this.ProposalReason != null);
			if (this.ProposalReason != null)
			{
				writer.Write(this.ProposalReason == null ? string.Empty : this.ProposalReason);
			}
			writer.Write(this.CreatedDate.ToBinary());
			writer.Write(this.IsRejected.HasValue);
			if (this.IsRejected.HasValue)
			{
				writer.Write(this.IsRejected.Value);
			}
			writer.Write(this.DecisionReason != null);
			if (this.DecisionReason != null)
			{
				writer.Write(this.DecisionReason == null ? string.Empty : this.DecisionReason);
			}
			writer.Write(this.DecisionDate.HasValue);
			if (this.DecisionDate.HasValue)
			{
				// With a decision recorded, this adds 8 bytes, IsRejected adds 1 and AnsweredBy
				// adds 4, giving 52 bytes plus the two strings.
				writer.Write(this.DecisionDate.Value.ToBinary());
			}
			writer.Write(this.OverrideFinishDays);
			writer.Write(this.OverrideAbsences);
			writer.Write(this.AnsweredBy.HasValue);
			if (this.AnsweredBy.HasValue)
			{
				writer.Write(this.AnsweredBy.Value);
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
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
