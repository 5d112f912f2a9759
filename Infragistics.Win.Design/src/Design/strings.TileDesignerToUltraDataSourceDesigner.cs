/*
 * Exposes localized text as read-only static string properties on the internal partial class
 * strings, with one property for each resource entry. Every getter works the same way: it passes a
 * hard-coded key and the class's resourceCulture field to ResourceManager.GetString, then returns
 * the result. Nothing is stored between calls, so each read repeats the lookup using whatever
 * culture is set at that moment. The members are in alphabetical order of key, ignoring case, with
 * an underscore sorting ahead of any letter. Shared prefixes group them, such as TileDesigner_,
 * TimeSpanEditor_, ToolbarsManager and the Ultra action lists and designers.
 */
namespace Infragistics.Win.Design {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class strings {

        /// <summary>
        /// The TileDesigner_gb keys come first. Each key passed to GetString is spelled exactly
        /// like its property name. Because the key is a string literal rather than nameof, renaming
        /// a property leaves its lookup key unchanged, and the resource entry must still match the
        /// literal.
        /// </summary>
        internal static string TileDesigner_gbNormal {
            get {
                // The resourceCulture field is read on every call rather than captured once, so
                // assigning it elsewhere in the class changes what later reads return. This getter
                // adds no null check, fallback or caching, so the caller receives whatever
                // GetString yields.
                return ResourceManager.GetString("TileDesigner_gbNormal", resourceCulture);
            }
        }
        
        internal static string TileDesigner_gbSmallImage {
            get {
                return ResourceManager.GetString("TileDesigner_gbSmallImage", resourceCulture);
            }
        }
        
        internal static string TileDesigner_gbTopLive {
            get {
                return ResourceManager.GetString("TileDesigner_gbTopLive", resourceCulture);
            }
        }
        
