/*
 * Holds one set of pivot table layout, display and print options, identified by the pair of
 * TemplateId and BaseSheetKey. The same property list appears in Clone, Equals, Update, Serialize
 * and Deserialize, so a new property has to be added to all five to be copied, compared and
 * persisted. Binary persistence writes every property in a fixed order that Deserialize reads back
 * in the same order, and the ISerializable constructor and GetObjectData both hand off to the
 * shared BinarySerializable helper. Property setters raise no notification, so listeners hear of
 * changes only through RaisePropertyChangedEvent or RaiseChanges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
using Prime.Common;

namespace Prime.DataObjects
{
    /// <summary>
    /// Represents a pivot table settings template in Prime/QM.
    /// </summary>
    [Serializable]
    public class PivotTableSettingsTemplateData : IUpdatable<DataObjects.PivotTableSettingsTemplateData>, ICloneable, IEquatable<PivotTableSettingsTemplateData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public const string BaseKey = "PivotTableSettingsTemplate";
        /// <summary>
        /// Constant for the type and independent of any property value, so every instance reports
        /// the same selection type.
        /// </summary>
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.PivotTableSettingsTemplate; } }

		/// <summary>
		/// Returns the id of the pivot settings template, composed of the template id and the base sheet key, to be used as its key.
		/// </summary>
		public virtual object MyId { get { return this.TemplateId.ToString() + ";" + this.BaseSheetKey; } }

        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public virtual string Key { get { return PivotTableSettingsTemplateData.BaseKey + "_" + this.MyId?.ToString(); } }

        /// <summary>
        /// Provides a name of an image to be displayed in the user interface if the item is presented in a list. The string returned by this method
        /// actually names a resource to be fetched in the Visual Studio resource dictionary of the respective application (for example in QMAdmin Properties.Resources).
        /// </summary>
        public virtual string Image { get { return PivotTableSettingsTemplateData.BaseKey + "16"; } }

        /// <summary>
        /// Provides a dictionary containing the command to create a new version of a master data item. For this type, it has a single entry: the command to create
        /// a newly created item.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands() { return new Dictionary<string, string>() { { "New", "New" + PivotTableSettingsTemplateData.BaseKey } }; }

        /// <summary>
        /// TemplateId and BaseSheetKey together make up MyId and so Key: a template with id g and
        /// BaseSheetKey "S1" gets the Key "PivotTableSettingsTemplate_g;S1", and a null
        /// BaseSheetKey leaves nothing after the semicolon.
        /// </summary>
        public Guid TemplateId { get; set; }
        public string BaseSheetKey { get; set; }
        public bool MergeLabels { get; set; }
        /// <summary>
        /// Like the other int settings here, stored and persisted as given, with no range check in
        /// this class.
        /// </summary>
        public int CompactRowIndent { get; set; }
        public int PageFieldOrder { get; set; }
        public int PageFieldWrapCount { get; set; }
        public bool DisplayErrorString { get; set; }
        /// <summary>
        /// Like every string property in this class, a null value is written as an empty string, so
        /// after a serialization round trip it comes back as empty rather than null.
        /// </summary>
        public string ErrorString { get; set; }
        public bool DisplayNullString { get; set; }
        public string NullString { get; set; }
        public bool HasAutoFormat { get; set; }
        public bool PreserveFormatting { get; set; }
        public bool RowGrand { get; set; }
        public bool ColumnGrand { get; set; }
        public bool SubtotalHiddenPageItems { get; set; }
        public bool SortUsingCustomLists { get; set; }
        public bool ShowDrillIndicators { get; set; }
        public bool DisplayContextTooltips { get; set; }
        public bool DisplayFieldCaptions { get; set; }
        public bool InGridDropZones { get; set; }
        public bool ShowValuesRow { get; set; }
        public bool DisplayImmediateItems { get; set; }
        public bool SortAscending { get; set; }
        public bool PrintDrillIndicators { get; set; }
        public bool RepeatItemsOnEachPrintedPage { get; set; }
        public bool PrintTitles { get; set; }
        public bool SaveData { get; set; }
        public bool EnableDrilldown { get; set; }
        public bool RefreshOnFileOpen { get; set; }
        public int MissingItemsLimit { get; set; }
        public string SheetName { get; set; }
        public string Name { get; set; }
        public string AlternateText { get; set; }
        public string SummaryText { get; set; }
        public bool SetPivotTableLayout { get; set; }
        /// <summary>
        /// Stored independently of SetPivotTableLayout; nothing in this class ties the two values
        /// together or reads either one.
        /// </summary>
        public int PivotTableLayout { get; set; }

        /// <summary>
        /// Leaves TemplateId as Guid.Empty, strings null, ints 0 and flags false; Clone and the
        /// binary reader start from this state before filling in values.
        /// </summary>
        public PivotTableSettingsTemplateData() {}
        
        /// <summary>
        /// Constructor for SerializationInfo overload.<br />
        /// 
        /// <li>Implementation of the <i>SerializationConstructor Pattern</i></li>
        /// </summary>
        public PivotTableSettingsTemplateData(SerializationInfo info, StreamingContext context)
        {
            // Rebuilds the object through the shared helper, the counterpart of GetObjectData
            // below, so both paths go through the same BinarySerializable code instead of
            // field-by-field SerializationInfo entries.
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Creates a copy of this item.
        /// </summary>
        public virtual object Clone()
        {
            // Builds a new instance and copies all 36 properties one by one; strings are shared by
            // reference, which is harmless because .NET strings are immutable, and PropertyChanged
            // handlers are not carried over to the copy.
            var newRecord = new PivotTableSettingsTemplateData();
            newRecord.TemplateId = this.TemplateId;
            newRecord.BaseSheetKey = this.BaseSheetKey;
            newRecord.MergeLabels = this.MergeLabels;
            newRecord.CompactRowIndent = this.CompactRowIndent;
            newRecord.PageFieldOrder = this.PageFieldOrder;
            newRecord.PageFieldWrapCount = this.PageFieldWrapCount;
            newRecord.DisplayErrorString = this.DisplayErrorString;
            newRecord.ErrorString = this.ErrorString;
            newRecord.DisplayNullString = this.DisplayNullString;
            newRecord.NullString = this.NullString;
            newRecord.HasAutoFormat = this.HasAutoFormat;
            newRecord.PreserveFormatting = this.PreserveFormatting;
            newRecord.RowGrand = this.RowGrand;
            newRecord.ColumnGrand = this.ColumnGrand;
            newRecord.SubtotalHiddenPageItems = this.SubtotalHiddenPageItems;
            newRecord.SortUsingCustomLists = this.SortUsingCustomLists;
            newRecord.ShowDrillIndicators = this.ShowDrillIndicators;
            newRecord.DisplayContextTooltips = this.DisplayContextTooltips;
            newRecord.DisplayFieldCaptions = this.DisplayFieldCaptions;
            newRecord.InGridDropZones = this.InGridDropZones;
            newRecord.ShowValuesRow = this.ShowValuesRow;
            newRecord.DisplayImmediateItems = this.DisplayImmediateItems;
            newRecord.SortAscending = this.SortAscending;
            newRecord.PrintDrillIndicators = this.PrintDrillIndicators;
            newRecord.RepeatItemsOnEachPrintedPage = this.RepeatItemsOnEachPrintedPage;
            newRecord.PrintTitles = this.PrintTitles;
            newRecord.SaveData = this.SaveData;
            newRecord.EnableDrilldown = this.EnableDrilldown;
            newRecord.RefreshOnFileOpen = this.RefreshOnFileOpen;
            newRecord.MissingItemsLimit = this.MissingItemsLimit;
            newRecord.SheetName = this.SheetName;
            newRecord.Name = this.Name;
            newRecord.AlternateText = this.AlternateText;
            newRecord.SummaryText = this.SummaryText;
            newRecord.SetPivotTableLayout = this.SetPivotTableLayout;
            newRecord.PivotTableLayout = this.PivotTableLayout;
            return newRecord;
        }

		public virtual bool Equals(PivotTableSettingsTemplateData other)
		{
			// A null argument is never equal; every other case is decided by comparing all 36
			// properties in turn, returning false at the first difference.
			if (other == null)
				return false;
			if (this.TemplateId != other.TemplateId) return false;
			// String properties use the string equality operator, an ordinal, case-sensitive value
			// comparison in which null and empty differ, so an object and its deserialized copy
			// can compare unequal when one of its strings was null.
			if (this.BaseSheetKey != other.BaseSheetKey) return false;
			if (this.MergeLabels != other.MergeLabels) return false;
			if (this.CompactRowIndent != other.CompactRowIndent) return false;
			if (this.PageFieldOrder != other.PageFieldOrder) return false;
			if (this.PageFieldWrapCount != other.PageFieldWrapCount) return false;
			if (this.DisplayErrorString != other.DisplayErrorString) return false;
			if (this.ErrorString != other.ErrorString) return false;
			if (this.DisplayNullString != other.DisplayNullString) return false;
			if (this.NullString != other.NullString) return false;
			if (this.HasAutoFormat != other.HasAutoFormat) return false;
			if (this.PreserveFormatting != other.PreserveFormatting) return false;
			if (this.RowGrand != other.RowGrand) return false;
			if (this.ColumnGrand != other.ColumnGrand) return false;
			if (this.SubtotalHiddenPageItems != other.SubtotalHiddenPageItems) return false;
			if (this.SortUsingCustomLists != other.SortUsingCustomLists) return false;
			if (this.ShowDrillIndicators != other.ShowDrillIndicators) return false;
			if (this.DisplayContextTooltips != other.DisplayContextTooltips) return false;
			if (this.DisplayFieldCaptions != other.DisplayFieldCaptions) return false;
			if (this.InGridDropZones != other.InGridDropZones) return false;
			if (this.ShowValuesRow != other.ShowValuesRow) return false;
			if (this.DisplayImmediateItems != other.DisplayImmediateItems) return false;
			if (this.SortAscending != other.SortAscending) return false;
			if (this.PrintDrillIndicators != other.PrintDrillIndicators) return false;
			if (this.RepeatItemsOnEachPrintedPage != other.RepeatItemsOnEachPrintedPage) return false;
			if (this.PrintTitles != other.PrintTitles) return false;
			if (this.SaveData != other.SaveData) return false;
			if (this.EnableDrilldown != other.EnableDrilldown) return false;
			if (this.RefreshOnFileOpen != other.RefreshOnFileOpen) return false;
			if (this.MissingItemsLimit != other.MissingItemsLimit) return false;
			if (this.SheetName != other.SheetName) return false;
			if (this.Name != other.Name) return false;
			if (this.AlternateText != other.AlternateText) return false;
			if (this.SummaryText != other.SummaryText) return false;
			if (this.SetPivotTableLayout != other.SetPivotTableLayout) return false;
			if (this.PivotTableLayout != other.PivotTableLayout) return false;
			return true;
		}

		/// <summary>
		/// Update the content of this item with the data from <paramref name="item"/>.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(PivotTableSettingsTemplateData item)
		{
			// Overwrites every property, including TemplateId and BaseSheetKey, so MyId and Key
			// may change after the call. A null item throws NullReferenceException on this first
			// line, and no PropertyChanged event is raised.
			this.TemplateId = item.TemplateId;
			this.BaseSheetKey = item.BaseSheetKey;
			this.MergeLabels = item.MergeLabels;
			this.CompactRowIndent = item.CompactRowIndent;
			this.PageFieldOrder = item.PageFieldOrder;
			this.PageFieldWrapCount = item.PageFieldWrapCount;
			this.DisplayErrorString = item.DisplayErrorString;
			this.ErrorString = item.ErrorString;
			this.DisplayNullString = item.DisplayNullString;
			this.NullString = item.NullString;
			this.HasAutoFormat = item.HasAutoFormat;
			this.PreserveFormatting = item.PreserveFormatting;
			this.RowGrand = item.RowGrand;
			this.ColumnGrand = item.ColumnGrand;
			this.SubtotalHiddenPageItems = item.SubtotalHiddenPageItems;
			this.SortUsingCustomLists = item.SortUsingCustomLists;
			this.ShowDrillIndicators = item.ShowDrillIndicators;
			this.DisplayContextTooltips = item.DisplayContextTooltips;
			this.DisplayFieldCaptions = item.DisplayFieldCaptions;
			this.InGridDropZones = item.InGridDropZones;
			this.ShowValuesRow = item.ShowValuesRow;
			this.DisplayImmediateItems = item.DisplayImmediateItems;
			this.SortAscending = item.SortAscending;
			this.PrintDrillIndicators = item.PrintDrillIndicators;
			this.RepeatItemsOnEachPrintedPage = item.RepeatItemsOnEachPrintedPage;
			this.PrintTitles = item.PrintTitles;
			this.SaveData = item.SaveData;
			this.EnableDrilldown = item.EnableDrilldown;
			this.RefreshOnFileOpen = item.RefreshOnFileOpen;
			this.MissingItemsLimit = item.MissingItemsLimit;
			this.SheetName = item.SheetName;
			this.Name = item.Name;
			this.AlternateText = item.AlternateText;
			this.SummaryText = item.SummaryText;
			this.SetPivotTableLayout = item.SetPivotTableLayout;
			this.PivotTableLayout = item.PivotTableLayout;
		}
		#region Serialization stuff

		public virtual void Deserialize(BinaryReader reader)
		{
			// Reads exactly in the order Serialize writes, so any change to one method must be
			// mirrored at the same position in the other, or older streams are misread from that
			// point on. The Guid takes 16 bytes, each bool one byte, each int four bytes, and each
			// string is length-prefixed.
			this.TemplateId = new Guid(reader.ReadBytes(16));
			// Guards the string properties against null so a deserialized object always holds
			// non-null strings.
			this.BaseSheetKey = reader.ReadString() ?? string.Empty;
			this.MergeLabels = reader.ReadBoolean();
			this.CompactRowIndent = reader.ReadInt32();
			this.PageFieldOrder = reader.ReadInt32();
			this.PageFieldWrapCount = reader.ReadInt32();
			this.DisplayErrorString = reader.ReadBoolean();
			this.ErrorString = reader.ReadString() ?? string.Empty;
			this.DisplayNullString = reader.ReadBoolean();
			this.NullString = reader.ReadString() ?? string.Empty;
			this.HasAutoFormat = reader.ReadBoolean();
			this.PreserveFormatting = reader.ReadBoolean();
			this.RowGrand = reader.ReadBoolean();
			this.ColumnGrand = reader.ReadBoolean();
			this.SubtotalHiddenPageItems = reader.ReadBoolean();
			this.SortUsingCustomLists = reader.ReadBoolean();
			this.ShowDrillIndicators = reader.ReadBoolean();
			this.DisplayContextTooltips = reader.ReadBoolean();
			this.DisplayFieldCaptions = reader.ReadBoolean();
			this.InGridDropZones = reader.ReadBoolean();
			this.ShowValuesRow = reader.ReadBoolean();
			this.DisplayImmediateItems = reader.ReadBoolean();
			this.SortAscending = reader.ReadBoolean();
			this.PrintDrillIndicators = reader.ReadBoolean();
			this.RepeatItemsOnEachPrintedPage = reader.ReadBoolean();
			this.PrintTitles = reader.ReadBoolean();
			this.SaveData = reader.ReadBoolean();
			this.EnableDrilldown = reader.ReadBoolean();
			this.RefreshOnFileOpen = reader.ReadBoolean();
			this.MissingItemsLimit = reader.ReadInt32();
			this.SheetName = reader.ReadString() ?? string.Empty;
			this.Name = reader.ReadString() ?? string.Empty;
			this.AlternateText = reader.ReadString() ?? string.Empty;
			this.SummaryText = reader.ReadString() ?? string.Empty;
			this.SetPivotTableLayout = reader.ReadBoolean();
			this.PivotTableLayout = reader.ReadInt32();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// Writes 16 Guid bytes, 23 one-byte bools, five four-byte ints and seven
			// length-prefixed strings; with every string empty that is 16 + 23 + 20 + 7 = 66
			// bytes, each string adding its encoded length.
			writer.Write(this.TemplateId.ToByteArray());
			// Null strings are written as empty strings because BinaryWriter.Write(string) cannot
			// take null.
			writer.Write(this.BaseSheetKey ?? string.Empty);
			writer.Write(this.MergeLabels);
			writer.Write(this.CompactRowIndent);
			writer.Write(this.PageFieldOrder);
			writer.Write(this.PageFieldWrapCount);
			writer.Write(this.DisplayErrorString);
			writer.Write(this.ErrorString ?? string.Empty);
			writer.Write(this.DisplayNullString);
			writer.Write(this.NullString ?? string.Empty);
			writer.Write(this.HasAutoFormat);
			writer.Write(this.PreserveFormatting);
			writer.Write(this.RowGrand);
			writer.Write(this.ColumnGrand);
			writer.Write(this.SubtotalHiddenPageItems);
			writer.Write(this.SortUsingCustomLists);
			writer.Write(this.ShowDrillIndicators);
			writer.Write(this.DisplayContextTooltips);
			writer.Write(this.DisplayFieldCaptions);
			writer.Write(this.InGridDropZones);
			writer.Write(this.ShowValuesRow);
			writer.Write(this.DisplayImmediateItems);
			writer.Write(this.SortAscending);
			writer.Write(this.PrintDrillIndicators);
			writer.Write(this.RepeatItemsOnEachPrintedPage);
			writer.Write(this.PrintTitles);
			writer.Write(this.SaveData);
			writer.Write(this.EnableDrilldown);
			writer.Write(this.RefreshOnFileOpen);
			writer.Write(this.MissingItemsLimit);
			writer.Write(this.SheetName ?? string.Empty);
			writer.Write(this.Name ?? string.Empty);
			writer.Write(this.AlternateText ?? string.Empty);
			writer.Write(this.SummaryText ?? string.Empty);
			writer.Write(this.SetPivotTableLayout);
			writer.Write(this.PivotTableLayout);
		}

		/// <summary>
		/// Counterpart of the SerializationInfo constructor; both defer to BinarySerializable, so
		/// the binary layout from Serialize and Deserialize is what gets stored.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion
		#region INotifyPropertyChanged implementation
		/// <summary>
		/// Starts with no subscribers, and a clone starts with none as well, since Clone does not
		/// copy handlers.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		public virtual void RaisePropertyChangedEvent(string propertyName) {
			// Without this check, raising the event with no subscribers would throw
			// NullReferenceException.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Overrides of RaisePropertyChangedEvent also change what this hook does, since the hook
		/// only forwards to it.
		/// </summary>
		protected virtual void SetPropertyChanged(string propertyName) {
			this.RaisePropertyChangedEvent(propertyName);
		}
		public void RaiseChanges() {
			// Sends one event for the whole object with an empty name instead of a property name,
			// which INotifyPropertyChanged listeners such as data binding treat as a change to all
			// properties.
			this.RaisePropertyChangedEvent("");
		}
		#endregion // INotifyPropertyChanged implementation
	}
}
