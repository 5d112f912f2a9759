namespace Infragistics.Win.Design {
    using System.Text;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class strings {
        
        internal static string PreferencesDialog_ShowQuickStart {
            get {
                return ResourceManager.GetString("PreferencesDialog_ShowQuickStart", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_ShowQuickStartPreviousStepWarning {
            get {
                return ResourceManager.GetString("PreferencesDialog_ShowQuickStartPreviousStepWarning", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_ShowStartButton {
            get {
                return ResourceManager.GetString("PreferencesDialog_ShowStartButton", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_Title {
            get {
                return ResourceManager.GetString("PreferencesDialog_Title", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_UseTransitionEffects {
            get {
                return ResourceManager.GetString("PreferencesDialog_UseTransitionEffects", resourceCulture);
            }
        }
        
        internal static string Presets_DefaultItem_Description {
            get {
                return ResourceManager.GetString("Presets_DefaultItem_Description", resourceCulture);
            }
        }
        
        internal static string Presets_DefaultItem_Name {
            get {
                return ResourceManager.GetString("Presets_DefaultItem_Name", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_AddRemoveEntriesPrompt {
            get {
                return ResourceManager.GetString("PresetsOptions_AddRemoveEntriesPrompt", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_BtnAdd {
            get {
                return ResourceManager.GetString("PresetsOptions_BtnAdd", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_BtnOK {
            get {
                return ResourceManager.GetString("PresetsOptions_BtnOK", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_BtnRemove {
            get {
                return ResourceManager.GetString("PresetsOptions_BtnRemove", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_BtnSave {
            get {
                return ResourceManager.GetString("PresetsOptions_BtnSave", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_BtnSavePresetHeader {
            get {
                return ResourceManager.GetString("PresetsOptions_BtnSavePresetHeader", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_CheckUncheckPrompt {
            get {
                return ResourceManager.GetString("PresetsOptions_CheckUncheckPrompt", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_ConfirmRemoveMsgCaption {
            get {
                return ResourceManager.GetString("PresetsOptions_ConfirmRemoveMsgCaption", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_ConfirmRemoveMsgText {
            get {
                return ResourceManager.GetString("PresetsOptions_ConfirmRemoveMsgText", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_CurrentControlTab {
            get {
                return ResourceManager.GetString("PresetsOptions_CurrentControlTab", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_CustomFolderCheck {
            get {
                return ResourceManager.GetString("PresetsOptions_CustomFolderCheck", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_DefaultPresetsFolder {
            get {
                return ResourceManager.GetString("PresetsOptions_DefaultPresetsFolder", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_Description {
            get {
                return ResourceManager.GetString("PresetsOptions_Description", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_DescriptionLabel {
            get {
                return ResourceManager.GetString("PresetsOptions_DescriptionLabel", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_DuplicatePresetError {
            get {
                return ResourceManager.GetString("PresetsOptions_DuplicatePresetError", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_DuplicatePresetError_Text {
            get {
                return ResourceManager.GetString("PresetsOptions_DuplicatePresetError_Text", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_DuplicatePresetError_Text_ReadOnly {
            get {
                return ResourceManager.GetString("PresetsOptions_DuplicatePresetError_Text_ReadOnly", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_FoldersTab {
            get {
                return ResourceManager.GetString("PresetsOptions_FoldersTab", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_Instructions {
            get {
                return ResourceManager.GetString("PresetsOptions_Instructions", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_MakeReadOnly {
            get {
                return ResourceManager.GetString("PresetsOptions_MakeReadOnly", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_NameLabel {
            get {
                return ResourceManager.GetString("PresetsOptions_NameLabel", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_PresetSavedCaption {
            get {
                return ResourceManager.GetString("PresetsOptions_PresetSavedCaption", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_PresetSavedText {
            get {
                return ResourceManager.GetString("PresetsOptions_PresetSavedText", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_PresetSaveErrorCaption {
            get {
                return ResourceManager.GetString("PresetsOptions_PresetSaveErrorCaption", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_PresetSaveErrorText {
            get {
                return ResourceManager.GetString("PresetsOptions_PresetSaveErrorText", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_StandardFolderCheck {
            get {
                return ResourceManager.GetString("PresetsOptions_StandardFolderCheck", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_Title {
            get {
                return ResourceManager.GetString("PresetsOptions_Title", resourceCulture);
            }
        }
        
        internal static string PresetsOptions_TypesToSaveLabel {
            get {
                return ResourceManager.GetString("PresetsOptions_TypesToSaveLabel", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_cmdCancel_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_cmdCancel_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_cmdOk_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_cmdOk_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_grpIntervalUnits_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_grpIntervalUnits_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_optDays_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_optDays_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_optHours_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_optHours_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_optMinutes_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_optMinutes_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_optMonths_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_optMonths_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_optWeeks_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_optWeeks_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_optYears_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_optYears_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_SaveChanges_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_SaveChanges_Text", resourceCulture);
            }
        }
        
        internal static string PrimaryIntervalDialog_this_Text {
            get {
                return ResourceManager.GetString("PrimaryIntervalDialog_this_Text", resourceCulture);
            }
        }
        
        internal static string QuickStart_AppearanceBrowserPrompt {
            get {
                return ResourceManager.GetString("QuickStart_AppearanceBrowserPrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_BandAndColumnSettinngsPrompt {
            get {
                return ResourceManager.GetString("QuickStart_BandAndColumnSettinngsPrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_BehaviorPresets {
            get {
                return ResourceManager.GetString("QuickStart_BehaviorPresets", resourceCulture);
            }
        }
        
        internal static string QuickStart_BtnFinish {
            get {
                return ResourceManager.GetString("QuickStart_BtnFinish", resourceCulture);
            }
        }
        
        internal static string QuickStart_BtnNext {
            get {
                return ResourceManager.GetString("QuickStart_BtnNext", resourceCulture);
            }
        }
        
        internal static string QuickStart_BtnPreferences {
            get {
                return ResourceManager.GetString("QuickStart_BtnPreferences", resourceCulture);
            }
        }
        
        internal static string QuickStart_BtnPrevious {
            get {
                return ResourceManager.GetString("QuickStart_BtnPrevious", resourceCulture);
            }
        }
        
        internal static string QuickStart_CombinedPresets {
            get {
                return ResourceManager.GetString("QuickStart_CombinedPresets", resourceCulture);
            }
        }
        
        internal static string QuickStart_CombinedPresetsOption {
            get {
                return ResourceManager.GetString("QuickStart_CombinedPresetsOption", resourceCulture);
            }
        }
        
        internal static string QuickStart_CreateDataSource_1 {
            get {
                return ResourceManager.GetString("QuickStart_CreateDataSource_1", resourceCulture);
            }
        }
        
        internal static string QuickStart_CreateDataSource_2 {
            get {
                return ResourceManager.GetString("QuickStart_CreateDataSource_2", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataDesignOption_Bind {
            get {
                return ResourceManager.GetString("QuickStart_DataDesignOption_Bind", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataDesignOption_CreateDataSource {
            get {
                return ResourceManager.GetString("QuickStart_DataDesignOption_CreateDataSource", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataDesignOption_Manual {
            get {
                return ResourceManager.GetString("QuickStart_DataDesignOption_Manual", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataDesignOption_None {
            get {
                return ResourceManager.GetString("QuickStart_DataDesignOption_None", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataDesignOption_NoSchema {
            get {
                return ResourceManager.GetString("QuickStart_DataDesignOption_NoSchema", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataSchemaChoicePrompt {
            get {
                return ResourceManager.GetString("QuickStart_DataSchemaChoicePrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataSourceNote {
            get {
                return ResourceManager.GetString("QuickStart_DataSourceNote", resourceCulture);
            }
        }
        
        internal static string QuickStart_DataSourceReminder {
            get {
                return ResourceManager.GetString("QuickStart_DataSourceReminder", resourceCulture);
            }
        }
        
        internal static string QuickStart_FinishCommitPrompt {
            get {
                return ResourceManager.GetString("QuickStart_FinishCommitPrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_FinishCompleted {
            get {
                return ResourceManager.GetString("QuickStart_FinishCompleted", resourceCulture);
            }
        }
        
        internal static string QuickStart_FinishNote {
            get {
                return ResourceManager.GetString("QuickStart_FinishNote", resourceCulture);
            }
        }
        
        internal static string QuickStart_FinishPreviousPrompt {
            get {
                return ResourceManager.GetString("QuickStart_FinishPreviousPrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_InitFromDataSource {
            get {
                return ResourceManager.GetString("QuickStart_InitFromDataSource", resourceCulture);
            }
        }
        
        internal static string QuickStart_LookPresets {
            get {
                return ResourceManager.GetString("QuickStart_LookPresets", resourceCulture);
            }
        }
        
        internal static string QuickStart_MajorFeaturesPrompt {
            get {
                return ResourceManager.GetString("QuickStart_MajorFeaturesPrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_ManuallyDefineSchema_1 {
            get {
                return ResourceManager.GetString("QuickStart_ManuallyDefineSchema_1", resourceCulture);
            }
        }
        
        internal static string QuickStart_ManuallyDefineSchema_2 {
            get {
                return ResourceManager.GetString("QuickStart_ManuallyDefineSchema_2", resourceCulture);
            }
        }
        
        internal static string QuickStart_PresetsPrompt {
            get {
                return ResourceManager.GetString("QuickStart_PresetsPrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_PreviewDataSource {
            get {
                return ResourceManager.GetString("QuickStart_PreviewDataSource", resourceCulture);
            }
        }
        
        internal static string QuickStart_PreviousStepWarning_BtnNo {
            get {
                return ResourceManager.GetString("QuickStart_PreviousStepWarning_BtnNo", resourceCulture);
            }
        }
        
        internal static string QuickStart_PreviousStepWarning_BtnYes {
            get {
                return ResourceManager.GetString("QuickStart_PreviousStepWarning_BtnYes", resourceCulture);
            }
        }
        
        internal static string QuickStart_PreviousStepWarning_Note {
            get {
                return ResourceManager.GetString("QuickStart_PreviousStepWarning_Note", resourceCulture);
            }
        }
        
        internal static string QuickStart_PreviousStepWarning_SuppressPrompt {
            get {
                return ResourceManager.GetString("QuickStart_PreviousStepWarning_SuppressPrompt", resourceCulture);
            }
        }
        
        internal static string QuickStart_PreviousStepWarning_Title {
            get {
                return ResourceManager.GetString("QuickStart_PreviousStepWarning_Title", resourceCulture);
            }
        }
        
        internal static string QuickStart_SelectDataSource {
            get {
                return ResourceManager.GetString("QuickStart_SelectDataSource", resourceCulture);
            }
        }
        
        internal static string QuickStart_SeparatePresetsOption {
            get {
                return ResourceManager.GetString("QuickStart_SeparatePresetsOption", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step1_Description {
            get {
                return ResourceManager.GetString("QuickStart_Step1_Description", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step1_Title {
            get {
                return ResourceManager.GetString("QuickStart_Step1_Title", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step2_Description {
            get {
                return ResourceManager.GetString("QuickStart_Step2_Description", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step2_Title {
            get {
                return ResourceManager.GetString("QuickStart_Step2_Title", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step3_Description {
            get {
                return ResourceManager.GetString("QuickStart_Step3_Description", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step3_Title {
            get {
                return ResourceManager.GetString("QuickStart_Step3_Title", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step4_Description {
            get {
                return ResourceManager.GetString("QuickStart_Step4_Description", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step4_Title {
            get {
                return ResourceManager.GetString("QuickStart_Step4_Title", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step5_Description {
            get {
                return ResourceManager.GetString("QuickStart_Step5_Description", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step5_Title {
            get {
                return ResourceManager.GetString("QuickStart_Step5_Title", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step6_Description {
            get {
                return ResourceManager.GetString("QuickStart_Step6_Description", resourceCulture);
            }
        }
        
        internal static string QuickStart_Step6_Title {
            get {
                return ResourceManager.GetString("QuickStart_Step6_Title", resourceCulture);
            }
        }
        
        internal static string QuickStart_UltraComboTitle {
            get {
                return ResourceManager.GetString("QuickStart_UltraComboTitle", resourceCulture);
            }
        }
        
        internal static string QuickStart_UltraDropDownTitle {
            get {
                return ResourceManager.GetString("QuickStart_UltraDropDownTitle", resourceCulture);
            }
        }
        
        internal static string QuickStart_UltraGridTitle {
            get {
                return ResourceManager.GetString("QuickStart_UltraGridTitle", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ActiveToolTab_Text {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ActiveToolTab_Text", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_AddButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_AddButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_CloseButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_CloseButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ColorTool_ColorToolCategories {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ColorTool_ColorToolCategories", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ColorTool_Fill {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ColorTool_Fill", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ColorTool_Font {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ColorTool_Font", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ColorTool_Highlight {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ColorTool_Highlight", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ColorTool_OneNoteMxStyle {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ColorTool_OneNoteMxStyle", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ColorTool_SimpleStyle {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ColorTool_SimpleStyle", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ColorWellTool_ColorLabel {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ColorWellTool_ColorLabel", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_EditImageButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_EditImageButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_IsCheckable {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_IsCheckable", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_Key {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_Key", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ListTool_EditListItemsButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ListTool_EditListItemsButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_ClearTickmarksButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_ClearTickmarksButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_DeleteTickmarkButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_DeleteTickmarkButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_InitialValueLabel {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_InitialValueLabel", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_MoveTickmarkRowDownButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_MoveTickmarkRowDownButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_MoveTickmarkRowUpButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_MoveTickmarkRowUpButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_ResetToDefaultTickmarksButton {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_ResetToDefaultTickmarksButton", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_TickmarksGridHeaderLabel {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_TickmarksGridHeaderLabel", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_TickmarkValueColumnHeaderCaption {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_TickmarkValueColumnHeaderCaption", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_NumericTool_VisibleColumnHeaderCaption {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_VisibleColumnHeaderCaption", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_Text {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_Text", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_Title {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_Title", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolType {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolType", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_Button {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_Button", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_Color {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_Color", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_ColorWell {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_ColorWell", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_FontNameList {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_FontNameList", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_List {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_List", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_Numeric {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_Numeric", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_NumericGauge {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_NumericGauge", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ClockWise_Button_ToolTipText {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ClockWise_Button_ToolTipText", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ConfirmCancelText {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ConfirmCancelText", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ConfirmCancelTitle {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ConfirmCancelTitle", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ConfirmDeleteToolMessage {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ConfirmDeleteToolMessage", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ConfirmDeleteToolTitle {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ConfirmDeleteToolTitle", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_CounterClockWise_Button_ToolTipText {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_CounterClockWise_Button_ToolTipText", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_DeleteTool_Button_ToolTipText {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_DeleteTool_Button_ToolTipText", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_Form_Title {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_Form_Title", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_MenuTab_Text {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_MenuTab_Text", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_NewToolDialog_DuplicateKey_Text {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_NewToolDialog_DuplicateKey_Text", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_NewToolDialog_InvalidTickmarkValue_NullText {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_NewToolDialog_InvalidTickmarkValue_NullText", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_NewToolDialog_InvalidTickmarkValue_Text {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_NewToolDialog_InvalidTickmarkValue_Text", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_NewToolDialog_ToolCouldNotBeAdded_Title {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_NewToolDialog_ToolCouldNotBeAdded_Title", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_NoToolSelected_Label {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_NoToolSelected_Label", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ToolType_Button {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ToolType_Button", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ToolType_Color {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ToolType_Color", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ToolType_ColorWell {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ToolType_ColorWell", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ToolType_FontNameList {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ToolType_FontNameList", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ToolType_List {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ToolType_List", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ToolType_Numeric {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ToolType_Numeric", resourceCulture);
            }
        }
        
        internal static string RadialMenuDesigner_ToolType_NumericGauge {
            get {
                return ResourceManager.GetString("RadialMenuDesigner_ToolType_NumericGauge", resourceCulture);
            }
        }
        
        internal static string RadialMenuLE_V2_Exception_4 {
            get {
                return ResourceManager.GetString("RadialMenuLE_V2_Exception_4", resourceCulture);
            }
        }
        
        internal static string RotatedTextPanel_Caption {
            get {
                return ResourceManager.GetString("RotatedTextPanel_Caption", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_AddToGroup_MenuItem {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_AddToGroup_MenuItem", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_AvailableColumns_MenuItem {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_AvailableColumns_MenuItem", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_ColumnSettings_MenuItem {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_ColumnSettings_MenuItem", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_Confirm_MessageBoxTitle {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_Confirm_MessageBoxTitle", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_DeleteGroup_MenuItem {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_DeleteGroup_MenuItem", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_DockManager_AvailableColumns_Text {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_DockManager_AvailableColumns_Text", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_DockManager_AvailableColumns_ToolTipCaption {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_DockManager_AvailableColumns_ToolTipCaption", resourceCulture);
            }
        }
        
        internal static string RowLayoutDesigner_DockManager_AvailableColumnsGroups_Text {
            get {
                return ResourceManager.GetString("RowLayoutDesigner_DockManager_AvailableColumnsGroups_Text", resourceCulture);
            }
        }
    }
}
