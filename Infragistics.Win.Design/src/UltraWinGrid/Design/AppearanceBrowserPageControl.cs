/*
 * Shows a grid's appearance objects in a tree and lets the user edit the selected one in a
 * property grid. Initialize stores the grid and its type. It also decides whether edits go to a
 * preview copy or to the grid itself, and GridToUpdate returns that choice to every later reader.
 * RefreshPreviewGrid fills the combo with one layout-level entry and the bands. Selecting an entry
 * rebuilds the tree through AddOverrideAppearances, and each node's Tag is a TreeItem that names
 * an object and one of its appearance properties. Selecting a node reads that property by
 * reflection into the property grid, edits raise DirtyStateChanged, and the splitter positions are
 * kept in the current user's registry.
 */
using System;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using System.Text;

namespace Infragistics.Win.UltraWinGrid.Design
{

	/// <summary>
	/// This is the main user interface for the UltraGridDesignerDialog. It is a 
	/// UserControl user interface that works as a PropertyPage to show and configure the Appearance Objects
	/// of the underlying UltraGrid.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	internal class AppearanceBrowserPageControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owns toolTip1 through the container passed to its constructor, and is disposed in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private UltraGrid previewGrid;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Splitter splitterPreview;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Splitter splitterVert;
		private System.Windows.Forms.Panel pnlPropertyGrid;
		private System.Windows.Forms.Panel pnlTree;
		private Infragistics.Shared.UltraPropPagePropertyGrid propertyGrid;
		/// <summary>
		/// Grid passed to Initialize. It is the source the preview grid is set up from, and it is
		/// the grid edited directly when the preview is hidden.
		/// </summary>
		private UltraGridBase gridTarget;
		/// <summary>
		/// Set only by InitializePropertyPrid. Its name becomes the start of the code paths shown
		/// in tooltips.
		/// </summary>
		private UltraGridBase gridBeingDesigned;
		/// <summary>
		/// Decides which tree nodes are built (through IsUltraGridOrDerived) and how many bands the
		/// combo lists.
		/// </summary>
		private System.Type		typeOfGridBeingDesigned;
		// if true the preview grid will be hidden (for choicelist managers);
		private bool			showPreviewGrid;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSupportThemes;
		private System.Windows.Forms.Panel pnlDescription;
		private Infragistics.Win.UltraLabelEx lblAppearanceDescription;
		private Infragistics.Win.UltraLabelEx lblAppearancePropGridHeader;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Subkey under the dialog's key. It holds the two splitter positions written by
		/// SaveSettingsToRegistry and read by ApplySettingsFromRegistry.
		/// </summary>
		private static readonly string APPEARANCEBROWSER_REG_KEY = UltraGridDesignerDialog.DESIGNER_REG_KEY + @"\AppearanceBrowserPage";
		private Infragistics.Win.UltraWinEditors.UltraComboEditor coAppearanceSet;
		public Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
		private Infragistics.Win.UltraLabelEx lblSelectedTreeItemName;
		/// <summary>
		/// True when band 0 of the target had no columns at Initialize. It stops the column
		/// appearance group from being built.
		/// </summary>
		private bool hasDummyDataSchema = false;

		#region AppearanceSet
		/// <summary>
		/// Combo item. A BandIndex of -1 stands for the layout-level entry, and any other value is
		/// an index into DisplayLayout.Bands. ToString supplies the combo text.
		/// </summary>
		private class AppearanceSet
		{
			private int bandIndex;
			private string description;

			internal AppearanceSet( int bandIndex, string description )
			{
				this.bandIndex = bandIndex;
				this.description = description;
			}

			internal int BandIndex { get { return this.bandIndex; } }

			public override string ToString()
			{
				return this.description;
			}
		}
		#endregion //AppearanceSet

		#region TreeItem
		/// <summary>
		/// Tag of every tree node. Leaf items pair a target object with the name of one of its
		/// appearance properties, and group nodes have a null target and property name.
		/// </summary>
		private class TreeItem
		{
			private object target;
			private string propertyName;
			private string treeNodeKey;
			private string treeNodeName;
			private string description;

			/// <summary>
			/// Group-node constructor. With no target, Description can only come from the
			/// description passed here.
			/// </summary>
			internal TreeItem( string treeNodeKey, string treeNodeName, string description ) : this( target: null, propertyName: null, treeNodeKey: treeNodeKey, treeNodeName: treeNodeName )
			{
				this.description = description;
			}

			/// <summary>
			/// The display name is looked up as a resource. When the lookup gives null or empty
			/// text, the key (plain English text such as "Card Caption") is shown instead.
			/// </summary>
			internal TreeItem( string resourceName, object target, string propertyName, string treeNodeKey )
			{
				this.target = target;
				this.propertyName = propertyName;
				this.treeNodeKey = treeNodeKey;

				this.treeNodeName = SR.GetString(resourceName);

				if ( this.treeNodeName == null || this.treeNodeName.Length < 1 )
					this.treeNodeName = this.treeNodeKey;
			}

			/// <summary>
			/// Used for column items, whose display name is already formatted. The description
			/// field stays null, so Description falls back to the property's own descriptor.
			/// </summary>
			internal TreeItem( object target, string propertyName, string treeNodeKey, string treeNodeName )
			{
				this.target = target;
				this.propertyName = propertyName;
				this.treeNodeName = treeNodeName;
				this.treeNodeKey = treeNodeKey;
			}

			internal object Target { get { return this.target; }}

			internal string PropertyName { get { return this.propertyName; }}

			internal string TreeNodeKey { get { return this.treeNodeKey; }}

			/// <summary>
			/// An explicit description wins. Otherwise it reads the Description of the named
			/// property through TypeDescriptor. It returns empty when the target or name is
			/// missing, or when the lookup throws (for example if the name matches no property).
			/// </summary>
			internal string Description
			{
				get
				{
					if ( this.description != null && this.description.Length > 0 )
						return this.description;

					if ( this.target == null || this.propertyName == null || this.propertyName.Length < 1 )
						return string.Empty;

					System.ComponentModel.PropertyDescriptorCollection coll = System.ComponentModel.TypeDescriptor.GetProperties(this.target);

					try
					{
						System.ComponentModel.PropertyDescriptor desc = coll[this.propertyName];
						return desc.Description;
					}
					catch
					{
						return string.Empty;
					}
				}
			}

			public override string ToString()
			{
				return this.treeNodeName;
			}
		}
		#endregion //TreeItem

		/// <summary>
		/// Runs before Initialize. At this point ControlPrefix sees neither a designed grid nor a
		/// type, so the checkbox tooltip path becomes "grid.SupportThemes".
		/// </summary>
		public AppearanceBrowserPageControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// DesignMode should always be true
			((IGridDesignInfo)this.previewGrid).DesignMode = true;

