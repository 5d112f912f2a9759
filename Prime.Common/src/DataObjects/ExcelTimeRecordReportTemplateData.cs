/*
 * Describes a time record report template for Excel output. It holds its own Id, a TemplateGuid,
 * and lists of column views, columns and pivot table settings. Equals, Update and the binary
 * stream cover only the two Guids, so the binary form is a fixed 32 bytes with no flags. Clone
 * carries the lists as well but shares the same list instances with the copy. Property setters
 * raise no events; changes are announced through RaiseChanges or SetPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
using Prime.ClientInterfaces;
namespace Prime.DataObjects
{
    [Serializable]
    public class ExcelTimeRecordReportTemplateData : ICloneable, IEquatable<ExcelTimeRecordReportTemplateData>, IUpdatable<ExcelTimeRecordReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, IReportTemplate, INotifyPropertyChanged
    {
        #region Constructors and copy

        /// <summary>
        /// Prefix for Key; the Id Guid follows the underscore.
        /// </summary>
        public const string BaseKey = "ExcelTimeRecordReportTemplate";

        /// <summary>
        /// No member here allocates these lists, so they are null until a caller sets them.
        /// </summary>
        public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
        public List<ReportColumnTemplateData> Columns { get; set; }
        public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }

        public Prime.Common.PrimeSelectionType SelectionType
            { get
            { 
                return 
                Prime.Common.PrimeSelectionType.ExcelTimeRecordReportTemplate;
            }
        }

        /// <summary>
        /// Returns the boxed Id, so only Id determines identity and Key.
        /// </summary>
        public virtual object MyId
        { 
            get 
            { 
                return 
                this.Id; 
            } 
        }

        /// <summary>
        /// Renders as the base key, an underscore and the Id in default hyphenated Guid form.
        /// </summary>
        public virtual string Key
        {
            get
            {
            return BaseKey + "_" + MyId?.ToString();
            }
        }
        
        public virtual string Image
        { 
            get
            { 
                return 
                    "ExcelTimeRecordReportTemplate16"; 
            }
        }

        /// <summary>
        /// Builds a new dictionary per call containing just the "New" command mapping.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var items = new Dictionary<string, string>();
            
            items.Add("New", "NewExcelTimeRecordReportTemplate");

            return items;     
        }

		
		public Guid Id
		{ get; set; }
		
		public Guid TemplateGuid
		{ get; set; }
		
	

        public ExcelTimeRecordReportTemplateData() {}

        public ExcelTimeRecordReportTemplateData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this,info,context); }

        #region ICloneable Members

        public virtual object Clone()
        {
            // Both Guids are copied by value, and the lists are passed on by reference, so the
            // clone and the original share them.
            var item = new ExcelTimeRecordReportTemplateData();
            
            item.Id = this.Id;
            item.TemplateGuid = this.TemplateGuid;
            item.ColumnViews = this.ColumnViews;
            item.Columns = this.Columns;
            item.PivotTableSettings = this.PivotTableSettings;

            return item;
        }

        #endregion
        #region IEquatable<T> Members

        
        /// <summary>
        /// Returns false for null or for any differing Guid. The lists are never compared, so
        /// templates with different columns can still be equal.
        /// </summary>
        public virtual bool Equals(ExcelTimeRecordReportTemplateData other)
        {
            if (other == null) return false;
           
            
            if (this.Id != other.Id) return false;
            if (this.TemplateGuid != other.TemplateGuid) return false;
            return true;

        }

        #endregion

        /// <summary>
        /// Overwrites both Guids and leaves the lists untouched. A null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(ExcelTimeRecordReportTemplateData item)
        {
            
            this.Id = item.Id;
            this.TemplateGuid = item.TemplateGuid;
        }

        #region IBinarySerializable members

        /// <summary>
        /// metod that formats binary data to object
        /// </summary>
        /// <param name="reader">bytes to format</param>
        public virtual void Deserialize(BinaryReader reader)
        {
  			
			// Reads two 16-byte Guids in the order Serialize writes them. A short stream yields a
			// smaller array, and new Guid throws ArgumentException.
			this.Id = new Guid(reader.ReadBytes(16));
			this.TemplateGuid = new Guid(reader.ReadBytes(16));
    
        }
        
        /// <summary>
        /// method that formats object to binary data
        /// </summary>
        /// <param name="writer">data to format</param>
        public virtual void Serialize(BinaryWriter writer)
        {
 			
			// Id first, then TemplateGuid, 32 bytes in all.
			writer.Write(this.Id.ToByteArray());
			writer.Write(this.TemplateGuid.ToByteArray());
       }
       #endregion

        /// <summary>
        /// SerializationInfo handling goes through the BinarySerializable helper, which the
        /// serialization constructor also calls.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info,StreamingContext context) { BinarySerializable.GetObjectData(this,info,context); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// use this to fire property changed event
        /// </summary>
        /// <param name="propertyName">name of the changed property</param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Raises nothing when there are no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // An empty property name tells listeners that all properties may have changed.
            RaisePropertyChangedEvent(String.Empty);
        }


        #endregion

    }

}
