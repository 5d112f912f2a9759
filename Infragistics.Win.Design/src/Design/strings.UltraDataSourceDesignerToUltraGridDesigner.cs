/*
 * Exposes localized designer text as read-only static string properties, each of which looks up
 * one resource entry by a fixed key and returns it for the culture held in resourceCulture. No
 * value is cached here: every read calls ResourceManager.GetString again, so a change to
 * resourceCulture between two reads shows up on the next access. Each property name is spelled
 * exactly like the key literal it passes, so a caller can find the resource entry from the
 * property name alone. Both ResourceManager and resourceCulture are static members shared by every
 * getter of the class.
 */
namespace Infragistics.Win.Design
{
    internal partial class strings
    {
        /// <summary>
        /// Returns the entry stored under UltraDataSourceDesigner_SavingLayoutNote. With the
        /// standard ResourceManager.GetString, a key that is absent from every culture in the
        /// fallback chain yields null rather than an exception, so code that formats, measures or
        /// concatenates this text has to tolerate null.
        /// </summary>
        internal static string UltraDataSourceDesigner_SavingLayoutNote
        {
            // Passing resourceCulture instead of relying on the thread means the lookup follows
            // the culture the class holds; when that field is null, GetString uses the calling
            // thread's current UI culture, so the same getter can return different text on two
            // threads.
            get { return ResourceManager.GetString("UltraDataSourceDesigner_SavingLayoutNote", resourceCulture); }
        }

        /// <summary>
        /// Starts nine entries whose keys share the UltraDataSourceDesigner_ToolTip_ prefix.
        /// Entries here are ordered alphabetically by key, ignoring case, which is why the Down
        /// variants come before the Up variants; the order has no effect on lookup, and keeping it
        /// makes a new entry easy to place.
        /// </summary>
        internal static string UltraDataSourceDesigner_ToolTip_AddChildBand
        {
            // The key literal is the only link to the resource entry: renaming the property leaves
            // lookup working, while editing the literal without renaming the entry makes this
            // getter return null.
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_AddChildBand", resourceCulture); }
        }

        internal static string UltraDataSourceDesigner_ToolTip_AddColumn
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_AddColumn", resourceCulture); }
        }

