/*
 * Carries a to-do item: customer and project links, title and description, a set of lifecycle
 * timestamps, state, priority, effort and the ids of its creator and assignees. Clone, Equals and
 * Update walk all twenty-three properties in one order, and Serialize and Deserialize follow that
 * same order to build a compact binary record. Each nullable property and each string is preceded
 * by a one-byte presence flag, and its value is written only when present. Because of this, nulls
 * survive a round trip. By contrast, the other data objects here turn null strings into empty
 * ones. Setters raise no events, so change notification goes through RaisePropertyChangedEvent and
 * RaiseChanges.
 */
using System;
using System.Runtime.Serialization;
using Prime.Common;
using System.IO;
using Prime.Messaging.Binary;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
namespace Prime.DataObjects
{
    [Serializable]
    public class TodoData : ICloneable, IEquatable<TodoData>, IUpdatable<TodoData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "Todo";

        public PrimeSelectionType SelectionType => PrimeSelectionType.Todo;

        public virtual object MyId => this.Id;
        public virtual string Key => "Todo_" + MyId;
        public virtual string Image => "Todo16";

        public virtual Dictionary<string, string> GetCommands()
        {
            var ret = new Dictionary<string, string>();
            ret.Add("New", "NewTodo");
            return ret;
        }

        public int Id { get; set; }
		public int CustomerId { get; set; }
		public Guid? ProjectTaskGuid { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// CreatedAt is the only non-nullable timestamp, and it is always written in the binary
		/// form, even when unset.
		/// </summary>
		public DateTime CreatedAt { get; set; }
		public DateTime? EditedAt { get; set; }
		public DateTime? FinishedAt { get; set; }
		public DateTime? Starting { get; set; }
		public DateTime? FinishedTill { get; set; }
		public int? AssignedEmployee { get; set; }
		public DateTime? WaitingAt { get; set; }
		public DateTime? DeniedAt { get; set; }
		public DateTime? RejectedAt { get; set; }
		public DateTime? CanceledAt { get; set; }
		public DateTime? DoneAt { get; set; }
		public int CurrentStateId { get; set; }
		public int TodoPriority { get; set; }
		public decimal? EffortEstimated { get; set; }
		public int? Complexity { get; set; }
		public int? ProjectId { get; set; }
		public int? AssignedById { get; set; }
		public int CreatedById { get; set; }


        public TodoData()
        {
        }

        public TodoData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            // All properties are value types, nullable value types or strings, so this copy is
            // independent of the original.
            var ret = new TodoData();
			ret.Id = this.Id;
			ret.CustomerId = this.CustomerId;
			ret.ProjectTaskGuid = this.ProjectTaskGuid;
			ret.Title = this.Title;
			ret.Description = this.Description;
			ret.CreatedAt = this.CreatedAt;
			ret.EditedAt = this.EditedAt;
			ret.FinishedAt = this.FinishedAt;
			ret.Starting = this.Starting;
			ret.FinishedTill = this.FinishedTill;
			ret.AssignedEmployee = this.AssignedEmployee;
			ret.WaitingAt = this.WaitingAt;
			ret.DeniedAt = this.DeniedAt;
			ret.RejectedAt = this.RejectedAt;
			ret.CanceledAt = this.CanceledAt;
			ret.DoneAt = this.DoneAt;
			ret.CurrentStateId = this.CurrentStateId;
			ret.TodoPriority = this.TodoPriority;
			ret.EffortEstimated = this.EffortEstimated;
			ret.Complexity = this.Complexity;
			ret.ProjectId = this.ProjectId;
			ret.AssignedById = this.AssignedById;
			ret.CreatedById = this.CreatedById;
            return ret;
        }

