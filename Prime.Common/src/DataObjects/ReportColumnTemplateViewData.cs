/*
 * Holds one report column template view: identifiers, layout, Excel export and pivot settings,
 * plus the code to copy, compare, overwrite and move the record as bytes. Serialize writes every
 * property to a BinaryWriter in a fixed order, and Deserialize reads them back in that same order,
 * so together the two methods define the wire format. The ISerializable constructor and
 * GetObjectData hand the work to the BinarySerializable helpers. Clone, Equals and Update each
 * cover the same full property list. Change notification happens only through explicit calls,
 * never in the property setters.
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
	/// Every property is a plain auto-property, so assigning one raises no PropertyChanged event.
	/// After editing properties or calling Update, callers that need bindings refreshed must call
	/// RaiseChanges or RaisePropertyChangedEvent themselves.
	/// </summary>
	[Serializable]
	public class ReportColumnTemplateViewData : ICloneable, IEquatable<ReportColumnTemplateViewData>,IUpdatable<ReportColumnTemplateViewData>,IChangeable,ISerializable,IBinarySerializable,INotifyPropertyChanged
	{
		/// <summary>
		/// Key writes out the same text as a literal instead of reading this constant.
		/// </summary>
		public const string BaseKey = "ReportColumnTemplateView";
		
		public PrimeSelectionType SelectionType => PrimeSelectionType.ReportColumnTemplateView;
		
		public virtual object MyId => Id;
		
		/// <summary>
		/// Built from MyId, so a subclass that overrides MyId also changes the key. The Guid is
		/// formatted by its default ToString, which gives the prefix followed by the hyphenated
		/// 36-character form.
		/// </summary>
		public virtual string Key => "ReportColumnTemplateView_"+MyId;

		public virtual string Image => "ReportColumnTemplateView16";
		/// <summary>
		/// Builds a new dictionary on each call, so a caller can add or remove entries without
		/// affecting later calls. The single entry maps the label "New" to the command name
		/// "NewReportColumnTemplateView".
		/// </summary>
		public virtual Dictionary<string, string> GetCommands() {
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("New","NewReportColumnTemplateView");			
			return dictionary;
		}

		public System.Guid Id { get; set; }
		public System.Guid TemplateGuid { get; set; }
		public System.Guid ReportColumnTemplateGuid { get; set; }
		public int Position { get; set; }
		public string Title { get; set; }
		public string Comment { get; set; }
		public string TreeName { get; set; }
		public bool VisibleInForm { get; set; }
		public string OptionParent { get; set; }
		public string ExcelSheetName { get; set; }
		public string ExcelTitle { get; set; }
		public string ExcelComment { get; set; }
		public bool ExcelVisible { get; set; }
		public string BorderDescription { get; set; }
		public bool SetCellBold { get; set; }
		public int FontSize { get; set; }
		public bool GroupField { get; set; }
		public bool FixColumn { get; set; }
		public bool AddSummary { get; set; }
		public string Format { get; set; }
		public string SummaryType { get; set; }
		public string BorderType { get; set; }
		public int PivotFieldPosition { get; set; }
		public int PivotFieldType { get; set; }
		public bool OptionActive { get; set; }
		public string DependantUponOptions { get; set; }
		public string PivotSumType { get; set; }
		public bool IncludeNewItemsInManualFilter { get; set; }
		public int PivotElementPosition { get; set; }
		public bool PivotRepeatElementNames { get; set; }
		public bool PivotInsertEmptyRowAfterElementName { get; set; }
		public bool PivotShowElementsWithoutData { get; set; }
		public bool PivotInsertPageBreakAfterElements { get; set; }
		public int PivotFunctionType { get; set; }
		public int PivotCalculationType { get; set; }
		public string PivotCalculationBaseField { get; set; }
		public string CustomPivotFieldTitle { get; set; }
		         
		public ReportColumnTemplateViewData()
		{
		}

		/// <summary>
		/// Runtime-serialization constructor, paired with GetObjectData. Filling in the properties
		/// is left entirely to BinarySerializable.CreateObject, which receives this instance while
		/// every property still holds its default.
		/// </summary>
		public ReportColumnTemplateViewData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// Returns a new instance with every property copied. String values are shared, which is
		/// harmless because strings are immutable. Handlers attached to PropertyChanged are not
		/// carried over to the copy.
		/// </summary>
		public virtual object Clone() {
			ReportColumnTemplateViewData t = new ReportColumnTemplateViewData();
			t.Id = this.Id;
			t.TemplateGuid = this.TemplateGuid;
			t.ReportColumnTemplateGuid = this.ReportColumnTemplateGuid;
			t.Position = this.Position;
			t.Title = this.Title;
			t.Comment = this.Comment;
			t.TreeName = this.TreeName;
			t.VisibleInForm = this.VisibleInForm;
			t.OptionParent = this.OptionParent;
			t.ExcelSheetName = this.ExcelSheetName;
			t.ExcelTitle = this.ExcelTitle;
			t.ExcelComment = this.ExcelComment;
			t.ExcelVisible = this.ExcelVisible;
			t.BorderDescription = this.BorderDescription;
			t.SetCellBold = this.SetCellBold;
			t.FontSize = this.FontSize;
			t.GroupField = this.GroupField;
			t.FixColumn = this.FixColumn;
			t.AddSummary = this.AddSummary;
			t.Format = this.Format;
			t.SummaryType = this.SummaryType;
			t.BorderType = this.BorderType;
			t.PivotFieldPosition = this.PivotFieldPosition;
			t.PivotFieldType = this.PivotFieldType;
			t.OptionActive = this.OptionActive;
			t.DependantUponOptions = this.DependantUponOptions;
			t.PivotSumType = this.PivotSumType;
			t.IncludeNewItemsInManualFilter = this.IncludeNewItemsInManualFilter;
			t.PivotElementPosition = this.PivotElementPosition;
			t.PivotRepeatElementNames = this.PivotRepeatElementNames;
			t.PivotInsertEmptyRowAfterElementName = this.PivotInsertEmptyRowAfterElementName;
			t.PivotShowElementsWithoutData = this.PivotShowElementsWithoutData;
			t.PivotInsertPageBreakAfterElements = this.PivotInsertPageBreakAfterElements;
			t.PivotFunctionType = this.PivotFunctionType;
			t.PivotCalculationType = this.PivotCalculationType;
			t.PivotCalculationBaseField = this.PivotCalculationBaseField;
			t.CustomPivotFieldTitle = this.CustomPivotFieldTitle;
			return t;	
		}
		
		/// <summary>
		/// Compares every property and returns false at the first difference. Strings are compared
		/// by content, and null does not equal an empty string. So an object with a null Title
		/// differs from its own Serialize/Deserialize round trip, where nulls come back as empty
		/// strings. Only this typed overload is declared here; object.Equals and GetHashCode are
		/// left to the base class.
		/// </summary>
		public virtual bool Equals(ReportColumnTemplateViewData other) { 
			if( other == null  )
				return false;
			if(this.Id!=other.Id)
				return  false;
			if(this.TemplateGuid!=other.TemplateGuid)
				return  false;
			if(this.ReportColumnTemplateGuid!=other.ReportColumnTemplateGuid)
				return  false;
			if(this.Position!=other.Position)
				return  false;
			if(this.Title!=other.Title)
				return  false;
			if(this.Comment!=other.Comment)
				return  false;
			if(this.TreeName!=other.TreeName)
				return  false;
			if(this.VisibleInForm!=other.VisibleInForm)
				return  false;
			if(this.OptionParent!=other.OptionParent)
				return  false;
			if(this.ExcelSheetName!=other.ExcelSheetName)
				return  false;
			if(this.ExcelTitle!=other.ExcelTitle)
				return  false;
			if(this.ExcelComment!=other.ExcelComment)
				return  false;
			if(this.ExcelVisible!=other.ExcelVisible)
				return  false;
			if(this.BorderDescription!=other.BorderDescription)
				return  false;
			if(this.SetCellBold!=other.SetCellBold)
				return  false;
			if(this.FontSize!=other.FontSize)
				return  false;
			if(this.GroupField!=other.GroupField)
				return  false;
			if(this.FixColumn!=other.FixColumn)
				return  false;
			if(this.AddSummary!=other.AddSummary)
				return  false;
			if(this.Format!=other.Format)
				return  false;
			if(this.SummaryType!=other.SummaryType)
				return  false;
			if(this.BorderType!=other.BorderType)
				return  false;
			if(this.PivotFieldPosition!=other.PivotFieldPosition)
				return  false;
			if(this.PivotFieldType!=other.PivotFieldType)
				return  false;
			if(this.OptionActive!=other.OptionActive)
				return  false;
			if(this.DependantUponOptions!=other.DependantUponOptions)
				return  false;
			if(this.PivotSumType!=other.PivotSumType)
				return  false;
			if(this.IncludeNewItemsInManualFilter!=other.IncludeNewItemsInManualFilter)
				return  false;
			if(this.PivotElementPosition!=other.PivotElementPosition)
				return  false;
			if(this.PivotRepeatElementNames!=other.PivotRepeatElementNames)
				return  false;
			if(this.PivotInsertEmptyRowAfterElementName!=other.PivotInsertEmptyRowAfterElementName)
				return  false;
			if(this.PivotShowElementsWithoutData!=other.PivotShowElementsWithoutData)
				return  false;
			if(this.PivotInsertPageBreakAfterElements!=other.PivotInsertPageBreakAfterElements)
				return  false;
			if(this.PivotFunctionType!=other.PivotFunctionType)
				return  false;
			if(this.PivotCalculationType!=other.PivotCalculationType)
				return  false;
			if(this.PivotCalculationBaseField!=other.PivotCalculationBaseField)
				return  false;
			if(this.CustomPivotFieldTitle!=other.CustomPivotFieldTitle)
				return  false;
			return  true;
		}
		
		/// <summary>
		/// Overwrites every property, including Id, with the values from item. This instance keeps
		/// its own PropertyChanged subscribers and raises no notification. A null item throws
		/// NullReferenceException on the first assignment.
		/// </summary>
		public virtual void Update(ReportColumnTemplateViewData item) {
			this.Id = item.Id;
			this.TemplateGuid = item.TemplateGuid;
			this.ReportColumnTemplateGuid = item.ReportColumnTemplateGuid;
			this.Position = item.Position;
			this.Title = item.Title;
			this.Comment = item.Comment;
			this.TreeName = item.TreeName;
			this.VisibleInForm = item.VisibleInForm;
			this.OptionParent = item.OptionParent;
			this.ExcelSheetName = item.ExcelSheetName;
			this.ExcelTitle = item.ExcelTitle;
			this.ExcelComment = item.ExcelComment;
			this.ExcelVisible = item.ExcelVisible;
			this.BorderDescription = item.BorderDescription;
			this.SetCellBold = item.SetCellBold;
			this.FontSize = item.FontSize;
			this.GroupField = item.GroupField;
			this.FixColumn = item.FixColumn;
			this.AddSummary = item.AddSummary;
			this.Format = item.Format;
			this.SummaryType = item.SummaryType;
			this.BorderType = item.BorderType;
			this.PivotFieldPosition = item.PivotFieldPosition;
			this.PivotFieldType = item.PivotFieldType;
			this.OptionActive = item.OptionActive;
			this.DependantUponOptions = item.DependantUponOptions;
			this.PivotSumType = item.PivotSumType;
			this.IncludeNewItemsInManualFilter = item.IncludeNewItemsInManualFilter;
			this.PivotElementPosition = item.PivotElementPosition;
			this.PivotRepeatElementNames = item.PivotRepeatElementNames;
			this.PivotInsertEmptyRowAfterElementName = item.PivotInsertEmptyRowAfterElementName;
			this.PivotShowElementsWithoutData = item.PivotShowElementsWithoutData;
			this.PivotInsertPageBreakAfterElements = item.PivotInsertPageBreakAfterElements;
			this.PivotFunctionType = item.PivotFunctionType;
			this.PivotCalculationType = item.PivotCalculationType;
			this.PivotCalculationBaseField = item.PivotCalculationBaseField;
			this.CustomPivotFieldTitle = item.CustomPivotFieldTitle;
		}

		/// <summary>
		/// Reads the layout written by Serialize, field for field. Adding, removing or reordering a
		/// property needs the same change in both methods; otherwise every field after the change
		/// is read from the wrong bytes.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader) {
			// Guid(byte[]) requires exactly 16 bytes. ReadBytes returns fewer at the end of the
			// stream, and the constructor then throws ArgumentException.
			Id = new System.Guid(reader.ReadBytes(16));
			TemplateGuid = new System.Guid(reader.ReadBytes(16));
			ReportColumnTemplateGuid = new System.Guid(reader.ReadBytes(16));
			Position = reader.ReadInt32();
			// BinaryReader.ReadString reads a length-prefixed string and returns an empty string
			// for length zero, so each string property comes back non-null.
			Title = reader.ReadString()??string.Empty;
			Comment = reader.ReadString()??string.Empty;
			TreeName = reader.ReadString()??string.Empty;
			// Each boolean takes one byte and each int four little-endian bytes, matching what
			// BinaryWriter produced.
			VisibleInForm = reader.ReadBoolean();
			OptionParent = reader.ReadString()??string.Empty;
			ExcelSheetName = reader.ReadString()??string.Empty;
			ExcelTitle = reader.ReadString()??string.Empty;
			ExcelComment = reader.ReadString()??string.Empty;
			ExcelVisible = reader.ReadBoolean();
			BorderDescription = reader.ReadString()??string.Empty;
			SetCellBold = reader.ReadBoolean();
			FontSize = reader.ReadInt32();
			GroupField = reader.ReadBoolean();
			FixColumn = reader.ReadBoolean();
			AddSummary = reader.ReadBoolean();
			Format = reader.ReadString()??string.Empty;
			SummaryType = reader.ReadString()??string.Empty;
			BorderType = reader.ReadString()??string.Empty;
			PivotFieldPosition = reader.ReadInt32();
			PivotFieldType = reader.ReadInt32();
			OptionActive = reader.ReadBoolean();
			DependantUponOptions = reader.ReadString()??string.Empty;
			PivotSumType = reader.ReadString()??string.Empty;
			IncludeNewItemsInManualFilter = reader.ReadBoolean();
			PivotElementPosition = reader.ReadInt32();
			PivotRepeatElementNames = reader.ReadBoolean();
			PivotInsertEmptyRowAfterElementName = reader.ReadBoolean();
			PivotShowElementsWithoutData = reader.ReadBoolean();
			PivotInsertPageBreakAfterElements = reader.ReadBoolean();
			PivotFunctionType = reader.ReadInt32();
			PivotCalculationType = reader.ReadInt32();
			PivotCalculationBaseField = reader.ReadString()??string.Empty;
			CustomPivotFieldTitle = reader.ReadString()??string.Empty;
		}

		/// <summary>
		/// Writes three 16-byte Guids, then the remaining properties in declaration order, with
		/// each string length-prefixed.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer) {
			writer.Write(Id.ToByteArray());
			writer.Write(TemplateGuid.ToByteArray());
			writer.Write(ReportColumnTemplateGuid.ToByteArray());
			writer.Write(Position);
			// Null strings are written as empty because BinaryWriter.Write(string) throws on null,
			// so the difference between null and empty is lost in transit.
			writer.Write(Title??string.Empty);
			writer.Write(Comment??string.Empty);
			writer.Write(TreeName??string.Empty);
			writer.Write(VisibleInForm);
			writer.Write(OptionParent??string.Empty);
			writer.Write(ExcelSheetName??string.Empty);
			writer.Write(ExcelTitle??string.Empty);
			writer.Write(ExcelComment??string.Empty);
			writer.Write(ExcelVisible);
			writer.Write(BorderDescription??string.Empty);
			writer.Write(SetCellBold);
			writer.Write(FontSize);
			writer.Write(GroupField);
			writer.Write(FixColumn);
			writer.Write(AddSummary);
			writer.Write(Format??string.Empty);
			writer.Write(SummaryType??string.Empty);
			writer.Write(BorderType??string.Empty);
			writer.Write(PivotFieldPosition);
			writer.Write(PivotFieldType);
			writer.Write(OptionActive);
			writer.Write(DependantUponOptions??string.Empty);
			writer.Write(PivotSumType??string.Empty);
			writer.Write(IncludeNewItemsInManualFilter);
			writer.Write(PivotElementPosition);
			writer.Write(PivotRepeatElementNames);
			writer.Write(PivotInsertEmptyRowAfterElementName);
			writer.Write(PivotShowElementsWithoutData);
			writer.Write(PivotInsertPageBreakAfterElements);
			writer.Write(PivotFunctionType);
			writer.Write(PivotCalculationType);
			writer.Write(PivotCalculationBaseField??string.Empty);
			writer.Write(CustomPivotFieldTitle??string.Empty);
		}
		
		/// <summary>
		/// Called by the runtime serializer. It hands this instance, typed as IBinarySerializable,
		/// to the BinarySerializable helper, the counterpart of CreateObject in the serialization
		/// constructor.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
			BinarySerializable.GetObjectData( (IBinarySerializable)this, info, context);
		}
		
		/// <summary>
		/// Raised only through RaisePropertyChangedEvent; neither the setters nor Update raise it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached; otherwise the sender is this instance.
		/// </summary>
		public virtual void RaisePropertyChangedEvent(string propertyName) {
			if(PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Hook for subclasses. By default it only forwards the name to RaisePropertyChangedEvent,
		/// and an override can change which notifications go out.
		/// </summary>
		protected virtual void SetPropertyChanged(string propertyName) {
			RaisePropertyChangedEvent(propertyName);
		}
		/// <summary>
		/// An empty property name tells INotifyPropertyChanged listeners that every property may
		/// have changed, so bound views re-read all values. This is the call to make after Update
		/// or Deserialize.
		/// </summary>
		public void RaiseChanges() {
			RaisePropertyChangedEvent("");
                }	
	}
}
