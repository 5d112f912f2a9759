/*
 * Describes an organisation report template for Excel output. It holds its own Id, a TemplateGuid,
 * an optional ProjectTemplateGuid, and lists of column views, columns and pivot table settings.
 * Equality, Update and the binary stream cover only the three Guids; Clone alone passes the lists
 * on, sharing the same list instances with the copy. The optional Guid is preceded in the stream
 * by a one-byte presence flag that Deserialize must read first to know whether 16 more bytes
 * follow. Setters raise no events, so RaiseChanges or SetPropertyChanged must announce changes.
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
    public class ExcelOrganisationReportTemplateData : ICloneable, IEquatable<ExcelOrganisationReportTemplateData>, IUpdatable<ExcelOrganisationReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, IReportTemplate, INotifyPropertyChanged
    {
        #region Constructors and copy

        /// <summary>
        /// Prefix for Key; the Id Guid comes after the underscore.
        /// </summary>
        public const string BaseKey = "ExcelOrganisationReportTemplate";

        /// <summary>
        /// These stay null until a caller assigns them, since nothing in this type creates them.
        /// </summary>
        public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
        public List<ReportColumnTemplateData> Columns { get; set; }
        public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }

        public Prime.Common.PrimeSelectionType SelectionType
            { get
            { 
                return 
                Prime.Common.PrimeSelectionType.ExcelOrganisationReportTemplate;
            }
        }

        /// <summary>
        /// Returns the boxed Id; TemplateGuid and ProjectTemplateGuid do not affect identity.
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
        /// Combines the base key, an underscore and the Id in default hyphenated Guid text.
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
                    "ExcelOrganisationReportTemplate16"; 
            }
        }

        /// <summary>
        /// Returns a fresh dictionary on every call, with "New" mapped to this template's command
        /// name.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var items = new Dictionary<string, string>();
            
            items.Add("New", "NewExcelOrganisationReportTemplate");

            return items;     
        }

		
		public Guid Id
		{ get; set; }
		
		public Guid TemplateGuid
		{ get; set; }
		
		public Guid? ProjectTemplateGuid
		{ get; set; }
		
	

        public ExcelOrganisationReportTemplateData() {}

        public ExcelOrganisationReportTemplateData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this,info,context); }

        #region ICloneable Members

        public virtual object Clone()
        {
            // The Guids are copied by value, while the three lists are shared by reference with
            // the original.
            var item = new ExcelOrganisationReportTemplateData();
            
            item.Id = this.Id;
            item.TemplateGuid = this.TemplateGuid;
            item.ProjectTemplateGuid = this.ProjectTemplateGuid;
            item.ColumnViews = this.ColumnViews;
            item.Columns = this.Columns;
            item.PivotTableSettings = this.PivotTableSettings;

            return item;
        }

        #endregion
        #region IEquatable<T> Members

        
        /// <summary>
        /// Compares the Guids only. For the nullable one, null equals null but differs from any
        /// value.
        /// </summary>
        public virtual bool Equals(ExcelOrganisationReportTemplateData other)
        {
            if (other == null) return false;
           
            
            if (this.Id != other.Id) return false;
            if (this.TemplateGuid != other.TemplateGuid) return false;
            if (this.ProjectTemplateGuid != other.ProjectTemplateGuid) return false;
            return true;

        }

        #endregion

        /// <summary>
        /// Takes over the three Guids from item, leaving this object's lists unchanged. A null item
        /// throws NullReferenceException.
        /// </summary>
        public virtual void Update(ExcelOrganisationReportTemplateData item)
        {
            
            this.Id = item.Id;
            this.TemplateGuid = item.TemplateGuid;
            this.ProjectTemplateGuid = item.ProjectTemplateGuid;
        }

        #region IBinarySerializable members

        /// <summary>
        /// metod that formats binary data to object
        /// </summary>
        /// <param name="reader">bytes to format</param>
        public virtual void Deserialize(BinaryReader reader)
        {
  			
			// Needs exactly 16 bytes per Guid. A short read at the end of the stream makes new
			// Guid throw ArgumentException.
			this.Id = new Guid(reader.ReadBytes(16));
			this.TemplateGuid = new Guid(reader.ReadBytes(16));
			// The flag byte decides the next step: nonzero reads a 16-byte Guid, and zero reads
			// nothing more and sets null.
			if (reader.ReadBoolean())
			{
				this.ProjectTemplateGuid = new Guid(reader.ReadBytes(16));
			}
			else
			{
				// Explicit null so that a reused instance does not keep a previous Guid.
				this.ProjectTemplateGuid = null;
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
			// Writing the flag before the optional value gives 33 bytes without
			// ProjectTemplateGuid and 49 with it.
			writer.Write(this.ProjectTemplateGuid != null);
			if (this.ProjectTemplateGuid != null)
			{
				writer.Write(this.ProjectTemplateGuid.Value.ToByteArray());
			}
       }
       #endregion

        /// <summary>
        /// Routes SerializationInfo handling through the BinarySerializable helper, as the
        /// serialization constructor does.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info,StreamingContext context) { BinarySerializable.GetObjectData(this,info,context); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// use this to fire property changed event
        /// </summary>
        /// <param name="propertyName">name of the changed property</param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // No handlers means no event.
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
            // An empty property name signals that all properties may have changed.
            RaisePropertyChangedEvent(String.Empty);
        }


        #endregion

    }

}
