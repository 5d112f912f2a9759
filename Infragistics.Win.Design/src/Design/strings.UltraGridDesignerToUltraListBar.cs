namespace Infragistics.Win.Design {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class strings {

        internal static string UltraGridDesignerColArrangement_lbl_Heading1_1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading1_1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_Heading1_2 {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading1_2", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_Heading2 {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading2", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_Heading2_1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading2_1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_Heading3 {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading3", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_Heading4 {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading4", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_Heading4_1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading4_1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_SubTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_SubTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_lbl_Title {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Title", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_opt_GroupsAndLevelsMode {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_opt_GroupsAndLevelsMode", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_opt_RowLayoutMode {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_opt_RowLayoutMode", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_opt_RowLayoutWithGroupsMode {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_opt_RowLayoutWithGroupsMode", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_Warning_SaveLayout_Message {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_Warning_SaveLayout_Message", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerColArrangement_Warning_SaveLayout_Title {
            get {
                return ResourceManager.GetString("UltraGridDesignerColArrangement_Warning_SaveLayout_Title", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerConfirmSchemaTransferralPrompt {
            get {
                return ResourceManager.GetString("UltraGridDesignerConfirmSchemaTransferralPrompt", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerConfirmSchemaTransferralTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerConfirmSchemaTransferralTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerControlSettingsHeading1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerControlSettingsHeading1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerControlSettingsHeading2 {
            get {
                return ResourceManager.GetString("UltraGridDesignerControlSettingsHeading2", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerControlSettingsTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerControlSettingsTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerCurrentSchemaIsDataSourceLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerCurrentSchemaIsDataSourceLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerCurrentSchemaStoredInControlLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerCurrentSchemaStoredInControlLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_btn_Bind {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_btn_Bind", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_btn_Edit {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_btn_Edit", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_lbl_Heading1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_lbl_Heading1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_lbl_Heading1_1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_lbl_Heading1_1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_lbl_Heading1_2 {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_lbl_Heading1_2", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_lbl_Heading1_3 {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_lbl_Heading1_3", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_lbl_Heading2 {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_lbl_Heading2", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_lbl_SubTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_lbl_SubTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDataSchema_lbl_Title {
            get {
                return ResourceManager.GetString("UltraGridDesignerDataSchema_lbl_Title", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDeletePresetMessage {
            get {
                return ResourceManager.GetString("UltraGridDesignerDeletePresetMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDeletePresetTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerDeletePresetTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDeleteReadOnlyPresetMessage {
            get {
                return ResourceManager.GetString("UltraGridDesignerDeleteReadOnlyPresetMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDiscardSchemaPrompt {
            get {
                return ResourceManager.GetString("UltraGridDesignerDiscardSchemaPrompt", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerDiscardSchemaTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerDiscardSchemaTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerEmptyDataSourceLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerEmptyDataSourceLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerFormattedBandName {
            get {
                return ResourceManager.GetString("UltraGridDesignerFormattedBandName", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerFormattedColumnName {
            get {
                return ResourceManager.GetString("UltraGridDesignerFormattedColumnName", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManageControlLayouts_Heading1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerManageControlLayouts_Heading1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManageControlLayouts_Title {
            get {
                return ResourceManager.GetString("UltraGridDesignerManageControlLayouts_Title", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_ApplyPreset {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_ApplyPreset", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_ApplyPreset_ToolTip {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_ApplyPreset_ToolTip", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_Delete {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_Delete", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_Delete_ToolTip {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_Delete_ToolTip", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_Edit {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_Edit", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_Edit_Tooltip {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_Edit_Tooltip", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_New {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_New", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_New_Tooltip {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_New_Tooltip", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_Options {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_Options", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_btn_Options_ToolTip {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_btn_Options_ToolTip", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_chk_IsDefaultPreset {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_chk_IsDefaultPreset", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_DummyColumnCaption {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_DummyColumnCaption", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_lbl_BeforeApplyPreset {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_lbl_BeforeApplyPreset", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_lbl_Heading1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_lbl_Heading1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_lbl_Title {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_lbl_Title", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_opt_Leave {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_opt_Leave", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_opt_Reset {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_opt_Reset", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_tab_Behavior {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_tab_Behavior", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_tab_Combined {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_tab_Combined", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerManagePresets_tab_Look {
            get {
                return ResourceManager.GetString("UltraGridDesignerManagePresets_tab_Look", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeAppearanceBrowser {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeAppearanceBrowser", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeBandAndColumnSettings {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeBandAndColumnSettings", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeBasicSettings {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeBasicSettings", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeCodeSamples {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeCodeSamples", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeColumnArrangementDesigner {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeColumnArrangementDesigner", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeColumnArrangementOverview {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeColumnArrangementOverview", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeColumns {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeColumns", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeControlSettings {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeControlSettings", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeDataSchema {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeDataSchema", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeDevCenter {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeDevCenter", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeFeaturePicker {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeFeaturePicker", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeInfragisticsDotCom {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeInfragisticsDotCom", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeKnowledgeBase {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeKnowledgeBase", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeManageControlLayouts {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeManageControlLayouts", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeManagePresets {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeManagePresets", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeNewsGroup {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeNewsGroup", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodePresets {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodePresets", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNavTreeNodeTutorials {
            get {
                return ResourceManager.GetString("UltraGridDesignerNavTreeNodeTutorials", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerNoSchemaLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerNoSchemaLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerOptionChangesDataSourceLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerOptionChangesDataSourceLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerOptionDiscardsManualSchemaLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerOptionDiscardsManualSchemaLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerOptionUnbindsFromDataSourceLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerOptionUnbindsFromDataSourceLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresetDescriptionLiteral {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresetDescriptionLiteral", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresetPreviewTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresetPreviewTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresets_btn_ManagePresets {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresets_btn_ManagePresets", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresets_lbl_Heading1 {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresets_lbl_Heading1", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresets_lbl_Heading2 {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresets_lbl_Heading2", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresets_lbl_Heading3 {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresets_lbl_Heading3", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresets_lbl_Heading4 {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresets_lbl_Heading4", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresets_lbl_Heading5 {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresets_lbl_Heading5", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerPresets_lbl_Title {
            get {
                return ResourceManager.GetString("UltraGridDesignerPresets_lbl_Title", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerResetLayoutMessage {
            get {
                return ResourceManager.GetString("UltraGridDesignerResetLayoutMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerResetLayoutTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerResetLayoutTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerSaveChangesPromptTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerSaveChangesPromptTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerSaveChangesToUltraComboPromptMessage {
            get {
                return ResourceManager.GetString("UltraGridDesignerSaveChangesToUltraComboPromptMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerSaveChangesToUltraDropDownPromptMessage {
            get {
                return ResourceManager.GetString("UltraGridDesignerSaveChangesToUltraDropDownPromptMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerSaveChangesToUltraGridPromptMessage {
            get {
                return ResourceManager.GetString("UltraGridDesignerSaveChangesToUltraGridPromptMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerStartButtonText {
            get {
                return ResourceManager.GetString("UltraGridDesignerStartButtonText", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerStartPrompt {
            get {
                return ResourceManager.GetString("UltraGridDesignerStartPrompt", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerUnbindFromDataSourcePrompt {
            get {
                return ResourceManager.GetString("UltraGridDesignerUnbindFromDataSourcePrompt", resourceCulture);
            }
        }
        
        internal static string UltraGridDesignerUnbindFromDataSourceTitle {
            get {
                return ResourceManager.GetString("UltraGridDesignerUnbindFromDataSourceTitle", resourceCulture);
            }
        }
        
        internal static string UltraGridDocumentExporterActionList_P_AutoSize_DisplayName {
            get {
                return ResourceManager.GetString("UltraGridDocumentExporterActionList_P_AutoSize_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGridDocumentExporterActionList_P_TargetPaperOrientation_DisplayName {
            get {
                return ResourceManager.GetString("UltraGridDocumentExporterActionList_P_TargetPaperOrientation_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGridDocumentExporterActionList_P_TargetPaperSize_DisplayName {
            get {
                return ResourceManager.GetString("UltraGridDocumentExporterActionList_P_TargetPaperSize_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGridPrintDocumentActionList_P_DocumentName_DisplayName {
            get {
                return ResourceManager.GetString("UltraGridPrintDocumentActionList_P_DocumentName_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGridPrintDocumentActionList_P_Grid_DisplayName {
            get {
                return ResourceManager.GetString("UltraGridPrintDocumentActionList_P_Grid_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateActionList_M_ShowTemplateWizard_Description {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateActionList_M_ShowTemplateWizard_Description", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateActionList_M_ShowTemplateWizard_DisplayName {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateActionList_M_ShowTemplateWizard_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateActionList_P_DisplayMode_DisplayName {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateActionList_P_DisplayMode_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_AdditionalLabels_Description {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_AdditionalLabels_Description", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_AdditionalLabels_Header {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_AdditionalLabels_Header", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_AutoGeneratedButtonClickComment_Cancel {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_AutoGeneratedButtonClickComment_Cancel", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_AutoGeneratedButtonClickComment_Ok {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_AutoGeneratedButtonClickComment_Ok", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_AutoGeneratedComment {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_AutoGeneratedComment", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_AvailableColumns_Header {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_AvailableColumns_Header", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_BandSelection_Label {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_BandSelection_Label", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Cancel_Button_Text {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Cancel_Button_Text", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Caption {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Caption", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_DefaultCancelButtonText {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_DefaultCancelButtonText", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_DefaultOKButtonText {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_DefaultOKButtonText", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Fields_Description {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Fields_Description", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Fields_Header {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Fields_Header", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Finish_Button_Caption {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Finish_Button_Caption", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_GenerateCancelButton_Text {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_GenerateCancelButton_Text", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_GenerateOkButton_Text {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_GenerateOkButton_Text", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_GridSelection_Label {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_GridSelection_Label", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Next_Button_Caption {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Next_Button_Caption", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_NoBand_ErrorCaption {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_NoBand_ErrorCaption", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_NoBand_ErrorMessage {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_NoBand_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_NoDataSource_ErrorCaption {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_NoDataSource_ErrorCaption", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_NoDataSource_ErrorMessage {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_NoDataSource_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Step1_Label {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Step1_Label", resourceCulture);
            }
        }
        
        internal static string UltraGridRowEditTemplateDesigner_Step2_Label {
            get {
                return ResourceManager.GetString("UltraGridRowEditTemplateDesigner_Step2_Label", resourceCulture);
            }
        }
        
        internal static string UltraGroupBoxActionList_P_CaptionAlignment_DisplayName {
            get {
                return ResourceManager.GetString("UltraGroupBoxActionList_P_CaptionAlignment_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGroupBoxActionList_P_HeaderPosition_DisplayName {
            get {
                return ResourceManager.GetString("UltraGroupBoxActionList_P_HeaderPosition_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGroupBoxActionList_P_Text_DisplayName {
            get {
                return ResourceManager.GetString("UltraGroupBoxActionList_P_Text_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraGroupBoxActionList_P_ViewStyle_DisplayName {
            get {
                return ResourceManager.GetString("UltraGroupBoxActionList_P_ViewStyle_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraInkProviderActionList_P_InputMode_DisplayName {
            get {
                return ResourceManager.GetString("UltraInkProviderActionList_P_InputMode_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraInkProviderActionList_P_PenPressureIgnored_DisplayName {
            get {
                return ResourceManager.GetString("UltraInkProviderActionList_P_PenPressureIgnored_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraInkProviderActionList_P_ShowInkButton_DisplayName {
            get {
                return ResourceManager.GetString("UltraInkProviderActionList_P_ShowInkButton_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraLabelActionList_M_ResetFont_Description {
            get {
                return ResourceManager.GetString("UltraLabelActionList_M_ResetFont_Description", resourceCulture);
            }
        }
        
        internal static string UltraLabelActionList_M_ResetFont_DisplayName {
            get {
                return ResourceManager.GetString("UltraLabelActionList_M_ResetFont_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraLabelActionList_P_AutoSize_DisplayName {
            get {
                return ResourceManager.GetString("UltraLabelActionList_P_AutoSize_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraLabelActionList_P_Font_DisplayName {
            get {
                return ResourceManager.GetString("UltraLabelActionList_P_Font_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraLabelActionList_P_Text_DisplayName {
            get {
                return ResourceManager.GetString("UltraLabelActionList_P_Text_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraLabelActionList_P_TextHAlign_DisplayName {
            get {
                return ResourceManager.GetString("UltraLabelActionList_P_TextHAlign_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraLabelActionList_P_TextVAlign_DisplayName {
            get {
                return ResourceManager.GetString("UltraLabelActionList_P_TextVAlign_DisplayName", resourceCulture);
            }
        }
        
        internal static string UltraListBarActionList_M_AddGroup_Description {
            get {
                return ResourceManager.GetString("UltraListBarActionList_M_AddGroup_Description", resourceCulture);
            }
        }
    }
}
