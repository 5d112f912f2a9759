/*
 * Serves named string resources as read-only static properties of the internal partial class
 * strings. Each property fetches its text at call time through the class's ResourceManager,
 * passing a key literal spelled exactly like the property name together with the shared static
 * resourceCulture. Because every getter reads that one culture member, changing it changes the
 * language of every later read at once. Data flows from the caller, to the getter, to
 * ResourceManager.GetString, and back unchanged, with no caching, formatting or null check in
 * between. Keys fall into families by prefix (CarouselDesigner_, ColumnEditorPage_,
 * ColumnSetLayout_), and each family member is a separate resource entry.
 */
namespace Infragistics.Win.Design
{
    internal partial class strings
    {
        /// <summary>
        /// The key is a plain string literal, so renaming this property does not rename the
        /// resource. The literal and the resource entry must change together, because the compiler
        /// cannot check that they match. For a standard ResourceManager, a key missing from the
        /// resources gives null rather than an exception, so a typo only shows up as blank or
        /// missing text wherever the value is displayed.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_DrawPath
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_DrawPath", resourceCulture);
            }
        }

        /// <summary>
        /// When resourceCulture is null, a standard ResourceManager uses the current thread's UI
        /// culture. When it is set, for example to de-AT, the lookup tries de-AT, then de, then the
        /// neutral resources, and returns the first match. A missing translation therefore falls
        /// back to a less specific culture instead of failing.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_ItemHeight
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_ItemHeight", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup repeats on every read and nothing is stored in this class. If resourceCulture
        /// changes between two reads, the same property can return different text. Code that needs
        /// one consistent value across a form should read the property once and keep the result.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_ItemSettings
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_ItemSettings", resourceCulture);
            }
        }

        /// <summary>
        /// The fully qualified global:: path reaches the static ResourceManager even if a closer
        /// type or namespace named Infragistics would shadow the unqualified name inside this
        /// namespace.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_ItemSize
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_ItemSize", resourceCulture);
            }
        }

        /// <summary>
        /// There is no setter, so a caller cannot replace this text through the property. Changing
        /// what is shown means editing the resource entry whose key matches the literal below, for
        /// each culture that carries it.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_ItemSlots
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_ItemSlots", resourceCulture);
            }
        }

        /// <summary>
        /// The ItemWidth, ItemHeight and ItemSize keys are three independent entries, and nothing
        /// here derives one from another. Each must exist in the neutral resources, or reading it
        /// returns null for every culture that falls back that far.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_ItemWidth
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_ItemWidth", resourceCulture);
            }
        }

        /// <summary>
        /// A standard ResourceManager matches keys case-sensitively unless its IgnoreCase flag is
        /// set. An entry stored as CarouselDesigner_Form_ControlProperties_Maintainaspectratio
        /// would not be found by this literal, and the getter would return null.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_MaintainAspectRatio
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_MaintainAspectRatio", resourceCulture);
            }
        }

        /// <summary>
        /// GetString expects the entry to hold a string. If the resource under this key holds some
        /// other type, such as an image or a stream, a standard ResourceManager throws
        /// InvalidOperationException from this getter instead of returning a value.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_PathColor
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_PathColor", resourceCulture);
            }
        }

        /// <summary>
        /// DrawPath and PathDrawing are distinct keys that share words in a different order.
        /// Swapping the two literals would compile and silently swap the two texts, so check each
        /// literal against its own property name when editing.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_PathDrawing
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_PathDrawing", resourceCulture);
            }
        }

        /// <summary>
        /// PathColor, PathThickness and the other ControlProperties keys make up eleven entries
        /// under the same prefix, counting Tab_Caption. Adding a new one means adding both a
        /// property here and a resource entry with the identical name.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_PathThickness
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_PathThickness", resourceCulture);
            }
        }

        /// <summary>
        /// Tab_Caption occurs under ControlProperties, DesignerOptions and PathStops. Each full key
        /// is its own entry, so the shared suffix gives no common value and each must be filled in
        /// separately.
        /// </summary>
        internal static string CarouselDesigner_Form_ControlProperties_Tab_Caption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_ControlProperties_Tab_Caption", resourceCulture);
            }
        }

        /// <summary>
        /// The DesignerOptions family holds six Show keys (ItemSlots, OpacityStops, PathEnd,
        /// PathPoints, PathStart, ScalingStops) plus Tab_Caption. Each getter resolves only its own
        /// key, so a missing entry affects that one text and no other.
        /// </summary>
        internal static string CarouselDesigner_Form_DesignerOptions_ShowItemSlots
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_DesignerOptions_ShowItemSlots", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_DesignerOptions_ShowOpacityStops
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_DesignerOptions_ShowOpacityStops", resourceCulture);
            }
        }

        /// <summary>
        /// ShowPathEnd and ShowPathStart differ only in the last word. Keeping each literal
        /// identical to its property name avoids reading the start text where the end text was
        /// meant.
        /// </summary>
        internal static string CarouselDesigner_Form_DesignerOptions_ShowPathEnd
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_DesignerOptions_ShowPathEnd", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_DesignerOptions_ShowPathPoints
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_DesignerOptions_ShowPathPoints", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_DesignerOptions_ShowPathStart
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_DesignerOptions_ShowPathStart", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_DesignerOptions_ShowScalingStops
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_DesignerOptions_ShowScalingStops", resourceCulture);
            }
        }

        /// <summary>
        /// The text is whatever the resource entry under this key holds for the resolved culture.
        /// This property adds no prefix, suffix or formatting of its own.
        /// </summary>
        internal static string CarouselDesigner_Form_DesignerOptions_Tab_Caption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_DesignerOptions_Tab_Caption", resourceCulture);
            }
        }

        /// <summary>
        /// The OpacityStops group caption and its X and Y axis captions are three separate keys, so
        /// a caller that labels a group and both axes makes three independent lookups, each with
        /// its own fallback.
        /// </summary>
        internal static string CarouselDesigner_Form_PathStops_OpacityStopsGroupCaption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_OpacityStopsGroupCaption", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_PathStops_OpacityStopsXAxisCaption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_OpacityStopsXAxisCaption", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_PathStops_OpacityStopsYAxisCaption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_OpacityStopsYAxisCaption", resourceCulture);
            }
        }

        /// <summary>
        /// RemoveAllOpacityStopsButton and RemoveOpacityStopButton differ by All and by the plural
        /// Stops, not just one word. Both literals must be copied exactly as they stand.
        /// </summary>
        internal static string CarouselDesigner_Form_PathStops_RemoveAllOpacityStopsButton
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_RemoveAllOpacityStopsButton", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_PathStops_RemoveAllScalingStopsButton
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_RemoveAllScalingStopsButton", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_PathStops_RemoveOpacityStopButton
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_RemoveOpacityStopButton", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_PathStops_RemoveScalingStopButton
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_RemoveScalingStopButton", resourceCulture);
            }
        }

        /// <summary>
        /// The ScalingStops entries match the OpacityStops ones key for key: group caption, X axis
        /// caption, Y axis caption, and the Remove and RemoveAll buttons. Adding a key on one side
        /// does not add it on the other.
        /// </summary>
        internal static string CarouselDesigner_Form_PathStops_ScalingStopsGroupCaption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_ScalingStopsGroupCaption", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_PathStops_ScalingStopsXAxisCaption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_ScalingStopsXAxisCaption", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_PathStops_ScalingStopsYAxisCaption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_ScalingStopsYAxisCaption", resourceCulture);
            }
        }

        /// <summary>
        /// If neither the requested culture nor the neutral resources can be found at all, a
        /// standard ResourceManager throws MissingManifestResourceException from this getter
        /// instead of returning null.
        /// </summary>
        internal static string CarouselDesigner_Form_PathStops_Tab_Caption
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_PathStops_Tab_Caption", resourceCulture);
            }
        }

        /// <summary>
        /// FlipH and FlipV are separate keys that differ only in the final letter. Because the key
        /// comparison is exact, the case of that letter matters as well.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Button_FlipH
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_FlipH", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_Ribbon_Button_FlipV
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_FlipV", resourceCulture);
            }
        }

        /// <summary>
        /// The Ribbon button keys Open, Save and SaveAs are independent. SaveAs does not fall back
        /// to Save when its own entry is missing, because the lookup does no prefix matching.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Button_Open
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_Open", resourceCulture);
            }
        }

        /// <summary>
        /// Ribbon_Button_PathDataPresets and Ribbon_Group_PathDataPresets share their final segment
        /// but are different keys, so each can carry different text.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Button_PathDataPresets
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_PathDataPresets", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_Ribbon_Button_PathOpacityStopsPresets
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_PathOpacityStopsPresets", resourceCulture);
            }
        }

        /// <summary>
        /// The button key here is PathScalingStopsPresets, and the opacity button above is
        /// PathOpacityStopsPresets. Both contain Stops, which the opacity group key below does not.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Button_PathScalingStopsPresets
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_PathScalingStopsPresets", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_Ribbon_Button_Reverse
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_Reverse", resourceCulture);
            }
        }

        /// <summary>
        /// Save here is under CarouselDesigner_Form_Ribbon_Button_, while the load/save dialog uses
        /// LoadSaveDialog_Save_ButtonText and LoadSaveDialog_Save_Title. All three are distinct
        /// entries even though they share the word Save.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Button_Save
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_Save", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_Ribbon_Button_SaveAs
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Button_SaveAs", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_Ribbon_Group_LoadSave
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Group_LoadSave", resourceCulture);
            }
        }

        /// <summary>
        /// PathActions and LoadSave are two of the five Ribbon_Group keys (LoadSave, PathActions,
        /// PathDataPresets, PathOpacityPresets, PathScalingStopsPresets). Each is resolved on its
        /// own.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Group_PathActions
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Group_PathActions", resourceCulture);
            }
        }

        internal static string CarouselDesigner_Form_Ribbon_Group_PathDataPresets
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Group_PathDataPresets", resourceCulture);
            }
        }

        /// <summary>
        /// The group key ends in PathOpacityPresets without Stops, while the matching button key
        /// ends in PathOpacityStopsPresets. Copy the literals as they stand, since rewriting either
        /// spelling to match the other would miss the existing entry.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Group_PathOpacityPresets
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Group_PathOpacityPresets", resourceCulture);
            }
        }

        /// <summary>
        /// This group key keeps Stops (PathScalingStopsPresets), unlike the opacity group key
        /// above, so the two group keys do not follow one pattern and cannot be built from a shared
        /// template.
        /// </summary>
        internal static string CarouselDesigner_Form_Ribbon_Group_PathScalingStopsPresets
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Ribbon_Group_PathScalingStopsPresets", resourceCulture);
            }
        }

        /// <summary>
        /// Title sits directly under CarouselDesigner_Form_ rather than inside a tab, ribbon or
        /// dialog segment. Its key is only the prefix plus Title.
        /// </summary>
        internal static string CarouselDesigner_Form_Title
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_Form_Title", resourceCulture);
            }
        }

        /// <summary>
        /// LoadSaveDialog_FileFormat_ has three keys: Binary, Xml and GroupLabel. The label is a
        /// separate entry from either option, so an empty label does not affect the option texts.
        /// </summary>
        internal static string CarouselDesigner_LoadSaveDialog_FileFormat_Binary
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_FileFormat_Binary", resourceCulture);
            }
        }

        internal static string CarouselDesigner_LoadSaveDialog_FileFormat_GroupLabel
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_FileFormat_GroupLabel", resourceCulture);
            }
        }

        internal static string CarouselDesigner_LoadSaveDialog_FileFormat_Xml
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_FileFormat_Xml", resourceCulture);
            }
        }

        /// <summary>
        /// Load_ButtonText and Load_Title are separate entries, as are Save_ButtonText and
        /// Save_Title below, so the dialog's button and title texts can differ per culture.
        /// </summary>
        internal static string CarouselDesigner_LoadSaveDialog_Load_ButtonText
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_Load_ButtonText", resourceCulture);
            }
        }

        internal static string CarouselDesigner_LoadSaveDialog_Load_Title
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_Load_Title", resourceCulture);
            }
        }

        /// <summary>
        /// LoadSaveDialog_PropertyCategories_GroupLabel is not part of the
        /// CarouselDesigner_PropertyCategories_ family below. Its key contains the LoadSaveDialog_
        /// segment, so it cannot be reached by a key built from that family's prefix.
        /// </summary>
        internal static string CarouselDesigner_LoadSaveDialog_PropertyCategories_GroupLabel
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_PropertyCategories_GroupLabel", resourceCulture);
            }
        }

        internal static string CarouselDesigner_LoadSaveDialog_Save_ButtonText
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_Save_ButtonText", resourceCulture);
            }
        }

        internal static string CarouselDesigner_LoadSaveDialog_Save_Title
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_LoadSaveDialog_Save_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The CarouselDesigner_PropertyCategories_ family has eight keys: All, General, Items,
        /// Path, PathData, PathGeneral, PathOpacityStops and PathScalingStops. Each property
        /// resolves only its own key.
        /// </summary>
        internal static string CarouselDesigner_PropertyCategories_All
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_All", resourceCulture);
            }
        }

        internal static string CarouselDesigner_PropertyCategories_General
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_General", resourceCulture);
            }
        }

        internal static string CarouselDesigner_PropertyCategories_Items
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_Items", resourceCulture);
            }
        }

        /// <summary>
        /// Path is a whole key segment here, and PathData, PathGeneral and the others are longer
        /// keys, not children of it. A standard ResourceManager looks up only the exact name and
        /// never trims a suffix to find a shorter entry.
        /// </summary>
        internal static string CarouselDesigner_PropertyCategories_Path
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_Path", resourceCulture);
            }
        }

        internal static string CarouselDesigner_PropertyCategories_PathData
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_PathData", resourceCulture);
            }
        }

        internal static string CarouselDesigner_PropertyCategories_PathGeneral
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_PathGeneral", resourceCulture);
            }
        }

        internal static string CarouselDesigner_PropertyCategories_PathOpacityStops
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_PathOpacityStops", resourceCulture);
            }
        }

        /// <summary>
        /// PathOpacityStops and PathScalingStops under PropertyCategories differ from the
        /// PathStops_ tab keys above. The same words in a different segment make a separate entry.
        /// </summary>
        internal static string CarouselDesigner_PropertyCategories_PathScalingStops
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("CarouselDesigner_PropertyCategories_PathScalingStops", resourceCulture);
            }
        }

        /// <summary>
        /// ColumnEditorPage_ keys start a new family that shares nothing with the CarouselDesigner_
        /// keys above except the lookup path through ResourceManager and resourceCulture.
        /// </summary>
        internal static string ColumnEditorPage_AddUnbound
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnEditorPage_AddUnbound", resourceCulture);
            }
        }

        internal static string ColumnEditorPage_ColumnHeader
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnEditorPage_ColumnHeader", resourceCulture);
            }
        }

        internal static string ColumnEditorPage_RemoveUnbound
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnEditorPage_RemoveUnbound", resourceCulture);
            }
        }

        /// <summary>
        /// Title_1, Title_2 and Title_2_MultiColumns are three unrelated keys as far as the
        /// resource manager is concerned. The shared stem gives no fallback from one to another, so
        /// Title_2_MultiColumns must exist as its own entry.
        /// </summary>
        internal static string ColumnEditorPage_Title_1
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnEditorPage_Title_1", resourceCulture);
            }
        }

        internal static string ColumnEditorPage_Title_2
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnEditorPage_Title_2", resourceCulture);
            }
        }

        internal static string ColumnEditorPage_Title_2_MultiColumns
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnEditorPage_Title_2_MultiColumns", resourceCulture);
            }
        }

        /// <summary>
        /// ColumnSetLayout_AllowCellSizing is a key on its own, separate from the five suffixed
        /// keys after it (Both, Default, Horizontal, None, Vertical).
        /// </summary>
        internal static string ColumnSetLayout_AllowCellSizing
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSizing", resourceCulture);
            }
        }

        /// <summary>
        /// The same five suffixes also appear under ColumnSetLayout_Enum_LayoutSizing_ and
        /// ColumnSetLayout_AllowLabelSizing_. Those are different keys, so editing the Both text
        /// here leaves the other two Both entries unchanged.
        /// </summary>
        internal static string ColumnSetLayout_AllowCellSizing_Both
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSizing_Both", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSizing_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSizing_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSizing_Horizontal
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSizing_Horizontal", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSizing_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSizing_None", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSizing_Vertical
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSizing_Vertical", resourceCulture);
            }
        }

        /// <summary>
        /// AllowCellSpanSizing has five suffixed keys: AllowAll, AllowSpanXChange,
        /// AllowSpanYChange, Default and None. The same five appear under AllowLabelSpanSizing_ and
        /// Enum_GridBagLayoutAllowSpanSizing_, each as a separate entry.
        /// </summary>
        internal static string ColumnSetLayout_AllowCellSpanSizing
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSpanSizing", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSpanSizing_AllowAll
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSpanSizing_AllowAll", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSpanSizing_AllowSpanXChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSpanSizing_AllowSpanXChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSpanSizing_AllowSpanYChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSpanSizing_AllowSpanYChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSpanSizing_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSpanSizing_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowCellSpanSizing_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowCellSpanSizing_None", resourceCulture);
            }
        }

        /// <summary>
        /// AllowColMoving uses AllowOriginXChange and AllowOriginYChange where the span keys use
        /// AllowSpanXChange and AllowSpanYChange. Copying a suffix from the wrong family produces a
        /// key that is not found.
        /// </summary>
        internal static string ColumnSetLayout_AllowColMoving
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowColMoving", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowColMoving_AllowAll
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowColMoving_AllowAll", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowColMoving_AllowOriginXChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowColMoving_AllowOriginXChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowColMoving_AllowOriginYChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowColMoving_AllowOriginYChange", resourceCulture);
            }
        }

        /// <summary>
        /// Default occurs as a suffix in many ColumnSetLayout_ families. Each full key is looked up
        /// exactly, so one Default entry never substitutes for another.
        /// </summary>
        internal static string ColumnSetLayout_AllowColMoving_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowColMoving_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowColMoving_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowColMoving_None", resourceCulture);
            }
        }

        /// <summary>
        /// AllowLabelSizing and its five suffixed keys have the same shape as AllowCellSizing and
        /// its suffixes. Only the Cell or Label segment tells the keys apart, so that segment must
        /// be correct in each literal.
        /// </summary>
        internal static string ColumnSetLayout_AllowLabelSizing
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSizing", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSizing_Both
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSizing_Both", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSizing_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSizing_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSizing_Horizontal
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSizing_Horizontal", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSizing_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSizing_None", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSizing_Vertical
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSizing_Vertical", resourceCulture);
            }
        }

        /// <summary>
        /// AllowLabelSpanSizing and its suffixes parallel AllowCellSpanSizing. A missing entry here
        /// does not borrow the Cell text; it returns null or a fallback culture's value for this
        /// key alone.
        /// </summary>
        internal static string ColumnSetLayout_AllowLabelSpanSizing
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSpanSizing", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSpanSizing_AllowAll
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSpanSizing_AllowAll", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSpanSizing_AllowSpanXChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSpanSizing_AllowSpanXChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSpanSizing_AllowSpanYChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSpanSizing_AllowSpanYChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSpanSizing_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSpanSizing_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_AllowLabelSpanSizing_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_AllowLabelSpanSizing_None", resourceCulture);
            }
        }

        /// <summary>
        /// ArrangeColumns and ArrangeColumnsTooltip are separate keys, so the tooltip text can be
        /// changed or translated without affecting the main text.
        /// </summary>
        internal static string ColumnSetLayout_ArrangeColumns
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_ArrangeColumns", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_ArrangeColumnsTooltip
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_ArrangeColumnsTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// The Enum_GridBagLayoutAllowMoving_ keys have the same suffixes as AllowColMoving_ above.
        /// Both sets exist as distinct entries, and nothing here maps one to the other.
        /// </summary>
        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowMoving_AllowAll
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowMoving_AllowAll", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowMoving_AllowOriginXChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowMoving_AllowOriginXChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowMoving_AllowOriginYChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowMoving_AllowOriginYChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowMoving_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowMoving_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowMoving_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowMoving_None", resourceCulture);
            }
        }

        /// <summary>
        /// Enum_GridBagLayoutAllowSpanSizing_ is the third family with the AllowAll,
        /// AllowSpanXChange, AllowSpanYChange, Default and None suffixes, next to
        /// AllowCellSpanSizing_ and AllowLabelSpanSizing_.
        /// </summary>
        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_AllowAll
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_AllowAll", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_AllowSpanXChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_AllowSpanXChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_AllowSpanYChange
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_AllowSpanYChange", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_GridBagLayoutAllowSpanSizing_None", resourceCulture);
            }
        }

        /// <summary>
        /// Enum_LayoutSizing_ has the five sizing suffixes (Both, Default, Horizontal, None,
        /// Vertical) with no Cell or Label segment in the key.
        /// </summary>
        internal static string ColumnSetLayout_Enum_LayoutSizing_Both
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_LayoutSizing_Both", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_LayoutSizing_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_LayoutSizing_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_LayoutSizing_Horizontal
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_LayoutSizing_Horizontal", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_LayoutSizing_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_LayoutSizing_None", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_LayoutSizing_Vertical
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_LayoutSizing_Vertical", resourceCulture);
            }
        }

        /// <summary>
        /// Enum_NodeLayoutLabelPosition_ has seven keys: Bottom, Default, LabelOnly, Left, None,
        /// Right and Top. ColumnSetLayout_LabelPosition_ below has the same seven as separate
        /// entries.
        /// </summary>
        internal static string ColumnSetLayout_Enum_NodeLayoutLabelPosition_Bottom
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelPosition_Bottom", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelPosition_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelPosition_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelPosition_LabelOnly
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelPosition_LabelOnly", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelPosition_Left
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelPosition_Left", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelPosition_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelPosition_None", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelPosition_Right
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelPosition_Right", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelPosition_Top
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelPosition_Top", resourceCulture);
            }
        }

        /// <summary>
        /// Enum_NodeLayoutLabelStyle_ has three keys (Default, Separate, WithCellData), mirrored by
        /// ColumnSetLayout_LabelStyle_ below. Each pair is two entries, not one.
        /// </summary>
        internal static string ColumnSetLayout_Enum_NodeLayoutLabelStyle_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelStyle_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelStyle_Separate
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelStyle_Separate", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Enum_NodeLayoutLabelStyle_WithCellData
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Enum_NodeLayoutLabelStyle_WithCellData", resourceCulture);
            }
        }

        /// <summary>
        /// HorizontalSizeTooltip and HorizontalSpanTooltip differ only in Size versus Span. Each is
        /// resolved on its own, so each needs its own resource entry.
        /// </summary>
        internal static string ColumnSetLayout_HorizontalSizeTooltip
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_HorizontalSizeTooltip", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_HorizontalSpanTooltip
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_HorizontalSpanTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// ColumnSetLayout_LabelPosition, with no suffix, is a different key from
        /// ColumnSetLayout_Menu_LabelPosition further down and from each of the seven suffixed
        /// LabelPosition_ keys.
        /// </summary>
        internal static string ColumnSetLayout_LabelPosition
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelPosition_Bottom
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition_Bottom", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelPosition_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition_Default", resourceCulture);
            }
        }

        /// <summary>
        /// LabelOnly appears both here and under Enum_NodeLayoutLabelPosition_. Resolving one never
        /// returns the other's text, even if the two entries happen to hold the same words.
        /// </summary>
        internal static string ColumnSetLayout_LabelPosition_LabelOnly
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition_LabelOnly", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelPosition_Left
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition_Left", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelPosition_None
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition_None", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelPosition_Right
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition_Right", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelPosition_Top
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelPosition_Top", resourceCulture);
            }
        }

        /// <summary>
        /// ColumnSetLayout_LabelStyle is the bare key, and Default, Separate and WithCellData
        /// follow as three longer keys with their own entries.
        /// </summary>
        internal static string ColumnSetLayout_LabelStyle
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelStyle", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelStyle_Default
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelStyle_Default", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelStyle_Separate
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelStyle_Separate", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_LabelStyle_WithCellData
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_LabelStyle_WithCellData", resourceCulture);
            }
        }

        /// <summary>
        /// ColumnSetLayout_Menu_ has nine keys: AvailableColumns, ColumnSettings, HideAllColumns,
        /// HideColumn, LabelPosition, LayoutOptions, ResetLayout, SelectAllColumns and
        /// ShowAllColumns. Each is resolved independently.
        /// </summary>
        internal static string ColumnSetLayout_Menu_AvailableColumns
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_AvailableColumns", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Menu_ColumnSettings
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_ColumnSettings", resourceCulture);
            }
        }

        /// <summary>
        /// HideAllColumns and HideColumn differ by All and by plural versus singular. The literals
        /// must match these names exactly, or the lookup finds nothing.
        /// </summary>
        internal static string ColumnSetLayout_Menu_HideAllColumns
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_HideAllColumns", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Menu_HideColumn
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_HideColumn", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Menu_LabelPosition
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_LabelPosition", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Menu_LayoutOptions
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_LayoutOptions", resourceCulture);
            }
        }

        /// <summary>
        /// ResetLayout is an ordinary lookup like the others. Reading it has no effect beyond
        /// fetching the text for the current resourceCulture.
        /// </summary>
        internal static string ColumnSetLayout_Menu_ResetLayout
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_ResetLayout", resourceCulture);
            }
        }

        internal static string ColumnSetLayout_Menu_SelectAllColumns
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_SelectAllColumns", resourceCulture);
            }
        }

        /// <summary>
        /// ShowAllColumns and SelectAllColumns share the AllColumns ending but are separate
        /// entries, so a missing translation of one falls back on its own and does not borrow the
        /// other's text.
        /// </summary>
        internal static string ColumnSetLayout_Menu_ShowAllColumns
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Menu_ShowAllColumns", resourceCulture);
            }
        }

        /// <summary>
        /// Pane_AvailableColumns and Menu_AvailableColumns differ only in the Pane or Menu segment.
        /// They are two entries, so their texts can diverge per culture.
        /// </summary>
        internal static string ColumnSetLayout_Pane_AvailableColumns
        {
            get
            {
                return global::Infragistics.Win.Design.strings.ResourceManager.GetString("ColumnSetLayout_Pane_AvailableColumns", resourceCulture);
            }
        }
    }
}