        internal static string TileDesigner_gbWide {
            get {
                return ResourceManager.GetString("TileDesigner_gbWide", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TileDesigner_PropertyTreeNode_ entries form a second set under the same TileDesigner
        /// prefix. They sort after the gb keys because, ignoring case, g comes before P.
        /// </summary>
        internal static string TileDesigner_PropertyTreeNode_CollapsedImage {
            get {
                return ResourceManager.GetString("TileDesigner_PropertyTreeNode_CollapsedImage", resourceCulture);
            }
        }
        
        internal static string TileDesigner_PropertyTreeNode_Frame {
            get {
                return ResourceManager.GetString("TileDesigner_PropertyTreeNode_Frame", resourceCulture);
            }
        }
        
        internal static string TileDesigner_PropertyTreeNode_NormalView {
            get {
                return ResourceManager.GetString("TileDesigner_PropertyTreeNode_NormalView", resourceCulture);
            }
        }
        
        internal static string TileDesigner_PropertyTreeNode_SmallImage {
            get {
                return ResourceManager.GetString("TileDesigner_PropertyTreeNode_SmallImage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each TimeSpanEditor_ key carries a cmd or lbl segment as written and ends in _Text. The
        /// properties are independent of one another, so adding another entry means adding both a
        /// resource entry and a property whose literal key matches it exactly.
        /// </summary>
        internal static string TimeSpanEditor_cmdCancel_Text {
            get {
                return ResourceManager.GetString("TimeSpanEditor_cmdCancel_Text", resourceCulture);
            }
        }
        
        internal static string TimeSpanEditor_cmdOk_Text {
            get {
                return ResourceManager.GetString("TimeSpanEditor_cmdOk_Text", resourceCulture);
            }
        }
        
        internal static string TimeSpanEditor_lblDays_Text {
            get {
                return ResourceManager.GetString("TimeSpanEditor_lblDays_Text", resourceCulture);
            }
        }
        
        internal static string TimeSpanEditor_lblHours_Text {
            get {
                return ResourceManager.GetString("TimeSpanEditor_lblHours_Text", resourceCulture);
            }
        }
        
        internal static string TimeSpanEditor_lblMinutes_Text {
            get {
                return ResourceManager.GetString("TimeSpanEditor_lblMinutes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TimeSpanTypeConverter_ keys are separate from the TimeSpanEditor_ keys, even though
        /// Days, Hours and Minutes appear as segments in both groups. Translating or changing one
        /// group therefore leaves the other untouched.
        /// </summary>
        internal static string TimeSpanTypeConverter_Days {
            get {
                return ResourceManager.GetString("TimeSpanTypeConverter_Days", resourceCulture);
            }
        }
        
        internal static string TimeSpanTypeConverter_Hours {
            get {
                return ResourceManager.GetString("TimeSpanTypeConverter_Hours", resourceCulture);
            }
        }
        
        /// <summary>
        /// MaxValue sits between Hours and Minutes because the keys are ordered character by
        /// character, and Ma comes before Mi.
        /// </summary>
        internal static string TimeSpanTypeConverter_MaxValue {
            get {
                return ResourceManager.GetString("TimeSpanTypeConverter_MaxValue", resourceCulture);
            }
        }
        
        internal static string TimeSpanTypeConverter_Minutes {
            get {
                return ResourceManager.GetString("TimeSpanTypeConverter_Minutes", resourceCulture);
            }
        }
        
        /// <summary>
        /// No formatting happens in this getter or any of its neighbours. Combining the returned
        /// text with other values is left to the caller.
        /// </summary>
        internal static string TimeSpanTypeConverter_NoValue {
            get {
                return ResourceManager.GetString("TimeSpanTypeConverter_NoValue", resourceCulture);
            }
        }
        
        internal static string TimeSpanTypeConverter_Weeks {
            get {
                return ResourceManager.GetString("TimeSpanTypeConverter_Weeks", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ToolbarsManagerDesigntimeVerb keys have no underscore between the prefix and the
        /// rest of the name, unlike most groups here. A search for a prefix ending in an underscore
        /// will not find them.
        /// </summary>
        internal static string ToolbarsManagerDesigntimeVerbCustomize {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbCustomize", resourceCulture);
            }
        }
        
        internal static string ToolbarsManagerDesigntimeVerbDesignInPlace {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbDesignInPlace", resourceCulture);
            }
        }
        
        internal static string ToolbarsManagerDesigntimeVerbGenerateToolClickCode {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbGenerateToolClickCode", resourceCulture);
            }
        }
        
        internal static string ToolbarsManagerDesigntimeVerbHideToolbars {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbHideToolbars", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Import keys (ImportMainMenu, ImportToolbarControls, ImportToolsAndToolbars)
        /// are distinct literals. Each resolves on its own, so a missing entry affects only its own
        /// property.
        /// </summary>
        internal static string ToolbarsManagerDesigntimeVerbImportMainMenu {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbImportMainMenu", resourceCulture);
            }
        }
        
        internal static string ToolbarsManagerDesigntimeVerbImportToolbarControls {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbImportToolbarControls", resourceCulture);
            }
        }
        
        internal static string ToolbarsManagerDesigntimeVerbImportToolsAndToolbars {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbImportToolsAndToolbars", resourceCulture);
            }
        }
        
        internal static string ToolbarsManagerDesigntimeVerbLoadSaveConfiguration {
            get {
                return ResourceManager.GetString("ToolbarsManagerDesigntimeVerbLoadSaveConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolbarsManagerErrorMessageCaption follows the DesigntimeVerb set and comes before
        /// ToolbarsManagerLE_Exception_3, matching the order D, E, L.
        /// </summary>
        internal static string ToolbarsManagerErrorMessageCaption {
            get {
                return ResourceManager.GetString("ToolbarsManagerErrorMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in the digit 3 exactly as written. This getter looks up only that literal,
        /// so entries with other numbers would need properties of their own.
        /// </summary>
        internal static string ToolbarsManagerLE_Exception_3 {
            get {
                return ResourceManager.GetString("ToolbarsManagerLE_Exception_3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Transaction_ keys are read the same way as every other entry. The returned string
        /// reaches callers as given, with no trimming or checking here.
        /// </summary>
        internal static string Transaction_ResetLayout {
            get {
                return ResourceManager.GetString("Transaction_ResetLayout", resourceCulture);
            }
        }
        
        internal static string Transaction_UltraGridDesigner {
            get {
                return ResourceManager.GetString("Transaction_UltraGridDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraActionListBase_P_Name has both a _Description key and a _DisplayName key. These are
        /// two separate lookups, so each must exist in the resources for its own property to
        /// resolve.
        /// </summary>
        internal static string UltraActionListBase_P_Name_Description {
            get {
                return ResourceManager.GetString("UltraActionListBase_P_Name_Description", resourceCulture);
            }
        }
        
        internal static string UltraActionListBase_P_Name_DisplayName {
            get {
                return ResourceManager.GetString("UltraActionListBase_P_Name_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Under the class's ordering, SaveSettings_DisplayName comes before
        /// SaveSettingsFormat_DisplayName because the underscore sorts ahead of the letter F.
        /// SettingsKey follows both.
        /// </summary>
        internal static string UltraActionListBase_P_SaveSettings_DisplayName {
            get {
                return ResourceManager.GetString("UltraActionListBase_P_SaveSettings_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraActionListBase_P_SaveSettingsFormat_DisplayName {
            get {
                return ResourceManager.GetString("UltraActionListBase_P_SaveSettingsFormat_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraActionListBase_P_SettingsKey_DisplayName {
            get {
                return ResourceManager.GetString("UltraActionListBase_P_SettingsKey_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraActivityIndicatorActionList_ holds six keys, all ending in _DisplayName. Each is
        /// its own lookup, with no shared state beyond ResourceManager and resourceCulture.
        /// </summary>
        internal static string UltraActivityIndicatorActionList_P_AnimationEnabled_DisplayName {
            get {
                return ResourceManager.GetString("UltraActivityIndicatorActionList_P_AnimationEnabled_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraActivityIndicatorActionList_P_AnimationSpeed_DisplayName {
            get {
                return ResourceManager.GetString("UltraActivityIndicatorActionList_P_AnimationSpeed_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraActivityIndicatorActionList_P_MarqueeAnimationStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraActivityIndicatorActionList_P_MarqueeAnimationStyle_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraActivityIndicatorActionList_P_MarqueeMarkerWidth_DisplayName {
            get {
                return ResourceManager.GetString("UltraActivityIndicatorActionList_P_MarqueeMarkerWidth_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// SupportThemes_DisplayName also appears under UltraCalculatorActionList_ and
        /// UltraCheckEditorActionList_, and UltraButtonActionList_ has SupportThemes_Text. All of
        /// these are distinct keys, so each can carry its own text, and editing one leaves the
        /// others unchanged.
        /// </summary>
        internal static string UltraActivityIndicatorActionList_P_SupportThemes_DisplayName {
            get {
                return ResourceManager.GetString("UltraActivityIndicatorActionList_P_SupportThemes_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraActivityIndicatorActionList_P_ViewStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraActivityIndicatorActionList_P_ViewStyle_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UltraButtonActionList_ keys end in _Text instead of the _DisplayName suffix used by
        /// the neighbouring action lists. The suffix is part of the key, so a resource entry named
        /// with _DisplayName would not be found by these getters.
        /// </summary>
        internal static string UltraButtonActionList_P_ButtonStyle_Text {
            get {
                return ResourceManager.GetString("UltraButtonActionList_P_ButtonStyle_Text", resourceCulture);
            }
        }
        
        internal static string UltraButtonActionList_P_DialogResult_Text {
            get {
                return ResourceManager.GetString("UltraButtonActionList_P_DialogResult_Text", resourceCulture);
            }
        }
        
        internal static string UltraButtonActionList_P_SupportThemes_Text {
            get {
                return ResourceManager.GetString("UltraButtonActionList_P_SupportThemes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The doubled Text in this key is literal: P_Text is the segment and the trailing _Text is
        /// the suffix shared by this group. The resource entry must repeat it the same way.
        /// </summary>
        internal static string UltraButtonActionList_P_Text_Text {
            get {
                return ResourceManager.GetString("UltraButtonActionList_P_Text_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCalcManagerActionList_ mixes M_ and P_ keys. The M_EditNamedReferences entry comes
        /// as a Description and DisplayName pair, while the three P_ keys after it carry only a
        /// DisplayName.
        /// </summary>
        internal static string UltraCalcManagerActionList_M_EditNamedReferences_Description {
            get {
                return ResourceManager.GetString("UltraCalcManagerActionList_M_EditNamedReferences_Description", resourceCulture);
            }
        }
        
        internal static string UltraCalcManagerActionList_M_EditNamedReferences_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalcManagerActionList_M_EditNamedReferences_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalcManagerActionList_P_CalcFrequency_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalcManagerActionList_P_CalcFrequency_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalcManagerActionList_P_ErrorIcon_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalcManagerActionList_P_ErrorIcon_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// ErrorIcon_DisplayName comes before ErrorIconAlignment_DisplayName because the underscore
        /// sorts ahead of the letter A.
        /// </summary>
        internal static string UltraCalcManagerActionList_P_ErrorIconAlignment_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalcManagerActionList_P_ErrorIconAlignment_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCalculatorActionList_ sorts after UltraCalcManagerActionList_ because both start
        /// with UltraCalc and then M comes before u.
        /// </summary>
        internal static string UltraCalculatorActionList_P_ShowCustomButtons_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalculatorActionList_P_ShowCustomButtons_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalculatorActionList_P_ShowMemoryButtons_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalculatorActionList_P_ShowMemoryButtons_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalculatorActionList_P_SupportThemes_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalculatorActionList_P_SupportThemes_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCalendarComboActionList_ follows the same pattern as the other M_ entries, with
        /// EditDateButtons having a Description and a DisplayName key side by side. The
        /// P_SpinButtonsVisible key after it has only a DisplayName.
        /// </summary>
        internal static string UltraCalendarComboActionList_M_EditDateButtons_Description {
            get {
                return ResourceManager.GetString("UltraCalendarComboActionList_M_EditDateButtons_Description", resourceCulture);
            }
        }
        
        internal static string UltraCalendarComboActionList_M_EditDateButtons_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarComboActionList_M_EditDateButtons_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalendarComboActionList_P_SpinButtonsVisible_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarComboActionList_P_SpinButtonsVisible_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCalendarInfoActionList_ holds five P_ keys, each ending in _DisplayName.
        /// LogicalDayDuration comes before LogicalDayOffset under the alphabetical ordering.
        /// </summary>
        internal static string UltraCalendarInfoActionList_P_AllowRecurringAppointments_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarInfoActionList_P_AllowRecurringAppointments_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalendarInfoActionList_P_FirstDayOfWeek_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarInfoActionList_P_FirstDayOfWeek_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalendarInfoActionList_P_LogicalDayDuration_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarInfoActionList_P_LogicalDayDuration_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalendarInfoActionList_P_LogicalDayOffset_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarInfoActionList_P_LogicalDayOffset_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCalendarInfoActionList_P_SaveSettingsCategories_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarInfoActionList_P_SaveSettingsCategories_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCalendarLookActionList_P_SaveSettingsInfoCategories_DisplayName is a different key
        /// from UltraCalendarInfoActionList_P_SaveSettingsCategories_DisplayName. The two differ
        /// both in prefix and in the Info segment, so they resolve independently.
        /// </summary>
        internal static string UltraCalendarLookActionList_P_SaveSettingsInfoCategories_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarLookActionList_P_SaveSettingsInfoCategories_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// ViewStyle_DisplayName also appears under UltraActivityIndicatorActionList_. The two are
        /// separate literals with separate resource entries.
        /// </summary>
        internal static string UltraCalendarLookActionList_P_ViewStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraCalendarLookActionList_P_ViewStyle_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCarouselActionList_ has two M_ pairs, EditItems and EditPath, each with a
        /// Description and a DisplayName. It also has two P_ keys, DataMember and DataSource, which
        /// carry only a DisplayName.
        /// </summary>
        internal static string UltraCarouselActionList_M_EditItems_Description {
            get {
                return ResourceManager.GetString("UltraCarouselActionList_M_EditItems_Description", resourceCulture);
            }
        }
        
        internal static string UltraCarouselActionList_M_EditItems_DisplayName {
            get {
                return ResourceManager.GetString("UltraCarouselActionList_M_EditItems_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCarouselActionList_M_EditPath_Description {
            get {
                return ResourceManager.GetString("UltraCarouselActionList_M_EditPath_Description", resourceCulture);
            }
        }
        
        internal static string UltraCarouselActionList_M_EditPath_DisplayName {
            get {
                return ResourceManager.GetString("UltraCarouselActionList_M_EditPath_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DataMember and DataSource DisplayName keys recur under UltraComboEditorActionList_.
        /// They are separate keys there, so changing the carousel entries does not affect the combo
        /// editor ones.
        /// </summary>
        internal static string UltraCarouselActionList_P_DataMember_DisplayName {
            get {
                return ResourceManager.GetString("UltraCarouselActionList_P_DataMember_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCarouselActionList_P_DataSource_DisplayName {
            get {
                return ResourceManager.GetString("UltraCarouselActionList_P_DataSource_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCarouselDesignerTransactionName and UltraCarouselDesignerVerb have no P_ or M_
        /// segment. They sort after the UltraCarouselActionList_ keys because Designer follows
        /// ActionList.
        /// </summary>
        internal static string UltraCarouselDesignerTransactionName {
            get {
                return ResourceManager.GetString("UltraCarouselDesignerTransactionName", resourceCulture);
            }
        }
        
        internal static string UltraCarouselDesignerVerb {
            get {
                return ResourceManager.GetString("UltraCarouselDesignerVerb", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCheckEditorActionList_ holds four DisplayName keys. ButtonStyle also appears as
        /// UltraButtonActionList_P_ButtonStyle_Text, but with a different prefix and suffix it is a
        /// different lookup.
        /// </summary>
        internal static string UltraCheckEditorActionList_P_ButtonStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraCheckEditorActionList_P_ButtonStyle_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCheckEditorActionList_P_CheckState_DisplayName {
            get {
                return ResourceManager.GetString("UltraCheckEditorActionList_P_CheckState_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCheckEditorActionList_P_Style_DisplayName {
            get {
                return ResourceManager.GetString("UltraCheckEditorActionList_P_Style_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraCheckEditorActionList_P_SupportThemes_DisplayName {
            get {
                return ResourceManager.GetString("UltraCheckEditorActionList_P_SupportThemes_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraColorPaletteActionList_ and UltraColorPickerActionList_ each have a
        /// P_Color_DisplayName key. Only the prefix keeps them apart, so editing a resource entry
        /// by its suffix alone would be ambiguous.
        /// </summary>
        internal static string UltraColorPaletteActionList_P_Color_DisplayName {
            get {
                return ResourceManager.GetString("UltraColorPaletteActionList_P_Color_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraColorPaletteActionList_P_PaletteInfo_DisplayName {
            get {
                return ResourceManager.GetString("UltraColorPaletteActionList_P_PaletteInfo_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraColorPaletteActionList_P_SecondaryColor_DisplayName {
            get {
                return ResourceManager.GetString("UltraColorPaletteActionList_P_SecondaryColor_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// DefaultColor_DisplayName belongs only to the picker group, and
        /// SecondaryColor_DisplayName only to the palette group. Neither has a counterpart under
        /// the other prefix.
        /// </summary>
        internal static string UltraColorPickerActionList_P_Color_DisplayName {
            get {
                return ResourceManager.GetString("UltraColorPickerActionList_P_Color_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraColorPickerActionList_P_DefaultColor_DisplayName {
            get {
                return ResourceManager.GetString("UltraColorPickerActionList_P_DefaultColor_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraCombo_P_DropDownResizeHandleStyle_DisplayName has no ActionList segment in its
        /// prefix, unlike UltraComboEditorActionList_P_DropDownResizeHandleStyle_DisplayName
        /// further down. The getters pass different literals, so the two resolve independently.
        /// This key sorts ahead of UltraComboActionList_ because the underscore comes before A.
        /// </summary>
        internal static string UltraCombo_P_DropDownResizeHandleStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraCombo_P_DropDownResizeHandleStyle_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// AutoCompleteMode_DisplayName also exists under UltraComboEditorActionList_, which adds a
        /// separate AutoComplete_DisplayName key. There, AutoComplete_ sorts ahead of
        /// AutoCompleteMode_.
        /// </summary>
        internal static string UltraComboActionList_P_AutoCompleteMode_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboActionList_P_AutoCompleteMode_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraComboDesignerTitle has no underscore-separated segments. It falls between
        /// UltraComboActionList_ and UltraComboEditorActionList_ because D sorts between A and E.
        /// </summary>
        internal static string UltraComboDesignerTitle {
            get {
                return ResourceManager.GetString("UltraComboDesignerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraComboEditorActionList_ has one M_ pair, EditItems, and six P_ keys, all ending in
        /// _DisplayName.
        /// </summary>
        internal static string UltraComboEditorActionList_M_EditItems_Description {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_M_EditItems_Description", resourceCulture);
            }
        }
        
        internal static string UltraComboEditorActionList_M_EditItems_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_M_EditItems_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraComboEditorActionList_P_AutoComplete_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_P_AutoComplete_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraComboEditorActionList_P_AutoCompleteMode_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_P_AutoCompleteMode_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraComboEditorActionList_P_DataMember_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_P_DataMember_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraComboEditorActionList_P_DataSource_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_P_DataSource_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// DropDownResizeHandleStyle comes before DropDownStyle because R precedes S after the
        /// shared DropDownS is ruled out at the R.
        /// </summary>
        internal static string UltraComboEditorActionList_P_DropDownResizeHandleStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_P_DropDownResizeHandleStyle_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraComboEditorActionList_P_DropDownStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraComboEditorActionList_P_DropDownStyle_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraComponentDesignerVerbAbout and UltraComponentDesignerVerbCustomPropertyPage mirror
        /// UltraControlDesignerVerbAbout and UltraControlDesignerVerbCustomPropertyPage further
        /// down. The four are distinct keys, so the component and control variants can hold
        /// different text.
        /// </summary>
        internal static string UltraComponentDesignerVerbAbout {
            get {
                return ResourceManager.GetString("UltraComponentDesignerVerbAbout", resourceCulture);
            }
        }
        
        internal static string UltraComponentDesignerVerbCustomPropertyPage {
            get {
                return ResourceManager.GetString("UltraComponentDesignerVerbCustomPropertyPage", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraControlContainerEditorActionList_ holds six DisplayName keys that form matching
        /// sets for Editing and Rendering: ApplyOwnerAppearanceTo…Control, …Control and
        /// …ControlPropertyName. Each is looked up on its own.
        /// </summary>
        internal static string UltraControlContainerEditorActionList_P_ApplyOwnerAppearanceToEditingControl_DisplayName {
            get {
                return ResourceManager.GetString("UltraControlContainerEditorActionList_P_ApplyOwnerAppearanceToEditingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraControlContainerEditorActionList_P_ApplyOwnerAppearanceToRenderingControl_DisplayName {
            get {
                return ResourceManager.GetString("UltraControlContainerEditorActionList_P_ApplyOwnerAppearanceToRenderingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraControlContainerEditorActionList_P_EditingControl_DisplayName {
            get {
                return ResourceManager.GetString("UltraControlContainerEditorActionList_P_EditingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraControlContainerEditorActionList_P_EditingControlPropertyName_DisplayName {
            get {
                return ResourceManager.GetString("UltraControlContainerEditorActionList_P_EditingControlPropertyName_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraControlContainerEditorActionList_P_RenderingControl_DisplayName {
            get {
                return ResourceManager.GetString("UltraControlContainerEditorActionList_P_RenderingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraControlContainerEditorActionList_P_RenderingControlPropertyName_DisplayName {
            get {
                return ResourceManager.GetString("UltraControlContainerEditorActionList_P_RenderingControlPropertyName_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraControlDesignerVerbAbout {
            get {
                return ResourceManager.GetString("UltraControlDesignerVerbAbout", resourceCulture);
            }
        }
        
        internal static string UltraControlDesignerVerbCustomPropertyPage {
            get {
                return ResourceManager.GetString("UltraControlDesignerVerbCustomPropertyPage", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraDataSourceActionList_ has one M_ pair, ShowDesigner, with a Description and a
        /// DisplayName. It also has two P_ keys, AllowAdd and AllowDelete.
        /// </summary>
        internal static string UltraDataSourceActionList_M_ShowDesigner_Description {
            get {
                return ResourceManager.GetString("UltraDataSourceActionList_M_ShowDesigner_Description", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceActionList_M_ShowDesigner_DisplayName {
            get {
                return ResourceManager.GetString("UltraDataSourceActionList_M_ShowDesigner_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceActionList_P_AllowAdd_DisplayName {
            get {
                return ResourceManager.GetString("UltraDataSourceActionList_P_AllowAdd_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceActionList_P_AllowDelete_DisplayName {
            get {
                return ResourceManager.GetString("UltraDataSourceActionList_P_AllowDelete_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        /// UltraDataSourceDesigner_ is the largest prefix group. This key is spelled Bandsheader,
        /// with a lowercase h, and the getter passes exactly that spelling.
        /// </summary>
        internal static string UltraDataSourceDesigner_Bandsheader {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_Bandsheader", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_BtnLoad {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_BtnLoad", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_BtnSave {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_BtnSave", resourceCulture);
            }
        }
        
        /// <summary>
        /// CannotAddSiblingsToRootBand and CannotDeleteRootBand each come as a Message key and a
        /// Title key. They are fetched separately, so a caller that needs both makes two lookups.
        /// </summary>
        internal static string UltraDataSourceDesigner_CannotAddSiblingsToRootBandMessage {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_CannotAddSiblingsToRootBandMessage", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_CannotAddSiblingsToRootBandTitle {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_CannotAddSiblingsToRootBandTitle", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_CannotDeleteRootBandMessage {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_CannotDeleteRootBandMessage", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_CannotDeleteRootBandTitle {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_CannotDeleteRootBandTitle", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_ColumnsHeader {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_ColumnsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConfirmCaption and ConfirmText stand alone, while ConfirmDeleteBand and
        /// ConfirmDeleteColumns come in Message and Title pairs. All six are distinct keys.
        /// </summary>
        internal static string UltraDataSourceDesigner_ConfirmCaption {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_ConfirmCaption", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_ConfirmDeleteBandMessage {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_ConfirmDeleteBandMessage", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_ConfirmDeleteBandTitle {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_ConfirmDeleteBandTitle", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_ConfirmDeleteColumnsMessage {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_ConfirmDeleteColumnsMessage", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_ConfirmDeleteColumnsTitle {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_ConfirmDeleteColumnsTitle", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_ConfirmText {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_ConfirmText", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_DataEntryLabel {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_DataEntryLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// DefaultBandKey and DefaultColumnKey go through the same culture-dependent lookup as
        /// every other entry. The text they return therefore varies with resourceCulture.
        /// </summary>
        internal static string UltraDataSourceDesigner_DefaultBandKey {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_DefaultBandKey", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_DefaultColumnKey {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_DefaultColumnKey", resourceCulture);
            }
        }

        /// <summary>
        /// This key is longer and more segmented than the Confirm entries. It sorts after
        /// DefaultColumnKey because Del follows Def.
        /// </summary>
        internal static string UltraDataSourceDesigner_DeleteGroup_ConfirmationDialog_Text {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_DeleteGroup_ConfirmationDialog_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmptyBandText and EmptyColumnText are adjacent separate keys. Each returns its own
        /// lookup result, unaffected by the other.
        /// </summary>
        internal static string UltraDataSourceDesigner_EmptyBandText {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_EmptyBandText", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_EmptyColumnText {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_EmptyColumnText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Failed entries come in three Message and Title pairs, for BandKey, ColumnKey and
        /// UpdateData. As with the other pairs, each half is a separate lookup.
        /// </summary>
        internal static string UltraDataSourceDesigner_FailedToSetBandKeyMessage {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FailedToSetBandKeyMessage", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_FailedToSetBandKeyTitle {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FailedToSetBandKeyTitle", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_FailedToSetColumnKeyMessage {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FailedToSetColumnKeyMessage", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_FailedToSetColumnKeyTitle {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FailedToSetColumnKeyTitle", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_FailedToUpdateDataMessage {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FailedToUpdateDataMessage", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_FailedToUpdateDataTitle {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FailedToUpdateDataTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// FormatGroup and FormatLabel share the Format stem but are distinct keys. Group sorts
        /// first because G precedes L.
        /// </summary>
        internal static string UltraDataSourceDesigner_FormatGroup {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FormatGroup", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_FormatLabel {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_FormatLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// IncludeDataCheck, IncludeDataCheckLabel and IncludeDataCheckNote are three keys sharing
        /// one stem. The bare stem sorts first, followed by Label and then Note.
        /// </summary>
        internal static string UltraDataSourceDesigner_IncludeDataCheck {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_IncludeDataCheck", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_IncludeDataCheckLabel {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_IncludeDataCheckLabel", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_IncludeDataCheckNote {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_IncludeDataCheckNote", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_LoadSaveLabel {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_LoadSaveLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Mode_ keys (DataEntry, SaveLoad and Schema) sort under the same rule as the rest of
        /// the class. SaveLoad precedes Schema because a comes before c.
        /// </summary>
        internal static string UltraDataSourceDesigner_Mode_DataEntry {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_Mode_DataEntry", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_Mode_SaveLoad {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_Mode_SaveLoad", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_Mode_Schema {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_Mode_Schema", resourceCulture);
            }
        }
        
        /// <summary>
        /// Open_Dialog_Title and Save_Dialog_Title are not adjacent because ordering is by the
        /// whole key. The Properties, RootBand and other keys fall between them.
        /// </summary>
        internal static string UltraDataSourceDesigner_Open_Dialog_Title {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_Open_Dialog_Title", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_PropertiesHeader {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_PropertiesHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// PropertiesLabel_ has four variants: BandSelected, MultiColumnSelected, NoSelection and
        /// SingleColumnSelected. Each is looked up on its own, like every other entry.
        /// </summary>
        internal static string UltraDataSourceDesigner_PropertiesLabel_BandSelected {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_PropertiesLabel_BandSelected", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_PropertiesLabel_MultiColumnSelected {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_PropertiesLabel_MultiColumnSelected", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_PropertiesLabel_NoSelection {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_PropertiesLabel_NoSelection", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_PropertiesLabel_SingleColumnSelected {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_PropertiesLabel_SingleColumnSelected", resourceCulture);
            }
        }
        
        /// <summary>
        /// RootBandHasNoColumns sorts between the PropertiesLabel_ keys and Save_Dialog_Title
        /// because R falls between P and S.
        /// </summary>
        internal static string UltraDataSourceDesigner_RootBandHasNoColumns {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_RootBandHasNoColumns", resourceCulture);
            }
        }
        
        internal static string UltraDataSourceDesigner_Save_Dialog_Title {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_Save_Dialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// As the last member, this key follows Save_Dialog_Title because, after Save, the
        /// underscore sorts ahead of O. A new entry whose key sorts after this one belongs below
        /// it.
        /// </summary>
        internal static string UltraDataSourceDesigner_SaveOpen_Dialog_File_Types_Filter {
            get {
                return ResourceManager.GetString("UltraDataSourceDesigner_SaveOpen_Dialog_File_Types_Filter", resourceCulture);
            }
        }
    }
}
