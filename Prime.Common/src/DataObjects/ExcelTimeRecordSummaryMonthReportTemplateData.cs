/*
 * Holds a month-summary report template's two identifying Guids and its column, column-view and
 * pivot-table lists, and copies, compares and serializes that record. Clone, Equals, Update and
 * the binary Serialize/Deserialize pair all work on Id and TemplateGuid. Of these, only Clone
 * carries the three lists, and it passes them on by reference. The ISerializable constructor and
 * GetObjectData hand runtime serialization to BinarySerializable. Setting a property raises
 * nothing; change notifications go out only through the explicit raise methods.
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
	public class ExcelTimeRecordSummaryMonthReportTemplateData : ICloneable, IEquatable<ExcelTimeRecordSummaryMonthReportTemplateData>, IUpdatable<ExcelTimeRecordSummaryMonthReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, Prime.ClientInterfaces.IReportTemplate, INotifyPropertyChanged
	{
		public const string BaseKey = "ExcelTimeRecordSummaryMonthReportTemplate";
		public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
		public List<ReportColumnTemplateData> Columns { get; set; }
		public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }
		public PrimeSelectionType SelectionType { get { return PrimeSelectionType.ExcelTimeRecordSummaryMonthReportTemplate; } }
		virtual public Object MyId { get { return Id; } }
		/// <summary>
		/// The Id is formatted as a 36-character hyphenated Guid, so a key is always 41 + 1 + 36 =
		/// 78 characters long.
		/// </summary>
		virtual public string Key { get { return BaseKey + "_" + MyId; } }
		virtual public string Image { get { return "ExcelTimeRecordSummaryMonthReportTemplate16"; } }
		virtual public Dictionary<string, string> GetCommands() { Dictionary<string, string> Result = new Dictionary<string, string>(); Result.Add("New", "NewExcelTimeRecordSummaryMonthReportTemplate"); return Result; }

		public Guid Id { get; set; }
		public Guid TemplateGuid { get; set; }

		public ExcelTimeRecordSummaryMonthReportTemplateData() { }
		public ExcelTimeRecordSummaryMonthReportTemplateData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this, info, context); }

		virtual public object Clone()
		{
			ExcelTimeRecordSummaryMonthReportTemplateData Result = new ExcelTimeRecordSummaryMonthReportTemplateData();
			Result.Id = this.Id;
			Result.TemplateGuid = this.TemplateGuid;
			// The clone gets the same List instances, so adding a column through either object
			// shows up in both.
			Result.ColumnViews = this.ColumnViews;
			Result.Columns = this.Columns;
			Result.PivotTableSettings = this.PivotTableSettings;
			return Result;
		}

		virtual public bool Equals(ExcelTimeRecordSummaryMonthReportTemplateData other)
		{
			if (other == null) { return (false); }
			// Only the two Guids decide equality; templates whose column, view or pivot lists
			// differ still compare equal.
			if (this.Id != other.Id) { return (false); }
			if (this.TemplateGuid != other.TemplateGuid) { return (false); }
			return true;
		}

		virtual public void Update(ExcelTimeRecordSummaryMonthReportTemplateData item)
		{
			// The lists are left untouched, so this instance keeps its own list references after
			// an update.
			this.Id = item.Id;
			this.TemplateGuid = item.TemplateGuid;
		}
		virtual public void Deserialize(BinaryReader reader)
		{
			// Reads exactly 32 bytes in the order Serialize wrote them. If the stream ends early,
			// ReadBytes returns a short array, which the Guid constructor rejects.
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
			if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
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
		#endregion
	}
}
