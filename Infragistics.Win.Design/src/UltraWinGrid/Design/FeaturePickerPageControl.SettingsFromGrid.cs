/*
 * Copies the current layout settings of a grid into the check states of the feature-picker tree,
 * so the tree shows what the grid already uses. Nearly every setting is an enum, and the code
 * passes true only for the one option node that matches the grid's current value. The tree's
 * events are turned off while the nodes are set and turned back on afterwards. The AfterCheck
 * handler is then run by hand once, for the Outlook GroupBy node. The summary display area is a
 * flags value, so it can check several nodes at once, and helper methods refresh the per-band
 * nodes for card view, fixed headers and scroll tips.
 */
#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

#endregion


namespace Infragistics.Win.UltraWinGrid.Design
{
    [ToolboxItem(false), SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal partial class FeaturePickerPageControl : UserControl, Infragistics.Win.IToolTipItem
    {
		#region UpdateTreeFeatureSettingsFromGrid

		/// <summary>
		/// Every branch reads fromGrid.DisplayLayout or its Override without a null check, so the
		/// caller must pass a grid that already has a layout. The method only writes node check
		/// states and never changes the grid itself.
		/// </summary>
		private void UpdateTreeFeatureSettingsFromGrid( UltraGridBase fromGrid )
		{
			
			// Events stay off until the re-enable near the end of the method. Checking dozens of
			// nodes from code therefore does not route each change through the tree's event
			// handlers. Events are re-enabled only after every group has been set.
			this.treeFeatures.EventManager.AllEventsEnabled = false;

			// The per-band card view nodes are refreshed first, before any of the grid-wide option
			// groups below.
			this.UpdateCardViewBandNodes( fromGrid );
            
			// UseFixedHeaders is a plain bool and becomes the checked state directly, so false
			// leaves the node unchecked. The per-band fixed header nodes are updated right after
			// it.
			this.SetNodeCheckedState( FEATURENODE_FIXEDHEADERS_ACTIVE, fromGrid.DisplayLayout.UseFixedHeaders );
			this.UpdateFixedHeaderBandNodes( fromGrid );

			// This node is checked only when ViewStyleBand is exactly OutlookGroupBy; any other
			// view style passes false. Its final state is the one the hand-run AfterCheck at the
			// end of the method works from.
			this.SetNodeCheckedState( FEATURENODE_OUTLOOKGROUPBY_ACTIVE, fromGrid.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy );

			// The node means "shown", so it takes the inverse of Hidden. A GroupByBox with Hidden
			// true gives an unchecked node.
			this.SetNodeCheckedState( FEATURENODE_OUTLOOKGROUPBY_SHOWGROUPBYBOX, !fromGrid.DisplayLayout.GroupByBox.Hidden );
			
			// As in the chains below, only the matching node gets true, and this method does not
			// clear the other nodes of the group itself. Any value other than None or
			// ResizeAllColumns falls to the last branch and checks the ExtendLastColumn node.
			if( fromGrid.DisplayLayout.AutoFitStyle == AutoFitStyle.None )
				this.SetNodeCheckedState( FEATURENODE_AUTOFITSTYLE_NONE, true );
			else if( fromGrid.DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns )
				this.SetNodeCheckedState( FEATURENODE_AUTOFITSTYLE_RESIZEALLCOLUMNS, true );
			else
				this.SetNodeCheckedState( FEATURENODE_AUTOFITSTYLE_EXTENDLASTCOLUMN, true );
            
			// Only ScrollToLastItem maps to the full-view node. Every other ScrollBounds value
			// checks the last-row node.
			if( fromGrid.DisplayLayout.ScrollBounds == ScrollBounds.ScrollToLastItem )
				this.SetNodeCheckedState( FEATURENODE_SCROLLBOUNDS_FULLVIEW, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SCROLLBOUNDS_LASTROW, true );
			
			// Deferred checks its own node, and any other ScrollStyle value is shown as immediate.
			if( fromGrid.DisplayLayout.ScrollStyle == ScrollStyle.Deferred )
				this.SetNodeCheckedState( FEATURENODE_SCROLLSTYLE_DEFERRED, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SCROLLSTYLE_IMMEDIATE, true );
			
			// Default and Hide have their own nodes, and any remaining TipStyleScroll value checks
			// the Show node.
			if( fromGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Default )
				this.SetNodeCheckedState( FEATURENODE_SCROLLTIPS_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Hide )
				this.SetNodeCheckedState( FEATURENODE_SCROLLTIPS_HIDE, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SCROLLTIPS_SHOW, true );
			
			// Band-level scroll tip nodes are handled after the grid-level tip style has been set
			// above.
			this.UpdateScrollTipBandNodes( fromGrid );
			
			// A splitter counts as shown whenever more than a single region is possible. For
			// example, MaxRowScrollRegions of 1 passes false, while 0 or 5 passes true.
			this.SetNodeCheckedState( FEATURENODE_SCROLL_SHOW_ROW_REGION_SPLITTER, 1 != fromGrid.DisplayLayout.MaxRowScrollRegions );
			// The same rule applies to column scroll regions: only a MaxColScrollRegions of
			// exactly 1 leaves the node unchecked.
			this.SetNodeCheckedState( FEATURENODE_SCROLL_SHOW_COL_REGION_SPLITTER, 1 != fromGrid.DisplayLayout.MaxColScrollRegions );

			// Both Default and Select map to the default sorting node, and SortMulti has its own
			// node. Every other HeaderClickAction value, such as single-column sorting, falls to
			// the last branch and checks the single sorting node.
			if( fromGrid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Default || fromGrid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Select )
				this.SetNodeCheckedState( FEATURENODE_SORTING_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.SortMulti )
				this.SetNodeCheckedState( FEATURENODE_SORTING_MULTI, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SORTING_SINGLE, true );

			// DefaultableBoolean has three states here: Default, True, and everything else, which
			// is shown as No.
			if( fromGrid.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_ALLOW_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_ALLOW_YES, true );
			else
				this.SetNodeCheckedState( FEATURENODE_FILTERING_ALLOW_NO, true );

			// Unlike most chains, Default is tested last here as the catch-all. A RowFilterAction
			// outside the three named actions checks the default node.
			if( fromGrid.DisplayLayout.Override.RowFilterAction == RowFilterAction.DisableFilteredOutRows )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_ACTION_DISABLE, true );
			else if( fromGrid.DisplayLayout.Override.RowFilterAction == RowFilterAction.HideFilteredOutRows )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_ACTION_HIDE, true );
			else if( fromGrid.DisplayLayout.Override.RowFilterAction == RowFilterAction.AppearancesOnly )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_ACTION_APPEARANCES, true );
			else
				this.SetNodeCheckedState( FEATURENODE_FILTERING_ACTION_DEFAULT, true );
			
