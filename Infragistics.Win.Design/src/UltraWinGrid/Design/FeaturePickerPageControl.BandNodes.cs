/*
 * Keeps the feature tree's per-band nodes in step with the designer's working grid and copies that
 * grid's layout onto the preview grid. OnPropertyChangedDeferred is the entry point: it saves
 * which band nodes under the "A" and "C" nodes are expanded, copies the layout, and then either
 * rebuilds those band subtrees and restores the saved expansion, or only refreshes column check
 * states when the band structure has not changed. The other methods rebuild or refresh one subtree
 * each, walking nodes whose Tag is a NodeInfo holding BandInfo or ColumnInfo data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms.Design;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel.Design.Serialization;


namespace Infragistics.Win.UltraWinGrid.Design
{
    internal partial class FeaturePickerPageControl : System.Windows.Forms.UserControl,	// UserControl
        IToolTipItem										// IToolTipItem
    {
		#region OnPropertyChangedDeferred

		private void OnPropertyChangedDeferred( )
		{
			// The pending flag is cleared before any work, so later calls do nothing until
			// something sets it again.
			if ( this.deferredOnPropertyChangedPending )
			{
				this.deferredOnPropertyChangedPending = false;

				// Skips all work while preview events are being ignored, during host
				// initialization, or when the working grid has no data structure.
				if ( ! this.ignorePreviewGridPropertyChangedEvent && ! this.inHostInitialize && Utility.DoesGridHaveDataStructure( this.gridTemp ) )
				{
					// Both arrays are indexed by BandInfo.BandIndex and sized to the working
					// grid's band count, so a grid with 3 bands gives indexes 0 to 2.
					bool[] bandClonedStateProps = new bool[this.gridTemp.DisplayLayout.Bands.Count];

					// Only for UltraGrid. Don't expand CardView band nodes for UltraCombo or UltraDropDown.
					// 
					if ( this.typeOfGridBeingDesigned == typeof( Infragistics.Win.UltraWinGrid.UltraGrid ) )
					{
						// Expansion is captured before the copy, because the rebuild below clears
						// these nodes and would otherwise collapse them.
						this.GetBandNodesExpandedStatus( this.treeFeatures.GetNodeByKey( "A" ).Nodes, bandClonedStateProps );
					}

					bool[] bandExpandedProps = new bool[this.gridTemp.DisplayLayout.Bands.Count];
					this.GetBandNodesExpandedStatus( this.treeFeatures.GetNodeByKey( "C" ).Nodes, bandExpandedProps );

					// Determine if the two grids are equivalent, i.e., if each grid has
					// the same number of clones at each nesting level.
					//
					bool equivalent = this.GetGridDataStructuresAreEquivalent( this.gridTemp, this.gridPreviewFeatures );

					// When the flag is false, the dialog's handler is detached so the layout copy
					// does not report changes to the designed grid. The finally block below
					// reattaches it even if the copy throws.
					if ( ! this.fireDirtyStateChangedInOnPropertyChangedDeferred )
						this.gridBeingDesigned.PropertyChanged -= new PropertyChangedEventHandler( this.gridDesignerDialog.OnGridPropertyChanged );

					try
					{
						// Set preview features propperties
						Utility.CopyDisplayLayout( this.gridPreviewFeatures, this.gridTemp, PropertyCategories.All );
					}
					finally
					{
						if ( ! this.fireDirtyStateChangedInOnPropertyChangedDeferred )
							this.gridBeingDesigned.PropertyChanged += new PropertyChangedEventHandler( this.gridDesignerDialog.OnGridPropertyChanged );
					}

					// The dirty-state event is raised only when the handler stayed attached.
					if ( this.fireDirtyStateChangedInOnPropertyChangedDeferred )
						this.DirtyStateChanged( this, EventArgs.Empty );

					// A structure change, such as a different number of bands, needs the band
					// subtrees rebuilt. An unchanged structure only needs the Fixed check states
					// refreshed.
					if ( ! equivalent )
					{
						// Turn off painting
						this.treeFeatures.BeginUpdate();
						// Tree events are turned off so that adding nodes and setting check states
						// during the rebuild does not trigger the tree's own handlers.
						this.treeFeatures.EventManager.AllEventsEnabled = false;

						if ( this.typeOfGridBeingDesigned == typeof( Infragistics.Win.UltraWinGrid.UltraGrid ) )
						{
							// Update CardView band nodes
							this.UpdateCardViewBandNodes( this.gridTemp );
							// Restores the expansion saved before the copy, matching nodes by band
							// index rather than by position.
							this.SetBandNodesExpandedStatus( this.treeFeatures.GetNodeByKey( "A" ).Nodes, bandClonedStateProps );
						}

						// Update FixedHeader band nodes
						this.UpdateFixedHeaderBandNodes( this.gridTemp );
						this.SetBandNodesExpandedStatus( this.treeFeatures.GetNodeByKey( "C" ).Nodes, bandExpandedProps );

						// Turn on painting
						this.treeFeatures.EventManager.AllEventsEnabled = true;
						this.treeFeatures.EndUpdate();
					}
					else
					{
						// Iterate over all the band nodes in the FixedHeader node and their child and update the 
						// column nodes, given that the grid's data structure (number of bands and columns) did not
						// change.
						// 
						UltraTreeNode fixedHeaderNode = this.treeFeatures.GetNodeByKey( "C" );
						if ( null != fixedHeaderNode )
						{
							// Only direct children are visited here. UpdateFixedHeaderColumnNodes
							// recurses into nested band nodes itself.
							NodeEnumerator nodesEnum = fixedHeaderNode.Nodes.GetEnumerator( );
							while ( nodesEnum.MoveNext( ) )
							{
								UltraTreeNode tn = nodesEnum.Current;
								if ( null != tn && ( (NodeInfo)tn.Tag ).NodeData is BandInfo )
									this.UpdateFixedHeaderColumnNodes( tn );
							}
						}
					}
				}
			}

			// Reset after every call, even when nothing was pending, so suppressing the
			// dirty-state event lasts for one deferred call only.
			this.fireDirtyStateChangedInOnPropertyChangedDeferred = true;
		}
		#endregion // OnPropertyChangedDeferred

		#region SetBandNodesExpandedStatus

		/// <summary>
		/// Recurses only through band nodes, so the children of column nodes are never visited.
		/// Each node's Tag is cast to NodeInfo without a check.
		/// </summary>
		private void SetBandNodesExpandedStatus( TreeNodesCollection nodes, bool[] expandedBands )
		{
			NodeEnumerator nodesEnum = nodes.GetEnumerator( );

			while ( nodesEnum.MoveNext( ) )
			{
				UltraTreeNode node = nodesEnum.Current;

				if ( null != node && ((FeaturePickerPageControl.NodeInfo)node.Tag).NodeData is BandInfo )
				{
					BandInfo bandInfo = ((FeaturePickerPageControl.NodeInfo)node.Tag).NodeData as BandInfo;
					if ( null != bandInfo )
						node.Expanded = expandedBands[bandInfo.BandIndex];

					// Recurse
					this.SetBandNodesExpandedStatus( node.Nodes, expandedBands );
				}
			}
		}
		#endregion // SetBandNodesExpandedStatus

		#region SetNodeCheckedState
		private void SetNodeCheckedState( string nodeKey, bool checkState )
		{
			UltraTreeNode node = this.treeFeatures.GetNodeByKey( nodeKey );

			if ( null != node )
				node.CheckedState = Utility.CheckStateFromBool( checkState );
		}
		#endregion // SetNodeCheckedState

		#region UpdateCardViewBandNodes
		/// <summary>
		/// With fewer than two bands, one check box node keyed "A1_0" for band 0 is added, checked
		/// from that band's CardView. With more bands, AddCardViewFeatureNodeForBand builds the
		/// subtree starting from band 0.
		/// </summary>
		private void UpdateCardViewBandNodes( UltraGridBase grid )
		{
			// Update CardView band nodes
			UltraTreeNode cardViewNode = this.treeFeatures.GetNodeByKey( "A" );

			if ( null != cardViewNode )
			{
				// All existing children are removed first, so every call starts from an empty
				// subtree.
				cardViewNode.Nodes.Clear( );

				if ( grid.DisplayLayout.Bands.Count < 2 )
				{
					UltraTreeNode newNode = cardViewNode.Nodes.Add( "A1_0", SR.GetString( "FeaturePicker_Node_CardView_Active" ) );
					newNode.Tag = new NodeInfo( SR.GetString( "FeaturePicker_Desc_CardView_Active" ), new BandInfo( 0 ), true );
					newNode.Override.NodeStyle = NodeStyle.CheckBox;
					newNode.CheckedState = Utility.CheckStateFromBool( grid.DisplayLayout.Bands[0].CardView );
				}
				else
				{
					this.AddCardViewFeatureNodeForBand( cardViewNode.Nodes, grid.DisplayLayout.Bands[0] );
				}
			}
		}
		#endregion // UpdateCardViewBandNodes

		#region UpdateFixedHeaderBandNodes

		private void UpdateFixedHeaderBandNodes( UltraGridBase grid )
		{
			// Update FixedHeader nodes
			UltraTreeNode fixedHeaderNode = this.treeFeatures.GetNodeByKey( "C" );

			if ( null != fixedHeaderNode )
			{
				// Clear FixedHeader's child nodes
				object[] barr = fixedHeaderNode.Nodes.All;

				foreach ( UltraTreeNode tn in barr )
				{
					if ( tn is Infragistics.Win.UltraWinTree.UltraTreeNode &&
						((FeaturePickerPageControl.NodeInfo)tn.Tag).NodeData is BandInfo )
					{
						fixedHeaderNode.Nodes.Remove( tn );
					}
				}

				// Fill FixedHeader nodes with band and column info, if a grid exists
				if ( Utility.DoesGridHaveDataStructure( grid ) )
				{
					// The whole band hierarchy is added from band 0, the root band.
					this.AddFixedHeaderFeatureNodeForBand( fixedHeaderNode.Nodes, grid.DisplayLayout.Bands[0] );
				}
			}
		}
		#endregion // UpdateFixedHeaderBandNodes

		#region UpdateFixedHeaderColumnNodes
		/// <summary>
		/// Walks down through nested band nodes and sets each column node's check state from its
		/// header's Fixed value in the working grid.
		/// </summary>
		private void UpdateFixedHeaderColumnNodes( UltraTreeNode bandNode )
		{
			NodeEnumerator childrenEnum = bandNode.Nodes.GetEnumerator( );

			while ( childrenEnum.MoveNext( ) )
			{
				UltraTreeNode child = childrenEnum.Current;

				if ( null != child )
				{
					BandInfo bi = ((FeaturePickerPageControl.NodeInfo)child.Tag).NodeData as BandInfo;
					if ( null != bi )
						this.UpdateFixedHeaderColumnNodes( child );

					ColumnInfo ci = ((FeaturePickerPageControl.NodeInfo)child.Tag).NodeData as ColumnInfo;
					if ( null != ci )
					{
						// If the band or column index no longer resolves, the exception is
						// swallowed and that node keeps its current check state.
						try
						{
							child.CheckedState = Utility.CheckStateFromBool(
								this.gridTemp.DisplayLayout.Bands[ci.BandIndex].Columns[ci.ColumnIndex].Header.Fixed );
						}
						catch ( Exception )
						{
							// Purposefully ignoring this exception.
						}
					}
				}
			}
		}
		#endregion // UpdateFixedHeaderColumnNodes

        #region UpdateScrollTipBandNodes
        /// <summary>
        /// Uses the same clear-and-refill pattern as UpdateFixedHeaderBandNodes. Only the BandInfo
        /// children of the scroll-tips node are replaced.
        /// </summary>
        private void UpdateScrollTipBandNodes( UltraGridBase grid )
		{
			UltraTreeNode scrollTipsNode = this.treeFeatures.GetNodeByKey( FEATURENODE_SCROLLTIPS );

			// Update ScrollTips nodes
			if ( null != scrollTipsNode )
			{
				// Clear Scrolltips's child nodes
				object[] barr = scrollTipsNode.Nodes.All;

				foreach ( UltraTreeNode tn in barr )
				{
					if ( tn is Infragistics.Win.UltraWinTree.UltraTreeNode &&
						((FeaturePickerPageControl.NodeInfo)tn.Tag).NodeData is BandInfo )
					{
						scrollTipsNode.Nodes.Remove( tn );
					}
				}

				// Fill ScrollTips nodes with band and column info, if a grid exists
				if ( Utility.DoesGridHaveDataStructure( grid ) )
				{
					this.AddScrollTipsFeatureNodeForBand( scrollTipsNode.Nodes, grid.DisplayLayout.Bands[0] );
				}
			}
		}
		#endregion // UpdateScrollTipBandNodes
	}
}
