namespace Infragistics.Win.Design
{
    internal partial class strings
    {
        internal static string ColumnSetLayout_Pane_AvailableColumnsTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Pane_AvailableColumnsTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayout_Pane_ColumnSettings
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Pane_ColumnSettings", resourceCulture); }
        }

        internal static string ColumnSetLayout_Pane_ColumnSettingsTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Pane_ColumnSettingsTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayout_Pane_Layout
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Pane_Layout", resourceCulture); }
        }

        internal static string ColumnSetLayout_Pane_LayoutTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Pane_LayoutTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayout_Pane_NumberOfLogicalColumns_GroupBox_Title
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Pane_NumberOfLogicalColumns_GroupBox_Title", resourceCulture); }
        }

        internal static string ColumnSetLayout_ResetLayout_Message
        {
            get { return ResourceManager.GetString("ColumnSetLayout_ResetLayout_Message", resourceCulture); }
        }

        internal static string ColumnSetLayout_ResetLayout_Title
        {
            get { return ResourceManager.GetString("ColumnSetLayout_ResetLayout_Title", resourceCulture); }
        }

        internal static string ColumnSetLayout_Tools_HideAllColumnsTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Tools_HideAllColumnsTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayout_Tools_ShowAllColumns
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Tools_ShowAllColumns", resourceCulture); }
        }

        internal static string ColumnSetLayout_Tools_ShowAllColumnsTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Tools_ShowAllColumnsTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayout_Tools_SortColumns
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Tools_SortColumns", resourceCulture); }
        }

        internal static string ColumnSetLayout_Tools_SortColumnsTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_Tools_SortColumnsTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayout_VerticalSizeTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_VerticalSizeTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayout_VerticalSpanTooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayout_VerticalSpanTooltip", resourceCulture); }
        }

        internal static string ColumnSetLayoutDialog_ColumnSetLabel
        {
            get { return ResourceManager.GetString("ColumnSetLayoutDialog_ColumnSetLabel", resourceCulture); }
        }

        internal static string ColumnSetLayoutDialog_RootColumnSet
        {
            get { return ResourceManager.GetString("ColumnSetLayoutDialog_RootColumnSet", resourceCulture); }
        }

        internal static string ColumnSetLayoutDialog_ShowResizeGuides
        {
            get { return ResourceManager.GetString("ColumnSetLayoutDialog_ShowResizeGuides", resourceCulture); }
        }

        internal static string ColumnSetLayoutDialog_ShowResizeGuides_Tooltip
        {
            get { return ResourceManager.GetString("ColumnSetLayoutDialog_ShowResizeGuides_Tooltip", resourceCulture); }
        }

        internal static string ColumnSetLayoutDialog_Title
        {
            get { return ResourceManager.GetString("ColumnSetLayoutDialog_Title", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_cboDirection_BackwardDiagonal_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.cboDirection.BackwardDiagonal.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_cboDirection_Default_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.cboDirection.Default.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_cboDirection_ForwardDiagonal_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.cboDirection.ForwardDiagonal.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_cboDirection_Horizontal_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.cboDirection.Horizontal.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_cboDirection_Vertical_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.cboDirection.Vertical.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_grpBrush_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.grpBrush.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_grpColors_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.grpColors.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_grpDirection_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.grpDirection.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_grpPreview_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.grpPreview.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_grpStops_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.grpStops.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_optLinearGradient_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.optLinearGradient.Text", resourceCulture); }
        }

        internal static string DataChart_BrushSelector_optSolid_Text
        {
            get { return ResourceManager.GetString("DataChart.BrushSelector.optSolid.Text", resourceCulture); }
        }

        internal static string DataChart_ColorSelector_grpPreview_Text
        {
            get { return ResourceManager.GetString("DataChart.ColorSelector.grpPreview.Text", resourceCulture); }
        }

        internal static string DataChart_ColorSelector_tabCustom_Text
        {
            get { return ResourceManager.GetString("DataChart.ColorSelector.tabCustom.Text", resourceCulture); }
        }

        internal static string DataChart_ColorSelector_tabNamed_Text
        {
            get { return ResourceManager.GetString("DataChart.ColorSelector.tabNamed.Text", resourceCulture); }
        }

        internal static string DataChart_Designer_cmdCancel_Text
        {
            get { return ResourceManager.GetString("DataChart.Designer.cmdCancel.Text", resourceCulture); }
        }

        internal static string DataChart_Designer_cmdOk_Text
        {
            get { return ResourceManager.GetString("DataChart.Designer.cmdOk.Text", resourceCulture); }
        }

        internal static string DataChart_RGBAInput_txtAlpha_Text
        {
            get { return ResourceManager.GetString("DataChart.RGBAInput.txtAlpha.Text", resourceCulture); }
        }

        internal static string DataChart_RGBAInput_txtBlue_Text
        {
            get { return ResourceManager.GetString("DataChart.RGBAInput.txtBlue.Text", resourceCulture); }
        }

        internal static string DataChart_RGBAInput_txtGreen_Text
        {
            get { return ResourceManager.GetString("DataChart.RGBAInput.txtGreen.Text", resourceCulture); }
        }

        internal static string DataChart_RGBAInput_txtRed_Text
        {
            get { return ResourceManager.GetString("DataChart.RGBAInput.txtRed.Text", resourceCulture); }
        }

        internal static string DesignerForm_BtnApply
        {
            get { return ResourceManager.GetString("DesignerForm_BtnApply", resourceCulture); }
        }

        internal static string DesignerForm_BtnCacnel
        {
            get { return ResourceManager.GetString("DesignerForm_BtnCacnel", resourceCulture); }
        }

        internal static string DesignerForm_BtnOK
        {
            get { return ResourceManager.GetString("DesignerForm_BtnOK", resourceCulture); }
        }

        internal static string DesignerForm_Title
        {
            get { return ResourceManager.GetString("DesignerForm_Title", resourceCulture); }
        }

        internal static string DesignerForm_Title2
        {
            get { return ResourceManager.GetString("DesignerForm_Title2", resourceCulture); }
        }

        internal static string DesignerTransactionName
        {
            get { return ResourceManager.GetString("DesignerTransactionName", resourceCulture); }
        }

        internal static string DesignerVerbLayoutWizard
        {
            get { return ResourceManager.GetString("DesignerVerbLayoutWizard", resourceCulture); }
        }

        internal static string DesignerVerbResetLayout
        {
            get { return ResourceManager.GetString("DesignerVerbResetLayout", resourceCulture); }
        }

        internal static string DesignerVerbUltraComboDesigner
        {
            get { return ResourceManager.GetString("DesignerVerbUltraComboDesigner", resourceCulture); }
        }

        internal static string DesignerVerbUltraDropDownDesigner
        {
            get { return ResourceManager.GetString("DesignerVerbUltraDropDownDesigner", resourceCulture); }
        }

        internal static string DesignerVerbUltraGridDesigner
        {
            get { return ResourceManager.GetString("DesignerVerbUltraGridDesigner", resourceCulture); }
        }

        internal static string DesigntimeVerbAddTab
        {
            get { return ResourceManager.GetString("DesigntimeVerbAddTab", resourceCulture); }
        }

        internal static string DesigntimeVerbColumnSetLayoutDesigner
        {
            get { return ResourceManager.GetString("DesigntimeVerbColumnSetLayoutDesigner", resourceCulture); }
        }

        internal static string DesigntimeVerbLoadSaveConfiguration
        {
            get { return ResourceManager.GetString("DesigntimeVerbLoadSaveConfiguration", resourceCulture); }
        }

        internal static string DesigntimeVerbRemoveTab
        {
            get { return ResourceManager.GetString("DesigntimeVerbRemoveTab", resourceCulture); }
        }

        internal static string DesigntimeVerbShowSharedControls
        {
            get { return ResourceManager.GetString("DesigntimeVerbShowSharedControls", resourceCulture); }
        }

        internal static string DirtyPresetsPrompt_BtnCancel
        {
            get { return ResourceManager.GetString("DirtyPresetsPrompt_BtnCancel", resourceCulture); }
        }

        internal static string DirtyPresetsPrompt_BtnNo
        {
            get { return ResourceManager.GetString("DirtyPresetsPrompt_BtnNo", resourceCulture); }
        }

        internal static string DirtyPresetsPrompt_BtnYes
        {
            get { return ResourceManager.GetString("DirtyPresetsPrompt_BtnYes", resourceCulture); }
        }

        internal static string DirtyPresetsPrompt_Instruction
        {
            get { return ResourceManager.GetString("DirtyPresetsPrompt_Instruction", resourceCulture); }
        }

        internal static string DirtyPresetsPrompt_SuppressPrompt
        {
            get { return ResourceManager.GetString("DirtyPresetsPrompt_SuppressPrompt", resourceCulture); }
        }

        internal static string DirtyPresetsPrompt_Title
        {
            get { return ResourceManager.GetString("DirtyPresetsPrompt_Title", resourceCulture); }
        }

        internal static string DockManagerDesignerDockControlsSelectedMessageTitle
        {
            get { return ResourceManager.GetString("DockManagerDesignerDockControlsSelectedMessageTitle", resourceCulture); }
        }

        internal static string DockManagerDesignerUndockSelectedControlsMessage
        {
            get { return ResourceManager.GetString("DockManagerDesignerUndockSelectedControlsMessage", resourceCulture); }
        }

        internal static string DockManagerDesignerVerbDockControls
        {
            get { return ResourceManager.GetString("DockManagerDesignerVerbDockControls", resourceCulture); }
        }

        internal static string DockManagerDesignerVerbHideFloatingWindows
        {
            get { return ResourceManager.GetString("DockManagerDesignerVerbHideFloatingWindows", resourceCulture); }
        }

        internal static string DockManagerDesignerVerbLoadSaveLayout
        {
            get { return ResourceManager.GetString("DockManagerDesignerVerbLoadSaveLayout", resourceCulture); }
        }

        internal static string DockManagerDesignerVerbQuickHelp
        {
            get { return ResourceManager.GetString("DockManagerDesignerVerbQuickHelp", resourceCulture); }
        }

        internal static string DockManagerDesignerVerbShowHiddenPanes
        {
            get { return ResourceManager.GetString("DockManagerDesignerVerbShowHiddenPanes", resourceCulture); }
        }

        internal static string DockManagerLE_V2_Exception_51
        {
            get { return ResourceManager.GetString("DockManagerLE_V2_Exception_51", resourceCulture); }
        }

        internal static string DockManagerLE_V2_Exception_53
        {
            get { return ResourceManager.GetString("DockManagerLE_V2_Exception_53", resourceCulture); }
        }

        internal static string DockManagerLE_V2_Exception_71
        {
            get { return ResourceManager.GetString("DockManagerLE_V2_Exception_71", resourceCulture); }
        }

        internal static string EditorsLC_Default_Item
        {
            get { return ResourceManager.GetString("EditorsLC_Default Item", resourceCulture); }
        }

        internal static string EditorsLE_ItemsUITypeEditor_NotWhenBound
        {
            get { return ResourceManager.GetString("EditorsLE_ItemsUITypeEditor_NotWhenBound", resourceCulture); }
        }

        internal static string EditPreset_BtnAdd
        {
            get { return ResourceManager.GetString("EditPreset_BtnAdd", resourceCulture); }
        }

        internal static string EditPreset_BtnClose
        {
            get { return ResourceManager.GetString("EditPreset_BtnClose", resourceCulture); }
        }

        internal static string EditPreset_BtnReset
        {
            get { return ResourceManager.GetString("EditPreset_BtnReset", resourceCulture); }
        }

        internal static string EditPreset_BtnSave
        {
            get { return ResourceManager.GetString("EditPreset_BtnSave", resourceCulture); }
        }

        internal static string EditPreset_BtnSaveAs
        {
            get { return ResourceManager.GetString("EditPreset_BtnSaveAs", resourceCulture); }
        }

        internal static string EditPreset_Description
        {
            get { return ResourceManager.GetString("EditPreset_Description", resourceCulture); }
        }

        internal static string EditPreset_ExitWarningCaption
        {
            get { return ResourceManager.GetString("EditPreset_ExitWarningCaption", resourceCulture); }
        }

        internal static string EditPreset_ExitWarningText
        {
            get { return ResourceManager.GetString("EditPreset_ExitWarningText", resourceCulture); }
        }

        internal static string EditPreset_InitializeFromControl
        {
            get { return ResourceManager.GetString("EditPreset_InitializeFromControl", resourceCulture); }
        }

        internal static string EditPreset_InitializeWarningCaption
        {
            get { return ResourceManager.GetString("EditPreset_InitializeWarningCaption", resourceCulture); }
        }

        internal static string EditPreset_InitializeWarningText
        {
            get { return ResourceManager.GetString("EditPreset_InitializeWarningText", resourceCulture); }
        }

        internal static string EditPreset_Instructions
        {
            get { return ResourceManager.GetString("EditPreset_Instructions", resourceCulture); }
        }

        internal static string EditPreset_InvalidCharactersError
        {
            get { return ResourceManager.GetString("EditPreset_InvalidCharactersError", resourceCulture); }
        }

        internal static string EditPreset_Location
        {
            get { return ResourceManager.GetString("EditPreset_Location", resourceCulture); }
        }

        internal static string EditPreset_MakeReadOnly
        {
            get { return ResourceManager.GetString("EditPreset_MakeReadOnly", resourceCulture); }
        }

        internal static string EditPreset_Name
        {
            get { return ResourceManager.GetString("EditPreset_Name", resourceCulture); }
        }

        internal static string EditPreset_ResetWarningCaption
        {
            get { return ResourceManager.GetString("EditPreset_ResetWarningCaption", resourceCulture); }
        }

        internal static string EditPreset_ResetWarningText
        {
            get { return ResourceManager.GetString("EditPreset_ResetWarningText", resourceCulture); }
        }

        internal static string EditPreset_SaveErrorCaption
        {
            get { return ResourceManager.GetString("EditPreset_SaveErrorCaption", resourceCulture); }
        }

        internal static string EditPreset_SaveErrorText_NoFolder
        {
            get { return ResourceManager.GetString("EditPreset_SaveErrorText_NoFolder", resourceCulture); }
        }

        internal static string EditPreset_SaveWarningCaption
        {
            get { return ResourceManager.GetString("EditPreset_SaveWarningCaption", resourceCulture); }
        }

        internal static string EditPreset_SaveWarningText
        {
            get { return ResourceManager.GetString("EditPreset_SaveWarningText", resourceCulture); }
        }

        internal static string EditPreset_Title
        {
            get { return ResourceManager.GetString("EditPreset_Title", resourceCulture); }
        }

        internal static string EditPreset_Title_Add
        {
            get { return ResourceManager.GetString("EditPreset_Title_Add", resourceCulture); }
        }

        internal static string EditPreset_Type
        {
            get { return ResourceManager.GetString("EditPreset_Type", resourceCulture); }
        }

        internal static string EditPreset_Type_Behavior
        {
            get { return ResourceManager.GetString("EditPreset_Type_Behavior", resourceCulture); }
        }

        internal static string EditPreset_Type_Combined
        {
            get { return ResourceManager.GetString("EditPreset_Type_Combined", resourceCulture); }
        }

        internal static string EditPreset_Type_Look
        {
            get { return ResourceManager.GetString("EditPreset_Type_Look", resourceCulture); }
        }

        internal static string EditSchema_BtnCancel
        {
            get { return ResourceManager.GetString("EditSchema_BtnCancel", resourceCulture); }
        }

        internal static string EditSchema_BtnImport
        {
            get { return ResourceManager.GetString("EditSchema_BtnImport", resourceCulture); }
        }

        internal static string EditSchema_BtnOk
        {
            get { return ResourceManager.GetString("EditSchema_BtnOk", resourceCulture); }
        }

        internal static string EditSchema_BtnReset
        {
            get { return ResourceManager.GetString("EditSchema_BtnReset", resourceCulture); }
        }

        internal static string EditSchema_CreationError
        {
            get { return ResourceManager.GetString("EditSchema_CreationError", resourceCulture); }
        }

        internal static string EditSchema_CreationError_NoDesignerHostService
        {
            get { return ResourceManager.GetString("EditSchema_CreationError_NoDesignerHostService", resourceCulture); }
        }

        internal static string EditSchema_Instructions
        {
            get { return ResourceManager.GetString("EditSchema_Instructions", resourceCulture); }
        }

        internal static string EditSchema_Title
        {
            get { return ResourceManager.GetString("EditSchema_Title", resourceCulture); }
        }

        internal static string ExplorerBarLE_V2_Exception_44
        {
            get { return ResourceManager.GetString("ExplorerBarLE_V2_Exception_44", resourceCulture); }
        }

        internal static string FeaturePicker_btn_ApplyFeatures
        {
            get { return ResourceManager.GetString("FeaturePicker_btn_ApplyFeatures", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_AutoFitStyle
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_AutoFitStyle", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_AutoFitStyle_ExtendLastColumn
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_AutoFitStyle_ExtendLastColumn", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_AutoFitStyle_None
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_AutoFitStyle_None", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_AutoFitStyle_ResizeAllColumns
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_AutoFitStyle_ResizeAllColumns", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_CardView
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_CardView", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_CardView_Active
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_CardView_Active", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_CardViewBand
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_CardViewBand", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnMoving
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnMoving", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnMoving_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnMoving_Default", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnMoving_No
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnMoving_No", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnMoving_WithinBand
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnMoving_WithinBand", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnMoving_WithinGroup
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnMoving_WithinGroup", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizing
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizing", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizing_Allow
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizing_Allow", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizing_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizing_Default", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizing_Free
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizing_Free", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizing_No
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizing_No", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizing_Synchronized
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizing_Synchronized", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizingArea
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizingArea", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizingArea_CellsOnly
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizingArea_CellsOnly", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizingArea_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizingArea_Default", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizingArea_EntireColumn
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizingArea_EntireColumn", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSizingArea_HeadersOnly
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSizingArea_HeadersOnly", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSwapping
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSwapping", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSwapping_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSwapping_Default", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSwapping_No
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSwapping_No", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSwapping_WithinBand
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSwapping_WithinBand", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_ColumnSwapping_WithinGroup
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_ColumnSwapping_WithinGroup", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows_ShowEmptyRows
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows_ShowEmptyRows", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows_Style
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows_Style", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows_Style_AlignWithDataRows
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows_Style_AlignWithDataRows", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows_Style_ExtendFirstCell
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows_Style_ExtendFirstCell", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows_Style_ExtendRowSelector
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows_Style_ExtendRowSelector", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows_Style_HideRowSelector
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows_Style_HideRowSelector", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_EmptyRows_Style_PrefixWithEmptyCell
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_EmptyRows_Style_PrefixWithEmptyCell", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Action
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Action", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Action_ApplyAppearances
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Action_ApplyAppearances", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Action_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Action_Default", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Action_Disable
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Action_Disable", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Action_Hide
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Action_Hide", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Allow
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Allow", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Allow_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Allow_Default", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Allow_No
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Allow_No", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_Allow_Yes
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_Allow_Yes", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterClearButtonLocation
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Cell
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Cell", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Default", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Hidden
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Hidden", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Row
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Row", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterClearButtonLocation_RowAndCell
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_RowAndCell", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger", resourceCulture); }
        }

        internal static string FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_Default
        {
            get { return ResourceManager.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_Default", resourceCulture); }
        }
    }
}