			this.cbSupportThemes.Text = SR.GetString("AppearanceBrowserSupportThemes");

			// This colour depends on the current theme, so OnThemeChanged sets it again whenever
			// the theme changes.
			this.lblAppearanceDescription.BackColor	= Infragistics.Win.Office2003Colors.OutlookNavPaneGroupHeaderGradientLight;

			// Static event. Dispose removes the handler so the static event no longer refers to
			// this control after disposal.
			Infragistics.Win.XPThemes.ThemeChanged += new EventHandler(this.OnThemeChanged);

			StringBuilder sb = new StringBuilder();
			sb.Append(ControlPrefix);
			sb.Append(".SupportThemes");
			this.SetTooltipTextForProperty(this.cbSupportThemes, sb.ToString());

            // Registered under the key "Bold" so the column group can reuse it by name. As the
            // level-0 override, it makes the root nodes render bold.
            Infragistics.Win.Appearance newApp = this.ultraTree1.Appearances.Add("Bold");
            newApp.FontData.Bold = DefaultableBoolean.True;

            this.ultraTree1.NodeLevelOverrides[0].NodeAppearance = newApp;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A new delegate with the same target and method compares equal to the one added
				// in the constructor, so this removes that subscription.
				Infragistics.Win.XPThemes.ThemeChanged -= new EventHandler(this.OnThemeChanged);

				if ( this.components != null ) 
				{
					this.components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// base.OnLoad raises Load first, so the registry splitter positions are applied before the
		/// combo and tree are filled.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			this.RefreshPreviewGrid();
		}

