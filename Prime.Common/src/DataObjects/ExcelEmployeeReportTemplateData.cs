/*
 * Describes an employee report template for Excel output. It holds its own Id, a TemplateGuid, an
 * optional Guid in TimeRecordReportemplate, and lists of column views, columns and pivot table
 * settings. Equals, Update and the binary stream handle only the three Guid fields; Clone is the
 * one member that carries the lists, and it shares them rather than copying them. The optional
 * Guid is stored behind a one-byte presence flag, and Deserialize reads that flag before deciding
 * whether to read 16 more bytes. Property setters raise no events; RaiseChanges or
 * SetPropertyChanged must be called to notify listeners.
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
    public class ExcelEmployeeReportTemplateData : ICloneable, IEquatable<ExcelEmployeeReportTemplateData>, IUpdatable<ExcelEmployeeReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, IReportTemplate, INotifyPropertyChanged
    {
        #region Constructors and copy

        /// <summary>
        /// Prefix for Key; the Id Guid follows the underscore.
        /// </summary>
        public const string BaseKey = "ExcelEmployeeReportTemplate";

        /// <summary>
        /// No member here creates these lists, so they remain null until a caller sets them.
        /// </summary>
        public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
        public List<ReportColumnTemplateData> Columns { get; set; }
        public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }

        public Prime.Common.PrimeSelectionType SelectionType
            { get
            { 
                return 
                Prime.Common.PrimeSelectionType.ExcelEmployeeReportTemplate;
            }
        }

        /// <summary>
        /// Returns the boxed Id, so TemplateGuid and the optional Guid have no part in identity.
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
        /// Gives the base key, an underscore and the Id in its default hyphenated Guid text.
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
                    "ExcelEmployeeReportTemplate16"; 
            }
        }

        /// <summary>
        /// Each call builds a new dictionary holding only the "New" command mapping.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var items = new Dictionary<string, string>();
            
            items.Add("New", "NewExcelEmployeeReportTemplate");

            return items;     
        }

		
		public Guid Id
		{ get; set; }
		
		public Guid TemplateGuid
		{ get; set; }
		
		public Guid? TimeRecordReportemplate
		{ get; set; }
		
	

        public ExcelEmployeeReportTemplateData() {}

        public ExcelEmployeeReportTemplateData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this,info,context); }

        #region ICloneable Members

        public virtual object Clone()
        {
            // Values are copied for the Guids, but the lists are assigned by reference, so both
            // objects see later changes to the same list.
            var item = new ExcelEmployeeReportTemplateData();
            
            item.Id = this.Id;
            item.TemplateGuid = this.TemplateGuid;
            item.TimeRecordReportemplate = this.TimeRecordReportemplate;
            item.ColumnViews = this.ColumnViews;
            item.Columns = this.Columns;
            item.PivotTableSettings = this.PivotTableSettings;

            return item;
        }

        #endregion
        #region IEquatable<T> Members

        
        /// <summary>
        /// Returns false on null or on any differing Guid; two null TimeRecordReportemplate values
        /// compare equal.
        /// </summary>
        public virtual bool Equals(ExcelEmployeeReportTemplateData other)
        {
            if (other == null) return false;
           
            
            if (this.Id != other.Id) return false;
            if (this.TemplateGuid != other.TemplateGuid) return false;
            if (this.TimeRecordReportemplate != other.TimeRecordReportemplate) return false;
            return true;

        }

        #endregion

        /// <summary>
        /// Copies the three Guid fields only, leaving this object's lists untouched. A null item
        /// throws NullReferenceException.
        /// </summary>
        public virtual void Update(ExcelEmployeeReportTemplateData item)
        {
            
            this.Id = item.Id;
            this.TemplateGuid = item.TemplateGuid;
            this.TimeRecordReportemplate = item.TimeRecordReportemplate;
        }

        #region IBinarySerializable members

        /// <summary>
        /// metod that formats binary data to object
        /// </summary>
        /// <param name="reader">bytes to format</param>
        public virtual void Deserialize(BinaryReader reader)
        {
  			
			// Each Guid takes exactly 16 bytes. A stream that ends early gives ReadBytes a shorter
			// array, and new Guid then throws ArgumentException.
			this.Id = new Guid(reader.ReadBytes(16));
			this.TemplateGuid = new Guid(reader.ReadBytes(16));
			// A nonzero flag byte means 16 more bytes hold the Guid; zero means none follow and
			// the field becomes null.
			if (reader.ReadBoolean())
			{
				this.TimeRecordReportemplate = new Guid(reader.ReadBytes(16));
			}
			else
			{
				// Clearing it explicitly keeps a reused instance from keeping an earlier value.
				this.TimeRecordReportemplate = null;
			}
    
        }
        
        /// <summary>
        /// method that formats object to binary data
        /// </summary>
        /// <param name="writer">data to format</param>
        public virtual void Serialize(BinaryWriter writer)
        {
 			
			writer.Write(this.Id.ToByteArray());
			writer.Write(this.TemplateGuid.ToByteArray());
			// Writes the presence flag before the optional value: 33 bytes in all without it, 49
			// with it.
			writer.Write(this.TimeRecordReportemplate != null);
			if (this.TimeRecordReportemplate != null)
			{
				writer.Write(this.TimeRecordReportemplate.Value.ToByteArray());
			}
       }
       #endregion

        /// <summary>
        /// Passes SerializationInfo handling to the BinarySerializable helper, the same helper the
        /// serialization constructor uses.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info,StreamingContext context) { BinarySerializable.GetObjectData(this,info,context); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// use this to fire property changed event
        /// </summary>
        /// <param name="propertyName">name of the changed property</param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // When no handler is attached, nothing is raised.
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
            // An empty name tells listeners that every property may have changed.
            RaisePropertyChangedEvent(String.Empty);
        }


        #endregion

    }

}
