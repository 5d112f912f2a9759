/*
 * Defines six data records that share one set of helpers. Clone and Update copy the listed fields,
 * and Equals compares them one at a time, stopping at the first difference. Serialize and
 * Deserialize write and read the same fields in a fixed binary order, and that order must be the
 * same in both methods. The runtime-serialization constructor and GetObjectData hand off to the
 * shared BinarySerializable helpers. Where a class has MyId, it is either an Id Guid or a string
 * joined from several fields, and Key puts the type name in front of it. The auto-property setters
 * raise no events, so PropertyChanged fires only through the explicit raise methods.
 */
using System;
using System.IO;
using Prime.Common;

namespace Prime.DataObjects
{
    /// <summary>
    /// All ten properties take part in Clone, Equals, Update, Serialize and Deserialize, so a new
    /// property has to be added to all five to survive copying, comparing and transport.
    /// </summary>
    [Serializable()]
    public class GridColumnDetailsTemplateData : System.ICloneable, System.IEquatable<GridColumnDetailsTemplateData>,
        IUpdatable<GridColumnDetailsTemplateData>, IChangeable, System.Runtime.Serialization.ISerializable,
        Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Same text as the prefix that Key puts before the id, although Key writes the literal
        /// itself rather than using this constant.
        /// </summary>
        public const string BaseKey = "GridColumnDetailsTemplate";

