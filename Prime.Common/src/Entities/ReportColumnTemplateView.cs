/*
 * Wraps a report column template with per-view settings for form and Excel report layout,
 * including pivot options. Base column data lives in the inherited ReportColumnTemplate and is
 * reached through InternalBaseData, while view settings live in a separate data object behind
 * InternalData. Most setters write into that object and raise a change notification only when the
 * value differs. Two runtime flags, permission to see the field and whether dependent options are
 * active, are held outside both data objects and gate the values returned by VisibleInForm and
 * ExcelVisible. CompareTo detects changes against another instance and Clone copies both data
 * objects plus those flags.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class ReportColumnTemplateView : ReportColumnTemplate
    {
        /// <summary>
        /// View-specific settings; most properties below read and write this object, while members
        /// such as OriginalPosition and IsOption come from the base class.
        /// </summary>
        private ReportColumnTemplateViewData data;
        /// <summary>
        /// Runtime flags that default to false, so VisibleInForm and ExcelVisible report false
        /// until a caller sets them true; they are stored in neither data object, which is why
        /// Clone copies them by hand.
        /// </summary>
        private bool allowedToSeeField;
        private bool dependentOptionsActive;

        /// <summary>
        /// Public field held only on this object; it is set nowhere in this class and takes no part
        /// in CompareTo or Clone.
        /// </summary>
        public string OptionKey;

        /// <summary>
        /// Starts from a fresh view data object, with the base part coming from the base class's
        /// parameterless constructor, and marks the result as new.
        /// </summary>
        public ReportColumnTemplateView()
        {
            data = new ReportColumnTemplateViewData();
            MarkAsNew();
        }

        /// <summary>
        /// Gets or sets the internal data object associated with this business object.
        /// Primarily for internal use only.
        /// </summary>
        public ReportColumnTemplateView(bool showInForm, string name, string optionParent, string title, bool visibleInExcel,
             string excelTitle, string borderType, string borderDescription, string format, string comment, string excelComment, string treeName,
             string excelSheetName, bool fixColum, bool hasSummary, bool groupField, bool setColumFormat, bool setRowFormat, string summaryType, bool increaseColumnCount, bool isHeader, bool bold, int? fontSize, PivotFieldType pivotFieldType, int pivotFieldPosition,
             string privilegesToApply, string dependantUponOptions, string sourceField, bool isOption, bool optionActive)
            : this(name, 0, title, excelTitle, comment, excelComment, borderType,
            format, optionParent, summaryType, treeName, excelSheetName, 0, 0, increaseColumnCount, hasSummary, setColumFormat, setRowFormat, visibleInExcel, fixColum,
            showInForm, groupField, isHeader, borderDescription, bold, fontSize, pivotFieldType, pivotFieldPosition, privilegesToApply, dependantUponOptions, sourceField, isOption, optionActive)
        { }

        /// <summary>
        /// Builds a new column view from explicit settings; the other settings overload forwards
        /// here with its arguments reordered and position, column index and row index fixed at 0.
        /// The base constructor runs first with the layout arguments, so base data already exists
        /// when the body reads its Id.
        /// </summary>
        public ReportColumnTemplateView(string name, int position, string title, string excelTitle, string comment, string excelComment, string borderType,
             string format, string optionParent, string summaryType, string treeName, string excelSheetName, int columnIndex, int rowIndex, bool increaseColumnCount,
             bool hasSummary, bool setColumnFormat, bool setRowFormat, bool visibleInExcel, bool fixColum, bool visibleInForm, bool groupField, bool isHeader, string borderDescription,
             bool bold, int? fontSize, PivotFieldType pivotFieldType, int pivotFieldPosition, string privilegesToApply, string dependantUponOptions, string sourceField, bool isOption, bool optionActive)
             : base(name, columnIndex, rowIndex, increaseColumnCount, setColumnFormat, setRowFormat, isHeader)
        {
            data = new ReportColumnTemplateViewData();
            // Each view gets a fresh identity of its own, independent of the base data's Id.
            this.Id = Guid.NewGuid();
            // Links the view to the base data built by the base constructor just before this body
            // ran.
            this.ReportColumnTemplateGuid = InternalBaseData.Id;
            this.PrivilegesToApply = privilegesToApply;
            this.DependantUponOptions = dependantUponOptions;
            this.SourceField = sourceField;
            this.IsOption = isOption;
            this.OptionActive = optionActive;

            // Position and OriginalPosition start equal; OriginalPosition is the value
            // ExcelVisible's setter restores whenever Excel visibility is toggled.
            this.Position = position;
            this.OriginalPosition = position;
            this.Title = title;

            this.Comment = comment;
            this.TreeName = treeName;
            this.VisibleInForm = visibleInForm;
            this.OptionParent = optionParent;
            this.ExcelSheetName = excelSheetName;
            // An empty or null Excel title falls back to the form title, e.g. title "Hours" with
            // excelTitle "" gives ExcelTitle "Hours".
            this.ExcelTitle = string.IsNullOrEmpty(excelTitle) ? title : excelTitle;
            this.ExcelComment = excelComment;
            this.ExcelVisible = visibleInExcel;
            this.BorderDescription = borderDescription;
            this.SetCellBold = bold;
            // A null font size is stored as -1, since the data field is a plain int and cannot
            // hold null.
            this.FontSize = fontSize ?? -1;
            this.GroupField = groupField;
            this.FixColumn = fixColum;
            this.AddSummary = hasSummary;
            this.Format = format;
            this.SummaryType = summaryType;
            this.BorderType = borderType;

            this.PivotFieldType = pivotFieldType;
            this.PivotFieldPosition = pivotFieldPosition;
        }

        /// <summary>
        /// Gets or sets the internal data object associated with this business object.
        /// Primarily for internal use only.
        /// </summary>
        /// <param name="dataObject"></param>
        public ReportColumnTemplateView(ReportColumnTemplateViewData dataObject)
        {
            // Wraps an existing view data object without copying it, so later setter calls write
            // into the caller's instance; the base part comes from the base class's parameterless
            // constructor.
            data = dataObject;
        }

        /// <summary>
        /// Rebuilds a view from both stored parts, as Clone does; the two runtime flags start false
        /// and must be set separately.
        /// </summary>
        public ReportColumnTemplateView(ReportColumnTemplateViewData dataObject, ReportColumnTemplateData baseDataObject) : base(baseDataObject)
        {
            data = dataObject;
        }

        /// <summary>
        /// Returns the internal data object associated with this business object.
        /// </summary>
        /// <remarks>
        ///     Primarily for internal use by supporting classes that need to process the object data.
        /// </remarks>
        public ReportColumnTemplateViewData InternalData
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Returns the internal base data object associated with this business object.
        /// </summary>
        /// <remarks>
        ///     Primarily for internal use by supporting classes that need to process the object data.
        /// </remarks>
        public ReportColumnTemplateData InternalBaseData
        {
            // Exposes the base class's data object, which this class's own InternalData property
            // hides under the same name.
            get
            {
                return base.InternalData;
            }
        }

        /// <summary>
        /// Setters here follow one pattern: write into the data object and raise a change
        /// notification only when the new value differs, so assigning the current value is silent.
        /// </summary>
        public Guid Id
        {
            get { return data.Id; }
            set { if (data.Id != value) { data.Id = value; SetPropertyChanged("Id"); }; }
        }

        public Guid ReportColumnTemplateGuid
        {
            get { return data.ReportColumnTemplateGuid; }

            set { if (data.ReportColumnTemplateGuid != value) { data.ReportColumnTemplateGuid = value; SetPropertyChanged("ReportColumnTemplateGuid"); }; }
        }

        public Guid TemplateGuid
        {
            get { return data.TemplateGuid; }
            set { if (data.TemplateGuid != value) { data.TemplateGuid = value; SetPropertyChanged("TemplateGuid"); }; }
        }

        public int Position
        {
            get { return data.Position; }
            set { if (data.Position != value) { data.Position = value; SetPropertyChanged("Position"); }; }
        }

        public string Title
        {
            get { return data.Title; }
            set { if (data.Title != value) { data.Title = value; SetPropertyChanged("Title"); }; }
        }

        public string Comment
        {
            get { return data.Comment; }
            set { if (data.Comment != value) { data.Comment = value; SetPropertyChanged("Comment"); }; }
        }

        public string TreeName
        {
            get { return data.TreeName; }
            set { if (data.TreeName != value) { data.TreeName = value; SetPropertyChanged("TreeName"); }; }
        }

        public bool VisibleInForm
        {
            // Effective form visibility: the stored flag only counts when the field may be seen.
            // The setter compares against the stored flag alone, so setting true while
            // AllowedToSeeField is false stores true yet the getter still returns false.
            get { return data.VisibleInForm && AllowedToSeeField; }
            set { if (data.VisibleInForm != value) { data.VisibleInForm = value; SetPropertyChanged("VisibleInForm"); }; }
        }

        public string OptionParent
        {
            get { return data.OptionParent; }
            set { if (data.OptionParent != value) { data.OptionParent = value; SetPropertyChanged("OptionParent"); }; }
        }

        public string ExcelSheetName
        {
            get { return data.ExcelSheetName; }
            set { if (data.ExcelSheetName != value) { data.ExcelSheetName = value; SetPropertyChanged("ExcelSheetName"); }; }
        }

        public string ExcelTitle
        {
            get { return data.ExcelTitle; }
            set { if (data.ExcelTitle != value) { data.ExcelTitle = value; SetPropertyChanged("ExcelTitle"); }; }
        }

        public string ExcelComment
        {
            get { return data.ExcelComment; }
            set { if (data.ExcelComment != value) { data.ExcelComment = value; SetPropertyChanged("ExcelComment"); }; }
        }

        /// <summary>
        /// Raw stored Excel flag, ignoring permission and dependent options; CompareTo uses it to
        /// catch changes to the saved value itself.
        /// </summary>
        public bool SavedAsExcelVisible { get { return data.ExcelVisible; } }
        public bool ExcelVisible
        {
            // Effective Excel visibility needs the stored flag, permission and active dependent
            // options all true; e.g. stored true, allowed true, dependent options false gives
            // false.
            get { return data.ExcelVisible && AllowedToSeeField && DependentOptionsActive; }
            set
            {
                // The change check uses the stored flag, not the gated getter, so assigning the
                // stored value again does nothing even when the getter currently returns something
                // else.
                if (data.ExcelVisible != value)
                {
                    data.ExcelVisible = value;
                    // Any change of Excel visibility resets Position to OriginalPosition, dropping
                    // manual reordering: original 3, moved to 7, then toggled gives 3 again, and
                    // the Position notification fires before the ExcelVisible one.
                    this.Position = this.OriginalPosition;
                    SetPropertyChanged("ExcelVisible");
                }
            }
        }

        public bool ExcelVisibleInternal
        {
            // Like ExcelVisible but without the dependent-options condition, so only the stored
            // flag and permission decide.
            get { return data.ExcelVisible && AllowedToSeeField; }
        }

        /// <summary>
        /// Both flags have plain setters with no change notification and are stored in neither data
        /// object.
        /// </summary>
        public bool AllowedToSeeField { get { return allowedToSeeField; } set { allowedToSeeField = value; } }
        /// <summary>
        /// Kept only on this object, outside both data objects, so Clone does not carry it over.
        /// </summary>
        public string RowFormat { get; set; }
        public bool DependentOptionsActive { get { return dependentOptionsActive; } set { dependentOptionsActive = value; } }

        public string DependantUponOptions
        {
            get { return data.DependantUponOptions; }
            set { if (data.DependantUponOptions != value) { data.DependantUponOptions = value; SetPropertyChanged("DependantUponOptions"); }; }
        }
        public bool OptionActive
        {
            get { return data.OptionActive; }
            set { if (data.OptionActive != value) { data.OptionActive = value; SetPropertyChanged("OptionActive"); }; }
        }
        public string BorderDescription
        {
            get { return data.BorderDescription; }
            set { if (data.BorderDescription != value) { data.BorderDescription = value; SetPropertyChanged("BorderDescription"); }; }
        }

        public bool SetCellBold
        {
            get { return data.SetCellBold; }
            set { if (data.SetCellBold != value) { data.SetCellBold = value; SetPropertyChanged("SetCellBold"); }; }
        }
        public int FontSize
        {
            get { return data.FontSize; }
            set { if (data.FontSize != value) { data.FontSize = value; SetPropertyChanged("FontSize"); }; }
        }
        public bool GroupField
        {
            get { return data.GroupField; }
            set { if (data.GroupField != value) { data.GroupField = value; SetPropertyChanged("GroupField"); }; }
        }
        public bool FixColumn
        {
            get { return data.FixColumn; }
            set { if (data.FixColumn != value) { data.FixColumn = value; SetPropertyChanged("FixColumn"); }; }
        }
        public bool AddSummary
        {
            get { return data.AddSummary; }
            set { if (data.AddSummary != value) { data.AddSummary = value; SetPropertyChanged("AddSummary"); }; }
        }
        public string Format
        {
            get { return data.Format; }
            set { if (data.Format != value) { data.Format = value; SetPropertyChanged("Format"); }; }
        }
        public string SummaryType
        {
            get { return data.SummaryType; }
            set { if (data.SummaryType != value) { data.SummaryType = value; SetPropertyChanged("SummaryType"); }; }
        }
        public string BorderType
        {
            get { return data.BorderType; }
            set { if (data.BorderType != value) { data.BorderType = value; SetPropertyChanged("BorderType"); }; }
        }
        public int PivotFieldPosition
        {
            get { return data.PivotFieldPosition; }
            set { if (data.PivotFieldPosition != value) { data.PivotFieldPosition = value; SetPropertyChanged("PivotFieldPosition"); }; }
        }
        public PivotFieldType PivotFieldType
        {
            // Stored as an int in the data object; the getter casts back without checking that the
            // number is a defined enum member, and the setter compares the int forms.
            get { return (PivotFieldType)data.PivotFieldType; }
            set { if (data.PivotFieldType != (int)value) { data.PivotFieldType = (int)value; SetPropertyChanged("PivotFieldType"); }; }
        }
        public string PivotSumType
        {
            get { return data.PivotSumType; }
            set { if (data.PivotSumType != value) { data.PivotSumType = value; SetPropertyChanged("PivotSumType"); }; }
        }

        public int PivotFunctionType
        {
            get { return data.PivotFunctionType; }
            set { if (data.PivotFunctionType != value) { data.PivotFunctionType = value; SetPropertyChanged("PivotFunctionType"); }; }
        }

        public int PivotCalculationType
        {
            get { return data.PivotCalculationType; }
            set { if (data.PivotCalculationType != value) { data.PivotCalculationType = value; SetPropertyChanged("PivotCalculationType"); }; }
        }

        public string PivotCalculationBaseField
        {
            get { return data.PivotCalculationBaseField; }
            set { if (data.PivotCalculationBaseField != value) { data.PivotCalculationBaseField = value; SetPropertyChanged("PivotCalculationBaseField"); }; }
        }

        public bool IncludeNewItemsInManualFilter
        {
            get { return data.IncludeNewItemsInManualFilter; }
            set { if (data.IncludeNewItemsInManualFilter != value) { data.IncludeNewItemsInManualFilter = value; SetPropertyChanged("IncludeNewItemsInManualFilter"); }; }
        }
        public string CustomPivotFieldTitle
        {
            get { return data.CustomPivotFieldTitle; }
            set { if (data.CustomPivotFieldTitle != value) { data.CustomPivotFieldTitle = value; SetPropertyChanged("CustomPivotFieldTitle"); }; }
        }
        public PivotElementPosition PivotElementPosition
        {
            // Uses the same int storage and unchecked casting as PivotFieldType.
            get { return (PivotElementPosition)data.PivotElementPosition; }
            set { if (data.PivotElementPosition != (int)value) { data.PivotElementPosition = (int)value; SetPropertyChanged("PivotElementPosition"); }; }
        }
        public bool PivotRepeatElementNames
        {
            get { return data.PivotRepeatElementNames; }
            set { if (data.PivotRepeatElementNames != value) { data.PivotRepeatElementNames = value; SetPropertyChanged("PivotRepeatElementNames"); }; }
        }
        public bool PivotInsertEmptyRowAfterElementName
        {
            get { return data.PivotInsertEmptyRowAfterElementName; }
            set { if (data.PivotInsertEmptyRowAfterElementName != value) { data.PivotInsertEmptyRowAfterElementName = value; SetPropertyChanged("PivotInsertEmptyRowAfterElementName"); }; }
        }
        public bool PivotShowElementsWithoutData
        {
            get { return data.PivotShowElementsWithoutData; }
            set { if (data.PivotShowElementsWithoutData != value) { data.PivotShowElementsWithoutData = value; SetPropertyChanged("PivotShowElementsWithoutData"); }; }
        }
        public bool PivotInsertPageBreakAfterElements
        {
            get { return data.PivotInsertPageBreakAfterElements; }
            set { if (data.PivotInsertPageBreakAfterElements != value) { data.PivotInsertPageBreakAfterElements = value; SetPropertyChanged("PivotInsertPageBreakAfterElements"); }; }
        }
        /// <summary>
        /// Held only on this object: it starts null and is neither copied by Clone nor compared by
        /// CompareTo.
        /// </summary>
        public List<string> IsMergeColumn { get; set; }
        public string CustomTitle
        {
            // Options show only their title; other columns append the Excel title in parentheses
            // when it is non-empty and differs from the title, e.g. Title "Hours" and ExcelTitle
            // "Std" give "Hours (Std)", while ExcelTitle "Hours" gives just "Hours".
            get { return this.Title + ((!this.IsOption && this.ExcelTitle != string.Empty && this.ExcelTitle != this.Title) ? " (" + this.ExcelTitle + ")" : string.Empty); }
        }

        /// <summary>
        /// Returns true when this view differs from originalColumn in any compared member, so true
        /// means changed rather than equal. Effective getters such as VisibleInForm and
        /// ExcelVisible are compared alongside the raw flags, so a change in permission or
        /// dependent options alone counts as a difference. A null originalColumn throws a
        /// NullReferenceException on the first member access.
        /// </summary>
        public bool CompareTo(ReportColumnTemplateView originalColumn)
        {
            // Writes each comparison result to the console as True or False in a fixed order
            // before computing the result; PivotFunctionType, PivotCalculationType and
            // PivotCalculationBaseField appear only in the returned expression.
            Console.WriteLine(Id != originalColumn.Id);
            Console.WriteLine(ReportColumnTemplateGuid != originalColumn.ReportColumnTemplateGuid);
            Console.WriteLine(TemplateGuid != originalColumn.TemplateGuid);
            Console.WriteLine(OriginalPosition != originalColumn.OriginalPosition);
            Console.WriteLine(Position != originalColumn.Position);
            Console.WriteLine(Title != originalColumn.Title);

            Console.WriteLine(Id != originalColumn.Id);
            Console.WriteLine(Id != originalColumn.Id);
            Console.WriteLine(Id != originalColumn.Id);

            Console.WriteLine(Comment != originalColumn.Comment);
            Console.WriteLine(TreeName != originalColumn.TreeName);
            Console.WriteLine(VisibleInForm != originalColumn.VisibleInForm);
            Console.WriteLine(OptionParent != originalColumn.OptionParent);
            Console.WriteLine(ExcelSheetName != originalColumn.ExcelSheetName);
            Console.WriteLine(ExcelTitle != originalColumn.ExcelTitle);
            Console.WriteLine(ExcelComment != originalColumn.ExcelComment);
            Console.WriteLine(SavedAsExcelVisible != originalColumn.SavedAsExcelVisible);
            Console.WriteLine(ExcelVisible != originalColumn.ExcelVisible);
            Console.WriteLine(AllowedToSeeField != originalColumn.AllowedToSeeField);
            Console.WriteLine(dependentOptionsActive != originalColumn.dependentOptionsActive);
            Console.WriteLine(RowFormat != originalColumn.RowFormat);
            Console.WriteLine(DependentOptionsActive != originalColumn.DependentOptionsActive);
            Console.WriteLine(DependantUponOptions != originalColumn.DependantUponOptions);
            Console.WriteLine(OptionActive != originalColumn.OptionActive);
            Console.WriteLine(BorderDescription != originalColumn.BorderDescription);
            Console.WriteLine(SetCellBold != originalColumn.SetCellBold);
            Console.WriteLine(FontSize != originalColumn.FontSize);
            Console.WriteLine(GroupField != originalColumn.GroupField);
            Console.WriteLine(FixColumn != originalColumn.FixColumn);
            Console.WriteLine(AddSummary != originalColumn.AddSummary);
            Console.WriteLine(Format != originalColumn.Format);
            Console.WriteLine(SummaryType != originalColumn.SummaryType);
            Console.WriteLine(BorderType != originalColumn.BorderType);
            Console.WriteLine(PivotFieldPosition != originalColumn.PivotFieldPosition);
            Console.WriteLine(PivotFieldType != originalColumn.PivotFieldType);
            Console.WriteLine(PivotSumType != originalColumn.PivotSumType);
            Console.WriteLine(IncludeNewItemsInManualFilter != originalColumn.IncludeNewItemsInManualFilter);
            Console.WriteLine(CustomPivotFieldTitle != originalColumn.CustomPivotFieldTitle);
            Console.WriteLine(PivotElementPosition != originalColumn.PivotElementPosition);
            Console.WriteLine(PivotRepeatElementNames != originalColumn.PivotRepeatElementNames);
            Console.WriteLine(PivotInsertEmptyRowAfterElementName != originalColumn.PivotInsertEmptyRowAfterElementName);
            Console.WriteLine(PivotShowElementsWithoutData != originalColumn.PivotShowElementsWithoutData);
            Console.WriteLine(PivotInsertPageBreakAfterElements != originalColumn.PivotInsertPageBreakAfterElements);
            // String members use ordinary string inequality, so null and an empty string count as
            // different and comparison is case-sensitive.
            return Id != originalColumn.Id ||
                ReportColumnTemplateGuid != originalColumn.ReportColumnTemplateGuid ||
                OriginalPosition != originalColumn.OriginalPosition ||
                TemplateGuid != originalColumn.TemplateGuid ||
                Position != originalColumn.Position ||
                Title != originalColumn.Title ||

                Id != originalColumn.Id ||
                Id != originalColumn.Id ||
                Id != originalColumn.Id ||

                Comment != originalColumn.Comment ||
                TreeName != originalColumn.TreeName ||
                VisibleInForm != originalColumn.VisibleInForm ||
                OptionParent != originalColumn.OptionParent ||
                ExcelSheetName != originalColumn.ExcelSheetName ||
                ExcelTitle != originalColumn.ExcelTitle ||
                ExcelComment != originalColumn.ExcelComment ||
                SavedAsExcelVisible != originalColumn.SavedAsExcelVisible ||
                ExcelVisible != originalColumn.ExcelVisible ||
                AllowedToSeeField != originalColumn.AllowedToSeeField ||
                dependentOptionsActive != originalColumn.dependentOptionsActive ||
                RowFormat != originalColumn.RowFormat ||
                DependentOptionsActive != originalColumn.DependentOptionsActive ||
                DependantUponOptions != originalColumn.DependantUponOptions ||
                OptionActive != originalColumn.OptionActive ||
                BorderDescription != originalColumn.BorderDescription ||
                SetCellBold != originalColumn.SetCellBold ||
                FontSize != originalColumn.FontSize ||
                GroupField != originalColumn.GroupField ||
                FixColumn != originalColumn.FixColumn ||
                AddSummary != originalColumn.AddSummary ||
                Format != originalColumn.Format ||
                SummaryType != originalColumn.SummaryType ||
                BorderType != originalColumn.BorderType ||
                PivotFieldPosition != originalColumn.PivotFieldPosition ||
                PivotFieldType != originalColumn.PivotFieldType ||
                PivotSumType != originalColumn.PivotSumType ||
                IncludeNewItemsInManualFilter != originalColumn.IncludeNewItemsInManualFilter ||
                CustomPivotFieldTitle != originalColumn.CustomPivotFieldTitle ||
                PivotElementPosition != originalColumn.PivotElementPosition ||
                PivotRepeatElementNames != originalColumn.PivotRepeatElementNames ||
                PivotInsertEmptyRowAfterElementName != originalColumn.PivotInsertEmptyRowAfterElementName ||
                PivotShowElementsWithoutData != originalColumn.PivotShowElementsWithoutData ||
                PivotInsertPageBreakAfterElements != originalColumn.PivotInsertPageBreakAfterElements ||
                PivotFunctionType != originalColumn.PivotFunctionType ||
                PivotCalculationType != originalColumn.PivotCalculationType ||
                PivotCalculationBaseField != originalColumn.PivotCalculationBaseField;
        }

        public ReportColumnTemplateView Clone()
        {
            // Copies both data objects through their own Clone methods and wraps the copies in a
            // new view, so setter changes on the clone do not write into this view's data objects.
            ReportColumnTemplateView templateClone = new ReportColumnTemplateView((ReportColumnTemplateViewData)this.InternalData.Clone(), (ReportColumnTemplateData)this.InternalBaseData.Clone());
            // The two runtime flags live outside the data objects and would otherwise start false
            // in the clone; RowFormat, OptionKey and IsMergeColumn are not carried over.
            templateClone.AllowedToSeeField = this.AllowedToSeeField;
            templateClone.DependentOptionsActive = this.DependentOptionsActive;
            return templateClone;
        }
    }
}
