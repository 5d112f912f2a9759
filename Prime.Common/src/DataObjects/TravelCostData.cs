/*
 * Holds one travel cost record as a flat set of properties and gives it the copy, compare, update
 * and persistence operations its interfaces require. Clone, Equals, Update, Serialize and
 * Deserialize each visit the same eighteen properties in declaration order, so a new property has
 * to be added to all five at the matching position. Serialize and Deserialize share one positional
 * binary layout with no field names or version marker, while the ISerializable constructor and
 * GetObjectData hand their work to BinarySerializable. Setting a property raises no notification;
 * change events come only from the explicit raise methods.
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
	/// <summary>
	/// Being [Serializable] and implementing ISerializable, the runtime formatter rebuilds
	/// instances through the (SerializationInfo, StreamingContext) constructor below instead of
	/// copying fields.
	/// </summary>
	[Serializable]
	public class TravelCostData : ICloneable, IEquatable<TravelCostData>, IUpdatable<TravelCostData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
        /// <summary>
        /// Key writes its prefix as a separate literal, so changing this constant does not change
        /// the keys that Key produces.
        /// </summary>
        public const string BaseKey = "TravelCost";

		/// <summary>
		/// Gets the type key reference
		/// </summary>
		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TravelCost; }
		}

		/// <summary>
		/// Gets the save mechanism unique identifier
		/// </summary>
		public virtual object MyId
		{
			// Returns Id boxed as an object, so it is never null for this class; two such boxes
			// compare equal through Equals but not through ==, which compares references.
			get { return this.Id; }
		}


		/// <summary>
		/// Gets the item key unique identifier
		/// </summary>
		public virtual string Key
		{
			// Because MyId boxes a Guid, the null-conditional always reaches ToString here; if an
			// override returned null, the result would be just the prefix, since concatenating a
			// null string adds nothing.
			get { return "TravelCost_" + MyId?.ToString(); }
		}


		/// <summary>
		/// Gets the image key to be used when searching for item related image icons
		/// </summary>
		public virtual string Image
		{
			get { return "TravelCost16"; }
		}

		/// <summary>
		/// Fetch basic and extra commands for the item
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			// A new dictionary is built on every call, so a caller may change it without affecting
			// others; it holds one entry, mapping the label New to NewTravelCost.
			var list = new Dictionary<string, string>();
			list.Add("New", "NewTravelCost");
			return list;
		}

        /// <summary>
        /// Serialize and Deserialize follow this declaration order by hand, so reordering these
        /// lines changes nothing, but reordering those two methods breaks every stream written
        /// earlier.
        /// </summary>
        public System.Guid Id { get; set; }
        public System.Guid TravelId { get; set; }
        public System.DateTime BookingDate { get; set; }
        public decimal Amount { get; set; }
        public decimal Tax { get; set; }
        public string Description { get; set; }
        public int AccountTypeId { get; set; }
        public int CategoryId { get; set; }
        public int StateId { get; set; }
        public Nullable<int> VehicleId { get; set; }
        public Nullable<decimal> Distance { get; set; }
        public Nullable<int> Travelers { get; set; }
        public Nullable<System.Guid> CanceledId { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string Comment { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> ProjectId { get; set; }
        public Nullable<System.Guid> ProjectTaskGuid { get; set; }


        public TravelCostData()
        {
        }


        /// <summary>
        /// The runtime calls this constructor when deserializing; it sets nothing itself and passes
        /// the new instance, info and context to BinarySerializable.CreateObject.
        /// </summary>
        public TravelCostData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Every property is a value type or a string, and strings are immutable, so the copy
        /// shares no mutable state with the source; PropertyChanged subscribers are not carried
        /// over.
        /// </summary>
        public virtual object Clone()
        {
            var item = new TravelCostData();
            item.Id = this.Id;
            item.TravelId = this.TravelId;
            item.BookingDate = this.BookingDate;
            item.Amount = this.Amount;
            item.Tax = this.Tax;
            item.Description = this.Description;
            item.AccountTypeId = this.AccountTypeId;
            item.CategoryId = this.CategoryId;
            item.StateId = this.StateId;
            item.VehicleId = this.VehicleId;
            item.Distance = this.Distance;
            item.Travelers = this.Travelers;
            item.CanceledId = this.CanceledId;
            item.CreatedDate = this.CreatedDate;
            item.Comment = this.Comment;
            item.CustomerId = this.CustomerId;
            item.ProjectId = this.ProjectId;
            item.ProjectTaskGuid = this.ProjectTaskGuid;
            return item;
        }


        /// <summary>
        /// Comparison operation
        /// </summary>
        public virtual bool Equals(TravelCostData other)
        {
            // Returns false for null instead of throwing; after that, checking stops at the first
            // property that differs.
            if (other == null)
            {
                return false;
            }
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.TravelId != other.TravelId)
            {
                return false;
            }
            // DateTime equality compares ticks only, so equal ticks with a different Kind count as
            // equal here, although Serialize keeps the Kind.
            if (this.BookingDate != other.BookingDate)
            {
                return false;
            }
            // Decimal equality ignores scale, so 1.5m and 1.50m match even though Serialize writes
            // them as different bytes.
            if (this.Amount != other.Amount)
            {
                return false;
            }
            if (this.Tax != other.Tax)
            {
                return false;
            }
            // String != compares contents ordinally, and null equals only null, so a null
            // Description and an empty one differ here.
            if (this.Description != other.Description)
            {
                return false;
            }
            if (this.AccountTypeId != other.AccountTypeId)
            {
                return false;
            }
            if (this.CategoryId != other.CategoryId)
            {
                return false;
            }
            if (this.StateId != other.StateId)
            {
                return false;
            }
            // Lifted Nullable equality: two nulls are equal, null against any value is unequal,
            // and otherwise the values are compared.
            if (!(this.VehicleId==other.VehicleId))
            {
                return false;
            }
            if (!(this.Distance==other.Distance))
            {
                return false;
            }
            if (!(this.Travelers==other.Travelers))
            {
                return false;
            }
            if (!(this.CanceledId==other.CanceledId))
            {
                return false;
            }
            if (this.CreatedDate != other.CreatedDate)
            {
                return false;
            }
            if (this.Comment != other.Comment)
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
            return true;
        }


        /// <summary>
        /// Update contents with the given object properties
        /// </summary>
        public virtual void Update(TravelCostData item)
        {
            // Overwrites every property, Id included, so this instance takes on the identity of
            // item; a null item throws NullReferenceException here, and no PropertyChanged event
            // is raised.
            this.Id = item.Id;
            this.TravelId = item.TravelId;
            this.BookingDate = item.BookingDate;
            this.Amount = item.Amount;
            this.Tax = item.Tax;
            this.Description = item.Description;
            this.AccountTypeId = item.AccountTypeId;
            this.CategoryId = item.CategoryId;
            this.StateId = item.StateId;
            this.VehicleId = item.VehicleId;
            this.Distance = item.Distance;
            this.Travelers = item.Travelers;
            this.CanceledId = item.CanceledId;
            this.CreatedDate = item.CreatedDate;
            this.Comment = item.Comment;
            this.CustomerId = item.CustomerId;
            this.ProjectId = item.ProjectId;
            this.ProjectTaskGuid = item.ProjectTaskGuid;
        }

        
        /// <summary>
        /// Deserialization to read back a serialized set of data
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            // The stream holds no field names, so reads must match Serialize exactly in order and
            // width: 16 bytes per Guid, 8 per DateTime, 16 per decimal and 4 per int. On a
            // truncated stream, ReadBytes returns fewer than 16 bytes and the Guid constructor
            // throws, or the other reads throw EndOfStreamException.
            this.Id = new System.Guid(reader.ReadBytes(16));
            this.TravelId = new System.Guid(reader.ReadBytes(16));
            // FromBinary reverses ToBinary and restores the DateTime Kind along with the ticks.
            this.BookingDate = System.DateTime.FromBinary(reader.ReadInt64());
            this.Amount = reader.ReadDecimal();
            this.Tax = reader.ReadDecimal();
            // Description has no presence flag because Serialize writes a null Description as an
            // empty string, so a null comes back as empty.
            this.Description = reader.ReadString() ?? String.Empty;
            this.AccountTypeId = reader.ReadInt32();
            this.CategoryId = reader.ReadInt32();
            this.StateId = reader.ReadInt32();
            // Each nullable field is preceded by a boolean: true means the value follows, and
            // false means nothing follows and the property becomes null.
            if (reader.ReadBoolean())
            {
                this.VehicleId = reader.ReadInt32();
            }
            else
            {
                this.VehicleId = (Nullable<int>)null;
            }

            if (reader.ReadBoolean())
            {
                this.Distance = reader.ReadDecimal();
            }
            else
            {
                this.Distance = (Nullable<decimal>)null;
            }

            if (reader.ReadBoolean())
            {
                this.Travelers = reader.ReadInt32();
            }
            else
            {
                this.Travelers = (Nullable<int>)null;
            }

            if (reader.ReadBoolean())
            {
                this.CanceledId = new System.Guid(reader.ReadBytes(16));
            }
            else
            {
                this.CanceledId = (Nullable<System.Guid>)null;
            }

            this.CreatedDate = System.DateTime.FromBinary(reader.ReadInt64());
            // Unlike Description, Comment has a presence flag, so null and an empty string stay
            // distinct across a round trip.
            if (reader.ReadBoolean())
            {
                this.Comment = reader.ReadString();
            }
            else
            {
                this.Comment = (string)null;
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

        }

        /// <summary>
        /// Serialize content to a stream
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Writes the raw 16 Guid bytes with no length prefix, which matches ReadBytes(16) in
            // Deserialize.
            writer.Write(this.Id.ToByteArray());
            writer.Write(this.TravelId.ToByteArray());
            writer.Write(this.BookingDate.ToBinary());
            writer.Write(this.Amount);
            writer.Write(this.Tax);
            // BinaryWriter.Write(string) throws on null, so null is swapped for an empty string
            // before the length-prefixed write.
            writer.Write(this.Description ?? String.Empty);
            writer.Write(this.AccountTypeId);
            writer.Write(this.CategoryId);
            writer.Write(this.StateId);
            // Example: VehicleId = 12 writes a true byte and then the four bytes of 12, while
            // VehicleId = null writes one false byte and nothing more.
            writer.Write(VehicleId.HasValue);
            if (VehicleId.HasValue) {
            	writer.Write(VehicleId.GetValueOrDefault());
            }
            writer.Write(Distance.HasValue);
            if (Distance.HasValue) {
            	writer.Write(Distance.GetValueOrDefault());
            }
            writer.Write(Travelers.HasValue);
            if (Travelers.HasValue) {
            	writer.Write(Travelers.GetValueOrDefault());
            }
            writer.Write(CanceledId.HasValue);
            if (CanceledId.HasValue) {
            	writer.Write(CanceledId.GetValueOrDefault().ToByteArray());
            }
            writer.Write(this.CreatedDate.ToBinary());
            writer.Write(this.Comment != null);
            if (this.Comment != null) {
            	writer.Write(Comment ?? String.Empty);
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
		}

		/// <summary>
		/// Serialize content into the serialization info
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context )
		{
			// Counterpart of the SerializationInfo constructor; both hand the work to
			// BinarySerializable.
			BinarySerializable.GetObjectData(this, info, context);
		}

        #region Notifications

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // The delegate is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Forwards to RaisePropertyChangedEvent; the auto-properties here never call it, so
        /// setting a property raises nothing.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed," so listeners refresh everything at once, for example after Update, which
            // raises nothing.
            RaisePropertyChangedEvent("");
        }

        #endregion

    }
}