			// Any RowFilterMode other than Default or AllRowsInBand checks the sibling-rows node.
			if( fromGrid.DisplayLayout.Override.RowFilterMode == RowFilterMode.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_RANGE_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.RowFilterMode == RowFilterMode.AllRowsInBand )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_RANGE_ALLROWS, true );
			else
				this.SetNodeCheckedState( FEATURENODE_FILTERING_RANGE_SIBLINGROWS, true );

			// Any FilterUIType other than Default or FilterRow checks the header-icons node.
			if( fromGrid.DisplayLayout.Override.FilterUIType == FilterUIType.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERROW_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FilterUIType == FilterUIType.FilterRow )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERROW_FILTERROW, true );
			else
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERROW_HEADERICONS, true );

			// Six values are tested by name, and whatever is left, including the column-editor
			// style, checks the UseColumnEditor node.
			if( fromGrid.DisplayLayout.Override.FilterOperandStyle == FilterOperandStyle.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperandStyle == FilterOperandStyle.None )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERANDSTYLE_NONE, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperandStyle == FilterOperandStyle.Disabled )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DISABLED, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperandStyle == FilterOperandStyle.Edit )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERANDSTYLE_EDIT, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperandStyle == FilterOperandStyle.Combo )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERANDSTYLE_COMBO, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperandStyle == FilterOperandStyle.DropDownList )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DROPDOWNLIST, true );
			else
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERANDSTYLE_USECOLUMNEDITOR, true );

			// Default, Hidden and AboveOperand are named, and any remaining FilterOperatorLocation
			// checks the with-operand node.
			if( fromGrid.DisplayLayout.Override.FilterOperatorLocation == FilterOperatorLocation.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORLOCATION_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorLocation == FilterOperatorLocation.Hidden )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORLOCATION_HIDDEN, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorLocation == FilterOperatorLocation.AboveOperand )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORLOCATION_ABOVEOPERAND, true );
			else
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORLOCATION_WITHOPERAND, true );
			
			// This chain has no final else. A FilterOperatorDefaultValue that matches none of the
			// listed values passes true to no node, and the whole group keeps its earlier state.
			if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.Contains )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_CONTAINS, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.DoesNotContain )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTCONTAIN, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.DoesNotEndWith )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTENDWITH, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.DoesNotMatch )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTMATCH, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.DoesNotStartWith )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTSTARTWITH, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.EndsWith )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_ENDSWITH, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.Equals )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_EQUALS, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.GreaterThan )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHAN, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.GreaterThanOrEqualTo )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHANOREQUALTO, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.LessThan )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHAN, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.LessThanOrEqualTo )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHANOREQUALTO, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.Like )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LIKE, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.Match )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_MATCH, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.NotEquals )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTEQUALS, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.NotLike )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTLIKE, true );
			else if( fromGrid.DisplayLayout.Override.FilterOperatorDefaultValue == FilterOperatorDefaultValue.StartsWith )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_STARTSWITH, true );

			// There is no fallback branch here either, so a location not listed leaves every
			// clear-button node untouched.
			if( fromGrid.DisplayLayout.Override.FilterClearButtonLocation == FilterClearButtonLocation.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FilterClearButtonLocation == FilterClearButtonLocation.FilterCell )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_CELL, true );
			else if( fromGrid.DisplayLayout.Override.FilterClearButtonLocation == FilterClearButtonLocation.Hidden )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_HIDDEN, true );
			else if( fromGrid.DisplayLayout.Override.FilterClearButtonLocation == FilterClearButtonLocation.Row )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROW, true );
			else if( fromGrid.DisplayLayout.Override.FilterClearButtonLocation == FilterClearButtonLocation.RowAndCell )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROWANDCELL, true );

			// Each listed trigger has its own node, and the chain has no final else. An unlisted
			// FilterEvaluationTrigger sets nothing in this group.
			if( fromGrid.DisplayLayout.Override.FilterEvaluationTrigger == FilterEvaluationTrigger.Default )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FilterEvaluationTrigger == FilterEvaluationTrigger.OnCellValueChange )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONCELLVALUECHANGE, true );
			else if( fromGrid.DisplayLayout.Override.FilterEvaluationTrigger == FilterEvaluationTrigger.OnEnterKey )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEY, true );
			else if( fromGrid.DisplayLayout.Override.FilterEvaluationTrigger == FilterEvaluationTrigger.OnEnterKeyOrLeaveCell )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVECELL, true );
			else if( fromGrid.DisplayLayout.Override.FilterEvaluationTrigger == FilterEvaluationTrigger.OnEnterKeyOrLeaveRow )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVEROW, true );
			else if( fromGrid.DisplayLayout.Override.FilterEvaluationTrigger == FilterEvaluationTrigger.OnLeaveCell )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVECELL, true );
			else if( fromGrid.DisplayLayout.Override.FilterEvaluationTrigger == FilterEvaluationTrigger.OnLeaveRow )
				this.SetNodeCheckedState( FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVEROW, true );

            // The switch has no default case, so a MergedCellStyle outside the four listed values
            // leaves all of its nodes unchanged.
            switch (fromGrid.DisplayLayout.Override.MergedCellStyle)
            {
                case MergedCellStyle.Default:
                    this.SetNodeCheckedState(FEATURENODE_MERGEDCELLSTYLE_DEFAULT, true);
                    break;
                case MergedCellStyle.Always:
                    this.SetNodeCheckedState(FEATURENODE_MERGEDCELLSTYLE_ALWAYS, true);
                    break;
                case MergedCellStyle.OnlyWhenSorted:
                    this.SetNodeCheckedState(FEATURENODE_MERGEDCELLSTYLE_ONLYWHENSORTED, true);
                    break;
                case MergedCellStyle.Never:
                    this.SetNodeCheckedState(FEATURENODE_MERGEDCELLSTYLE_NEVER, true);
                    break;
            }


            // The explicit default branch does nothing, so an unlisted MergedCellContentArea has
            // the same effect as in the switch above: no node in the group is touched.
            switch (fromGrid.DisplayLayout.Override.MergedCellContentArea)
			{
				case MergedCellContentArea.Default:
					this.SetNodeCheckedState(FEATURENODE_MERGEDCELLCONTENTAREA_DEFAULT, true);
					break;
				case MergedCellContentArea.VirtualRect:
					this.SetNodeCheckedState(FEATURENODE_MERGEDCELLCONTENTAREA_VIRTUALRECT, true);
					break;
				case MergedCellContentArea.VisibleRect:
					this.SetNodeCheckedState(FEATURENODE_MERGEDCELLCONTENTAREA_VISIBLERECT, true);
					break;
				default:
					// ignore unknown enums.
					break;
			}
			

            // SupportDataErrorInfo maps onto the nodes keyed IDATAERRORINFOSUPPORT. The five named
            // values each check one node, and anything else is ignored by the default branch.
            switch (fromGrid.DisplayLayout.Override.SupportDataErrorInfo)
			{
				case SupportDataErrorInfo.Default:
					this.SetNodeCheckedState(FEATURENODE_IDATAERRORINFOSUPPORT_DEFAULT, true);
					break;
				case SupportDataErrorInfo.None:
					this.SetNodeCheckedState(FEATURENODE_IDATAERRORINFOSUPPORT_NONE, true);
					break;
				case SupportDataErrorInfo.RowsOnly:
					this.SetNodeCheckedState(FEATURENODE_IDATAERRORINFOSUPPORT_ROWSONLY, true);
					break;
				case SupportDataErrorInfo.CellsOnly:
					this.SetNodeCheckedState(FEATURENODE_IDATAERRORINFOSUPPORT_CELLSONLY, true);
					break;
				case SupportDataErrorInfo.RowsAndCells:
					this.SetNodeCheckedState(FEATURENODE_IDATAERRORINFOSUPPORT_ROWSANDCELLS, true);
					break;
				default:
					// ignore unknown enums.
					break;
			}
			
			#region EmptyRowSettings Node Settings

			// ShowEmptyRows is a bool and becomes the node's checked state as it is, so it can
			// also pass false.
			this.SetNodeCheckedState( FEATURENODE_EMPTYROWS_SHOWEMPTYROWS, fromGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows );

			// Five styles are handled, and no case exists for any other EmptyRowStyle value. Such
			// a value leaves the style nodes as they were.
			switch( fromGrid.DisplayLayout.EmptyRowSettings.Style )
			{
				case EmptyRowStyle.AlignWithDataRows:
					this.SetNodeCheckedState( FEATURENODE_EMPTYROWS_STYLE_ALIGNWITHDATAROWS, true );
					break;

				case EmptyRowStyle.ExtendFirstCell:
					this.SetNodeCheckedState( FEATURENODE_EMPTYROWS_STYLE_EXTENDFIRSTCELL, true );
					break;

				case EmptyRowStyle.ExtendRowSelector:
					this.SetNodeCheckedState( FEATURENODE_EMPTYROWS_STYLE_EXTENDROWSELECTOR, true );
					break;

				case EmptyRowStyle.HideRowSelector:
					this.SetNodeCheckedState( FEATURENODE_EMPTYROWS_STYLE_HIDEROWSELECTOR, true );
					break;

				case EmptyRowStyle.PrefixWithEmptyCell:
					this.SetNodeCheckedState( FEATURENODE_EMPTYROWS_STYLE_PREFIXWITHEMPTYCELL, true );
					break;
			}

			#endregion EmptyRowSettings Node Settings

			#region AddNewBox Node Settings

			// The AddNewBox node means "shown", so it takes the inverse of Hidden, in the same way
			// as the GroupByBox node above.
			this.SetNodeCheckedState( FEATURENODE_SHOWADDNEWBOX, !fromGrid.DisplayLayout.AddNewBox.Hidden );

			// Eight AllowAddNew values are named, and Default is reached only as the final else.
			// Any value not listed is therefore shown as default.
			if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.No )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_NO, true );
			else if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.TabRepeat )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_TABREPEAT, true );
			else if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.TemplateOnBottom )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_TEMPLATEBOTTOM, true );
			else if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.TemplateOnTop )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_TEMPLATETOP, true );
			else if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.TemplateOnTopWithTabRepeat )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_TEMPLATETOPREP, true );
			else if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.Yes )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_YES, true );
			else if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.FixedAddRowOnTop )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_FIXEDADDROWONTOP, true );
			else if( fromGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.FixedAddRowOnBottom )
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_FIXEDADDROWONBOTTOM, true );
			else
				this.SetNodeCheckedState( FEATURENODE_ALLOWADDNEW_DEFAULT, true );
			
			#endregion AddNewBox Node Settings

			#region Data Node Settings

			// True and False are tested first, and everything else, including
			// DefaultableBoolean.Default, checks the default delete node.
			if( fromGrid.DisplayLayout.Override.AllowDelete == DefaultableBoolean.True )
				this.SetNodeCheckedState( FEATURENODE_ALLOWDELETE_YES, true );
			else if( fromGrid.DisplayLayout.Override.AllowDelete == DefaultableBoolean.False )
				this.SetNodeCheckedState( FEATURENODE_ALLOWDELETE_NO, true );
			else
				this.SetNodeCheckedState( FEATURENODE_ALLOWDELETE_DEFAULT, true );

			// Same three-way mapping as AllowDelete, applied to AllowUpdate.
			if( fromGrid.DisplayLayout.Override.AllowUpdate == DefaultableBoolean.True )
				this.SetNodeCheckedState( FEATURENODE_ALLOWUPDATE_YES, true );
			else if( fromGrid.DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False )
				this.SetNodeCheckedState( FEATURENODE_ALLOWUPDATE_NO, true );
			else
				this.SetNodeCheckedState( FEATURENODE_ALLOWUPDATE_DEFAULT, true );

			#endregion Data Node Settings

			#region Selection Overrides

			#region Rows SelectionType Overrides

			// Five SelectType values are named, and the final else checks the default node. That
			// branch covers SelectType.Default and any other value.
			if( fromGrid.DisplayLayout.Override.SelectTypeRow == SelectType.Extended )
				this.SetNodeCheckedState( FEATURENODE_SELECTROWS_EXTENDED, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeRow == SelectType.ExtendedAutoDrag )
				this.SetNodeCheckedState( FEATURENODE_SELECTROWS_EXTENDEDAUTODRAG, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeRow == SelectType.None )
				this.SetNodeCheckedState( FEATURENODE_SELECTROWS_NONE, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeRow == SelectType.Single )
				this.SetNodeCheckedState( FEATURENODE_SELECTROWS_SINGLE, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeRow == SelectType.SingleAutoDrag )
				this.SetNodeCheckedState( FEATURENODE_SELECTROWS_SINGLEAUTODRAG, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SELECTROWS_DEFAULT, true );

			#endregion Rows SelectionType Overrides

			#region Columns SelectionType Overrides
            
			// Column selection uses the same SelectType mapping as rows, applied to SelectTypeCol
			// and the column nodes.
			if( fromGrid.DisplayLayout.Override.SelectTypeCol == SelectType.Extended )
				this.SetNodeCheckedState( FEATURENODE_SELECTCOLUMNS_EXTENDED, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCol == SelectType.ExtendedAutoDrag )
				this.SetNodeCheckedState( FEATURENODE_SELECTCOLUMNS_EXTENDEDAUTODRAG, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCol == SelectType.None )
				this.SetNodeCheckedState( FEATURENODE_SELECTCOLUMNS_NONE, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCol == SelectType.Single )
				this.SetNodeCheckedState( FEATURENODE_SELECTCOLUMNS_SINGLE, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCol == SelectType.SingleAutoDrag )
				this.SetNodeCheckedState( FEATURENODE_SELECTCOLUMNS_SINGLEAUTODRAG, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SELECTCOLUMNS_DEFAULT, true );

			#endregion Columns SelectionType Overrides

			#region Cells SelectionType Overrides
            
			// Cell selection repeats the row and column mapping for SelectTypeCell and the cell
			// nodes.
			if( fromGrid.DisplayLayout.Override.SelectTypeCell == SelectType.Extended )
				this.SetNodeCheckedState( FEATURENODE_SELECTCELLS_EXTENDED, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCell == SelectType.ExtendedAutoDrag )
				this.SetNodeCheckedState( FEATURENODE_SELECTCELLS_EXTENDEDAUTODRAG, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCell == SelectType.None )
				this.SetNodeCheckedState( FEATURENODE_SELECTCELLS_NONE, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCell == SelectType.Single )
				this.SetNodeCheckedState( FEATURENODE_SELECTCELLS_SINGLE, true );
			else if( fromGrid.DisplayLayout.Override.SelectTypeCell == SelectType.SingleAutoDrag )
				this.SetNodeCheckedState( FEATURENODE_SELECTCELLS_SINGLEAUTODRAG, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SELECTCELLS_DEFAULT, true );

			#endregion Cells SelectionType Overrides

			#endregion Selection Overrides

			#region Column Moving Overrides

			// NotAllowed, WithinBand and WithinGroup each have a node, and anything else is shown
			// as the default column moving option.
			if( fromGrid.DisplayLayout.Override.AllowColMoving == AllowColMoving.NotAllowed )
				this.SetNodeCheckedState( FEATURENODE_COLUMNMOVING_NOTALLOWED, true );
			else if( fromGrid.DisplayLayout.Override.AllowColMoving == AllowColMoving.WithinBand )
				this.SetNodeCheckedState( FEATURENODE_COLUMNMOVING_WITHINBAND, true );
			else if( fromGrid.DisplayLayout.Override.AllowColMoving == AllowColMoving.WithinGroup )
				this.SetNodeCheckedState( FEATURENODE_COLUMNMOVING_WITHINGROUP, true );
			else
				this.SetNodeCheckedState( FEATURENODE_COLUMNMOVING_DEFAULT, true );

			#endregion Column Moving Overrides

			#region Column Swapping Overrides

			// Column swapping follows the same three named values plus a default fallback as
			// column moving.
			if( fromGrid.DisplayLayout.Override.AllowColSwapping == AllowColSwapping.NotAllowed )
				this.SetNodeCheckedState( FEATURENODE_COLUMNSWAPPING_NOTALLOWED, true );
			else if( fromGrid.DisplayLayout.Override.AllowColSwapping == AllowColSwapping.WithinBand )
				this.SetNodeCheckedState( FEATURENODE_COLUMNSWAPPING_WITHINBAND, true );
			else if( fromGrid.DisplayLayout.Override.AllowColSwapping == AllowColSwapping.WithinGroup )
				this.SetNodeCheckedState( FEATURENODE_COLUMNSWAPPING_WITHINGROUP, true );
			else
				this.SetNodeCheckedState( FEATURENODE_COLUMNSWAPPING_DEFAULT, true );

			#endregion Column Swapping Overrides
		
			#region Column Sizing Overrides

			// Free, None and Synchronized are named, and any other AllowColSizing value checks the
			// default sizing node.
			if( fromGrid.DisplayLayout.Override.AllowColSizing == AllowColSizing.Free )
				this.SetNodeCheckedState( FEATURENODE_COLUMNSIZING_FREE, true );
			else if( fromGrid.DisplayLayout.Override.AllowColSizing == AllowColSizing.None )
				this.SetNodeCheckedState( FEATURENODE_COLUMNSIZING_NONE, true );
			else if( fromGrid.DisplayLayout.Override.AllowColSizing == AllowColSizing.Synchronized )
				this.SetNodeCheckedState( FEATURENODE_COLUMNSIZING_SYNCHRONIZED, true );
			else
				this.SetNodeCheckedState( FEATURENODE_COLUMNSIZING_DEFAULT, true );
			
            // There is no default case, so a ColumnSizingArea outside these four leaves its nodes
            // as they were.
            switch (fromGrid.DisplayLayout.Override.ColumnSizingArea)
			{
				case ColumnSizingArea.Default:
					this.SetNodeCheckedState( FEATURENODE_COLUMNSIZINGAREA_DEFAULT, true );
					break;

				case ColumnSizingArea.HeadersOnly:
					this.SetNodeCheckedState( FEATURENODE_COLUMNSIZINGAREA_HEADERSONLY, true );
					break;

				case ColumnSizingArea.CellsOnly:
					this.SetNodeCheckedState( FEATURENODE_COLUMNSIZINGAREA_CELLSONLY, true );
					break;

				case ColumnSizingArea.EntireColumn:
					this.SetNodeCheckedState( FEATURENODE_COLUMNSIZINGAREA_ENTIRECOLUMN, true );
					break;
			}

			#endregion Column Sizing Overrides

			#region Row Selector Overrides
            
			// Only if the grid being designed is the ultra grid. UltraCombo and UltraDropDown don't 
			// support row selectors.
			// 

			if ( typeof( UltraGrid ).IsAssignableFrom( this.typeOfGridBeingDesigned ) )
			{

			// This block runs only when the designed grid type is UltraGrid or derives from it.
			// For other grid types, the row selector and row selector header nodes are not set
			// here at all.
			if( fromGrid.DisplayLayout.Override.RowSelectors == DefaultableBoolean.True )
				this.SetNodeCheckedState( FEATURENODE_SHOWROWSELECTORS_YES, true );
			else if( fromGrid.DisplayLayout.Override.RowSelectors == DefaultableBoolean.False )
				this.SetNodeCheckedState( FEATURENODE_SHOWROWSELECTORS_NO, true );
			else
				this.SetNodeCheckedState( FEATURENODE_SHOWROWSELECTORS_DEFAULT, true );

			// This is still inside the UltraGrid-only block. An unlisted RowSelectorHeaderStyle
			// has no case and sets nothing.
			switch (fromGrid.DisplayLayout.Override.RowSelectorHeaderStyle)
			{
				case RowSelectorHeaderStyle.Default:
					this.SetNodeCheckedState( FEATURENODE_ROWSELECTORHEADERSTYLE_DEFAULT, true );
					break;
				
				case RowSelectorHeaderStyle.None:
					this.SetNodeCheckedState( FEATURENODE_ROWSELECTORHEADERSTYLE_NONE, true );
					break;

				case RowSelectorHeaderStyle.ExtendFirstColumn:
					this.SetNodeCheckedState( FEATURENODE_ROWSELECTORHEADERSTYLE_EXTENDFIRSTCOLUMN, true );
					break;

				case RowSelectorHeaderStyle.SeparateElement:
					this.SetNodeCheckedState( FEATURENODE_ROWSELECTORHEADERSTYLE_SEPARATEELEMENT, true );
					break;

				case RowSelectorHeaderStyle.ColumnChooserButton:
					this.SetNodeCheckedState( FEATURENODE_ROWSELECTORHEADERSTYLE_COLUMNCHOOSERBUTTON, true );
					break;
			}

			}

			#endregion Row Selector Overrides

			#region Row Sizing Overrides
			
			// Five RowSizing values are named, and anything else falls to the default row sizing
			// node.
			if( fromGrid.DisplayLayout.Override.RowSizing == RowSizing.AutoFixed )
				this.SetNodeCheckedState( FEATURENODE_ROWSIZING_AUTOFIXED, true );
			else if( fromGrid.DisplayLayout.Override.RowSizing == RowSizing.AutoFree )
				this.SetNodeCheckedState( FEATURENODE_ROWSIZING_AUTOFREE, true );
			else if( fromGrid.DisplayLayout.Override.RowSizing == RowSizing.Fixed )
				this.SetNodeCheckedState( FEATURENODE_ROWSIZING_FIXED, true );
			else if( fromGrid.DisplayLayout.Override.RowSizing == RowSizing.Free )
				this.SetNodeCheckedState( FEATURENODE_ROWSIZING_FREE, true );
			else if( fromGrid.DisplayLayout.Override.RowSizing == RowSizing.Synchronized )
				this.SetNodeCheckedState( FEATURENODE_ROWSIZING_SYNCHRONIZED, true );
			else
				this.SetNodeCheckedState( FEATURENODE_ROWSIZING_DEFAULT, true );


			// The switch has no default case, so an unlisted RowSizingArea value leaves its nodes
			// untouched.
			switch (fromGrid.DisplayLayout.Override.RowSizingArea)
			{
				case RowSizingArea.Default:
					this.SetNodeCheckedState( FEATURENODE_ROWSIZINGAREA_DEFAULT, true );
					break;

				case RowSizingArea.RowSelectorsOnly:
					this.SetNodeCheckedState( FEATURENODE_ROWSIZINGAREA_ROWSELECTORSONLY, true );
					break;

				case RowSizingArea.RowBordersOnly:
					this.SetNodeCheckedState( FEATURENODE_ROWSIZINGAREA_ROWBORDERSONLY, true );
					break;

				case RowSizingArea.EntireRow:
					this.SetNodeCheckedState( FEATURENODE_ROWSIZINGAREA_ENTIREROW, true );
					break;
			}

			#endregion Row Sizing Overrides

			#region FixedRows Overrides

			// This chain has no final else: a FixedRowIndicator other than Default, Button or None
			// checks nothing.
			if( fromGrid.DisplayLayout.Override.FixedRowIndicator == FixedRowIndicator.Default )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FixedRowIndicator == FixedRowIndicator.Button )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_BUTTON, true );
			else if( fromGrid.DisplayLayout.Override.FixedRowIndicator == FixedRowIndicator.None )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_NONE, true );

			// Only Default, FixOrder and Sorted are handled, and any other sort order leaves the
			// group as it was.
			if( fromGrid.DisplayLayout.Override.FixedRowSortOrder == FixedRowSortOrder.Default )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FixedRowSortOrder == FixedRowSortOrder.FixOrder )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_FIXORDER, true );
			else if( fromGrid.DisplayLayout.Override.FixedRowSortOrder == FixedRowSortOrder.Sorted )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_SORTED, true );

			// Only Default, Bottom and Top are handled, with no fallback branch.
			if( fromGrid.DisplayLayout.Override.FixedRowStyle == FixedRowStyle.Default )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.FixedRowStyle == FixedRowStyle.Bottom )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_BOTTOM, true );
			else if( fromGrid.DisplayLayout.Override.FixedRowStyle == FixedRowStyle.Top )
				this.SetNodeCheckedState( FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_TOP, true );

			#endregion FixedRows Overrides

			#region Summaries Overrides

			// Six AllowRowSummaries values are named, and there is no final else. An unlisted
			// value passes true to none of these nodes.
			if( fromGrid.DisplayLayout.Override.AllowRowSummaries == AllowRowSummaries.Default )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.AllowRowSummaries == AllowRowSummaries.BasedOnDataType )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_BASEDONDATATYPE, true );
			else if( fromGrid.DisplayLayout.Override.AllowRowSummaries == AllowRowSummaries.False )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_FALSE, true );
			else if( fromGrid.DisplayLayout.Override.AllowRowSummaries == AllowRowSummaries.SingleSummary )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARY, true );
			else if( fromGrid.DisplayLayout.Override.AllowRowSummaries == AllowRowSummaries.SingleSummaryBasedOnDataType )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARYBASEDONDATATYPE, true );
			else if( fromGrid.DisplayLayout.Override.AllowRowSummaries == AllowRowSummaries.True )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_TRUE, true );			

			// Four display styles are named without a fallback, so any other
			// GroupBySummaryDisplayStyle sets nothing in this group.
			if( fromGrid.DisplayLayout.Override.GroupBySummaryDisplayStyle == GroupBySummaryDisplayStyle.Default )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_DEFAULT, true );
			else if( fromGrid.DisplayLayout.Override.GroupBySummaryDisplayStyle == GroupBySummaryDisplayStyle.SummaryCells )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLS, true );
			else if( fromGrid.DisplayLayout.Override.GroupBySummaryDisplayStyle == GroupBySummaryDisplayStyle.SummaryCellsAlwaysBelowDescription )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLSALWAYSBELOWDESCRIPTION, true );
			else if( fromGrid.DisplayLayout.Override.GroupBySummaryDisplayStyle == GroupBySummaryDisplayStyle.Text )
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_TEXT, true );

			// SummaryDisplayArea is a flags value, and None and Default are compared for exact
			// equality. A combined value such as Bottom together with Top never reaches these two
			// branches.
			if( fromGrid.DisplayLayout.Override.SummaryDisplayArea == SummaryDisplayAreas.None )
			{
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE, true );
				// None excludes every area, so this node is checked and false is passed for the
				// siblings of the None node.
				this.SetSiblingNodesCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE, false );
			}
			else if( fromGrid.DisplayLayout.Override.SummaryDisplayArea == SummaryDisplayAreas.Default )
			{
				// Default is handled the same way as None: its own node is checked, and false is
				// passed for all of its sibling nodes.
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT, true );
				this.SetSiblingNodesCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT, false );
			}
			else
			{
				// For a combined value, the None and Default nodes are cleared first, because
				// neither describes a set of explicit areas. Each flag present is then checked on
				// its own.
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE, false );
				this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT, false );

				// Each test masks one flag, so several nodes can be checked together. For example,
				// Bottom with TopFixed checks the Bottom and TopFixed nodes. Flags that are absent
				// are not passed false here.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.Bottom ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOM, true );

				// BottomFixed is tested on its own, independent of the Bottom test above.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.BottomFixed ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOMFIXED, true );

				// Group-by footers are a separate flag and are checked only if that bit is set.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.GroupByRowsFooter ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_GROUPBYROWSFOOTER, true );

				// InGroupByRows uses the same bitwise test.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.InGroupByRows ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_INGROUPBYROWS, true );

				// Top is tested apart from TopFixed, so either one or both can be checked.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.Top ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOP, true );

				// TopFixed is checked only when its own bit is present in the value.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.TopFixed ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOPFIXED, true );

				// HideDataRowFooters is another flag in the same value and is checked alongside
				// any area flags.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.HideDataRowFooters ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_HIDEDATAROWFOOTERS, true );

				// RootRowsFootersOnly is the last flag tested. Flags not named in these tests
				// produce no node here.
				if( ( fromGrid.DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.RootRowsFootersOnly ) != 0 )
					this.SetNodeCheckedState( FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_ROOTROWSFOOTERSONLY, true );
			}

			#endregion Summaries Overrides

			// Ascending sort is applied to the tree's nodes after every check state has been set.
			this.treeFeatures.Nodes.Override.Sort = SortType.Ascending;

			// Events come back on here, so later user clicks and the hand-run handler below go
			// through the usual tree logic again.
			this.treeFeatures.EventManager.AllEventsEnabled = true;

			// The Outlook GroupBy node is looked up by key, and if no node has that key, the
			// replay below is skipped.
			UltraTreeNode outlookGroupByNode = this.treeFeatures.GetNodeByKey( FEATURENODE_OUTLOOKGROUPBY_ACTIVE );
			if( null != outlookGroupByNode )
			{
				NodeEventArgs nodeEventArgs = new NodeEventArgs( outlookGroupByNode );
				// The flag is raised only for this one handler call and lowered right after. Any
				// reading of it is therefore limited to this replay.
				this.dontSetDirtyOnTreeCheck = true;
				// The AfterCheck handler is called directly, because the node's check state was
				// set while events were off and raised no event then. Calling the handler brings
				// the state of that node through its normal handling once.
				this.treeFeatures_AfterCheck( this.treeFeatures, nodeEventArgs );
				this.dontSetDirtyOnTreeCheck = false;
			}
		}

		#endregion UpdateTreeFeatureSettingsFromGrid
	}


}
