/*
 * Exposes read-only static string properties, each returning the localized text stored under a
 * resource key identical to the property's own name. Every getter makes one call to the class's
 * ResourceManager.GetString, passing that key and the class's resourceCulture field, and returns
 * the result unchanged. Nothing here caches, combines or formats the strings, and no property
 * depends on another, so members can be read in any order. The keys share the FeaturePicker_
 * prefix and then split into Desc_, lbl_ and Node_ families, each grouped by a feature name
 * followed by an optional value suffix.
 */
namespace Infragistics.Win.Design
{
    internal partial class strings
    {
        /// <summary>
        /// Starts the row-selection description keys. This getter and its siblings below differ
        /// only in the key text. A property works only while its name and the resource entry's name
        /// stay identical, because the key is a literal copy of the name and nothing checks the two
        /// against each other.
        /// </summary>
        internal static string FeaturePicker_Desc_Selection_Row_Extended
        {
            get
            {
                // GetString receives the key plus resourceCulture; when that culture is null,
                // ResourceManager uses the thread's CurrentUICulture. Changing that thread culture
                // between two reads can therefore make this same property return text in a
                // different language.
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Row_Extended", resourceCulture);
            }
        }

        /// <summary>
        /// The AutoDrag variant is its own resource entry, not the Extended text with something
        /// appended. Each property reads exactly one key, so editing the Extended entry leaves this
        /// one unchanged.
        /// </summary>
        internal static string FeaturePicker_Desc_Selection_Row_Extended_AutoDrag
        {
            get
            {
                // Because the key is a plain string literal, renaming this property without
                // renaming the resource entry still compiles. The mismatch shows up only at run
                // time, when GetString finds no entry under the old key.
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Row_Extended_AutoDrag", resourceCulture);
            }
        }

        /// <summary>
        /// If no resource set in the culture fallback chain holds this key, GetString returns null
        /// instead of throwing, and this getter passes that null straight to its caller.
        /// </summary>
        internal static string FeaturePicker_Desc_Selection_Row_No
        {
            get
            {
                // GetString throws InvalidOperationException when the entry under this key exists
                // but holds a non-string object. This getter does not catch it, so a mistyped
                // resource entry surfaces as an exception at the first read.
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Row_No", resourceCulture);
            }
        }

        /// <summary>
        /// Each read performs a fresh lookup, since no value is stored in this class.
        /// ResourceManager keeps the resource sets it has already loaded for each culture, so a
        /// repeated read searches an in-memory table rather than reloading resources.
        /// </summary>
        internal static string FeaturePicker_Desc_Selection_Row_Single
        {
            get
            {
                // Same pattern as the other selection entries: the returned value is whatever the
                // resources hold under this key, possibly null when the entry is absent.
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Row_Single", resourceCulture);
            }
        }

