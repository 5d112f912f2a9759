/*
 * Holds a year-summary report template's Id and TemplateGuid together with column, column-view and
 * pivot-table lists. It gives that record cloning, equality, in-place update and a fixed 32-byte
 * binary form. Each of these operations works on the two Guids. The lists appear only in Clone,
 * which shares them by reference. Runtime ISerializable support is delegated to
 * BinarySerializable. Property-change events are raised only when a caller invokes the raise
 * methods.
 */
namespace Prime.DataObjects
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Prime.Common;
	using Prime.Messaging.Binary;

	[Serializable()]
	public class ExcelTimeRecordSummaryYearReportTemplateData : ICloneable, IEquatable<ExcelTimeRecordSummaryYearReportTemplateData>, IUpdatable<ExcelTimeRecordSummaryYearReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, Prime.ClientInterfaces.IReportTemplate, INotifyPropertyChanged
	{
		public const string BaseKey = "ExcelTimeRecordSummaryYearReportTemplate";
		public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
		public List<ReportColumnTemplateData> Columns { get; set; }
		public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }
		public PrimeSelectionType SelectionType { get { return PrimeSelectionType.ExcelTimeRecordSummaryYearReportTemplate; } }
		virtual public Object MyId { get { return Id; } }
		/// <summary>
		/// The base key is 40 characters, so with the underscore and a 36-character Guid every key
		/// is 77 characters.
		/// </summary>
		virtual public string Key { get { return BaseKey + "_" + MyId; } }
		virtual public string Image { get { return "ExcelTimeRecordSummaryYearReportTemplate16"; } }
		virtual public Dictionary<string, string> GetCommands() { Dictionary<string, string> Result = new Dictionary<string, string>(); Result.Add("New", "NewExcelTimeRecordSummaryYearReportTemplate"); return Result; }

		public Guid Id { get; set; }
		public Guid TemplateGuid { get; set; }

		public ExcelTimeRecordSummaryYearReportTemplateData() { }
		public ExcelTimeRecordSummaryYearReportTemplateData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this, info, context); }

		virtual public object Clone()
		{
			ExcelTimeRecordSummaryYearReportTemplateData Result = new ExcelTimeRecordSummaryYearReportTemplateData();
			Result.Id = this.Id;
			Result.TemplateGuid = this.TemplateGuid;
			// These are reference assignments, so the original and the clone edit the same three
			// lists.
			Result.ColumnViews = this.ColumnViews;
			Result.Columns = this.Columns;
			Result.PivotTableSettings = this.PivotTableSettings;
			return Result;
		}

		virtual public bool Equals(ExcelTimeRecordSummaryYearReportTemplateData other)
		{
			if (other == null) { return (false); }
			// The Id check runs first and the TemplateGuid check second. Any mismatch returns
			// false at once.
			if (this.Id != other.Id) { return (false); }
			if (this.TemplateGuid != other.TemplateGuid) { return (false); }
			return true;
		}

		virtual public void Update(ExcelTimeRecordSummaryYearReportTemplateData item)
		{
			this.Id = item.Id;
			this.TemplateGuid = item.TemplateGuid;
		}
		virtual public void Deserialize(BinaryReader reader)
		{
			// Each Guid takes 16 bytes, and the read order must mirror Serialize or the two values
			// come back swapped.
			this.Id = new Guid(reader.ReadBytes(16));
			this.TemplateGuid = new Guid(reader.ReadBytes(16));
		}
		virtual public void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Id.ToByteArray());
			writer.Write(this.TemplateGuid.ToByteArray());
		}
		virtual public void GetObjectData(SerializationInfo info, StreamingContext context) { BinarySerializable.GetObjectData(this, info, context); }

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		virtual public void RaisePropertyChangedEvent(string propertyName)
		{
			// When nothing has subscribed, the event field is null and invoking it would throw, so
			// the call is skipped.
			if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
		}
		protected virtual void SetPropertyChanged(string propertyName)
		{
			this.RaisePropertyChangedEvent(propertyName);
		}
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
}
