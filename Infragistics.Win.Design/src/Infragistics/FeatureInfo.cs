/*
 * Holds only compile-time string constants: a version string such as "13.1", then the feature and
 * sub-feature names grouped after it. Nothing links a feature to its version except its place
 * inside the matching region, so the pairing exists only for readers of the source. Because the
 * fields are const, the compiler copies each value into the code that uses it, and a changed value
 * reaches only code that is rebuilt. Code that reads a constant sees the string value, not the
 * identifier, and many values differ in form from their identifiers, using spaces, underscores or
 * other words.
 */
using System;

namespace Infragistics
{
    /// <summary>
    /// Static with only const members, so there is no instance or state to set up; internal limits
    /// use to this assembly and any friend assemblies it declares.
    /// </summary>
    internal static class FeatureInfo
    {
        #region [Constant]
        
        #region [Older Version]
        #region [Infragistics 9.2 Version]
        /// <summary>
        /// Version values are major.minor text, not numbers, so ordinal comparison misorders them:
        /// "10.1" sorts before "9.2" because '1' is less than '9'.
        /// </summary>
        internal const string Version_9_2 = "9.2";
        /// <summary>
        /// Features of this group use values identical to the identifier after the FeatureName_
        /// prefix, with no spaces.
        /// </summary>
        internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
        internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";
        internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";
        #endregion
        #region [Infragistics 10.1 Version]
        /// <summary>
        /// Each Version_ constant opens its group; a new feature for this release belongs after it
        /// and before the next Version_ constant.
        /// </summary>
        internal const string Version_10_1 = "10.1";
        internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
        internal const string FeatureName_UltraGanttView = "UltraGanttView";
        internal const string FeatureName_UltraSplitter = "UltraSplitter";
        internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
        internal const string FeatureName_UltraMessageBox = "UltraMessageBox";
        /// <summary>
        /// A sub-feature value does not repeat its parent: "TaskSettings" alone does not say it
        /// belongs to "UltraGanttView", so the link lives only in the identifier.
        /// </summary>
        internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";
        #endregion
        #region [Infragistics 10.2 Version]
        internal const string Version_10_2 = "10.2";
        internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";
        internal const string FeatureName_UltraFormManager = "UltraGridWordWriter";
        internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";
        internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";
        #endregion
        #region [Infragistics 10.3 Version]
        internal const string Version_10_3 = "10.3";
        internal const string FeatureName_Office2010BackStage = "Office2010BackStage";
        internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";
        internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";
        #endregion
        #region [Infragistics 11.1 Version]
        internal const string Version_11_1 = "11.1";
        internal const string FeatureName_IGWord = "IGWord";
        internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";
        internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";
        internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";
        internal const string FeatureName_IGWordDOM = "IGWordDOM";
        #endregion

        #region [Infragistics 11.2 Version]
        internal const string Version_11_2 = "11.2";
        /// <summary>
        /// First value in the file that contains spaces; "WinGrid Asynchronous Exporting" and
        /// "WinGridAsynchronousExporting" are different strings, so any use must keep the value
        /// with its spaces.
        /// </summary>
        internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";

        internal const string FeatureName_ExcelAdditions = "ExcelAdditions";
        internal const string FeatureName_IGGrammar = "IGGrammar";
        #endregion // [Infragistics 11.2 Version]

        #region [Infragistics 12.1 Version]
        /// <summary>
        /// From this group on, space-separated values are common, so the identifier cannot be used
        /// to guess the stored text.
        /// </summary>
        internal const string Version_12_1 = "12.1";

        internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";
        /// <summary>
        /// Here the sub-feature value is the parent value plus " Sorting", unlike "TaskSettings"
        /// above, which shares no text with its parent.
        /// </summary>
        internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";
        internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";

        internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport"; // IG5290
        internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";
        internal const string FeatureName_ExcelTables = "ExcelTables"; // IG42763
        internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";
        internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";
        /// <summary>
        /// Values in this group mix styles: some like "ExcelTables" match the identifier, others
        /// like "WinGrid Empty Message" add spaces.
        /// </summary>
        internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";
        internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";
        #endregion //[Infragistics 12.1 Version]
        #endregion // [Older Version]

