/*
 * Describes one report template column, tied to a template by TemplateGuid, with flags for header,
 * column counting, row and column formatting and option status, plus privileges, a source field
 * and an original position. Clone, Equals and Update each cover all eleven properties in the same
 * order. A property added to the class has to appear in each of them and in both binary methods.
 * The binary form is a fixed sequence with no field names or version marker, so Deserialize reads
 * in exactly the order Serialize writes.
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
    public class ReportColumnTemplateData : ICloneable, IEquatable<ReportColumnTemplateData>, IUpdatable<ReportColumnTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        public const string BaseKey = "ReportColumnTemplate";

        public PrimeSelectionType SelectionType => PrimeSelectionType.ReportColumnTemplate;

        public virtual object MyId => this.Id;
        /// <summary>
        /// The Guid Id is appended in its hyphenated form after the underscore, giving one key per
        /// column record.
        /// </summary>
        public virtual string Key => "ReportColumnTemplate_" + MyId;
        public virtual string Image => "ReportColumnTemplate16";

        public virtual Dictionary<string, string> GetCommands()
        {
            var ret = new Dictionary<string, string>();
            // A new dictionary is built on every call, so a caller can change it without affecting
            // other callers.
            ret.Add("New", "NewReportColumnTemplate");
            return ret;
        }

        public Guid Id { get; set; }
		public Guid TemplateGuid { get; set; }
		public string Name { get; set; }
		public bool IsHeader { get; set; }
		public bool IncreaseColumnCount { get; set; }
		public bool SetColumFormat { get; set; }
		public bool SetRowFormat { get; set; }
		public bool IsOption { get; set; }
		public string PrivilegesToApply { get; set; }
		public string SourceField { get; set; }
		public int OriginalPosition { get; set; }


        public ReportColumnTemplateData()
        {
        }

        public ReportColumnTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            // Every property is a value type or an immutable string, so this copy shares no
            // mutable state with the original.
            var ret = new ReportColumnTemplateData();
			ret.Id = this.Id;
			ret.TemplateGuid = this.TemplateGuid;
			ret.Name = this.Name;
			ret.IsHeader = this.IsHeader;
			ret.IncreaseColumnCount = this.IncreaseColumnCount;
			ret.SetColumFormat = this.SetColumFormat;
			ret.SetRowFormat = this.SetRowFormat;
			ret.IsOption = this.IsOption;
			ret.PrivilegesToApply = this.PrivilegesToApply;
			ret.SourceField = this.SourceField;
			ret.OriginalPosition = this.OriginalPosition;
            return ret;
        }

        public virtual bool Equals(ReportColumnTemplateData other)
        {
            // The cast to Object makes this a reference null check, and a null argument gives
            // false.
            if ((Object)other == null)
                return false;

            if (this.Id != other.Id)
                return false;
            if (this.TemplateGuid != other.TemplateGuid)
                return false;
            if (this.Name != other.Name)
                return false;
            if (this.IsHeader != other.IsHeader)
                return false;
            if (this.IncreaseColumnCount != other.IncreaseColumnCount)
                return false;
            if (this.SetColumFormat != other.SetColumFormat)
                return false;
            if (this.SetRowFormat != other.SetRowFormat)
                return false;
            if (this.IsOption != other.IsOption)
                return false;
            // Strings are compared by value, ordinally, so a null PrivilegesToApply differs from
            // an empty one.
            if (this.PrivilegesToApply != other.PrivilegesToApply)
                return false;
            if (this.SourceField != other.SourceField)
                return false;
            if (this.OriginalPosition != other.OriginalPosition)
                return false;
            return true;
        }
        public virtual void Update(ReportColumnTemplateData item)
        {
            // Id is overwritten too, so afterwards this instance reports the same Key as item. No
            // PropertyChanged event is raised.
            this.Id = item.Id;
            this.TemplateGuid = item.TemplateGuid;
            this.Name = item.Name;
            this.IsHeader = item.IsHeader;
            this.IncreaseColumnCount = item.IncreaseColumnCount;
            this.SetColumFormat = item.SetColumFormat;
            this.SetRowFormat = item.SetRowFormat;
            this.IsOption = item.IsOption;
            this.PrivilegesToApply = item.PrivilegesToApply;
            this.SourceField = item.SourceField;
            this.OriginalPosition = item.OriginalPosition;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
			TemplateGuid = new Guid(reader.ReadBytes(16));
			// Serialize never writes null, so a Name that was null before the round trip comes
			// back as an empty string.
			Name = reader.ReadString() ?? String.Empty;
			IsHeader = reader.ReadBoolean();
			IncreaseColumnCount = reader.ReadBoolean();
			SetColumFormat = reader.ReadBoolean();
			SetRowFormat = reader.ReadBoolean();
			IsOption = reader.ReadBoolean();
			PrivilegesToApply = reader.ReadString() ?? String.Empty;
			SourceField = reader.ReadString() ?? String.Empty;
			OriginalPosition = reader.ReadInt32();
        }
        /// <summary>
        /// With all three strings empty the record is 44 bytes: two 16-byte Guids, three 1-byte
        /// length prefixes, five 1-byte booleans and a 4-byte integer.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
			writer.Write(TemplateGuid.ToByteArray());
			writer.Write(Name ?? String.Empty);
			writer.Write(IsHeader);
			writer.Write(IncreaseColumnCount);
			writer.Write(SetColumFormat);
			writer.Write(SetRowFormat);
			writer.Write(IsOption);
			writer.Write(PrivilegesToApply ?? String.Empty);
			writer.Write(SourceField ?? String.Empty);
			writer.Write(OriginalPosition);
        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
            => BinarySerializable.GetObjectData(this, info, context);

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }
        public void RaiseChanges()
        {
            // An empty property name signals that every property may have changed.
            RaisePropertyChangedEvent("");
        }
        
    }
}
