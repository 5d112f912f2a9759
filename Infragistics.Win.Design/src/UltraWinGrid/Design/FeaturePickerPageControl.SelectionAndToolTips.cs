#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
#endregion //Using directives

namespace Infragistics.Win.UltraWinGrid.Design
{
	internal partial class FeaturePickerPageControl : System.Windows.Forms.UserControl, IToolTipItem
	{
		#region ValueFeaturePanel
		/// <summary>
		/// Shows the title of the nearest ancestor that is not a value node, but the description of
		/// the node that was actually selected.
		/// </summary>
		private void treeFeatures_AfterSelect(object sender, SelectEventArgs e)
		{
			// An empty selection leaves both labels showing their previous text.
			if (e.NewSelections.Count > 0)
			{
				UltraTreeNode node = e.NewSelections[0];
				NodeInfo nodeInfo = node.Tag as NodeInfo;
				// Value nodes are skipped so the title names the feature and not the value. This
				// assumes every node passed through has a NodeInfo tag; a node with no tag would
				// throw here. The root stops the climb even when it is a value node.
				while (node.Parent != null && nodeInfo.IsValueNode)
				{
					node = node.Parent;
					nodeInfo = node.Tag as NodeInfo;
				}
				this.lblFeatureDescriptionTitle.Text = node.Text;
				// Re-read from the selected node, because the loop above may have moved nodeInfo
				// to an ancestor.
				nodeInfo = e.NewSelections[0].Tag as NodeInfo;
				if (nodeInfo != null) { this.lblFeatureDescription.Text = nodeInfo.Description; }
			}
		}
		#endregion // ValueFeaturePanel
	
		#region DirtyChanged

		public event EventHandler DirtyStateChanged;

		#endregion // DirtyChanged
	
		#region ThemeChanged

		private void OnThemeChanged(object sender, EventArgs e)
		{
			this.lblFeatureDescription.BackColor = Office2003Colors.OutlookNavPaneGroupHeaderGradientLight;
		}

		#endregion // ThemeChanged

		#region IToolTipItem Implementation
		/// <summary>
		/// The tooltip is wired up per element, so only tree node elements ask this control for
		/// tooltip text.
		/// </summary>
		private void treeFeatures_MouseEnterElement(object sender, UIElementEventArgs e)
		{
			if (e.Element is TreeNodeUIElement)
				e.Element.ToolTipItem = this;
		}

		private void treeFeatures_MouseLeaveElement(object sender, UIElementEventArgs e)
		{
			if (e.Element is TreeNodeUIElement)
				e.Element.ToolTipItem = null;
		}

		#region GetMyToolTipInfo

		ToolTipInfo IToolTipItem.GetToolTipInfo(System.Drawing.Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
		{
			// Get the tree node element that is under the mouse.
			// If it is not a tree node element, return the default tooltip info
			TreeNodeUIElement nodeElement = element as TreeNodeUIElement;
			if (nodeElement == null) { return toolTipInfoDefault; }

			// Get the node associated with the element
			// If there is no node, return the default tooltip info
			UltraTreeNode node = nodeElement.Node;
			if (node == null) { return toolTipInfoDefault; }
			
			//See if the node is one of ours. All of our nodes have a Tag property that derives from FeaturePickerPageControl.NodeInfo.
			//If it isn't one of ours, return the default tooltip info
			NodeInfo nodeInfo = node.Tag as NodeInfo;
			if (nodeInfo == null) { return toolTipInfoDefault; }

			//Get the description from the node (if we have one)
			string description = nodeInfo.Description;

			//Get the codesnippet from the node (if we have one))
			string codeSnippet = FeaturePickerPageControl.GetCodeSnippet(node);
			
			// An empty snippet still counts as present and gives a blank pair of brackets. Only
			// null leaves the brackets out.
			bool hasCodeSnippet = codeSnippet != null;

			//Generate our tooltip
			toolTipInfoDefault.ToolTipText = string.Format("{0}{1}{2}{3}{4}",
				description,
				hasCodeSnippet ? Environment.NewLine : string.Empty,
				hasCodeSnippet ? "[" : string.Empty,
				hasCodeSnippet ? codeSnippet : string.Empty,
				hasCodeSnippet ? "]" : string.Empty);

			//Return it
			return toolTipInfoDefault;
		}

		#endregion // GetMyToolTipInfo

		#endregion // IToolTipItem Implementation		
	}
}
