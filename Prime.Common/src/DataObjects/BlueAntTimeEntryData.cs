/*
 * Holds one time entry with its ids on both sides of a sync, its sync bookkeeping fields, and the
 * copy, compare and binary round-trip logic for them. Clone, Update and Equals each cover all 22
 * properties, so a property added later must be added to all three and to Serialize and
 * Deserialize. Serialize and Deserialize must handle fields in the same order with the same
 * widths. Each nullable field is written as a boolean presence flag followed by its value only
 * when the flag is true. Property setters raise no events; listeners are told of changes only
 * through RaisePropertyChangedEvent or RaiseChanges.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
    /// <summary>
    /// Marked serializable so the ISerializable pair (the serialization constructor and
    /// GetObjectData) can hand the object to the shared BinarySerializable helper.
    /// </summary>
    [Serializable]
    public class BlueAntTimeEntryData : ICloneable, IEquatable<BlueAntTimeEntryData>, IUpdatable<BlueAntTimeEntryData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// The same text is typed again in Key rather than read from this constant, so renaming one
        /// does not change the other.
        /// </summary>
        public const string BaseKey = "BlueAntTimeEntry";

        public PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.BlueAntTimeEntry;
            }
        }

        /// <summary>
        /// Returns BlueAntId boxed as a decimal, so callers comparing MyId values get decimal
        /// semantics and not reference equality only after unboxing.
        /// </summary>
        public virtual object MyId
        {
            get
            {
                return this.BlueAntId;
            }
        }

        /// <summary>
        /// Uses the interpolated decimal as is, so scale and culture show through: BlueAntId 42m
        /// gives "BlueAntTimeEntry_42", while 42.0m gives "BlueAntTimeEntry_42.0".
        /// </summary>
        public virtual string Key
        {
            get
            {
                return $"BlueAntTimeEntry_{MyId}";
            }
        }

        public virtual string Image
        {
            get
            {
                return "BlueAntTimeEntry16";
            }
        }

        /// <summary>
        /// Builds a new one-entry dictionary on every call, so callers may change the result
        /// without affecting other callers.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewBlueAntTimeEntry");
            return commands;
        }

        #region Properties

        /// <summary>
        /// Non-nullable and 0 on a new instance; it is the only value feeding MyId and Key.
        /// </summary>
        public decimal BlueAntId
        {
            get;
            set;
        }

        public decimal BlueAntHours
        {
            get;
            set;
        }

        public string BlueAntDescription
        {
            get;
            set;
        }

        public DateTime? CreatedAt
        {
            get;
            set;
        }

        public DateTime? EditedAt
        {
            get;
            set;
        }

        public DateTime? Date
        {
            get;
            set;
        }

        public decimal? BlueAntEmployeeId
        {
            get;
            set;
        }

        public decimal? BlueAntProjectId
        {
            get;
            set;
        }

        public decimal? BlueAntActivityId
        {
            get;
            set;
        }

        public bool IsService
        {
            get;
            set;
        }

        public int? ZeiteintragId
        {
            get;
            set;
        }

        public int? PrimeCustomerId
        {
            get;
            set;
        }

        public int? PrimeProjectId
        {
            get;
            set;
        }

        public Guid? PrimeActivityId
        {
            get;
            set;
        }

        public int? PrimeEmployeeId
        {
            get;
            set;
        }

        public bool IsDeleted
        {
            get;
            set;
        }

        public int SyncState
        {
            get;
            set;
        }

        public bool Ignore
        {
            get;
            set;
        }

        public string SyncError
        {
            get;
            set;
        }

        public DateTime? LastSyncDate
        {
            get;
            set;
        }

        public string BlueAntActivityName
        {
            get;
            set;
        }

        public decimal? BlueAntProjectNumber
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Leaves every nullable property null, every string null, the decimals at 0 and the
        /// booleans false.
        /// </summary>
        public BlueAntTimeEntryData()
        { }

        /// <summary>
        /// Called by the runtime serializer; the property values are filled in by the shared
        /// BinarySerializable helper, which GetObjectData also uses.
        /// </summary>
        public BlueAntTimeEntryData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// The copy shares no mutable state with the original, because every property is a value
        /// type, a nullable value type or an immutable string.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new BlueAntTimeEntryData();

            clone.BlueAntId = this.BlueAntId;
            clone.BlueAntHours = this.BlueAntHours;
            clone.BlueAntDescription = this.BlueAntDescription;
            clone.CreatedAt = this.CreatedAt;
            clone.EditedAt = this.EditedAt;
            clone.Date = this.Date;
            clone.BlueAntEmployeeId = this.BlueAntEmployeeId;
            clone.BlueAntProjectId = this.BlueAntProjectId;
            clone.BlueAntActivityId = this.BlueAntActivityId;
            clone.IsService = this.IsService;
            clone.ZeiteintragId = this.ZeiteintragId;
            clone.PrimeCustomerId = this.PrimeCustomerId;
            clone.PrimeProjectId = this.PrimeProjectId;
            clone.PrimeActivityId = this.PrimeActivityId;
            clone.PrimeEmployeeId = this.PrimeEmployeeId;
            clone.IsDeleted = this.IsDeleted;
            clone.SyncState = this.SyncState;
            clone.Ignore = this.Ignore;
            clone.SyncError = this.SyncError;
            clone.LastSyncDate = this.LastSyncDate;
            clone.BlueAntActivityName = this.BlueAntActivityName;
            clone.BlueAntProjectNumber = this.BlueAntProjectNumber;

            return clone;
        }

        /// <summary>
        /// Checks properties one at a time and stops at the first difference; a null argument is
        /// unequal rather than an error.
        /// </summary>
        public virtual bool Equals(BlueAntTimeEntryData other)
        {
            if (other == null)
            {
                return false;
            }

            // Decimal == ignores scale, so 1.5m and 1.50m compare equal here even though Serialize
            // writes them as different bits.
            if (!(this.BlueAntId == other.BlueAntId))
            {
                return false;
            }

            if (!(this.BlueAntHours == other.BlueAntHours))
            {
                return false;
            }

            if (this.BlueAntDescription != other.BlueAntDescription)
            {
                return false;
            }

            // Null equals null, null never equals a value, and two values compare by ticks only,
            // so a Utc and a Local DateTime with the same ticks count as equal.
            if (this.CreatedAt.HasValue != other.CreatedAt.HasValue || (this.CreatedAt.HasValue && this.CreatedAt.Value != other.CreatedAt.Value))
            {
                return false;
            }

            if (this.EditedAt.HasValue != other.EditedAt.HasValue || (this.EditedAt.HasValue && this.EditedAt.Value != other.EditedAt.Value))
            {
                return false;
            }

            if (this.Date.HasValue != other.Date.HasValue || (this.Date.HasValue && this.Date.Value != other.Date.Value))
            {
                return false;
            }

            // GetValueOrDefault alone would make null and 0 look alike (both give 0); the HasValue
            // test separates them, so null vs 0 is unequal.
            if (this.BlueAntEmployeeId.GetValueOrDefault() != other.BlueAntEmployeeId.GetValueOrDefault() || this.BlueAntEmployeeId.HasValue != other.BlueAntEmployeeId.HasValue)
            {
                return false;
            }

            if (this.BlueAntProjectId.GetValueOrDefault() != other.BlueAntProjectId.GetValueOrDefault() || this.BlueAntProjectId.HasValue != other.BlueAntProjectId.HasValue)
            {
                return false;
            }

            if (this.BlueAntActivityId.GetValueOrDefault() != other.BlueAntActivityId.GetValueOrDefault() || this.BlueAntActivityId.HasValue != other.BlueAntActivityId.HasValue)
            {
                return false;
            }

            if (this.IsService != other.IsService)
            {
                return false;
            }

            if (this.ZeiteintragId.GetValueOrDefault() != other.ZeiteintragId.GetValueOrDefault() || this.ZeiteintragId.HasValue != other.ZeiteintragId.HasValue)
            {
                return false;
            }

            if (this.PrimeCustomerId.GetValueOrDefault() != other.PrimeCustomerId.GetValueOrDefault() || this.PrimeCustomerId.HasValue != other.PrimeCustomerId.HasValue)
            {
                return false;
            }

            if (this.PrimeProjectId.GetValueOrDefault() != other.PrimeProjectId.GetValueOrDefault() || this.PrimeProjectId.HasValue != other.PrimeProjectId.HasValue)
            {
                return false;
            }

            // Same null-handling rule as the dates, applied to the Guid.
            if (this.PrimeActivityId.HasValue != other.PrimeActivityId.HasValue || (this.PrimeActivityId.HasValue && this.PrimeActivityId.Value != other.PrimeActivityId.Value))
            {
                return false;
            }

            if (this.PrimeEmployeeId.GetValueOrDefault() != other.PrimeEmployeeId.GetValueOrDefault() || this.PrimeEmployeeId.HasValue != other.PrimeEmployeeId.HasValue)
            {
                return false;
            }

            if (this.IsDeleted != other.IsDeleted)
            {
                return false;
            }

            if (!(this.SyncState == other.SyncState))
            {
                return false;
            }

            if (this.Ignore != other.Ignore)
            {
                return false;
            }

            // String != compares ordinally and case-sensitively; null equals only null, so null
            // and "" differ.
            if (this.SyncError != other.SyncError)
            {
                return false;
            }

            if (this.LastSyncDate.HasValue != other.LastSyncDate.HasValue || (this.LastSyncDate.HasValue && this.LastSyncDate.Value != other.LastSyncDate.Value))
            {
                return false;
            }

            if (this.BlueAntActivityName != other.BlueAntActivityName)
            {
                return false;
            }

            if (this.BlueAntProjectNumber.GetValueOrDefault() != other.BlueAntProjectNumber.GetValueOrDefault() || this.BlueAntProjectNumber.HasValue != other.BlueAntProjectNumber.HasValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites every property with the value from item and raises no PropertyChanged; a null
        /// item throws on the first read.
        /// </summary>
        public virtual void Update(BlueAntTimeEntryData item)
        {
            this.BlueAntId = item.BlueAntId;
            this.BlueAntHours = item.BlueAntHours;
            this.BlueAntDescription = item.BlueAntDescription;
            this.CreatedAt = item.CreatedAt;
            this.EditedAt = item.EditedAt;
            this.Date = item.Date;
            this.BlueAntEmployeeId = item.BlueAntEmployeeId;
            this.BlueAntProjectId = item.BlueAntProjectId;
            this.BlueAntActivityId = item.BlueAntActivityId;
            this.IsService = item.IsService;
            this.ZeiteintragId = item.ZeiteintragId;
            this.PrimeCustomerId = item.PrimeCustomerId;
            this.PrimeProjectId = item.PrimeProjectId;
            this.PrimeActivityId = item.PrimeActivityId;
            this.PrimeEmployeeId = item.PrimeEmployeeId;
            this.IsDeleted = item.IsDeleted;
            this.SyncState = item.SyncState;
            this.Ignore = item.Ignore;
            this.SyncError = item.SyncError;
            this.LastSyncDate = item.LastSyncDate;
            this.BlueAntActivityName = item.BlueAntActivityName;
            this.BlueAntProjectNumber = item.BlueAntProjectNumber;
        }

        /// <summary>
        /// Reads in exactly the order Serialize writes; a stream written with a different field
        /// order or width would silently fill the wrong properties.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.BlueAntId = reader.ReadDecimal();
            this.BlueAntHours = reader.ReadDecimal();
            // BlueAntDescription has no presence flag, so a null written by Serialize comes back
            // as an empty string.
            this.BlueAntDescription = reader.ReadString() ?? string.Empty;

            var hasCreatedAt = reader.ReadBoolean();
            // FromBinary restores the Kind packed into the 64-bit value by ToBinary; a Local value
            // is brought back in the reading machine's time zone.
            this.CreatedAt = hasCreatedAt ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;


            var hasEditedAt = reader.ReadBoolean();
            this.EditedAt = hasEditedAt ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;


            var hasDate = reader.ReadBoolean();
            this.Date = hasDate ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;


            var hasBlueAntEmployeeId = reader.ReadBoolean();
            this.BlueAntEmployeeId = hasBlueAntEmployeeId ? (decimal?)reader.ReadDecimal() : null;


            var hasBlueAntProjectId = reader.ReadBoolean();
            this.BlueAntProjectId = hasBlueAntProjectId ? (decimal?)reader.ReadDecimal() : null;


            var hasBlueAntActivityId = reader.ReadBoolean();
            this.BlueAntActivityId = hasBlueAntActivityId ? (decimal?)reader.ReadDecimal() : null;

            this.IsService = reader.ReadBoolean();

            var hasZeiteintragId = reader.ReadBoolean();
            this.ZeiteintragId = hasZeiteintragId ? (int?)reader.ReadInt32() : null;


            var hasPrimeCustomerId = reader.ReadBoolean();
            this.PrimeCustomerId = hasPrimeCustomerId ? (int?)reader.ReadInt32() : null;


            var hasPrimeProjectId = reader.ReadBoolean();
            this.PrimeProjectId = hasPrimeProjectId ? (int?)reader.ReadInt32() : null;


            var hasPrimeActivityId = reader.ReadBoolean();
            // Reads the 16 bytes produced by Guid.ToByteArray in Serialize.
            this.PrimeActivityId = hasPrimeActivityId ? (Guid?)new Guid(reader.ReadBytes(16)) : null;


            var hasPrimeEmployeeId = reader.ReadBoolean();
            this.PrimeEmployeeId = hasPrimeEmployeeId ? (int?)reader.ReadInt32() : null;

            this.IsDeleted = reader.ReadBoolean();
            this.SyncState = reader.ReadInt32();
            this.Ignore = reader.ReadBoolean();

            var hasSyncError = reader.ReadBoolean();
            // The flag keeps null and "" distinct across a round trip, unlike BlueAntDescription.
            this.SyncError = hasSyncError ? reader.ReadString() : null;


            var hasLastSyncDate = reader.ReadBoolean();
            this.LastSyncDate = hasLastSyncDate ? (DateTime?)DateTime.FromBinary(reader.ReadInt64()) : null;


            var hasBlueAntActivityName = reader.ReadBoolean();
            this.BlueAntActivityName = hasBlueAntActivityName ? reader.ReadString() : null;


            var hasBlueAntProjectNumber = reader.ReadBoolean();
            this.BlueAntProjectNumber = hasBlueAntProjectNumber ? (decimal?)reader.ReadDecimal() : null;

        }

        /// <summary>
        /// Size of one nullable field: 1 byte when null; when set, 1+8 for a DateTime, 1+16 for a
        /// decimal or Guid, 1+4 for an int. BlueAntId and BlueAntHours always take 16 bytes each.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.BlueAntId);
            writer.Write(this.BlueAntHours);
            // Written without a flag, so null is stored as "" and Deserialize returns "".
            writer.Write(this.BlueAntDescription ?? string.Empty);

            writer.Write(this.CreatedAt.HasValue);
            if (this.CreatedAt.HasValue)
            {
                // ToBinary packs Kind with the ticks so the reader can rebuild the same kind of
                // DateTime.
                writer.Write(this.CreatedAt.Value.ToBinary());
            }

            writer.Write(this.EditedAt.HasValue);
            if (this.EditedAt.HasValue)
            {
                writer.Write(this.EditedAt.Value.ToBinary());
            }

            writer.Write(this.Date.HasValue);
            if (this.Date.HasValue)
            {
                writer.Write(this.Date.Value.ToBinary());
            }

            writer.Write(this.BlueAntEmployeeId.HasValue);
            if (this.BlueAntEmployeeId.HasValue)
            {
                writer.Write(this.BlueAntEmployeeId.Value);
            }

            writer.Write(this.BlueAntProjectId.HasValue);
            if (this.BlueAntProjectId.HasValue)
            {
                writer.Write(this.BlueAntProjectId.Value);
            }

            writer.Write(this.BlueAntActivityId.HasValue);
            if (this.BlueAntActivityId.HasValue)
            {
                writer.Write(this.BlueAntActivityId.Value);
            }

            writer.Write(this.IsService);

            writer.Write(this.ZeiteintragId.HasValue);
            if (this.ZeiteintragId.HasValue)
            {
                writer.Write(this.ZeiteintragId.Value);
            }

            writer.Write(this.PrimeCustomerId.HasValue);
            if (this.PrimeCustomerId.HasValue)
            {
                writer.Write(this.PrimeCustomerId.Value);
            }

            writer.Write(this.PrimeProjectId.HasValue);
            if (this.PrimeProjectId.HasValue)
            {
                writer.Write(this.PrimeProjectId.Value);
            }

            writer.Write(this.PrimeActivityId.HasValue);
            if (this.PrimeActivityId.HasValue)
            {
                // Writes the raw 16-byte array with no length prefix; Deserialize relies on the
                // fixed size of 16.
                writer.Write(this.PrimeActivityId.Value.ToByteArray());
            }

            writer.Write(this.PrimeEmployeeId.HasValue);
            if (this.PrimeEmployeeId.HasValue)
            {
                writer.Write(this.PrimeEmployeeId.Value);
            }

            writer.Write(this.IsDeleted);
            writer.Write(this.SyncState);
            writer.Write(this.Ignore);

            // Writing the null test as a flag first lets Deserialize return null rather than ""
            // for an absent SyncError.
            writer.Write(this.SyncError != null);
            if (this.SyncError != null)
            {
                writer.Write(this.SyncError ?? string.Empty);
            }

            writer.Write(this.LastSyncDate.HasValue);
            if (this.LastSyncDate.HasValue)
            {
                writer.Write(this.LastSyncDate.Value.ToBinary());
            }

            writer.Write(this.BlueAntActivityName != null);
            if (this.BlueAntActivityName != null)
            {
                writer.Write(this.BlueAntActivityName ?? string.Empty);
            }

            writer.Write(this.BlueAntProjectNumber.HasValue);
            if (this.BlueAntProjectNumber.HasValue)
            {
                writer.Write(this.BlueAntProjectNumber.Value);
            }

        }

        /// <summary>
        /// Hands the object to the same BinarySerializable helper used by the serialization
        /// constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        /// <summary>
        /// No property setter raises this event; it fires only through the methods below.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional reads the handler once, so an event with no subscribers is skipped
        /// without error.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards to RaisePropertyChangedEvent so an override of that method also applies here.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells INotifyPropertyChanged listeners that all properties may
        /// have changed, useful after Update or Deserialize.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }

    }
}
