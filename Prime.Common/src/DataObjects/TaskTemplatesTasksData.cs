/*
 * Holds one node of a task template's task tree. The node has its own Guid, the owning
 * TemplateGuid, an optional ParentGuid, a child count, a position and a root flag, plus
 * scheduling, cost, text and option fields. Every operation walks the same thirty properties field
 * by field: Clone copies, Equals compares and Update overwrites. Serialize and Deserialize write
 * and read a binary layout that must keep an identical order. Optional values travel with a
 * leading presence flag, while plain strings are written as empty when null. Standard .NET
 * serialization goes through the BinarySerializable helper, and change notifications fire only on
 * explicit calls.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.Messaging.Binary;
using System.IO;

#endregion

namespace Prime.DataObjects
{
	[System.Serializable()]
	public class TaskTemplatesTasksData : ICloneable, IEquatable<TaskTemplatesTasksData>, IUpdatable<TaskTemplatesTasksData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "TaskTemplatesTasks";
		public PrimeSelectionType SelectionType => PrimeSelectionType.TaskTemplatesTasks;
		/// <summary>
		/// Identity is the task Guid alone, so Key is "TaskTemplatesTasks_" followed by that Guid's
		/// hyphenated text; TemplateGuid and ParentGuid take no part in it.
		/// </summary>
		public virtual object MyId => this.Guid;
		public virtual string Key => "TaskTemplatesTasks_" + MyId;
		public virtual string Image => "TaskTemplatesTasks16";
		/// <summary>
		/// Returns a new one-entry dictionary on each call, mapping the "New" action to this type's
		/// command name, so callers can change it freely.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewTaskTemplatesTasks");
			return dic;
		}

		public Guid Guid { get; set; }
		public Guid TemplateGuid { get; set; }
		public Guid? ParentGuid { get; set; }
		public int ChildCount { get; set; }
		public int Position { get; set; }
		public bool IsRoot { get; set; }
		public string Name { get; set; }
		public bool IsHidden { get; set; }
		public short Active { get; set; }
		public decimal Effort { get; set; }
		public short EffortEstimated { get; set; }
		public short AutoCalc { get; set; }
		public bool IsExtern { get; set; }
		public bool IsMilestone { get; set; }
		public decimal Costs { get; set; }
		public decimal Price { get; set; }
		public string LongName { get; set; }
		public string Notice { get; set; }
		public string BrowserInfo { get; set; }
		public bool IsAccompanying { get; set; }
		public int? Duration { get; set; }
		public string DurationUnit { get; set; }
		public string ConstraintType { get; set; }
		public DateTime? ConstraintDate { get; set; }
		public string Number { get; set; }
		public byte Priority { get; set; }
		public byte EMailsInactive { get; set; }
		public byte WarnOverBooked { get; set; }
		public byte DisableOverBooked { get; set; }
		public byte IsAccountableDefault { get; set; }

		///<summary>
		///Initializes a new instance of the <see cref="TaskTemplatesTasksData"/> class.
		///</summary>
		public TaskTemplatesTasksData()
		{
		}
		
		/// <summary>
		/// Used by ISerializable-based formatters; restoring the state is left to
		/// BinarySerializable.CreateObject with this instance.
		/// </summary>
		public TaskTemplatesTasksData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}
		
		/// <summary>
		/// Field-by-field copy; every member is a value type, a nullable value type or an immutable
		/// string, so the clone shares no mutable state with the source.
		/// </summary>
		public virtual object Clone()
		{
			var clone = new TaskTemplatesTasksData();
			clone.Guid = this.Guid;
			clone.TemplateGuid = this.TemplateGuid;
			clone.ParentGuid = this.ParentGuid;
			clone.ChildCount = this.ChildCount;
			clone.Position = this.Position;
			clone.IsRoot = this.IsRoot;
			clone.Name = this.Name;
			clone.IsHidden = this.IsHidden;
			clone.Active = this.Active;
			clone.Effort = this.Effort;
			clone.EffortEstimated = this.EffortEstimated;
			clone.AutoCalc = this.AutoCalc;
			clone.IsExtern = this.IsExtern;
			clone.IsMilestone = this.IsMilestone;
			clone.Costs = this.Costs;
			clone.Price = this.Price;
			clone.LongName = this.LongName;
			clone.Notice = this.Notice;
			clone.BrowserInfo = this.BrowserInfo;
			clone.IsAccompanying = this.IsAccompanying;
			clone.Duration = this.Duration;
			clone.DurationUnit = this.DurationUnit;
			clone.ConstraintType = this.ConstraintType;
			clone.ConstraintDate = this.ConstraintDate;
			clone.Number = this.Number;
			clone.Priority = this.Priority;
			clone.EMailsInactive = this.EMailsInactive;
			clone.WarnOverBooked = this.WarnOverBooked;
			clone.DisableOverBooked = this.DisableOverBooked;
			clone.IsAccountableDefault = this.IsAccountableDefault;
			return clone;
		}

		///<summary>
		///Determines whether the specified <see cref="TaskTemplatesTasksData"/> is equal to this instance.
		///</summary>
		public virtual bool Equals(TaskTemplatesTasksData other)
		{
			// Compares all thirty fields and stops at the first difference. Nullable fields are
			// equal when both are null or both hold the same value. Strings compare by content, so
			// null and empty count as different.
			if (other == null)
				return false;
			if (this.Guid != other.Guid)
				return false;
			if (this.TemplateGuid != other.TemplateGuid)
				return false;
			if (this.ParentGuid != other.ParentGuid)
				return false;
			if (this.ChildCount != other.ChildCount)
				return false;
			if (this.Position != other.Position)
				return false;
			if (this.IsRoot != other.IsRoot)
				return false;
			if (this.Name != other.Name)
				return false;
			if (this.IsHidden != other.IsHidden)
				return false;
			if (this.Active != other.Active)
				return false;
			if (this.Effort != other.Effort)
				return false;
			if (this.EffortEstimated != other.EffortEstimated)
				return false;
			if (this.AutoCalc != other.AutoCalc)
				return false;
			if (this.IsExtern != other.IsExtern)
				return false;
			if (this.IsMilestone != other.IsMilestone)
				return false;
			if (this.Costs != other.Costs)
				return false;
			if (this.Price != other.Price)
				return false;
			if (this.LongName != other.LongName)
				return false;
			if (this.Notice != other.Notice)
				return false;
			if (this.BrowserInfo != other.BrowserInfo)
				return false;
			if (this.IsAccompanying != other.IsAccompanying)
				return false;
			if (this.Duration != other.Duration)
				return false;
			if (this.DurationUnit != other.DurationUnit)
				return false;
			if (this.ConstraintType != other.ConstraintType)
				return false;
			if (this.ConstraintDate != other.ConstraintDate)
				return false;
			if (this.Number != other.Number)
				return false;
			if (this.Priority != other.Priority)
				return false;
			if (this.EMailsInactive != other.EMailsInactive)
				return false;
			if (this.WarnOverBooked != other.WarnOverBooked)
				return false;
			if (this.DisableOverBooked != other.DisableOverBooked)
				return false;
			if (this.IsAccountableDefault != other.IsAccountableDefault)
				return false;
			return true;
		}
		
		/// <summary>
		/// Overwrites all fields, including Guid and ParentGuid, which can move this instance to
		/// another place in the tree. Nothing is raised to PropertyChanged, and item must not be
		/// null.
		/// </summary>
		public virtual void Update(TaskTemplatesTasksData item)
		{
			this.Guid = item.Guid;
			this.TemplateGuid = item.TemplateGuid;
			this.ParentGuid = item.ParentGuid;
			this.ChildCount = item.ChildCount;
			this.Position = item.Position;
			this.IsRoot = item.IsRoot;
			this.Name = item.Name;
			this.IsHidden = item.IsHidden;
			this.Active = item.Active;
			this.Effort = item.Effort;
			this.EffortEstimated = item.EffortEstimated;
			this.AutoCalc = item.AutoCalc;
			this.IsExtern = item.IsExtern;
			this.IsMilestone = item.IsMilestone;
			this.Costs = item.Costs;
			this.Price = item.Price;
			this.LongName = item.LongName;
			this.Notice = item.Notice;
			this.BrowserInfo = item.BrowserInfo;
			this.IsAccompanying = item.IsAccompanying;
			this.Duration = item.Duration;
			this.DurationUnit = item.DurationUnit;
			this.ConstraintType = item.ConstraintType;
			this.ConstraintDate = item.ConstraintDate;
			this.Number = item.Number;
			this.Priority = item.Priority;
			this.EMailsInactive = item.EMailsInactive;
			this.WarnOverBooked = item.WarnOverBooked;
			this.DisableOverBooked = item.DisableOverBooked;
			this.IsAccountableDefault = item.IsAccountableDefault;
		}
		
		/// <summary>
		/// Must mirror Serialize exactly. Each optional field is a boolean flag followed by its
		/// value only when the flag is true. Reading a flag as data, or skipping one, misaligns
		/// every later field.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.Guid = new Guid(reader.ReadBytes(16));
			this.TemplateGuid = new Guid(reader.ReadBytes(16));
			var bParentGuid = reader.ReadBoolean();
			// Example: a root task with no parent stores a single false byte here, while a child
			// stores true followed by the parent's 16 Guid bytes.
			this.ParentGuid = bParentGuid ? new Guid(reader.ReadBytes(16)) : default(Guid?);
			this.ChildCount = reader.ReadInt32();
			this.Position = reader.ReadInt32();
			this.IsRoot = reader.ReadBoolean();
			this.Name = reader.ReadString() ?? string.Empty;
			this.IsHidden = reader.ReadBoolean();
			this.Active = reader.ReadInt16();
			// Decimals are read as 16 bytes each, so Effort, Costs and Price together span 48
			// bytes of the record.
			this.Effort = reader.ReadDecimal();
			this.EffortEstimated = reader.ReadInt16();
			this.AutoCalc = reader.ReadInt16();
			this.IsExtern = reader.ReadBoolean();
			this.IsMilestone = reader.ReadBoolean();
			this.Costs = reader.ReadDecimal();
			this.Price = reader.ReadDecimal();
			// Null strings were written as empty, so LongName, Notice and BrowserInfo come back as
			// empty strings rather than null.
			this.LongName = reader.ReadString() ?? string.Empty;
			this.Notice = reader.ReadString() ?? string.Empty;
			this.BrowserInfo = reader.ReadString() ?? string.Empty;
			this.IsAccompanying = reader.ReadBoolean();
			var bDuration = reader.ReadBoolean();
			this.Duration = bDuration ? reader.ReadInt32() : default(int?);
			this.DurationUnit = reader.ReadString() ?? string.Empty;
			this.ConstraintType = reader.ReadString() ?? string.Empty;
			var bConstraintDate = reader.ReadBoolean();
			// ToBinary and FromBinary carry the DateTime Kind with the ticks; the date is present
			// in the stream only when the preceding flag is true.
			this.ConstraintDate = bConstraintDate ? DateTime.FromBinary(reader.ReadInt64()) : default(DateTime?);
			this.Number = reader.ReadString() ?? string.Empty;
			this.Priority = reader.ReadByte();
			this.EMailsInactive = reader.ReadByte();
			this.WarnOverBooked = reader.ReadByte();
			this.DisableOverBooked = reader.ReadByte();
			this.IsAccountableDefault = reader.ReadByte();
		}
		
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Guid.ToByteArray());
			writer.Write(this.TemplateGuid.ToByteArray());
			// Writes the presence flag first and the 16 Guid bytes only when a parent exists,
			// matching the flag check in Deserialize.
			writer.Write(this.ParentGuid.HasValue);
			if (this.ParentGuid.HasValue)
				writer.Write(this.ParentGuid.GetValueOrDefault().ToByteArray());
			writer.Write(this.ChildCount);
			writer.Write(this.Position);
			writer.Write(this.IsRoot);
			writer.Write(this.Name ?? string.Empty);
			writer.Write(this.IsHidden);
			// Active, EffortEstimated and AutoCalc are shorts and take two bytes each, so the
			// reader must use ReadInt16 for them.
			writer.Write(this.Active);
			writer.Write(this.Effort);
			writer.Write(this.EffortEstimated);
			writer.Write(this.AutoCalc);
			writer.Write(this.IsExtern);
			writer.Write(this.IsMilestone);
			writer.Write(this.Costs);
			writer.Write(this.Price);
			writer.Write(this.LongName ?? string.Empty);
			writer.Write(this.Notice ?? string.Empty);
			writer.Write(this.BrowserInfo ?? string.Empty);
			writer.Write(this.IsAccompanying);
			writer.Write(this.Duration.HasValue);
			// Example: Duration 5 writes a true byte, then the four bytes of 5; a null Duration
			// writes only a false byte, and DurationUnit follows in both cases.
			if (this.Duration.HasValue)
				writer.Write(this.Duration.GetValueOrDefault());
			writer.Write(this.DurationUnit ?? string.Empty);
			writer.Write(this.ConstraintType ?? string.Empty);
			writer.Write(this.ConstraintDate.HasValue);
			if (this.ConstraintDate.HasValue)
				writer.Write(this.ConstraintDate.GetValueOrDefault().ToBinary());
			writer.Write(this.Number ?? string.Empty);
			// The five trailing option bytes are written as single raw bytes, so any value from 0
			// to 255 round-trips unchanged.
			writer.Write(this.Priority);
			writer.Write(this.EMailsInactive);
			writer.Write(this.WarnOverBooked);
			writer.Write(this.DisableOverBooked);
			writer.Write(this.IsAccountableDefault);
		}
		
		/// <summary>
		/// Standard serialization entry point; the cast passes this instance to BinarySerializable
		/// as an IBinarySerializable.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		/// <inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// An empty property name tells bound listeners to refresh every property; call it after
		/// bulk changes such as Update.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent(string.Empty);
		}
	}
}