        internal static string UltraDataSourceDesigner_ToolTip_AddSiblingBand
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_AddSiblingBand", resourceCulture); }
        }

        /// <summary>
        /// The Down and Up entries for a band are separate keys, so each resolves through its own
        /// culture fallback; if one is missing from a specific culture, the two tooltips can come
        /// from different cultures.
        /// </summary>
        internal static string UltraDataSourceDesigner_ToolTip_MoveSelectedBandDown
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_MoveSelectedBandDown", resourceCulture); }
        }

        internal static string UltraDataSourceDesigner_ToolTip_MoveSelectedBandUp
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_MoveSelectedBandUp", resourceCulture); }
        }

        /// <summary>
        /// Column move entries mirror the band move entries above, but each is a separate lookup,
        /// and no value is shared between them.
        /// </summary>
        internal static string UltraDataSourceDesigner_ToolTip_MoveSelectedColumnDown
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_MoveSelectedColumnDown", resourceCulture); }
        }

        internal static string UltraDataSourceDesigner_ToolTip_MoveSelectedColumnUp
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_MoveSelectedColumnUp", resourceCulture); }
        }

        /// <summary>
        /// The remove entries end the tooltip group; each read again goes through GetString with
        /// the same resourceCulture.
        /// </summary>
        internal static string UltraDataSourceDesigner_ToolTip_RemoveSelectedBand
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_RemoveSelectedBand", resourceCulture); }
        }

        internal static string UltraDataSourceDesigner_ToolTip_RemoveSelectedColumn
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_ToolTip_RemoveSelectedColumn", resourceCulture); }
        }

        /// <summary>
        /// Compare the position of this key with the next: in a case-insensitive sort, the
        /// underscore sorts before the letter V, so UltraDataSourceDesigner_XmlOrBinaryLabel is
        /// listed before UltraDataSourceDesignerVerb.
        /// </summary>
        internal static string UltraDataSourceDesigner_XmlOrBinaryLabel
        {
            get { return ResourceManager.GetString("UltraDataSourceDesigner_XmlOrBinaryLabel", resourceCulture); }
        }

        /// <summary>
        /// The key has no underscore after the designer prefix, unlike the surrounding keys; the
        /// literal must match the resource entry exactly, including this spelling, or the getter
        /// returns null.
        /// </summary>
        internal static string UltraDataSourceDesignerVerb
        {
            get { return ResourceManager.GetString("UltraDataSourceDesignerVerb", resourceCulture); }
        }

        /// <summary>
        /// Single entry for the UltraDayViewActionList prefix; like the other P_..._DisplayName
        /// keys, it is a plain lookup with no formatting applied here.
        /// </summary>
        internal static string UltraDayViewActionList_P_GroupingStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDayViewActionList_P_GroupingStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins six UltraDesktopAlertActionList entries, each ending in _DisplayName. Every one
        /// is fetched on demand, so a designer surface that reads them repeatedly performs a
        /// resource lookup each time.
        /// </summary>
        internal static string UltraDesktopAlertActionList_P_AnimationSpeed_DisplayName
        {
            get { return ResourceManager.GetString("UltraDesktopAlertActionList_P_AnimationSpeed_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Key names that differ only in a middle segment (AnimationStyleAutoClose versus
        /// AnimationStyleShow) are distinct entries; a typo that turns one into the other silently
        /// returns the wrong text rather than null.
        /// </summary>
        internal static string UltraDesktopAlertActionList_P_AnimationStyleAutoClose_DisplayName
        {
            get { return ResourceManager.GetString("UltraDesktopAlertActionList_P_AnimationStyleAutoClose_DisplayName", resourceCulture); }
        }

        internal static string UltraDesktopAlertActionList_P_AnimationStyleShow_DisplayName
        {
            get { return ResourceManager.GetString("UltraDesktopAlertActionList_P_AnimationStyleShow_DisplayName", resourceCulture); }
        }

        internal static string UltraDesktopAlertActionList_P_MultipleWindowDisplayStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDesktopAlertActionList_P_MultipleWindowDisplayStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Opacity and Style complete the desktop alert group; nothing in these getters converts or
        /// validates the returned text.
        /// </summary>
        internal static string UltraDesktopAlertActionList_P_Opacity_DisplayName
        {
            get { return ResourceManager.GetString("UltraDesktopAlertActionList_P_Opacity_DisplayName", resourceCulture); }
        }

        internal static string UltraDesktopAlertActionList_P_Style_DisplayName
        {
            get { return ResourceManager.GetString("UltraDesktopAlertActionList_P_Style_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins six UltraDockManagerActionList entries. Their relative order (CaptionStyle,
        /// LayoutStyle, ShowCloseButton, ShowPinButton, UnpinnedTabStyle, WindowStyle) is the
        /// alphabetical order of the keys, not any grouping by meaning.
        /// </summary>
        internal static string UltraDockManagerActionList_P_CaptionStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDockManagerActionList_P_CaptionStyle_DisplayName", resourceCulture); }
        }

        internal static string UltraDockManagerActionList_P_LayoutStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDockManagerActionList_P_LayoutStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// ShowCloseButton and ShowPinButton are independent keys; returning one gives no guarantee
        /// the other exists in the same culture.
        /// </summary>
        internal static string UltraDockManagerActionList_P_ShowCloseButton_DisplayName
        {
            get { return ResourceManager.GetString("UltraDockManagerActionList_P_ShowCloseButton_DisplayName", resourceCulture); }
        }

        internal static string UltraDockManagerActionList_P_ShowPinButton_DisplayName
        {
            get { return ResourceManager.GetString("UltraDockManagerActionList_P_ShowPinButton_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// UnpinnedTabStyle and WindowStyle end the dock manager group.
        /// </summary>
        internal static string UltraDockManagerActionList_P_UnpinnedTabStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDockManagerActionList_P_UnpinnedTabStyle_DisplayName", resourceCulture); }
        }

        internal static string UltraDockManagerActionList_P_WindowStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDockManagerActionList_P_WindowStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// The key for this entry has no ActionList segment, unlike its neighbours; the getter
        /// passes it exactly as written.
        /// </summary>
        internal static string UltraDropDown_P_DropDownResizeHandleStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDropDown_P_DropDownResizeHandleStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins six UltraDropDownButtonActionList display-name entries, followed by two
        /// standalone UltraDropDownButton and UltraDropDown keys.
        /// </summary>
        internal static string UltraDropDownButtonActionList_P_ButtonStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraDropDownButtonActionList_P_ButtonStyle_DisplayName", resourceCulture); }
        }

        internal static string UltraDropDownButtonActionList_P_DialogResult_DisplayName
        {
            get { return ResourceManager.GetString("UltraDropDownButtonActionList_P_DialogResult_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// PopupItem sits between DialogResult and Style only because of key order; each is looked
        /// up on its own.
        /// </summary>
        internal static string UltraDropDownButtonActionList_P_PopupItem_DisplayName
        {
            get { return ResourceManager.GetString("UltraDropDownButtonActionList_P_PopupItem_DisplayName", resourceCulture); }
        }

        internal static string UltraDropDownButtonActionList_P_Style_DisplayName
        {
            get { return ResourceManager.GetString("UltraDropDownButtonActionList_P_Style_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// SupportThemes and Text close the action-list entries for the drop-down button.
        /// </summary>
        internal static string UltraDropDownButtonActionList_P_SupportThemes_DisplayName
        {
            get { return ResourceManager.GetString("UltraDropDownButtonActionList_P_SupportThemes_DisplayName", resourceCulture); }
        }

        internal static string UltraDropDownButtonActionList_P_Text_DisplayName
        {
            get { return ResourceManager.GetString("UltraDropDownButtonActionList_P_Text_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Standalone entry outside the ActionList pattern; a null result here means the key is
        /// absent from every culture reachable through fallback.
        /// </summary>
        internal static string UltraDropDownButtonNoPopupItemSelected
        {
            get { return ResourceManager.GetString("UltraDropDownButtonNoPopupItemSelected", resourceCulture); }
        }

        /// <summary>
        /// UltraDropDownDesignerStartPrompt and UltraDropDownDesignerTitle are read through
        /// separate calls, so the prompt and title can resolve from different cultures if only one
        /// is localized.
        /// </summary>
        internal static string UltraDropDownDesignerStartPrompt
        {
            get { return ResourceManager.GetString("UltraDropDownDesignerStartPrompt", resourceCulture); }
        }

        internal static string UltraDropDownDesignerTitle
        {
            get { return ResourceManager.GetString("UltraDropDownDesignerTitle", resourceCulture); }
        }

        /// <summary>
        /// Begins the UltraEditorActionListBase entries. Keys with an M_ segment come in
        /// Description and DisplayName pairs, read independently; a localized DisplayName does not
        /// imply a localized Description.
        /// </summary>
        internal static string UltraEditorActionListBase_M_EditButtonsLeft_Description
        {
            get { return ResourceManager.GetString("UltraEditorActionListBase_M_EditButtonsLeft_Description", resourceCulture); }
        }

        /// <summary>
        /// Paired with the Description entry above; both keys differ only in their last segment, so
        /// a copy-paste edit to one literal can easily point it at the other entry.
        /// </summary>
        internal static string UltraEditorActionListBase_M_EditButtonsLeft_DisplayName
        {
            get { return ResourceManager.GetString("UltraEditorActionListBase_M_EditButtonsLeft_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// The EditButtonsRight pair repeats the Left pattern with its own keys.
        /// </summary>
        internal static string UltraEditorActionListBase_M_EditButtonsRight_Description
        {
            get { return ResourceManager.GetString("UltraEditorActionListBase_M_EditButtonsRight_Description", resourceCulture); }
        }

        internal static string UltraEditorActionListBase_M_EditButtonsRight_DisplayName
        {
            get { return ResourceManager.GetString("UltraEditorActionListBase_M_EditButtonsRight_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// P_ entries in this group have only a _DisplayName key, with no matching _Description
        /// entry.
        /// </summary>
        internal static string UltraEditorActionListBase_P_DisplayStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraEditorActionListBase_P_DisplayStyle_DisplayName", resourceCulture); }
        }

        internal static string UltraEditorActionListBase_P_ShowOverflowIndicator_DisplayName
        {
            get { return ResourceManager.GetString("UltraEditorActionListBase_P_ShowOverflowIndicator_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// UltraEditorControlActionList has a single entry here, distinct from the
        /// UltraEditorActionListBase keys above.
        /// </summary>
        internal static string UltraEditorControlActionList_P_Text_DisplayName
        {
            get { return ResourceManager.GetString("UltraEditorControlActionList_P_Text_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins five UltraExpandableGroupBoxActionList display-name entries; each getter is
        /// independent and holds no state.
        /// </summary>
        internal static string UltraExpandableGroupBoxActionList_P_CaptionAlignment_DisplayName
        {
            get { return ResourceManager.GetString("UltraExpandableGroupBoxActionList_P_CaptionAlignment_DisplayName", resourceCulture); }
        }

        internal static string UltraExpandableGroupBoxActionList_P_ExpansionIndicator_DisplayName
        {
            get { return ResourceManager.GetString("UltraExpandableGroupBoxActionList_P_ExpansionIndicator_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// HeaderPosition, Text and ViewStyle continue the same key pattern through the end of this
        /// group.
        /// </summary>
        internal static string UltraExpandableGroupBoxActionList_P_HeaderPosition_DisplayName
        {
            get { return ResourceManager.GetString("UltraExpandableGroupBoxActionList_P_HeaderPosition_DisplayName", resourceCulture); }
        }

        internal static string UltraExpandableGroupBoxActionList_P_Text_DisplayName
        {
            get { return ResourceManager.GetString("UltraExpandableGroupBoxActionList_P_Text_DisplayName", resourceCulture); }
        }

        internal static string UltraExpandableGroupBoxActionList_P_ViewStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraExpandableGroupBoxActionList_P_ViewStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins the UltraExplorerBarActionList entries: three M_ pairs, each with a Description
        /// and a DisplayName, followed by three P_ display-name entries.
        /// </summary>
        internal static string UltraExplorerBarActionList_M_AddGroup_Description
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_M_AddGroup_Description", resourceCulture); }
        }

        internal static string UltraExplorerBarActionList_M_AddGroup_DisplayName
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_M_AddGroup_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// AddItem follows AddGroup by key order; the Description comes before the DisplayName
        /// because "De" sorts before "Di".
        /// </summary>
        internal static string UltraExplorerBarActionList_M_AddItem_Description
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_M_AddItem_Description", resourceCulture); }
        }

        internal static string UltraExplorerBarActionList_M_AddItem_DisplayName
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_M_AddItem_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// DisplayDesignerDialog is the last M_ pair in this group.
        /// </summary>
        internal static string UltraExplorerBarActionList_M_DisplayDesignerDialog_Description
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_M_DisplayDesignerDialog_Description", resourceCulture); }
        }

        internal static string UltraExplorerBarActionList_M_DisplayDesignerDialog_DisplayName
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_M_DisplayDesignerDialog_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// These keys carry nested segments (GroupSettings_Style, ItemSettings_Style); the getter
        /// treats the whole key as one opaque string, so the segments mean nothing to the lookup.
        /// </summary>
        internal static string UltraExplorerBarActionList_P_GroupSettings_Style_DisplayName
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_P_GroupSettings_Style_DisplayName", resourceCulture); }
        }

        internal static string UltraExplorerBarActionList_P_ItemSettings_Style_DisplayName
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_P_ItemSettings_Style_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Plain Style entry for the explorer bar; distinct from the two nested Style keys above,
        /// which share the last segment.
        /// </summary>
        internal static string UltraExplorerBarActionList_P_Style_DisplayName
        {
            get { return ResourceManager.GetString("UltraExplorerBarActionList_P_Style_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins four keys with the UltraFlowLayoutManager_ActionList_ prefix, which has an
        /// underscore before ActionList; the entry at 306 uses UltraFlowLayoutManagerActionList_
        /// without it, and each literal must match its own resource entry exactly.
        /// </summary>
        internal static string UltraFlowLayoutManager_ActionList_P_Alignment_DisplayName
        {
            get { return ResourceManager.GetString("UltraFlowLayoutManager_ActionList_P_Alignment_DisplayName", resourceCulture); }
        }

        internal static string UltraFlowLayoutManager_ActionList_P_HorizontalAlignment_DisplayName
        {
            get { return ResourceManager.GetString("UltraFlowLayoutManager_ActionList_P_HorizontalAlignment_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Orientation and VerticalAlignment continue the underscore-prefixed group.
        /// </summary>
        internal static string UltraFlowLayoutManager_ActionList_P_Orientation_DisplayName
        {
            get { return ResourceManager.GetString("UltraFlowLayoutManager_ActionList_P_Orientation_DisplayName", resourceCulture); }
        }

        internal static string UltraFlowLayoutManager_ActionList_P_VerticalAlignment_DisplayName
        {
            get { return ResourceManager.GetString("UltraFlowLayoutManager_ActionList_P_VerticalAlignment_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Sorted after the underscore-prefixed keys because, ignoring case, the underscore orders
        /// before the letter A.
        /// </summary>
        internal static string UltraFlowLayoutManagerActionList_P_ContainerControl_DisplayName
        {
            get { return ResourceManager.GetString("UltraFlowLayoutManagerActionList_P_ContainerControl_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins the UltraFormattedLinkLabelActionList entries, which repeat the EditButtonsLeft
        /// and EditButtonsRight Description/DisplayName pairs seen under UltraEditorActionListBase
        /// but under their own keys, so localizing one set does not localize the other.
        /// </summary>
        internal static string UltraFormattedLinkLabelActionList_M_EditButtonsLeft_Description
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsLeft_Description", resourceCulture); }
        }

        internal static string UltraFormattedLinkLabelActionList_M_EditButtonsLeft_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsLeft_DisplayName", resourceCulture); }
        }

        internal static string UltraFormattedLinkLabelActionList_M_EditButtonsRight_Description
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsRight_Description", resourceCulture); }
        }

        internal static string UltraFormattedLinkLabelActionList_M_EditButtonsRight_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsRight_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// P_ display-name entries for the formatted link label start here and run through
        /// WrapText.
        /// </summary>
        internal static string UltraFormattedLinkLabelActionList_P_AutoSize_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_P_AutoSize_DisplayName", resourceCulture); }
        }

        internal static string UltraFormattedLinkLabelActionList_P_BorderStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_P_BorderStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// TextHAlign and TextVAlign are separate keys differing by one letter; swapping them in a
        /// literal would return the other alignment's text without any error.
        /// </summary>
        internal static string UltraFormattedLinkLabelActionList_P_TextHAlign_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_P_TextHAlign_DisplayName", resourceCulture); }
        }

        internal static string UltraFormattedLinkLabelActionList_P_TextVAlign_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_P_TextVAlign_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Value and WrapText end the link label group.
        /// </summary>
        internal static string UltraFormattedLinkLabelActionList_P_Value_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_P_Value_DisplayName", resourceCulture); }
        }

        internal static string UltraFormattedLinkLabelActionList_P_WrapText_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormattedLinkLabelActionList_P_WrapText_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins three UltraFormManagerActionList entries; "Formatted" sorts before "FormManager"
        /// because, ignoring case, a comes before m.
        /// </summary>
        internal static string UltraFormManagerActionList_P_FormDisplayStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormManagerActionList_P_FormDisplayStyle_DisplayName", resourceCulture); }
        }

        internal static string UltraFormManagerActionList_P_Style_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormManagerActionList_P_Style_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// UseOsThemes ends the form manager group.
        /// </summary>
        internal static string UltraFormManagerActionList_P_UseOsThemes_DisplayName
        {
            get { return ResourceManager.GetString("UltraFormManagerActionList_P_UseOsThemes_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins three UltraGridBagLayoutManager_ActionList_ entries; "GridBag" sorts before
        /// "GridBase" because g comes before s.
        /// </summary>
        internal static string UltraGridBagLayoutManager_ActionList_P_ContainerControl_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBagLayoutManager_ActionList_P_ContainerControl_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBagLayoutManager_ActionList_P_ExpandToFitHeight_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBagLayoutManager_ActionList_P_ExpandToFitHeight_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBagLayoutManager_ActionList_P_ExpandToFitWidth_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBagLayoutManager_ActionList_P_ExpandToFitWidth_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// UndoAction keys differ in shape from the action-list keys; they are still plain lookups
        /// returning whatever text the resource holds, or null if it is absent.
        /// </summary>
        internal static string UltraGridBagLayoutPanel_UndoAction_AddControlToPanel
        {
            get { return ResourceManager.GetString("UltraGridBagLayoutPanel_UndoAction_AddControlToPanel", resourceCulture); }
        }

        internal static string UltraGridBagLayoutPanel_UndoAction_MoveControlWithinPanel
        {
            get { return ResourceManager.GetString("UltraGridBagLayoutPanel_UndoAction_MoveControlWithinPanel", resourceCulture); }
        }

        /// <summary>
        /// UltraGridBagLayoutPanelActionList uses the same ExpandToFitHeight and ExpandToFitWidth
        /// suffixes as the manager keys above, but without the underscore before ActionList, so
        /// they are different entries.
        /// </summary>
        internal static string UltraGridBagLayoutPanelActionList_P_ExpandToFitHeight_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBagLayoutPanelActionList_P_ExpandToFitHeight_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBagLayoutPanelActionList_P_ExpandToFitWidth_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBagLayoutPanelActionList_P_ExpandToFitWidth_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins the UltraGridBaseActionList entries: an M_ Description/DisplayName pair, then P_
        /// entries, one of which (Columns) also has a Description.
        /// </summary>
        internal static string UltraGridBaseActionList_M_ShowDesignerDialog_Description
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_M_ShowDesignerDialog_Description", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_M_ShowDesignerDialog_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_M_ShowDesignerDialog_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_AutoEdit_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_AutoEdit_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// P_Columns is the only P_ key in this group with both a Description and a DisplayName
        /// entry.
        /// </summary>
        internal static string UltraGridBaseActionList_P_Columns_Description
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_Columns_Description", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_Columns_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_Columns_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// DataMember and DataSource are looked up separately; order between them comes only from
        /// key sorting.
        /// </summary>
        internal static string UltraGridBaseActionList_P_DataMember_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DataMember_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_DataSource_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DataSource_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Keys with DisplayLayout segments nest several names; the lookup does not split or
        /// interpret them.
        /// </summary>
        internal static string UltraGridBaseActionList_P_DisplayLayout_CaptionVisible_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DisplayLayout_CaptionVisible_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// This key has the deepest nesting in the group (DisplayLayout_Override_WrapHeaderText),
        /// and any change to one segment breaks the match.
        /// </summary>
        internal static string UltraGridBaseActionList_P_DisplayLayout_Override_WrapHeaderText_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DisplayLayout_Override_WrapHeaderText_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_DisplayLayout_ViewStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DisplayLayout_ViewStyle_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// DisplayMember, DisplayStyle, Dock, DropDownStyle, LimitToList and ValueMember follow as
        /// plain display-name lookups.
        /// </summary>
        internal static string UltraGridBaseActionList_P_DisplayMember_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DisplayMember_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_DisplayStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DisplayStyle_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_Dock_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_Dock_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_DropDownStyle_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_DropDownStyle_DisplayName", resourceCulture); }
        }

        internal static string UltraGridBaseActionList_P_LimitToList_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_LimitToList_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// ValueMember ends the UltraGridBaseActionList entries.
        /// </summary>
        internal static string UltraGridBaseActionList_P_ValueMember_DisplayName
        {
            get { return ResourceManager.GetString("UltraGridBaseActionList_P_ValueMember_DisplayName", resourceCulture); }
        }

        /// <summary>
        /// Begins five UltraGridDesigner_btn_ entries; each returns a short label through the same
        /// uncached lookup.
        /// </summary>
        internal static string UltraGridDesigner_btn_Apply
        {
            get { return ResourceManager.GetString("UltraGridDesigner_btn_Apply", resourceCulture); }
        }

        internal static string UltraGridDesigner_btn_Cancel
        {
            get { return ResourceManager.GetString("UltraGridDesigner_btn_Cancel", resourceCulture); }
        }

        internal static string UltraGridDesigner_btn_OK
        {
            get { return ResourceManager.GetString("UltraGridDesigner_btn_OK", resourceCulture); }
        }

        internal static string UltraGridDesigner_btn_OpenInBrowser
        {
            get { return ResourceManager.GetString("UltraGridDesigner_btn_OpenInBrowser", resourceCulture); }
        }

        /// <summary>
        /// Preferences ends the button group; UltraGridDesignerApply... sorts next because,
        /// ignoring case, the underscore comes before A.
        /// </summary>
        internal static string UltraGridDesigner_btn_Preferences
        {
            get { return ResourceManager.GetString("UltraGridDesigner_btn_Preferences", resourceCulture); }
        }

        /// <summary>
        /// Message and Title keys come in pairs (ApplyPreset, ApplyPresetToPreview,
        /// BindToDataSourcePrompt, CantApplyPreset). Each half is fetched independently, so a
        /// caller showing both should be ready for either to be null on its own.
        /// </summary>
        internal static string UltraGridDesignerApplyPresetErrorMessage
        {
            get { return ResourceManager.GetString("UltraGridDesignerApplyPresetErrorMessage", resourceCulture); }
        }

        internal static string UltraGridDesignerApplyPresetErrorTitle
        {
            get { return ResourceManager.GetString("UltraGridDesignerApplyPresetErrorTitle", resourceCulture); }
        }

        /// <summary>
        /// The ToPreview pair repeats the ApplyPreset pair with longer keys; the shorter key is not
        /// a prefix lookup and never matches the longer entry.
        /// </summary>
        internal static string UltraGridDesignerApplyPresetToPreviewErrorMessage
        {
            get { return ResourceManager.GetString("UltraGridDesignerApplyPresetToPreviewErrorMessage", resourceCulture); }
        }

        internal static string UltraGridDesignerApplyPresetToPreviewErrorTitle
        {
            get { return ResourceManager.GetString("UltraGridDesignerApplyPresetToPreviewErrorTitle", resourceCulture); }
        }

        /// <summary>
        /// Single entry for the band property grid title.
        /// </summary>
        internal static string UltraGridDesignerBandPropertyGridTitle
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandPropertyGridTitle", resourceCulture); }
        }

        /// <summary>
        /// Begins the UltraGridDesignerBandsAndColumns entries: one btn_ key, eight numbered
        /// lbl_Heading keys and a lbl_Title key.
        /// </summary>
        internal static string UltraGridDesignerBandsAndColumns_btn_DataSchema
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_btn_DataSchema", resourceCulture); }
        }

        /// <summary>
        /// Heading numbers are part of each key literal; nothing here computes them, so adding a
        /// ninth heading needs its own property and resource entry.
        /// </summary>
        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading1
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading1", resourceCulture); }
        }

        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading2
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading2", resourceCulture); }
        }

        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading3
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading3", resourceCulture); }
        }

        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading4
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading4", resourceCulture); }
        }

        /// <summary>
        /// Heading5 through Heading8 continue the numbered series, each a separate lookup.
        /// </summary>
        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading5
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading5", resourceCulture); }
        }

        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading6
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading6", resourceCulture); }
        }

        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading7
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading7", resourceCulture); }
        }

        internal static string UltraGridDesignerBandsAndColumns_lbl_Heading8
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Heading8", resourceCulture); }
        }

        /// <summary>
        /// lbl_Title sorts after the numbered headings because, ignoring case, H comes before T.
        /// </summary>
        internal static string UltraGridDesignerBandsAndColumns_lbl_Title
        {
            get { return ResourceManager.GetString("UltraGridDesignerBandsAndColumns_lbl_Title", resourceCulture); }
        }

        /// <summary>
        /// Begins the UltraGridDesignerBasicSettings entries: four btn_ keys, then numbered
        /// headings, each with _1 and _2 sub-entries, then SubTitle and Title.
        /// </summary>
        internal static string UltraGridDesignerBasicSettings_btn_AppearanceBrowser
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_btn_AppearanceBrowser", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_btn_DataSchema
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_btn_DataSchema", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_btn_FeaturePicker
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_btn_FeaturePicker", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_btn_Presets
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_btn_Presets", resourceCulture); }
        }

        /// <summary>
        /// Sub-entries are separate keys: for example, Heading1, Heading1_1 and Heading1_2 are
        /// three lookups, and a missing Heading1_2 returns null without affecting Heading1.
        /// </summary>
        internal static string UltraGridDesignerBasicSettings_lbl_Heading1
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading1", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading1_1
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading1_1", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading1_2
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading1_2", resourceCulture); }
        }

        /// <summary>
        /// The Heading2 series repeats the same three-key shape.
        /// </summary>
        internal static string UltraGridDesignerBasicSettings_lbl_Heading2
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading2", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading2_1
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading2_1", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading2_2
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading2_2", resourceCulture); }
        }

        /// <summary>
        /// The Heading3 series repeats the same three-key shape.
        /// </summary>
        internal static string UltraGridDesignerBasicSettings_lbl_Heading3
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading3", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading3_1
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading3_1", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading3_2
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading3_2", resourceCulture); }
        }

        /// <summary>
        /// The Heading4 series is the last numbered heading group for basic settings.
        /// </summary>
        internal static string UltraGridDesignerBasicSettings_lbl_Heading4
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading4", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading4_1
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading4_1", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Heading4_2
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Heading4_2", resourceCulture); }
        }

        /// <summary>
        /// SubTitle sorts before Title, so it is listed first; the two are read through separate
        /// calls.
        /// </summary>
        internal static string UltraGridDesignerBasicSettings_lbl_SubTitle
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_SubTitle", resourceCulture); }
        }

        internal static string UltraGridDesignerBasicSettings_lbl_Title
        {
            get { return ResourceManager.GetString("UltraGridDesignerBasicSettings_lbl_Title", resourceCulture); }
        }

        /// <summary>
        /// The BindToDataSource prompt pair follows the same independent Message/Title lookup rule
        /// as the preset pairs.
        /// </summary>
        internal static string UltraGridDesignerBindToDataSourcePromptMessage
        {
            get { return ResourceManager.GetString("UltraGridDesignerBindToDataSourcePromptMessage", resourceCulture); }
        }

        internal static string UltraGridDesignerBindToDataSourcePromptTitle
        {
            get { return ResourceManager.GetString("UltraGridDesignerBindToDataSourcePromptTitle", resourceCulture); }
        }

        /// <summary>
        /// CantApplyPreset message and title end the Message/Title pairs in this section.
        /// </summary>
        internal static string UltraGridDesignerCantApplyPresetMessage
        {
            get { return ResourceManager.GetString("UltraGridDesignerCantApplyPresetMessage", resourceCulture); }
        }

        internal static string UltraGridDesignerCantApplyPresetTitle
        {
            get { return ResourceManager.GetString("UltraGridDesignerCantApplyPresetTitle", resourceCulture); }
        }

        /// <summary>
        /// Begins the UltraGridDesignerColArrangement entries with a btn_ key, then a numbered
        /// heading.
        /// </summary>
        internal static string UltraGridDesignerColArrangement_btn_DesignNow
        {
            get { return ResourceManager.GetString("UltraGridDesignerColArrangement_btn_DesignNow", resourceCulture); }
        }

        /// <summary>
        /// Last entry in the class; a new key added after it should keep the case-insensitive key
        /// order and follow the same pattern, with the property name equal to the literal passed to
        /// GetString.
        /// </summary>
        internal static string UltraGridDesignerColArrangement_lbl_Heading1
        {
            get { return ResourceManager.GetString("UltraGridDesignerColArrangement_lbl_Heading1", resourceCulture); }
        }
    }
}
