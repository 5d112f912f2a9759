/*
 * Holds an Excel resources report template's identity and filter state as a data object that can
 * be cloned, compared, copied into another instance and written to or read from a binary stream,
 * with change notification for bound views. Only Id, TemplateGuid and FilterState take part in
 * Equals, Update and the binary form. The column, column view and pivot settings lists are carried
 * only by Clone. Serialize and Deserialize must keep the same field order, because the stream
 * carries no field names.
 */
using Prime.ClientInterfaces;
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
    public class ExcelRessourcesReportTemplateData : ICloneable, IEquatable<ExcelRessourcesReportTemplateData>, IUpdatable<ExcelRessourcesReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, IReportTemplate, INotifyPropertyChanged
    {
        public const string BaseKey = "ExcelRessourcesReportTemplate";

        public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
        public List<ReportColumnTemplateData> Columns { get; set; }
        public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }
        public PrimeSelectionType SelectionType => PrimeSelectionType.ExcelRessourcesReportTemplate;

        public virtual object MyId => this.Id;
        /// <summary>
        /// The Guid Id is appended in its default 36-character hyphenated form after the
        /// underscore.
        /// </summary>
        public virtual string Key => "ExcelRessourcesReportTemplate_" + MyId;
        public virtual string Image => "ExcelRessourcesReportTemplate16";

        public virtual Dictionary<string, string> GetCommands()
        {
            var ret = new Dictionary<string, string>();
            ret.Add("New", "NewExcelRessourcesReportTemplate");
            return ret;
        }

        public Guid Id { get; set; }
		public Guid TemplateGuid { get; set; }
		public string FilterState { get; set; }


        public ExcelRessourcesReportTemplateData()
        {
        }

        public ExcelRessourcesReportTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            var ret = new ExcelRessourcesReportTemplateData();
			ret.Id = this.Id;
			ret.TemplateGuid = this.TemplateGuid;
			ret.FilterState = this.FilterState;
            // The three lists are assigned by reference, so a change to a list's contents shows
            // through both the original and the clone.
            ret.ColumnViews = this.ColumnViews;
            ret.Columns = this.Columns;
            ret.PivotTableSettings = this.PivotTableSettings;
            return ret;
        }

        public virtual bool Equals(ExcelRessourcesReportTemplateData other)
        {
            // The cast to Object makes this a plain reference null check, and a null argument
            // gives false.
            if ((Object)other == null)
                return false;

            if (this.Id != other.Id)
                return false;
            if (this.TemplateGuid != other.TemplateGuid)
                return false;
            // Strings are compared by value, ordinally, and null counts as different from an empty
            // string here.
            if (this.FilterState != other.FilterState)
                return false;
            return true;
        }
        public virtual void Update(ExcelRessourcesReportTemplateData item)
        {
            this.Id = item.Id;
            this.TemplateGuid = item.TemplateGuid;
            this.FilterState = item.FilterState;
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads back the two 16-byte blocks written by Guid.ToByteArray in Serialize, then one
            // length-prefixed string.
            Id = new Guid(reader.ReadBytes(16));
			TemplateGuid = new Guid(reader.ReadBytes(16));
			FilterState = reader.ReadString() ?? String.Empty;
        }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
			writer.Write(TemplateGuid.ToByteArray());
			// A null FilterState is written as an empty string, so it comes back as empty rather
			// than null.
			writer.Write(FilterState ?? String.Empty);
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
            // An empty property name tells INotifyPropertyChanged listeners that every property
            // may have changed.
            RaisePropertyChangedEvent("");
        }
        
    }
}
