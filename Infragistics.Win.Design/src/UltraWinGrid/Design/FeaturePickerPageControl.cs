/*
 * Builds the grid designer's feature-picker page: a feature tree on the left, a preview grid on
 * the right and a description strip below. Recursive per-band helpers add tree nodes for card
 * view, fixed headers and scroll tips. Each node is tagged with a NodeInfo that holds its
 * description text and a BandInfo or ColumnInfo locator, and is keyed by the Get...TreeNodeKey
 * methods. Node check and enable states are read from the current band and column settings. Other
 * helpers restore the splitter from the user's registry, create a scratch grid, record which band
 * nodes are expanded, and compare grid structures.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;


using Infragistics.Win.UltraWinTree;

#endregion // Using directives

namespace Infragistics.Win.UltraWinGrid.Design
{
    internal partial class FeaturePickerPageControl : System.Windows.Forms.UserControl, IToolTipItem
    {
        /// <summary>
        /// Inside pnlMain, WinForms docks controls in reverse of their add order, so pnlLeft docks
        /// left first, the splitter sits beside it, and pnlRight fills the rest. The
        /// SuspendLayout/BeginInit pairs defer layout until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FeaturePickerPageControl));
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.pictureBox19 = new System.Windows.Forms.PictureBox();
			this.lblHeading1 = new Infragistics.Win.Misc.UltraLabel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.cmdApplyFeatures = new Infragistics.Win.Misc.UltraButton();
			this.treeFeatures = new Infragistics.Win.UltraWinTree.UltraTree();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pnlRight = new System.Windows.Forms.Panel();
			this.gridPreviewFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.lblPreviewDescription = new Infragistics.Win.UltraLabelEx();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.lblFeatureDescription = new Infragistics.Win.UltraLabelEx();
			this.lblFeatureDescriptionTitle = new Infragistics.Win.UltraLabelEx();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.splitterVert = new System.Windows.Forms.Splitter();
			this.pnlHeader.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeFeatures)).BeginInit();
			this.pnlRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridPreviewFeatures)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.pictureBox19,
																					this.lblHeading1});
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(576, 40);
			this.pnlHeader.TabIndex = 0;
			// 
			// pictureBox19
			// 
			this.pictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox19.Image")));
			this.pictureBox19.Location = new System.Drawing.Point(8, 12);
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.Size = new System.Drawing.Size(16, 16);
			this.pictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox19.TabIndex = 31;
			this.pictureBox19.TabStop = false;
			// 
			// lblHeading1
			// 
			this.lblHeading1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblHeading1.Appearance = appearance12;
			this.lblHeading1.Location = new System.Drawing.Point(24, 8);
			this.lblHeading1.Name = "lblHeading1";
			this.lblHeading1.Size = new System.Drawing.Size(544, 24);
			this.lblHeading1.TabIndex = 0;
			this.lblHeading1.Text = "Select desired control features below.  Note that some features may be non-selec" +
				"table if they conflict with other selected features.";
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cmdApplyFeatures,
																				  this.treeFeatures});
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(144, 264);
			this.pnlLeft.TabIndex = 1;
			// 
			// cmdApplyFeatures
			// 
			this.cmdApplyFeatures.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdApplyFeatures.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdApplyFeatures.Location = new System.Drawing.Point(8, 224);
			this.cmdApplyFeatures.Name = "cmdApplyFeatures";
			this.cmdApplyFeatures.Size = new System.Drawing.Size(128, 24);
			this.cmdApplyFeatures.TabIndex = 1;
			this.cmdApplyFeatures.Text = "Apply Features";
			this.cmdApplyFeatures.Click += new System.EventHandler(this.cmdApplyFeatures_Click);
			// 
			// treeFeatures
			// 
			this.treeFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.treeFeatures.HideSelection = false;
			this.treeFeatures.ImageList = this.imageList1;
			this.treeFeatures.Location = new System.Drawing.Point(0, 0);
			this.treeFeatures.Name = "treeFeatures";
			this.treeFeatures.Size = new System.Drawing.Size(144, 208);
			this.treeFeatures.TabIndex = 0;
			this.treeFeatures.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeFeatures_AfterSelect);
			this.treeFeatures.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeFeatures_AfterCheck);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.gridPreviewFeatures,
																				   this.lblPreviewDescription});
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRight.Location = new System.Drawing.Point(150, 0);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(426, 264);
			this.pnlRight.TabIndex = 3;
			// 
			// gridPreviewFeatures
			// 
			this.gridPreviewFeatures.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridPreviewFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.gridPreviewFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPreviewFeatures.Location = new System.Drawing.Point(0, 24);
			this.gridPreviewFeatures.Name = "gridPreviewFeatures";
			this.gridPreviewFeatures.Size = new System.Drawing.Size(426, 240);
			this.gridPreviewFeatures.TabIndex = 1;
			this.gridPreviewFeatures.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this.gridPreviewFeatures_PropertyChanged);
			// 
			// lblPreviewDescription
			// 
			appearance13.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance13.FontData.BoldAsString = "True";
			appearance13.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblPreviewDescription.Appearance = appearance13;
			this.lblPreviewDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPreviewDescription.Location = new System.Drawing.Point(0, 0);
			this.lblPreviewDescription.Name = "lblPreviewDescription";
			this.lblPreviewDescription.Padding = new System.Drawing.Size(3, 0);
			this.lblPreviewDescription.Size = new System.Drawing.Size(426, 24);
			this.lblPreviewDescription.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneGroupHeader;
			this.lblPreviewDescription.TabIndex = 0;
			this.lblPreviewDescription.Text = "Preview";
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblFeatureDescription,
																					this.lblFeatureDescriptionTitle});
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 304);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(576, 48);
			this.pnlBottom.TabIndex = 4;
			// 
			// lblFeatureDescription
			// 
			appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblFeatureDescription.Appearance = appearance8;
			this.lblFeatureDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFeatureDescription.Location = new System.Drawing.Point(0, 16);
			this.lblFeatureDescription.Name = "lblFeatureDescription";
			this.lblFeatureDescription.Padding = new System.Drawing.Size(3, 0);
			this.lblFeatureDescription.Size = new System.Drawing.Size(576, 32);
			this.lblFeatureDescription.TabIndex = 1;
			this.lblFeatureDescription.Text = "Feature description";
			// 
			// lblFeatureDescriptionTitle
			// 
			appearance11.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance11.FontData.BoldAsString = "True";
			appearance11.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblFeatureDescriptionTitle.Appearance = appearance11;
			this.lblFeatureDescriptionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFeatureDescriptionTitle.Location = new System.Drawing.Point(0, 0);
			this.lblFeatureDescriptionTitle.Name = "lblFeatureDescriptionTitle";
			this.lblFeatureDescriptionTitle.Padding = new System.Drawing.Size(3, 0);
			this.lblFeatureDescriptionTitle.Size = new System.Drawing.Size(576, 16);
			this.lblFeatureDescriptionTitle.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneGroupHeader;
			this.lblFeatureDescriptionTitle.TabIndex = 0;
			this.lblFeatureDescriptionTitle.Text = "Feature Description";
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pnlRight,
																				  this.splitterVert,
																				  this.pnlLeft});
			this.pnlMain.Location = new System.Drawing.Point(0, 40);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(576, 264);
			this.pnlMain.TabIndex = 5;
			// 
			// splitterVert
			// 
			this.splitterVert.Location = new System.Drawing.Point(144, 0);
			this.splitterVert.Name = "splitterVert";
			this.splitterVert.Size = new System.Drawing.Size(6, 264);
			this.splitterVert.TabIndex = 4;
			this.splitterVert.TabStop = false;
			// 
			// FeaturePickerPageControl
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlBottom,
																		  this.pnlHeader,
																		  this.pnlMain});
			this.Name = "FeaturePickerPageControl";
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Size = new System.Drawing.Size(576, 352);
			this.Load += new System.EventHandler(this.FeaturePickerPageControl_Load);
			this.pnlHeader.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeFeatures)).EndInit();
			this.pnlRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridPreviewFeatures)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }

		internal Infragistics.Win.UltraWinGrid.UltraGrid PreviewGrid
		{
			get { return this.gridPreviewFeatures; }
		}

		/// <summary>
		/// Keys look like "A1_" plus the band index. The checkbox mirrors CardView, and the method
		/// recurses into every band whose ParentBand is this one.
		/// </summary>
		private void AddCardViewFeatureNodeForBand(TreeNodesCollection nodesParentBand, UltraGridBand currentBand)
		{
			UltraTreeNode node = nodesParentBand.Add("A1_" + currentBand.Index.ToString(), Utility.FormatBandDisplayName(currentBand));
			node.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_CardViewBand", Utility.FormatBandDisplayName(currentBand)), new BandInfo(currentBand.Index), false);
			node.Override.NodeStyle = NodeStyle.CheckBox;
			node.CheckedState = Utility.CheckStateFromBool(currentBand.CardView);
			// node.Parent is the parent band's node, because the recursion adds children into
			// node.Nodes. If band 0 is checked, band 1's node is disabled.
			if (currentBand.ParentBand != null)
				node.Enabled = ! Utility.BoolFromCheckState(node.Parent.CheckedState);
			foreach (UltraGridBand band in currentBand.Layout.Bands)
				if (band.ParentBand == currentBand)
					AddCardViewFeatureNodeForBand(node.Nodes, band);
		}

		private void AddFixedHeaderFeatureNodeForBand(TreeNodesCollection nodesParentBand, UltraGridBand currentBand)
		{
			// For grids other than UltraGrid, only band 0 gets a node, and returning here also
			// skips all of that band's descendants.
			if (typeOfGridBeingDesigned != typeof(UltraGrid) && currentBand.Index > 0)
				return;
			UltraTreeNode nodeBand = nodesParentBand.Add(GetFixedHeaderBandTreeNodeKey(currentBand), Utility.FormatBandDisplayName(currentBand));
			nodeBand.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedHeadersBand", Utility.FormatBandDisplayName(currentBand)), new BandInfo(currentBand.Index), false);

			// Card-view bands are disabled and the root band follows Layout.UseFixedHeaders. Child
			// bands outside card view keep their default enabled state.
			if (currentBand.CardView)
				nodeBand.Enabled = false;
            else if(currentBand.ParentBand == null)
                nodeBand.Enabled = currentBand.Layout.UseFixedHeaders;

			foreach (UltraGridColumn column in currentBand.Columns)
			{
				// Chaptered columns are skipped. Every other column becomes a checkbox that
				// mirrors Header.Fixed and is tagged with its band and column indexes.
				if (column.IsChaptered == false)
				{
					UltraTreeNode nodeColumn = nodeBand.Nodes.Add(GetFixedHeaderColumnTreeNodeKey(column), column.Header.Caption);
					nodeColumn.Override.NodeStyle = NodeStyle.CheckBox;
					nodeColumn.CheckedState = Utility.CheckStateFromBool(column.Header.Fixed);
					nodeColumn.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_FixedHeadersColumn", column.Key), new ColumnInfo(currentBand.Index, column.Index), true);
				}
			}

			foreach (UltraGridBand band in currentBand.Layout.Bands)
				if (band.ParentBand == currentBand)
					AddFixedHeaderFeatureNodeForBand(nodeBand.Nodes, band);
		}

		private void AddScrollTipsFeatureNodeForBand(TreeNodesCollection nodesParentBand, UltraGridBand currentBand)
		{
			if (typeOfGridBeingDesigned != typeof(UltraGrid) && currentBand.Index > 0)
				return;
			UltraTreeNode nodeBand = nodesParentBand.Add(GetScrollTipsBandTreeNodeKey(currentBand), Utility.FormatBandDisplayName(currentBand));
			nodeBand.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollTipsBand", Utility.FormatBandDisplayName(currentBand)), new BandInfo(currentBand.Index), false);

			// The band node is disabled when scroll tips are hidden at either the layout or the
			// band override level.
			if ((currentBand.Layout.Override.TipStyleScroll == TipStyle.Hide) ||
				(currentBand.Override.TipStyleScroll == TipStyle.Hide))
				nodeBand.Enabled = false;
			else
				nodeBand.Enabled = true;
				
			// This default option uses column index -1 in both its key and its ColumnInfo. It is
			// checked when ScrollTipField is null or empty, and it shares its parent with the
			// column options, so they form one group.
			UltraTreeNode nodeColumn = nodeBand.Nodes.Add(GetDefaultScrollTipsColumnTreeNodeKey(currentBand), SR.GetString("FeaturePicker_Node_ScrollTips_DefaultColumn"));
			nodeColumn.Override.NodeStyle = NodeStyle.OptionButton;
			nodeColumn.CheckedState = Utility.CheckStateFromBool(currentBand.ScrollTipField == null || currentBand.ScrollTipField.Length == 0);
			nodeColumn.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollTipsColumn", SR.GetString("FeaturePicker_Node_ScrollTips_DefaultColumn")), new ColumnInfo(currentBand.Index, -1), true);

			foreach (UltraGridColumn column in currentBand.Columns)
			{
				if (column.IsChaptered == false)
				{
					nodeColumn = nodeBand.Nodes.Add(GetScrollTipsColumnTreeNodeKey(column), column.Header.Caption);
					nodeColumn.Override.NodeStyle = NodeStyle.OptionButton;
					nodeColumn.CheckedState = Utility.CheckStateFromBool(currentBand.ScrollTipField == column.Key);
					nodeColumn.Tag = new NodeInfo(SR.GetString("FeaturePicker_Desc_ScrollTipsColumn", column.Key), new ColumnInfo(currentBand.Index, column.Index), true);
				}
			}

			foreach (UltraGridBand band in currentBand.Layout.Bands)
                if (band.ParentBand == currentBand)
					AddScrollTipsFeatureNodeForBand(nodeBand.Nodes, band);
		}

		/// <summary>
		/// Reads SplitterVertPosition under HKCU. CreateSubKey creates the key if it is missing,
		/// and a missing value defaults to the current position, which leaves the splitter
		/// unchanged. Any exception is swallowed, and the key is closed in finally.
		/// </summary>
		private void ApplySettingsFromRegistry()
		{
			Microsoft.Win32.RegistryKey regkey2 = null;
			try
			{
				regkey2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(FEATUREPICKER_REG_KEY);

				if (regkey2 != null)
				{
					// if splitter position was saved, stick with it
					//
					int splitterPosition = Convert.ToInt32(regkey2.GetValue("SplitterVertPosition", splitterVert.SplitPosition));
					splitterVert.SplitPosition = splitterPosition;
				}
			}
			catch
			{
			}
			finally
			{
				if (regkey2 != null)
					regkey2.Close();
			}
		}

		/// <summary>
		/// The scratch grid uses the designed grid's form BindingContext when the grid sits on a
		/// form, otherwise a new BindingContext.
		/// </summary>
		private UltraGridBase CreateWorkGrid()
		{
			UltraGridBase workGrid = new UltraGrid();

			if( this.gridBeingDesigned.FindForm() != null )
				workGrid.BindingContext = this.gridBeingDesigned.FindForm().BindingContext;
			else
				workGrid.BindingContext = new BindingContext(); 
			return workGrid;
		}

		// there are three structures for each band in the tree, determines key of node
		private string GetFixedHeaderBandTreeNodeKey(UltraGridBand band)
		{
			return "C2_" + band.Index.ToString();
		}

		private string GetScrollTipsBandTreeNodeKey(UltraGridBand band)
		{
			return "E5_2_" + band.Index.ToString();
		}

		private string GetFixedHeaderColumnTreeNodeKey(UltraGridColumn column)
		{
			// For example, column 3 of band 2 gives "C2_2_3", and its band key is "C2_2".
			return "C2_" + column.Band.Index.ToString() + "_" + column.Index.ToString();
		}
		
		private string GetScrollTipsColumnTreeNodeKey(UltraGridColumn column)
		{
			return "E5_2_" + column.Band.Index.ToString() + "_" + column.Index.ToString();
		}

		private string GetDefaultScrollTipsColumnTreeNodeKey(UltraGridBand band)
		{
			// For band 2 this gives "E5_2_2_-1", next to "E5_2_2" for the band and "E5_2_2_3" for
			// column 3.
			return "E5_2_" + band.Index.ToString() + "_-1";
		}

		/// <summary>
		/// Stores each band node's Expanded flag at its BandIndex and descends only through band
		/// nodes. The array must cover every band index, and every visited node needs a NodeInfo
		/// tag.
		/// </summary>
		private void GetBandNodesExpandedStatus(TreeNodesCollection nodes, bool[] expandedBands)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if (node != null && ((NodeInfo)node.Tag).NodeData is BandInfo)
				{
					BandInfo bandInfo = ((NodeInfo)node.Tag).NodeData as BandInfo;

					if (bandInfo != null)
						expandedBands[bandInfo.BandIndex] = node.Expanded;

					this.GetBandNodesExpandedStatus(node.Nodes, expandedBands);
				}
			}
		}

		/// <summary>
		/// Compares only the band count and each band's column count, matched by index. Column keys
		/// and types are not compared.
		/// </summary>
		private bool GetGridDataStructuresAreEquivalent(UltraGridBase grid1, UltraGridBase grid2)
		{
			if (grid1.DisplayLayout.Bands.Count != grid2.DisplayLayout.Bands.Count)
				return (false);
			foreach (UltraGridBand band in grid1.DisplayLayout.Bands)	// for each band in grid1, get the same band in grid2 and determine if they have the same column count - return false if not
				if (band.Columns.Count != grid2.DisplayLayout.Bands[band.Index].Columns.Count)
					return (false);
			return (true);
		}

		/// <summary>
		/// Replaces the designer text with localized strings. The feature description labels keep
		/// their designer text here.
		/// </summary>
		private void InitializeDialogStrings()
		{
			this.cmdApplyFeatures.Text = SR.GetString("FeaturePicker_btn_ApplyFeatures");
			this.lblHeading1.Text = SR.GetString("FeaturePicker_lbl_Heading1");
			this.lblPreviewDescription.Text = SR.GetString("FeaturePicker_lbl_PreviewDescription");
		}
    }
}
