namespace Infragistics.Win.Design {
    internal partial class strings {
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnBottom localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnBottom {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnTop localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnTop {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowAdd_No localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowAdd_No {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowAdd_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowAdd_WithTabRepeat localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowAdd_WithTabRepeat {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowAdd_WithTabRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowAdd_Yes localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowAdd_Yes {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowAdd_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowDelete localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowDelete {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowDelete_Default localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowDelete_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowDelete_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowDelete_No localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowDelete_No {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowDelete_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowDelete_Yes localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowDelete_Yes {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowDelete_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowUpdate localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowUpdate {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowUpdate_Default localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowUpdate_Default {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowUpdate_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowUpdate_No localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowUpdate_No {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowUpdate_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_AllowUpdate_Yes localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_AllowUpdate_Yes {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_AllowUpdate_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FeaturePicker_Node_Updating_ShowAddNewBox localizable resource.
        /// </summary>
        internal static string FeaturePicker_Node_Updating_ShowAddNewBox {
            get {
                return ResourceManager.GetString("FeaturePicker_Node_Updating_ShowAddNewBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FloatStopEditorControl_Position localizable resource.
        /// </summary>
        internal static string FloatStopEditorControl_Position {
            get {
                return ResourceManager.GetString("FloatStopEditorControl_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FloatStopEditorControl_Value localizable resource.
        /// </summary>
        internal static string FloatStopEditorControl_Value {
            get {
                return ResourceManager.GetString("FloatStopEditorControl_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Dialog_Title localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Dialog_Title {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Dialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_FontDialog_Dialog_Title localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_FontDialog_Dialog_Title {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_FontDialog_Dialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_FontDialog_FontName localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_FontDialog_FontName {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_FontDialog_FontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_FontDialog_ForeColor localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_FontDialog_ForeColor {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_FontDialog_ForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_FontDialog_Reset_Button localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_FontDialog_Reset_Button {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_FontDialog_Size localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_FontDialog_Size {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_FontDialog_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_GroupHeader_Edit localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_GroupHeader_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_GroupHeader_Preview localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_GroupHeader_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_GroupHeader_Status_Error localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_GroupHeader_Status_Error {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_GroupHeader_Status_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_GroupHeader_Status_OK localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_GroupHeader_Status_OK {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_GroupHeader_Status_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_HyperLinkDialog_DisplayText localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_HyperLinkDialog_DisplayText {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_HyperLinkDialog_DisplayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_HyperLinkDialog_URL localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_HyperLinkDialog_URL {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_HyperLinkDialog_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_Dialog_Title localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_Dialog_Title {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_Dialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_EmbedInXML localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_EmbedInXML {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_EmbedInXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_FloatStyle localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_FloatStyle {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_FloatStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_Height localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_Height {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_Image_Source localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_Image_Source {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_Image_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_Option_FloatRight localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_Option_FloatRight {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_Option_FloatRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_ToolTipText localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_ToolTipText {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_ImageDialog_Width localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_ImageDialog_Width {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_ImageDialog_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Ampersand localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Ampersand {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Ampersand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Bold localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Bold {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Bold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Bold_State localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Bold_State {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Bold_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Center localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Center {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Copy localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Copy {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Cut localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Cut {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Cut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Font localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Font {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Font_List localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Font_List {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Font_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Font_Size localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Font_Size {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Font_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Greater_than localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Greater_than {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Greater_than", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Horizontal_Line localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Horizontal_Line {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Horizontal_Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Hyperlink localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Hyperlink {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Image localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Image {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Italics localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Italics {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Italics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Italics_State localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Italics_State {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Italics_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Justify localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Justify {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Justify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Left_Align localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Left_Align {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Left_Align", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Less_than localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Less_than {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Less_than", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Line_Break localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Line_Break {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Line_Break", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Paragraph localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Paragraph {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Paragraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Paste localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Paste {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Right_Align localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Right_Align {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Right_Align", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Underline localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Underline {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Underline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Underline_State localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Underline_State {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Underline_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_Undo localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_Undo {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_Undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_HR localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_HR {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_HR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_IMG localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_IMG {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_Redo localizable resource.
        /// </summary>
        internal static string FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_Redo {
            get {
                return ResourceManager.GetString("FormattedLinkLabelEditor_Tool_UndoFormattedLinkLabelEditor_Tool_Redo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmAxisMemberSelector_Caption_DuplicateAxisMember localizable resource.
        /// </summary>
        internal static string frmAxisMemberSelector_Caption_DuplicateAxisMember {
            get {
                return ResourceManager.GetString("frmAxisMemberSelector.Caption.DuplicateAxisMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmAxisMemberSelector_Prompt_DuplicateAxisMember localizable resource.
        /// </summary>
        internal static string frmAxisMemberSelector_Prompt_DuplicateAxisMember {
            get {
                return ResourceManager.GetString("frmAxisMemberSelector.Prompt.DuplicateAxisMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmAxisMemberSelector_Text_Columns localizable resource.
        /// </summary>
        internal static string frmAxisMemberSelector_Text_Columns {
            get {
                return ResourceManager.GetString("frmAxisMemberSelector.Text.Columns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmAxisMemberSelector_Text_Filters localizable resource.
        /// </summary>
        internal static string frmAxisMemberSelector_Text_Filters {
            get {
                return ResourceManager.GetString("frmAxisMemberSelector.Text.Filters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmAxisMemberSelector_Text_Measures localizable resource.
        /// </summary>
        internal static string frmAxisMemberSelector_Text_Measures {
            get {
                return ResourceManager.GetString("frmAxisMemberSelector.Text.Measures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmAxisMemberSelector_Text_Rows localizable resource.
        /// </summary>
        internal static string frmAxisMemberSelector_Text_Rows {
            get {
                return ResourceManager.GetString("frmAxisMemberSelector.Text.Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_cmdCancel_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_cmdCancel_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.cmdCancel.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_cmdOk_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_cmdOk_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.cmdOk.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_cmdTestConnection_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_cmdTestConnection_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.cmdTestConnection.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_grpLogonOLEDB_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_grpLogonOLEDB_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.grpLogonOLEDB.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_grpLogonSQL_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_grpLogonSQL_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.grpLogonSQL.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_lblDatabaseOLEDB_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_lblDatabaseOLEDB_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.lblDatabaseOLEDB.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_lblDatabaseSQL_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_lblDatabaseSQL_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.lblDatabaseSQL.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_lblPassword_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_lblPassword_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.lblPassword.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_lblServerNameSQL_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_lblServerNameSQL_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.lblServerNameSQL.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_lblServerNameSQL_Text_Populating localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_lblServerNameSQL_Text_Populating {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.lblServerNameSQL.Text.Populating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_lblUsername_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_lblUsername_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.lblUsername.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_OpenFileDialog_Filter localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_OpenFileDialog_Filter {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.OpenFileDialog.Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_OpenFileDialog_Title localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_OpenFileDialog_Title {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.OpenFileDialog.Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_optSqlServer_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_optSqlServer_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.optSqlServer.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_optWindows_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_optWindows_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.optWindows.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_TestConnection_DatabaseFileEmpty localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_TestConnection_DatabaseFileEmpty {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.TestConnection.DatabaseFileEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_TestConnection_Failure localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_TestConnection_Failure {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.TestConnection.Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_TestConnection_ServerNameEmpty localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_TestConnection_ServerNameEmpty {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.TestConnection.ServerNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_TestConnection_Success localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_TestConnection_Success {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.TestConnection.Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmConnectionStringBuilder_Text localizable resource.
        /// </summary>
        internal static string frmConnectionStringBuilder_Text {
            get {
                return ResourceManager.GetString("frmConnectionStringBuilder.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmDataSource_Error localizable resource.
        /// </summary>
        internal static string frmDataSource_Error {
            get {
                return ResourceManager.GetString("frmDataSource.Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmDataSource_Prompt_Cancel localizable resource.
        /// </summary>
        internal static string frmDataSource_Prompt_Cancel {
            get {
                return ResourceManager.GetString("frmDataSource.Prompt.Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmDataSource_Prompt_Caption localizable resource.
        /// </summary>
        internal static string frmDataSource_Prompt_Caption {
            get {
                return ResourceManager.GetString("frmDataSource.Prompt.Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmSqlEditor_cmdCancel_Text localizable resource.
        /// </summary>
        internal static string frmSqlEditor_cmdCancel_Text {
            get {
                return ResourceManager.GetString("frmSqlEditor.cmdCancel.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmSqlEditor_cmdOk_Text localizable resource.
        /// </summary>
        internal static string frmSqlEditor_cmdOk_Text {
            get {
                return ResourceManager.GetString("frmSqlEditor.cmdOk.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmSqlEditor_DragInfo_Text localizable resource.
        /// </summary>
        internal static string frmSqlEditor_DragInfo_Text {
            get {
                return ResourceManager.GetString("frmSqlEditor.DragInfo.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmSqlEditor_DragInfo_Title localizable resource.
        /// </summary>
        internal static string frmSqlEditor_DragInfo_Title {
            get {
                return ResourceManager.GetString("frmSqlEditor.DragInfo.Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmSqlEditor_Prompt_Cancel localizable resource.
        /// </summary>
        internal static string frmSqlEditor_Prompt_Cancel {
            get {
                return ResourceManager.GetString("frmSqlEditor.Prompt.Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the frmSqlEditor_Title localizable resource.
        /// </summary>
        internal static string frmSqlEditor_Title {
            get {
                return ResourceManager.GetString("frmSqlEditor.Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the GroupsAndColumnsNewGroupPrefix localizable resource.
        /// </summary>
        internal static string GroupsAndColumnsNewGroupPrefix {
            get {
                return ResourceManager.GetString("GroupsAndColumnsNewGroupPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the GroupsAndColumnsNewUnboundColumnPrefix localizable resource.
        /// </summary>
        internal static string GroupsAndColumnsNewUnboundColumnPrefix {
            get {
                return ResourceManager.GetString("GroupsAndColumnsNewUnboundColumnPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the KeyedCollectionEditorDialog_ChooseKeyLabel localizable resource.
        /// </summary>
        internal static string KeyedCollectionEditorDialog_ChooseKeyLabel {
            get {
                return ResourceManager.GetString("KeyedCollectionEditorDialog_ChooseKeyLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_CARDVIEW_COMPRESSED_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_CARDVIEW_COMPRESSED_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_CARDVIEW_COMPRESSED_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_CARDVIEW_MERGEDLABELS_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_CARDVIEW_MERGEDLABELS_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_CARDVIEW_MERGEDLABELS_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_CARDVIEW_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_CARDVIEW_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_CARDVIEW_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_CARDVIEW_STANDARDLABELS_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_CARDVIEW_STANDARDLABELS_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_CARDVIEW_STANDARDLABELS_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_BOTTOM_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_BOTTOM_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_BOTTOM_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_DEFAULT_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_DEFAULT_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_DEFAULT_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_LABELONLY_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_LABELONLY_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_LABELONLY_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_LEFT_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_LEFT_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_LEFT_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_NONE_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_NONE_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_NONE_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_RIGHT_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_RIGHT_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_RIGHT_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_LABELPOSITION_TOP_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_LABELPOSITION_TOP_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_LABELPOSITION_TOP_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_DEFAULT_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_DEFAULT_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_DEFAULT_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_EXTENDFIRSTCOLUMN_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_EXTENDFIRSTCOLUMN_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_EXTENDFIRSTCOLUMN_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_NONE_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_NONE_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_NONE_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_SEPARATEELEMENT_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_SEPARATEELEMENT_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_ROWSELECTORHEADERSTYLE_SEPARATEELEMENT_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSIZING_BOTH_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSIZING_BOTH_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSIZING_BOTH_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSIZING_DEFAULT_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSIZING_DEFAULT_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSIZING_DEFAULT_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSIZING_HORIZONTAL_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSIZING_HORIZONTAL_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSIZING_HORIZONTAL_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSIZING_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSIZING_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSIZING_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSIZING_NONE_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSIZING_NONE_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSIZING_NONE_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSIZING_VERTICAL_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSIZING_VERTICAL_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSIZING_VERTICAL_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWALL_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWALL_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWALL_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWSPANXCHANGE_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWSPANXCHANGE_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWSPANXCHANGE_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWSPANYCHANGE_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWSPANYCHANGE_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSPANSIZING_ALLOWSPANYCHANGE_Node_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string associated with the LAYOUTDESIGN_RUNTIMECELLSPANSIZING_DEFAULT_Node_ToolTip localizable resource.
        /// </summary>
        internal static string LAYOUTDESIGN_RUNTIMECELLSPANSIZING_DEFAULT_Node_ToolTip {
            get {
                return ResourceManager.GetString("LAYOUTDESIGN_RUNTIMECELLSPANSIZING_DEFAULT_Node_ToolTip", resourceCulture);
            }
        }
    }
}