        #region [Infragistics 12.2 Version]
        internal const string Version_12_2 = "12.2";
        /// <summary>
        /// The 12.2 group holds only this feature; its value is a phrase with spaces rather than an
        /// identifier-like word.
        /// </summary>
        internal const string FeatureName_SetScrollBarHeightAndWidthImplementation = "Set ScrollBar Height and Width Implementation";

        #endregion // [Infragistics 12.2 Version]

        #region [Infragistics 13.1 Version]
        internal const string Version_13_1 = "13.1";
        // Implemented broad/general support for Windows Touch.
        // 
        internal const string FeatureName_TouchSupport = "Touch Support";
        /// <summary>
        /// Sub-features of touch support: neither "Touch Friendly Metrics" nor "Panning" contains
        /// the parent value "Touch Support", so the parent cannot be derived from them.
        /// </summary>
        internal const string SubFeatureName_TouchSupport_WindowsTouchFriendlyMetrics = "Touch Friendly Metrics";
        internal const string SubFeatureName_TouchSupport_Panning = "Panning";

        internal const string FeatureName_WinGridGroupByRowHotTracking = "WinGrid GroupByRow HotTracking";

        internal const string FeatureName_WinGridEmptyRowAlternateAppearance = "WinGrid EmptyRow Alternate Appearance";
        /// <summary>
        /// Underscore-joined values like this sit beside space-separated ones such as "WinGrid
        /// EmptyRow Alternate Appearance" in the same group, so no single naming rule holds.
        /// </summary>
        internal const string FeatureName_GanttView_TimelineTaskPositioning = "GanttView_TimelineTaskPositioning";
        internal const string FeatureName_DayView_ScrollableAllDayEventArea = "DayView_ScrollableAllDayEventArea";
        #endregion // [Infragistics 13.1 Version]

        #region [Infragistics 13.2 Version]

        internal const string Version_13_2 = "13.2";

        internal const string FeatureName_UltraRadialMenu = "UltraRadialMenu";
        internal const string FeatureName_DesktopAlertOpenWindows = "DesktopAlert Open Windows";
        internal const string FeatureName_UltraLiveTileView = "UltraLiveTileView";
        /// <summary>
        /// The value "Office 2013" omits the word Ribbon that the identifier carries; only the
        /// value text is visible to code that reads it.
        /// </summary>
        internal const string FeatureName_Office2013Ribbon = "Office 2013";

        internal const string FeatureName_WinGrid_DataErrorInfo = "WinGrid_DataErrorInfo";
        internal const string FeatureName_WinScrollBar_ScrollTips = "WinScrollBar_ScrollTips";
        internal const string FeatureName_ValueList_AutoSuggestHighlightAppearance = "ValueList_AutoSuggestHighlightAppearance";
        internal const string FeatureName_Label_AutoEllipsis = "Label AutoEllipsis";
        /// <summary>
        /// Value "Tree Printing" drops the Ultra prefix of the identifier, so the two cannot be
        /// converted into each other mechanically.
        /// </summary>
        internal const string FeatureName_UltraTreePrinting = "Tree Printing";

        internal const string FeatureName_TouchRibbon = "Touch Ribbon";

        internal const string FeatureName_WinGrid_PageBreaksWhenPrinting = "Page Breaks When Printing";
        internal const string FeatureName_ExcelHyperlinks = "ExcelHyperlinks";
        #endregion // [Infragistics 13.2 Version]

        #region [Infragistics 14.1 Version]
        internal const string Version_14_1 = "14.1";
        internal const string FeatureName_Editors_SpinButtonAcceleration = "Editors_SpinButtonAcceleration";
        /// <summary>
        /// Value equals the identifier suffix exactly, so for this one the name and the stored text
        /// agree.
        /// </summary>
        internal const string FeatureName_RightToLeft = "RightToLeft";

        internal const string FeatureName_UltraPivotGrid = "UltraPivotGrid";
        internal const string FeatureName_RibbonTabItemDisplayStyle = "Ribbon_Tab_Item_DisplayStyle";
        
        /// <summary>
        /// Underscores in the value replace word breaks in the identifier, e.g.
        /// ToolSortingPrecedence becomes "Tool_Sorting_Precedence".
        /// </summary>
        internal const string FeatureName_UltraToolbarsManager_ToolSortingPrecedence = "UltraToolbarsManager_Tool_Sorting_Precedence";

        #endregion //[Infragistics 14.1 Version]