		/// <summary>
		/// Raised when the theme setting actually changes or when any value is changed in the
		/// property grid.
		/// </summary>
		public event System.EventHandler DirtyStateChanged;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override ultraTree1_Override = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlPropertyGrid = new System.Windows.Forms.Panel();
			this.propertyGrid = new Infragistics.Shared.UltraPropPagePropertyGrid();
			this.lblAppearancePropGridHeader = new Infragistics.Win.UltraLabelEx();
			this.splitterVert = new System.Windows.Forms.Splitter();
			this.pnlTree = new System.Windows.Forms.Panel();
			this.coAppearanceSet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cbSupportThemes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
			this.splitterPreview = new System.Windows.Forms.Splitter();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.previewGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnlDescription = new System.Windows.Forms.Panel();
			this.lblAppearanceDescription = new Infragistics.Win.UltraLabelEx();
			this.lblSelectedTreeItemName = new Infragistics.Win.UltraLabelEx();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlMain.SuspendLayout();
			this.pnlPropertyGrid.SuspendLayout();
			this.pnlTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.coAppearanceSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
			this.pnlPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
			this.pnlDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pnlPropertyGrid,
																				  this.splitterVert,
																				  this.pnlTree});
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(912, 322);
			this.pnlMain.TabIndex = 2;
			// 
			// pnlPropertyGrid
			// 
			this.pnlPropertyGrid.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.propertyGrid,
																						 this.lblAppearancePropGridHeader});
			this.pnlPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPropertyGrid.DockPadding.All = 2;
			this.pnlPropertyGrid.Location = new System.Drawing.Point(246, 0);
			this.pnlPropertyGrid.Name = "pnlPropertyGrid";
			this.pnlPropertyGrid.Size = new System.Drawing.Size(666, 322);
			this.pnlPropertyGrid.TabIndex = 2;
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.propertyGrid.CommandsVisibleIfAvailable = true;
			this.propertyGrid.HelpVisible = false;
			this.propertyGrid.LargeButtons = false;
			this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid.Location = new System.Drawing.Point(0, 30);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.propertyGrid.Size = new System.Drawing.Size(664, 292);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.Text = "propertyGrid1";
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			// 
			// lblAppearancePropGridHeader
			// 
			appearance1.FontData.BoldAsString = "True";
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Bottom;
			this.lblAppearancePropGridHeader.Appearance = appearance1;
			this.lblAppearancePropGridHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAppearancePropGridHeader.Location = new System.Drawing.Point(2, 2);
			this.lblAppearancePropGridHeader.Name = "lblAppearancePropGridHeader";
			this.lblAppearancePropGridHeader.Padding = new System.Drawing.Size(2, 0);
			this.lblAppearancePropGridHeader.Size = new System.Drawing.Size(662, 26);
			this.lblAppearancePropGridHeader.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneGroupHeader;
			this.lblAppearancePropGridHeader.TabIndex = 3;
			this.lblAppearancePropGridHeader.Text = "Properties for '{0}'";
			// 
			// splitterVert
			// 
			this.splitterVert.Location = new System.Drawing.Point(240, 0);
			this.splitterVert.Name = "splitterVert";
			this.splitterVert.Size = new System.Drawing.Size(6, 322);
			this.splitterVert.TabIndex = 1;
			this.splitterVert.TabStop = false;
			// 
			// pnlTree
			// 
			this.pnlTree.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.coAppearanceSet,
																				  this.cbSupportThemes,
																				  this.ultraTree1});
			this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlTree.DockPadding.All = 2;
			this.pnlTree.Name = "pnlTree";
			this.pnlTree.Size = new System.Drawing.Size(240, 322);
			this.pnlTree.TabIndex = 0;
			// 
			// coAppearanceSet
			// 
			this.coAppearanceSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.coAppearanceSet.DropDownListWidth = -1;
			this.coAppearanceSet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.coAppearanceSet.Location = new System.Drawing.Point(2, 30);
			this.coAppearanceSet.Name = "coAppearanceSet";
			this.coAppearanceSet.Size = new System.Drawing.Size(238, 21);
			this.coAppearanceSet.TabIndex = 1;
			this.coAppearanceSet.Text = null;
			this.coAppearanceSet.ValueChanged += new System.EventHandler(this.coAppearanceSet_ValueChanged);
			// 
			// cbSupportThemes
			// 
			this.cbSupportThemes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbSupportThemes.Location = new System.Drawing.Point(8, 2);
			this.cbSupportThemes.Name = "cbSupportThemes";
			this.cbSupportThemes.Size = new System.Drawing.Size(224, 24);
			this.cbSupportThemes.TabIndex = 0;
			this.cbSupportThemes.Text = "&Support Themes";
			this.cbSupportThemes.UseMnemonics = true;
			this.cbSupportThemes.CheckedChanged += new System.EventHandler(this.cbSupportThemes_CheckedChanged);
			this.cbSupportThemes.ThreeState = true;
			// 
			// ultraTree1
			// 
			this.ultraTree1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTree1.HideSelection = false;
			this.ultraTree1.Location = new System.Drawing.Point(2, 54);
			this.ultraTree1.Name = "ultraTree1";
			ultraTree1_Override.TipStyleNode = Infragistics.Win.UltraWinTree.TipStyleNode.Hide;
			this.ultraTree1.Override = ultraTree1_Override;
			this.ultraTree1.Size = new System.Drawing.Size(238, 268);
			this.ultraTree1.TabIndex = 2;
			this.ultraTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTree1_AfterSelect);
			this.ultraTree1.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraTree1_MouseEnterElement);
			this.ultraTree1.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraTree1_MouseLeaveElement);
			// 
			// splitterPreview
			// 
			this.splitterPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterPreview.Location = new System.Drawing.Point(0, 378);
			this.splitterPreview.Name = "splitterPreview";
			this.splitterPreview.Size = new System.Drawing.Size(912, 6);
			this.splitterPreview.TabIndex = 3;
			this.splitterPreview.TabStop = false;
			// 
			// pnlPreview
			// 
			this.pnlPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.previewGrid});
			this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlPreview.Location = new System.Drawing.Point(0, 384);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(912, 144);
			this.pnlPreview.TabIndex = 4;
			// 
			// previewGrid
			// 
			this.previewGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.previewGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewGrid.Name = "previewGrid";
			this.previewGrid.Size = new System.Drawing.Size(912, 144);
			this.previewGrid.TabIndex = 0;
			this.previewGrid.Text = "Preview";
			// 
			// pnlDescription
			// 
			this.pnlDescription.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lblAppearanceDescription,
																						 this.lblSelectedTreeItemName});
			this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDescription.DockPadding.All = 2;
			this.pnlDescription.Location = new System.Drawing.Point(0, 322);
			this.pnlDescription.Name = "pnlDescription";
			this.pnlDescription.Size = new System.Drawing.Size(912, 56);
			this.pnlDescription.TabIndex = 5;
			// 
			// lblAppearanceDescription
			// 
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance10.TextVAlign = Infragistics.Win.VAlign.Bottom;
			this.lblAppearanceDescription.Appearance = appearance10;
			this.lblAppearanceDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAppearanceDescription.Location = new System.Drawing.Point(2, 18);
			this.lblAppearanceDescription.Name = "lblAppearanceDescription";
			this.lblAppearanceDescription.Padding = new System.Drawing.Size(2, 0);
			this.lblAppearanceDescription.Size = new System.Drawing.Size(908, 36);
			this.lblAppearanceDescription.TabIndex = 9;
			// 
			// lblSelectedTreeItemName
			// 
			appearance11.FontData.BoldAsString = "True";
			appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance11.TextVAlign = Infragistics.Win.VAlign.Bottom;
			this.lblSelectedTreeItemName.Appearance = appearance11;
			this.lblSelectedTreeItemName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSelectedTreeItemName.Location = new System.Drawing.Point(2, 2);
			this.lblSelectedTreeItemName.Name = "lblSelectedTreeItemName";
			this.lblSelectedTreeItemName.Padding = new System.Drawing.Size(2, 0);
			this.lblSelectedTreeItemName.Size = new System.Drawing.Size(908, 16);
			this.lblSelectedTreeItemName.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneGroupHeader;
			this.lblSelectedTreeItemName.TabIndex = 8;
			// 
			// AppearanceBrowserPageControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlMain,
																		  this.pnlDescription,
																		  this.splitterPreview,
																		  this.pnlPreview});
			this.Name = "AppearanceBrowserPageControl";
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Size = new System.Drawing.Size(912, 528);
			this.Load += new System.EventHandler(this.AppearanceBrowserPageControl_Load);
            this.pnlMain.ResumeLayout(false);
			this.pnlPropertyGrid.ResumeLayout(false);
			this.pnlTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.coAppearanceSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
			this.pnlPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
			this.pnlDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Every reader of appearances goes through this. With the preview shown, edits land on the
		/// preview copy; otherwise they go straight to the target grid.
		/// </summary>
		private UltraGridBase GridToUpdate
		{
			get
			{
				if (this.showPreviewGrid)
					return this.PreviewGrid;
				else
					return this.gridTarget;
			}
		}

		/// <summary>
		/// Gets the prefix for the control based on the grid being designed.
		/// </summary>
		private string ControlPrefix
		{
			// The designed grid's name wins. Without it, the type picks a generic prefix; for
			// example, UltraDropDown gives "dropdown" and an unset type gives "grid".
			get
			{
				if (this.gridBeingDesigned != null)
					return this.gridBeingDesigned.Name;

				if (this.typeOfGridBeingDesigned == typeof(UltraCombo))
					return "combo";

				if (this.typeOfGridBeingDesigned == typeof(UltraDropDown))
					return "dropdown";

				return "grid";
			}
		}

		internal UltraGrid PreviewGrid { get { return this.previewGrid; } }

		// returns true if an ultra grid or derived type is being edited
		//
		private bool IsUltraGridOrDerived
		{
			// False when no type is set. This gates the nodes that are built only for UltraGrid
			// and its subclasses.
			get
			{
				return null != this.typeOfGridBeingDesigned &&
					typeof(UltraGrid).IsAssignableFrom(this.typeOfGridBeingDesigned);
			}
		}

		#region Private/Internal Methods


		/// <summary>
		/// Initializes the page with the grid whose appearances are edited and
		/// optionally sets up the preview grid from it.
		/// </summary>
		internal void Initialize( UltraGridBase gridTarget,	System.Type typeOfGridBeingDesigned, bool showPreviewGrid)
		{
			// These fields must be set first because GridToUpdate, used below, depends on
			// showPreviewGrid.
			this.gridTarget		= gridTarget;
			this.typeOfGridBeingDesigned = typeOfGridBeingDesigned;
			this.showPreviewGrid = showPreviewGrid;
			// Reads Bands[0], so the target needs at least one band. The check is made on the
			// target, not on the preview.
			this.hasDummyDataSchema = 0 == gridTarget.DisplayLayout.Bands[0].Columns.Count ;

			// InitializePropertyPrid can later re-initialize the property grid with the designed
			// grid instead.
			this.propertyGrid.Initialize( this.gridTarget );
				
			if ( ! this.showPreviewGrid )
			{
				this.splitterPreview.Visible = false;
				this.pnlPreview.Visible = false;
			}
			else
				Utility.SetupPreviewGridFromGrid(this.previewGrid, this.gridTarget, true);

			// Three-state mapping: Default becomes Indeterminate, True becomes Checked, and False
			// becomes Unchecked. cbSupportThemes_CheckedChanged maps the same way back, so if
			// setting the state raises it, it finds the values equal and raises no
			// DirtyStateChanged.
			CheckState checkState = this.GridToUpdate.UseOsThemes == DefaultableBoolean.Default ? CheckState.Indeterminate :
				this.GridToUpdate.UseOsThemes == DefaultableBoolean.True ? CheckState.Checked : CheckState.Unchecked;

			this.cbSupportThemes.CheckState = checkState;

			// Without a handle, OnLoad does the refresh later.
			if ( this.IsHandleCreated )
				this.RefreshPreviewGrid();
		}

		internal void InitializePropertyPrid(UltraGridBase gridBeingDesigned )
		{
			this.gridBeingDesigned = gridBeingDesigned;

			this.propertyGrid.Initialize(gridBeingDesigned);
		}

		/// <summary>
		/// Reloads the contents of the combo and restores the previous
		/// selection where it is still valid.
		/// </summary>
		internal void RefreshPreviewGrid( )
		{
			// Does nothing until Initialize has supplied a grid.
			if ( this.gridTarget == null )
				return;

            // Keeps the old position across the reload. For example, index 2 with four items after
            // reload is selected again, while index 2 with only two items falls back to 0, the
            // layout-level entry.
            int oldIndex = this.coAppearanceSet.SelectedIndex;
			this.LoadComboBox( );

			if ( oldIndex >= 0 && oldIndex < this.coAppearanceSet.Items.Count )
				this.coAppearanceSet.SelectedIndex = oldIndex;
			else
				this.coAppearanceSet.SelectedIndex = 0;
		}

        internal void ResetSelection()
        {
            // An index of -1 clears the selection. coAppearanceSet_ValueChanged then empties the
            // tree and stops at its null check.
            this.coAppearanceSet.SelectedIndex = -1;
        }

		/// <summary>
		/// Save settings to the registry
		/// </summary>
		internal void SaveSettingsToRegistry()
		{
			// Save all the current user settings
			Microsoft.Win32.RegistryKey userRegKey = null;
			// CreateSubKey opens the key or creates it. Any failure is ignored, and the key is
			// closed in finally either way.
			try
			{
				userRegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( AppearanceBrowserPageControl.APPEARANCEBROWSER_REG_KEY );

				if( null != userRegKey )
				{
					userRegKey.SetValue( "SplitterVertPosition", this.splitterVert.SplitPosition );
					userRegKey.SetValue( "SplitterPreviewPosition", this.splitterPreview.SplitPosition );
				}
			}
			catch
			{
			}
			finally
			{
				if( null != userRegKey )
					userRegKey.Close();
			}
		}
		#endregion //Internal/Private methods

		#region Private methods

		/// <summary>
		/// A null band means the layout level. Only then are the empty-row, GroupBy box, scrollbar
		/// and splitter items added. Group nodes are added at the root, and each leaf points at the
		/// passed Override unless noted.
		/// </summary>
		private void AddOverrideAppearances(UltraGridOverride ovr, UltraGridBand band)
		{
            UltraTreeNode node;
			UltraTreeNode subNode;

			bool isUltraGridOrDerived = this.IsUltraGridOrDerived;

			if (isUltraGridOrDerived)
			{
				// The English text is the node key. The visible name and the description come from
				// resources.
				node = this.AddTreeItem(null, new TreeItem("Card Appearances",
					SR.GetString("AppearanceBrowser_CardAppearances_Name"), 
					SR.GetString("AppearanceBrowser_CardAppearances_Description")));

				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_ActiveCardCaptionAppearance_Name", ovr, "ActiveCardCaptionAppearance", "Active Card Caption"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_CardAreaAppearance_Name", ovr, "CardAreaAppearance", "Card Area"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_CardCaptionAppearance_Name", ovr, "CardCaptionAppearance", "Card Caption"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SelectedCardCaptionAppearance_Name", ovr, "SelectedCardCaptionAppearance", "Selected Card Caption"));
			}

			node = this.AddTreeItem(null, new TreeItem("Cell Appearances",
				SR.GetString("AppearanceBrowser_CellAppearances_Name"), 
				SR.GetString("AppearanceBrowser_CellAppearances_Description")));

			if (isUltraGridOrDerived)
			{
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_ActiveCellAppearance_Name", ovr, "ActiveCellAppearance", "Active Cell"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_AddRowCellAppearance_Name", ovr, "AddRowCellAppearance", "Add Row Cell"));
			}

			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_CellAppearance_Name", ovr, "CellAppearance", "Cell"));

			if (isUltraGridOrDerived)
			{
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_CellButtonAppearance_Name", ovr, "CellButtonAppearance", "Cell Button"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_EditCellAppearance_Name", ovr, "EditCellAppearance", "Edit Cell"));
			}

			// Empty-row settings exist only at layout level, so they are tied to a null band.
			if (null == band && null != this.GridToUpdate)
			{
				TreeItem item = new TreeItem("AppearanceBrowser_EmptyRowCellAppearance_Name", this.GridToUpdate.DisplayLayout.EmptyRowSettings, "CellAppearance", "Empty Row Cell");
				subNode = this.AddTreeItem(node, item);
			}

			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilteredInCellAppearance_Name", ovr, "FilteredInCellAppearance", "Filtered In Cell"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilteredOutCellAppearance_Name", ovr, "FilteredOutCellAppearance", "Filtered Out Cell"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FixedCellAppearance_Name", ovr, "FixedCellAppearance", "Fixed Column Cell"));

			if (isUltraGridOrDerived)
			{
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FixedRowCellAppearance_Name", ovr, "FixedRowCellAppearance", "Fixed Row Cell"));
			}

			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_DataErrorCellAppearance_Name", ovr, "DataErrorCellAppearance", "Data Error Cell"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FormulaErrorAppearance_Name", ovr, "FormulaErrorAppearance", "Formula Error Cell"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_HotTrackCellAppearance_Name", ovr, "HotTrackCellAppearance", "Hot Tracked Cell"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_HotTrackRowCellAppearance_Name", ovr, "HotTrackRowCellAppearance", "Hot Tracked Row's Cells"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_MergedCellAppearance_Name", ovr, "MergedCellAppearance", "Merged Cell"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SelectedCellAppearance_Name", ovr, "SelectedCellAppearance", "Selected Cell"));

			if (isUltraGridOrDerived)
			{
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_TemplateAddRowCellAppearance_Name", ovr, "TemplateAddRowCellAppearance", "Template Add Row Cell"));
			}

			// Needs a real band with columns and a schema that was not empty at Initialize.
			if ( this.hasDummyDataSchema == false && null != band && band.Columns.Count > 0 )
			{
				// column appearances

				node = this.AddTreeItem(null, new TreeItem("Column Appearances",
					SR.GetString("AppearanceBrowser_ColumnAppearances_Name"), 
					SR.GetString("AppearanceBrowser_ColumnAppearances_Description")));
				// Overrides the node collection of this group, so the per-column nodes under it
				// render bold like the root groups.
				node.Nodes.Override.NodeAppearance = this.ultraTree1.Appearances["Bold"];

				foreach ( UltraGridColumn column in band.Columns )
				{
					// Chaptered columns are skipped and get no node.
					if ( column.IsChaptered == false )
					{
						// The column key, or the index as text when the key is empty. This is used
						// both as the node key and in the display name.
						string columnIndexerLiteral = this.GetColumnIndexerLiteral(column);

						string stColumnDescription = SR.GetString( "AppearanceBrowser_ColumnAppearances_Description2", columnIndexerLiteral );
						UltraTreeNode columnNode = this.AddTreeItem(node, new TreeItem(columnIndexerLiteral, columnIndexerLiteral, stColumnDescription));

						// Passed as the node key, not as a description. The description pane text
						// for these items therefore comes from the column property's own
						// descriptor.
						string stItemDescription	= string.Format( "Cells in Column {0}", columnIndexerLiteral );
						subNode = this.AddTreeItem(columnNode, new TreeItem( column, "CellAppearance", stItemDescription, this.GetColumnTreeItemName(columnIndexerLiteral, "AppearanceBrowser_BandColumnCellAppearance_Name") ) );

						stItemDescription			= string.Format( "Cell Buttons in Column {0}", columnIndexerLiteral );
						subNode = this.AddTreeItem(columnNode, new TreeItem( column, "CellButtonAppearance", stItemDescription, this.GetColumnTreeItemName(columnIndexerLiteral, "AppearanceBrowser_BandColumnCellButtonAppearance_Name") ) );

						stItemDescription			= string.Format( "Formula Error Cells in Column {0}", columnIndexerLiteral );
						subNode = this.AddTreeItem(columnNode, new TreeItem( column, "FormulaErrorAppearance", stItemDescription, this.GetColumnTreeItemName(columnIndexerLiteral, "AppearanceBrowser_BandColumnFormulaErrorAppearance_Name") ) );
						
						stItemDescription			= string.Format( "Merged Cells in Column {0}", columnIndexerLiteral );
						subNode = this.AddTreeItem(columnNode, new TreeItem( column, "MergedCellAppearance", stItemDescription, this.GetColumnTreeItemName(columnIndexerLiteral, "AppearanceBrowser_BandColumnMergedCellAppearance_Name") ) );
						
						stItemDescription			= string.Format( "Header in Column {0}", columnIndexerLiteral );
						// Targets the column's header. SetTooltipTextForNode turns a ColumnHeader
						// into a ".Columns[..].Header" path.
						subNode = this.AddTreeItem(columnNode, new TreeItem( column.Header, "Appearance", stItemDescription, this.GetColumnTreeItemName(columnIndexerLiteral, "AppearanceBrowser_BandColumnHeaderAppearance_Name") ) );
						
						stItemDescription			= string.Format( "Mask Literals in Column {0}", columnIndexerLiteral );
						subNode = this.AddTreeItem(columnNode, new TreeItem( column, "MaskLiteralsAppearance", stItemDescription, this.GetColumnTreeItemName(columnIndexerLiteral, "AppearanceBrowser_BandColumnMaskLiteralsAppearance_Name") ) );
					}
				}
			}

			if (isUltraGridOrDerived)
			{
				// GroupBy

				node = this.AddTreeItem(null, new TreeItem("Outlook GroupBy Appearances",
					SR.GetString("AppearanceBrowser_GroupByAppearances_Name"), 
					SR.GetString("AppearanceBrowser_GroupByAppearances_Description")));

				// The GroupBy box belongs to the layout, so its three items appear only at layout
				// level.
				if (null == band)
				{
					subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_GroupByBoxAppearance_Name",
						this.GridToUpdate.DisplayLayout.GroupByBox, "Appearance", "GroupBy Box"));
					subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_GroupByBoxBandLabelAppearance_Name", 
						this.GridToUpdate.DisplayLayout.GroupByBox, "BandLabelAppearance", "GroupBy Box Band Label"));
					subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_GroupByBoxPrompt_Name", 
						this.GridToUpdate.DisplayLayout.GroupByBox, "PromptAppearance", "GroupBy Box Prompt"));
				}
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_GroupByColumnAppearance_Name", ovr, "GroupByColumnAppearance", "GroupBy Column"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_GroupByColumnHeaderAppearance_Name", ovr, "GroupByColumnHeaderAppearance", "GroupBy Column Header"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_GroupByRowAppearance_Name", ovr, "GroupByRowAppearance", "GroupBy Row"));
			}

			// Header appearances

			node = this.AddTreeItem(null, new TreeItem("Header Appearances",
				SR.GetString("AppearanceBrowser_HeaderAppearances_Name"), 
				SR.GetString("AppearanceBrowser_HeaderAppearances_Description")));

			// The band header exists only when a band was given.
			if (null != band)
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_BandHeaderAppearance_Name", band.Header, "Appearance", "Band Header"));

			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_DefaultHeaderAppearance_Name", ovr, "HeaderAppearance", "Default Band and Column Header"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FixedHeaderAppearance_Name", ovr, "FixedHeaderAppearance", "Fixed Column Header"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_HotTrackHeaderAppearance_Name", ovr, "HotTrackHeaderAppearance", "Hot Tracked Header"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_RowSelectorHeaderAppearance_Name", ovr, "RowSelectorHeaderAppearance", "Row Selector Header"));


			// Row Appearances

			node = this.AddTreeItem(null, new TreeItem("Row Appearances",
				SR.GetString("AppearanceBrowser_RowAppearances_Name"), 
				SR.GetString("AppearanceBrowser_RowAppearances_Description")));

			if (isUltraGridOrDerived)
			{
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_ActiveRowAppearance_Name", ovr, "ActiveRowAppearance", "Active Row"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_AddRowAppearance_Name", ovr, "AddRowAppearance", "Add Row"));
			}

			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_DataErrorRowAppearance_Name", ovr, "DataErrorRowAppearance", "Data Error Row"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_DataErrorRowSelectorAppearance_Name", ovr, "DataErrorRowSelectorAppearance", "Data Error Row Selector"));

			if (null == band && null != this.GridToUpdate)
			{
				TreeItem item = new TreeItem("AppearanceBrowser_EmptyRowAppearance_Name", this.GridToUpdate.DisplayLayout.EmptyRowSettings, "RowAppearance", "Empty Row");
				subNode = this.AddTreeItem(node, item);
            
				item = new TreeItem("AppearanceBrowser_EmptyRowSelectorAppearance_Name", this.GridToUpdate.DisplayLayout.EmptyRowSettings, "RowSelectorAppearance", "Empty Row Selector");
				subNode = this.AddTreeItem(node, item);
			}

			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilteredInRowAppearance_Name", ovr, "FilteredInRowAppearance", "Filtered In Row"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilteredOutRowAppearance_Name", ovr, "FilteredOutRowAppearance", "Filtered Out Row"));

			if (isUltraGridOrDerived)
			{
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FixedRowAppearance_Name", ovr, "FixedRowAppearance", "Fixed Row"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FixedRowSelectorAppearance_Name", ovr, "FixedRowSelectorAppearance", "Fixed Row Selector"));
			}

			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_HotTrackRowAppearance_Name", ovr, "HotTrackRowAppearance", "Hot Tracked Row"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_HotTrackRowSelectorAppearance_Name", ovr, "HotTrackRowSelectorAppearance", "Hot Tracked Row's Selector"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_RowAppearance_Name", ovr, "RowAppearance", "Row"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_RowAlternateAppearance_Name", ovr, "RowAlternateAppearance", "Row Alternate"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_RowPreviewAppearance_Name", ovr, "RowPreviewAppearance", "Row Preview"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_RowSelectorAppearance_Name", ovr, "RowSelectorAppearance", "Row Selector"));
			subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SelectedRowAppearance_Name", ovr, "SelectedRowAppearance", "Selected Row"));

			if (isUltraGridOrDerived)
			{
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SpecialRowSeparatorAppearance_Name", ovr, "SpecialRowSeparatorAppearance", "Special Row Separator"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_TemplateAddRowAppearance_Name", ovr, "TemplateAddRowAppearance", "Template Add Row"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_TemplateAddRowPromptAppearance_Name", ovr, "TemplateAddRowPromptAppearance", "Template Add Row Prompt"));
			}

			// ScrollBar
			//
			if (null == band)
			{
				node = this.AddTreeItem(null, new TreeItem("Scrollbar Appearances",
					SR.GetString("AppearanceBrowser_ScrollbarAppearances_Name"), 
					SR.GetString("AppearanceBrowser_ScrollbarAppearances_Description")));

				// Scrollbar items target this ScrollBarLook object rather than the Override.
				Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook = this.GridToUpdate.DisplayLayout.ScrollBarLook;

				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_ScrollbarAppearance_Name", scrollBarLook, "Appearance", "Scrollbar"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_ScrollbarButtonAppearance_Name", scrollBarLook, "ButtonAppearance", "Scrollbar Button"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_ScrollbarThumbAppearance_Name", scrollBarLook, "ThumbAppearance", "Scrollbar Thumb"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_ScrollbarTrackAppearance_Name", scrollBarLook, "TrackAppearance", "Scrollbar Track"));
			}

			// Splitter bars
			//
			if (isUltraGridOrDerived && null == band)
			{
				node = this.AddTreeItem(null, new TreeItem("Splitter Bar Appearances",
					SR.GetString("AppearanceBrowser_SplitterbarAppearances_Name"), 
					SR.GetString("AppearanceBrowser_SplitterbarAppearances_Description")));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SplitterbarHorizontalAppearance_Name", this.GridToUpdate.DisplayLayout, "SplitterBarHorizontalAppearance", "Horizontal Splitter"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SplitterbarVerticalAppearance_Name", this.GridToUpdate.DisplayLayout, "SplitterBarVerticalAppearance", "Vertical Splitter"));
			}

			if (isUltraGridOrDerived)
			{
				node = this.AddTreeItem(null, new TreeItem("Filter Appearances",
					SR.GetString("AppearanceBrowser_FilterAppearances_Name"), 
					SR.GetString("AppearanceBrowser_FilterAppearances_Description")));

				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterCellAppearance_Name", ovr, "FilterCellAppearance", "Filter Cell"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterCellAppearanceActive_Name", ovr, "FilterCellAppearanceActive", "Active Filter Cell"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterClearButtonAppearance_Name", ovr, "FilterClearButtonAppearance", "Filter Clear Button"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterOperatorAppearance_Name", ovr, "FilterOperatorAppearance", "Filter Operator Cell"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterRowAppearance_Name", ovr, "FilterRowAppearance", "Filter Row"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterRowAppearanceActive_Name", ovr, "FilterRowAppearanceActive", "Active Filter Row"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterRowPromptAppearance_Name", ovr, "FilterRowPromptAppearance", "Filter Row Prompt"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_FilterRowSelectorAppearance_Name", ovr, "FilterRowSelectorAppearance", "Filter Row Selector"));
			}

			if (isUltraGridOrDerived)
			{
				node = this.AddTreeItem(null, new TreeItem("Summary Appearances",
					SR.GetString("AppearanceBrowser_SummaryAppearances_Name"), 
					SR.GetString("AppearanceBrowser_SummaryAppearances_Description")));

				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SummaryFooterAppearance_Name", ovr, "SummaryFooterAppearance", "Summary Footer"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SummaryFooterCaptionAppearance_Name", ovr, "SummaryFooterCaptionAppearance", "Summary Footer Caption"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_SummaryValueAppearance_Name", ovr, "SummaryValueAppearance", "Summary Value"));
				subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_GroupBySummaryValueAppearance_Name", ovr, "GroupBySummaryValueAppearance", "Summary Value in Group-by Row"));
			}
		}

		/// <summary>
		/// Adds a tree node for the item, under the parent node or at the root.
		/// </summary>
		private UltraTreeNode AddTreeItem( UltraTreeNode parentNode, TreeItem item )
		{
			// The key comes from TreeNodeKey and the text from ToString. The Tag holds the item,
			// which AfterSelect and the tooltip code read back.
			UltraTreeNode newNode;

			if ( parentNode != null )
				newNode = parentNode.Nodes.Add( item.TreeNodeKey, item.ToString() );
			else
				newNode = this.ultraTree1.Nodes.Add( item.TreeNodeKey, item.ToString() );

			newNode.Tag = item;

			return newNode;
		}

		/// <summary>
		/// Loads the splitter positions from the registry
		/// </summary>
		private void ApplySettingsFromRegistry()
		{
			// When a value is missing, the current position is the default, so the splitter stays
			// where it is. Read or conversion failures are ignored.
			Microsoft.Win32.RegistryKey userRegKey = null;
			try
			{
				userRegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( AppearanceBrowserPageControl.APPEARANCEBROWSER_REG_KEY );
				if( null != userRegKey )
				{
					int splitterVertPosition = Convert.ToInt32( userRegKey.GetValue( "SplitterVertPosition", this.splitterVert.SplitPosition ) );
					this.splitterVert.SplitPosition = splitterVertPosition;
					

					int splitterPreviewPosition = Convert.ToInt32( userRegKey.GetValue( "SplitterPreviewPosition", this.splitterPreview.SplitPosition ) );
					this.splitterPreview.SplitPosition = splitterPreviewPosition;
				}
			}
			catch
			{
			}
			finally
			{
				if( null != userRegKey )
					userRegKey.Close();
			}
		}

		/// <summary>
		/// Returns the band key, or the index as text when the key is empty; for example, an
		/// unkeyed band at index 1 gives "1".
		/// </summary>
		private string GetBandIndexerLiteral(UltraGridBand band)
		{
			string key = band.Key;
			if (key == null || key.Length < 1)
				return band.Index.ToString();
			return key;
		}

		private string GetColumnIndexerLiteral(UltraGridColumn column)
		{
			string key = column.Key;
			if (key == null || key.Length < 1)
				return column.Index.ToString();
			return key;
		}

		/// <summary>
		/// Formats the resource string with the column literal inserted.
		/// </summary>
		private string GetColumnTreeItemName(string columnName, string resourceKey)
		{
			return SR.GetString(resourceKey, columnName);
		}

		/// <summary>
		/// Loads the combobox that sets the appearance properties.
		/// </summary>
		private void LoadComboBox ()
		{
			// The first item always has BandIndex -1, the layout-level entry.
			coAppearanceSet.Items.Clear();

			coAppearanceSet.Items.Add(new AppearanceSet(-1, SR.GetString("AppearanceBrowserControlItem")));

			for (int i = 0; i < this.GridToUpdate.DisplayLayout.Bands.Count; i++)
			{
				UltraGridBand band = this.GridToUpdate.DisplayLayout.Bands[i];
				string stDescription;
				// Band 0 gets the plain text when its key is null or "Band 0". Any later band, or
				// band 0 with another key such as "Orders", gets the text that includes the key.
				if (i > 0 || (band.Key != null && band.Key != "Band 0") )
				{
                    stDescription = SR.GetString("AppearanceBrowserBandItemWithKey", i.ToString(), band.Key);
                }
				else
				{
                    stDescription = SR.GetString("AppearanceBrowserBandItem", i.ToString());
                }

				coAppearanceSet.Items.Add(new AppearanceSet(i, stDescription));

				// For any type other than exactly UltraGrid, including subclasses, the loop stops
				// after band 0, so the combo has two items.
				if ( typeOfGridBeingDesigned != typeof(UltraGrid) )
					break;
			}
		}
		#endregion //Private methods

		#region Event handlers

		#region coAppearanceSet_ValueChanged
		/// <summary>
		/// The tree and header are cleared first, so clearing the selection leaves both empty.
		/// </summary>
		private void coAppearanceSet_ValueChanged(object sender, System.EventArgs e)
		{
            this.lblAppearancePropGridHeader.Text = string.Empty;
			this.ultraTree1.Nodes.Clear();

			if (  this.coAppearanceSet.SelectedItem == null)
				return;

			AppearanceSet set = coAppearanceSet.SelectedItem.DataValue as AppearanceSet;

			if (set != null)
			{
				// Layout-level entry. AddNewBox items apply only to UltraGrid types, and the two
				// DisplayLayout items sit at the root beside the groups.
				if (set.BandIndex < 0)
				{
					if (this.IsUltraGridOrDerived)
					{
						UltraTreeNode node = this.AddTreeItem(null, new TreeItem("Add New Box Appearances", 
							SR.GetString("AppearanceBrowser_AddNewBoxAppearances_Name"), 
							SR.GetString("AppearanceBrowser_AddNewBoxAppearances_Description")));

						UltraTreeNode subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_AddNewBoxAppearance_Name",
							this.GridToUpdate.DisplayLayout.AddNewBox, "Appearance", "Add New Box"));

						subNode = this.AddTreeItem(node, new TreeItem("AppearanceBrowser_AddNewBoxButtonAppearance_Name", 
							this.GridToUpdate.DisplayLayout.AddNewBox, "ButtonAppearance", "Add New Box Button"));

					}

					UltraTreeNode subNode2 = this.AddTreeItem(null, new TreeItem("AppearanceBrowser_Appearance_Name",
						this.GridToUpdate.DisplayLayout, "Appearance", "Appearance (default)"));
					// This node-level setting switches off the bold that the level-0 override
					// gives root nodes, so these two leaf items do not look like group nodes.
					subNode2.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
					subNode2 = this.AddTreeItem(null, new TreeItem("AppearanceBrowser_CaptionAppearance_Name", 
						this.GridToUpdate.DisplayLayout, "CaptionAppearance", "Caption"));
					subNode2.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;

					this.AddOverrideAppearances(this.GridToUpdate.DisplayLayout.Override, null);
				}
				else
				{
					// BandIndex comes from LoadComboBox, so it indexes a band that existed when
					// the combo was filled.
					UltraGridBand band = this.GridToUpdate.DisplayLayout.Bands[set.BandIndex];

					this.AddOverrideAppearances(band.Override, band);
				}
				// AddOverrideAppearances always adds the Cell group, so Nodes[0] exists. Selecting
				// it raises AfterSelect, which fills the labels and the property grid.
				this.ultraTree1.Nodes[0].Selected = true;
			}
		}
		#endregion coAppearanceSet_ValueChanged

		#region AppearanceBrowserPageControl_Load
		private void AppearanceBrowserPageControl_Load(object sender, System.EventArgs e)
		{
			this.ApplySettingsFromRegistry();
		}
		#endregion AppearanceBrowserPageControl_Load

		#region cbSupportThemes_CheckedChanged
		/// <summary>
		/// Maps the three states back to DefaultableBoolean. Nothing is written and no event is
		/// raised unless the value really differs.
		/// </summary>
		private void cbSupportThemes_CheckedChanged(object sender, System.EventArgs e)
		{
			DefaultableBoolean osThemes = this.cbSupportThemes.CheckState == CheckState.Indeterminate ? DefaultableBoolean.Default :
				this.cbSupportThemes.Checked ? DefaultableBoolean.True : DefaultableBoolean.False;

			if ( this.GridToUpdate.UseOsThemes != osThemes )
			{
				this.GridToUpdate.UseOsThemes = osThemes;
				if ( this.DirtyStateChanged != null )
					this.DirtyStateChanged( this, EventArgs.Empty );
			}
		}
		#endregion cbSupportThemes_CheckedChanged

		#region propertyGrid_PropertyValueChanged
		/// <summary>
		/// Any edit made in the property grid marks the page dirty.
		/// </summary>
		private void propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			if ( this.DirtyStateChanged != null )
				this.DirtyStateChanged( this, EventArgs.Empty );
		}
		#endregion propertyGrid_PropertyValueChanged

		#region ultraTree1_AfterSelect
		/// <summary>
		/// Works only on a single selection. Group nodes and multiple selections fall through to
		/// the end, which hides the property grid.
		/// </summary>
		private void ultraTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
			this.lblAppearanceDescription.Text = string.Empty;
			this.lblSelectedTreeItemName.Text = string.Empty;

			if ( e.NewSelections.Count == 1)
			{
				TreeItem item = e.NewSelections[0].Tag as TreeItem;
				
				if ( item != null )
				{
					this.lblSelectedTreeItemName.Text = item.ToString();

					// The combo entry currently shown decides whether the header mentions a band.
					AppearanceSet set = this.coAppearanceSet.SelectedItem.DataValue as AppearanceSet;
					if (set.BandIndex >= 0)
					{
						// A node targets a column either directly or through its header; in both
						// cases the header names the item alone, without the band.
						ColumnHeader header = item.Target as ColumnHeader;
						UltraGridColumn column = header != null ? header.Column : item.Target as UltraGridColumn;
						if ( column != null )
							this.lblAppearancePropGridHeader.Text = SR.GetString("AppearanceBrowserSelectedProperties", item.ToString());
						else
						{
							UltraGridBand band = this.GridToUpdate.DisplayLayout.Bands[set.BandIndex];
							if ( band.Key != null && band.Key.Length > 0 )
								this.lblAppearancePropGridHeader.Text = SR.GetString("AppearanceBrowserSelectedPropertiesForBandWithKey", item.ToString(), set.BandIndex, band.Key);
							else
								this.lblAppearancePropGridHeader.Text = SR.GetString("AppearanceBrowserSelectedPropertiesForBand", item.ToString(), set.BandIndex);
						}
					}
					else
						this.lblAppearancePropGridHeader.Text = SR.GetString("AppearanceBrowserSelectedProperties", item.ToString());

					// See TreeItem.Description for where this text comes from.
					this.lblAppearanceDescription.Text = item.Description;
						
					if ( item.Target != null )
					{
						// Reads the appearance object from its owner by property name. The
						// property grid then edits that object in place, which changes the grid it
						// belongs to.
						System.Reflection.PropertyInfo pi = item.Target.GetType().GetProperty(item.PropertyName);
						object selectedObject = pi.GetValue(item.Target, null);
						this.propertyGrid.SelectedObject = selectedObject;
						this.propertyGrid.Visible = true;
						return;
					}
				}
			}
			// Reached for no selection, for more than one selection and for group nodes.
			this.lblAppearancePropGridHeader.Text = string.Empty;
			this.propertyGrid.SelectedObject = null;
			this.propertyGrid.Visible = false;
		}
		#endregion ultraTree1_AfterSelect

		#region ultraTree1_MouseEnterElement
		/// <summary>
		/// Only node elements change the tooltip; other elements under the mouse leave it as it is.
		/// </summary>
		private void ultraTree1_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			TreeNodeUIElement nodeElement = e.Element as TreeNodeUIElement;

			if ( nodeElement != null )
				this.SetTooltipTextForNode(nodeElement.Node);
		}
		#endregion ultraTree1_MouseEnterElement

		#region ultraTree1_MouseLeaveElement
		/// <summary>
		/// Clears the tree's tooltip when the mouse leaves a node element.
		/// </summary>
		private void ultraTree1_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			TreeNodeUIElement nodeElement = e.Element as TreeNodeUIElement;

			if ( nodeElement != null )
				this.toolTip1.SetToolTip(this.ultraTree1, string.Empty);
		}
		#endregion ultraTree1_MouseLeaveElement

		#endregion Event handlers

        /// <summary>
        /// Applies the theme-dependent colour again after a theme change.
        /// </summary>
        private void OnThemeChanged(object sender, EventArgs e)
        {
			this.lblAppearanceDescription.BackColor = Infragistics.Win.Office2003Colors.OutlookNavPaneGroupHeaderGradientLight;
        }

		#region SetTooltipTextForNode

		/// <summary>
		/// Builds a code path to the property. For example, for CellAppearance on an Override of
		/// band 1 keyed "Orders" in a grid named "ultraGrid1", it gives
		/// ultraGrid1.DisplayLayout.Bands["Orders"].Override.CellAppearance.
		/// </summary>
		private void SetTooltipTextForNode(UltraTreeNode node)
		{
			if (node == null)
				return;

			TreeItem item = node.Tag as TreeItem;

			// Group nodes have no target and get no tooltip.
			if ( item == null || item.Target == null)
				return;

			// Without a selected combo entry there is no band context, so no tooltip is set.
			if (this.coAppearanceSet.SelectedItem == null)
				return;

			AppearanceSet set = coAppearanceSet.SelectedItem.DataValue as AppearanceSet;

			StringBuilder sb = new StringBuilder();

			sb.Append(this.ControlPrefix);
			sb.Append(".DisplayLayout");

			// Only append the band if the selected set is for a band.
			if (set.BandIndex >= 0)
			{
				sb.Append(".Bands["); 

				// A band index outside the current Bands collection leaves band null, so the index
				// is written instead of a key.
				UltraGridBand band = null;

				// Make sure the band index is valid first.
				if (this.GridToUpdate.DisplayLayout.Bands.Count > set.BandIndex)
					band = this.GridToUpdate.DisplayLayout.Bands[set.BandIndex];

				if (band != null && band.Key != null && band.Key.Length > 0)
				{
					sb.Append("\"");
					sb.Append(band.Key);
					sb.Append("\"");
				}
				else
					sb.Append(set.BandIndex);

				sb.Append("]");
			}

			// The header's column is used when the target is a ColumnHeader, so a header path also
			// includes its column segment.
			ColumnHeader header = item.Target as ColumnHeader;
			UltraGridColumn column;
			if (null != header)
				column = header.Column;
			else
				column = item.Target as UltraGridColumn;

			if ( null != column )
			{
				sb.Append(".Columns[");
				if ( column.Key != null && column.Key.Length > 0 )
				{
					sb.Append("\"");
					sb.Append(column.Key);
					sb.Append("\"");
				}
				else
					sb.Append(column.Index);
				sb.Append("]");
			}


			// Appends the segment for the target's type. Targets not listed, such as DisplayLayout
			// itself, add no segment, so the property follows ".DisplayLayout" directly.
			if (header != null)
				sb.Append(".Header");
			else if ( item.Target is UltraGridOverride)
				sb.Append(".Override");
			else if ( item.Target is BandHeader )
				sb.Append(".Header");
			else if ( item.Target is AddNewBox )
				sb.Append(".AddNewBox");
			else if ( item.Target is Infragistics.Win.UltraWinGrid.GroupByBox )
				sb.Append(".GroupByBox");
			else if ( item.Target is Infragistics.Win.UltraWinScrollBar.ScrollBarLook )
				sb.Append(".ScrollBarLook");
			
			sb.Append(".");
			sb.Append(item.PropertyName);

			this.SetTooltipTextForProperty(this.ultraTree1, sb.ToString());
		}

		#endregion //SetTooltipTextForNode

		#region SetTooltipTextForProperty
		/// <summary>
		/// Inserts the path into a resource format string and sets the result as the tooltip of the
		/// given control.
		/// </summary>
		private void SetTooltipTextForProperty(System.Windows.Forms.Control target, string propertyName)
		{
			string toolTipText = SR.GetString("AppearanceBrowser_PropertyNameTooltip", propertyName);
			this.toolTip1.SetToolTip(target, toolTipText);
		}
		#endregion //SetTooltipTextForProperty
	}
}
