/*
 * Plain data objects for RedMine synchronization positions and time entries, and for resource
 * requests, reservations, schedule history and schedule totals. Each class copies its fields in
 * Clone and Update, and most compare themselves field by field in Equals. The two RedMine classes
 * also write themselves to a BinaryWriter and read back in the same fixed field order, with a
 * boolean presence flag before each nullable value. Their .NET serialization constructor and
 * GetObjectData hand off to the BinarySerializable helpers. Property setters raise no events;
 * PropertyChanged fires only when RaisePropertyChangedEvent or RaiseChanges is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.DataObjects;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    /// <summary>
    /// One synchronization record that may point at a RedMine item. It carries its own binary
    /// format, selection type, key, image name and command map alongside the data fields.
    /// </summary>
    [Serializable]
    public class RedMineSynchronizationPositionData : ICloneable, IEquatable<RedMineSynchronizationPositionData>, IUpdatable<RedMineSynchronizationPositionData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    #region Início
    {
        public int Id { get; set; }
        public int SynchronizationId { get; set; }
        /// <summary>
        /// Nullable, so the binary form writes a presence flag first and the four value bytes only
        /// when an id is set.
        /// </summary>
        public int? RedMineId { get; set; }
        public int State { get; set; }
        public string Description { get; set; }
        
        /// <summary>
        /// Same text that Key uses as its prefix, before the underscore and the id.
        /// </summary>
        public const string BaseKey = "RedMineSynchronizationPosition";
        
        /// <summary>
        /// Fixed for every instance, so each position object reports the same selection type
        /// whatever its data.
        /// </summary>
        public PrimeSelectionType SelectionType {
            get {
                return PrimeSelectionType.RedMineSynchronizationPosition;
            }
        }
        
        /// <summary>
        /// Boxes Id, so the result is never null here. An override could return null, and Key would
        /// then end with a bare underscore.
        /// </summary>
        public virtual object MyId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Built from MyId, so with Id 5 the key is "RedMineSynchronizationPosition_5". Two objects
        /// with the same Id share a key even if their other fields differ.
        /// </summary>
        public virtual string Key {
            get {
                return "RedMineSynchronizationPosition_" + (MyId?.ToString());
            }
        }
        
        public virtual string Image {
            get {
                return "RedMineSynchronizationPosition16";
            }
        }
        
        /// <summary>
        /// Builds a new dictionary on each call, so a caller can change the returned map without
        /// affecting later calls. It holds the single command name "New".
        /// </summary>
        public virtual Dictionary<string, string> GetCommands() {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewRedMineSynchronizationPosition");
            return (commands);
        }
        
        public RedMineSynchronizationPositionData() {
        }
        
        /// <summary>
        /// Used by .NET serialization. It fills the fields through BinarySerializable.CreateObject
        /// rather than reading them here, pairing with GetObjectData below.
        /// </summary>
        public RedMineSynchronizationPositionData(SerializationInfo info, StreamingContext context) {
            BinarySerializable.CreateObject(this, info, context);
        }
        
        /// <summary>
        /// Every field is a value type, a nullable value type or an immutable string, so the copy
        /// shares nothing mutable with the original. PropertyChanged subscribers are not carried
        /// over.
        /// </summary>
        public virtual object Clone() {
            RedMineSynchronizationPositionData clone = new RedMineSynchronizationPositionData();
            clone.Id = Id;
            clone.SynchronizationId = SynchronizationId;
            clone.RedMineId = RedMineId;
            clone.State = State;
            clone.Description = Description;
            return (clone);
        }
        
        /// <summary>
        /// A null argument returns false, and the first differing field ends the check. Description
        /// uses string equality, so it compares by content, not by reference.
        /// </summary>
        public virtual bool Equals(RedMineSynchronizationPositionData other) {
            if ((other == null)) {
                return (false);
            }
            if ((this.Id != other.Id)) {
                return (false);
            }
            if ((this.SynchronizationId != other.SynchronizationId)) {
                return (false);
            }
            if ((this.RedMineId != other.RedMineId)) {
                return (false);
            }
            if ((this.State != other.State)) {
                return (false);
            }
            if ((this.Description != other.Description)) {
                return (false);
            }
            return (true);
        }
        
        /// <summary>
        /// Overwrites every field, Id included, from item, which must not be null. No
        /// PropertyChanged event is raised, so call RaiseChanges afterwards if bound views need
        /// refreshing.
        /// </summary>
        public virtual void Update(RedMineSynchronizationPositionData item) {
            this.Id = item.Id;
            this.SynchronizationId = item.SynchronizationId;
            this.RedMineId = item.RedMineId;
            this.State = item.State;
            this.Description = item.Description;
        }
        
        /// <summary>
        /// Must read the fields in exactly the order Serialize writes them. Adding a field to one
        /// method but not the other shifts every later read.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader) {
            this.Id = reader.ReadInt32();
            this.SynchronizationId = reader.ReadInt32();
            bool hasValue = reader.ReadBoolean();
            int? temp = null;
            // Reads the four-byte id only when the preceding flag is true. Otherwise RedMineId
            // stays null and nothing more is consumed for this field.
            this.RedMineId = hasValue ? (int? )( reader.ReadInt32()) : temp;
            this.State = reader.ReadInt32();
            // Serialize never writes null, so a Description that was null before writing comes
            // back as an empty string.
            this.Description = (reader.ReadString() ?? string.Empty);
        }
        
        /// <summary>
        /// Writes Id, SynchronizationId, flag, optional RedMineId, State, Description. With
        /// RedMineId 7 and an empty Description this is 4+4+1+4+4+1 = 18 bytes; with RedMineId null
        /// it is 14.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer) {
            writer.Write(this.Id);
            writer.Write(this.SynchronizationId);
            // The flag goes out even when the value is absent, so the reader always has one
            // boolean to decide on.
            writer.Write(this.RedMineId.HasValue);
            if (this.RedMineId.HasValue) {
                writer.Write(this.RedMineId.GetValueOrDefault());
            }
            writer.Write(this.State);
            // BinaryWriter.Write(string) throws on null, hence the fallback. It writes a length
            // prefix and then the UTF-8 bytes.
            writer.Write((this.Description ?? string.Empty));
        }
        
        /// <summary>
        /// Delegates to the BinarySerializable helper, the counterpart of the serialization
        /// constructor above.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            BinarySerializable.GetObjectData(this, info, context);
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises the event only when there are subscribers. The sender is this object, and the
        /// argument carries the given name unchanged.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Protected hook that only forwards to RaisePropertyChangedEvent, so a subclass can
        /// override it to add work around each notification.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName) {
            this.RaisePropertyChangedEvent(propertyName);
        }
        
        /// <summary>
        /// Passes an empty property name, which by the INotifyPropertyChanged convention tells
        /// listeners that all properties may have changed.
        /// </summary>
        public void RaiseChanges() {
            RaisePropertyChangedEvent("");
        }
    }
    #endregion Fim

    /// <summary>
    /// One time entry as seen on both sides of the sync. It holds RedMine ids, Prime ids and sync
    /// bookkeeping such as SyncState, Ignore, SyncError and LastSyncDate, and has the same
    /// serialization and notification members as the position class.
    /// </summary>
    [Serializable]
    public class RedMineTimeEntryData : ICloneable, IEquatable<RedMineTimeEntryData>, IUpdatable<RedMineTimeEntryData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    #region Início
    {
        /// <summary>
        /// Serves as MyId, so it identifies the entry for Key rather than any Prime-side id.
        /// </summary>
        public int RedMineId { get; set; }
        public decimal RedMineHours { get; set; }
        public string RedMineDescription { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? EditedAt { get; set; }
        public DateTime? Date { get; set; }
        public int? RedMineEmployeeId { get; set; }
        public int? RedMineProjectId { get; set; }
        public int? RedMineActivityId { get; set; }
        public int? RedMineIssueId { get; set; }
        public string CostUnitId { get; set; }
        public bool IsService { get; set; }
        public int? ZeiteintragId { get; set; }
        public int? PrimeCustomerId { get; set; }
        public int? PrimeProjectId { get; set; }
        public Guid? PrimeActivityId { get; set; }
        public int? PrimeEmployeeId { get; set; }
        public int SyncState { get; set; }
        public bool Ignore { get; set; }
        /// <summary>
        /// The only string the binary form keeps nullable. A presence flag lets null and an empty
        /// string survive a round trip as different values.
        /// </summary>
        public string SyncError { get; set; }
        public DateTime? LastSyncDate { get; set; }
        public bool IsDeleted { get; set; }
        
        public const string BaseKey = "RedMineTimeEntry";
        
        public PrimeSelectionType SelectionType {
            get {
                return PrimeSelectionType.RedMineTimeEntry;
            }
        }
        
        /// <summary>
        /// Returns the RedMine id, so the key for RedMineId 42 is "RedMineTimeEntry_42".
        /// </summary>
        public virtual object MyId {
            get {
                return RedMineId;
            }
        }
        
        public virtual string Key {
            get {
                return "RedMineTimeEntry_" + (MyId?.ToString());
            }
        }
        
        public virtual string Image {
            get {
                return "RedMineTimeEntry16";
            }
        }
        
        public virtual Dictionary<string, string> GetCommands() {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewRedMineTimeEntry");
            return (commands);
        }
        
        public RedMineTimeEntryData() {
        }
        
        public RedMineTimeEntryData(SerializationInfo info, StreamingContext context) {
            BinarySerializable.CreateObject(this, info, context);
        }
        
        /// <summary>
        /// A shallow field-by-field copy. Like the position class, nothing mutable is shared and
        /// event subscribers are not copied.
        /// </summary>
        public virtual object Clone() {
            RedMineTimeEntryData clone = new RedMineTimeEntryData();
            clone.RedMineId = RedMineId;
            clone.RedMineHours = RedMineHours;
            clone.RedMineDescription = RedMineDescription;
            clone.CreatedAt = CreatedAt;
            clone.EditedAt = EditedAt;
            clone.Date = Date;
            clone.RedMineEmployeeId = RedMineEmployeeId;
            clone.RedMineProjectId = RedMineProjectId;
            clone.RedMineActivityId = RedMineActivityId;
            clone.RedMineIssueId = RedMineIssueId;
            clone.CostUnitId = CostUnitId;
            clone.IsService = IsService;
            clone.ZeiteintragId = ZeiteintragId;
            clone.PrimeCustomerId = PrimeCustomerId;
            clone.PrimeProjectId = PrimeProjectId;
            clone.PrimeActivityId = PrimeActivityId;
            clone.PrimeEmployeeId = PrimeEmployeeId;
            clone.SyncState = SyncState;
            clone.Ignore = Ignore;
            clone.SyncError = SyncError;
            clone.LastSyncDate = LastSyncDate;
            clone.IsDeleted = IsDeleted;
            return (clone);
        }
        
        /// <summary>
        /// Compares all 22 fields in declaration order and returns false for null. The nullable
        /// comparisons treat two nulls as equal and null versus a value as unequal.
        /// </summary>
        public virtual bool Equals(RedMineTimeEntryData other) {
            if ((other == null)) {
                return (false);
            }
            if ((this.RedMineId != other.RedMineId)) {
                return (false);
            }
            // Decimal equality ignores scale, so 1.0 hours and 1.00 hours compare equal.
            if ((this.RedMineHours != other.RedMineHours)) {
                return (false);
            }
            if ((this.RedMineDescription != other.RedMineDescription)) {
                return (false);
            }
            // DateTime equality compares ticks only, so two times with the same ticks but
            // different Kind still count as equal.
            if ((this.CreatedAt != other.CreatedAt)) {
                return (false);
            }
            if ((this.EditedAt != other.EditedAt)) {
                return (false);
            }
            if ((this.Date != other.Date)) {
                return (false);
            }
            if ((this.RedMineEmployeeId != other.RedMineEmployeeId)) {
                return (false);
            }
            if ((this.RedMineProjectId != other.RedMineProjectId)) {
                return (false);
            }
            if ((this.RedMineActivityId != other.RedMineActivityId)) {
                return (false);
            }
            if ((this.RedMineIssueId != other.RedMineIssueId)) {
                return (false);
            }
            if ((this.CostUnitId != other.CostUnitId)) {
                return (false);
            }
            if ((this.IsService != other.IsService)) {
                return (false);
            }
            if ((this.ZeiteintragId != other.ZeiteintragId)) {
                return (false);
            }
            if ((this.PrimeCustomerId != other.PrimeCustomerId)) {
                return (false);
            }
            if ((this.PrimeProjectId != other.PrimeProjectId)) {
                return (false);
            }
            if ((this.PrimeActivityId != other.PrimeActivityId)) {
                return (false);
            }
            if ((this.PrimeEmployeeId != other.PrimeEmployeeId)) {
                return (false);
            }
            if ((this.SyncState != other.SyncState)) {
                return (false);
            }
            if ((this.Ignore != other.Ignore)) {
                return (false);
            }
            if ((this.SyncError != other.SyncError)) {
                return (false);
            }
            if ((this.LastSyncDate != other.LastSyncDate)) {
                return (false);
            }
            if ((this.IsDeleted != other.IsDeleted)) {
                return (false);
            }
            return (true);
        }
        
        /// <summary>
        /// Overwrites all fields, including RedMineId and therefore Key, from a non-null item, and
        /// raises no change event.
        /// </summary>
        public virtual void Update(RedMineTimeEntryData item) {
            this.RedMineId = item.RedMineId;
            this.RedMineHours = item.RedMineHours;
            this.RedMineDescription = item.RedMineDescription;
            this.CreatedAt = item.CreatedAt;
            this.EditedAt = item.EditedAt;
            this.Date = item.Date;
            this.RedMineEmployeeId = item.RedMineEmployeeId;
            this.RedMineProjectId = item.RedMineProjectId;
            this.RedMineActivityId = item.RedMineActivityId;
            this.RedMineIssueId = item.RedMineIssueId;
            this.CostUnitId = item.CostUnitId;
            this.IsService = item.IsService;
            this.ZeiteintragId = item.ZeiteintragId;
            this.PrimeCustomerId = item.PrimeCustomerId;
            this.PrimeProjectId = item.PrimeProjectId;
            this.PrimeActivityId = item.PrimeActivityId;
            this.PrimeEmployeeId = item.PrimeEmployeeId;
            this.SyncState = item.SyncState;
            this.Ignore = item.Ignore;
            this.SyncError = item.SyncError;
            this.LastSyncDate = item.LastSyncDate;
            this.IsDeleted = item.IsDeleted;
        }
        
        /// <summary>
        /// Mirrors Serialize field for field. Each nullable is read as a flag followed by its value
        /// only when the flag is true, so the byte position depends on every earlier flag.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader) {
            this.RedMineId = reader.ReadInt32();
            this.RedMineHours = reader.ReadDecimal();
            this.RedMineDescription = (reader.ReadString() ?? string.Empty);
            bool hasValue = reader.ReadBoolean();
            DateTime? tempDate = null;
            // FromBinary reverses ToBinary and restores the Kind. A Local time is stored as UTC
            // and comes back converted to the reading machine's local zone.
            this.CreatedAt = hasValue ? (DateTime? )(DateTime.FromBinary(reader.ReadInt64())) : tempDate;
            hasValue = reader.ReadBoolean();
            tempDate = null;
            this.EditedAt = hasValue ? (DateTime? )(DateTime.FromBinary(reader.ReadInt64())) : tempDate;
            hasValue = reader.ReadBoolean();
            tempDate = null;
            this.Date = hasValue ? (DateTime? )(DateTime.FromBinary(reader.ReadInt64())) : tempDate;
            hasValue = reader.ReadBoolean();
            int? tempInt = null;
            this.RedMineEmployeeId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            hasValue = reader.ReadBoolean();
            tempInt = null;
            this.RedMineProjectId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            hasValue = reader.ReadBoolean();
            tempInt = null;
            this.RedMineActivityId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            hasValue = reader.ReadBoolean();
            tempInt = null;
            this.RedMineIssueId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            this.CostUnitId = (reader.ReadString() ?? string.Empty);
            this.IsService = reader.ReadBoolean();
            hasValue = reader.ReadBoolean();
            tempInt = null;
            this.ZeiteintragId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            hasValue = reader.ReadBoolean();
            tempInt = null;
            this.PrimeCustomerId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            hasValue = reader.ReadBoolean();
            tempInt = null;
            this.PrimeProjectId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            hasValue = reader.ReadBoolean();
            Guid? tempGuid = null;
            // Reads exactly the 16 bytes that Guid.ToByteArray produced. If the stream ends early,
            // ReadBytes returns fewer bytes and the Guid constructor throws.
            this.PrimeActivityId = hasValue ? (Guid? )(new Guid(reader.ReadBytes(16))) : tempGuid;
            hasValue = reader.ReadBoolean();
            tempInt = null;
            this.PrimeEmployeeId = hasValue ? (int? )( reader.ReadInt32()) : tempInt;
            this.SyncState = reader.ReadInt32();
            this.Ignore = reader.ReadBoolean();
            hasValue = reader.ReadBoolean();
            // No fallback to an empty string here, so a null SyncError stays null after reading.
            this.SyncError = !hasValue ? ((string)(null)) : reader.ReadString();
            hasValue = reader.ReadBoolean();
            tempDate = null;
            this.LastSyncDate = hasValue ? (DateTime? )(DateTime.FromBinary(reader.ReadInt64())) : tempDate;
            this.IsDeleted = reader.ReadBoolean();
        }
        
        /// <summary>
        /// Field order here is the wire format. For example, RedMineDescription is written as a
        /// length-prefixed string right after the 16-byte decimal for RedMineHours.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer) {
            writer.Write(this.RedMineId);
            // BinaryWriter writes a decimal as 16 bytes, which ReadDecimal consumes.
            writer.Write(this.RedMineHours);
            writer.Write((this.RedMineDescription ?? string.Empty));
            writer.Write(this.CreatedAt.HasValue);
            if (this.CreatedAt.HasValue) {
                // ToBinary packs ticks and Kind into one 64-bit value, so 8 bytes follow the flag.
                writer.Write(this.CreatedAt.GetValueOrDefault().ToBinary());
            }
            writer.Write(this.EditedAt.HasValue);
            if (this.EditedAt.HasValue) {
                writer.Write(this.EditedAt.GetValueOrDefault().ToBinary());
            }
            writer.Write(this.Date.HasValue);
            if (this.Date.HasValue) {
                writer.Write(this.Date.GetValueOrDefault().ToBinary());
            }
            writer.Write(this.RedMineEmployeeId.HasValue);
            if (this.RedMineEmployeeId.HasValue) {
                writer.Write(this.RedMineEmployeeId.GetValueOrDefault());
            }
            writer.Write(this.RedMineProjectId.HasValue);
            if (this.RedMineProjectId.HasValue) {
                writer.Write(this.RedMineProjectId.GetValueOrDefault());
            }
            writer.Write(this.RedMineActivityId.HasValue);
            if (this.RedMineActivityId.HasValue) {
                writer.Write(this.RedMineActivityId.GetValueOrDefault());
            }
            writer.Write(this.RedMineIssueId.HasValue);
            if (this.RedMineIssueId.HasValue) {
                writer.Write(this.RedMineIssueId.GetValueOrDefault());
            }
            writer.Write((this.CostUnitId ?? string.Empty));
            writer.Write(this.IsService);
            writer.Write(this.ZeiteintragId.HasValue);
            if (this.ZeiteintragId.HasValue) {
                writer.Write(this.ZeiteintragId.GetValueOrDefault());
            }
            writer.Write(this.PrimeCustomerId.HasValue);
            if (this.PrimeCustomerId.HasValue) {
                writer.Write(this.PrimeCustomerId.GetValueOrDefault());
            }
            writer.Write(this.PrimeProjectId.HasValue);
            if (this.PrimeProjectId.HasValue) {
                writer.Write(this.PrimeProjectId.GetValueOrDefault());
            }
            writer.Write(this.PrimeActivityId.HasValue);
            if (this.PrimeActivityId.HasValue) {
                // ToByteArray yields 16 bytes, which Deserialize reads back with ReadBytes(16).
                writer.Write(this.PrimeActivityId.GetValueOrDefault().ToByteArray());
            }
            writer.Write(this.PrimeEmployeeId.HasValue);
            if (this.PrimeEmployeeId.HasValue) {
                writer.Write(this.PrimeEmployeeId.GetValueOrDefault());
            }
            writer.Write(this.SyncState);
            writer.Write(this.Ignore);
            // The presence flag is written from the null check, so the inner fallback never
            // substitutes anything once the flag is true.
            writer.Write((this.SyncError != null));
            if ((this.SyncError != null)) {
                writer.Write((this.SyncError ?? string.Empty));
            }
            writer.Write(this.LastSyncDate.HasValue);
            if (this.LastSyncDate.HasValue) {
                writer.Write(this.LastSyncDate.GetValueOrDefault().ToBinary());
            }
            writer.Write(this.IsDeleted);
        }
        
        /// <summary>
        /// Delegates standard serialization to BinarySerializable, paired with the constructor that
        /// calls CreateObject.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            BinarySerializable.GetObjectData(this, info, context);
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void RaisePropertyChangedEvent(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        protected virtual void SetPropertyChanged(string propertyName) {
            this.RaisePropertyChangedEvent(propertyName);
        }
        
        /// <summary>
        /// Signals that every property may have changed, using the empty-name convention.
        /// </summary>
        public void RaiseChanges() {
            RaisePropertyChangedEvent("");
        }
    }
    #endregion Fim

    /// <summary>
    /// A request record keyed by project, employee, requester and date, with an integer Time. It
    /// has no binary format of its own; being marked Serializable without ISerializable, formatters
    /// copy its auto-property backing fields directly.
    /// </summary>
    [Serializable]
    public class ResourceRequestData : ICloneable, IEquatable<ResourceRequestData>
    #region Início
    {
        public int ProjectId { get; set; }
        public int EmployeeId { get; set; }
        public int RequesterId { get; set; }
        public DateTime Date { get; set; }
        public int Time { get; set; }
        
        public object Clone() {
            ResourceRequestData clone = new ResourceRequestData();
            clone.ProjectId = ProjectId;
            clone.EmployeeId = EmployeeId;
            clone.RequesterId = RequesterId;
            clone.Date = Date;
            clone.Time = Time;
            return (clone);
        }
        
        /// <summary>
        /// Compares the five fields in order. Date is compared by ticks, so Kind differences are
        /// ignored.
        /// </summary>
        public bool Equals(ResourceRequestData other) {
            if ((this.ProjectId != other.ProjectId)) {
                return (false);
            }
            if ((this.EmployeeId != other.EmployeeId)) {
                return (false);
            }
            if ((this.RequesterId != other.RequesterId)) {
                return (false);
            }
            if ((this.Date != other.Date)) {
                return (false);
            }
            if ((this.Time != other.Time)) {
                return (false);
            }
            return (true);
        }
        
        /// <summary>
        /// Copies all five fields, including the ones that make up PrimaryKey, from a non-null
        /// item.
        /// </summary>
        public void Update(ResourceRequestData item) {
            this.ProjectId = item.ProjectId;
            this.EmployeeId = item.EmployeeId;
            this.RequesterId = item.RequesterId;
            this.Date = item.Date;
            this.Time = item.Time;
        }
        
        public ResourceRequestData() {
        }

        /// <summary>
        /// Holds the four fields that identify a request. Time is left out, so two requests
        /// differing only in Time share these values.
        /// </summary>
        public class PrimaryKey
        {
            public int ProjectId { get; set; }
            public int EmployeeId { get; set; }
            public int RequesterId { get; set; }
            public DateTime Date { get; set; }
            public PrimaryKey()
            {
            }
        }
    }
    #endregion Fim

    /// <summary>
    /// A reservation identified by a Guid Id, with a date range, a decimal Time, a byte Status and
    /// optional editor details.
    /// </summary>
    [Serializable]
    public class ResourceReservationData : ICloneable, IEquatable<ResourceReservationData>
    #region Início
    {
        public Guid Id { get; set; }
        public int ProjectId { get; set; }
        public int EmployeeId { get; set; }
        public int RequesterId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public decimal Time { get; set; }
        public string Notice { get; set; }
        public byte Status { get; set; }
        public Nullable<int> EditorId { get; set; }
        public Nullable<System.DateTime> DateEdited { get; set; }
        public string EditorNotice { get; set; }
        
        public object Clone() {
            ResourceReservationData clone = new ResourceReservationData();
            clone.Id = Id;
            clone.ProjectId = ProjectId;
            clone.EmployeeId = EmployeeId;
            clone.RequesterId = RequesterId;
            clone.DateCreated = DateCreated;
            clone.DateFrom = DateFrom;
            clone.DateTo = DateTo;
            clone.Time = Time;
            clone.Notice = Notice;
            clone.Status = Status;
            clone.EditorId = EditorId;
            clone.DateEdited = DateEdited;
            clone.EditorNotice = EditorNotice;
            return (clone);
        }
        
        /// <summary>
        /// Checks all 13 fields in declaration order. The nullable EditorId and DateEdited compare
        /// equal when both are null.
        /// </summary>
        public bool Equals(ResourceReservationData other) {
            if ((this.Id != other.Id)) {
                return (false);
            }
            if ((this.ProjectId != other.ProjectId)) {
                return (false);
            }
            if ((this.EmployeeId != other.EmployeeId)) {
                return (false);
            }
            if ((this.RequesterId != other.RequesterId)) {
                return (false);
            }
            if ((this.DateCreated != other.DateCreated)) {
                return (false);
            }
            if ((this.DateFrom != other.DateFrom)) {
                return (false);
            }
            if ((this.DateTo != other.DateTo)) {
                return (false);
            }
            if ((this.Time != other.Time)) {
                return (false);
            }
            if ((this.Notice != other.Notice)) {
                return (false);
            }
            if ((this.Status != other.Status)) {
                return (false);
            }
            if ((this.EditorId != other.EditorId)) {
                return (false);
            }
            if ((this.DateEdited != other.DateEdited)) {
                return (false);
            }
            if ((this.EditorNotice != other.EditorNotice)) {
                return (false);
            }
            return (true);
        }
        
        /// <summary>
        /// Overwrites every field, Id included, so the target takes on the source's identity.
        /// </summary>
        public void Update(ResourceReservationData item) {
            this.Id = item.Id;
            this.ProjectId = item.ProjectId;
            this.EmployeeId = item.EmployeeId;
            this.RequesterId = item.RequesterId;
            this.DateCreated = item.DateCreated;
            this.DateFrom = item.DateFrom;
            this.DateTo = item.DateTo;
            this.Time = item.Time;
            this.Notice = item.Notice;
            this.Status = item.Status;
            this.EditorId = item.EditorId;
            this.DateEdited = item.DateEdited;
            this.EditorNotice = item.EditorNotice;
        }
        
        public ResourceReservationData() {
        }

        /// <summary>
        /// Only the Guid Id identifies a reservation; every other field is data.
        /// </summary>
        public class PrimaryKey
        {
            public Guid Id { get; set; }
            public PrimaryKey()
            {
            }
        }
    }
    #endregion Fim

    /// <summary>
    /// Schedule snapshot for a project and employee over a date range. It implements only Clone, so
    /// it has no Equals or Update like its neighbours.
    /// </summary>
    [Serializable]
    public class ResourceScheduleHistoryData : ICloneable
    #region Início
    {
        public int ProjectId { get; set; }
        public int EmployeeId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public int CreatedFrom { get; set; }
        public int Total { get; set; }
        public int Remaining { get; set; }
        
        /// <summary>
        /// Copies all seven value-type fields, so the clone is fully independent.
        /// </summary>
        public object Clone() {
            ResourceScheduleHistoryData clone = new ResourceScheduleHistoryData();
            clone.ProjectId = ProjectId;
            clone.EmployeeId = EmployeeId;
            clone.StartDate = StartDate;
            clone.FinishDate = FinishDate;
            clone.CreatedFrom = CreatedFrom;
            clone.Total = Total;
            clone.Remaining = Remaining;
            return (clone);
        }
        
        public ResourceScheduleHistoryData() {
        }
    }
    #endregion Fim

    /// <summary>
    /// Total per project and employee pair.
    /// </summary>
    [Serializable]
    public class ResourceScheduleTotalData : ICloneable, IEquatable<ResourceScheduleTotalData>
    #region Início
    {
        public int ProjectId { get; set; }
        public int EmployeeId { get; set; }
        public int Total { get; set; }
        
        public object Clone() {
            ResourceScheduleTotalData clone = new ResourceScheduleTotalData();
            clone.ProjectId = ProjectId;
            clone.EmployeeId = EmployeeId;
            clone.Total = Total;
            return (clone);
        }
        
        /// <summary>
        /// Compares the two key fields and then Total, so a changed Total alone makes two records
        /// unequal.
        /// </summary>
        public bool Equals(ResourceScheduleTotalData other) {
            if ((this.ProjectId != other.ProjectId)) {
                return (false);
            }
            if ((this.EmployeeId != other.EmployeeId)) {
                return (false);
            }
            if ((this.Total != other.Total)) {
                return (false);
            }
            return (true);
        }
        
        public void Update(ResourceScheduleTotalData item) {
            this.ProjectId = item.ProjectId;
            this.EmployeeId = item.EmployeeId;
            this.Total = item.Total;
        }
        
        public ResourceScheduleTotalData() {
        }

        /// <summary>
        /// The project and employee pair that identifies a total. Total itself is not part of the
        /// key.
        /// </summary>
        public class PrimaryKey
        {
            public int ProjectId { get; set; }
            public int EmployeeId { get; set; }
            public PrimaryKey()
            {
            }
        }
    }
    #endregion Fim
}
