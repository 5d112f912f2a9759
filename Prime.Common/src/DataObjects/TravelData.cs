/*
 * Holds one travel record as a flat set of properties and supplies the copy, compare, update and
 * persistence operations required by its interfaces. Clone, Equals, Update, Serialize and
 * Deserialize each cover the same nineteen properties in declaration order, so any new property
 * must be added to all five at the same position. Serialize and Deserialize share a positional
 * binary layout with no names or version marker; reference-type and nullable fields carry a
 * one-byte presence flag. The ISerializable constructor and GetObjectData delegate to
 * BinarySerializable, and change events fire only through the explicit raise methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Common;
using System.Runtime.Serialization;
using System.IO;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	[Serializable]
	public class TravelData : ICloneable, IEquatable<TravelData>, IUpdatable<TravelData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
        /// <summary>
        /// Key builds its prefix from its own literal, so this constant and the keys produced by
        /// Key can be changed independently.
        /// </summary>
        public const string BaseKey = "Travel";

		/// <summary>
		/// Gets the type key reference
		/// </summary>
		public PrimeSelectionType SelectionType
		{
			// Not virtual, so a derived class cannot override the selection type it reports.
			get { return PrimeSelectionType.Travel; }
		}

		/// <summary>
		/// Gets the save mechanism unique identifier
		/// </summary>
		public virtual object MyId
		{
			// Boxes the Guid Id, so the value is never null and the null-conditional in Key always
			// calls ToString.
			get { return this.Id; }
		}


		/// <summary>
		/// Gets the item key unique identifier
		/// </summary>
		public virtual string Key
		{
			get { return "Travel_" + MyId?.ToString(); }
		}


		/// <summary>
		/// Gets the image key to be used when searching for item related image icons
		/// </summary>
		public virtual string Image
		{
			get { return "Travel16"; }
		}

		/// <summary>
		/// Fetch basic and extra commands for the item
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			// Each call returns a new dictionary with a single entry, New mapped to NewTravel, so
			// callers may change it freely.
			var list = new Dictionary<string, string>();
			list.Add("New", "NewTravel");
			return list;
		}

        /// <summary>
        /// Serialize and Deserialize walk these properties in this order by hand; changing the
        /// order inside either method breaks streams written earlier.
        /// </summary>
        public System.Guid Id { get; set; }
        public string Description { get; set; }
        public System.DateTime DateFrom { get; set; }
        public System.DateTime DateTo { get; set; }
        public double Duration { get; set; }
        public int StateId { get; set; }
        public int CountryId { get; set; }
        public string Comment { get; set; }
        public int Number { get; set; }
        public Nullable<int> EmployeeId { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> ProjectId { get; set; }
        public Nullable<System.Guid> ProjectTaskGuid { get; set; }
        public bool OverNight { get; set; }
        public bool BreakFast { get; set; }
        public int BreakFastDays { get; set; }
        public int TravelCosts { get; set; }
        public int CanceledTravelCosts { get; set; }
        public decimal Amount { get; set; }


        public TravelData()
        {
        }


        /// <summary>
        /// Called by the runtime during deserialization; it assigns nothing itself and passes the
        /// instance, info and context to BinarySerializable.CreateObject.
        /// </summary>
        public TravelData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// All property types are value types or immutable strings, so the copy shares no mutable
        /// state; event subscribers are not copied.
        /// </summary>
        public virtual object Clone()
        {
            var item = new TravelData();
            item.Id = this.Id;
            item.Description = this.Description;
            item.DateFrom = this.DateFrom;
            item.DateTo = this.DateTo;
            item.Duration = this.Duration;
            item.StateId = this.StateId;
            item.CountryId = this.CountryId;
            item.Comment = this.Comment;
            item.Number = this.Number;
            item.EmployeeId = this.EmployeeId;
            item.CustomerId = this.CustomerId;
            item.ProjectId = this.ProjectId;
            item.ProjectTaskGuid = this.ProjectTaskGuid;
            item.OverNight = this.OverNight;
            item.BreakFast = this.BreakFast;
            item.BreakFastDays = this.BreakFastDays;
            item.TravelCosts = this.TravelCosts;
            item.CanceledTravelCosts = this.CanceledTravelCosts;
            item.Amount = this.Amount;
            return item;
        }


        /// <summary>
        /// Comparison operation
        /// </summary>
        public virtual bool Equals(TravelData other)
        {
            // Returns false for null; after that, comparison stops at the first property that
            // differs.
            if (other == null)
            {
                return false;
            }
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.Description != other.Description)
            {
                return false;
            }
            // DateTime equality compares ticks only and ignores Kind, which Serialize does
            // preserve.
            if (this.DateFrom != other.DateFrom)
            {
                return false;
            }
            if (this.DateTo != other.DateTo)
            {
                return false;
            }
            // Double equality treats NaN as unequal to itself, so a record whose Duration is NaN
            // is not Equal even to its own Clone.
            if (this.Duration != other.Duration)
            {
                return false;
            }
            if (this.StateId != other.StateId)
            {
                return false;
            }
            if (this.CountryId != other.CountryId)
            {
                return false;
            }
            if (this.Comment != other.Comment)
            {
                return false;
            }
            if (this.Number != other.Number)
            {
                return false;
            }
            // Lifted Nullable equality: null matches only null, and otherwise the values are
            // compared.
            if (!(this.EmployeeId==other.EmployeeId))
            {
                return false;
            }
            if (!(this.CustomerId==other.CustomerId))
            {
                return false;
            }
            if (!(this.ProjectId==other.ProjectId))
            {
                return false;
            }
            if (!(this.ProjectTaskGuid==other.ProjectTaskGuid))
            {
                return false;
            }
            if (this.OverNight != other.OverNight)
            {
                return false;
            }
            if (this.BreakFast != other.BreakFast)
            {
                return false;
            }
            if (this.BreakFastDays != other.BreakFastDays)
            {
                return false;
            }
            if (this.TravelCosts != other.TravelCosts)
            {
                return false;
            }
            if (this.CanceledTravelCosts != other.CanceledTravelCosts)
            {
                return false;
            }
            // Decimal equality ignores scale, so 10m and 10.00m match here.
            if (this.Amount != other.Amount)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Update contents with the given object properties
        /// </summary>
        public virtual void Update(TravelData item)
        {
            // Copies every property, Id included, without raising PropertyChanged; a null item
            // throws NullReferenceException on the first read.
            this.Id = item.Id;
            this.Description = item.Description;
            this.DateFrom = item.DateFrom;
            this.DateTo = item.DateTo;
            this.Duration = item.Duration;
            this.StateId = item.StateId;
            this.CountryId = item.CountryId;
            this.Comment = item.Comment;
            this.Number = item.Number;
            this.EmployeeId = item.EmployeeId;
            this.CustomerId = item.CustomerId;
            this.ProjectId = item.ProjectId;
            this.ProjectTaskGuid = item.ProjectTaskGuid;
            this.OverNight = item.OverNight;
            this.BreakFast = item.BreakFast;
            this.BreakFastDays = item.BreakFastDays;
            this.TravelCosts = item.TravelCosts;
            this.CanceledTravelCosts = item.CanceledTravelCosts;
            this.Amount = item.Amount;
        }

        
        /// <summary>
        /// Deserialization to read back a serialized set of data
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            // Reads must mirror Serialize exactly in order and width, because the stream has no
            // field names; a short stream makes the Guid constructor or a later read throw.
            this.Id = new System.Guid(reader.ReadBytes(16));
            // Description carries a presence flag, so null and an empty string are kept distinct,
            // unlike a travel cost record, whose Description is written without one.
            if (reader.ReadBoolean())
            {
                this.Description = reader.ReadString();
            }
            else
            {
                this.Description = (string)null;
            }

            // FromBinary restores both the ticks and the Kind that ToBinary packed into the Int64.
            this.DateFrom = System.DateTime.FromBinary(reader.ReadInt64());
            this.DateTo = System.DateTime.FromBinary(reader.ReadInt64());
            // Duration is an 8-byte double, and NaN or infinity round-trip unchanged.
            this.Duration = reader.ReadDouble();
            this.StateId = reader.ReadInt32();
            this.CountryId = reader.ReadInt32();
            if (reader.ReadBoolean())
            {
                this.Comment = reader.ReadString();
            }
            else
            {
                this.Comment = (string)null;
            }

            this.Number = reader.ReadInt32();
            // Each nullable field is read as a flag byte followed by a value only when the flag is
            // true; otherwise the property is set to null.
            if (reader.ReadBoolean())
            {
                this.EmployeeId = reader.ReadInt32();
            }
            else
            {
                this.EmployeeId = (Nullable<int>)null;
            }

            if (reader.ReadBoolean())
            {
                this.CustomerId = reader.ReadInt32();
            }
            else
            {
                this.CustomerId = (Nullable<int>)null;
            }

            if (reader.ReadBoolean())
            {
                this.ProjectId = reader.ReadInt32();
            }
            else
            {
                this.ProjectId = (Nullable<int>)null;
            }

            if (reader.ReadBoolean())
            {
                this.ProjectTaskGuid = new System.Guid(reader.ReadBytes(16));
            }
            else
            {
                this.ProjectTaskGuid = (Nullable<System.Guid>)null;
            }

            // Each bool takes one byte, read in the same order Serialize writes them.
            this.OverNight = reader.ReadBoolean();
            this.BreakFast = reader.ReadBoolean();
            this.BreakFastDays = reader.ReadInt32();
            this.TravelCosts = reader.ReadInt32();
            this.CanceledTravelCosts = reader.ReadInt32();
            this.Amount = reader.ReadDecimal();
        }

        /// <summary>
        /// Serialize content to a stream
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Raw 16 Guid bytes with no length prefix, matching ReadBytes(16).
            writer.Write(this.Id.ToByteArray());
            // The flag is written first so that Deserialize knows whether a length-prefixed string
            // follows.
            writer.Write(this.Description != null);
            if (this.Description != null) {
            	writer.Write(Description ?? String.Empty);
            }
            writer.Write(this.DateFrom.ToBinary());
            writer.Write(this.DateTo.ToBinary());
            writer.Write(this.Duration);
            writer.Write(this.StateId);
            writer.Write(this.CountryId);
            writer.Write(this.Comment != null);
            if (this.Comment != null) {
            	writer.Write(Comment ?? String.Empty);
            }
            writer.Write(this.Number);
            // Example: EmployeeId = 42 writes true and then four bytes; null writes only a false
            // byte, so that record is four bytes shorter.
            writer.Write(EmployeeId.HasValue);
            if (EmployeeId.HasValue) {
            	writer.Write(EmployeeId.GetValueOrDefault());
            }
            writer.Write(CustomerId.HasValue);
            if (CustomerId.HasValue) {
            	writer.Write(CustomerId.GetValueOrDefault());
            }
            writer.Write(ProjectId.HasValue);
            if (ProjectId.HasValue) {
            	writer.Write(ProjectId.GetValueOrDefault());
            }
            writer.Write(ProjectTaskGuid.HasValue);
            if (ProjectTaskGuid.HasValue) {
            	writer.Write(ProjectTaskGuid.GetValueOrDefault().ToByteArray());
            }
            writer.Write(this.OverNight);
            writer.Write(this.BreakFast);
            writer.Write(this.BreakFastDays);
            writer.Write(this.TravelCosts);
            writer.Write(this.CanceledTravelCosts);
            writer.Write(this.Amount);
		}

		/// <summary>
		/// Serialize content into the serialization info
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context )
		{
			// Counterpart of the SerializationInfo constructor; both delegate to
			// BinarySerializable.
			BinarySerializable.GetObjectData(this, info, context);
		}

        #region Notifications

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // The local copy guards against the last handler being removed between the null check
            // and the invocation.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Forwards to RaisePropertyChangedEvent; the auto-properties never call it, so assigning a
        /// property raises no event.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // An empty name signals by INotifyPropertyChanged convention that every property may
            // have changed.
            RaisePropertyChangedEvent("");
        }

        #endregion

    }
}
