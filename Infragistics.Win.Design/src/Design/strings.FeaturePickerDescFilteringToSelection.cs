namespace Infragistics.Win.Design {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class strings {
        
        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnCellValueChange {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnCellValueChange", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKey {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKey", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveCell {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveCell", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveRow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveRow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnLeaveCell {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnLeaveCell", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnLeaveRow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnLeaveRow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle_Combo {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Combo", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle_Disabled {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Disabled", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle_DropDownList {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_DropDownList", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle_Edit {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Edit", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle_None {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_None", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperandStyle_UseColumnEditor {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_UseColumnEditor", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Contains {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Contains", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotContain {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotContain", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotEndWith {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotEndWith", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotMatch {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotMatch", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotStartWith {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotStartWith", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_EndsWith {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_EndsWith", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Equals {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Equals", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_GreaterThan {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_GreaterThan", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_GreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_GreaterThanOrEqualTo", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_LessThan {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_LessThan", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_LessThanOrEqualTo {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_LessThanOrEqualTo", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Like {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Like", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Match {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Match", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_NotEquals {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_NotEquals", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_NotLike {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_NotLike", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_StartsWith {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_StartsWith", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorLocation {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorLocation_AboveOperand {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_AboveOperand", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorLocation_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorLocation_Hidden {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_Hidden", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterOperatorLocation_WithOperand {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_WithOperand", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterUIType {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterUIType", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterUIType_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterUIType_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterUIType_FilterRow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterUIType_FilterRow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_FilterUIType_HeaderIcons {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterUIType_HeaderIcons", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_Range {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Range", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_Range_AllRows {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Range_AllRows", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_Range_AllRowsInBand {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Range_AllRowsInBand", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_Range_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Range_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_Range_SiblingRows {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Range_SiblingRows", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Filtering_Range_SiblingRowsOnly {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Range_SiblingRowsOnly", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FilterRow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FilterRow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedHeaders {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedHeaders", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedHeaders_Active {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedHeaders_Active", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedHeadersBand {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedHeadersBand", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedHeadersColumn {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedHeadersColumn", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowIndicator {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowIndicator_Button {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator_Button", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowIndicator_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowIndicator_None {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator_None", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowSortOrder {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowSortOrder_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowSortOrder_FixOrder {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder_FixOrder", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowSortOrder_Sorted {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder_Sorted", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowStyle {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowStyle_Bottom {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle_Bottom", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowStyle_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_FixedRows_FixedRowStyle_Top {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle_Top", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_IDataErrorInfoSupport {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_IDataErrorInfoSupport", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_IDataErrorInfoSupport_CellsOnly {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_CellsOnly", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_IDataErrorInfoSupport_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_IDataErrorInfoSupport_None {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_None", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_IDataErrorInfoSupport_RowsAndCells {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_RowsAndCells", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_IDataErrorInfoSupport_RowsOnly {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_RowsOnly", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_Active {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_Active", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_ContentArea {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_ContentArea", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_ContentArea_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_ContentArea_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_ContentArea_VirtualRect {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_ContentArea_VirtualRect", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_ContentArea_VisibleRect {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_ContentArea_VisibleRect", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_Style {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_Style", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_Style_Always {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_Style_Always", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_Style_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_Style_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_Style_Never {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_Style_Never", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_MergedCell_Style_OnlyWhenSorted {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_MergedCell_Style_OnlyWhenSorted", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_OutlookGroupBy {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_OutlookGroupBy", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_OutlookGroupBy_Active {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_OutlookGroupBy_Active", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_OutlookGroupBy_ShowGroupByBox {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_OutlookGroupBy_ShowGroupByBox", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectorHeaderStyle {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectorHeaderStyle_ColumnChooserButton {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_ColumnChooserButton", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectorHeaderStyle_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectorHeaderStyle_ExtendFirstColumn {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_ExtendFirstColumn", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectorHeaderStyle_None {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_None", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectorHeaderStyle_SeparateElement {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_SeparateElement", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectors {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectors", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectors_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectors_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectors_DontShow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectors_DontShow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSelectors_Show {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSelectors_Show", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing_Allow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing_Allow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing_AutoFixed {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing_AutoFixed", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing_AutoFree {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing_AutoFree", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing_Fixed {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing_Fixed", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing_Free {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing_Free", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizing_Synchronized {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizing_Synchronized", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizingArea {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizingArea", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizingArea_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizingArea_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizingArea_EntireRow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizingArea_EntireRow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizingArea_RowBordersOnly {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizingArea_RowBordersOnly", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_RowSizingArea_RowSelectorsOnly {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_RowSizingArea_RowSelectorsOnly", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Scroll_Show_Col_Region_Splitter {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Scroll_Show_Col_Region_Splitter", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Scroll_Show_Row_Region_Splitter {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Scroll_Show_Row_Region_Splitter", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollBounds {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollBounds", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollBounds_FillWindow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollBounds_FillWindow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollBounds_LastRow {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollBounds_LastRow", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Scrolling {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Scrolling", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollScrollStyle {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollScrollStyle", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollScrollStyle_Deferred {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollScrollStyle_Deferred", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollScrollStyle_Immediate {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollScrollStyle_Immediate", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollTips {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollTips", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollTips_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollTips_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollTips_Hide {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollTips_Hide", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollTips_Show {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollTips_Show", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollTipsBand {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollTipsBand", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_ScrollTipsColumn {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_ScrollTipsColumn", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Cell {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Cell", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Cell_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Cell_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Cell_Extended {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Cell_Extended", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Cell_Extended_AutoDrag {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Cell_Extended_AutoDrag", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Cell_No {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Cell_No", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Cell_Single {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Cell_Single", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Cell_SingleAutoDrag {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Cell_SingleAutoDrag", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Column {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Column", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Column_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Column_Default", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Column_Extended {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Column_Extended", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Column_Extended_AutoDrag {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Column_Extended_AutoDrag", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Column_No {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Column_No", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Column_Single {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Column_Single", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Column_SingleAutoDrag {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Column_SingleAutoDrag", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Row {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Row", resourceCulture);
            }
        }
        
        internal static string FeaturePicker_Desc_Selection_Row_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Row_Default", resourceCulture);
            }
        }
    }
}