        /// <summary>
        /// Fixed per class, so every instance reports the same selection type whatever its field
        /// values.
        /// </summary>
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.GridColumnDetailsTemplate; }
        }

        public virtual object MyId
        {
            get { return this.Id; }
        }

        /// <summary>
        /// MyId boxes a Guid and is therefore never null, so the ?. always goes on to ToString. The
        /// result is the type prefix plus the 36-character hyphenated Guid text.
        /// </summary>
        public virtual string Key
        {
            get { return "GridColumnDetailsTemplate_" + this.MyId?.ToString(); }
        }

        public virtual string Image
        {
            get { return "GridColumnDetailsTemplate16"; }
        }

        /// <summary>
        /// Builds a new dictionary on each call with a single entry mapping "New" to this type's
        /// command name, so a caller can change the result without affecting other callers.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            d.Add("New", "NewGridColumnDetailsTemplate");
            return d;
        }

        public System.Guid Id { get; set; }

        public System.Guid GridTemplateId { get; set; }

        public string ColumnKey { get; set; }

        public double Width { get; set; }

        public int Position { get; set; }

        public bool Visible { get; set; }

        public int UnitType { get; set; }

        public int SortGroupType { get; set; }

        public int RowIndex { get; set; }

        public int GroupPosition { get; set; }

        /// <summary>
        /// Leaves the Guids at their default value, ColumnKey null, the numbers at 0 and Visible
        /// false until a setter, Update or Deserialize fills them.
        /// </summary>
        public GridColumnDetailsTemplateData() : base()
        {
        }

        /// <summary>
        /// Chaining to this() sets every property to its default before CreateObject fills the
        /// object from the serialization info.
        /// </summary>
        public GridColumnDetailsTemplateData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this,info,context);
        }

        /// <summary>
        /// Every field is a value type or an immutable string, so the copy shares nothing
        /// changeable with the source, and later changes to either one leave the other as it was.
        /// </summary>
        public virtual object Clone()
        {
            GridColumnDetailsTemplateData result = new GridColumnDetailsTemplateData();
            result.Id = this.Id;
            result.GridTemplateId = this.GridTemplateId;
            result.ColumnKey = this.ColumnKey;
            result.Width = this.Width;
            result.Position = this.Position;
            result.Visible = this.Visible;
            result.UnitType = this.UnitType;
            result.SortGroupType = this.SortGroupType;
            result.RowIndex = this.RowIndex;
            result.GroupPosition = this.GroupPosition;
            return result;
        }

        /// <summary>
        /// String != compares ordinally by value, so a null ColumnKey and an empty one are unequal.
        /// Double != makes two NaN widths unequal and treats 0.0 and -0.0 as equal.
        /// </summary>
        public virtual bool Equals(GridColumnDetailsTemplateData other)
        {
            if (other is null)
                return false;
            if (this.Id != other.Id)
                return false;
            if (this.GridTemplateId != other.GridTemplateId)
                return false;
            if (this.ColumnKey != other.ColumnKey)
                return false;
            if (this.Width != other.Width)
                return false;
            if (this.Position != other.Position)
                return false;
            if (this.Visible != other.Visible)
                return false;
            if (this.UnitType != other.UnitType)
                return false;
            if (this.SortGroupType != other.SortGroupType)
                return false;
            if (this.RowIndex != other.RowIndex)
                return false;
            if (this.GroupPosition != other.GroupPosition)
                return false;
            return true;
        }

        /// <summary>
        /// Copies every field, Id included, so the target takes on the source's identity and Key. A
        /// null item throws NullReferenceException on the first line, and no PropertyChanged is
        /// raised.
        /// </summary>
        public virtual void Update(GridColumnDetailsTemplateData item)
        {
            this.Id = item.Id;
            this.GridTemplateId = item.GridTemplateId;
            this.ColumnKey = item.ColumnKey;
            this.Width = item.Width;
            this.Position = item.Position;
            this.Visible = item.Visible;
            this.UnitType = item.UnitType;
            this.SortGroupType = item.SortGroupType;
            this.RowIndex = item.RowIndex;
            this.GroupPosition = item.GroupPosition;
        }

        /// <summary>
        /// Reads the fields in exactly the order Serialize writes them; any change to one method's
        /// order corrupts every field after the change. A stream that ends early makes ReadBytes
        /// return fewer than 16 bytes, which the Guid constructor rejects, and makes the other
        /// reads throw EndOfStreamException.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            // The 16 bytes are in the order that ToByteArray wrote them, so the Guid is rebuilt
            // unchanged.
            this.Id = new System.Guid(reader.ReadBytes(16));
            this.GridTemplateId = new System.Guid(reader.ReadBytes(16));
            this.ColumnKey = reader.ReadString() ?? string.Empty;
            this.Width = reader.ReadDouble();
            this.Position = reader.ReadInt32();
            this.Visible = reader.ReadBoolean();
            this.UnitType = reader.ReadInt32();
            this.SortGroupType = reader.ReadInt32();
            this.RowIndex = reader.ReadInt32();
            this.GroupPosition = reader.ReadInt32();
        }

        /// <summary>
        /// Layout: two 16-byte Guids, a length-prefixed UTF-8 string, an 8-byte double, a 4-byte
        /// int, a 1-byte bool and four more 4-byte ints. With ColumnKey "Name" that is 32 + (1 + 4)
        /// + 8 + 4 + 1 + 16 = 66 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.Id.ToByteArray());
            writer.Write(this.GridTemplateId.ToByteArray());
            // A null ColumnKey is written as an empty string, so after a round trip it reads back
            // as "" and the copy no longer Equals the original.
            writer.Write(this.ColumnKey ?? string.Empty);
            writer.Write(this.Width);
            writer.Write(this.Position);
            writer.Write(this.Visible);
            writer.Write(this.UnitType);
            writer.Write(this.SortGroupType);
            writer.Write(this.RowIndex);
            writer.Write(this.GroupPosition);
        }

        /// <summary>
        /// Counterpart of the info-based constructor: both delegate to BinarySerializable, the one
        /// to write the object and the other to rebuild it.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Listeners receive this instance as sender and the given name unchanged; with no
        /// subscribers the call does nothing.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (!(this.PropertyChanged is null))
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected virtual hook that subclasses can override to change how a property change is
        /// announced; by default it forwards straight to RaisePropertyChangedEvent.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Under the INotifyPropertyChanged convention, an empty property name tells bindings that
        /// all properties may have changed, so listeners refresh everything.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent(string.Empty);
        }
    }

    /// <summary>
    /// Clone, Equals, Update, Serialize and Deserialize work on Id and TemplateGuid, and these two
    /// Guids are the only fields in its binary record.
    /// </summary>
    [Serializable()]
    public class GridTemplateData : System.ICloneable, System.IEquatable<GridTemplateData>,
        IUpdatable<GridTemplateData>, IChangeable, System.Runtime.Serialization.ISerializable,
        Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        public const string BaseKey = "GridTemplate";

        public GridColumnDetailsTemplateData[] Columns { get; set; }

        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.GridTemplate; }
        }

        public virtual object MyId
        {
            get { return this.Id; }
        }

        public virtual string Key
        {
            // MyId is the boxed Id Guid, so the key is "GridTemplate_" plus its hyphenated text.
            get { return "GridTemplate_" + this.MyId?.ToString(); }
        }

        public virtual string Image
        {
            get { return "GridTemplate16"; }
        }

        /// <summary>
        /// Returns a fresh single-entry dictionary on each call, mapping "New" to this type's
        /// command.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            d.Add("New", "NewGridTemplate");
            return d;
        }

        public System.Guid Id { get; set; }

        public System.Guid TemplateGuid { get; set; }

        public GridTemplateData() : base()
        {
        }

        /// <summary>
        /// this() runs first so the properties hold their defaults before CreateObject fills them.
        /// </summary>
        public GridTemplateData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this,info,context);
        }

        /// <summary>
        /// Both copied fields are Guids, so the result is independent of the source.
        /// </summary>
        public virtual object Clone()
        {
            GridTemplateData result = new GridTemplateData();
            result.Id = this.Id;
            result.TemplateGuid = this.TemplateGuid;
            return result;
        }

        /// <summary>
        /// Two instances are equal when both Guids match; a null argument gives false.
        /// </summary>
        public virtual bool Equals(GridTemplateData other)
        {
            if (other is null)
                return false;
            if (this.Id != other.Id)
                return false;
            if (this.TemplateGuid != other.TemplateGuid)
                return false;
            return true;
        }

        /// <summary>
        /// Overwrites Id too, so the target's Key changes to the source's; a null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(GridTemplateData item)
        {
            this.Id = item.Id;
            this.TemplateGuid = item.TemplateGuid;
        }

        /// <summary>
        /// Always consumes exactly 32 bytes, Id first and then TemplateGuid, matching Serialize.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            this.Id = new System.Guid(reader.ReadBytes(16));
            this.TemplateGuid = new System.Guid(reader.ReadBytes(16));
        }

        /// <summary>
        /// Writes a fixed 32-byte record: the two Guids in ToByteArray form.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.Id.ToByteArray());
            writer.Write(this.TemplateGuid.ToByteArray());
        }

        /// <summary>
        /// Hands runtime serialization to the shared helper used by the info-based constructor.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise passes this instance and the name to
        /// listeners.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (!(this.PropertyChanged is null))
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty name signals that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent(string.Empty);
        }
    }

    /// <summary>
    /// With no Id field, UserName and LastIp are the only data, and Equals compares both to decide
    /// whether two entries match.
    /// </summary>
    [Serializable()]
    public class IpLogData : System.ICloneable, System.IEquatable<IpLogData>,
        IUpdatable<IpLogData>, IChangeable, System.Runtime.Serialization.ISerializable,
        Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        public const string BaseKey = "IpLog";

        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.IpLog; }
        }

        //no MyId member for objects without Id field

        //no Key member for objects without Id field
        public string UserName { get; set; }

        
        public string LastIp { get; set; }
        
        /// <summary>
        /// The image name is fixed per class, independent of field values.
        /// </summary>
        public virtual string Image
        {
            get { return "IpLog16"; }
        }

        /// <summary>
        /// New dictionary per call with the single "New" command entry.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            d.Add("New", "NewIpLog");
            return d;
        }

        public IpLogData() : base()
        {
        }

        /// <summary>
        /// Defaults are set by this() before CreateObject fills the fields.
        /// </summary>
        public IpLogData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this,info,context);
        }

        /// <summary>
        /// Strings are immutable, so copying the references gives an independent copy.
        /// </summary>
        public virtual object Clone()
        {
            IpLogData result = new IpLogData();
            result.UserName = this.UserName;
            result.LastIp = this.LastIp;
            return result;
        }

        /// <summary>
        /// Ordinal string comparison; null and empty are unequal, so an entry with null fields will
        /// not equal its own deserialized copy.
        /// </summary>
        public virtual bool Equals(IpLogData other)
        {
            if (other is null)
                return false;
            if (this.UserName != other.UserName)
                return false;
            if (this.LastIp != other.LastIp)
                return false;
            return true;
        }

        /// <summary>
        /// Replaces both fields; a null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(IpLogData item)
        {
            this.UserName = item.UserName;
            this.LastIp = item.LastIp;
        }

        /// <summary>
        /// Reads two length-prefixed strings in the same order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            this.UserName = reader.ReadString() ?? string.Empty;
            this.LastIp = reader.ReadString() ?? string.Empty;
        }

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.UserName ?? string.Empty);
            writer.Write(this.LastIp ?? string.Empty);
        }

        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when a handler is attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (!(this.PropertyChanged is null))
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty name means all properties may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent(string.Empty);
        }
    }

    /// <summary>
    /// Same shape as NoWarningBookingDaysData: identity is EmployeeId plus Day, and the two classes
    /// write identical byte layouts.
    /// </summary>
    [Serializable()]
    public class NoWarningBookingDaysArchiveData : System.ICloneable, System.IEquatable<NoWarningBookingDaysArchiveData>,
        IUpdatable<NoWarningBookingDaysArchiveData>, IChangeable, System.Runtime.Serialization.ISerializable,
        Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        public const string BaseKey = "NoWarningBookingDaysArchive";

        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.NoWarningBookingDaysArchive; }
        }

        /// <summary>
        /// Joins the fields with ";". For EmployeeId 42 this is "42;" followed by Day.ToString(),
        /// which formats with the current culture, so the same record can give a different MyId and
        /// Key under different culture settings.
        /// </summary>
        public virtual object MyId
        {
            get { return this.EmployeeId.ToString() + ";" + this.Day.ToString(); }
        }

        public virtual string Key
        {
            // MyId is a non-null string, so the key is always "NoWarningBookingDaysArchive_" plus
            // that text.
            get { return "NoWarningBookingDaysArchive_" + this.MyId?.ToString(); }
        }
        public int EmployeeId { get; set; }

        
        public System.DateTime Day { get; set; }
        
        public virtual string Image
        {
            get { return "NoWarningBookingDaysArchive16"; }
        }

        /// <summary>
        /// Fresh single-entry dictionary per call.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            d.Add("New", "NewNoWarningBookingDaysArchive");
            return d;
        }

        public NoWarningBookingDaysArchiveData() : base()
        {
        }

        /// <summary>
        /// this() leaves EmployeeId 0 and Day at DateTime.MinValue before CreateObject fills them.
        /// </summary>
        public NoWarningBookingDaysArchiveData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this,info,context);
        }

        /// <summary>
        /// Both fields are value types, so the clone is fully independent.
        /// </summary>
        public virtual object Clone()
        {
            NoWarningBookingDaysArchiveData result = new NoWarningBookingDaysArchiveData();
            result.EmployeeId = this.EmployeeId;
            result.Day = this.Day;
            return result;
        }

        /// <summary>
        /// DateTime != compares ticks only and ignores Kind, so the same ticks in local and UTC
        /// kind count as equal.
        /// </summary>
        public virtual bool Equals(NoWarningBookingDaysArchiveData other)
        {
            if (other is null)
                return false;
            if (this.EmployeeId != other.EmployeeId)
                return false;
            if (this.Day != other.Day)
                return false;
            return true;
        }

        /// <summary>
        /// Copies both key fields, so the target's MyId becomes the source's.
        /// </summary>
        public virtual void Update(NoWarningBookingDaysArchiveData item)
        {
            this.EmployeeId = item.EmployeeId;
            this.Day = item.Day;
        }

        /// <summary>
        /// Reads a 4-byte int and then an 8-byte long, matching Serialize; FromBinary restores the
        /// DateTime and its Kind.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            this.EmployeeId = reader.ReadInt32();
            this.Day = System.DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>
        /// Writes a fixed 12-byte record. ToBinary keeps Kind, and a Local value is restored into
        /// the reading machine's local time zone.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.EmployeeId);
            writer.Write(this.Day.ToBinary());
        }

        /// <summary>
        /// Delegates to the helper that pairs with the info-based constructor.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the name on only when listeners exist.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (!(this.PropertyChanged is null))
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Empty name, meaning all properties may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent(string.Empty);
        }
    }

    /// <summary>
    /// Byte layout matches NoWarningBookingDaysArchiveData exactly, so bytes written by one class
    /// read back correctly in the other.
    /// </summary>
    [Serializable()]
    public class NoWarningBookingDaysData : System.ICloneable, System.IEquatable<NoWarningBookingDaysData>,
        IUpdatable<NoWarningBookingDaysData>, IChangeable, System.Runtime.Serialization.ISerializable,
        Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        public const string BaseKey = "NoWarningBookingDays";

        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.NoWarningBookingDays; }
        }

        public virtual object MyId
        {
            // Culture-dependent key: EmployeeId, ";" and Day formatted with the current culture.
            get { return this.EmployeeId.ToString() + ";" + this.Day.ToString(); }
        }

        public virtual string Key
        {
            // Non-null MyId string, so the key is always "NoWarningBookingDays_" plus that text.
            get { return "NoWarningBookingDays_" + this.MyId?.ToString(); }
        }
        public int EmployeeId { get; set; }

        
        public System.DateTime Day { get; set; }
        
        public virtual string Image
        {
            get { return "NoWarningBookingDays16"; }
        }

        /// <summary>
        /// New single-entry command dictionary per call.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            d.Add("New", "NewNoWarningBookingDays");
            return d;
        }

        public NoWarningBookingDaysData() : base()
        {
        }

        /// <summary>
        /// Defaults from this() come first, then CreateObject fills the fields.
        /// </summary>
        public NoWarningBookingDaysData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this,info,context);
        }

        /// <summary>
        /// Value-type fields only, so the copy is independent.
        /// </summary>
        public virtual object Clone()
        {
            NoWarningBookingDaysData result = new NoWarningBookingDaysData();
            result.EmployeeId = this.EmployeeId;
            result.Day = this.Day;
            return result;
        }

        /// <summary>
        /// Day is compared by ticks alone, with Kind ignored.
        /// </summary>
        public virtual bool Equals(NoWarningBookingDaysData other)
        {
            if (other is null)
                return false;
            if (this.EmployeeId != other.EmployeeId)
                return false;
            if (this.Day != other.Day)
                return false;
            return true;
        }

        /// <summary>
        /// Overwrites both key fields; a null item throws NullReferenceException.
        /// </summary>
        public virtual void Update(NoWarningBookingDaysData item)
        {
            this.EmployeeId = item.EmployeeId;
            this.Day = item.Day;
        }

        /// <summary>
        /// Must stay in the same int-then-long order as Serialize.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            this.EmployeeId = reader.ReadInt32();
            this.Day = System.DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>
        /// 4 bytes of EmployeeId, then 8 bytes from ToBinary, 12 bytes in all.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.EmployeeId);
            writer.Write(this.Day.ToBinary());
        }

        /// <summary>
        /// Shares the runtime-serialization path with the info-based constructor.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No-op without handlers.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (!(this.PropertyChanged is null))
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Empty name means all properties may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent(string.Empty);
        }
    }

    /// <summary>
    /// Identity is the combination of all three fields, used both by MyId and by Equals.
    /// </summary>
    [Serializable()]
    public class PasswordData : System.ICloneable, System.IEquatable<PasswordData>,
        IUpdatable<PasswordData>, IChangeable, System.Runtime.Serialization.ISerializable,
        Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        public const string BaseKey = "Password";

        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.Password; }
        }

        /// <summary>
        /// Joins MitarbeiterId, Password and the culture-formatted LogDate with ";". A null
        /// Password adds nothing, so MitarbeiterId 7 gives "7;;" followed by the date text.
        /// </summary>
        public virtual object MyId
        {
            get { return this.MitarbeiterId.ToString() + ";" + this.Password + ";" + this.LogDate.ToString(); }
        }

        public virtual string Key
        {
            // The ?. never stops the call here because MyId is always a string.
            get { return "Password_" + this.MyId?.ToString(); }
        }
        public int MitarbeiterId { get; set; }

        public string Password { get; set; }

        
        public System.DateTime LogDate { get; set; }
        
        public virtual string Image
        {
            get { return "Password16"; }
        }

        /// <summary>
        /// Returns a new dictionary with the single "New" command entry.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            d.Add("New", "NewPassword");
            return d;
        }

        public PasswordData() : base()
        {
        }

        /// <summary>
        /// this() sets defaults first; CreateObject then fills the fields.
        /// </summary>
        public PasswordData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this,info,context);
        }

        /// <summary>
        /// An int, an immutable string and a DateTime are copied, so the clone is independent of
        /// the source.
        /// </summary>
        public virtual object Clone()
        {
            PasswordData result = new PasswordData();
            result.MitarbeiterId = this.MitarbeiterId;
            result.Password = this.Password;
            result.LogDate = this.LogDate;
            return result;
        }

        /// <summary>
        /// Ordinal comparison of Password and tick comparison of LogDate; a null Password does not
        /// equal an empty one.
        /// </summary>
        public virtual bool Equals(PasswordData other)
        {
            if (other is null)
                return false;
            if (this.MitarbeiterId != other.MitarbeiterId)
                return false;
            if (this.Password != other.Password)
                return false;
            if (this.LogDate != other.LogDate)
                return false;
            return true;
        }

        /// <summary>
        /// Replaces all three fields, and with them MyId; a null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(PasswordData item)
        {
            this.MitarbeiterId = item.MitarbeiterId;
            this.Password = item.Password;
            this.LogDate = item.LogDate;
        }

        /// <summary>
        /// Reads int, string, long in the order Serialize writes them; a short stream throws
        /// EndOfStreamException.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            this.MitarbeiterId = reader.ReadInt32();
            this.Password = reader.ReadString() ?? string.Empty;
            this.LogDate = System.DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>
        /// Writes 4 bytes, then a length-prefixed string with null written as empty, then 8 bytes.
        /// An 8-character ASCII Password gives 4 + 9 + 8 = 21 bytes.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.MitarbeiterId);
            writer.Write(this.Password ?? string.Empty);
            writer.Write(this.LogDate.ToBinary());
        }

        /// <summary>
        /// Delegates to the same helper family as the info-based constructor.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when at least one handler is attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (!(this.PropertyChanged is null))
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Empty name tells bindings that all properties may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent(string.Empty);
        }
    }
}
