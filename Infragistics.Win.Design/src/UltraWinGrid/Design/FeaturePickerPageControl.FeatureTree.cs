/*
 * Builds the designer's feature tree in one pass: bold top-level category headings, bold grouping
 * nodes under some of them, and checkbox or option-button leaves at the bottom. Each node's Tag
 * holds a NodeInfo made from a description string; grouping nodes pass false as its last argument
 * and leaves pass true. Whether the designed type is an UltraGrid, or derives from it, decides
 * which categories and filter-row groups are added, so other types get a smaller tree. The
 * featuresAddedToTree flag is set only after the last node is added, and once it is set any later
 * call returns without touching the tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid.Design
{
	// IntelliSense help
	/// <summary>
	/// Utilizes the features picker list
	/// <para/> No Public Members Available.
	/// </summary>
	internal partial class FeaturePickerPageControl : System.Windows.Forms.UserControl, IToolTipItem
	{
		#region InitalizeTreeWithFeatures


		/// <summary>
		/// Fills treeFeatures from nothing, reading typeOfGridBeingDesigned and writing
		/// featuresAddedToTree, and returns nothing. The tree is at most three levels deep below
		/// the root collection, for example Scrolling, then ScrollBounds, then its FullView option.
		/// Top-level nodes are keyed by literal single letters. Every node below them is keyed by a
		/// FEATURENODE_ field, so code that finds a node by key has to use the same field that was
		/// passed to Nodes.Add here.
		/// </summary>
		private void InitializeTreeWithFeatures()
		{
			// Makes the method idempotent once it has completed. The flag is set only at the very
			// end, so if an exception stops the method partway, the flag stays false. A later call
			// would then start adding nodes again on top of the ones already in treeFeatures.
			if (this.featuresAddedToTree)
				return;

			// Level 0 is the top-level category headings, so the spacing of 4 applies only before
			// each category node. Grouping nodes and leaves keep their default spacing.
			this.treeFeatures.NodeLevelOverrides[0].NodeSpacingBefore = 4;

			// One variable is reused for every top-level category. Each section assigns it from
			// treeFeatures.Nodes.Add before touching it, so no section depends on the node left
			// over from the section before it.
			UltraTreeNode node;

			// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
			bool addGridTreeNodes = typeof(Infragistics.Win.UltraWinGrid.UltraGrid).IsAssignableFrom(typeOfGridBeingDesigned);

			#region Card View

			// addGridTreeNodes is true only when typeOfGridBeingDesigned is UltraGrid itself or a
			// type derived from it. Type.IsAssignableFrom returns false for a null argument, so a
			// null type also gets the smaller tree. Card View is one of the seven categories added
			// only in the UltraGrid case.
			if (addGridTreeNodes)
			{
				// The key is the literal "A", not a FEATURENODE_ field like the child nodes use.
				// The text comes from SR.GetString with the _Node_ resource name.
				node = treeFeatures.Nodes.Add("A", SR.GetString("FeaturePicker_Node_CardView"));
				// Setting Bold on the node's own Override affects this heading only. Its children
				// stay regular weight unless they set Bold themselves.
				node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				// Every top-level heading sets image index 0 for both the normal and the selected
				// appearance, so selecting a heading does not change its image. Grouping nodes and
				// leaves never set an image.
				node.Override.NodeAppearance.Image = 0;
				node.Override.SelectedNodeAppearance.Image = 0;

				// Card View gets no children and no NodeStyle, so it is a plain heading that only
				// carries its description. The middle NodeInfo argument is null for every node
				// built in this method.
				node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_CardView"), null, false);

			} 
			#endregion

			#region Group-By
			
			// Group-By is also added only for an UltraGrid type. A type that is not an UltraGrid
			// gets neither its heading nor its two checkbox leaves.
			if (addGridTreeNodes)
			{
				// The heading uses the literal key "B". Its leaves are keyed by
				// FEATURENODE_OUTLOOKGROUPBY_ fields.
				node = treeFeatures.Nodes.Add("B", SR.GetString("FeaturePicker_Node_OutlookGroupBy"));
				node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Override.NodeAppearance.Image = 0;
				node.Override.SelectedNodeAppearance.Image = 0;

				node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_OutlookGroupBy"), null, false);

				// Declared inside the if block, so this variable goes out of scope when the block
				// ends. Later sections can then declare their own subNode without a name clash.
				UltraTreeNode subNode;

				#region OutlookGroupBy.Active

				// The Active leaf goes under the Group-By heading. Its key comes from a field so
				// that other code can find it again by key.
				subNode = node.Nodes.Add(this.FEATURENODE_OUTLOOKGROUPBY_ACTIVE, SR.GetString("FeaturePicker_Node_OutlookGroupBy_Active"));
				// CheckBox style gives this leaf an on/off state of its own, separate from its
				// sibling. That suits a single yes/no setting rather than a choice among values.
				subNode.Override.NodeStyle = NodeStyle.CheckBox;

				// Leaves pass true as the last NodeInfo argument, while headings and grouping
				// nodes pass false. The same split holds for every node built in this method, so
				// the flag matches whether the node has a NodeStyle.
				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_OutlookGroupBy_Active"), null, true);

				#endregion //OutlookGroupBy.Active

				#region OutlookGroupBy.ShowGroupByBox

				// ShowGroupByBox is the second checkbox under Group-By and is added right after
				// Active.
				subNode = node.Nodes.Add(this.FEATURENODE_OUTLOOKGROUPBY_SHOWGROUPBYBOX, SR.GetString("FeaturePicker_Node_OutlookGroupBy_ShowGroupByBox"));
				// Of all the nodes built in this method, this is the only one disabled at
				// creation. The method never sets Enabled back to true.
				subNode.Enabled = false;
				subNode.Override.NodeStyle = NodeStyle.CheckBox;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_OutlookGroupBy_ShowGroupByBox"), null, true);

				#endregion //OutlookGroupBy.ShowGroupByBox

			}

			#endregion // Group-By

			#region Fixed Headers
			
			// Fixed Headers has no addGridTreeNodes check, so it appears for every designed type.
			node = treeFeatures.Nodes.Add("C", SR.GetString("FeaturePicker_Node_FixedHeaders"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedHeaders"), null, false);

			{
				// The bare braces exist only to give subNode its own scope. The same pattern
				// repeats for each section that follows, letting each one redeclare subNode or
				// subSubNode.
				UltraTreeNode subNode;

				#region FixedHeaders.Active

				// Fixed Headers has a single checkbox leaf and no grouping node in between.
				subNode = node.Nodes.Add(this.FEATURENODE_FIXEDHEADERS_ACTIVE, SR.GetString("FeaturePicker_Node_FixedHeaders_Active"));
				// Like the Group-By Active leaf, this is a checkbox, so the setting it stands for
				// is treated as a yes/no value.
				subNode.Override.NodeStyle = NodeStyle.CheckBox;

				// The description shown for this leaf comes from the _Desc_ resource name, paired
				// with the _Node_ name used for its text.
				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedHeaders_Active"), null, true);

				#endregion //FixedHeaders.Active
			}
			#endregion //Fixed Headers

			#region AutoFitStyle
			
			// AutoFitStyle is unconditional and holds its three options directly under the
			// heading, with no grouping level.
			node = treeFeatures.Nodes.Add("D", SR.GetString("FeaturePicker_Node_AutoFitStyle"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_AutoFitStyle"), null, false);

			{
				// Scoped to this block so the Scrolling section below can declare subNode together
				// with subSubNode.
				UltraTreeNode subNode;

				#region AutoFitStyle.None

				// AutoFitStyle is one of the few option groups with no Default option. Its three
				// option buttons are None, ResizeAllColumns and ExtendLastColumn.
				subNode = node.Nodes.Add(this.FEATURENODE_AUTOFITSTYLE_NONE, SR.GetString("FeaturePicker_Node_AutoFitStyle_None"));
				// Option-button style presents each value as its own button under the shared
				// parent, in contrast to the checkbox leaves elsewhere.
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_AutoFitStyle_None"), null, true);

				#endregion //AutoFitStyle.None

				#region AutoFitStyle.ResizeAllColumns

				// The second AutoFitStyle value. The key field name and the resource suffix match
				// here, ResizeAllColumns.
				subNode = node.Nodes.Add(this.FEATURENODE_AUTOFITSTYLE_RESIZEALLCOLUMNS, SR.GetString("FeaturePicker_Node_AutoFitStyle_ResizeAllColumns"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_AutoFitStyle_ResizeAllColumns"), null, true);

				#endregion //AutoFitStyle.ResizeAllColumns

				#region AutoFitStyle.ExtendLastColumn

				// The third and last AutoFitStyle value, added after ResizeAllColumns.
				subNode = node.Nodes.Add(this.FEATURENODE_AUTOFITSTYLE_EXTENDLASTCOLUMN, SR.GetString("FeaturePicker_Node_AutoFitStyle_ExtendLastColumn"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_AutoFitStyle_ExtendLastColumn"), null, true);

				#endregion //AutoFitStyle.ExtendLastColumn
			}
			#endregion //AutoFitStyle

			#region Scrolling
			
			// Scrolling is the first category with three levels. It holds three grouping nodes,
			// each with option leaves, followed by two checkbox leaves placed directly under the
			// heading.
			node = treeFeatures.Nodes.Add("E", SR.GetString("FeaturePicker_Node_Scrolling"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Scrolling"), null, false);

			{
				// Both variables are needed in this section: subNode for the grouping nodes and
				// subSubNode for the option leaves under them.
				UltraTreeNode subNode, subSubNode;

				#region ScrollBounds
				
				// A grouping node is bold like a heading but sets no image, which is how the code
				// tells the two kinds apart visually. Its NodeInfo passes false because it has
				// children and no NodeStyle.
				subNode = node.Nodes.Add(this.FEATURENODE_SCROLLBOUNDS, SR.GetString("FeaturePicker_Node_ScrollBounds"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				// The grouping node carries its own description, so the group itself has text to
				// show apart from its options.
				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollBounds"), null, false);

				{
					#region ScrollBounds.FullView

					// The key field says FULLVIEW while the resource names say FillWindow. Lookups
					// must use the field name, because only the displayed text comes from the
					// resource.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SCROLLBOUNDS_FULLVIEW, SR.GetString("FeaturePicker_Node_ScrollBounds_FillWindow"));
					// One of two option buttons under ScrollBounds.
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollBounds_FillWindow"), null, true);

					#endregion //ScrollBounds.FullView

					#region ScrollBounds.LastRow

					// The second ScrollBounds option. This pair has no Default entry.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SCROLLBOUNDS_LASTROW, SR.GetString("FeaturePicker_Node_ScrollBounds_LastRow"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollBounds_LastRow"), null, true);

					#endregion //ScrollBounds.LastRow
				}
				#endregion //ScrollBounds

				#region ScrollStyle
				
				// The second grouping node under Scrolling, added after ScrollBounds and its two
				// children.
				subNode = node.Nodes.Add(this.FEATURENODE_SCROLLSTYLE, SR.GetString("FeaturePicker_Node_ScrollStyle"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				// The description resource names for this group and its options begin with
				// ScrollScrollStyle, not ScrollStyle. The text resources for the same nodes use
				// FeaturePicker_Node_ScrollStyle, so the two families of names differ.
				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollScrollStyle"), null, false);

				{
					#region ScrollStyle.Deferred

					// One of two ScrollStyle option buttons. Again there is no Default option in
					// this pair.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SCROLLSTYLE_DEFERRED, SR.GetString("FeaturePicker_Node_ScrollStyle_Deferred"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollScrollStyle_Deferred"), null, true);

					#endregion //ScrollStyle.Deferred

					#region ScrollStyle.Immediate

					// The second ScrollStyle option. Its description follows the ScrollScrollStyle
					// naming used for the group.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SCROLLSTYLE_IMMEDIATE, SR.GetString("FeaturePicker_Node_ScrollStyle_Immediate"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollScrollStyle_Immediate"), null, true);

					#endregion //ScrollStyle.Immediate
				}
				#endregion //ScrollStyle 
				
				#region ScrollTips
				
				// The third grouping node under Scrolling. It has three options.
				subNode = node.Nodes.Add(this.FEATURENODE_SCROLLTIPS, SR.GetString("FeaturePicker_Node_ScrollTips"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollTips"), null, false);

				{
					#region ScrollTips.Default

					// Unlike ScrollBounds and ScrollStyle, ScrollTips does offer a Default option,
					// and it is added first.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SCROLLTIPS_DEFAULT, SR.GetString("FeaturePicker_Node_ScrollTips_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollTips_Default"), null, true);

					#endregion //ScrollTips.Default

					#region ScrollTips.Hide

					// The Hide option is added between Default and Show, so the displayed order is
					// Default, Hide, Show.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SCROLLTIPS_HIDE, SR.GetString("FeaturePicker_Node_ScrollTips_Hide"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollTips_Hide"), null, true);

					#endregion //ScrollTips.Hide

					#region ScrollTips.Show

					// The last ScrollTips option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SCROLLTIPS_SHOW, SR.GetString("FeaturePicker_Node_ScrollTips_Show"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollTips_Show"), null, true);

					#endregion //ScrollTips.Show
				}
                #endregion //ScrollTips

                #region Scroll.Show Row/Col Region Splitters

                // The two splitter settings are checkboxes hung straight under the Scrolling
                // heading rather than under a grouping node. As a result, Scrolling's children mix
                // grouping nodes with leaves.
                subNode = node.Nodes.Add(this.FEATURENODE_SCROLL_SHOW_ROW_REGION_SPLITTER, SR.GetString("FeaturePicker_Node_Scroll_Show_Row_Region_Splitter"));
                // A checkbox, so the row splitter setting can be on or off independently of the
                // column splitter below.
                subNode.Override.NodeStyle = NodeStyle.CheckBox;
                // Set on the same leaf as the text above, with true for a styled leaf as
                // elsewhere.
                subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Scroll_Show_Row_Region_Splitter"), null, true);

                // The subNode variable is reassigned right away, so only the Nodes collection
                // keeps a reference to the row-splitter node.
                subNode = node.Nodes.Add(this.FEATURENODE_SCROLL_SHOW_COL_REGION_SPLITTER, SR.GetString("FeaturePicker_Node_Scroll_Show_Col_Region_Splitter"));
                // A checkbox like its row counterpart. The two are independent checkboxes rather
                // than alternatives.
                subNode.Override.NodeStyle = NodeStyle.CheckBox;
                subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Scroll_Show_Col_Region_Splitter"), null, true);

                #endregion //Scroll.Show Row/Col Region Splitters
            }

			#endregion //Scrolling

			#region Sorting
			
			// Sorting is unconditional and has three option leaves directly under the heading.
			node = treeFeatures.Nodes.Add("F", SR.GetString("FeaturePicker_Node_Sorting"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Sorting"), null, false);

			{
				UltraTreeNode subNode;

				#region Sorting.Default

				// Default is listed first, followed by the two explicit modes.
				subNode = node.Nodes.Add(this.FEATURENODE_SORTING_DEFAULT, SR.GetString("FeaturePicker_Node_Sorting_Default"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Sorting_Default"), null, true);

				#endregion //Sorting.Default

				#region Sorting.MultiColumn

				// The key field says SORTING_MULTI, while the resource names say MultiColumn.
				subNode = node.Nodes.Add(this.FEATURENODE_SORTING_MULTI, SR.GetString("FeaturePicker_Node_Sorting_MultiColumn"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Sorting_MultiColumn"), null, true);

				#endregion //Sorting.MultiColumn

				#region Sorting.SingleColumn

				// The key field says SORTING_SINGLE, while the resource names say SingleColumn.
				subNode = node.Nodes.Add(this.FEATURENODE_SORTING_SINGLE, SR.GetString("FeaturePicker_Node_Sorting_SingleColumn"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Sorting_SingleColumn"), null, true);

				#endregion //Sorting.SingleColumn
			}
			#endregion //Sorting

			#region Filtering
			
			// Filtering is the largest category. It has three unconditional groups (Allow, Action,
			// Range), a FilterUIType group added only for UltraGrid types, and a FilterRow group.
			// What FilterRow contains also depends on addGridTreeNodes.
			node = treeFeatures.Nodes.Add("G", SR.GetString("FeaturePicker_Node_Filtering"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering"), null, false);

			{
				// These two declarations cover the whole Filtering section, including the parts
				// inside the nested if blocks, which reuse them instead of declaring their own.
				UltraTreeNode subNode, subSubNode;

				#region Filtering.Allow
				// Allow is the first grouping node under Filtering, with three option leaves:
				// Default, Yes, No.
				subNode = node.Nodes.Add(this.FEATURENODE_FILTERING_ALLOW, SR.GetString("FeaturePicker_Node_Filtering_Allow"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Allow"), null, false);

				{
					#region Default

					// This Default option has its own key field, separate from the Default options
					// in the other groups.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_ALLOW_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_Allow_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Allow_Default"), null, true);

					#endregion //Default

					#region Yes

					// The key field is FEATURENODE_FILTERING_ALLOW_YES. Each group's options are
					// reached through that group's own fields.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_ALLOW_YES, SR.GetString("FeaturePicker_Node_Filtering_Allow_Yes"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Allow_Yes"), null, true);

					#endregion //Yes

					#region No

					// The last of the three Allow options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_ALLOW_NO, SR.GetString("FeaturePicker_Node_Filtering_Allow_No"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Allow_No"), null, true);

					#endregion //No

				}
				#endregion //Filtering.Allow

				#region Filtering.Action
				// Action is the second grouping node under Filtering, with four options.
				subNode = node.Nodes.Add(this.FEATURENODE_FILTERING_ACTION, SR.GetString("FeaturePicker_Node_Filtering_Action"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Action"), null, false);

				{
					#region Default

					// Action's Default option, listed first as in the other groups.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_ACTION_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_Action_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Action_Default"), null, true);

					#endregion //Default

					#region ApplyAppearances

					// The key field says APPEARANCES while the resource names say
					// ApplyAppearances.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_ACTION_APPEARANCES, SR.GetString("FeaturePicker_Node_Filtering_Action_ApplyAppearances"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Action_ApplyAppearances"), null, true);

					#endregion //ApplyAppearances

					#region Hide

					// Hide comes before Disable in the displayed order.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_ACTION_HIDE, SR.GetString("FeaturePicker_Node_Filtering_Action_Hide"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Action_Hide"), null, true);

					#endregion //Hide

					#region Disable

					// The last Action option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_ACTION_DISABLE, SR.GetString("FeaturePicker_Node_Filtering_Action_Disable"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Action_Disable"), null, true);

					#endregion //Disable

				}
				#endregion //Filtering.Action

				#region Filtering.Evaluation Range
				// The grouping node's text resource is Filtering_Range, while the region label in
				// the code calls the group Evaluation Range.
				subNode = node.Nodes.Add(this.FEATURENODE_FILTERING_RANGE, SR.GetString("FeaturePicker_Node_Filtering_Range"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Range"), null, false);

				{
					#region Default

					// The first of three Range options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_RANGE_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_Range_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Range_Default"), null, true);

					#endregion //Default

					#region AllRowsInBand

					// The key field says ALLROWS while the resource names say AllRowsInBand.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_RANGE_ALLROWS, SR.GetString("FeaturePicker_Node_Filtering_Range_AllRowsInBand"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Range_AllRowsInBand"), null, true);

					#endregion //AllRowsInBand

					#region SiblingRows

					// The key field says SIBLINGROWS while the resource names say SiblingRowsOnly.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_RANGE_SIBLINGROWS, SR.GetString("FeaturePicker_Node_Filtering_Range_SiblingRowsOnly"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_Range_SiblingRowsOnly"), null, true);

					#endregion //SiblingRows
				}
				#endregion // Filtering.Evaluation Range

				#region Filtering.FilterUITypeNode
				// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
				if (addGridTreeNodes)
				{
					// Added only for UltraGrid types, as a sibling of Allow, Action and Range
					// under the Filtering heading. It assigns the subNode declared for the whole
					// Filtering section instead of declaring a new one.
					subNode = node.Nodes.Add(this.FEATURENODE_FILTERING_FILTERUITYPE, SR.GetString("FeaturePicker_Node_Filtering_FilterUIType"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					// A grouping node again: bold, no NodeStyle, and false as the last NodeInfo
					// argument.
					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterUIType"), null, false);

					#region Filtering.FilterUITypeNode.Default

					// The options of the FilterUIType group are keyed by
					// FEATURENODE_FILTERING_FILTERROW_ fields. Those are separate from
					// FEATURENODE_FILTERING_FILTERROW, which keys the FilterRow grouping node
					// added below.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERROW_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_FilterUIType_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterUIType_Default"), null, true);

					#endregion //Filtering.FilterUITypeNode.Default

					#region Filtering.FilterUITypeNode.FilterRow

					// The second FilterUIType option. Its key field ends in FILTERROW_FILTERROW.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERROW_FILTERROW, SR.GetString("FeaturePicker_Node_Filtering_FilterUIType_FilterRow"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterUIType_FilterRow"), null, true);

					#endregion //Filtering.FilterUITypeNode.FilterRow

					#region Filtering.FilterUITypeNode.HeaderIcons

					// The third and last FilterUIType option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERROW_HEADERICONS, SR.GetString("FeaturePicker_Node_Filtering_FilterUIType_HeaderIcons"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterUIType_HeaderIcons"), null, true);

					#endregion //Filtering.FilterUITypeNode.HeaderIcons
				}

				#endregion //Filtering.FilterUITypeNode

				#region FilterRow
				// The FilterRow grouping node is added for every designed type and becomes the
				// parent of the next five groups, under the variable name allowedKeyActions. For a
				// type that is not an UltraGrid, only the FilterEvaluationTrigger group and its
				// seven options end up under it. For an UltraGrid type, all five groups do.
				UltraTreeNode allowedKeyActions = node.Nodes.Add(FEATURENODE_FILTERING_FILTERROW, SR.GetString("FeaturePicker_Node_Filtering_FilterRow"));
				// DefaultableBoolean.True is written without the namespace prefix used elsewhere.
				// It names the same value.
				allowedKeyActions.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
				// The description resource here is FeaturePicker_Desc_FilterRow, without the
				// Filtering_ part used by the text resource.
				allowedKeyActions.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FilterRow"), null, false);

				#region Filtering.FilterClearButtonLocation
				// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
				if (addGridTreeNodes)
				{
					// Added under FilterRow via allowedKeyActions, not under the Filtering
					// heading, so this group sits one level deeper than Allow or Action.
					subNode = allowedKeyActions.Nodes.Add(this.FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION, SR.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation"), null, false);

					#region Filtering.FilterClearButtonLocation.Default

					// FilterClearButtonLocation has five options, and Default is added first.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Default"), null, true);

					#endregion //Filtering.FilterClearButtonLocation.Default

					#region Filtering.FilterClearButtonLocation.Cell

					// The Cell option, second of five.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_CELL, SR.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Cell"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Cell"), null, true);

					#endregion //Filtering.FilterClearButtonLocation.Cell

					#region Filtering.FilterClearButtonLocation.Hidden

					// The Hidden option. The order Default, Cell, Hidden, Row, RowAndCell is
					// alphabetical after Default.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_HIDDEN, SR.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Hidden"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Hidden"), null, true);

					#endregion //Filtering.FilterClearButtonLocation.Hidden

					#region Filtering.FilterClearButtonLocation.Row

					// The Row option, fourth of five.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROW, SR.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_Row"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_Row"), null, true);

					#endregion //Filtering.FilterClearButtonLocation.Row

					#region Filtering.FilterClearButtonLocation.RowAndCell

					// RowAndCell is the last option added to the group.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROWANDCELL, SR.GetString("FeaturePicker_Node_Filtering_FilterClearButtonLocation_RowAndCell"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterClearButtonLocation_RowAndCell"), null, true);

					#endregion //Filtering.FilterClearButtonLocation.RowAndCell
				}

				#endregion //Filtering.FilterClearButtonLocation

				#region Filtering.FilterEvaluationTrigger
				// Added for every designed type, with no surrounding if and no bare-brace scope.
				// It reuses the subNode and subSubNode declared at the top of the Filtering
				// section and hangs under allowedKeyActions.
				subNode = allowedKeyActions.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				// Grouping node for the seven trigger options that follow.
				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger"), null, false);

				#region Filtering.FilterEvaluationTrigger.Default

				// FilterEvaluationTrigger has seven options, and Default comes first.
				subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_Default"));
				subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

				subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_Default"), null, true);

				#endregion //Filtering.FilterEvaluationTrigger.Default

				#region Filtering.FilterEvaluationTrigger.OnCellValueChange

				// Fires on value change, listed second.
				subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONCELLVALUECHANGE, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnCellValueChange"));
				subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

				subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnCellValueChange"), null, true);

				#endregion //Filtering.FilterEvaluationTrigger.OnCellValueChange

				#region Filtering.FilterEvaluationTrigger.OnLeaveCell

				// OnLeaveCell is added before OnLeaveRow.
				subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVECELL, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnLeaveCell"));
				subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

				subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnLeaveCell"), null, true);

				#endregion //Filtering.FilterEvaluationTrigger.OnLeaveCell

				#region Filtering.FilterEvaluationTrigger.OnLeaveRow

				// The fourth trigger option.
				subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVEROW, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnLeaveRow"));
				subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

				subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnLeaveRow"), null, true);

				#endregion //Filtering.FilterEvaluationTrigger.OnLeaveRow

				#region Filtering.FilterEvaluationTrigger.OnEnterKey

				// OnEnterKey is the single-event option. The two combined options follow it.
				subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEY, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKey"));
				subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

				subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKey"), null, true);

				#endregion //Filtering.FilterEvaluationTrigger.OnEnterKey

				#region Filtering.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell

				// Combined option: the enter key or leaving the cell.
				subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVECELL, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveCell"));
				subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

				subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveCell"), null, true);

				#endregion //Filtering.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell

				#region Filtering.FilterEvaluationTrigger.OnEnterKeyOrLeaveRow

				// Combined option: the enter key or leaving the row. This is the last child of the
				// trigger group.
				subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVEROW, SR.GetString("FeaturePicker_Node_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveRow"));
				subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

				subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterEvaluationTrigger_OnEnterKeyOrLeaveRow"), null, true);

				#endregion //Filtering.FilterEvaluationTrigger.OnEnterKeyOrLeaveRow

				#endregion //Filtering.FilterEvaluationTrigger

				#region Filtering.FilterOperatorDefaultValue
				// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
				if (addGridTreeNodes)
				{
					// Added only for UltraGrid types, under FilterRow. This group holds 17 option
					// leaves, the most of any group built in this method.
					subNode = allowedKeyActions.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue"), null, false);

					#region Filtering.FilterOperatorDefaultValue.Default

					// Default is the first of the 17 options. The rest mostly come in pairs of an
					// operator and its negation.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Default"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.Default

					#region Filtering.FilterOperatorDefaultValue.Contains

					// Contains, followed directly by its negation.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_CONTAINS, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Contains"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Contains"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.Contains

					#region Filtering.FilterOperatorDefaultValue.DoesNotContain

					// DoesNotContain is paired with Contains above.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTCONTAIN, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotContain"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotContain"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.DoesNotContain

					#region Filtering.FilterOperatorDefaultValue.EndsWith

					// EndsWith, followed by DoesNotEndWith.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_ENDSWITH, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_EndsWith"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_EndsWith"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.EndsWith

					#region Filtering.FilterOperatorDefaultValue.DoesNotEndWith

					// The negated partner of EndsWith.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTENDWITH, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotEndWith"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotEndWith"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.DoesNotEndWith

					#region Filtering.FilterOperatorDefaultValue.Equals

					// Equals, followed by NotEquals.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_EQUALS, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Equals"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Equals"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.Equals

					#region Filtering.FilterOperatorDefaultValue.NotEquals

					// The negated partner of Equals.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTEQUALS, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_NotEquals"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_NotEquals"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.NotEquals

					#region Filtering.FilterOperatorDefaultValue.GreaterThan

					// The first of four comparison operators. GreaterThan is followed by its
					// or-equal form.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHAN, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_GreaterThan"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_GreaterThan"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.GreaterThan

					#region Filtering.FilterOperatorDefaultValue.GreaterThanOrEqualTo

					// The inclusive form of GreaterThan.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHANOREQUALTO, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_GreaterThanOrEqualTo"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_GreaterThanOrEqualTo"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.GreaterThanOrEqualTo

					#region Filtering.FilterOperatorDefaultValue.LessThan

					// LessThan is followed by its or-equal form.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHAN, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_LessThan"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_LessThan"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.LessThan

					#region Filtering.FilterOperatorDefaultValue.LessThanOrEqualTo
					// The inclusive form of LessThan, closing the four comparison options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHANOREQUALTO, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_LessThanOrEqualTo"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_LessThanOrEqualTo"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.LessThanOrEqualTo

					#region Filtering.FilterOperatorDefaultValue.Like

					// Like, followed by NotLike.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LIKE, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Like"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Like"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.Like

					#region Filtering.FilterOperatorDefaultValue.NotLike

					// The negated partner of Like.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTLIKE, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_NotLike"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_NotLike"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.NotLike

					#region Filtering.FilterOperatorDefaultValue.Match

					// Match, followed by DoesNotMatch.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_MATCH, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_Match"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_Match"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.Match

					#region Filtering.FilterOperatorDefaultValue.DoesNotMatch

					// The negated partner of Match.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTMATCH, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotMatch"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotMatch"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.DoesNotMatch

					#region Filtering.FilterOperatorDefaultValue.StartsWith

					// StartsWith is added near the end, after the Match pair, so the list is not
					// alphabetical.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_STARTSWITH, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_StartsWith"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_StartsWith"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.StartsWith

					#region Filtering.FilterOperatorDefaultValue.DoesNotStartWith

					// DoesNotStartWith is the 17th and last option of this group.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTSTARTWITH, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorDefaultValue_DoesNotStartWith"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorDefaultValue_DoesNotStartWith"), null, true);

					#endregion //Filtering.FilterOperatorDefaultValue.DoesNotStartWith
				}
				#endregion //Filtering.FilterOperatorDefaultValue

				#region Filtering.FilterOperatorLocation
				// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
				if (addGridTreeNodes)
				{
					// Added only for UltraGrid types, under FilterRow, with four options.
					subNode = allowedKeyActions.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORLOCATION, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorLocation"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation"), null, false);

					#region Filtering.FilterOperatorLocation.Default

					// Default is first among the four location options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORLOCATION_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorLocation_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_Default"), null, true);

					#endregion //Filtering.FilterOperatorLocation.Default

					#region Filtering.FilterOperatorLocation.Hidden

					// Hidden is second.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORLOCATION_HIDDEN, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorLocation_Hidden"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_Hidden"), null, true);

					#endregion //Filtering.FilterOperatorLocation.Hidden

					#region Filtering.FilterOperatorLocation.AboveOperand

					// AboveOperand is added before WithOperand.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORLOCATION_ABOVEOPERAND, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorLocation_AboveOperand"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_AboveOperand"), null, true);

					#endregion //Filtering.FilterOperatorLocation.AboveOperand

					#region Filtering.FilterOperatorLocation.WithOperand

					// The last FilterOperatorLocation option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERATORLOCATION_WITHOPERAND, SR.GetString("FeaturePicker_Node_Filtering_FilterOperatorLocation_WithOperand"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperatorLocation_WithOperand"), null, true);

					#endregion //Filtering.FilterOperatorLocation.WithOperand
				}

				#endregion //Filtering.FilterOperatorLocation

				#region Filtering.FilterOperandStyle
				// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
				if (addGridTreeNodes)
				{
					// Added only for UltraGrid types, under FilterRow. It is the last of the five
					// FilterRow groups, with seven options.
					subNode = allowedKeyActions.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle"), null, false);

					#region Filtering.FilterOperandStyle.Default

					// Default is first of the seven.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DEFAULT, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Default"), null, true);

					#endregion //Filtering.FilterOperandStyle.Default

					#region Filtering.FilterOperandStyle.Combo

					// Combo, second of seven. After Default the order is alphabetical.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE_COMBO, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Combo"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Combo"), null, true);

					#endregion //Filtering.FilterOperandStyle.Combo

					#region Filtering.FilterOperandStyle.Disabled

					// The Disabled option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DISABLED, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Disabled"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Disabled"), null, true);

					#endregion //Filtering.FilterOperandStyle.Disabled

					#region Filtering.FilterOperandStyle.DropDownList

					// The DropDownList option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DROPDOWNLIST, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_DropDownList"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_DropDownList"), null, true);

					#endregion //Filtering.FilterOperandStyle.DropDownList

					#region Filtering.FilterOperandStyle.Edit

					// The Edit option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE_EDIT, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_Edit"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_Edit"), null, true);

					#endregion //Filtering.FilterOperandStyle.Edit

					#region Filtering.FilterOperandStyle.None

					// None comes before UseColumnEditor.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE_NONE, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_None"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_None"), null, true);

					#endregion //Filtering.FilterOperandStyle.None

					#region Filtering.FilterOperandStyle.UseColumnEditor

					// UseColumnEditor is the last option in the Filtering category.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FILTERING_FILTEROPERANDSTYLE_USECOLUMNEDITOR, SR.GetString("FeaturePicker_Node_Filtering_FilterOperandStyle_UseColumnEditor"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Filtering_FilterOperandStyle_UseColumnEditor"), null, true);

					#endregion //Filtering.FilterOperandStyle.UseColumnEditor
				}
				#endregion //Filtering.FilterOperandStyle

				#endregion //FilterRow

			}
			#endregion //Filtering

			#region MergedCell
			
			// MergedCell uses the key "R" but is added right after Filtering ("G"), so key letters
			// do not follow the order in which headings are added. Lookups by key are unaffected
			// by position.
			node = treeFeatures.Nodes.Add("R", SR.GetString("FeaturePicker_Node_MergedCell"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell"), null, false);

			{
				// Scoped to the MergedCell block, alongside the two grouping nodes that follow.
				UltraTreeNode subNode, subSubNode;

				#region MergedCell.Style
				// Style grouping node with four options.
				subNode = node.Nodes.Add(this.FEATURENODE_MERGEDCELLSTYLE, SR.GetString("FeaturePicker_Node_MergedCell_Style"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_Style"), null, false);

				{
					#region Default

					// The first of four Style options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_MERGEDCELLSTYLE_DEFAULT, SR.GetString("FeaturePicker_Node_MergedCell_Style_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_Style_Default"), null, true);

					#endregion //Default

					#region Always

					// The Always option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_MERGEDCELLSTYLE_ALWAYS, SR.GetString("FeaturePicker_Node_MergedCell_Style_Always"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_Style_Always"), null, true);

					#endregion //Always

					#region OnlyWhenSorted

					// The OnlyWhenSorted option, placed between Always and Never.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_MERGEDCELLSTYLE_ONLYWHENSORTED, SR.GetString("FeaturePicker_Node_MergedCell_Style_OnlyWhenSorted"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_Style_OnlyWhenSorted"), null, true);

					#endregion //OnlyWhenSorted

					#region Never

					// The last Style option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_MERGEDCELLSTYLE_NEVER, SR.GetString("FeaturePicker_Node_MergedCell_Style_Never"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_Style_Never"), null, true);

					#endregion //Never
				}
				#endregion //MergedCell.Style

				#region MergedCell.ContentArea
				
				// ContentArea is a sibling grouping node of Style under the MergedCell heading.
				subNode = node.Nodes.Add(this.FEATURENODE_MERGEDCELLCONTENTAREA, SR.GetString("FeaturePicker_Node_MergedCell_ContentArea"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_ContentArea"), null, false);

				{
					#region Default

					// The first of three ContentArea options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_MERGEDCELLCONTENTAREA_DEFAULT, SR.GetString("FeaturePicker_Node_MergedCell_ContentArea_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_ContentArea_Default"), null, true);

					#endregion //Default

					#region VirtualRect

					// VirtualRect is added before VisibleRect.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_MERGEDCELLCONTENTAREA_VIRTUALRECT, SR.GetString("FeaturePicker_Node_MergedCell_ContentArea_VirtualRect"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_ContentArea_VirtualRect"), null, true);

					#endregion //VirtualRect

					#region VisibleRect

					// The last ContentArea option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_MERGEDCELLCONTENTAREA_VISIBLERECT, SR.GetString("FeaturePicker_Node_MergedCell_ContentArea_VisibleRect"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_MergedCell_ContentArea_VisibleRect"), null, true);

					#endregion //VisibleRect
				}
				#endregion //MergedCell.ContentArea
			}
			#endregion //MergedCell

			#region IDataErrorInfoSupport
			
			// IDataErrorInfoSupport is unconditional, keyed "S", and places its five options
			// directly under the heading with no grouping node.
			node = treeFeatures.Nodes.Add("S", SR.GetString("FeaturePicker_Node_IDataErrorInfoSupport"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_IDataErrorInfoSupport"), null, false);

			{
				// Only subNode is needed, because this section has just two levels.
				UltraTreeNode subNode;

				#region IDataErrorInfoSupport.Default

				// Default first, then None, CellsOnly, RowsOnly, RowsAndCells.
				subNode = node.Nodes.Add(this.FEATURENODE_IDATAERRORINFOSUPPORT_DEFAULT, SR.GetString("FeaturePicker_Node_IDataErrorInfoSupport_Default"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_Default"), null, true);

				#endregion //IDataErrorInfoSupport.Default

				#region IDataErrorInfoSupport.None

				// The None option.
				subNode = node.Nodes.Add(this.FEATURENODE_IDATAERRORINFOSUPPORT_NONE, SR.GetString("FeaturePicker_Node_IDataErrorInfoSupport_None"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_None"), null, true);

				#endregion //IDataErrorInfoSupport.None

				#region IDataErrorInfoSupport.CellsOnly

				// The CellsOnly option.
				subNode = node.Nodes.Add(this.FEATURENODE_IDATAERRORINFOSUPPORT_CELLSONLY, SR.GetString("FeaturePicker_Node_IDataErrorInfoSupport_CellsOnly"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_CellsOnly"), null, true);

				#endregion //IDataErrorInfoSupport.CellsOnly

				#region IDataErrorInfoSupport.RowsOnly

				// The RowsOnly option.
				subNode = node.Nodes.Add(this.FEATURENODE_IDATAERRORINFOSUPPORT_ROWSONLY, SR.GetString("FeaturePicker_Node_IDataErrorInfoSupport_RowsOnly"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_RowsOnly"), null, true);

				#endregion //IDataErrorInfoSupport.RowsOnly

				#region IDataErrorInfoSupport.RowsAndCells

				// The combined option, added last.
				subNode = node.Nodes.Add(this.FEATURENODE_IDATAERRORINFOSUPPORT_ROWSANDCELLS, SR.GetString("FeaturePicker_Node_IDataErrorInfoSupport_RowsAndCells"));
				subNode.Override.NodeStyle = NodeStyle.OptionButton;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_IDataErrorInfoSupport_RowsAndCells"), null, true);

				#endregion //IDataErrorInfoSupport.RowsAndCells
			}
			#endregion //IDataErrorInfoSupport

			#region EmptyRows
			
			// EmptyRows is keyed "V". Its children mix one checkbox leaf with a grouping node of
			// options.
			node = treeFeatures.Nodes.Add("V", SR.GetString("FeaturePicker_Node_EmptyRows"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows"), null, false);

			{
				// Both variables are declared, because the Style group below has a third level.
				UltraTreeNode subNode, subSubNode;

				#region EmptyRows.ShowEmptyRows

				// The checkbox leaf sits directly under the heading and is added before the Style
				// group.
				subNode = node.Nodes.Add(this.FEATURENODE_EMPTYROWS_SHOWEMPTYROWS, SR.GetString("FeaturePicker_Node_EmptyRows_ShowEmptyRows"));
				// A checkbox, so showing empty rows is an on/off setting independent of the style
				// chosen below.
				subNode.Override.NodeStyle = NodeStyle.CheckBox;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows_ShowEmptyRows"), null, true);

				#endregion //EmptyRows.ShowEmptyRows

				#region EmptyRows.Style
				
				// Style grouping node with five options and no Default option.
				subNode = node.Nodes.Add(this.FEATURENODE_EMPTYROWS_STYLE, SR.GetString("FeaturePicker_Node_EmptyRows_Style"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows_Style"), null, false);

				{
					#region EmptyRows.Style.AlignWithDataRows

					// The first of five Style options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_EMPTYROWS_STYLE_ALIGNWITHDATAROWS, SR.GetString("FeaturePicker_Node_EmptyRows_Style_AlignWithDataRows"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows_Style_AlignWithDataRows"), null, true);

					#endregion //EmptyRows.Style.AlignWithDataRows

					#region EmptyRows.Style.ExtendFirstCell

					// The ExtendFirstCell option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_EMPTYROWS_STYLE_EXTENDFIRSTCELL, SR.GetString("FeaturePicker_Node_EmptyRows_Style_ExtendFirstCell"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows_Style_ExtendFirstCell"), null, true);

					#endregion //EmptyRows.Style.ExtendFirstCell

					#region EmptyRows.Style.ExtendRowSelector

					// The ExtendRowSelector option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_EMPTYROWS_STYLE_EXTENDROWSELECTOR, SR.GetString("FeaturePicker_Node_EmptyRows_Style_ExtendRowSelector"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows_Style_ExtendRowSelector"), null, true);

					#endregion //EmptyRows.Style.ExtendRowSelector

					#region EmptyRows.Style.HideRowSelector

					// The HideRowSelector option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_EMPTYROWS_STYLE_HIDEROWSELECTOR, SR.GetString("FeaturePicker_Node_EmptyRows_Style_HideRowSelector"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows_Style_HideRowSelector"), null, true);

					#endregion //EmptyRows.Style.HideRowSelector

					#region EmptyRows.Style.PrefixWithEmptyCell

					// The last Style option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_EMPTYROWS_STYLE_PREFIXWITHEMPTYCELL, SR.GetString("FeaturePicker_Node_EmptyRows_Style_PrefixWithEmptyCell"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_EmptyRows_Style_PrefixWithEmptyCell"), null, true);

					#endregion //EmptyRows.Style.PrefixWithEmptyCell
				}
				#endregion //EmptyRows.Style 
			}
			#endregion //EmptyRows

			#region Updating
			// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
			if (addGridTreeNodes)
			{
				// Updating is keyed "I" and is built only for UltraGrid types. It holds one
				// checkbox leaf and three option groups.
				node = treeFeatures.Nodes.Add("I", SR.GetString("FeaturePicker_Node_Updating"));
				node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Override.NodeAppearance.Image = 0;
				node.Override.SelectedNodeAppearance.Image = 0;

				node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating"), null, false);

				{
					// Declared in a bare block nested inside the if block, so the scope ends
					// before Selection declares its own.
					UltraTreeNode subNode, subSubNode;

					#region Updating.ShowAddNewBox

					// The ShowAddNewBox checkbox sits directly under the heading, ahead of the
					// AllowAdd group.
					subNode = node.Nodes.Add(this.FEATURENODE_SHOWADDNEWBOX, SR.GetString("FeaturePicker_Node_Updating_ShowAddNewBox"));
					subNode.Override.NodeStyle = NodeStyle.CheckBox;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_ShowAddNewBox"), null, true);

					#endregion //Updating.ShowAddNewBox

					#region Updating.AllowAdd
					
					// AllowAdd has nine options, the most under Updating.
					subNode = node.Nodes.Add(this.FEATURENODE_ALLOWADDNEW, SR.GetString("FeaturePicker_Node_Updating_AllowAdd"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd"), null, false);

					{
						#region Updating.AllowAdd.Default

						// Default is first of nine.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_DEFAULT, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_Default"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_Default"), null, true);

						#endregion //Updating.AllowAdd.Default

						#region Updating.AllowAdd.True

						// The key field says YES while the region label says True.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_YES, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_Yes"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_Yes"), null, true);

						#endregion //Updating.AllowAdd.True

						#region Updating.AllowAdd.False

						// The key field says NO while the region label says False.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_NO, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_No"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_No"), null, true);

						#endregion //Updating.AllowAdd.False

						#region Updating.AllowAdd.WithTabRepeat

						// The key field says TABREPEAT while the resource names say WithTabRepeat.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_TABREPEAT, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_WithTabRepeat"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_WithTabRepeat"), null, true);

						#endregion //Updating.AllowAdd.WithTabRepeat

						#region Updating.AllowAdd.TemplateOnTop

						// The key field says TEMPLATETOP while the resource names say AtTop.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_TEMPLATETOP, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_AtTop"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_AtTop"), null, true);

						#endregion //Updating.AllowAdd.TemplateOnTop

						#region Updating.AllowAdd.TemplateOnTopWithRepeat

						// The key field says TEMPLATETOPREP while the resource names say
						// AtTopWithTabRepeat.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_TEMPLATETOPREP, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_AtTopWithTabRepeat"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_AtTopWithTabRepeat"), null, true);

						#endregion //Updating.AllowAdd.TemplateOnTopWithRepeat

						#region Updating.AllowAdd.TemplateOnBottom

						// The key field says TEMPLATEBOTTOM while the resource names say AtBottom.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_TEMPLATEBOTTOM, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_AtBottom"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_AtBottom"), null, true);

						#endregion //Updating.AllowAdd.TemplateOnBottom

						#region Updating.AllowAdd.FixedAddRowOnTop

						// One of the two fixed add-row options that end the AllowAdd list.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_FIXEDADDROWONTOP, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnTop"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_FixedAddRowOnTop"), null, true);

						#endregion //Updating.AllowAdd.FixedAddRowOnTop

						#region Updating.AllowAdd.FixedAddRowOnBottom

						// The ninth and last AllowAdd option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWADDNEW_FIXEDADDROWONBOTTOM, SR.GetString("FeaturePicker_Node_Updating_AllowAdd_FixedAddRowOnBottom"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowAdd_FixedAddRowOnBottom"), null, true);

						#endregion //Updating.AllowAdd.FixedAddRowOnBottom
					}
					#endregion //Updating.AllowAdd
					
					#region Updating.AllowDelete
					// AllowDelete grouping node with three options.
					subNode = node.Nodes.Add(this.FEATURENODE_ALLOWDELETE, SR.GetString("FeaturePicker_Node_Updating_AllowDelete"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowDelete"), null, false);

					{
						#region Updating.AllowDelete.Default

						// The first AllowDelete option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWDELETE_DEFAULT, SR.GetString("FeaturePicker_Node_Updating_AllowDelete_Default"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowDelete_Default"), null, true);

						#endregion //Updating.AllowDelete.Default

						#region Updating.AllowDelete.Yes

						// The Yes option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWDELETE_YES, SR.GetString("FeaturePicker_Node_Updating_AllowDelete_Yes"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowDelete_Yes"), null, true);

						#endregion //Updating.AllowDelete.Yes

						#region Updating.AllowDelete.No

						// The No option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWDELETE_NO, SR.GetString("FeaturePicker_Node_Updating_AllowDelete_No"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowDelete_No"), null, true);

						#endregion //Updating.AllowDelete.No
					}
					#endregion //Updating.AllowDelete
					
					#region Updating.AllowUpdate
					// AllowUpdate grouping node with three options, added last under Updating.
					subNode = node.Nodes.Add(this.FEATURENODE_ALLOWUPDATE, SR.GetString("FeaturePicker_Node_Updating_AllowUpdate"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowUpdate"), null, false);

					{
						#region Updating.AllowUpdate.Default

						// The first AllowUpdate option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWUPDATE_DEFAULT, SR.GetString("FeaturePicker_Node_Updating_AllowUpdate_Default"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowUpdate_Default"), null, true);

						#endregion //Updating.AllowUpdate.Default

						#region Updating.AllowUpdate.Yes

						// The Yes option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWUPDATE_YES, SR.GetString("FeaturePicker_Node_Updating_AllowUpdate_Yes"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowUpdate_Yes"), null, true);

						#endregion //Updating.AllowUpdate.Yes

						#region Updating.AllowUpdate.No

						// The last option under the Updating category.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ALLOWUPDATE_NO, SR.GetString("FeaturePicker_Node_Updating_AllowUpdate_No"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Updating_AllowUpdate_No"), null, true);

						#endregion //Updating.AllowUpdate.No
					}
					#endregion //Updating.AllowUpdate
				}
			}

			#endregion //Updating

			#region Selection
			// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
			if (addGridTreeNodes)
			{
				// Selection is keyed "J" and built only for UltraGrid types. It has three parallel
				// groups (rows, columns, cells) with the same six options each.
				node = treeFeatures.Nodes.Add("J", SR.GetString("FeaturePicker_Node_Selection"));
				node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Override.NodeAppearance.Image = 0;
				node.Override.SelectedNodeAppearance.Image = 0;

				node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection"), null, false);

				{
					// Shared by all three selection groups in this block.
					UltraTreeNode subNode, subSubNode;

					#region Selection.Rows
					// The key field says SELECTROWS while the resource suffix says Row, in the
					// singular.
					subNode = node.Nodes.Add(this.FEATURENODE_SELECTROWS, SR.GetString("FeaturePicker_Node_Selection_Row"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Row"), null, false);

					{
						#region Selection.Rows.Default

						// The same six options follow in each group: Default, No, Single,
						// SingleAutoDrag, Extended, ExtendedAutoDrag.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTROWS_DEFAULT, SR.GetString("FeaturePicker_Node_Selection_Row_Default"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Row_Default"), null, true);

						#endregion //Selection.Rows.Default

						#region Selection.Rows.No

						// The key field ends in NONE while the resource names end in No.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTROWS_NONE, SR.GetString("FeaturePicker_Node_Selection_Row_No"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Row_No"), null, true);

						#endregion //Selection.Rows.No

						#region Selection.Rows.Single

						// The Single row option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTROWS_SINGLE, SR.GetString("FeaturePicker_Node_Selection_Row_Single"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Row_Single"), null, true);

						#endregion //Selection.Rows.Single

						#region Selection.Rows.SingleAutoDrag

						// The single-with-auto-drag row option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTROWS_SINGLEAUTODRAG, SR.GetString("FeaturePicker_Node_Selection_Row_SingleAutoDrag"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Row_SingleAutoDrag"), null, true);

						#endregion //Selection.Rows.SingleAutoDrag

						#region Selection.Rows.Extended

						// The Extended row option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTROWS_EXTENDED, SR.GetString("FeaturePicker_Node_Selection_Row_Extended"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Row_Extended"), null, true);

						#endregion //Selection.Rows.Extended

						#region Selection.Rows.ExtendedAutoDrag

						// The resource names say Extended_AutoDrag, with an underscore, while the
						// key field says EXTENDEDAUTODRAG.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTROWS_EXTENDEDAUTODRAG, SR.GetString("FeaturePicker_Node_Selection_Row_Extended_AutoDrag"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Row_Extended_AutoDrag"), null, true);

						#endregion //Selection.Rows.ExtendedAutoDrag
					}
					#endregion //Selection.Rows

					#region Selection.Columns
					
					// The columns group mirrors the rows group option for option.
					subNode = node.Nodes.Add(this.FEATURENODE_SELECTCOLUMNS, SR.GetString("FeaturePicker_Node_Selection_Column"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Column"), null, false);

					{
						#region Selection.Columns.Default

						// The first column option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCOLUMNS_DEFAULT, SR.GetString("FeaturePicker_Node_Selection_Column_Default"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Column_Default"), null, true);

						#endregion //Selection.Columns.Default

						#region Selection.Columns.No

						// The key field ends in NONE while the resource names end in No, as in the
						// rows group.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCOLUMNS_NONE, SR.GetString("FeaturePicker_Node_Selection_Column_No"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Column_No"), null, true);

						#endregion //Selection.Columns.No

						#region Selection.Columns.Single

						// The Single column option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCOLUMNS_SINGLE, SR.GetString("FeaturePicker_Node_Selection_Column_Single"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Column_Single"), null, true);

						#endregion //Selection.Columns.Single

						#region Selection.Columns.SingleAutoDrag

						// The single-with-auto-drag column option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCOLUMNS_SINGLEAUTODRAG, SR.GetString("FeaturePicker_Node_Selection_Column_SingleAutoDrag"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Column_SingleAutoDrag"), null, true);

						#endregion //Selection.Columns.SingleAutoDrag

						#region Selection.Columns.Extended

						// The Extended column option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCOLUMNS_EXTENDED, SR.GetString("FeaturePicker_Node_Selection_Column_Extended"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Column_Extended"), null, true);

						#endregion //Selection.Columns.Extended

						#region Selection.Columns.ExtendedAutoDrag

						// The last column option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCOLUMNS_EXTENDEDAUTODRAG, SR.GetString("FeaturePicker_Node_Selection_Column_Extended_AutoDrag"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Column_Extended_AutoDrag"), null, true);

						#endregion //Selection.Columns.ExtendedAutoDrag
					}
					#endregion //Selection.Columns

					#region Selection.Cells
					
					// The cells group is the third of the three parallel selection groups.
					subNode = node.Nodes.Add(this.FEATURENODE_SELECTCELLS, SR.GetString("FeaturePicker_Node_Selection_Cell"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Cell"), null, false);

					{
						#region Selection.Cells.Default

						// The first cell option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCELLS_DEFAULT, SR.GetString("FeaturePicker_Node_Selection_Cell_Default"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Cell_Default"), null, true);

						#endregion //Selection.Cells.Default

						#region Selection.Cells.No

						// The key field ends in NONE while the resource names end in No.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCELLS_NONE, SR.GetString("FeaturePicker_Node_Selection_Cell_No"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Cell_No"), null, true);

						#endregion //Selection.Cells.No

						#region Selection.Cells.Single

						// The Single cell option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCELLS_SINGLE, SR.GetString("FeaturePicker_Node_Selection_Cell_Single"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Cell_Single"), null, true);

						#endregion //Selection.Cells.Single

						#region Selection.Cells.SingleAutoDrag

						// The single-with-auto-drag cell option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCELLS_SINGLEAUTODRAG, SR.GetString("FeaturePicker_Node_Selection_Cell_SingleAutoDrag"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Cell_SingleAutoDrag"), null, true);

						#endregion //Selection.Cells.SingleAutoDrag

						#region Selection.Cells.Extended

						// The Extended cell option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCELLS_EXTENDED, SR.GetString("FeaturePicker_Node_Selection_Cell_Extended"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Cell_Extended"), null, true);

						#endregion //Selection.Cells.Extended

						#region Selection.Cells.ExtendedAutoDrag

						// The last option under Selection.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_SELECTCELLS_EXTENDEDAUTODRAG, SR.GetString("FeaturePicker_Node_Selection_Cell_Extended_AutoDrag"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Selection_Cell_Extended_AutoDrag"), null, true);

						#endregion //Selection.Cells.ExtendedAutoDrag
					}
					#endregion //Selection.Cells
				}
			}
			#endregion //Selection

			#region ColumnMoving
			// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
			if (addGridTreeNodes)
			{
				// ColumnMoving is keyed "M", built only for UltraGrid types, and has four options
				// directly under the heading.
				node = treeFeatures.Nodes.Add("M", SR.GetString("FeaturePicker_Node_ColumnMoving"));
				node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Override.NodeAppearance.Image = 0;
				node.Override.SelectedNodeAppearance.Image = 0;

				node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnMoving"), null, false);

				{
					// Two levels only, so only subNode is declared.
					UltraTreeNode subNode;

					#region ColumnMoving.Default

					// Default is first of four.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNMOVING_DEFAULT, SR.GetString("FeaturePicker_Node_ColumnMoving_Default"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnMoving_Default"), null, true);

					#endregion //ColumnMoving.Default

					#region ColumnMoving.No

					// The key field says NOTALLOWED while the resource names say No.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNMOVING_NOTALLOWED, SR.GetString("FeaturePicker_Node_ColumnMoving_No"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnMoving_No"), null, true);

					#endregion //ColumnMoving.No

					#region ColumnMoving.WithinGroup

					// WithinGroup is added before WithinBand.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNMOVING_WITHINGROUP, SR.GetString("FeaturePicker_Node_ColumnMoving_WithinGroup"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnMoving_WithinGroup"), null, true);

					#endregion //ColumnMoving.WithinGroup

					#region ColumnMoving.WithinBand

					// The last ColumnMoving option.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNMOVING_WITHINBAND, SR.GetString("FeaturePicker_Node_ColumnMoving_WithinBand"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnMoving_WithinBand"), null, true);

					#endregion //ColumnMoving.WithinBand
				}
			}
			#endregion //ColumnMoving

			#region ColumnSwapping
			// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
			if (addGridTreeNodes)
			{
				// ColumnSwapping is keyed "N" and has the same shape and the same four option
				// names as ColumnMoving, with its own key fields.
				node = treeFeatures.Nodes.Add("N", SR.GetString("FeaturePicker_Node_ColumnSwapping"));
				node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Override.NodeAppearance.Image = 0;
				node.Override.SelectedNodeAppearance.Image = 0;

				node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSwapping"), null, false);

				{
					UltraTreeNode subNode;

					#region ColumnSwapping.Default

					// The first of four ColumnSwapping options.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNSWAPPING_DEFAULT, SR.GetString("FeaturePicker_Node_ColumnSwapping_Default"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSwapping_Default"), null, true);

					#endregion //ColumnSwapping.Default

					#region ColumnSwapping.No

					// The key field says NOTALLOWED while the resource names say No, as in
					// ColumnMoving.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNSWAPPING_NOTALLOWED, SR.GetString("FeaturePicker_Node_ColumnSwapping_No"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSwapping_No"), null, true);

					#endregion //ColumnSwapping.No

					#region ColumnSwapping.WithinGroup

					// The WithinGroup option.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNSWAPPING_WITHINGROUP, SR.GetString("FeaturePicker_Node_ColumnSwapping_WithinGroup"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSwapping_WithinGroup"), null, true);

					#endregion //ColumnSwapping.WithinGroup

					#region ColumnSwapping.WithinBand

					// The last ColumnSwapping option.
					subNode = node.Nodes.Add(this.FEATURENODE_COLUMNSWAPPING_WITHINBAND, SR.GetString("FeaturePicker_Node_ColumnSwapping_WithinBand"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSwapping_WithinBand"), null, true);

					#endregion //ColumnSwapping.WithinBand
				}
			}
			#endregion //ColumnSwapping

			#region ColumnSizing
			
			// ColumnSizing is keyed "O" and is unconditional. It holds two grouping nodes, Allow
			// and ColumnSizingArea.
			node = treeFeatures.Nodes.Add("O", SR.GetString("FeaturePicker_Node_ColumnSizing"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizing"), null, false);

			{
				UltraTreeNode subNode, subSubNode;

				#region ColumnSizing.Allow
				// Allow grouping node with four options.
				subNode = node.Nodes.Add(this.FEATURENODE_COLUMNSIZING_ALLOW, SR.GetString("FeaturePicker_Node_ColumnSizing_Allow"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizing_Allow"), null, false);

				{
					#region Default

					// The first Allow option. Its key field has no ALLOW part, unlike the grouping
					// node's key.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZING_DEFAULT, SR.GetString("FeaturePicker_Node_ColumnSizing_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizing_Default"), null, true);

					#endregion //Default

					#region No

					// The key field ends in NONE while the resource names end in No.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZING_NONE, SR.GetString("FeaturePicker_Node_ColumnSizing_No"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizing_No"), null, true);

					#endregion //No

					#region Synchronized

					// Synchronized is added before Free.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZING_SYNCHRONIZED, SR.GetString("FeaturePicker_Node_ColumnSizing_Synchronized"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizing_Synchronized"), null, true);

					#endregion //Synchronized

					#region Free

					// The last Allow option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZING_FREE, SR.GetString("FeaturePicker_Node_ColumnSizing_Free"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizing_Free"), null, true);

					#endregion //Free
				}
				#endregion //ColumnSizing.Allow

				#region ColumnSizingArea
				
				// At this point subNode is the Allow grouping node, whose Parent is the
				// ColumnSizing heading. subNode.Parent.Nodes.Add therefore adds the area group as
				// a sibling of Allow, the same as node.Nodes.Add would. Because subNode is
				// reassigned here, this line must run after the Allow block and before the next
				// use of subNode.
				subNode = subNode.Parent.Nodes.Add(this.FEATURENODE_COLUMNSIZINGAREA, SR.GetString("FeaturePicker_Node_ColumnSizingArea"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizingArea"), null, false);

				{
					#region Default

					// The first of four sizing-area options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZINGAREA_DEFAULT, SR.GetString("FeaturePicker_Node_ColumnSizingArea_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizingArea_Default"), null, true);

					#endregion //Default

					#region HeadersOnly

					// The HeadersOnly option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZINGAREA_HEADERSONLY, SR.GetString("FeaturePicker_Node_ColumnSizingArea_HeadersOnly"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizingArea_HeadersOnly"), null, true);

					#endregion //HeadersOnly

					#region CellsOnly

					// The CellsOnly option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZINGAREA_CELLSONLY, SR.GetString("FeaturePicker_Node_ColumnSizingArea_CellsOnly"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizingArea_CellsOnly"), null, true);

					#endregion //CellsOnly

					#region EntireColumn

					// The last ColumnSizing option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_COLUMNSIZINGAREA_ENTIRECOLUMN, SR.GetString("FeaturePicker_Node_ColumnSizingArea_EntireColumn"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ColumnSizingArea_EntireColumn"), null, true);

					#endregion //EntireColumn
				}
				#endregion //ColumnSizingArea
			}
			#endregion //ColumnSizing

			#region RowSelectors
			// Support for Grid used as UltraCombo, UltraDropDown or UltraDropDownButton
			if (addGridTreeNodes)
			{
				// RowSelectors is keyed "P" and built only for UltraGrid types. Its three show
				// options sit directly under the heading, followed by a header-style group.
				node = treeFeatures.Nodes.Add("P", SR.GetString("FeaturePicker_Node_RowSelectors"));
				node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Override.NodeAppearance.Image = 0;
				node.Override.SelectedNodeAppearance.Image = 0;

				node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectors"), null, false);

				{
					UltraTreeNode subNode, subSubNode;

					#region RowSelectors.Show

					// The show options have no grouping node of their own, so they are siblings of
					// the header-style group added below.
					subNode = node.Nodes.Add(this.FEATURENODE_SHOWROWSELECTORS_DEFAULT, SR.GetString("FeaturePicker_Node_RowSelectors_Default"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectors_Default"), null, true);

					// The key field ends in YES while the resource names say Show.
					subNode = node.Nodes.Add(this.FEATURENODE_SHOWROWSELECTORS_YES, SR.GetString("FeaturePicker_Node_RowSelectors_Show"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectors_Show"), null, true);

					// The key field ends in NO while the resource names say DontShow.
					subNode = node.Nodes.Add(this.FEATURENODE_SHOWROWSELECTORS_NO, SR.GetString("FeaturePicker_Node_RowSelectors_DontShow"));
					subNode.Override.NodeStyle = NodeStyle.OptionButton;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectors_DontShow"), null, true);

					#endregion //RowSelectors.Show

					#region RowSelectors.Style
					
					// Header-style grouping node with five options, added after the three show
					// options.
					subNode = node.Nodes.Add(this.FEATURENODE_ROWSELECTORHEADERSTYLE, SR.GetString("FeaturePicker_Node_RowSelectorHeaderStyle"));
					subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

					subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle"), null, false);

					{
						#region RowSelectorHeaderStyleNode.Default

						// The first header-style option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSELECTORHEADERSTYLE_DEFAULT, SR.GetString("FeaturePicker_Node_RowSelectorHeaderStyle_Default"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_Default"), null, true);

						#endregion //RowSelectorHeaderStyleNode.Default

						#region RowSelectorHeaderStyleNode.ColumnChooserButton

						// The ColumnChooserButton option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSELECTORHEADERSTYLE_COLUMNCHOOSERBUTTON, SR.GetString("FeaturePicker_Node_RowSelectorHeaderStyle_ColumnChooserButton"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_ColumnChooserButton"), null, true);

						#endregion //RowSelectorHeaderStyleNode.ColumnChooserButton

						#region RowSelectorHeaderStyle.ExtendFirstColumn

						// The ExtendFirstColumn option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSELECTORHEADERSTYLE_EXTENDFIRSTCOLUMN, SR.GetString("FeaturePicker_Node_RowSelectorHeaderStyle_ExtendFirstColumn"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_ExtendFirstColumn"), null, true);

						#endregion //RowSelectorHeaderStyle.ExtendFirstColumn

						#region RowSelectorHeaderStyle.None

						// The None option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSELECTORHEADERSTYLE_NONE, SR.GetString("FeaturePicker_Node_RowSelectorHeaderStyle_None"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_None"), null, true);

						#endregion //RowSelectorHeaderStyle.None

						#region RowSelectorHeaderStyleHeaderStyle.SeparateElement

						// The last RowSelectors option.
						subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSELECTORHEADERSTYLE_SEPARATEELEMENT, SR.GetString("FeaturePicker_Node_RowSelectorHeaderStyle_SeparateElement"));
						subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

						subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSelectorHeaderStyle_SeparateElement"), null, true);

						#endregion //RowSelectorHeaderStyleHeaderStyle.SeparateElement
					}

					#endregion //RowSelectors.Style
				}
			}
			#endregion //RowSelectors

			#region RowSizing
			
			// RowSizing is keyed "Q" and is unconditional. It follows the same two-group layout as
			// ColumnSizing.
			node = treeFeatures.Nodes.Add("Q", SR.GetString("FeaturePicker_Node_RowSizing"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing"), null, false);

			{
				UltraTreeNode subNode, subSubNode;

				#region RowSizing.Allow
				// Allow grouping node with six options.
				subNode = node.Nodes.Add(this.FEATURENODE_ROWSIZING_ALLOW, SR.GetString("FeaturePicker_Node_RowSizing_Allow"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing_Allow"), null, false);

				{
					#region RowSizing.Allow.Default

					// The first of six RowSizing options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZING_DEFAULT, SR.GetString("FeaturePicker_Node_RowSizing_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing_Default"), null, true);

					#endregion //RowSizing.Allow.Default

					#region RowSizing.Allow.Fixed

					// The Fixed option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZING_FIXED, SR.GetString("FeaturePicker_Node_RowSizing_Fixed"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing_Fixed"), null, true);

					#endregion //RowSizing.Allow.Fixed

					#region RowSizing.Allow.Free

					// Free comes before Synchronized here, the reverse of the ColumnSizing order.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZING_FREE, SR.GetString("FeaturePicker_Node_RowSizing_Free"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing_Free"), null, true);

					#endregion //RowSizing.Allow.Free

					#region RowSizing.Allow.Synchronized

					// The Synchronized option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZING_SYNCHRONIZED, SR.GetString("FeaturePicker_Node_RowSizing_Synchronized"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing_Synchronized"), null, true);

					#endregion //RowSizing.Allow.Synchronized

					#region RowSizing.Allow.AutoFixed

					// The first of the two Auto options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZING_AUTOFIXED, SR.GetString("FeaturePicker_Node_RowSizing_AutoFixed"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing_AutoFixed"), null, true);

					#endregion //RowSizing.Allow.AutoFixed

					#region RowSizing.Allow.AutoFree

					// The last Allow option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZING_AUTOFREE, SR.GetString("FeaturePicker_Node_RowSizing_AutoFree"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizing_AutoFree"), null, true);

					#endregion //RowSizing.Allow.AutoFree
				}
				#endregion //RowSizing.Allow

				#region RowSizingArea
				
				// As in ColumnSizing, subNode is the Allow group here, so its Parent is the
				// RowSizing heading and the area group becomes Allow's sibling.
				subNode = subNode.Parent.Nodes.Add(this.FEATURENODE_ROWSIZINGAREA, SR.GetString("FeaturePicker_Node_RowSizingArea"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizingArea"), null, false);

				{
					#region RowSizingArea.Default

					// The first of four row sizing-area options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZINGAREA_DEFAULT, SR.GetString("FeaturePicker_Node_RowSizingArea_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizingArea_Default"), null, true);

					#endregion //RowSizingArea.Default

					#region RowSizingArea.RowSelectorsOnly

					// The RowSelectorsOnly option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZINGAREA_ROWSELECTORSONLY, SR.GetString("FeaturePicker_Node_RowSizingArea_RowSelectorsOnly"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizingArea_RowSelectorsOnly"), null, true);

					#endregion //RowSizingArea.RowSelectorsOnly

					#region RowSizingArea.RowBordersOnly

					// The RowBordersOnly option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZINGAREA_ROWBORDERSONLY, SR.GetString("FeaturePicker_Node_RowSizingArea_RowBordersOnly"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizingArea_RowBordersOnly"), null, true);
				
					#endregion //RowSizingArea.RowBordersOnly

					#region RowSizingArea.EntireRow

					// The last RowSizing option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_ROWSIZINGAREA_ENTIREROW, SR.GetString("FeaturePicker_Node_RowSizingArea_EntireRow"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_RowSizingArea_EntireRow"), null, true);

					#endregion //RowSizingArea.EntireRow
				}
				#endregion //RowSizingArea
			}
			#endregion //RowSizing

			#region FixedRows
			
			// FixedRows is keyed "T" and is unconditional. It has three grouping nodes of three
			// options each.
			node = treeFeatures.Nodes.Add("T", SR.GetString("FeaturePicker_Node_FixedRows"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows"), null, false);

			{
				UltraTreeNode subNode, subSubNode;

				#region FixedRowSettings.FixedRowIndicator
				// FixedRowIndicator group.
				subNode = node.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowIndicator"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator"), null, false);

				{
					#region Default

					// The first indicator option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_DEFAULT, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowIndicator_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator_Default"), null, true);

					#endregion //Default

					#region Button

					// The Button option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_BUTTON, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowIndicator_Button"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator_Button"), null, true);

					#endregion //Button

					#region None

					// The last indicator option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_NONE, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowIndicator_None"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowIndicator_None"), null, true);

					#endregion //None
				}
				#endregion //FixedRowSettings.FixedRowIndicator
				
				#region FixedRowSettings.FixedRowSortOrder
				// FixedRowSortOrder group.
				subNode = node.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowSortOrder"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder"), null, false);

				{
					#region Default

					// The first sort-order option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_DEFAULT, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowSortOrder_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder_Default"), null, true);

					#endregion //Default

					#region FixOrder

					// The FixOrder option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_FIXORDER, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowSortOrder_FixOrder"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder_FixOrder"), null, true);

					#endregion //FixOrder

					#region Sorted

					// The last sort-order option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_SORTED, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowSortOrder_Sorted"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowSortOrder_Sorted"), null, true);

					#endregion //Sorted
				}
				#endregion //FixedRowSettings.FixedRowSortOrder

				#region FixedRowSettings.FixedRowStyle
				// FixedRowStyle group.
				subNode = node.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSTYLE, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowStyle"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle"), null, false);

				{
					#region Default

					// The first style option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_DEFAULT, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowStyle_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle_Default"), null, true);

					#endregion //Default

					#region Bottom

					// Bottom is added before Top.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_BOTTOM, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowStyle_Bottom"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle_Bottom"), null, true);

					#endregion //Bottom

					#region Top

					// The last FixedRows option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_TOP, SR.GetString("FeaturePicker_Node_FixedRows_FixedRowStyle_Top"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedRows_FixedRowStyle_Top"), null, true);

					#endregion //Top
				}
				#endregion //FixedRowSettings.FixedRowStyle

			}
			#endregion //FixedRows

			#region Summaries
			
			// Summaries is keyed "U" and added last among the headings. It has two option groups
			// and one checkbox group.
			node = treeFeatures.Nodes.Add("U", SR.GetString("FeaturePicker_Node_Summaries"));
			node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			node.Override.NodeAppearance.Image = 0;
			node.Override.SelectedNodeAppearance.Image = 0;

			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries"), null, false);

			{
				// Shared by the three Summaries groups.
				UltraTreeNode subNode, subSubNode;

				#region Summaries.ShowRowSummaries
				// The key field and resource names say AllowRowSummaries while the region label
				// says ShowRowSummaries. This group has six options.
				subNode = node.Nodes.Add(this.FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES, SR.GetString("FeaturePicker_Node_Summaries_AllowRowSummaries"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries"), null, false);

				{
					#region Default

					// The first of six options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_DEFAULT, SR.GetString("FeaturePicker_Node_Summaries_AllowRowSummaries_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_Default"), null, true);

					#endregion //Default

					#region True

					// The True option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_TRUE, SR.GetString("FeaturePicker_Node_Summaries_AllowRowSummaries_True"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_True"), null, true);

					#endregion //True

					#region False

					// The False option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_FALSE, SR.GetString("FeaturePicker_Node_Summaries_AllowRowSummaries_False"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_False"), null, true);

					#endregion //False

					#region BasedOnDataType

					// The first of the two BasedOnDataType options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_BASEDONDATATYPE, SR.GetString("FeaturePicker_Node_Summaries_AllowRowSummaries_BasedOnDataType"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_BasedOnDataType"), null, true);

					#endregion //BasedOnDataType

					#region SingleSummary

					// The SingleSummary option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARY, SR.GetString("FeaturePicker_Node_Summaries_AllowRowSummaries_SingleSummary"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_SingleSummary"), null, true);

					#endregion //SingleSummary

					#region SingleSummaryBasedOnDataType

					// The combined single-summary and data-type option, added last.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARYBASEDONDATATYPE, SR.GetString("FeaturePicker_Node_Summaries_AllowRowSummaries_SingleSummaryBasedOnDataType"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_AllowRowSummaries_SingleSummaryBasedOnDataType"), null, true);

					#endregion //SingleSummaryBasedOnDataType
				}
				#endregion //Summaries.ShowRowSummaries
				
				#region Summaries.GroupBySummaryDisplayStyle
				// GroupBySummaryDisplayStyle group with four options.
				subNode = node.Nodes.Add(this.FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE, SR.GetString("FeaturePicker_Node_Summaries_GroupBySummaryDisplayStyle"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle"), null, false);

				{
					#region Default

					// The first of four options.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_DEFAULT, SR.GetString("FeaturePicker_Node_Summaries_GroupBySummaryDisplayStyle_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_Default"), null, true);

					#endregion //Default

					#region SummaryCells

					// The SummaryCells option.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLS, SR.GetString("FeaturePicker_Node_Summaries_GroupBySummaryDisplayStyle_SummaryCells"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_SummaryCells"), null, true);

					#endregion //SummaryCells

					#region SummaryCellsAlwaysBelowDescription

					// The variant of SummaryCells that keeps cells below the description.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLSALWAYSBELOWDESCRIPTION, SR.GetString("FeaturePicker_Node_Summaries_GroupBySummaryDisplayStyle_SummaryCellsAlwaysBelowDescription"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_SummaryCellsAlwaysBelowDescription"), null, true);

					#endregion //SummaryCellsAlwaysBelowDescription

					#region Text

					// The last option of this group.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_TEXT, SR.GetString("FeaturePicker_Node_Summaries_GroupBySummaryDisplayStyle_Text"));
					subSubNode.Override.NodeStyle = NodeStyle.OptionButton;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_GroupBySummaryDisplayStyle_Text"), null, true);

					#endregion //Text

				}
				#endregion //Summaries.GroupBySummaryDisplayStyle
				
				#region Summaries.SummaryDisplayArea

				// Unlike every other option group in this method, its ten children are checkboxes,
				// not option buttons, so any number of them can be checked together as built here.
				subNode = node.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea"));
				subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

				subNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea"), null, false);

				{
					#region None

					// None is a checkbox too, so as built it can be checked alongside the other
					// areas.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_None"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_None"), null, true);


					#endregion //None

					#region Default

					// The Default area checkbox.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_Default"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_Default"), null, true);


					#endregion //Default

					#region Bottom

					// The Bottom area checkbox.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOM, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_Bottom"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_Bottom"), null, true);


					#endregion //Bottom

					#region BottomFixed

					// The fixed variant of Bottom.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOMFIXED, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_BottomFixed"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_BottomFixed"), null, true);


					#endregion //BottomFixed

					#region GroupByRowsFooter

					// The GroupByRowsFooter checkbox.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_GROUPBYROWSFOOTER, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_GroupByRowsFooter"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_GroupByRowsFooter"), null, true);


					#endregion //GroupByRowsFooter

					#region InGroupByRows

					// The InGroupByRows checkbox.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_INGROUPBYROWS, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_InGroupByRows"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_InGroupByRows"), null, true);


					#endregion //InGroupByRows

					#region Top

					// The Top area checkbox.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOP, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_Top"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_Top"), null, true);


					#endregion //Top

					#region TopFixed

					// The fixed variant of Top.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOPFIXED, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_TopFixed"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_TopFixed"), null, true);


					#endregion //TopFixed

					#region HideDataRowFooters

					// HideDataRowFooters is one of the last two checkboxes in the group.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_HIDEDATAROWFOOTERS, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_HideDataRowFooters"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_HideDataRowFooters"), null, true);


					#endregion //HideDataRowFooters

					#region RootRowsFootersOnly

					// RootRowsFootersOnly is the tenth and last checkbox of the group and the last
					// node added in the method.
					subSubNode = subNode.Nodes.Add(this.FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_ROOTROWSFOOTERSONLY, SR.GetString("FeaturePicker_Node_Summaries_SummaryDisplayArea_RootRowsFootersOnly"));
					subSubNode.Override.NodeStyle = NodeStyle.CheckBox;

					subSubNode.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_Summaries_SummaryDisplayArea_RootRowsFootersOnly"), null, true);


					#endregion //RootRowsFootersOnly
				}
				#endregion //Summaries.SummaryDisplayArea
			}

			#endregion //Summaries

			// Set only after every section has run without throwing, so the guard at the top skips
			// later calls only when a complete tree has been built.
			this.featuresAddedToTree = true;
		}
		#endregion //InitializeTreeWithFeatures
	}
}
