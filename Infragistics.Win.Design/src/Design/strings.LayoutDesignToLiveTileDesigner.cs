namespace Infragistics.Win.Design {
    internal partial class strings {
        
        internal static string LAYOUTDESIGN_RUNTIMECELLSPANSIZING_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSPANSIZING_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMECELLSPANSIZING_NONE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSPANSIZING_NONE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMECOLUMNMOVING_ALLOWALL_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECOLUMNMOVING_ALLOWALL_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMECOLUMNMOVING_ALLOWORIGINXCHANGE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECOLUMNMOVING_ALLOWORIGINXCHANGE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMECOLUMNMOVING_ALLOWORIGINYCHANGE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECOLUMNMOVING_ALLOWORIGINYCHANGE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMECOLUMNMOVING_DEFAULT_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECOLUMNMOVING_DEFAULT_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMECOLUMNMOVING_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECOLUMNMOVING_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMECOLUMNMOVING_NONE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECOLUMNMOVING_NONE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSIZING_BOTH_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSIZING_BOTH_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSIZING_DEFAULT_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSIZING_DEFAULT_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSIZING_HORIZONTAL_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSIZING_HORIZONTAL_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSIZING_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSIZING_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSIZING_NONE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSIZING_NONE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSIZING_VERTICAL_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSIZING_VERTICAL_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSPANSIZING_ALLOWALL_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSPANSIZING_ALLOWALL_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSPANSIZING_ALLOWSPANXCHANGE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSPANSIZING_ALLOWSPANXCHANGE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSPANSIZING_ALLOWSPANYCHANGE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSPANSIZING_ALLOWSPANYCHANGE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSPANSIZING_DEFAULT_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSPANSIZING_DEFAULT_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSPANSIZING_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSPANSIZING_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_RUNTIMELABELSPANSIZING_NONE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMELABELSPANSIZING_NONE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_SHOWROWSELECTORS_DEFAULT_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_SHOWROWSELECTORS_DEFAULT_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_SHOWROWSELECTORS_FALSE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_SHOWROWSELECTORS_FALSE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_SHOWROWSELECTORS_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_SHOWROWSELECTORS_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_SHOWROWSELECTORS_TRUE_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_SHOWROWSELECTORS_TRUE_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_STANDARD_CARDVIEW_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_STANDARD_CARDVIEW_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_STANDARDVIEW_KEEPHEADERSWITHCELLS_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_STANDARDVIEW_KEEPHEADERSWITHCELLS_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LAYOUTDESIGN_STANDARDVIEW_Node_ToolTip {
            get { return ResourceManager.GetString("LAYOUTDESIGN_STANDARDVIEW_Node_ToolTip", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgAllControls {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgAllControls", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgCancel {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgCancel", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgDescription {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgDescription", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgDoNotShow {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgDoNotShow", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgNone {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgNone", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgOk {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgOk", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgRecommended {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgRecommended", resourceCulture); }
        }
        
        internal static string LayoutManagerResolveContainerDlgTitle {
            get { return ResourceManager.GetString("LayoutManagerResolveContainerDlgTitle", resourceCulture); }
        }
        
        internal static string LayoutWizardCancelMessage {
            get { return ResourceManager.GetString("LayoutWizardCancelMessage", resourceCulture); }
        }
        
        internal static string LayoutWizardCategoriesLabelLoadSave {
            get { return ResourceManager.GetString("LayoutWizardCategoriesLabelLoadSave", resourceCulture); }
        }
        
        internal static string LayoutWizardCategoriesLabelReset {
            get { return ResourceManager.GetString("LayoutWizardCategoriesLabelReset", resourceCulture); }
        }
        
        internal static string LayoutWizardDestinationFileNotLayoutFileMessage {
            get { return ResourceManager.GetString("LayoutWizardDestinationFileNotLayoutFileMessage", resourceCulture); }
        }
        
        internal static string LayoutWizardDestinationFileNotLayoutFileTitle {
            get { return ResourceManager.GetString("LayoutWizardDestinationFileNotLayoutFileTitle", resourceCulture); }
        }
        
        internal static string LayoutWizardLoadSaveOptionDescription {
            get { return ResourceManager.GetString("LayoutWizardLoadSaveOptionDescription", resourceCulture); }
        }
        
        internal static string LayoutWizardLocationDisplayLayout {
            get { return ResourceManager.GetString("LayoutWizardLocationDisplayLayout", resourceCulture); }
        }
        
        internal static string LayoutWizardLocationFile {
            get { return ResourceManager.GetString("LayoutWizardLocationFile", resourceCulture); }
        }
        
        internal static string LayoutWizardLocationLayoutsCollection {
            get { return ResourceManager.GetString("LayoutWizardLocationLayoutsCollection", resourceCulture); }
        }
        
        internal static string LayoutWizardResetOptionDescription {
            get { return ResourceManager.GetString("LayoutWizardResetOptionDescription", resourceCulture); }
        }
        
        internal static string LayoutWizardSourceDescriptionLoadSave {
            get { return ResourceManager.GetString("LayoutWizardSourceDescriptionLoadSave", resourceCulture); }
        }
        
        internal static string LayoutWizardSourceDescriptionReset {
            get { return ResourceManager.GetString("LayoutWizardSourceDescriptionReset", resourceCulture); }
        }
        
        internal static string LayoutWizardSourceFileDoesNotExist {
            get { return ResourceManager.GetString("LayoutWizardSourceFileDoesNotExist", resourceCulture); }
        }
        
        internal static string LayoutWizardSourceFileNotValidLayoutFile {
            get { return ResourceManager.GetString("LayoutWizardSourceFileNotValidLayoutFile", resourceCulture); }
        }
        
        internal static string LayoutWizardStepCaption {
            get { return ResourceManager.GetString("LayoutWizardStepCaption", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabCopyCategories {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabCopyCategories", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabCopyDisplayLayout {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabCopyDisplayLayout", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabCopyFromTo {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabCopyFromTo", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabCopyLayoutFile {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabCopyLayoutFile", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabCopyLayoutMember {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabCopyLayoutMember", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabDestinationFileExists {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabDestinationFileExists", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabMergeProperties {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabMergeProperties", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabResetAllDisplayLayout {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabResetAllDisplayLayout", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabResetAllLayoutFile {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabResetAllLayoutFile", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabResetAllLayoutsMember {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabResetAllLayoutsMember", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabResetPartialDisplayLayout {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabResetPartialDisplayLayout", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabResetPartialLayoutFile {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabResetPartialLayoutFile", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabResetPartialLayoutsMember {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabResetPartialLayoutsMember", resourceCulture); }
        }
        
        internal static string LayoutWizardSummaryTabResetProperties {
            get { return ResourceManager.GetString("LayoutWizardSummaryTabResetProperties", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Column_Properties_MultipleColumnsSelected {
            get { return ResourceManager.GetString("ListViewDesigner_Column_Properties_MultipleColumnsSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Column_Properties_NoColumnsSelected {
            get { return ResourceManager.GetString("ListViewDesigner_Column_Properties_NoColumnsSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Column_Properties_SingleColumnSelected {
            get { return ResourceManager.GetString("ListViewDesigner_Column_Properties_SingleColumnSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Columns_Properties_Header {
            get { return ResourceManager.GetString("ListViewDesigner_Columns_Properties_Header", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Columns_ToolbarButton_AddColumn {
            get { return ResourceManager.GetString("ListViewDesigner_Columns_ToolbarButton_AddColumn", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsDown {
            get { return ResourceManager.GetString("ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsDown", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsUp {
            get { return ResourceManager.GetString("ListViewDesigner_Columns_ToolbarButton_MoveSelectedColumnsUp", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Columns_ToolbarButton_RemoveSelectedColumns {
            get { return ResourceManager.GetString("ListViewDesigner_Columns_ToolbarButton_RemoveSelectedColumns", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Columns_ToolbarButton_SortColumnsAsDetailsView {
            get { return ResourceManager.GetString("ListViewDesigner_Columns_ToolbarButton_SortColumnsAsDetailsView", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Columns_ToolbarButton_SortColumnsAsTilesView {
            get { return ResourceManager.GetString("ListViewDesigner_Columns_ToolbarButton_SortColumnsAsTilesView", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ControlsSettings_ViewProperty {
            get { return ResourceManager.GetString("ListViewDesigner_ControlsSettings_ViewProperty", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ControlsSettings_ViewProperty_Desc {
            get { return ResourceManager.GetString("ListViewDesigner_ControlsSettings_ViewProperty_Desc", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ControlsSettings_ViewSettings {
            get { return ResourceManager.GetString("ListViewDesigner_ControlsSettings_ViewSettings", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ControlsSettings_ViewSettings_Desc {
            get { return ResourceManager.GetString("ListViewDesigner_ControlsSettings_ViewSettings_Desc", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ControlsSettings_ViewSettingsAndProperty {
            get { return ResourceManager.GetString("ListViewDesigner_ControlsSettings_ViewSettingsAndProperty", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ControlsSettings_ViewSettingsAndProperty_Desc {
            get { return ResourceManager.GetString("ListViewDesigner_ControlsSettings_ViewSettingsAndProperty_Desc", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Item_Key {
            get { return ResourceManager.GetString("ListViewDesigner_Item_Key", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_Items {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_Items", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_MultipleItemsSelected {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_MultipleItemsSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_MultipleSubItemsSelected {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_MultipleSubItemsSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_NoItemsToSelectMessage {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_NoItemsToSelectMessage", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_NothingSelected {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_NothingSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_Properties_Header {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_Properties_Header", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_SelectASingleItemMessage {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_SelectASingleItemMessage", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_SingleItemSelected {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_SingleItemSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_SingleSubItemSelected {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_SingleSubItemSelected", resourceCulture); }
        }
        
        internal static string ListViewDesigner_ItemsAndSubItems_SubItems {
            get { return ResourceManager.GetString("ListViewDesigner_ItemsAndSubItems_SubItems", resourceCulture); }
        }
        
        internal static string ListViewDesigner_MainColumn_Text {
            get { return ResourceManager.GetString("ListViewDesigner_MainColumn_Text", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ControlLevelProperties {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ControlLevelProperties", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ItemSettings {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ItemSettings", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ViewSettings {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ViewSettings", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ViewSettings_Details {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ViewSettings_Details", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ViewSettings_Icons {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ViewSettings_Icons", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ViewSettings_List {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ViewSettings_List", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ViewSettings_Thumbnails {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ViewSettings_Thumbnails", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Node_ViewSettings_Tiles {
            get { return ResourceManager.GetString("ListViewDesigner_Node_ViewSettings_Tiles", resourceCulture); }
        }
        
        internal static string ListViewDesigner_RemoveColumns_ConfirmationDialog_Text {
            get { return ResourceManager.GetString("ListViewDesigner_RemoveColumns_ConfirmationDialog_Text", resourceCulture); }
        }
        
        internal static string ListViewDesigner_RemoveColumns_ConfirmationDialog_Title {
            get { return ResourceManager.GetString("ListViewDesigner_RemoveColumns_ConfirmationDialog_Title", resourceCulture); }
        }
        
        internal static string ListViewDesigner_SubItemColumn_Text {
            get { return ResourceManager.GetString("ListViewDesigner_SubItemColumn_Text", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Tab_Caption_Columns {
            get { return ResourceManager.GetString("ListViewDesigner_Tab_Caption_Columns", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Tab_Caption_ControlLevelSettings {
            get { return ResourceManager.GetString("ListViewDesigner_Tab_Caption_ControlLevelSettings", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Tab_Caption_DataEntry {
            get { return ResourceManager.GetString("ListViewDesigner_Tab_Caption_DataEntry", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Tab_Caption_ItemsAndSubItems {
            get { return ResourceManager.GetString("ListViewDesigner_Tab_Caption_ItemsAndSubItems", resourceCulture); }
        }
        
        internal static string ListViewDesigner_Title {
            get { return ResourceManager.GetString("ListViewDesigner_Title", resourceCulture); }
        }
        
        internal static string ListViewDesigner_UltraListViewDesignerVerb {
            get { return ResourceManager.GetString("ListViewDesigner_UltraListViewDesignerVerb", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_AddNewFrame_ToolTipText {
            get { return ResourceManager.GetString("LiveTileDesigner_AddNewFrame_ToolTipText", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_AddNewGroupAndTile_ToolTipText {
            get { return ResourceManager.GetString("LiveTileDesigner_AddNewGroupAndTile_ToolTipText", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_AddNewTile_ToolTipText {
            get { return ResourceManager.GetString("LiveTileDesigner_AddNewTile_ToolTipText", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_DeleteFrameMessageBox_Caption {
            get { return ResourceManager.GetString("LiveTileDesigner_DeleteFrameMessageBox_Caption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_DeleteFrameMessageBox_Text {
            get { return ResourceManager.GetString("LiveTileDesigner_DeleteFrameMessageBox_Text", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_DeleteGroupMessageBox_Caption {
            get { return ResourceManager.GetString("LiveTileDesigner_DeleteGroupMessageBox_Caption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_DeleteGroupMessageBox_Text {
            get { return ResourceManager.GetString("LiveTileDesigner_DeleteGroupMessageBox_Text", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_DeleteGroupWhenEmptyMessageBox_Text {
            get { return ResourceManager.GetString("LiveTileDesigner_DeleteGroupWhenEmptyMessageBox_Text", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_DeleteTileMessageBox_Caption {
            get { return ResourceManager.GetString("LiveTileDesigner_DeleteTileMessageBox_Caption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_DeleteTileMessageBox_Text {
            get { return ResourceManager.GetString("LiveTileDesigner_DeleteTileMessageBox_Text", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_GroupContextMenu_Delete {
            get { return ResourceManager.GetString("LiveTileDesigner_GroupContextMenu_Delete", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_GroupContextMenu_Duplicate {
            get { return ResourceManager.GetString("LiveTileDesigner_GroupContextMenu_Duplicate", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_LiveTile_ToolTip {
            get { return ResourceManager.GetString("LiveTileDesigner_LiveTile_ToolTip", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_PropertiesTab_Text {
            get { return ResourceManager.GetString("LiveTileDesigner_PropertiesTab_Text", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_ScalingItem_Text {
            get { return ResourceManager.GetString("LiveTileDesigner_ScalingItem_Text", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TemplateGallery_GroupLargeCaption {
            get { return ResourceManager.GetString("LiveTileDesigner_TemplateGallery_GroupLargeCaption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TemplateGallery_GroupMediumCaption {
            get { return ResourceManager.GetString("LiveTileDesigner_TemplateGallery_GroupMediumCaption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TemplateGallery_GroupOthers_LiveCaption {
            get { return ResourceManager.GetString("LiveTileDesigner_TemplateGallery_GroupOthers_LiveCaption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TemplateGallery_GroupOthers_StaticCaption {
            get { return ResourceManager.GetString("LiveTileDesigner_TemplateGallery_GroupOthers_StaticCaption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TemplateGallery_GroupOthersCaption {
            get { return ResourceManager.GetString("LiveTileDesigner_TemplateGallery_GroupOthersCaption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TemplateGallery_GroupWideCaption {
            get { return ResourceManager.GetString("LiveTileDesigner_TemplateGallery_GroupWideCaption", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TemplatesTab_Text {
            get { return ResourceManager.GetString("LiveTileDesigner_TemplatesTab_Text", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileButton_ToolTip_Delete {
            get { return ResourceManager.GetString("LiveTileDesigner_TileButton_ToolTip_Delete", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileButton_ToolTip_DeleteFrame {
            get { return ResourceManager.GetString("LiveTileDesigner_TileButton_ToolTip_DeleteFrame", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileButton_ToolTip_Duplicate {
            get { return ResourceManager.GetString("LiveTileDesigner_TileButton_ToolTip_Duplicate", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileButton_ToolTip_DuplicateFrame {
            get { return ResourceManager.GetString("LiveTileDesigner_TileButton_ToolTip_DuplicateFrame", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileButton_ToolTip_Edit {
            get { return ResourceManager.GetString("LiveTileDesigner_TileButton_ToolTip_Edit", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileContextMenu_Delete {
            get { return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_Delete", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileContextMenu_DeleteFrame {
            get { return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_DeleteFrame", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileContextMenu_Duplicate {
            get { return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_Duplicate", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileContextMenu_DuplicateFrame {
            get { return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_DuplicateFrame", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileContextMenu_Edit {
            get { return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_Edit", resourceCulture); }
        }
        
        internal static string LiveTileDesigner_TileContextMenu_EditCustomContent {
            get { return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_EditCustomContent", resourceCulture); }
        }
    }
}
