/*
 * Mirrors feature choices made in the treeFeatures tree onto two grids, gridTemp and
 * gridPreviewFeatures, each time a node's check state changes. The node's Key selects one branch
 * of a large switch, and nearly every branch writes a single layout or Override value to both
 * grids. A few branches also change other tree nodes: they enable or disable dependent nodes, or
 * keep the multi-select summary display area group consistent before combining its checked nodes
 * into one flag value. After the switch, three blocks look at where the node sits under the nodes
 * keyed "A" and "C" and under FEATURENODE_SCROLLTIPS, and use the band or column data in its
 * NodeInfo Tag to set card view, fixed headers or a scroll tip field.
 * ignorePreviewGridPropertyChangedEvent stays raised for the whole update, and DirtyStateChanged
 * is raised at the end unless dontSetDirtyOnTreeCheck is set.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Collections = System.Collections;
using Design = System.ComponentModel.Design;

using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

#endregion // Using directives
namespace Infragistics.Win.UltraWinGrid.Design
{
	#region FeaturePickerPageControl class
	
	internal partial class FeaturePickerPageControl : System.Windows.Forms.UserControl, IToolTipItem
	{
    #region Event Handlers

    #region treeFeatures_AfterCheck

        /// <summary>
        /// Runs after a node in treeFeatures changes check state. The switch handles the node by
        /// its Key, and the subtree blocks after it handle the node by its position in the tree, so
        /// one node can match a case and also be handled by a subtree block. The method returns
        /// nothing. Its effects are the new grid settings, any changed Enabled or check states on
        /// other tree nodes, and the dirty notification at the end.
        /// </summary>
        private void treeFeatures_AfterCheck(object sender, NodeEventArgs e)
        {
            // An event without a node changes nothing and also skips the dirty notification,
            // because this return happens before the try block and before the final check.
            if (e.TreeNode == null)
                return;

            // The try has no catch. An exception from a grid setter still reaches the caller, and
            // the finally still lowers ignorePreviewGridPropertyChangedEvent, but the dirty
            // notification after the finally is then not reached.
            try
            {
                // Raised before any grid property is touched and kept up through the switch and
                // all three subtree blocks, so code that reads this field sees every change made
                // here as coming from the tree.
                ignorePreviewGridPropertyChangedEvent = true;

                // Case labels in a C# switch must be distinct constants, so each key reaches at
                // most one branch. A key that matches no case goes straight on to the subtree
                // blocks below.
                switch (e.TreeNode.Key)
                {
                    #region Outlook grouping

                    // Checking this node turns on group-by view and enables the node that shows or
                    // hides the group-by box. Unchecking sets the band view style back to Vertical
                    // and disables that node, but leaves its check state as it was.
                    case FEATURENODE_OUTLOOKGROUPBY_ACTIVE:
                        {
                            // The dependent node is looked up by key each time. If the tree has no
                            // such node, only the view style changes.
                            UltraTreeNode childNode = this.treeFeatures.GetNodeByKey(FEATURENODE_OUTLOOKGROUPBY_SHOWGROUPBYBOX);
                            if (childNode != null)
                                childNode.Enabled = Utility.BoolFromCheckState(e.TreeNode.CheckedState);

                            // In a chained assignment the right-hand value is written to
                            // gridPreviewFeatures first, and that same value, not a re-read of the
                            // property, is then written to gridTemp; most cases below follow this
                            // pattern. Only CheckState.Checked picks OutlookGroupBy, so both
                            // Unchecked and Indeterminate pick Vertical.
                            gridTemp.DisplayLayout.ViewStyleBand = this.gridPreviewFeatures.DisplayLayout.ViewStyleBand = e.TreeNode.CheckedState == CheckState.Checked ? ViewStyleBand.OutlookGroupBy : ViewStyleBand.Vertical;
                            break;
                        }
                    // The box's Hidden flag is the inverse of the node's check state, so a checked
                    // node shows the group-by box in both grids. A local holds gridTemp's box only
                    // to shorten the assignment.
                    case FEATURENODE_OUTLOOKGROUPBY_SHOWGROUPBYBOX:
                        {
                            GroupByBox groupByBox = this.gridTemp.DisplayLayout.GroupByBox;
                            groupByBox.Hidden = this.gridPreviewFeatures.DisplayLayout.GroupByBox.Hidden = !Utility.BoolFromCheckState(e.TreeNode.CheckedState);
                            break;
                        }
                    #endregion // Outlook grouping

                    #region Fixed Headers

                    // Turns fixed headers on or off for the whole layout of both grids, then
                    // brings the band-level children of node "C" into line with the new setting.
                    case FEATURENODE_FIXEDHEADERS_ACTIVE:
                        {
                            // Fixed Headers
                            UltraGridLayout layout = this.gridTemp.DisplayLayout;
                            // UseFixedHeaders is a single layout-wide switch. Whether each band or
                            // column header is then fixed comes separately from the nodes under
                            // "C", in the subtree block after the switch.
                            layout.UseFixedHeaders = this.gridPreviewFeatures.DisplayLayout.UseFixedHeaders = Utility.BoolFromCheckState(e.TreeNode.CheckedState);

                            // Only the direct children of the node keyed "C" are visited here, not
                            // deeper descendants. If that node is missing, only the layout setting
                            // changes.
                            UltraTreeNode selectableHeadersNode = this.treeFeatures.GetNodeByKey( "C" );
                            if( selectableHeadersNode != null )
                            {
                                foreach( UltraTreeNode child in selectableHeadersNode.Nodes )
                                {
                                    // Each direct child of node "C" must carry a NodeInfo in its
                                    // Tag. The cast throws for any other type, and nothing inside
                                    // this handler catches that exception.
                                    NodeInfo ni = (NodeInfo)child.Tag;
                                    // Only band nodes change; a child whose NodeData is of another
                                    // type keeps its Enabled state. The new state comes from
                                    // gridTemp's UseFixedHeaders, which was set just above. For
                                    // example, unchecking this node sets UseFixedHeaders to false
                                    // and disables every band child of "C".
                                    if( ni.NodeData is BandInfo )
                                    {
                                        // Enable/Disable the band level items
                                        child.Enabled = this.gridTemp.DisplayLayout.UseFixedHeaders;							
                                    }
                                }
                            }
                            break;
                        }
                    // The three AutoFitStyle keys act as options. This branch and the next two
                    // never read CheckedState, so the value is written on any check change of the
                    // node, and whichever of the three fired last decides the property.
                    case FEATURENODE_AUTOFITSTYLE_NONE:
                        {
                            // Auto Fit style - None
                            this.gridTemp.DisplayLayout.AutoFitStyle = this.gridPreviewFeatures.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                            break;
                        }
                    // Same option pattern as the key above. Each branch overwrites the one
                    // AutoFitStyle property, so the three choices exclude each other in the grids
                    // whatever check marks the tree shows.
                    case FEATURENODE_AUTOFITSTYLE_RESIZEALLCOLUMNS:
                        {
                            // Auto Fit style - Resize all columns
                            this.gridTemp.DisplayLayout.AutoFitStyle = this.gridPreviewFeatures.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                            break;
                        }
                    case FEATURENODE_AUTOFITSTYLE_EXTENDLASTCOLUMN:
                        {
                            // Auto Fit style - Extend last column
                            this.gridTemp.DisplayLayout.AutoFitStyle = this.gridPreviewFeatures.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                            break;
                        }

                    #endregion // Fixed Headers

                    #region Scrolling

                        // Scrolling
                    case FEATURENODE_SCROLLBOUNDS_FULLVIEW:
                            {
                                // The two scroll bounds keys follow the option pattern as well.
                                // Each overwrites the single ScrollBounds property in both grids
                                // on any check change of its node.
                                this.gridTemp.DisplayLayout.ScrollBounds = this.gridPreviewFeatures.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                                break;
                            }
                    case FEATURENODE_SCROLLBOUNDS_LASTROW:
                            {
                                this.gridTemp.DisplayLayout.ScrollBounds = this.gridPreviewFeatures.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                                break;
                            }
                    // Deferred and Immediate are the two ScrollStyle choices offered here. As with
                    // scroll bounds, the node that fired last decides the value.
                    case FEATURENODE_SCROLLSTYLE_DEFERRED:
                            {
                                this.gridTemp.DisplayLayout.ScrollStyle = this.gridPreviewFeatures.DisplayLayout.ScrollStyle = ScrollStyle.Deferred;
                                break;
                            }
                    case FEATURENODE_SCROLLSTYLE_IMMEDIATE:
                            {
                                this.gridTemp.DisplayLayout.ScrollStyle = this.gridPreviewFeatures.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                                break;
                            }
                    // The row splitter node works by limiting scroll regions. Unchecked caps
                    // MaxRowScrollRegions at 1 in both grids. When checked, the property is reset
                    // only if gridTemp still holds that cap of 1, so a limit already set to
                    // another value, say 3, is kept.
                    case FEATURENODE_SCROLL_SHOW_ROW_REGION_SPLITTER:
                            {
                                if (!Utility.BoolFromCheckState(e.TreeNode.CheckedState))
                                    this.gridTemp.DisplayLayout.MaxRowScrollRegions = this.gridPreviewFeatures.DisplayLayout.MaxRowScrollRegions = 1;
                                else if (1 == this.gridTemp.DisplayLayout.MaxRowScrollRegions)
                                {
                                    // A reset is a method call rather than an assignment, so each
                                    // grid is reset in turn. Only gridTemp's value was tested
                                    // above, so the preview grid is reset even if its own value
                                    // was different.
                                    this.gridTemp.DisplayLayout.ResetMaxRowScrollRegions();
                                    this.gridPreviewFeatures.DisplayLayout.ResetMaxRowScrollRegions();
                                }
                                break;
                            }
                    // The same rule as the row splitter, applied to MaxColScrollRegions: unchecked
                    // caps column scroll regions at 1, and checked resets them only when gridTemp
                    // holds exactly 1.
                    case FEATURENODE_SCROLL_SHOW_COL_REGION_SPLITTER:
                            {
                                if (!Utility.BoolFromCheckState(e.TreeNode.CheckedState))
                                    this.gridTemp.DisplayLayout.MaxColScrollRegions = this.gridPreviewFeatures.DisplayLayout.MaxColScrollRegions = 1;
                                else if (1 == this.gridTemp.DisplayLayout.MaxColScrollRegions)
                                {
                                    this.gridTemp.DisplayLayout.ResetMaxColScrollRegions();
                                    this.gridPreviewFeatures.DisplayLayout.ResetMaxColScrollRegions();
                                }
                                break;
                            }
                    


                    // Scroll tip style is set on the layout-level Override of both grids. The
                    // field each band shows in its tips is chosen separately by the scroll tips
                    // subtree block after the switch.
                    case FEATURENODE_SCROLLTIPS_DEFAULT:
                            {
                                // Scroll Tips
                                this.gridTemp.DisplayLayout.Override.TipStyleScroll = this.gridPreviewFeatures.DisplayLayout.Override.TipStyleScroll = TipStyle.Default;
                                break;
                            }
                    // Like the other option groups, this branch ignores CheckedState. Unchecking
                    // the Hide node still writes TipStyle.Hide.
                    case FEATURENODE_SCROLLTIPS_HIDE:
                            {
                                // Scroll Tips
                                this.gridTemp.DisplayLayout.Override.TipStyleScroll = this.gridPreviewFeatures.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
                                break;
                            }
                    case FEATURENODE_SCROLLTIPS_SHOW:
                            {
                                // Scroll Tips
                                this.gridTemp.DisplayLayout.Override.TipStyleScroll = this.gridPreviewFeatures.DisplayLayout.Override.TipStyleScroll = TipStyle.Show;
                                break;
                            }
                    #endregion // Scrolling

                    #region Sorting

                        // Sorting
                    case FEATURENODE_SORTING_DEFAULT:
                            {
                                // Header click sorting takes one of three HeaderClickAction
                                // values. The value is written whenever one of these three nodes
                                // fires, whether it was checked or unchecked.
                                this.gridTemp.DisplayLayout.Override.HeaderClickAction = this.gridPreviewFeatures.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
                                break;
                            }
                    case FEATURENODE_SORTING_SINGLE:
                            {
                                this.gridTemp.DisplayLayout.Override.HeaderClickAction = this.gridPreviewFeatures.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
                                break;
                            }
                    case FEATURENODE_SORTING_MULTI:
                            {
                                this.gridTemp.DisplayLayout.Override.HeaderClickAction = this.gridPreviewFeatures.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                                break;
                            }
                        #endregion // Sorting

                    #region RowFiltering

                        // RowFiltering
                    case FEATURENODE_FILTERING_ALLOW_DEFAULT:
                            {
                                // The three row filtering keys map onto DefaultableBoolean: the
                                // YES key to True, the NO key to False and the DEFAULT key to
                                // Default.
                                this.gridTemp.DisplayLayout.Override.AllowRowFiltering = this.gridPreviewFeatures.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.Default;
                                break;
                            }
                    case FEATURENODE_FILTERING_ALLOW_YES:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowRowFiltering = this.gridPreviewFeatures.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                                break;
                            }
                    case FEATURENODE_FILTERING_ALLOW_NO:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowRowFiltering = this.gridPreviewFeatures.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                                break;
                            }
                    // RowFilterAction is set independently of AllowRowFiltering in this handler,
                    // so choosing one of these four keys never changes whether filtering is
                    // allowed.
                    case FEATURENODE_FILTERING_ACTION_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.RowFilterAction = this.gridPreviewFeatures.DisplayLayout.Override.RowFilterAction = RowFilterAction.Default;
                                break;
                            }
                    case FEATURENODE_FILTERING_ACTION_APPEARANCES:
                            {
                                this.gridTemp.DisplayLayout.Override.RowFilterAction = this.gridPreviewFeatures.DisplayLayout.Override.RowFilterAction = RowFilterAction.AppearancesOnly;
                                break;
                            }
                    case FEATURENODE_FILTERING_ACTION_HIDE:
                            {
                                this.gridTemp.DisplayLayout.Override.RowFilterAction = this.gridPreviewFeatures.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;
                                break;
                            }
                    case FEATURENODE_FILTERING_ACTION_DISABLE:
                        {
                            this.gridTemp.DisplayLayout.Override.RowFilterAction = this.gridPreviewFeatures.DisplayLayout.Override.RowFilterAction = RowFilterAction.DisableFilteredOutRows;
                            break;
                        }
                    // RowFilterMode has its own three keys. Like the other filter options it is
                    // set layout-wide through Override and not per band.
                    case FEATURENODE_FILTERING_RANGE_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.RowFilterMode = this.gridPreviewFeatures.DisplayLayout.Override.RowFilterMode = RowFilterMode.Default;
                            break;
                        }
                    case FEATURENODE_FILTERING_RANGE_ALLROWS:
                        {
                            this.gridTemp.DisplayLayout.Override.RowFilterMode = this.gridPreviewFeatures.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
                            break;
                        }
                    case FEATURENODE_FILTERING_RANGE_SIBLINGROWS:
                        {
                            this.gridTemp.DisplayLayout.Override.RowFilterMode = this.gridPreviewFeatures.DisplayLayout.Override.RowFilterMode = RowFilterMode.SiblingRowsOnly;
                            break;
                        }
                    #endregion // RowFiltering

                    #region FilterUI
                    // These filter UI cases close their braces before the break, unlike most
                    // cases. This makes no difference to control flow. Each writes one
                    // FilterUIType value to both grids.
                    case FEATURENODE_FILTERING_FILTERROW_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterUIType = this.gridPreviewFeatures.DisplayLayout.Override.FilterUIType = FilterUIType.Default;                            
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTERROW_FILTERROW:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterUIType = this.gridPreviewFeatures.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTERROW_HEADERICONS:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterUIType = this.gridPreviewFeatures.DisplayLayout.Override.FilterUIType = FilterUIType.HeaderIcons;
                        }
                        break;
                    #endregion //FilterUI

                    #region FilterOperand
                    // Operand style keys, one FilterOperandStyle value each. FilterUIType, operand
                    // style and the operator settings below are separate Override properties, so
                    // no branch here checks whether the others are set.
                    case FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperandStyle = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Default;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERANDSTYLE_NONE:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperandStyle = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.None;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DISABLED:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperandStyle = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Disabled;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERANDSTYLE_EDIT:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperandStyle = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Edit;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERANDSTYLE_COMBO:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperandStyle = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Combo;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DROPDOWNLIST:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperandStyle = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.DropDownList;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERANDSTYLE_USECOLUMNEDITOR:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperandStyle = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.UseColumnEditor;
                        }
                        break;
                    #endregion // FilterOperand

                    #region FilterOperatorLocation
                    // Operator location keys map one-to-one onto FilterOperatorLocation values. As
                    // with the other options, the node's CheckedState is not read.
                    case FEATURENODE_FILTERING_FILTEROPERATORLOCATION_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.Default;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORLOCATION_HIDDEN:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.Hidden;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORLOCATION_ABOVEOPERAND:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORLOCATION_WITHOPERAND:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                        }
                        break;
                    #endregion // FilterOperatorLocation

                    #region FilterOperatorDefaultValue
                    // The default operator keys are not listed in alphabetical order. Because each
                    // key is distinct, the order of these cases has no effect on which value is
                    // written.
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_CONTAINS:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Default;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTCONTAIN:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.DoesNotContain;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTENDWITH:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.DoesNotEndWith;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTMATCH:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.DoesNotMatch;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTSTARTWITH:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.DoesNotStartWith;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_ENDSWITH:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.EndsWith;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_EQUALS:
                        {
                            // The enum member FilterOperatorDefaultValue.Equals is a value named
                            // Equals, not a call to the Equals method.
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHAN:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.GreaterThan;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHANOREQUALTO:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.GreaterThanOrEqualTo;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHAN:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.LessThan;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHANOREQUALTO:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.LessThanOrEqualTo;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LIKE:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Like;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_MATCH:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Match;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTEQUALS:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.NotEquals;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTLIKE:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.NotLike;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_STARTSWITH:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterOperatorDefaultValue = this.gridPreviewFeatures.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                        }
                        break;
                    #endregion // FilterOperatorDefaultValue

                    #region FilterClearButtonLocation
                    // Clear button location. RowAndCell has its own key and its own enum value,
                    // and is not built from the Row and Cell keys.
                    case FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterClearButtonLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Default;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_HIDDEN:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterClearButtonLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Hidden;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_CELL:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterClearButtonLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Cell;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROW:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterClearButtonLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Row;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROWANDCELL:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterClearButtonLocation = this.gridPreviewFeatures.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
                        }
                        break;
                    #endregion // FilterClearButtonLocation

                    #region FilterEvaluationTrigger
                    // Evaluation trigger keys, each mapped to one FilterEvaluationTrigger value
                    // that is written to both grids.
                    case FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterEvaluationTrigger = this.gridPreviewFeatures.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.Default;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONCELLVALUECHANGE:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterEvaluationTrigger = this.gridPreviewFeatures.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEY:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterEvaluationTrigger = this.gridPreviewFeatures.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnEnterKey;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVECELL:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterEvaluationTrigger = this.gridPreviewFeatures.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVEROW:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterEvaluationTrigger = this.gridPreviewFeatures.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnEnterKeyOrLeaveRow;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVECELL:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterEvaluationTrigger = this.gridPreviewFeatures.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnLeaveCell;
                        }
                        break;
                    case FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVEROW:
                        {
                            this.gridTemp.DisplayLayout.Override.FilterEvaluationTrigger = this.gridPreviewFeatures.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnLeaveRow;
                        }
                        break;
                    #endregion // FilterEvaluationTrigger

                        #region MergedCellStyle

                        // Merged cell style and merged cell content area, handled below, are
                        // separate Override properties. Changing one never resets the other.
                        case FEATURENODE_MERGEDCELLSTYLE_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.MergedCellStyle = this.gridPreviewFeatures.DisplayLayout.Override.MergedCellStyle = MergedCellStyle.Default;
                                break;
                            }
                        case FEATURENODE_MERGEDCELLSTYLE_ALWAYS:
                            {
                                this.gridTemp.DisplayLayout.Override.MergedCellStyle = this.gridPreviewFeatures.DisplayLayout.Override.MergedCellStyle = MergedCellStyle.Always;
                                break;
                            }
                        case FEATURENODE_MERGEDCELLSTYLE_ONLYWHENSORTED:
                            {
                                this.gridTemp.DisplayLayout.Override.MergedCellStyle = this.gridPreviewFeatures.DisplayLayout.Override.MergedCellStyle = MergedCellStyle.OnlyWhenSorted;
                                break;
                            }
                        case FEATURENODE_MERGEDCELLSTYLE_NEVER:
                            {
                                this.gridTemp.DisplayLayout.Override.MergedCellStyle = this.gridPreviewFeatures.DisplayLayout.Override.MergedCellStyle = MergedCellStyle.Never;
                                break;
                            }
                        #endregion // MergedCellStyle

                        #region MergedCellAppearance
                        // Content area keys for merged cells, one MergedCellContentArea value
                        // each. Like the style keys above, they are written on any check change.
                        case FEATURENODE_MERGEDCELLCONTENTAREA_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.MergedCellContentArea = this.gridPreviewFeatures.DisplayLayout.Override.MergedCellContentArea = MergedCellContentArea.Default;
                                break;
                            }
                        case FEATURENODE_MERGEDCELLCONTENTAREA_VIRTUALRECT:
                            {
                                this.gridTemp.DisplayLayout.Override.MergedCellContentArea = this.gridPreviewFeatures.DisplayLayout.Override.MergedCellContentArea = MergedCellContentArea.VirtualRect;
                                break;
                            }
                        case FEATURENODE_MERGEDCELLCONTENTAREA_VISIBLERECT:
                            {
                                this.gridTemp.DisplayLayout.Override.MergedCellContentArea = this.gridPreviewFeatures.DisplayLayout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                                break;
                            }
                        #endregion // MergedCellAppearance

                        #region SupportDataErrorInfo

                        // SupportDataErrorInfo choices: none, cells only, rows only, rows and
                        // cells, or the default. Each key writes its value to both grids.
                        case FEATURENODE_IDATAERRORINFOSUPPORT_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.SupportDataErrorInfo = this.gridPreviewFeatures.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.Default;
                                break;
                            }
                        case FEATURENODE_IDATAERRORINFOSUPPORT_NONE:
                            {
                                this.gridTemp.DisplayLayout.Override.SupportDataErrorInfo = this.gridPreviewFeatures.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.None;
                                break;
                            }
                        case FEATURENODE_IDATAERRORINFOSUPPORT_CELLSONLY:
                            {
                                this.gridTemp.DisplayLayout.Override.SupportDataErrorInfo = this.gridPreviewFeatures.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.CellsOnly;
                                break;
                            }
                        case FEATURENODE_IDATAERRORINFOSUPPORT_ROWSONLY:
                            {
                                this.gridTemp.DisplayLayout.Override.SupportDataErrorInfo = this.gridPreviewFeatures.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsOnly;
                                break;
                            }
                        case FEATURENODE_IDATAERRORINFOSUPPORT_ROWSANDCELLS:
                            {
                                this.gridTemp.DisplayLayout.Override.SupportDataErrorInfo = this.gridPreviewFeatures.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
                                break;
                            }
                        #endregion // SupportDataErrorInfo

                        #region Empty Row Settings
                    // Unlike the empty row style keys that follow, this node is a toggle. Its
                    // check state is turned into a bool and written to ShowEmptyRows in both
                    // grids.
                    case FEATURENODE_EMPTYROWS_SHOWEMPTYROWS:
                            {
                                EmptyRowSettings emptyRowSettings = this.gridTemp.DisplayLayout.EmptyRowSettings;
                                emptyRowSettings.ShowEmptyRows = this.gridPreviewFeatures.DisplayLayout.EmptyRowSettings.ShowEmptyRows = Utility.BoolFromCheckState(e.TreeNode.CheckedState);
                                break;
                            }
                    // The style keys write EmptyRowSettings.Style whether or not ShowEmptyRows is
                    // on, so a style chosen while empty rows are off is already in place when they
                    // are turned on.
                    case FEATURENODE_EMPTYROWS_STYLE_ALIGNWITHDATAROWS:
                            {
                                this.gridTemp.DisplayLayout.EmptyRowSettings.Style = this.gridPreviewFeatures.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AlignWithDataRows;
                                break;
                            }
                    case FEATURENODE_EMPTYROWS_STYLE_EXTENDFIRSTCELL:
                            {
                                this.gridTemp.DisplayLayout.EmptyRowSettings.Style = this.gridPreviewFeatures.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.ExtendFirstCell;
                                break;
                            }
                    case FEATURENODE_EMPTYROWS_STYLE_EXTENDROWSELECTOR:
                            {
                                this.gridTemp.DisplayLayout.EmptyRowSettings.Style = this.gridPreviewFeatures.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.ExtendRowSelector;
                                break;
                            }
                    case FEATURENODE_EMPTYROWS_STYLE_HIDEROWSELECTOR:
                            {
                                this.gridTemp.DisplayLayout.EmptyRowSettings.Style = this.gridPreviewFeatures.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.HideRowSelector;
                                break;
                            }
                    case FEATURENODE_EMPTYROWS_STYLE_PREFIXWITHEMPTYCELL:
                            {
                                this.gridTemp.DisplayLayout.EmptyRowSettings.Style = this.gridPreviewFeatures.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.PrefixWithEmptyCell;
                                break;
                            }
                        #endregion // Empty Row Settings

                        #region Base Features

                        #region AddNew and SpecialRows

                        // AddNew and SpecialRows
                    case FEATURENODE_SHOWADDNEWBOX:
                        {
                            // Add-new box visibility is the node's check state inverted into
                            // Hidden, the same pattern used for the group-by box.
                            AddNewBox addNewBox = this.gridTemp.DisplayLayout.AddNewBox;
                            addNewBox.Hidden = this.gridPreviewFeatures.DisplayLayout.AddNewBox.Hidden = !Utility.BoolFromCheckState(e.TreeNode.CheckedState);
                            break;
                        }
                    // Allow-add-new options. TemplateOnTopWithTabRepeat has its own key and is not
                    // a combination of the template-on-top and tab-repeat keys.
                    case FEATURENODE_ALLOWADDNEW_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.Default;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_YES:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_NO:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_TABREPEAT:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.TabRepeat;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_TEMPLATETOP:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnTop;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_TEMPLATETOPREP:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnTopWithTabRepeat;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_TEMPLATEBOTTOM:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_FIXEDADDROWONTOP:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                                break;
                            }
                    case FEATURENODE_ALLOWADDNEW_FIXEDADDROWONBOTTOM:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowAddNew = this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnBottom;
                                break;
                            }
                    // AllowDelete uses the same DefaultableBoolean mapping as row filtering: YES
                    // to True, NO to False, DEFAULT to Default.
                    case FEATURENODE_ALLOWDELETE_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowDelete = this.gridPreviewFeatures.DisplayLayout.Override.AllowDelete = DefaultableBoolean.Default;
                                break;
                            }
                    case FEATURENODE_ALLOWDELETE_YES:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowDelete = this.gridPreviewFeatures.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                                break;
                            }
                    case FEATURENODE_ALLOWDELETE_NO:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowDelete = this.gridPreviewFeatures.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                                break;
                            }
                    // AllowUpdate follows that mapping too, and is set independently of
                    // AllowDelete, so any combination of the two can be chosen.
                    case FEATURENODE_ALLOWUPDATE_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowUpdate = this.gridPreviewFeatures.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.Default;
                                break;
                            }
                    case FEATURENODE_ALLOWUPDATE_YES:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowUpdate = this.gridPreviewFeatures.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                                break;
                            }
                    case FEATURENODE_ALLOWUPDATE_NO:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowUpdate = this.gridPreviewFeatures.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                                break;
                            }
                    #endregion // AddNew and SpecialRows

                    #region Selection

                        // Selection
                    case FEATURENODE_SELECTROWS_DEFAULT:
                            {
                                // Row, column and cell selection each take a SelectType, and each
                                // has its own group of six keys. The groups write different
                                // properties, so a row selection choice leaves column and cell
                                // selection untouched.
                                this.gridTemp.DisplayLayout.Override.SelectTypeRow = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeRow = SelectType.Default;
                                break;
                            }
                    case FEATURENODE_SELECTROWS_EXTENDED:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeRow = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                                break;
                            }
                    case FEATURENODE_SELECTROWS_EXTENDEDAUTODRAG:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeRow = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
                                break;
                            }
                    case FEATURENODE_SELECTROWS_NONE:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeRow = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeRow = SelectType.None;
                                break;
                            }
                    case FEATURENODE_SELECTROWS_SINGLE:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeRow = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                                break;
                            }
                    case FEATURENODE_SELECTROWS_SINGLEAUTODRAG:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeRow = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeRow = SelectType.SingleAutoDrag;
                                break;
                            }
                    // The column selection group writes the same six SelectType values, to
                    // SelectTypeCol.
                    case FEATURENODE_SELECTCOLUMNS_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCol = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCol = SelectType.Default;
                                break;
                            }
                    case FEATURENODE_SELECTCOLUMNS_EXTENDED:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCol = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCol = SelectType.Extended;
                                break;
                            }
                    case FEATURENODE_SELECTCOLUMNS_EXTENDEDAUTODRAG:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCol = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCol = SelectType.ExtendedAutoDrag;
                                break;
                            }
                    case FEATURENODE_SELECTCOLUMNS_NONE:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCol = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCol = SelectType.None;
                                break;
                            }
                    case FEATURENODE_SELECTCOLUMNS_SINGLE:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCol = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCol = SelectType.Single;
                                break;
                            }
                    case FEATURENODE_SELECTCOLUMNS_SINGLEAUTODRAG:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCol = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCol = SelectType.SingleAutoDrag;
                                break;
                            }
                    // The cell selection group writes the same six values, to SelectTypeCell.
                    case FEATURENODE_SELECTCELLS_DEFAULT:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCell = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCell = SelectType.Default;
                                break;
                            }
                    case FEATURENODE_SELECTCELLS_EXTENDED:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCell = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCell = SelectType.Extended;
                                break;
                            }
                    case FEATURENODE_SELECTCELLS_EXTENDEDAUTODRAG:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCell = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCell = SelectType.ExtendedAutoDrag;
                                break;
                            }
                    case FEATURENODE_SELECTCELLS_NONE:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCell = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCell = SelectType.None;
                                break;
                            }
                    case FEATURENODE_SELECTCELLS_SINGLE:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCell = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
                                break;
                            }
                    case FEATURENODE_SELECTCELLS_SINGLEAUTODRAG:
                            {
                                this.gridTemp.DisplayLayout.Override.SelectTypeCell = this.gridPreviewFeatures.DisplayLayout.Override.SelectTypeCell = SelectType.SingleAutoDrag;
                                break;
                            }
                    #endregion // Selection

                    #region ColumnMoving
                    case FEATURENODE_COLUMNMOVING_DEFAULT:
                            {
                                // Column moving and column swapping share the value names
                                // NotAllowed, WithinBand and WithinGroup, but they use different
                                // enum types, AllowColMoving and AllowColSwapping, so each group
                                // writes only its own property.
                                this.gridTemp.DisplayLayout.Override.AllowColMoving = this.gridPreviewFeatures.DisplayLayout.Override.AllowColMoving = AllowColMoving.Default;
                                break;
                            }
                    case FEATURENODE_COLUMNMOVING_NOTALLOWED:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowColMoving = this.gridPreviewFeatures.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
                                break;
                            }
                    case FEATURENODE_COLUMNMOVING_WITHINBAND:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowColMoving = this.gridPreviewFeatures.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinBand;
                                break;
                            }
                    case FEATURENODE_COLUMNMOVING_WITHINGROUP:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowColMoving = this.gridPreviewFeatures.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;
                                break;
                            }
                        #endregion // ColumnMoving

                    #region ColumnSwapping
                    case FEATURENODE_COLUMNSWAPPING_DEFAULT:
                            {
                                // The swapping group mirrors the moving group above, with one key
                                // per AllowColSwapping value.
                                this.gridTemp.DisplayLayout.Override.AllowColSwapping = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.Default;
                                break;
                            }
                    case FEATURENODE_COLUMNSWAPPING_NOTALLOWED:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowColSwapping = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
                                break;
                            }
                    case FEATURENODE_COLUMNSWAPPING_WITHINBAND:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowColSwapping = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.WithinBand;
                                break;
                            }
                    case FEATURENODE_COLUMNSWAPPING_WITHINGROUP:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowColSwapping = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.WithinGroup;
                                break;

                            }
                        #endregion // ColumnSwapping

                    #region ColumnSizing
                    case FEATURENODE_COLUMNSIZING_DEFAULT:
                        {
                            // Column sizing mode. ColumnSizingArea is a separate Override property
                            // with its own four keys below.
                            this.gridTemp.DisplayLayout.Override.AllowColSizing = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSizing = AllowColSizing.Default;
                            break;
                        }
                    case FEATURENODE_COLUMNSIZING_FREE:
                        {
                            this.gridTemp.DisplayLayout.Override.AllowColSizing = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
                            break;
                        }
                    case FEATURENODE_COLUMNSIZING_NONE:
                        {
                            this.gridTemp.DisplayLayout.Override.AllowColSizing = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
                            break;
                        }
                    case FEATURENODE_COLUMNSIZING_SYNCHRONIZED:
                        {
                            this.gridTemp.DisplayLayout.Override.AllowColSizing = this.gridPreviewFeatures.DisplayLayout.Override.AllowColSizing = AllowColSizing.Synchronized;
                            break;
                        }
                        #endregion // ColumnSizing

                    #region ColumnSizingArea
                    case FEATURENODE_COLUMNSIZINGAREA_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.ColumnSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.Default;
                            break;
                        }
                    case FEATURENODE_COLUMNSIZINGAREA_HEADERSONLY:
                        {
                            this.gridTemp.DisplayLayout.Override.ColumnSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.HeadersOnly;
                            break;
                        }
                    case FEATURENODE_COLUMNSIZINGAREA_CELLSONLY:
                        {
                            this.gridTemp.DisplayLayout.Override.ColumnSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.CellsOnly;
                            break;
                        }
                    case FEATURENODE_COLUMNSIZINGAREA_ENTIRECOLUMN:
                        {
                            this.gridTemp.DisplayLayout.Override.ColumnSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.EntireColumn;
                            break;
                        }
                    #endregion // ColumnSizingArea

                    #region RowSelectors

                    // Row selectors use the DefaultableBoolean mapping again.
                    // RowSelectorHeaderStyle is set separately below, so a header style can be
                    // chosen while row selectors are off.
                    case FEATURENODE_SHOWROWSELECTORS_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSelectors = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectors = DefaultableBoolean.Default;
                            break;
                        }
                    case FEATURENODE_SHOWROWSELECTORS_YES:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSelectors = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                            break;
                        }
                    case FEATURENODE_SHOWROWSELECTORS_NO:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSelectors = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                            break;
                        }

                    #endregion // RowSelectors

                    #region RowSelectorHeaderStyle
                    case FEATURENODE_ROWSELECTORHEADERSTYLE_DEFAULT:
                        {
                            // Row selector header style keys, five in all, each writing one
                            // RowSelectorHeaderStyle value.
                            this.gridTemp.DisplayLayout.Override.RowSelectorHeaderStyle = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.Default;
                            break;
                        }
                    case FEATURENODE_ROWSELECTORHEADERSTYLE_COLUMNCHOOSERBUTTON:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSelectorHeaderStyle = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
                            break;
                        }
                    case FEATURENODE_ROWSELECTORHEADERSTYLE_EXTENDFIRSTCOLUMN:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSelectorHeaderStyle = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ExtendFirstColumn;
                            break;
                        }
                    case FEATURENODE_ROWSELECTORHEADERSTYLE_NONE:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSelectorHeaderStyle = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.None;
                            break;
                        }
                    case FEATURENODE_ROWSELECTORHEADERSTYLE_SEPARATEELEMENT:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSelectorHeaderStyle = this.gridPreviewFeatures.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
                            break;
                        }
                    #endregion // RowSelectorHeaderStyle

                    #region RowSizing

                    // Row sizing mode and row sizing area mirror the column pair above: two
                    // separate Override properties, each with its own keys.
                    case FEATURENODE_ROWSIZING_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizing = this.gridPreviewFeatures.DisplayLayout.Override.RowSizing = RowSizing.Default;
                            break;
                        }
                    case FEATURENODE_ROWSIZING_AUTOFIXED:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizing = this.gridPreviewFeatures.DisplayLayout.Override.RowSizing = RowSizing.AutoFixed;
                            break;
                        }
                    case FEATURENODE_ROWSIZING_AUTOFREE:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizing = this.gridPreviewFeatures.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
                            break;
                        }
                    case FEATURENODE_ROWSIZING_FIXED:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizing = this.gridPreviewFeatures.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
                            break;
                        }
                    case FEATURENODE_ROWSIZING_FREE:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizing = this.gridPreviewFeatures.DisplayLayout.Override.RowSizing = RowSizing.Free;
                            break;
                        }
                    case FEATURENODE_ROWSIZING_SYNCHRONIZED:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizing = this.gridPreviewFeatures.DisplayLayout.Override.RowSizing = RowSizing.Synchronized;
                            break;
                        }
                    #endregion // RowSizing

                    #region RowSizingArea
                    // Row sizing area keys, one RowSizingArea value each, written whenever one of
                    // these nodes fires.
                    case FEATURENODE_ROWSIZINGAREA_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.RowSizingArea = RowSizingArea.Default;
                            break;
                        }
                    case FEATURENODE_ROWSIZINGAREA_ROWSELECTORSONLY:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.RowSizingArea = RowSizingArea.RowSelectorsOnly;
                            break;
                        }
                    case FEATURENODE_ROWSIZINGAREA_ROWBORDERSONLY:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.RowSizingArea = RowSizingArea.RowBordersOnly;
                            break;
                        }
                    case FEATURENODE_ROWSIZINGAREA_ENTIREROW:
                        {
                            this.gridTemp.DisplayLayout.Override.RowSizingArea = this.gridPreviewFeatures.DisplayLayout.Override.RowSizingArea = RowSizingArea.EntireRow;
                            break;
                        }
                    #endregion // RowSizingArea

                    #region FixedRows

                    // Fixed rows take three independent settings: the indicator, the sort order
                    // and the style. Each has its own group of keys and its own Default.
                    case FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_DEFAULT:						
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowIndicator = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.Default;
                            break;
                        }
                    case FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_BUTTON:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowIndicator = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.Button;
                            break;
                        }
                    case FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_NONE:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowIndicator = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.None;
                            break;
                        }
                    // Fixed row sort order keys. They do not touch the indicator or the style set
                    // by the neighbouring groups.
                    case FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowSortOrder = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Default;
                            break;
                        }
                    case FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_FIXORDER:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowSortOrder = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.FixOrder;
                            break;
                        }
                    case FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_SORTED:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowSortOrder = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
                            break;
                        }
                    case FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_DEFAULT:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowStyle = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowStyle = FixedRowStyle.Default;
                            break;
                        }
                    case FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_BOTTOM:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowStyle = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowStyle = FixedRowStyle.Bottom;
                            break;
                        }
                    case FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_TOP:
                        {
                            this.gridTemp.DisplayLayout.Override.FixedRowStyle = this.gridPreviewFeatures.DisplayLayout.Override.FixedRowStyle = FixedRowStyle.Top;
                            break;
                        }
                        #endregion // FixedRows

                        #endregion // Base Features

                        #region Summary Features

                        #region RowSummaries

                        // RowSummaries
                    case FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_DEFAULT:
                            {
                                // AllowRowSummaries has six keys here. As with the other options,
                                // the last key to fire decides the value.
                                this.gridTemp.DisplayLayout.Override.AllowRowSummaries = this.gridPreviewFeatures.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.Default;
                                break;
                            }
                    case FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_TRUE:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowRowSummaries = this.gridPreviewFeatures.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.True;
                                break;
                            }
                    case FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_FALSE:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowRowSummaries = this.gridPreviewFeatures.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
                                break;
                            }
                    case FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_BASEDONDATATYPE:
                            {
                                this.gridTemp.DisplayLayout.Override.AllowRowSummaries = this.gridPreviewFeatures.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.BasedOnDataType;
                                break;
                            }

                    // This assignment and the next are split over two lines. They are still
                    // chained, so both grids get the same value.
                    case FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARY:
                        {
                            this.gridTemp.DisplayLayout.Override.AllowRowSummaries = 
                                this.gridPreviewFeatures.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.SingleSummary;
                            break;
                        }
                    case FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARYBASEDONDATATYPE:
                        {
                            this.gridTemp.DisplayLayout.Override.AllowRowSummaries =
                                this.gridPreviewFeatures.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.SingleSummaryBasedOnDataType;
                            break;
                        }

                    #endregion // RowSummaries

                    #region GroupByRowSummaries

                        // GroupByRowSummaries
                    case FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_DEFAULT:
                            {
                                // Group-by summary display style. It is independent of the summary
                                // display area flags handled next.
                                this.gridTemp.DisplayLayout.Override.GroupBySummaryDisplayStyle = this.gridPreviewFeatures.DisplayLayout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.Default;
                                break;
                            }
                    case FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLS:
                            {
                                this.gridTemp.DisplayLayout.Override.GroupBySummaryDisplayStyle = this.gridPreviewFeatures.DisplayLayout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.SummaryCells;
                                break;
                            }
                    case FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLSALWAYSBELOWDESCRIPTION:
                            {
                                this.gridTemp.DisplayLayout.Override.GroupBySummaryDisplayStyle = this.gridPreviewFeatures.DisplayLayout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.SummaryCellsAlwaysBelowDescription;
                                break;
                            }
                    case FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_TEXT:
                            {
                                this.gridTemp.DisplayLayout.Override.GroupBySummaryDisplayStyle = this.gridPreviewFeatures.DisplayLayout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.Text;
                                break;
                            }

                        #endregion // GroupByRowSummaries

                    #region SummaryDisplayArea

                        // This is a special case since the summary display area nodes allow multi-select.
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE:
                    // All ten summary display area keys share one block. They form a multi-select
                    // group, and the new SummaryDisplayArea value comes from the combined check
                    // states of the group, not from the single node that fired.
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT:
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOM:

                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOMFIXED:
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_GROUPBYROWSFOOTER:
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_INGROUPBYROWS:
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOP:
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOPFIXED:
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_HIDEDATAROWFOOTERS:
                    case FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_ROOTROWSFOOTERSONLY:
                        {
                            // Guards against reentry. The check-state calls below can change other
                            // nodes in this group; if that raises AfterCheck again, the nested
                            // call finds the flag set and skips this block. It still runs the
                            // subtree blocks and, unless dontSetDirtyOnTreeCheck is set, the dirty
                            // notification.
                            if (!this.isInSummaryDisplayAreaProcessing)
                            {
                                try
                                {
                                    // The flag is set inside the try so the finally below always
                                    // clears it, even if a lookup or a setter throws.
                                    this.isInSummaryDisplayAreaProcessing = true;

                                    // currentNode is the same node as e.TreeNode, which the check
                                    // at the top of the handler has already shown to be non-null.
                                    UltraTreeNode currentNode = e.TreeNode;

                                    // If we know this node wasnt autochecked, then we need to deal with
                                    // the checkstate of the other nodes
                                    if ( currentNode != null)
                                    {
                                        // NONE and DEFAULT are exclusive choices. Only a checked
                                        // NONE or DEFAULT clears its siblings; unchecking either
                                        // of them leaves the other nodes as they are, and the
                                        // value is then rebuilt from the checks that remain.
                                        if ( currentNode.Key == FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE ||
                                             currentNode.Key == FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT )
                                        {
                                            if ( CheckState.Checked == currentNode.CheckedState )
                                            {
                                                // The sibling reset runs before the flags are read
                                                // below, so the computation sees the cleared
                                                // siblings and not the old combination.
                                                this.SetSiblingNodesCheckedState( e.TreeNode.Key, false );
                                            }
                                        }
                                        else
                                        {
                                            // If we're here then the SummaryDisplayArea none and default
                                            // nodes must not be checked, so deal with them.
                                            //
                                            this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE, false );

                                            // Any flag node that fires, whether checked or
                                            // unchecked, clears both NONE and DEFAULT, so the
                                            // result below is built only from the individual area
                                            // flags.
                                            this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT, false );

                                        }

                                        // In C# the literal 0 converts to any enum type, which
                                        // gives an empty flag set to OR the checked areas into.
                                        SummaryDisplayAreas newSDA = 0;

                                        // NONE wins first, then DEFAULT, then the OR of the flag
                                        // nodes. Each lookup here uses the node it finds without a
                                        // null check, so every summary display area key must exist
                                        // in the tree.
                                        if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE ).CheckedState )
                                            newSDA = SummaryDisplayAreas.None;
                                        else
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT).CheckedState )
                                            newSDA = SummaryDisplayAreas.Default;
                                        else
                                        {
                                            // Worked example: with TOP and BOTTOMFIXED checked and
                                            // NONE and DEFAULT clear, newSDA becomes
                                            // SummaryDisplayAreas.Top |
                                            // SummaryDisplayAreas.BottomFixed. Checking
                                            // GROUPBYROWSFOOTER afterwards adds that flag on the
                                            // next call.
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOM).CheckedState )
                                                newSDA |= SummaryDisplayAreas.Bottom;
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOMFIXED).CheckedState)
                                                newSDA |= SummaryDisplayAreas.BottomFixed;
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_GROUPBYROWSFOOTER).CheckedState)
                                                newSDA |= SummaryDisplayAreas.GroupByRowsFooter;
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_INGROUPBYROWS).CheckedState)
                                                newSDA |= SummaryDisplayAreas.InGroupByRows;
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOP).CheckedState)
                                                newSDA |= SummaryDisplayAreas.Top;
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOPFIXED).CheckedState)
                                                newSDA |= SummaryDisplayAreas.TopFixed;
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_HIDEDATAROWFOOTERS).CheckedState)
                                                newSDA |= SummaryDisplayAreas.HideDataRowFooters;
                                            if ( CheckState.Checked == this.treeFeatures.GetNodeByKey( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_ROOTROWSFOOTERSONLY).CheckedState)
                                                newSDA |= SummaryDisplayAreas.RootRowsFootersOnly;
                                        }

                                        // The combined value is written to both grids in two
                                        // statements instead of a chained assignment. The result
                                        // is the same value in each grid.
                                        this.gridTemp.DisplayLayout.Override.SummaryDisplayArea = newSDA;
                                        this.gridPreviewFeatures.DisplayLayout.Override.SummaryDisplayArea = newSDA;

                                        // When the combined value equals None, the NONE node is
                                        // checked so the tree matches the grids. The reentry flag
                                        // is still set here, so an AfterCheck raised by this call
                                        // does not rerun the block.
                                        if ( SummaryDisplayAreas.None == newSDA )
                                        {
                                            // Avoid an infnite loop, and place newly checked node as the active one
                                            //
                                            this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE, true );
                                        }
                                    }
                                }
                                finally
                                {
                                    // Cleared in finally so that a later click on any summary
                                    // display area node is processed, even after a failure in this
                                    // block.
                                    this.isInSummaryDisplayAreaProcessing = false;
                                }
                            }

                        }
                        break;
                        #endregion // SummaryDisplayArea

                        #endregion // Summary Features
                }

                // The three subtree blocks run for every key, whether or not the switch matched
                // it. Each asks whether the node that fired lies under a fixed parent node, and
                // acts on the band or column data in that node's Tag.
                UltraTreeNode fixedHeadersNode = this.treeFeatures.GetNodeByKey( "A" );
                // If the node keyed "A" is absent, card view and the related Enabled states are
                // never updated from the tree.
                if( fixedHeadersNode != null )
                {
                    // If the node is a fixed header band node..
                    if( fixedHeadersNode.IsAncestorOf( e.TreeNode ) )
                    {
                        // ..then change the enabled state of the column header band nodes
                        // that are contained in the band to the opposite of what the fixed header band node is set to
                        // e.g. If the fixed header band node is set to true then the column header band nodes should
                        // be disabled.
                        foreach( UltraTreeNode child in e.TreeNode.Nodes )
                        {
                            // Every direct child of a node under "A" gets the inverse of that
                            // node's check state. Checking such a node disables its children, and
                            // unchecking enables them again.
                            child.Enabled = !Utility.BoolFromCheckState(e.TreeNode.CheckedState);
                        }


                        // The Tag of any node under "A" must be a NodeInfo, because this cast sits
                        // outside the try below. A node whose NodeData is not a BandInfo only gets
                        // the child update above.
                        BandInfo info = ((NodeInfo)e.TreeNode.Tag).NodeData as BandInfo;
                        if( info != null )
                        {
                            // The empty catch discards any exception from indexing a band or
                            // setting CardView. A failure here therefore still lets the later
                            // subtree blocks and the dirty notification run.
                            try
                            {
                                // Card view follows the check state, using the same band index in
                                // both grids. The two writes are separate statements, so if the
                                // second one throws, gridTemp has already changed.
                                this.gridTemp.DisplayLayout.Bands[info.BandIndex].CardView = Utility.BoolFromCheckState( e.TreeNode.CheckedState );
                                this.gridPreviewFeatures.DisplayLayout.Bands[info.BandIndex].CardView = Utility.BoolFromCheckState( e.TreeNode.CheckedState );

                                // GetFixedHeaderBandTreeNodeKey gives the key of the tree node
                                // tied to this band. If the lookup finds nothing, only the card
                                // view changes.
                                UltraTreeNode childNode = this.treeFeatures.GetNodeByKey( this.GetFixedHeaderBandTreeNodeKey( this.gridTemp.DisplayLayout.Bands[info.BandIndex] ) );									
                                if( childNode != null )
                                {
                                    // Both branches read gridTemp's values, which were just set
                                    // above. Worked example: when UseFixedHeaders is false, the
                                    // root band's node stays disabled whether card view is on or
                                    // off, while a child band's node is enabled as soon as card
                                    // view is turned off.
                                    if( null == this.gridTemp.DisplayLayout.Bands[info.BandIndex].ParentBand )
                                    {
                                        // The node should be enabled if the grid is using fixed headers 
                                        // and the band is not using cardview.
                                        childNode.Enabled = this.gridTemp.DisplayLayout.UseFixedHeaders && !this.gridTemp.DisplayLayout.Bands[info.BandIndex].CardView;	
                                    }
                                    else
                                    {
                                        // The node should be enabled if the band is not using cardview.
                                        childNode.Enabled = !this.gridTemp.DisplayLayout.Bands[info.BandIndex].CardView;								
                                    }
                                }
                            }
                                // intentionally empty
                            catch{}							
                        }
                    }
                }

                // Nodes under the node keyed "C" set fixed headers. A band node sets the band
                // header's Fixed flag and a column node sets that column header's Fixed flag, in
                // both grids.
                UltraTreeNode selectableHeadersTreeNode = this.treeFeatures.GetNodeByKey( "C" );
                if( selectableHeadersTreeNode != null )
                {
                    if( selectableHeadersTreeNode.IsAncestorOf( e.TreeNode ) )
                    {
                        // As with "A", the NodeInfo cast is outside any try, so every node under
                        // "C" must have a NodeInfo Tag.
                        NodeInfo ni = (NodeInfo)e.TreeNode.Tag;

                        // The BandInfo and ColumnInfo tests are separate ifs, not else-if, so each
                        // one is tried on the same NodeData.
                        BandInfo bandInfo = ni.NodeData as BandInfo;
                        if( bandInfo != null )
                        {
                            try
                            {
                                // The bool is computed once and used for both grids, so the two
                                // cannot get different values. The band write has its own try, so
                                // a failure here does not stop the column test below.
                                bool headerFixed = Utility.BoolFromCheckState( e.TreeNode.CheckedState );
                                this.gridTemp.DisplayLayout.Bands[bandInfo.BandIndex].Header.Fixed = headerFixed;
                                this.gridPreviewFeatures.DisplayLayout.Bands[bandInfo.BandIndex].Header.Fixed = headerFixed;
                            }
                                // intentionally empty
                            catch{}							
                        }


                        // A column node carries both a BandIndex and a ColumnIndex. The band index
                        // picks the band in each grid, and the column index picks the column
                        // inside it.
                        ColumnInfo columnInfo = ni.NodeData as ColumnInfo;
                        if( columnInfo != null )
                        {
                            try
                            {
                                bool headerFixed = Utility.BoolFromCheckState( e.TreeNode.CheckedState );
                                // An index that is not valid in either grid throws into the empty
                                // catch. If the preview grid is the one that fails, gridTemp has
                                // already been changed.
                                this.gridTemp.DisplayLayout.Bands[columnInfo.BandIndex].Columns[columnInfo.ColumnIndex].Header.Fixed = headerFixed;							
                                this.gridPreviewFeatures.DisplayLayout.Bands[columnInfo.BandIndex].Columns[columnInfo.ColumnIndex].Header.Fixed = headerFixed;							
                            }
                                // intentionally empty
                            catch{}							
                        }
                    }
                }

                // scroll tips
                UltraTreeNode scrollTipsNode = this.treeFeatures.GetNodeByKey( FEATURENODE_SCROLLTIPS );
                if( scrollTipsNode != null )
                {
                    // Under the scroll tips node, only a node whose NodeData is a ColumnInfo sets
                    // its band's ScrollTipField. Band data and other data are ignored.
                    if( scrollTipsNode.IsAncestorOf( e.TreeNode ) )
                    {
                        // The NodeInfo cast is again outside the try, so the same Tag rule applies
                        // to every node under the scroll tips node.
                        NodeInfo ni = (NodeInfo)e.TreeNode.Tag;
                        ColumnInfo columnInfo = ni.NodeData as ColumnInfo;
                        if( columnInfo != null )
                        {
                            try
                            {
                                // When ColumnIndex is negative, no column is indexed and the key
                                // stays string.Empty, which is written to ScrollTipField as it is.
                                // A zero or positive index looks up that column's Key in gridTemp.
                                string key = string.Empty;
                                if(  0 <= columnInfo.ColumnIndex )
                                    key = this.gridTemp.DisplayLayout.Bands[columnInfo.BandIndex].Columns[columnInfo.ColumnIndex].Key;
                                							
                                // The key read from gridTemp is written to both grids. This block
                                // does not read CheckedState, so unchecking a column node writes
                                // its key as well.
                                this.gridTemp.DisplayLayout.Bands[columnInfo.BandIndex].ScrollTipField = key;							
                                this.gridPreviewFeatures.DisplayLayout.Bands[columnInfo.BandIndex].ScrollTipField = key;
                            }
                                // intentionally empty
                            catch{}							
                        }
                    }
                }

            }
            finally
            {
                // Lowered in finally so the field never stays raised after this handler, whether
                // the handler finished normally or threw.
                this.ignorePreviewGridPropertyChangedEvent = false;
            }

            // This runs after the finally, so the dirty notification is raised only when the
            // handler completes without an exception. It is not raised at all while
            // dontSetDirtyOnTreeCheck is set.
            if ( !this.dontSetDirtyOnTreeCheck )
                this.DirtyStateChanged( this, EventArgs.Empty );
        }

    #endregion //treeFeatures_AfterCheck
#endregion // Event Handlers	
		}
	
	#endregion // FeaturePickerPageControl class
}
