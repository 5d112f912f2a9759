namespace Infragistics.Win.Design {
    internal partial class strings {
        
        internal static string LiveTileDesigner_TileContextMenu_Reset {
            get {
                return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_Reset", resourceCulture);
            }
        }
        
        internal static string LiveTileDesigner_TileContextMenu_TileSize {
            get {
                return ResourceManager.GetString("LiveTileDesigner_TileContextMenu_TileSize", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ConfirmCancelText {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ConfirmCancelText", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ConfirmCancelTitle {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ConfirmCancelTitle", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_ActiveElement {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_ActiveElement", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_BringToFront {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_BringToFront", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_cmdCancel {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_cmdCancel", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_cmdOk {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_cmdOk", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Content {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Content", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Copy {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Copy", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_CursorPosition {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_CursorPosition", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Delete {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Delete", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Image {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Image", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Image_Background {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Image.Background", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Image_Normal {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Image.Normal", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Large {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Large", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Medium {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Medium", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_MessageBoxCaption {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_MessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Options {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Options", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Paste {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Paste", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_PromptInitializeFromTemplate_Text {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_PromptInitializeFromTemplate_Text", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_PromptSave_Text {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_PromptSave_Text", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Properties {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Properties", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_ResolutionScale {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_ResolutionScale", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_SendToBack {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_SendToBack", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Templates {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Templates", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Text {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Text", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Text_Block {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Text.Block", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Text_Heading {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Text.Heading", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Text_Normal {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Text.Normal", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Text_Small {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Text.Small", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_TileSize {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_TileSize", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Toolbox {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Toolbox", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditor_Wide {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditor_Wide", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LC_Designer {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LC_Designer", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LC_Images {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LC_Images", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LD_P_DefaultBackgroundAlpha {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_DefaultBackgroundAlpha", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LD_P_GridSize {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_GridSize", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LD_P_PromptOnCancel {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_PromptOnCancel", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LD_P_PromptOnInitializeFromTemplate {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_PromptOnInitializeFromTemplate", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LD_P_ShowGrid {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_ShowGrid", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_CustomContentEditorOptions_LD_P_SnapToGrid {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_CustomContentEditorOptions_LD_P_SnapToGrid", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_Form_Title {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_Form_Title", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_AllFiles {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_AllFiles", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_chkHighContrast {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_chkHighContrast", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_cmdCancel {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_cmdCancel", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_cmdOk {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_cmdOk", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_ImageFiles {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_ImageFiles", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_ImageSizePanelToolTip {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_ImageSizePanelToolTip", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_ImageSizePanelToolTip_Warning {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_ImageSizePanelToolTip_Warning", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_LC_Image {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_LC_Image", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_LD_Alpha {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_LD_Alpha", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_LD_Image {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_LD_Image", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_LD_Scaling {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_LD_Scaling", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_LD_TransparentColor {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_LD_TransparentColor", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_None {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_None", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_SaveChanges {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_SaveChanges", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_Text {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_Text", resourceCulture);
            }
        }
        
        internal static string LiveTileViewDesigner_ImageSetEditor_Untitled {
            get {
                return ResourceManager.GetString("LiveTileViewDesigner_ImageSetEditor_Untitled", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_BinaryFilter {
            get {
                return ResourceManager.GetString("LoadSaveDialog_BinaryFilter", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_LoadError {
            get {
                return ResourceManager.GetString("LoadSaveDialog_LoadError", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_LoadErrorTitle {
            get {
                return ResourceManager.GetString("LoadSaveDialog_LoadErrorTitle", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_LoadSuccessful {
            get {
                return ResourceManager.GetString("LoadSaveDialog_LoadSuccessful", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_LoadSuccessfulTitle {
            get {
                return ResourceManager.GetString("LoadSaveDialog_LoadSuccessfulTitle", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_SaveError {
            get {
                return ResourceManager.GetString("LoadSaveDialog_SaveError", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_SaveErrorTitle {
            get {
                return ResourceManager.GetString("LoadSaveDialog_SaveErrorTitle", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_SaveSuccessful {
            get {
                return ResourceManager.GetString("LoadSaveDialog_SaveSuccessful", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_SaveSuccessfulTitle {
            get {
                return ResourceManager.GetString("LoadSaveDialog_SaveSuccessfulTitle", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_SelectLoadFileDialogTitle {
            get {
                return ResourceManager.GetString("LoadSaveDialog_SelectLoadFileDialogTitle", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_SelectSaveFileDialogTitle {
            get {
                return ResourceManager.GetString("LoadSaveDialog_SelectSaveFileDialogTitle", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialog_XMLFilter {
            get {
                return ResourceManager.GetString("LoadSaveDialog_XMLFilter", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogCloseButton {
            get {
                return ResourceManager.GetString("LoadSaveDialogCloseButton", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogFilenameLiteral {
            get {
                return ResourceManager.GetString("LoadSaveDialogFilenameLiteral", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogFormat_Binary {
            get {
                return ResourceManager.GetString("LoadSaveDialogFormat_Binary", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogFormat_Xml {
            get {
                return ResourceManager.GetString("LoadSaveDialogFormat_Xml", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogFormatLiteral {
            get {
                return ResourceManager.GetString("LoadSaveDialogFormatLiteral", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogOption_Load {
            get {
                return ResourceManager.GetString("LoadSaveDialogOption_Load", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogOption_Save {
            get {
                return ResourceManager.GetString("LoadSaveDialogOption_Save", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogOptionLiteral {
            get {
                return ResourceManager.GetString("LoadSaveDialogOptionLiteral", resourceCulture);
            }
        }
        
        internal static string LoadSaveDialogTitle {
            get {
                return ResourceManager.GetString("LoadSaveDialogTitle", resourceCulture);
            }
        }
        
        internal static string ManagePresets_PreviewGrid_GroupByRowDescriptionMask {
            get {
                return ResourceManager.GetString("ManagePresets_PreviewGrid_GroupByRowDescriptionMask", resourceCulture);
            }
        }
        
        internal static string MiscDesignTime_AddTile {
            get {
                return ResourceManager.GetString("MiscDesignTime_AddTile", resourceCulture);
            }
        }
        
        internal static string MiscDesignTime_ChangeTileState {
            get {
                return ResourceManager.GetString("MiscDesignTime_ChangeTileState", resourceCulture);
            }
        }
        
        internal static string MiscDesignTime_CreateTileForNewControl {
            get {
                return ResourceManager.GetString("MiscDesignTime_CreateTileForNewControl", resourceCulture);
            }
        }
        
        internal static string MiscDesignTime_RemoveTile {
            get {
                return ResourceManager.GetString("MiscDesignTime_RemoveTile", resourceCulture);
            }
        }
        
        internal static string MiscLE_UltraExpandableGroupBox_1 {
            get {
                return ResourceManager.GetString("MiscLE_UltraExpandableGroupBox_1", resourceCulture);
            }
        }
        
        internal static string NewKeyedSubObjectDialog_Cancel {
            get {
                return ResourceManager.GetString("NewKeyedSubObjectDialog_Cancel", resourceCulture);
            }
        }
        
        internal static string NewKeyedSubObjectDialog_EnterKeyLabel {
            get {
                return ResourceManager.GetString("NewKeyedSubObjectDialog_EnterKeyLabel", resourceCulture);
            }
        }
        
        internal static string NewKeyedSubObjectDialog_Ok {
            get {
                return ResourceManager.GetString("NewKeyedSubObjectDialog_Ok", resourceCulture);
            }
        }
        
        internal static string NewKeyedSubObjectDialog_Title {
            get {
                return ResourceManager.GetString("NewKeyedSubObjectDialog_Title", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_DataConnectionDialogError_CouldNotLoadAssembly {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.DataConnectionDialogError.CouldNotLoadAssembly", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_DataConnectionDialogError_CouldNotShowDialog {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.DataConnectionDialogError.CouldNotShowDialog", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_DataSource_OLEDB {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.DataSource_OLEDB", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_DataSource_SQL {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.DataSource_SQL", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_grpAxes {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.grpAxes", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_grpConnection {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.grpConnection", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_grpName {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.grpName", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_grpQueryString {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.grpQueryString", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_InvalidConnectionString {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.InvalidConnectionString", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_InvalidQueryString {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.InvalidQueryString", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblColumns {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblColumns", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblConnectionString {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblConnectionString", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblCube {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblCube", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblDataSource {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblDataSource", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblDimensionName {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblDimensionName", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblDisplayName {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblDisplayName", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblFilters {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblFilters", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblMeasures {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblMeasures", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_lblRows {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.lblRows", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_ToolTip_Axes {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.Axes", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_ToolTip_ConnectionString {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.ConnectionString", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_ToolTip_DataSource {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.DataSource", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_ToolTip_Name {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.Name", resourceCulture);
            }
        }
        
        internal static string PivotGrid_FlatDataSourceDesigner_ToolTip_QueryString {
            get {
                return ResourceManager.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.QueryString", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_cmdCancel {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.cmdCancel", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_cmdConnect {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.cmdConnect", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_cmdOk {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.cmdOk", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_cmdReset {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.cmdReset", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_grpProperties {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.grpProperties", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_grpProvider {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.grpProvider", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_grpServer {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.grpServer", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblCatalog {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblCatalog", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblCatalog2 {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblCatalog2", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblColumns {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblColumns", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblCube {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblCube", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblCube2 {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblCube2", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblFilters {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblFilters", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblMeasures {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblMeasures", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblPassword {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblPassword", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblRows {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblRows", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblURL {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblURL", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_lblUsername {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.lblUsername", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_OLEDB_Description {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.OLEDB_Description", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_optADOMD {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.optADOMD", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_optFlat {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.optFlat", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_optXMLA {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.optXMLA", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_SQL_Description {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.SQL_Description", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_Text {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.Text", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_tpCatalog {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.tpCatalog", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_tpColumns {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.tpColumns", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_tpFilters {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.tpFilters", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_tpMeasures {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.tpMeasures", resourceCulture);
            }
        }
        
        internal static string PivotGrid_frmDataSource_tpRows {
            get {
                return ResourceManager.GetString("PivotGrid.frmDataSource.tpRows", resourceCulture);
            }
        }
        
        internal static string PivotGrid_Prompt_ConnectionFailed_Caption {
            get {
                return ResourceManager.GetString("PivotGrid.Prompt.ConnectionFailed.Caption", resourceCulture);
            }
        }
        
        internal static string PivotGrid_Prompt_Reset_Caption {
            get {
                return ResourceManager.GetString("PivotGrid.Prompt.Reset.Caption", resourceCulture);
            }
        }
        
        internal static string PivotGrid_Prompt_Reset_Text {
            get {
                return ResourceManager.GetString("PivotGrid.Prompt.Reset.Text", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_Cancel {
            get {
                return ResourceManager.GetString("PreferencesDialog_Cancel", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_DisplayNestedBands {
            get {
                return ResourceManager.GetString("PreferencesDialog_DisplayNestedBands", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_GeneralHeader {
            get {
                return ResourceManager.GetString("PreferencesDialog_GeneralHeader", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_MainDesignerHeader {
            get {
                return ResourceManager.GetString("PreferencesDialog_MainDesignerHeader", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_OK {
            get {
                return ResourceManager.GetString("PreferencesDialog_OK", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_PromptWhenExitingPresets {
            get {
                return ResourceManager.GetString("PreferencesDialog_PromptWhenExitingPresets", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_QuickStartDesignerHeader {
            get {
                return ResourceManager.GetString("PreferencesDialog_QuickStartDesignerHeader", resourceCulture);
            }
        }
    }
}