        /// <summary>
        /// SingleAutoDrag carries no underscore before AutoDrag, while Extended_AutoDrag does. The
        /// keys are compared exactly, so each property must keep its key spelled as shown.
        /// </summary>
        internal static string FeaturePicker_Desc_Selection_Row_SingleAutoDrag
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Selection_Row_SingleAutoDrag", resourceCulture);
            }
        }

        /// <summary>
        /// Opens the sorting entries. The bare Sorting key sits beside keys that add a value suffix
        /// (Default, MultiColumn, SingleColumn), the same parent-plus-values naming repeated by
        /// every group below.
        /// </summary>
        internal static string FeaturePicker_Desc_Sorting
        {
            get
            {
                // Lookup follows ResourceManager's fallback chain. For example, with
                // resourceCulture set to fr-CA, GetString tries fr-CA, then fr, then the neutral
                // resources, and returns the first match it finds for this key.
                return ResourceManager.GetString("FeaturePicker_Desc_Sorting", resourceCulture);
            }
        }

        /// <summary>
        /// The Default suffix is just part of the key text. This getter does not pick a default
        /// itself or fall back to any other sorting key when the entry is missing.
        /// </summary>
        internal static string FeaturePicker_Desc_Sorting_Default
        {
            get
            {
                // Reads a single key verbatim. A change in wording belongs in the resource files,
                // not here, because the getter adds nothing to the stored text.
                return ResourceManager.GetString("FeaturePicker_Desc_Sorting_Default", resourceCulture);
            }
        }

        /// <summary>
        /// Like every member here, this property is static and internal with only a getter, so
        /// callers inside the assembly can read it but never assign it.
        /// </summary>
        internal static string FeaturePicker_Desc_Sorting_MultiColumn
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Sorting_MultiColumn", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Sorting_SingleColumn
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Sorting_SingleColumn", resourceCulture);
            }
        }

        /// <summary>
        /// Opens the summaries entries. Under the bare Summaries key come three sub-families,
        /// AllowRowSummaries, GroupBySummaryDisplayStyle and SummaryDisplayArea, and each has its
        /// own parent key plus value-suffixed keys.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries", resourceCulture);
            }
        }

        /// <summary>
        /// Parent key of the AllowRowSummaries family. The value keys that follow extend this name
        /// with one more suffix, but no getter builds a key from another, so every property carries
        /// its complete key.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_AllowRowSummaries
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries", resourceCulture);
            }
        }

        /// <summary>
        /// Unless the manager's IgnoreCase setting is turned on, the key must match in case as well
        /// as spelling. For instance, a resource named ..._basedOnDataType would not be found by
        /// this getter.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_AllowRowSummaries_BasedOnDataType
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_BasedOnDataType", resourceCulture);
            }
        }

        /// <summary>
        /// Default here is one more value suffix of AllowRowSummaries. It reads its own entry and
        /// shares nothing with the Sorting or Updating Default keys.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_AllowRowSummaries_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_Default", resourceCulture);
            }
        }

        /// <summary>
        /// The False and True suffixes are plain key text. The getters return strings, not
        /// booleans, and any meaning attached to False or True is up to the stored text.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_AllowRowSummaries_False
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_False", resourceCulture);
            }
        }

        /// <summary>
        /// SingleSummary and SingleSummaryBasedOnDataType are separate entries, even though one key
        /// is a prefix of the other. ResourceManager matches whole keys, so the longer key never
        /// answers a lookup for the shorter one.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_AllowRowSummaries_SingleSummary
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_SingleSummary", resourceCulture);
            }
        }

        /// <summary>
        /// The longest AllowRowSummaries key. It is still a single GetString call, so a missing
        /// entry produces null here without affecting the neighbouring values.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_AllowRowSummaries_SingleSummaryBasedOnDataType
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_SingleSummaryBasedOnDataType", resourceCulture);
            }
        }

        /// <summary>
        /// Last value key of AllowRowSummaries; like False above, the result is whatever string the
        /// resource holds under this key.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_AllowRowSummaries_True
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_True", resourceCulture);
            }
        }

        /// <summary>
        /// Parent key of the GroupBySummaryDisplayStyle family, whose value keys are Default,
        /// SummaryCells, SummaryCellsAlwaysBelowDescription and Text.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_Default", resourceCulture);
            }
        }

        /// <summary>
        /// SummaryCells and the longer SummaryCellsAlwaysBelowDescription below are distinct
        /// entries. Neither getter falls back to the other.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_SummaryCells
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_SummaryCells", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_SummaryCellsAlwaysBelowDescription
        {
            get
            {
                // The two literals joined by + form a constant expression, so the key passed to
                // GetString is one unbroken string that matches the property name exactly. The
                // split only wraps the line and must keep every character when edited.
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_SummaryCellsAlwaysBelowD" +
                        "escription", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_Text
        {
            get
            {
                // Text is a value suffix under GroupBySummaryDisplayStyle, read by the same single
                // lookup as its siblings.
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_Text", resourceCulture);
            }
        }

        /// <summary>
        /// Parent key of the SummaryDisplayArea family, which has the largest value set in the
        /// summaries section: Bottom, BottomFixed, Default, GroupByRowsFooter, HideDataRowFooters,
        /// InGroupByRows, None, RootRowsFootersOnly, Top and TopFixed.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_Bottom
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_Bottom", resourceCulture);
            }
        }

        /// <summary>
        /// BottomFixed and Bottom are looked up separately. A resource file that supplies only one
        /// of them returns null for the other rather than substituting its text.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_BottomFixed
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_BottomFixed", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_GroupByRowsFooter
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_GroupByRowsFooter", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_HideDataRowFooters
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_HideDataRowFooters", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_InGroupByRows
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_InGroupByRows", resourceCulture);
            }
        }

        /// <summary>
        /// None is literal key text. When the entry exists, this getter returns the stored string;
        /// it yields null only when the key is absent.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_None
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_None", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_RootRowsFootersOnly
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_RootRowsFootersOnly", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_Top
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_Top", resourceCulture);
            }
        }

        /// <summary>
        /// Last SummaryDisplayArea value. TopFixed and Top follow the same rule as the Bottom pair:
        /// each is an independent key.
        /// </summary>
        internal static string FeaturePicker_Desc_Summaries_SummaryDisplayArea_TopFixed
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_TopFixed", resourceCulture);
            }
        }

        /// <summary>
        /// Opens the updating entries. The bare Updating key is followed by the AllowAdd,
        /// AllowDelete and AllowUpdate families and a lone ShowAddNewBox key.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of the AllowAdd family, whose eight value keys run from AtBottom to Yes in the
        /// getters that follow.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating_AllowAdd
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowAdd_AtBottom
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_AtBottom", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowAdd_AtTop
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_AtTop", resourceCulture);
            }
        }

        /// <summary>
        /// AtTopWithTabRepeat and WithTabRepeat further down are separate entries. Neither is
        /// composed from AtTop or from each other, so each needs its own resource line.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating_AllowAdd_AtTopWithTabRepeat
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_AtTopWithTabRepeat", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowAdd_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_Default", resourceCulture);
            }
        }

        /// <summary>
        /// The FixedAddRowOnBottom and FixedAddRowOnTop keys differ only in the final word. A typo
        /// in either literal breaks just that one getter, which then returns null.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating_AllowAdd_FixedAddRowOnBottom
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_FixedAddRowOnBottom", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowAdd_FixedAddRowOnTop
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_FixedAddRowOnTop", resourceCulture);
            }
        }

        /// <summary>
        /// No and Yes are string keys like any other. The getters return text, and the code here
        /// gives the suffixes no yes/no meaning.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating_AllowAdd_No
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_No", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowAdd_WithTabRepeat
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_WithTabRepeat", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowAdd_Yes
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowAdd_Yes", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of the AllowDelete family, which uses the three value suffixes Default, No and
        /// Yes.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating_AllowDelete
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowDelete", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowDelete_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowDelete_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowDelete_No
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowDelete_No", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowDelete_Yes
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowDelete_Yes", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of the AllowUpdate family, again with Default, No and Yes. Each of those keys
        /// includes the AllowUpdate segment, so they do not collide with the AllowDelete values of
        /// the same suffix.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating_AllowUpdate
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowUpdate", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowUpdate_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowUpdate_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowUpdate_No
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowUpdate_No", resourceCulture);
            }
        }

        internal static string FeaturePicker_Desc_Updating_AllowUpdate_Yes
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_AllowUpdate_Yes", resourceCulture);
            }
        }

        /// <summary>
        /// ShowAddNewBox has no value-suffixed siblings in this class. It is a single description
        /// key ending the Updating section.
        /// </summary>
        internal static string FeaturePicker_Desc_Updating_ShowAddNewBox
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Desc_Updating_ShowAddNewBox", resourceCulture);
            }
        }

        /// <summary>
        /// Keys in the lbl_ family sit between Desc_ and Node_ because members follow the
        /// alphabetical order of their keys, ignoring case. Placement has no effect on lookup, but
        /// keeping that order makes duplicates easy to spot.
        /// </summary>
        internal static string FeaturePicker_lbl_Heading1
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_lbl_Heading1", resourceCulture);
            }
        }

        /// <summary>
        /// Second lbl_ key. Like Heading1, it is looked up with the same resourceCulture as every
        /// other property, so all labels switch language together.
        /// </summary>
        internal static string FeaturePicker_lbl_PreviewDescription
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_lbl_PreviewDescription", resourceCulture);
            }
        }

        /// <summary>
        /// The Node_ family starts here. These keys use Node instead of Desc_, so Node_AutoFitStyle
        /// and any description entry for the same feature would be separate keys even where the
        /// feature names match.
        /// </summary>
        internal static string FeaturePicker_Node_AutoFitStyle
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_AutoFitStyle", resourceCulture);
            }
        }

        /// <summary>
        /// Value keys of AutoFitStyle: ExtendLastColumn, None and ResizeAllColumns. Each getter
        /// returns its own entry's text.
        /// </summary>
        internal static string FeaturePicker_Node_AutoFitStyle_ExtendLastColumn
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_AutoFitStyle_ExtendLastColumn", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_AutoFitStyle_None
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_AutoFitStyle_None", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_AutoFitStyle_ResizeAllColumns
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_AutoFitStyle_ResizeAllColumns", resourceCulture);
            }
        }

        /// <summary>
        /// CardView has a single value key, Active, unlike most groups, which include Default, No
        /// or Yes values.
        /// </summary>
        internal static string FeaturePicker_Node_CardView
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_CardView", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_CardView_Active
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_CardView_Active", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of the ColumnMoving node keys: Default, No, WithinBand and WithinGroup.
        /// </summary>
        internal static string FeaturePicker_Node_ColumnMoving
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnMoving", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnMoving_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnMoving_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnMoving_No
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnMoving_No", resourceCulture);
            }
        }

        /// <summary>
        /// WithinBand and WithinGroup also appear under ColumnSwapping below. The group segment
        /// keeps the keys apart, so the two pairs may hold different texts.
        /// </summary>
        internal static string FeaturePicker_Node_ColumnMoving_WithinBand
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnMoving_WithinBand", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnMoving_WithinGroup
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnMoving_WithinGroup", resourceCulture);
            }
        }

        /// <summary>
        /// ColumnSizing and ColumnSizingArea are two separate families. ColumnSizingArea continues
        /// the name without an underscore, so its keys are not values of ColumnSizing.
        /// </summary>
        internal static string FeaturePicker_Node_ColumnSizing
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizing", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizing_Allow
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizing_Allow", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizing_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizing_Default", resourceCulture);
            }
        }

        /// <summary>
        /// Free and Synchronized are value keys of ColumnSizing alongside Allow, Default and No.
        /// Each lookup is independent of the others.
        /// </summary>
        internal static string FeaturePicker_Node_ColumnSizing_Free
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizing_Free", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizing_No
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizing_No", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizing_Synchronized
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizing_Synchronized", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of the ColumnSizingArea family, with the values CellsOnly, Default, EntireColumn
        /// and HeadersOnly.
        /// </summary>
        internal static string FeaturePicker_Node_ColumnSizingArea
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizingArea", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizingArea_CellsOnly
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizingArea_CellsOnly", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizingArea_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizingArea_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizingArea_EntireColumn
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizingArea_EntireColumn", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSizingArea_HeadersOnly
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSizingArea_HeadersOnly", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of the ColumnSwapping family. Its four value suffixes mirror those of
        /// ColumnMoving, but every getter passes its full key, including the ColumnSwapping
        /// segment.
        /// </summary>
        internal static string FeaturePicker_Node_ColumnSwapping
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSwapping", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSwapping_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSwapping_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSwapping_No
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSwapping_No", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSwapping_WithinBand
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSwapping_WithinBand", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_ColumnSwapping_WithinGroup
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_ColumnSwapping_WithinGroup", resourceCulture);
            }
        }

        /// <summary>
        /// EmptyRows has two child keys, ShowEmptyRows and Style. Style then has five value keys of
        /// its own, giving a three-level key such as EmptyRows_Style_ExtendFirstCell.
        /// </summary>
        internal static string FeaturePicker_Node_EmptyRows
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_EmptyRows_ShowEmptyRows
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows_ShowEmptyRows", resourceCulture);
            }
        }

        /// <summary>
        /// Style parent key of EmptyRows. Its values are AlignWithDataRows, ExtendFirstCell,
        /// ExtendRowSelector, HideRowSelector and PrefixWithEmptyCell.
        /// </summary>
        internal static string FeaturePicker_Node_EmptyRows_Style
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows_Style", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_EmptyRows_Style_AlignWithDataRows
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows_Style_AlignWithDataRows", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_EmptyRows_Style_ExtendFirstCell
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows_Style_ExtendFirstCell", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_EmptyRows_Style_ExtendRowSelector
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows_Style_ExtendRowSelector", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_EmptyRows_Style_HideRowSelector
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows_Style_HideRowSelector", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_EmptyRows_Style_PrefixWithEmptyCell
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_EmptyRows_Style_PrefixWithEmptyCell", resourceCulture);
            }
        }

        /// <summary>
        /// Opens the filtering node entries, the largest group here, with the sub-families Action,
        /// Allow, FilterClearButtonLocation, FilterEvaluationTrigger, FilterOperandStyle and
        /// FilterOperatorDefaultValue.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of Filtering_Action, whose values are ApplyAppearances, Default, Disable and
        /// Hide.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_Action
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Action", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_Action_ApplyAppearances
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Action_ApplyAppearances", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_Action_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Action_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_Action_Disable
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Action_Disable", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_Action_Hide
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Action_Hide", resourceCulture);
            }
        }

        /// <summary>
        /// Filtering_Allow has the Default, No and Yes values, which are separate from Updating's
        /// Allow keys because of the Node_Filtering prefix.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_Allow
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Allow", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_Allow_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Allow_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_Allow_No
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Allow_No", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_Allow_Yes
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_Allow_Yes", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of FilterClearButtonLocation, whose values are Cell, Default, Hidden, Row and
        /// RowAndCell. RowAndCell is its own entry rather than a join of the Row and Cell texts.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterClearButtonLocation
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterClearButtonLocation_Cell
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Cell", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterClearButtonLocation_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterClearButtonLocation_Hidden
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Hidden", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterClearButtonLocation_Row
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Row", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterClearButtonLocation_RowAndCell
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_RowAndCell", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of FilterEvaluationTrigger. Its values come as single triggers
        /// (OnCellValueChange, OnEnterKey, OnLeaveCell, OnLeaveRow) and combined ones
        /// (OnEnterKeyOrLeaveCell, OnEnterKeyOrLeaveRow), each stored under its own key.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_Default", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnCellValueChange
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnCellValueChange", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKey
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKey", resourceCulture);
            }
        }

        /// <summary>
        /// A combined trigger key. Its text is read directly and is never assembled from the
        /// OnEnterKey and OnLeaveCell entries, so all three must be kept up to date separately.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveCell
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveCell", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveRow
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveRow", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnLeaveCell
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnLeaveCell", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnLeaveRow
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnLeaveRow", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of FilterOperandStyle, whose seven value keys run from Combo to UseColumnEditor,
        /// including both Disabled and None.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle_Combo
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Combo", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Default", resourceCulture);
            }
        }

        /// <summary>
        /// Disabled and None are distinct keys with no fallback from one to the other; a missing
        /// Disabled entry returns null even when None is present.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle_Disabled
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Disabled", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle_DropDownList
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_DropDownList", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle_Edit
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Edit", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle_None
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_None", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperandStyle_UseColumnEditor
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_UseColumnEditor", resourceCulture);
            }
        }

        /// <summary>
        /// Parent of FilterOperatorDefaultValue. Its values mostly come in opposite pairs such as
        /// Contains and DoesNotContain or Equals and NotEquals, plus ordering comparisons and the
        /// Like and Match keys.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Contains
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Contains", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Default
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Default", resourceCulture);
            }
        }

        /// <summary>
        /// The DoesNot… keys each name a whole entry. Removing the positive key, such as Contains,
        /// has no effect on this lookup.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotContain
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotContain", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotEndWith
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotEndWith", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotMatch
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotMatch", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotStartWith
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotStartWith", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_EndsWith
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_EndsWith", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Equals
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Equals", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_GreaterThan
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_GreaterThan", resourceCulture);
            }
        }

        /// <summary>
        /// GreaterThanOrEqualTo and GreaterThan are separate whole-key lookups. The longer key
        /// starting with the shorter one does not make either getter return the other's text.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_GreaterThanOrEqualTo
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_GreaterThanOrEqualTo", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_LessThan
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_LessThan", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_LessThanOrEqualTo
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_LessThanOrEqualTo", resourceCulture);
            }
        }

        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Like
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Like", resourceCulture);
            }
        }

        /// <summary>
        /// Match and DoesNotMatch are paired like the other negated keys, each read with its own
        /// GetString call.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Match
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Match", resourceCulture);
            }
        }

        /// <summary>
        /// Last property in the class. A new entry follows the same one-line pattern: a getter that
        /// passes its own name as the key along with resourceCulture.
        /// </summary>
        internal static string FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_NotEquals
        {
            get
            {
                return ResourceManager.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_NotEquals", resourceCulture);
            }
        }
    }
}