        #region [Infragistics 14.2 Version]
        internal const string Version_14_2 = "14.2";
        internal const string FeatureName_UltraCarousel = "UltraCarousel";
        internal const string FeatureName_FlatDataSource = "FlatDataSource";
        /// <summary>
        /// Constants in one group are independent fields; their order within a group carries no
        /// meaning to code.
        /// </summary>
        internal const string FeatureName_ExcelProtection = "ExcelProtection";
        #endregion // [Infragistics 14.2 Version]

        #region [Infragistics 15.1 Version]
        internal const string Version_15_1 = "15.1";
        internal const string FeatureName_AnimatedGIFSupport = "FeatureName_AnimatedGIFSupport";
        internal const string FeatureName_WordBulletLists = "WordBulletLists";
        internal const string FeatureName_UltraDockManagerCloseButtonLocation = "Dock_CloseButtonLocation";
        #endregion //[Infragistics 15.1 Version]

        #region [Infragistics 15.2 Version]
        internal const string Version_15_2 = "15.2";
        internal const string FeatureName_DataValidation = "DataValidation";
        internal const string FeatureName_Office2013Theming = "Office2013_Theming";

        internal const string FeatureName_UltraSpreadsheet = "UltraSpreadsheet";    

        internal const string FeatureName_WinGrid_SummaryRowHeight = "WinGrid_SummaryRowHeight";    

        /// <summary>
        /// Value "Windows_Location" carries no product name; the UltraMessageBox link exists only
        /// in the identifier.
        /// </summary>
        internal const string FeatureName_UltraMessageBox_WindowsLocation = "Windows_Location";

        // RefreshDimension for OLAP DataAdapter
        internal const string FeatureName_OLAP_DataAdapter = "OLAP_DataAdapter";

        /// <summary>
        /// Likewise "Notifications" names no product; the toolbars manager link lives only in the
        /// identifier.
        /// </summary>
        internal const string FeatureName_UltraToolbarsManager_Notifications = "Notifications";
        #endregion //[Infragistics 15.2 Version]

        #region [Infragistics 16.1 Version]
        internal const string Version_16_1 = "16.1";
        internal const string FeatureName_GridExpandCollapseChildBands = "GridExpandCollapseChildBands";
        internal const string FeatureName_GridCollapsibleColumnGroups = "GridCollapsibleColumnGroups";

        /// <summary>
        /// In the 16.1 group each value equals its identifier suffix.
        /// </summary>
        internal const string FeatureName_AutoEditMode = "AutoEditMode";
        #endregion //[Infragistics 16.1 Version]

        #region [Infragistics 16.2 Version]
        internal const string Version_16_2 = "16.2";
        internal const string FeatureName_UltraOfficeNavBar = "UltraOfficeNavBar";
        internal const string FeatureName_NewUltraColorPicker = "NewUltraColorPicker";

        /// <summary>
        /// The 16.2 values also match their identifier suffixes, including "UltraZoomPanel".
        /// </summary>
        internal const string FeatureName_UltraZoomPanel = "UltraZoomPanel";
        #endregion
        #region [Infragistics 17.1 Version]
        internal const string Version_17_1 = "17.1";
        /// <summary>
        /// Every 17.1 value matches its identifier suffix after FeatureName_.
        /// </summary>
        internal const string FeatureName_UltraRadioButton = "UltraRadioButton";
        internal const string FeatureName_SpinningAcrossMaskSections = "SpinningAcrossMaskSections";
        internal const string FeatureName_EraSupportForMasks = "EraSupportForMasks";

        internal const string FeatureName_UltraPeekPopup = "UltraPeekPopup";

        internal const string FeatureName_GridEditableHeaders = "GridEditableHeaders";
        #endregion
        #region [Infragistics 17.2 Version]
        /// <summary>
        /// The 17.2 group has one feature; the next group is 18.2, so groups do not follow every
        /// minor release.
        /// </summary>
        internal const string Version_17_2 = "17.2";
        internal const string FeatureName_UltraGridHeaderEditors = "UltraGridHeaderEditors";
        #endregion

        #region [Infragistics 18.2 Version]
        internal const string Version_18_2 = "18.2";
        /// <summary>
        /// Last constant in the file; a new release group goes after this one, inside the enclosing
        /// constant region.
        /// </summary>
        internal const string FeatureName_UltraColorPalette_ImprovementsForExcelDialog = "UltraColorPalette_ImprovementsForExcelDialog";
        #endregion
        #endregion // [Constant]
    }
}