        public virtual bool Equals(TodoData other)
        {
            // The cast to Object makes this a reference null check, and a null argument gives
            // false.
            if ((Object)other == null)
                return false;

            if (this.Id != other.Id)
                return false;
            if (this.CustomerId != other.CustomerId)
                return false;
            // Comparing nullables with != treats two nulls as equal and a null against any value
            // as different.
            if (this.ProjectTaskGuid != other.ProjectTaskGuid)
                return false;
            if (this.Title != other.Title)
                return false;
            if (this.Description != other.Description)
                return false;
            // DateTime equality compares ticks only, so two times with the same ticks but
            // different Kind count as equal.
            if (this.CreatedAt != other.CreatedAt)
                return false;
            if (this.EditedAt != other.EditedAt)
                return false;
            if (this.FinishedAt != other.FinishedAt)
                return false;
            if (this.Starting != other.Starting)
                return false;
            if (this.FinishedTill != other.FinishedTill)
                return false;
            if (this.AssignedEmployee != other.AssignedEmployee)
                return false;
            if (this.WaitingAt != other.WaitingAt)
                return false;
            if (this.DeniedAt != other.DeniedAt)
                return false;
            if (this.RejectedAt != other.RejectedAt)
                return false;
            if (this.CanceledAt != other.CanceledAt)
                return false;
            if (this.DoneAt != other.DoneAt)
                return false;
            if (this.CurrentStateId != other.CurrentStateId)
                return false;
            if (this.TodoPriority != other.TodoPriority)
                return false;
            // Decimal equality is numeric, so 1.0 and 1.00 match even though their scales differ.
            if (this.EffortEstimated != other.EffortEstimated)
                return false;
            if (this.Complexity != other.Complexity)
                return false;
            if (this.ProjectId != other.ProjectId)
                return false;
            if (this.AssignedById != other.AssignedById)
                return false;
            if (this.CreatedById != other.CreatedById)
                return false;
            return true;
        }
        public virtual void Update(TodoData item)
        {
            // Id is overwritten along with everything else, and no PropertyChanged event is
            // raised.
            this.Id = item.Id;
            this.CustomerId = item.CustomerId;
            this.ProjectTaskGuid = item.ProjectTaskGuid;
            this.Title = item.Title;
            this.Description = item.Description;
            this.CreatedAt = item.CreatedAt;
            this.EditedAt = item.EditedAt;
            this.FinishedAt = item.FinishedAt;
            this.Starting = item.Starting;
            this.FinishedTill = item.FinishedTill;
            this.AssignedEmployee = item.AssignedEmployee;
            this.WaitingAt = item.WaitingAt;
            this.DeniedAt = item.DeniedAt;
            this.RejectedAt = item.RejectedAt;
            this.CanceledAt = item.CanceledAt;
            this.DoneAt = item.DoneAt;
            this.CurrentStateId = item.CurrentStateId;
            this.TodoPriority = item.TodoPriority;
            this.EffortEstimated = item.EffortEstimated;
            this.Complexity = item.Complexity;
            this.ProjectId = item.ProjectId;
            this.AssignedById = item.AssignedById;
            this.CreatedById = item.CreatedById;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            // Fields must be read in exactly the order Serialize wrote them, because a single
            // misread shifts every later field.
            Id = reader.ReadInt32();
			CustomerId = reader.ReadInt32();
			// Each optional field starts with a presence byte. When it is false, no value bytes
			// follow and the property is set to null.
			var ProjectTaskGuid_notnull = reader.ReadBoolean();
            ProjectTaskGuid = ProjectTaskGuid_notnull ? new Guid(reader.ReadBytes(16)) : default(Guid?);
			var Title_notnull = reader.ReadBoolean();
            Title = Title_notnull ? reader.ReadString() : default(string);
			var Description_notnull = reader.ReadBoolean();
            Description = Description_notnull ? reader.ReadString() : default(string);
			// FromBinary restores the ticks and Kind that ToBinary packed into one 64-bit value.
			// Local times are converted through UTC, so they come back in the reading machine's
			// time zone.
			CreatedAt = System.DateTime.FromBinary(reader.ReadInt64());
			var EditedAt_notnull = reader.ReadBoolean();
            EditedAt = EditedAt_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var FinishedAt_notnull = reader.ReadBoolean();
            FinishedAt = FinishedAt_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var Starting_notnull = reader.ReadBoolean();
            Starting = Starting_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var FinishedTill_notnull = reader.ReadBoolean();
            FinishedTill = FinishedTill_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var AssignedEmployee_notnull = reader.ReadBoolean();
            AssignedEmployee = AssignedEmployee_notnull ? reader.ReadInt32() : default(int?);
			var WaitingAt_notnull = reader.ReadBoolean();
            WaitingAt = WaitingAt_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var DeniedAt_notnull = reader.ReadBoolean();
            DeniedAt = DeniedAt_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var RejectedAt_notnull = reader.ReadBoolean();
            RejectedAt = RejectedAt_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var CanceledAt_notnull = reader.ReadBoolean();
            CanceledAt = CanceledAt_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			var DoneAt_notnull = reader.ReadBoolean();
            DoneAt = DoneAt_notnull ? System.DateTime.FromBinary(reader.ReadInt64()) : default(System.DateTime?);
			CurrentStateId = reader.ReadInt32();
			TodoPriority = reader.ReadInt32();
			var EffortEstimated_notnull = reader.ReadBoolean();
            // ReadDecimal consumes the 16 bytes written by Write(decimal), so the scale is
            // preserved.
            EffortEstimated = EffortEstimated_notnull ? reader.ReadDecimal() : default(decimal?);
			var Complexity_notnull = reader.ReadBoolean();
            Complexity = Complexity_notnull ? reader.ReadInt32() : default(int?);
			var ProjectId_notnull = reader.ReadBoolean();
            ProjectId = ProjectId_notnull ? reader.ReadInt32() : default(int?);
			var AssignedById_notnull = reader.ReadBoolean();
            AssignedById = AssignedById_notnull ? reader.ReadInt32() : default(int?);
			// CreatedById is the last field and carries no presence flag.
			CreatedById = reader.ReadInt32();

        }
        public virtual void Serialize(BinaryWriter writer)
        {
            // With every optional field null the record is 45 bytes: five 4-byte ints, the 8-byte
            // CreatedAt and seventeen 1-byte flags. A Title of "Fix" adds a true flag's value of
            // one length byte plus three characters, giving 49.
            writer.Write(Id);
			writer.Write(CustomerId);
			// The flag goes before the value so Deserialize knows whether to read the 16 Guid
			// bytes.
			writer.Write(ProjectTaskGuid != null);
                if( ProjectTaskGuid != null)
                    writer.Write(((Guid)ProjectTaskGuid).ToByteArray());
			writer.Write(Title != null);
                // An empty Title is written with a true flag and a zero length, so it comes back
                // as empty, distinct from null.
                if( Title != null)
                    writer.Write(Title ?? String.Empty);
			writer.Write(Description != null);
                if( Description != null)
                    writer.Write(Description ?? String.Empty);
			// CreatedAt has no flag, so its default value is still written as eight bytes.
			writer.Write(CreatedAt.ToBinary());
			writer.Write(EditedAt != null);
                if( EditedAt != null)
                    writer.Write(((System.DateTime)EditedAt).ToBinary());
			writer.Write(FinishedAt != null);
                if( FinishedAt != null)
                    writer.Write(((System.DateTime)FinishedAt).ToBinary());
			writer.Write(Starting != null);
                if( Starting != null)
                    writer.Write(((System.DateTime)Starting).ToBinary());
			writer.Write(FinishedTill != null);
                if( FinishedTill != null)
                    writer.Write(((System.DateTime)FinishedTill).ToBinary());
			writer.Write(AssignedEmployee != null);
                // AssignedEmployee takes 4 bytes after its flag when set, and only the flag byte
                // when null.
                if( AssignedEmployee != null)
                    writer.Write((int)AssignedEmployee);
			writer.Write(WaitingAt != null);
                if( WaitingAt != null)
                    writer.Write(((System.DateTime)WaitingAt).ToBinary());
			writer.Write(DeniedAt != null);
                if( DeniedAt != null)
                    writer.Write(((System.DateTime)DeniedAt).ToBinary());
			writer.Write(RejectedAt != null);
                if( RejectedAt != null)
                    writer.Write(((System.DateTime)RejectedAt).ToBinary());
			writer.Write(CanceledAt != null);
                if( CanceledAt != null)
                    writer.Write(((System.DateTime)CanceledAt).ToBinary());
			writer.Write(DoneAt != null);
                if( DoneAt != null)
                    writer.Write(((System.DateTime)DoneAt).ToBinary());
			writer.Write(CurrentStateId);
			writer.Write(TodoPriority);
			writer.Write(EffortEstimated != null);
                // Written as the 16-byte decimal form, which keeps the scale as well as the value.
                if( EffortEstimated != null)
                    writer.Write((decimal)EffortEstimated);
			writer.Write(Complexity != null);
                if( Complexity != null)
                    writer.Write((int)Complexity);
			writer.Write(ProjectId != null);
                if( ProjectId != null)
                    writer.Write((int)ProjectId);
			writer.Write(AssignedById != null);
                if( AssignedById != null)
                    writer.Write((int)AssignedById);
			writer.Write(CreatedById);

        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
            => BinarySerializable.GetObjectData(this, info, context);

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Nothing is raised when no handler is attached.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Subclasses can override this to intercept notifications. Here it only forwards to
            // RaisePropertyChangedEvent.
            this.RaisePropertyChangedEvent(propertyName);
        }
        public void RaiseChanges()
        {
            // An empty property name signals that every property may have changed, for example
            // after Update.
            RaisePropertyChangedEvent("");
        }
        
    }
}
