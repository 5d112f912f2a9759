/*
 * Holds one absence workflow record: a proposed period with its type, proposer and reason, plus
 * nullable decision fields. Clone, Equals and Update each walk the same twelve properties.
 * Serialize and Deserialize share a positional binary layout in which every string and nullable
 * field carries a leading presence flag. The ISerializable constructor and GetObjectData send
 * runtime serialization through the BinarySerializable helper. Setting a property raises no event;
 * RaiseChanges notifies bindings in one step.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
    [Serializable]
    public class AbsenceWorkflowData : ICloneable, IEquatable<AbsenceWorkflowData>, IUpdatable<AbsenceWorkflowData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Common

        public const string BaseKey = "AbsenceWorkflow";

        public PrimeSelectionType SelectionType
        { get { return PrimeSelectionType.AbsenceWorkflow; } }

        /// <summary>
        /// Key joins the prefix and the integer Id, so Id 7 gives "AbsenceWorkflow_7".
        /// </summary>
        public virtual object MyId => Id;

        public virtual string Key => "AbsenceWorkflow_" + MyId?.ToString();

        public virtual string Image => "AbsenceWorkflow16";

        /// <summary>
        /// Returns a new single-entry map on each call, so callers can change it freely; "New" maps
        /// to "NewAbsenceWorkflow".
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> list = new Dictionary<string, string>
            {
                { "New", "NewAbsenceWorkflow" }
            };
            return list;
        }
        #endregion

        #region Properties

        public int Id { get; set; }

        public int AbsenceTypeId { get; set; }

        public DateTime BeginDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool IsHalfDay { get; set; }

        public int ProposalById { get; set; }

        public string ProposalReason { get; set; }

        public DateTime CreatedDate { get; set; }

        public bool? IsRejected { get; set; }

        public string DecisionReason { get; set; }

        public DateTime? DecisionDate { get; set; }

        public int? AnsweredBy { get; set; }
        #endregion

        #region factory, Clone, BinarySerializable

        public AbsenceWorkflowData()
            : base()
        { }

        /// <summary>
        /// Serialization support for Binary Serializer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public AbsenceWorkflowData(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Runtime deserialization enters here, and the shared helper fills this new instance;
            // it pairs with GetObjectData.
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies all twelve properties. None is a mutable reference, so the clone does not depend
        /// on this instance, and it has no event subscribers.
        /// </summary>
        public virtual object Clone()
        {
            AbsenceWorkflowData newObj = new AbsenceWorkflowData();

            // simple properties

            newObj.Id = Id;

            newObj.AbsenceTypeId = AbsenceTypeId;

            newObj.BeginDate = BeginDate;

            newObj.EndDate = EndDate;

            newObj.IsHalfDay = IsHalfDay;

            newObj.ProposalById = ProposalById;

            newObj.ProposalReason = ProposalReason;

            newObj.CreatedDate = CreatedDate;

            newObj.IsRejected = IsRejected;

            newObj.DecisionReason = DecisionReason;

            newObj.DecisionDate = DecisionDate;

            newObj.AnsweredBy = AnsweredBy;

            return newObj;
        }

        /// <summary>
        /// Compares every property and stops at the first mismatch. The nullable comparisons treat
        /// null as equal only to null, so an IsRejected of null is not equal to false.
        /// </summary>
        public virtual bool Equals(AbsenceWorkflowData other)
        {
            if (other == null)
                return false;

            if (Id != other.Id)
                return false;

            if (AbsenceTypeId != other.AbsenceTypeId)
                return false;

            if (BeginDate != other.BeginDate)
                return false;

            if (EndDate != other.EndDate)
                return false;

            if (IsHalfDay != other.IsHalfDay)
                return false;

            if (ProposalById != other.ProposalById)
                return false;

            if (ProposalReason != other.ProposalReason)
                return false;

            if (CreatedDate != other.CreatedDate)
                return false;

            if (IsRejected != other.IsRejected)
                return false;

            if (DecisionReason != other.DecisionReason)
                return false;

            if (DecisionDate != other.DecisionDate)
                return false;

            if (AnsweredBy != other.AnsweredBy)
                return false;

            return true;
        }

        /// <summary>
        /// Replaces all twelve values, Id included, with those of item. A null item throws
        /// NullReferenceException, and no change event is raised.
        /// </summary>
        public virtual void Update(AbsenceWorkflowData item)
        {
            Id = item.Id;

            AbsenceTypeId = item.AbsenceTypeId;

            BeginDate = item.BeginDate;

            EndDate = item.EndDate;

            IsHalfDay = item.IsHalfDay;

            ProposalById = item.ProposalById;

            ProposalReason = item.ProposalReason;

            CreatedDate = item.CreatedDate;

            IsRejected = item.IsRejected;

            DecisionReason = item.DecisionReason;

            DecisionDate = item.DecisionDate;

            AnsweredBy = item.AnsweredBy;
        }

        /// <summary>
        /// Mirrors Serialize field for field; the fixed block of six values comes first, and then
        /// each string or nullable value is read only when its flag is true.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            Id = reader.ReadInt32();

            AbsenceTypeId = reader.ReadInt32();

            BeginDate = DateTime.FromBinary(reader.ReadInt64());

            EndDate = DateTime.FromBinary(reader.ReadInt64());

            IsHalfDay = reader.ReadBoolean();

            ProposalById = reader.ReadInt32();

            if (reader.ReadBoolean())
            { ProposalReason = reader.ReadString(); }
            else
            { ProposalReason = null; }


            CreatedDate = DateTime.FromBinary(reader.ReadInt64());

            // IsRejected is stored as two booleans, presence and then value, so null, false and
            // true round-trip as three separate states.
            if (reader.ReadBoolean())
            { IsRejected = reader.ReadBoolean(); }
            else
            { IsRejected = null; }


            if (reader.ReadBoolean())
            { DecisionReason = reader.ReadString(); }
            else
            { DecisionReason = null; }


            // When the flag is false, no eight-byte date is consumed and the next read is the
            // following flag.
            if (reader.ReadBoolean())
            { DecisionDate = DateTime.FromBinary(reader.ReadInt64()); }
            else
            { DecisionDate = null; }


            if (reader.ReadBoolean())
            { AnsweredBy = reader.ReadInt32(); }
            else
            { AnsweredBy = null; }
        }

        /// <summary>
        /// Writes fields in the order Deserialize reads them. With every optional field null the
        /// record takes 4+4+8+8+1+4+1+8+1+1+1+1 = 42 bytes; a set DecisionDate adds 8 and a set
        /// AnsweredBy adds 4.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(Id);

            writer.Write(AbsenceTypeId);

            writer.Write(BeginDate.ToBinary());

            writer.Write(EndDate.ToBinary());

            writer.Write(IsHalfDay);

            writer.Write(ProposalById);

            // A string is written as a presence flag followed by BinaryWriter's length-prefixed
            // string, which keeps null and empty distinct.
            writer.Write(ProposalReason != null);
            if (ProposalReason != null)
            { writer.Write(ProposalReason??string.Empty); }


            writer.Write(CreatedDate.ToBinary());

            writer.Write(IsRejected != null);
            if (IsRejected != null)
            { writer.Write(IsRejected.Value); }


            writer.Write(DecisionReason != null);
            if (DecisionReason != null)
            { writer.Write(DecisionReason??string.Empty); }


            writer.Write(DecisionDate != null);
            if (DecisionDate != null)
            { writer.Write(DecisionDate.Value.ToBinary()); }


            writer.Write(AnsweredBy != null);
            if (AnsweredBy != null)
            { writer.Write(AnsweredBy.Value); }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Passes an empty name, which tells listeners that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent(string.Empty);
        }
        #endregion

    }

}
