/*
 * Sets up the feature picker page when it is hosted. InitializeBegin stores the grid being
 * designed, and then either builds a separate work grid (apply mode) or edits the designed grid
 * directly. It then fills the feature tree from that grid and copies the grid into the preview
 * grid. InitializeEnd clears the hosting flag that InitializeBegin sets, so the two calls belong
 * together. The splitter position is saved to the current user's registry, and preview-grid
 * property changes are queued to run later through the message loop.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinGrid.Design
{
    internal partial class FeaturePickerPageControl : UserControl, IToolTipItem
    {
        private void FeaturePickerPageControl_Load(object sender, EventArgs e)
        {
            ApplySettingsFromRegistry();

            InitializeDialogStrings();
        }

        /// <summary>
        /// Sets the checked state of every sibling of the node with the given key, leaving that
        /// node itself unchanged. An unknown key returns without doing anything.
        /// </summary>
        private void SetSiblingNodesCheckedState(string nodeWithSiblingsKey, bool siblingsAreChecked)
        {
            UltraTreeNode nodeWithSiblings = this.treeFeatures.GetNodeByKey(nodeWithSiblingsKey);

            if (null == nodeWithSiblings)
                return;

            UltraTreeNode siblingNode = null;

            while (true)
            {
                if (null == siblingNode)
                {
                    // The walk starts at the first sibling. If that lookup returns null, it falls
                    // back to the node that follows the keyed node.
                    siblingNode = nodeWithSiblings.GetSibling(NodePosition.First);
                    if (null == siblingNode)
                    {
                        siblingNode = nodeWithSiblings.GetSibling(NodePosition.Next);
                    }
                }
                else
                {
                    siblingNode = siblingNode.GetSibling(NodePosition.Next);
                }
                
                if (null == siblingNode)
                    break;

                // The keyed node is one of its own siblings in this walk, so it is skipped here.
                if (siblingNode != nodeWithSiblings)
                {
                    this.SetNodeCheckedState(siblingNode.Key, siblingsAreChecked);
                }

                // The loop stops at the last sibling, or earlier if GetSibling returns null.
                if (false == siblingNode.HasSibling(NodePosition.Next))
                    break;
            }
        }

        internal void InitializeBegin(Type typeOfGridBeingDesigned, UltraGridBase gridBeingDesigned, bool useApplyMode)
        {
            this.inHostInitialize = true;

            this.gridBeingDesigned = gridBeingDesigned;
            this.typeOfGridBeingDesigned = typeOfGridBeingDesigned;
            this.useApplyMode = useApplyMode;

            // The work grid is disposed only if this control created it. Outside apply mode,
            // gridTemp is the designed grid itself.
            if (null != this.gridTemp && this.tempGridCreated)
            {
                this.gridTemp.Dispose();
                this.gridTemp = null;
                this.tempGridCreated = false;
            }

            if (useApplyMode)
            {
                // In apply mode, edits go to a separate work grid that is filled from the designed
                // grid, not to the designed grid directly.
                this.gridTemp = CreateWorkGrid();
                this.tempGridCreated = true;

                Utility.SetupPreviewGridFromGrid(this.gridTemp, gridBeingDesigned, false);
            }
            else
            {
                // Without apply mode, the designed grid is edited in place, so the apply button is
                // hidden and the tree takes its space.
                this.gridTemp = gridBeingDesigned;
                this.cmdApplyFeatures.Visible = false;
                this.treeFeatures.Dock = DockStyle.Fill;
            }
            
            InitializeTreeWithFeatures();
      
            UpdateTreeFeatureSettingsFromGrid(this.gridTemp);

            // If the tree has nodes but none is selected, the first root node is selected.
            if (this.treeFeatures.Nodes.Count > 0 &&
                this.treeFeatures.SelectedNodes.Count < 1)
            {
                this.treeFeatures.Nodes[0].Selected = true;
            }

            // The flag is set while the preview is filled, so the PropertyChanged handler ignores
            // changes made by this setup.
            this.ignorePreviewGridPropertyChangedEvent = true;
            Utility.SetupPreviewGridFromGrid(this.gridPreviewFeatures, this.gridTemp, true);
            this.ignorePreviewGridPropertyChangedEvent = false;
        }

        private void cmdApplyFeatures_Click(object sender, EventArgs e)
        {
        }

        internal void InitializeEnd()
        {
            this.inHostInitialize = false;
        }

        internal void SaveSettingsToRegistry()
        {
            Microsoft.Win32.RegistryKey key = null;

            try
            {
                // CreateSubKey opens the key or creates it. Any exception is swallowed, so a
                // failed save never reaches the caller, and finally closes the key in every case.
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(FeaturePickerPageControl.FEATUREPICKER_REG_KEY);

                if (null != key)
                {
                    key.SetValue("SplitterVertPosition", this.splitterVert.SplitPosition);
                }
            }
            catch 
            {
            }
            finally
            {
                if (null != key)
                    key.Close();
            }
        }

        private void gridPreviewFeatures_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
            // We need to handle this event in a deferred manner. If we don't and the modifications that trigger
            // the event cause the selected node to be changed, this control will not work properly.
            if (this.IsHandleCreated && false == this.ignorePreviewGridPropertyChangedEvent)
            {
                if (!this.deferredOnPropertyChangedPending)
                    this.deferredOnPropertyChangedPending = true;

                // Process this in the message loop. This allows the properties browser to update itself
                // and allows the IDE to finish anything that's happening before we update from the grid.
                this.BeginInvoke(new MethodInvoker(this.OnPropertyChangedDeferred));
            }
        }
    }
}
