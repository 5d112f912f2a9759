/*
 * Provides a drag-and-drop designer for an UltraTree column set's layout. Assigning ColumnSet
 * copies the owning control's column settings through a binary stream into a private
 * ColumnSetLayoutTree, so every drag, menu choice and property-grid edit changes only that copy.
 * UpdateColumnSet copies visibility, layout info and label settings back onto the real column set.
 * DesignerColumnSet maps the edited column set to its copy by collection index, and most other
 * members read and write the layout through it. A toolbars manager holds the context menus; the
 * root popup's Tag carries the right-clicked column so that nested tools know their target. The
 * dock manager's pane arrangement can be saved to and restored from a registry key as a binary
 * value.
 */
namespace Infragistics.Win.UltraWinTree.Design
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Text;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Windows.Forms;
    using Infragistics.Shared;	
    using Infragistics.Win;
    using Infragistics.Win.Design;
    using Infragistics.Win.Layout;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinTree;

	/// <summary>
	/// Class that provides for tree column set layout using drag and drop of
	/// available columns onto layout.
	/// </summary>
	[ToolboxItem(false)]
    internal class ColumnSetLayoutDesigner : System.Windows.Forms.UserControl, Infragistics.Win.IToolTipItem
    {

		#region Members

		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose; the constructor also passes it
		/// to the tooltip it creates.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.UltraWinDock.UltraDockManager dockManager;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ColumnSetLayoutDesignerUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ColumnSetLayoutDesignerUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ColumnSetLayoutDesignerUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ColumnSetLayoutDesignerUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _ColumnSetLayoutDesignerAutoHideControl;
		private System.Windows.Forms.Panel pnlColumnList;
		private System.Windows.Forms.Panel pnlLayoutProperties;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;

		private System.Windows.Forms.Panel pnlTreeLayout;
		/// <summary>
		/// The editable layout surface. It is created in code and holds a binary copy of the
		/// control's column settings rather than the control's own objects.
		/// </summary>
		private ColumnSetLayoutTree columnSetTree;
		/// <summary>
		/// The column set being edited on the real control. Changes reach it only through
		/// UpdateColumnSet, apart from the Allow* property nodes, which are bound to it directly.
		/// </summary>
		private UltraTreeColumnSet columnSet;
		/// <summary>
		/// Lists the columns of the designer copy so they can be dragged onto the layout.
		/// </summary>
		private ColumnSetColumnList columnSetList;
		/// <summary>
		/// Shows the layout info of whichever columns are selected in the layout tree.
		/// </summary>
		private Infragistics.Shared.UltraPropPagePropertyGrid propertyGrid;
		private Infragistics.Win.Misc.UltraButton cmdReflowLayout;
		/// <summary>
		/// Number of logical columns used by ReflowLayout. Its minimum is 1, and the ColumnSet
		/// setter sets its maximum to the count of non-chaptered columns.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownColumns;	
		private Infragistics.Win.Misc.UltraExpandableGroupBox grpArrangeColumns;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel grpPanelArrangeColumns;
		private System.Windows.Forms.Panel pnlColumnProperties;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;

		private System.Windows.Forms.ImageList ilTreeImages;
		private Infragistics.Win.UltraWinTree.UltraTree treePropertyList;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerMenu;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;

		/// <summary>
		/// Installed as both creation filter and draw filter of the layout tree, and disposed in
		/// Dispose.
		/// </summary>
		private ColumnSetAdornerFilter adornerFilter;
		/// <summary>
		/// Loaded lazily by HideColumnCursor and disposed in Dispose.
		/// </summary>
		private Cursor hideColumnCursor;

		private IGToolTip tooltip;

		// button keys
		private const string ColumnContextMenuKey = "ColumnContextMenu";
		/// <summary>
		/// Keys under which tools are registered on the toolbars manager. Both context menus add
		/// instances of the same registered tools by key, so the label position popup and the
		/// column settings button are shared between them.
		/// </summary>
		private const string LabelPositonContextMenuKey = "LabelPositionContextMenu";
		private const string LabelPositonListToolKey = "LabelPositionList";
		private const string HideColumnToolKey = "HideColumn";
		private const string ColumnSettingsToolKey = "ColumnSettings";
		private const string TreeContextMenuKey = "TreeContextMenu";
		private const string SelectAllColumnsKey = "SelectAllColumns";
		private const string ShowAllColumnsKey = "ShowAllColumns";
		private const string HideAllColumnsKey = "HideAllColumns";
		private const string AvailableColumnsKey = "AvailableColumns";
		private const string LayoutOptionsKey = "LayoutOptions";
		private const string ResetLayoutKey = "ResetLayout";
		/// <summary>
		/// Prefixed to a property name to form the resource key for its caption in the property
		/// tree, for example "ColumnSetLayout_LabelPosition".
		/// </summary>
		private const string PropertyNameResourcePrefix = "ColumnSetLayout_";

        #endregion // Members

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first because every later step uses controls it creates.
		/// The arrange spinner and button stay disabled until a column set with at least one
		/// non-chaptered column is assigned.
		/// </summary>
		public ColumnSetLayoutDesigner( ) 
		{
            // This call is required by the Windows.Forms Designer.
			InitializeComponent();

			numericUpDownColumns.Enabled = false;
			cmdReflowLayout.Enabled = false;

			// BR36995
			if ( this.components == null )
				this.components = new System.ComponentModel.Container();
			// The reflow button's tooltip text comes from the resource manager rather than from
			// designer-set text.
			this.tooltip = new IGToolTip( this.components );

			this.tooltip.SetToolTip( cmdReflowLayout, SR.GetString("ColumnSetLayout_ArrangeColumnsTooltip") );

			// set up the tree layout area
			pnlTreeLayout.SuspendLayout();

			// The layout tree is created here rather than in InitializeComponent. Its selection,
			// mouse-up and drag-cursor events drive the property grid, the context menus and the
			// hide-column cursor.
			columnSetTree = new ColumnSetLayoutTree();
			columnSetTree.Dock = DockStyle.Fill;
			columnSetTree.SelectedColumnsChanged +=
				new EventHandler( OnSelectedColumnsChanged );

			// BR36283
			columnSetTree.MouseUp +=
				new MouseEventHandler( this.OnColumnSetTreeMouseUp );
			// Lets the designer swap the drag cursor when a drag leaves the tree.
			columnSetTree.InitializeDragCursor +=
				new InitializeDragCursorEventHandler( this.OnInitializeDragCursor );

			pnlTreeLayout.Controls.Add( columnSetTree );
			pnlTreeLayout.ResumeLayout();

			// create an adorner filter that will period paint the filled and empty
			// cells
			adornerFilter = new ColumnSetAdornerFilter();

			// attach adorner filter
			columnSetTree.CreationFilter = adornerFilter;
			// The same filter instance serves both roles, so creation and drawing share its
			// DisplayAdorners state.
			columnSetTree.DrawFilter = adornerFilter;

			// set up the available columns list
			pnlColumnList.SuspendLayout();
			// The list has no column set until ColumnSet is assigned.
			columnSetList = new ColumnSetColumnList();
			columnSetList.Dock = DockStyle.Fill;
			pnlColumnList.Controls.Add( columnSetList );
			pnlColumnList.ResumeLayout();

			// set up the layout properties
			InitializePropertyTree();
			// by default use the tips
			treePropertyList.Override.TipStyleNode = Infragistics.Win.UltraWinTree.TipStyleNode.Show;

			// set up the column properties
			pnlColumnProperties.SuspendLayout();
			// Starts with no component; the ColumnSet setter later initializes it with the real
			// control.
			propertyGrid = new UltraPropPagePropertyGrid( null );

			propertyGrid.ToolbarVisible = false;
			propertyGrid.HelpVisible = true;
			propertyGrid.PropertySort = PropertySort.CategorizedAlphabetical;

			propertyGrid.Dock = DockStyle.Fill;
			pnlColumnProperties.Controls.Add( propertyGrid );

			pnlColumnProperties.ResumeLayout();

			// Both menus must exist before InitializeDialogStrings, which looks up tools by key to
			// set their captions. The column menu must come first because the tree menu reuses
			// tools it registers.
			CreateColumnContextMenu();
			CreateTreeContextMenu();

			// Keeps tabs of unpinned panes from being compressed.
			this.dockManager.CompressUnpinnedTabs = false;

			InitializeDialogStrings();
		}

		/// <summary>
		/// Runs the parameterless constructor first, so every control exists before the ColumnSet
		/// setter loads the layout.
		/// </summary>
		public ColumnSetLayoutDesigner( UltraTreeColumnSet columnSet ) :
			this()
		{
			// let the ColumnSet property hook up everything for us
			this.ColumnSet = columnSet;
		}

		/// <summary>
		/// Besides the container, disposes the adorner filter and the lazily loaded cursor, neither
		/// of which is held by the container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if( adornerFilter != null )
					adornerFilter.Dispose();
				if( this.hideColumnCursor != null ) 
					hideColumnCursor.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Constructors

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColumnSetLayoutDesigner));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("7b799ae0-d100-47b7-9cb5-2c83a479c239"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("b453ea3f-bc3c-487a-a546-f0859caa1d1d"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("7b799ae0-d100-47b7-9cb5-2c83a479c239"), -1);
            Infragistics.Win.UltraWinDock.DockableGroupPane dockableGroupPane1 = new Infragistics.Win.UltraWinDock.DockableGroupPane(new System.Guid("573583db-e87e-4dc9-8acb-0da96336548f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("7b799ae0-d100-47b7-9cb5-2c83a479c239"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("75dde4ec-66db-4d9e-90e2-b2da87b44c76"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("573583db-e87e-4dc9-8acb-0da96336548f"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("52c69793-d703-43a4-b432-e5b1af7cd85b"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("573583db-e87e-4dc9-8acb-0da96336548f"), -1);
            this.pnlColumnList = new System.Windows.Forms.Panel();
            this.pnlLayoutProperties = new System.Windows.Forms.Panel();
            this.treePropertyList = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ilTreeImages = new System.Windows.Forms.ImageList(this.components);
            this.grpArrangeColumns = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.grpPanelArrangeColumns = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cmdReflowLayout = new Infragistics.Win.Misc.UltraButton();
            this.numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
            this.pnlColumnProperties = new System.Windows.Forms.Panel();
            this.dockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ColumnSetLayoutDesignerAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.pnlTreeLayout = new System.Windows.Forms.Panel();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.toolbarsManagerMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.pnlLayoutProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePropertyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpArrangeColumns)).BeginInit();
            this.grpArrangeColumns.SuspendLayout();
            this.grpPanelArrangeColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerMenu)).BeginInit();
            this.windowDockingArea2.SuspendLayout();
            this.SuspendLayout();
			// 
            // pnlColumnList
            // 
            this.pnlColumnList.Location = new System.Drawing.Point(0, 26);
            this.pnlColumnList.Name = "pnlColumnList";
            this.pnlColumnList.Size = new System.Drawing.Size(195, 142);
            this.pnlColumnList.TabIndex = 0;
            // 
            // pnlLayoutProperties
            // 
            this.pnlLayoutProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.treePropertyList,
            this.grpArrangeColumns});
            this.pnlLayoutProperties.Location = new System.Drawing.Point(0, 26);
            this.pnlLayoutProperties.Name = "pnlLayoutProperties";
            this.pnlLayoutProperties.Size = new System.Drawing.Size(195, 171);
            this.pnlLayoutProperties.TabIndex = 6;
            this.pnlLayoutProperties.Enter += new System.EventHandler(this.pnlLayoutProperties_Enter);
            this.pnlLayoutProperties.Leave += new System.EventHandler(this.pnlLayoutProperties_Leave);
            // 
            // treePropertyList
            // 
            treePropertyList.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.treePropertyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePropertyList.ImageList = this.ilTreeImages;
            this.treePropertyList.Location = new System.Drawing.Point(0, 52);
            this.treePropertyList.Name = "treePropertyList";
            appearance1.Image = 0;
            _override1.NodeAppearance = appearance1;
            this.treePropertyList.NodeLevelOverrides.Add(_override1);
            this.treePropertyList.Size = new System.Drawing.Size(195, 119);
            this.treePropertyList.TabIndex = 1;
            this.treePropertyList.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.treePropertyList_MouseEnterElement);
            this.treePropertyList.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.treePropertyList_MouseLeaveElement);
            // 
            // ilTreeImages
            // 
            this.ilTreeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilTreeImages.ImageSize = new System.Drawing.Size(16, 16);
            this.ilTreeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeImages.ImageStream")));
            this.ilTreeImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // grpArrangeColumns
            // 
            this.grpArrangeColumns.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grpPanelArrangeColumns});
            this.grpArrangeColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpArrangeColumns.ExpandedSize = new System.Drawing.Size(240, 96);
            this.grpArrangeColumns.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.grpArrangeColumns.Name = "grpArrangeColumns";
            this.grpArrangeColumns.Size = new System.Drawing.Size(195, 52);
            this.grpArrangeColumns.SupportThemes = false;
            this.grpArrangeColumns.TabIndex = 0;
            this.grpArrangeColumns.Text = "Number of Logical Columns";
            this.grpArrangeColumns.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.XPThemed;
            this.grpArrangeColumns.WrapText = false;
            // 
            // grpPanelArrangeColumns
            // 
            this.grpPanelArrangeColumns.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cmdReflowLayout,
            this.numericUpDownColumns});
            this.grpPanelArrangeColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPanelArrangeColumns.Location = new System.Drawing.Point(2, 18);
            this.grpPanelArrangeColumns.Name = "grpPanelArrangeColumns";
            this.grpPanelArrangeColumns.Size = new System.Drawing.Size(191, 32);
            this.grpPanelArrangeColumns.TabIndex = 0;
            // 
            // cmdReflowLayout
            // 
            this.cmdReflowLayout.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdReflowLayout.Location = new System.Drawing.Point(8, 4);
            this.cmdReflowLayout.Name = "cmdReflowLayout";
            this.cmdReflowLayout.Size = new System.Drawing.Size(104, 24);
            this.cmdReflowLayout.TabIndex = 0;
            this.cmdReflowLayout.Text = "Arrange Columns";
            this.cmdReflowLayout.Click += new System.EventHandler(this.cmdReflowLayout_Click);
            // 
            // numericUpDownColumns
            // 
            this.numericUpDownColumns.Location = new System.Drawing.Point(130, 6);
            this.numericUpDownColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownColumns.Name = "numericUpDownColumns";
            this.numericUpDownColumns.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownColumns.TabIndex = 1;
            this.numericUpDownColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlColumnProperties
            // 
            this.pnlColumnProperties.Location = new System.Drawing.Point(0, 26);
            this.pnlColumnProperties.Name = "pnlColumnProperties";
            this.pnlColumnProperties.Size = new System.Drawing.Size(194, 344);
            this.pnlColumnProperties.TabIndex = 0;
            // 
            // dockManager
            // 
            this.dockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.SquareOverlapped;
            this.dockManager.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Control = this.pnlColumnList;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(88, 16, 160, 168);
            dockableControlPane1.Size = new System.Drawing.Size(100, 232);
            dockableControlPane1.Text = "pnlColumnList";
            dockableGroupPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane2.Control = this.pnlLayoutProperties;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(96, 200, 144, 160);
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "pnlLayoutProperties";
            dockableControlPane3.Control = this.pnlColumnProperties;
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(156, 216, 152, 128);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "pnlColumnProperties";
            dockableGroupPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2,
            dockableControlPane3});
            dockableGroupPane1.Size = new System.Drawing.Size(194, 303);
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableGroupPane1});
            dockAreaPane1.Size = new System.Drawing.Size(195, 392);
            this.dockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.dockManager.HostControl = this;
            this.dockManager.ShowDisabledButtons = false;
            this.dockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
            this.dockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.TabbedMdi;
            // 
            // _ColumnSetLayoutDesignerUnpinnedTabAreaLeft
            // 
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft.Name = "_ColumnSetLayoutDesignerUnpinnedTabAreaLeft";
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft.Owner = this.dockManager;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 392);
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft.TabIndex = 0;
            // 
            // _ColumnSetLayoutDesignerUnpinnedTabAreaRight
            // 
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight.Location = new System.Drawing.Point(592, 0);
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight.Name = "_ColumnSetLayoutDesignerUnpinnedTabAreaRight";
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight.Owner = this.dockManager;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 392);
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight.TabIndex = 1;
            // 
            // _ColumnSetLayoutDesignerUnpinnedTabAreaTop
            // 
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop.Name = "_ColumnSetLayoutDesignerUnpinnedTabAreaTop";
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop.Owner = this.dockManager;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop.Size = new System.Drawing.Size(592, 0);
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop.TabIndex = 2;
            // 
            // _ColumnSetLayoutDesignerUnpinnedTabAreaBottom
            // 
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 392);
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom.Name = "_ColumnSetLayoutDesignerUnpinnedTabAreaBottom";
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom.Owner = this.dockManager;
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom.Size = new System.Drawing.Size(592, 0);
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom.TabIndex = 3;
            // 
            // _ColumnSetLayoutDesignerAutoHideControl
            // 
            this._ColumnSetLayoutDesignerAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ColumnSetLayoutDesignerAutoHideControl.Name = "_ColumnSetLayoutDesignerAutoHideControl";
            this._ColumnSetLayoutDesignerAutoHideControl.Owner = this.dockManager;
            this._ColumnSetLayoutDesignerAutoHideControl.TabIndex = 4;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlColumnList});
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.dockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(195, 168);
            this.dockableWindow1.TabIndex = 0;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlLayoutProperties});
            this.dockableWindow2.Location = new System.Drawing.Point(0, 173);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.dockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(195, 199);
            this.dockableWindow2.TabIndex = 1;
            // 
            // pnlTreeLayout
            // 
            this.pnlTreeLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreeLayout.DockPadding.All = 4;
            this.pnlTreeLayout.Location = new System.Drawing.Point(200, 0);
            this.pnlTreeLayout.Name = "pnlTreeLayout";
            this.pnlTreeLayout.Size = new System.Drawing.Size(392, 392);
            this.pnlTreeLayout.TabIndex = 0;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlColumnProperties});
            this.dockableWindow3.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.dockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(194, 372);
            this.dockableWindow3.TabIndex = 0;
            // 
            // toolbarsManagerMenu
            // 
            this.toolbarsManagerMenu.DesignerFlags = 0;
            this.toolbarsManagerMenu.DockWithinContainer = this;
            this.toolbarsManagerMenu.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            this.toolbarsManagerMenu.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.toolbarsManagerMenu_BeforeToolDropdown);
            this.toolbarsManagerMenu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerMenu_ToolClick);
            // 
            // _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left
            // 
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(167)))));
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left.Name = "_ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left";
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 392);
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerMenu;
            // 
            // _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right
            // 
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(167)))));
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(592, 0);
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.Name = "_ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right";
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 392);
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerMenu;
            // 
            // _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top
            // 
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(167)))));
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top.Name = "_ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top";
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(592, 0);
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerMenu;
            // 
            // _ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom
            // 
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(167)))));
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 392);
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.Name = "_ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom";
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(592, 0);
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerMenu;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dockableWindow1,
            this.dockableWindow3,
            this.dockableWindow2});
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.dockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(200, 392);
            this.windowDockingArea2.TabIndex = 16;
            // 
            // ColumnSetLayoutDesigner
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlTreeLayout,
            this._ColumnSetLayoutDesignerAutoHideControl,
            this.windowDockingArea2,
            this._ColumnSetLayoutDesignerUnpinnedTabAreaTop,
            this._ColumnSetLayoutDesignerUnpinnedTabAreaBottom,
            this._ColumnSetLayoutDesignerUnpinnedTabAreaLeft,
            this._ColumnSetLayoutDesignerUnpinnedTabAreaRight,
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Left,
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Right,
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Top,
            this._ColumnSetLayoutDesigner_Toolbars_Dock_Area_Bottom});
            this.Name = "ColumnSetLayoutDesigner";
            this.Size = new System.Drawing.Size(592, 392);
            this.pnlLayoutProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treePropertyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpArrangeColumns)).EndInit();
            this.grpArrangeColumns.ResumeLayout(false);
            this.grpPanelArrangeColumns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerMenu)).EndInit();
            this.windowDockingArea2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Properties

		/// <summary>
		/// Assigning a value rebuilds the whole designer around a fresh copy of that column set's
		/// control. Assigning null clears the grid, selection, property tree, column sets and list.
		/// </summary>
		public UltraTreeColumnSet ColumnSet
		{
			get
			{
				return this.columnSet;
			}
			set
			{
				// Stored before anything else so that DesignerColumnSet and
				// InitializePropertyTree, called below, see the new value.
				this.columnSet = value;

				if ( value != null )
				{
					UltraTreeColumnSet designerColumnSet = null;

					// load the control column set from binary cache
					MemoryStream stream = new MemoryStream();
					// Round-tripping the control through a memory stream gives the layout tree an
					// independent copy, so edits do not touch the real control until
					// UpdateColumnSet.
					value.Control.SaveAsBinary( stream );
					stream.Position = 0;

					columnSetTree.LoadFromBinary( stream );
					stream.Close();

					// extract it column set the designer will use (it
					// won't be on the collection)
					designerColumnSet = this.DesignerColumnSet;

					// the columns set should work in isolation from the rest
					// ensure that
					columnSetTree.ColumnSettings.RootColumnSet = designerColumnSet;
					// The copied column set is made the tree's root set so the layout tree
					// displays only the column set being edited.
					columnSetTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;

					// use simple column borders
					designerColumnSet.BorderStyleCell = UIElementBorderStyle.Solid;
					// Sorting is switched off and cleared so that sort state cannot affect the
					// layout shown.
					designerColumnSet.AllowSorting = DefaultableBoolean.False;
					designerColumnSet.SortedColumns.Clear();

					// clear all the selected columns with events disabled
					columnSetTree.EventManager.AllEventsEnabled = false;
					columnSetTree.SelectedNodes.Clear();
					columnSetTree.EventManager.AllEventsEnabled = true;

					// this allows the tree to spread the cells when additional
					// width is available
					designerColumnSet.AllowCellSizing = LayoutSizing.Both;
					// Span sizing and column moving are limited to the horizontal direction, while
					// cell and label sizing allow both directions.
					designerColumnSet.AllowCellSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.Horizontal;
					designerColumnSet.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.Horizontal;
					designerColumnSet.AllowLabelSizing = LayoutSizing.Both;
					designerColumnSet.AllowLabelSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.Horizontal;

					// force the spatial manager to relayout this column set
					// on it's next executing code path
					designerColumnSet.UIElement.VerifyChildElements( true );

					// set the column on the list control to show all columns
					// regardless of what is set up on the tree
					// this forces the list to ignore the currently selected
					// column set
					columnSetList.ColumnSet = designerColumnSet;

					// count the columns that are not chaptered
					int visibleColCount = 0;
					// Chaptered columns are excluded from the count because the designer never
					// lays them out. Every column, chaptered or not, gets its SortType set.
					foreach( UltraTreeNodeColumn col in designerColumnSet.Columns )
					{
						if ( col.IsChaptered == false )
							visibleColCount++;

						// force the column to sort
						col.SortType = SortType.Descending;
					}

					// With no layoutable columns the spinner is pinned to 1..1 and disabled below.
					// Otherwise the value is clamped before the maximum is lowered; for example,
					// with 3 columns and the spinner at 5, Value becomes 3 and Maximum becomes 3.
					// Lowering Value first keeps it within range at every step.
					if ( visibleColCount < 1 )
					{
						this.numericUpDownColumns.Value = 1;
						this.numericUpDownColumns.Maximum = 1;
					}
					else
					{
						if ( this.numericUpDownColumns.Value > visibleColCount )
							this.numericUpDownColumns.Value = visibleColCount;

						this.numericUpDownColumns.Maximum = Math.Max( 1, visibleColCount );
					}

					// disable the rearrange layout command button if there
					// are no visible columns to arrange
					this.numericUpDownColumns.Enabled = ( visibleColCount > 0 );
					// Both controls are enabled only when at least one non-chaptered column
					// exists, so ReflowLayout is never reached with nothing to arrange.
					this.cmdReflowLayout.Enabled = ( visibleColCount > 0 );

					// clear the node collection
					columnSetTree.Nodes.Clear();

					// this ensures the adorners will paint correctly and all
					// the appropriate clip cells are created
					columnSetTree.Nodes.Add();

					// set up the property grid
					this.propertyGrid.Initialize( value.Control );

					// grab the first visible column
					foreach( UltraTreeNodeColumn col in designerColumnSet.Columns )
					{
						// Only the first column that is both non-chaptered and visible is
						// selected. If no column qualifies, nothing is selected.
						if ( col.IsChaptered == false &&
							col.Visible == true )
						{
							// select it using the UI path
							this.columnSetTree.SelectColumn( col, true );
							break;
						}
					}

					// load the designer property tree
					InitializePropertyTree();

					// Repaints the tree after the node and selection changes above.
					columnSetTree.Invalidate( false );
				}
				else
				{
					// clear out the property grid
					this.propertyGrid.Initialize( null );

					// With no column set, the property tree is rebuilt from the layout tree's own
					// root set, and the designer copies are discarded.
					this.columnSetTree.ClearSelectedColumns();

					// set up the property tree
					InitializePropertyTree();

					// clear out the column sets from the control
					this.columnSetTree.ColumnSettings.ColumnSets.Clear();

					// disable the list
					this.columnSetList.ColumnSet = null;
				}
			}
		}

		/// <summary>
		/// Gets the current column set that will be used in the designer.
		/// </summary>
		private UltraTreeColumnSet DesignerColumnSet
		{
			// The designer tree's ColumnSets collection is a binary copy of the control's, so the
			// same index identifies the matching copy. For example, editing the control's
			// ColumnSets[2] returns the designer's ColumnSets[2]. A column set that is in no
			// collection, such as the root set, maps to the designer tree's RootColumnSet. It
			// returns null when nothing is being edited.
			get
			{
				// early out if we aren't actually editing the column set
				// -- we are adding a new one from scratch
				if ( this.columnSet == null )
					return null;

				// otherwise find the column set on the control object
				int idxCS = this.columnSet.ColumnSettings.ColumnSets.IndexOf(
					this.columnSet );

				// if it isn't on any collection, just use a copy of the
				// column set from the control
				// idxCS < 0 if it isn't present in the collection
				if ( idxCS < 0 )
					return this.columnSetTree.ColumnSettings.RootColumnSet;

				// return the designer column set
				return this.columnSetTree.ColumnSettings.ColumnSets[idxCS];
			}
		}

		/// <summary>
		/// Gets or sets whether the adorners display in the content area of the
		/// tree.
		/// </summary>
		public bool DisplayAdorners
		{
			get
			{
				return this.adornerFilter.DisplayAdorners;
			}
			set
			{
				// Child elements are dirtied only on a real change; rebuilding them lets the
				// creation filter add or drop its adorners.
				if ( value != this.adornerFilter.DisplayAdorners )
				{
					this.adornerFilter.DisplayAdorners = value;
                    this.columnSetTree.UIElement.DirtyChildElements(true);
				}
			}
		}

        /// <summary>
        /// Gets the resolved label style of the designer column set.
        /// </summary>
        private NodeLayoutLabelStyle LabelStyleResolved
        {
            // Resolution order is the column set's own LabelStyle, then its ColumnSettings'
            // LabelStyle, and finally SeparateCell when both are Default. DesignerColumnSet must
            // be non-null here.
            get
            {
                // first check the designer column set
                if (this.DesignerColumnSet.LabelStyle != NodeLayoutLabelStyle.Default)
                    return this.DesignerColumnSet.LabelStyle;

                // next check the designer column setting owner
                if (this.DesignerColumnSet.ColumnSettings.LabelStyle != NodeLayoutLabelStyle.Default)
                    return this.DesignerColumnSet.ColumnSettings.LabelStyle;

                // otherwise it is the default
                return NodeLayoutLabelStyle.SeparateCell;
            }
        }

		#endregion Properties

		#region Internal Properties

		internal System.Windows.Forms.Cursor HideColumnCursor
		{
			get
			{
                // The cursor is read once from a manifest resource named relative to
                // DesignerUtilities' namespace. The cursor is built from the stream before the
                // stream is closed, and it is cached for later drags.
                if (null == this.hideColumnCursor)
                {
                    // load the cursor using gac/codebase friendly technique
                    Type assemblyObject = typeof(Infragistics.Win.Design.DesignerUtilities);
                    Stream stream = assemblyObject.Module.Assembly.GetManifestResourceStream(assemblyObject, "Tree_Designer.ColumnSet.HideColumn16.cur");
                    this.hideColumnCursor = new Cursor(stream);
                    stream.Close();
                }

				return this.hideColumnCursor;
			}
        }

		#endregion Internal Properties

		#region Private Properties

		/// <summary>
		/// Chaptered columns are ignored, so a set with no non-chaptered columns counts as all
		/// visible, which disables Show All Columns.
		/// </summary>
		private bool AreAllColumnsVisible
		{
			get
			{
				foreach( UltraTreeNodeColumn col in this.DesignerColumnSet.Columns )
				{
					if ( col.IsChaptered == false &&
						 col.Visible == false )
						return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Uses the same chaptered-column exclusion as AreAllColumnsVisible; with no non-chaptered
		/// columns, both properties return true.
		/// </summary>
		private bool AreAllColumnsHidden
		{
			get
			{
				foreach( UltraTreeNodeColumn col in this.DesignerColumnSet.Columns )
				{
					if ( col.IsChaptered == false &&
						 col.Visible == true )
						return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Asks the layout tree about each non-chaptered column and returns true on an empty set.
		/// It decides whether Select All Columns is enabled.
		/// </summary>
		private bool AreAllColumnsSelected
		{
			get
			{
				foreach( UltraTreeNodeColumn col in this.DesignerColumnSet.Columns )
				{
					if ( col.IsChaptered == false &&
						 this.columnSetTree.IsColumnSelected( col ) == false )
						return false;
				}

				return true;
			}
		}

		#endregion Private Properties

		#region Methods

		/// <summary>
		/// Commits the designer copy back onto the real column set. It does nothing when no column
		/// set is assigned.
		/// </summary>
		public void UpdateColumnSet()
		{
			// don't do anything if we aren't editing anything
			if ( this.columnSet == null )
				return;

			// copy the column set information
			CopyColumnSetInfo( this.DesignerColumnSet, this.columnSet );
		}

		/// <summary>
		/// Columns are paired by position, relying on the binary copy keeping the same column
		/// order. The loop runs over the destination's count, so the source must have at least that
		/// many columns.
		/// </summary>
		private void CopyColumnSetInfo( UltraTreeColumnSet source,
			UltraTreeColumnSet destination )
		{
			// copy the column layout information in the collection
			for( int i = 0; i < destination.Columns.Count; i++ )
			{
				CopyColumnLayoutInfo(
					source.Columns[i],
					destination.Columns[i] );
			}

			destination.LabelPosition = source.LabelPosition;
            destination.LabelStyle = source.LabelStyle;
		}

		/// <summary>
		/// Only visibility and the layout-info fields listed here are copied; other column
		/// properties of the destination are left as they were.
		/// </summary>
		private void CopyColumnLayoutInfo( UltraTreeNodeColumn source,
			UltraTreeNodeColumn destination )
		{
			destination.Visible = source.Visible;
			destination.LayoutInfo.AllowCellSizing = source.LayoutInfo.AllowCellSizing;
			destination.LayoutInfo.AllowLabelSizing = source.LayoutInfo.AllowLabelSizing;

			CopyInset( source.LayoutInfo.CellInsets, destination.LayoutInfo.CellInsets );
			CopyInset( source.LayoutInfo.LabelInsets, destination.LayoutInfo.LabelInsets );

			destination.LayoutInfo.LabelPosition = source.LayoutInfo.LabelPosition;
			destination.LayoutInfo.LabelSpan = source.LayoutInfo.LabelSpan;
			destination.LayoutInfo.MinimumCellSize = source.LayoutInfo.MinimumCellSize;
			destination.LayoutInfo.MinimumLabelSize = source.LayoutInfo.MinimumLabelSize;
			destination.LayoutInfo.OriginX = source.LayoutInfo.OriginX;
			destination.LayoutInfo.OriginY = source.LayoutInfo.OriginY;
			destination.LayoutInfo.PreferredCellSize = source.LayoutInfo.PreferredCellSize;
			destination.LayoutInfo.PreferredLabelSize = source.LayoutInfo.PreferredLabelSize;
			destination.LayoutInfo.SpanX = source.LayoutInfo.SpanX;
			destination.LayoutInfo.SpanY = source.LayoutInfo.SpanY;
			destination.LayoutInfo.WeightX = source.LayoutInfo.WeightX;
			destination.LayoutInfo.WeightY = source.LayoutInfo.WeightY;
		}

		/// <summary>
		/// The destination Insets object keeps its identity; only its four values are overwritten.
		/// </summary>
		private void CopyInset( Insets source, Insets destination )
		{
			destination.Initialize( source.Left, source.Top,
				source.Right, source.Bottom );
		}

		/// <summary>
		/// Places visible columns in reading order on a grid nCols logical columns wide, each step
		/// being 2 origin units. For example, with nCols = 3 and visible columns A to E: A(0,0),
		/// B(2,0), C(4,0), D(0,2), E(2,2). nCols comes from a spinner whose minimum is 1, so the
		/// modulo and division never see zero.
		/// </summary>
		private void ReflowLayout( UltraTreeColumnSet columnSet, int nCols )
		{
			if ( columnSet == null )
				return;

			object[] cols = columnSet.Columns.All;

			// first reset all the column origins
			unchecked
			{
				for ( int i = 0; i < cols.Length; i++ )
				{
					UltraTreeNodeColumn col = (UltraTreeNodeColumn)cols[i];
					// Every column's layout info, including hidden columns, is reset first, so
					// nothing from the previous layout survives except the origins assigned below.
					col.LayoutInfo.Reset();
				}
			}

			// next loop through the columns assigning new origins based
			// on the visible column count
			int nVisible = 0;
			for ( int i = 0; i < cols.Length; i++ )
			{
				UltraTreeNodeColumn col = (UltraTreeNodeColumn)cols[i];
				// Hidden columns get no origin and take no slot, so visible columns pack together
				// without gaps.
				if ( col.Visible == true )
				{
					col.LayoutInfo.OriginX = 2 * ( nVisible % nCols );
					col.LayoutInfo.OriginY = 2 * ( nVisible / nCols );

					nVisible++;
				}
			}
		}

		/// <summary>
		/// Sets up all the strings in the dialog through the localization
		/// manager.
		/// </summary>
		private void InitializeDialogStrings()
		{
			// set up the dock area panel captions
			DockableControlPane colPane = dockManager.PaneFromControl(
				this.pnlColumnList );
			// Captions and tab tooltips come from resources, replacing the pane text set in
			// InitializeComponent.
			colPane.Text = SR.GetString( "ColumnSetLayout_Pane_AvailableColumns" );
			colPane.ToolTipTab = SR.GetString( "ColumnSetLayout_Pane_AvailableColumnsTooltip" );
			DockableControlPane layPane = dockManager.PaneFromControl(
				this.pnlLayoutProperties );
			layPane.Text = SR.GetString( "ColumnSetLayout_Pane_Layout" );
			layPane.ToolTipTab = SR.GetString( "ColumnSetLayout_Pane_LayoutTooltip" );
			this.grpArrangeColumns.Text = SR.GetString( "ColumnSetLayout_Pane_NumberOfLogicalColumns_GroupBox_Title" );
			DockableControlPane colPropsPane = dockManager.PaneFromControl( 
				this.pnlColumnProperties );
			colPropsPane.Text = SR.GetString( "ColumnSetLayout_Pane_ColumnSettings" );
			colPropsPane.ToolTipTab = SR.GetString( "ColumnSetLayout_Pane_ColumnSettingsTooltip" );

			// set the text in the tool items
			this.toolbarsManagerMenu.Tools[HideColumnToolKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_HideColumn" );
			// Setting the caption on SharedProps changes every instance of the tool, so the shared
			// tools are relabelled in both context menus at once.
			this.toolbarsManagerMenu.Tools[LabelPositonContextMenuKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_LabelPosition" );
			this.toolbarsManagerMenu.Tools[ColumnSettingsToolKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_ColumnSettings" );
			this.toolbarsManagerMenu.Tools[SelectAllColumnsKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_SelectAllColumns" );
			this.toolbarsManagerMenu.Tools[ShowAllColumnsKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_ShowAllColumns" );
			this.toolbarsManagerMenu.Tools[HideAllColumnsKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_HideAllColumns" );
			this.toolbarsManagerMenu.Tools[AvailableColumnsKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_AvailableColumns" );
			this.toolbarsManagerMenu.Tools[LayoutOptionsKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_LayoutOptions" );
			this.toolbarsManagerMenu.Tools[ResetLayoutKey].SharedProps.Caption =
				SR.GetString( "ColumnSetLayout_Menu_ResetLayout" );
			// Overrides the English button text set in InitializeComponent.
			this.cmdReflowLayout.Text =
				SR.GetString("ColumnSetLayout_ArrangeColumns");
		}

		/// <summary>
		/// With no column set, both arguments are the layout tree's own root set, so the nodes show
		/// defaults. Otherwise the five Allow* nodes bind to the real column set, while LabelStyle
		/// and LabelPosition bind to the designer copy, which the layout tree displays.
		/// </summary>
		private void InitializePropertyTree() 
		{
			if ( this.ColumnSet == null )
			{
				// if updating or creating, don't populate any property nodes with values
				InitializePropertyTreeHelper( this.columnSetTree.ColumnSettings.RootColumnSet,
					this.columnSetTree.ColumnSettings.RootColumnSet );
			}
			else
			{
				// load the tree with appropriate property values
				InitializePropertyTreeHelper( this.ColumnSet, this.DesignerColumnSet );
			}

			// enable the layout tree if there is actually a column set
			// to modify
			this.columnSetTree.Enabled = ( this.ColumnSet != null );
		}

		private void InitializePropertyTreeHelper( UltraTreeColumnSet actualColumnSet, 
			UltraTreeColumnSet designerColumnSet ) 
		{
			// Rebuilds all seven property nodes from scratch in a fixed order; FindPropertyNode
			// later searches these top-level nodes.
			this.treePropertyList.Nodes.Clear();
			PropertyDescriptorCollection props =
				TypeDescriptor.GetProperties(typeof(UltraTreeColumnSet));

			this.treePropertyList.Nodes.Add(
				CreatePropertyNode( props, "AllowCellSizing", actualColumnSet ) );
			this.treePropertyList.Nodes.Add(
				CreatePropertyNode( props,"AllowCellSpanSizing", actualColumnSet ) );
			this.treePropertyList.Nodes.Add(
				CreatePropertyNode( props,"AllowColMoving", actualColumnSet ) );
			this.treePropertyList.Nodes.Add(
				CreatePropertyNode( props, "AllowLabelSizing", actualColumnSet ) );
			this.treePropertyList.Nodes.Add(
				CreatePropertyNode( props, "AllowLabelSpanSizing", actualColumnSet ) );

            this.treePropertyList.Nodes.Add(
                CreatePropertyNode(props, "LabelStyle", designerColumnSet));
            this.treePropertyList.Nodes.Add(
				CreatePropertyNode( props, "LabelPosition", designerColumnSet ) );
		}

		private PropertyNode CreatePropertyNode(
			PropertyDescriptorCollection properties, string propertyName,
			UltraTreeColumnSet columnSet )
		{
			// The caption resource key is the prefix plus the property name, for example
			// "ColumnSetLayout_AllowColMoving".
			return new PropertyNode( properties[propertyName],
				columnSet, propertyName, SR.GetString( PropertyNameResourcePrefix + propertyName ) );
		}

		/// <summary>
		/// A null selection disables the grid as well as emptying it.
		/// </summary>
		private void InitializePropertyGrid()
		{
			// get the currently selected columns
			UltraTreeNodeLayoutInfo[] columns =
				this.columnSetTree.SelectedColumnLayouts;

			this.propertyGrid.Enabled = columns != null;

			this.propertyGrid.SelectedObjects = columns;
		}

		/// <summary>
		/// Each tool is registered on the manager first, then added to the popup by key. The
		/// English captions set here are replaced by InitializeDialogStrings, which runs later.
		/// </summary>
		private void CreateColumnContextMenu()
		{
			UltraToolbarsManager manager = this.toolbarsManagerMenu;

			// create the tools
			manager.Tools.Add( new PopupMenuTool( ColumnContextMenuKey ) );
			manager.Tools.Add( new PopupMenuTool( LabelPositonContextMenuKey ) );
			manager.Tools.Add( new ListTool( LabelPositonListToolKey ) );
			manager.Tools.Add( new ButtonTool( HideColumnToolKey ) );
			manager.Tools.Add( new ButtonTool( ColumnSettingsToolKey ) );

			// initialize the popup menu
			PopupMenuTool columnContextMenu =
				(PopupMenuTool)manager.Tools[ColumnContextMenuKey];

			// create the hide column item
			ButtonTool hideColumnTool =
				(ButtonTool)columnContextMenu.Tools.AddTool( HideColumnToolKey );
			hideColumnTool.SharedProps.Caption = "Hide Column";

			// create the label position menu
			PopupMenuTool labelPosTool =
				(PopupMenuTool)columnContextMenu.Tools.AddTool(
				LabelPositonContextMenuKey );
			labelPosTool.SharedProps.Caption = "Label Position";
			// IsFirstInGroup draws a separator above this item in the popup.
			labelPosTool.InstanceProps.IsFirstInGroup = true;

			// create the list tool for label position
			ListTool labelPosValueTool =
				(ListTool)labelPosTool.Tools.AddTool( LabelPositonListToolKey );

			// add each label position enum value
			foreach( object ev in
				Enum.GetValues( typeof( NodeLayoutLabelPosition ) ) )
			{
				// Each list item's key is the enum name, so ToolClick and
				// InitializeLabelPositionListTool can Enum.Parse it back. Its text comes from a
				// resource key such as "ColumnSetLayout_Enum_NodeLayoutLabelPosition_Top".
				string evRes = string.Format( "ColumnSetLayout_Enum_{0}_{1}",
					ev.GetType().Name, ev.ToString() );
				string evName = SR.GetString( evRes );

				labelPosValueTool.ListToolItems.Add(
					ev.ToString(), evName );
			}

			// create the column settings item
			ButtonTool columnSettingsTool =
				(ButtonTool)columnContextMenu.Tools.AddTool( ColumnSettingsToolKey );
			columnSettingsTool.SharedProps.Caption = "Column Settings";
		}

		/// <summary>
		/// Gets the root menu tool for the specified tool. This will either be
		/// the popup menu tool directly owning the tool or the popup menu
		/// owning the menu that directly owns the tool. This is so tools can
		/// store a payload about which column set of context menu invoked them
		/// while having multilevel context menus.
		/// </summary>
		/// <param name="tool">The tool to retrieve the root menu for.</param>
		/// <returns>The root menu tool.</returns>
		private static PopupMenuTool GetRootMenuTool( ToolBase tool )
		{
			// Walks up through owning menus until reaching a popup that is not itself inside a
			// menu. For example, the label position list lies inside the Label Position popup,
			// which lies inside the column context menu, so the column context menu is returned. A
			// tool that is not owned by a menu and is not a popup returns null.
			if ( tool == null )
				return null;

			// do the check in place to not create a temporary object variable first
			if ( tool.OwnerIsMenu == true )
				return GetRootMenuTool( tool.OwningMenu );
			else if ( tool is PopupMenuTool )
				return tool as PopupMenuTool;
			return null;
		}

		/// <summary>
		/// Registers only the tools unique to this menu. It adds instances of the LabelPosition
		/// popup and the ColumnSettings button that CreateColumnContextMenu registered, so it must
		/// run after that method.
		/// </summary>
		private void CreateTreeContextMenu()
		{
			UltraToolbarsManager manager = this.toolbarsManagerMenu;

			// create the tools
			manager.Tools.Add( new PopupMenuTool( TreeContextMenuKey ) );
			manager.Tools.Add( new ButtonTool( SelectAllColumnsKey ) );
			manager.Tools.Add( new ButtonTool( ShowAllColumnsKey ) );
			manager.Tools.Add( new ButtonTool( HideAllColumnsKey ) );
			manager.Tools.Add( new ButtonTool( AvailableColumnsKey ) );
			manager.Tools.Add( new ButtonTool( LayoutOptionsKey ) );
			manager.Tools.Add( new ButtonTool( ResetLayoutKey ) );

			// initialize the popup menu
			PopupMenuTool columnContextMenu =
				(PopupMenuTool)manager.Tools[TreeContextMenuKey];

			// create the select all item
			ButtonTool selectAllTool = (ButtonTool)
				columnContextMenu.Tools.AddTool( SelectAllColumnsKey );
			selectAllTool.SharedProps.Caption = "Select All Columns";

			// create the show all item
			ButtonTool showAllTool = (ButtonTool)
				columnContextMenu.Tools.AddTool( ShowAllColumnsKey );
			showAllTool.SharedProps.Caption = "Show All Columns";
			// Each IsFirstInGroup item starts a new separated group in the tree menu.
			showAllTool.InstanceProps.IsFirstInGroup = true;

			// create the hide all item
			ButtonTool hideAllTool = (ButtonTool)
				columnContextMenu.Tools.AddTool( HideAllColumnsKey );
			hideAllTool.SharedProps.Caption = "Hide All Columns";

			// create the label position menu
			PopupMenuTool labelPosTool = (PopupMenuTool)
				columnContextMenu.Tools.AddTool( LabelPositonContextMenuKey );
			labelPosTool.SharedProps.Caption = "Label Position";
			labelPosTool.InstanceProps.IsFirstInGroup = true;

			// create the available columns item
			ButtonTool availColsTool = (ButtonTool)
				columnContextMenu.Tools.AddTool( AvailableColumnsKey );
			availColsTool.SharedProps.Caption = "Available Columns";
			availColsTool.InstanceProps.IsFirstInGroup = true;

			// create the layout options
			ButtonTool layoutOptionsTool = (ButtonTool)
				columnContextMenu.Tools.AddTool( LayoutOptionsKey );
			layoutOptionsTool.SharedProps.Caption = "Layout Options";
			// BR35842
			layoutOptionsTool.InstanceProps.IsFirstInGroup = true;

			// create the column settings item
			ButtonTool columnSettingsTool = (ButtonTool)
				columnContextMenu.Tools.AddTool( ColumnSettingsToolKey );
			columnSettingsTool.SharedProps.Caption = "Column Settings";

			// create the reset layout item
			ButtonTool resetLayoutTool = (ButtonTool)
				columnContextMenu.Tools.AddTool( ResetLayoutKey );
			resetLayoutTool.SharedProps.Caption = "Reset Layout";
			// BR35842
			resetLayoutTool.InstanceProps.IsFirstInGroup = true;
		}

		/// <summary>
		/// Resets only the designer copy, after a Yes answer in a confirmation box owned by the
		/// hosting form. The real column set changes only if UpdateColumnSet is called afterwards.
		/// </summary>
		private void ResetCurrentLayout() 
		{
			if ( this.DesignerColumnSet != null )
			{
				DialogResult result = MessageBox.Show( this.FindForm(),
					SR.GetString( "ColumnSetLayout_ResetLayout_Message" ),
					SR.GetString( "ColumnSetLayout_ResetLayout_Title" ),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question );

				if ( DialogResult.Yes == result )
				{
					for( int i = 0, count = this.DesignerColumnSet.Columns.Count;
						i < count; i++ )
					{
						this.DesignerColumnSet.Columns[i].ResetLayoutInfo();
					}
				}
			}
		}

		/// <summary>
		/// Prepares the shared label position list before a context menu is shown: it enables the
		/// allowed positions and marks the current one. ToolClick is disabled during the update and
		/// its earlier state is restored in finally, even if parsing a key fails.
		/// </summary>
		private void InitializeLabelPositionListTool( 
			NodeLayoutLabelPosition labelPosition )
		{
			// turn off events so the SelectedItemIndex set doesn't
			// chatter with the tool click code path
			bool bToolClickEnabled = this.toolbarsManagerMenu.EventManager.IsEnabled(
				ToolbarEventIds.ToolClick );
			this.toolbarsManagerMenu.EventManager.SetEnabled( ToolbarEventIds.ToolClick, false );

			try
			{
				Type enumType = typeof( NodeLayoutLabelPosition );

				ListTool listTool =
					(ListTool)this.toolbarsManagerMenu.Tools[LabelPositonListToolKey];

				// Under WithCellData every position is allowed. Under any other resolved style,
				// Right, Top and Left are disabled and the remaining positions stay enabled.
				bool withCellDataLabelStyle = this.LabelStyleResolved == NodeLayoutLabelStyle.WithCellData;                

				foreach( ListToolItem item in listTool.ListToolItems )
				{
					NodeLayoutLabelPosition currentValue =
						(NodeLayoutLabelPosition) Enum.Parse(
						enumType, item.Key );

					if ( withCellDataLabelStyle )
						item.Enabled = true;
					else if ( currentValue == NodeLayoutLabelPosition.Right ||
						currentValue == NodeLayoutLabelPosition.Top ||
						currentValue == NodeLayoutLabelPosition.Left )
					{
						item.Enabled = false;
					}
					else
						item.Enabled = true;

					// set the current item
					if ( currentValue == labelPosition &&
						listTool.SelectedItemIndex != item.Index )
						listTool.SelectedItemIndex = item.Index;
				}
			}
			finally
			{
				this.toolbarsManagerMenu.EventManager.SetEnabled( ToolbarEventIds.ToolClick,
					bToolClickEnabled );
			}
		}

		/// <summary>
		/// Searches only top-level nodes and returns the first node bound to the named property, or
		/// null if none is found.
		/// </summary>
		private PropertyNode FindPropertyNode( string propertyName )
		{
			foreach( UltraTreeNode node in this.treePropertyList.Nodes )
			{
				PropertyNode pnode = node as PropertyNode;
				if ( pnode != null &&
					 pnode.Property.Name == propertyName )
				{
					return pnode;
				}
			}

			return null;
		}

		/// <summary>
		/// Chaptered columns are skipped, matching the visibility checks that enable the show-all
		/// and hide-all menu items.
		/// </summary>
		private void SetColumnVisibility( bool newValue )
		{
			// loop through the columns and apply the same value
			foreach( UltraTreeNodeColumn col in this.DesignerColumnSet.Columns )
			{
				// BR30455
				if ( col.IsChaptered == false )
					col.Visible = newValue;
			}
		}

		/// <summary>
		/// Stores the dock manager's pane arrangement as a binary value named
		/// "DockManagerSettings"; a null key is ignored.
		/// </summary>
		internal void SaveSettingsToRegistry( Microsoft.Win32.RegistryKey registryKey ) 
		{
			if ( null != registryKey ) 
			{
				using ( MemoryStream stream = new MemoryStream( ) ) 
				{
					this.dockManager.SaveAsBinary( stream );
					byte[] buffer = stream.GetBuffer( );
					registryKey.SetValue( "DockManagerSettings", buffer );
				}
			}
		}

		/// <summary>
		/// A missing value, or one that is not a byte array, leaves the current pane arrangement
		/// unchanged.
		/// </summary>
		internal void ApplySettingsFromRegistry( Microsoft.Win32.RegistryKey registryKey ) 
		{
			if ( null != registryKey )  
			{
				byte[] binSettings = registryKey.GetValue( "DockManagerSettings" ) as byte[];
				if ( null != binSettings ) 
				{
					using ( MemoryStream stream = new MemoryStream( binSettings ) ) 
					{
						this.dockManager.LoadFromBinary( stream );
					}
				}
			}
		}

		#endregion Methods

		#region Event Handlers

		/// <summary>
		/// Column overlap prevention is on only while focus is inside the layout properties pane;
		/// Leave turns it off again.
		/// </summary>
		private void pnlLayoutProperties_Enter(object sender, System.EventArgs e)
		{
			// enable preventing column overlap when layout properties are being dealt with
			( this.columnSetTree as ITreeDesignInfo ).PreventColumnOverlap = true;
		}

		private void pnlLayoutProperties_Leave(object sender, System.EventArgs e)
		{
			// disable preventing column overlap
			( this.columnSetTree as ITreeDesignInfo ).PreventColumnOverlap = false;
		}

		// event handler for the column set tree to handle column selections
		// on the tree that may come back from somewhere that isn't the application
		// and not via the property grid
		private void OnSelectedColumnsChanged( object sender, EventArgs e )
		{
			// initialize the PG with the current selection
			InitializePropertyGrid();
		}

		private void cmdReflowLayout_Click( object sender, EventArgs e )
		{
			// The spinner's minimum of 1 keeps the column count passed to ReflowLayout above zero.
			this.ReflowLayout( this.DesignerColumnSet, (int)this.numericUpDownColumns.Value );
		}

		/// <summary>
		/// Nodes under the mouse get this designer as their tooltip item, so GetToolTipInfo
		/// supplies their text; MouseLeaveElement detaches it again.
		/// </summary>
		private void treePropertyList_MouseEnterElement( object sender, UIElementEventArgs e )
		{
			if( e.Element is TreeNodeUIElement )
				e.Element.ToolTipItem = this;
		}

		private void treePropertyList_MouseLeaveElement( object sender, UIElementEventArgs e )
		{
			if( e.Element is TreeNodeUIElement )
				e.Element.ToolTipItem = null;
		}

		// event handler for mouse up on the tree in order to activate the context
		// menu for the column type
		// BR36283
		private void OnColumnSetTreeMouseUp( object sender, MouseEventArgs e )
		{
			// only handle right button clicks
			// BR36283
			if ( e.Button == MouseButtons.Right )
			{
				// determine what type of element was clicked on
				UIElement element = this.columnSetTree.UIElement.ElementFromPoint(
					new Point( e.X, e.Y ) );

				// Clicks that hit no element show no menu.
				if ( element == null )
					return;

				UltraTreeNodeColumn col = element.GetContext(
                    typeof( UltraTreeNodeColumn ), true ) as UltraTreeNodeColumn;

				PopupMenuTool contextMenu = null;

				// A click on a column uses the column menu and records the column in its Tag. Any
				// other click uses the tree menu and sets the label list from the column set's
				// LabelPosition.
				if ( col != null )
				{
					contextMenu = (PopupMenuTool)
						this.toolbarsManagerMenu.Tools[ColumnContextMenuKey];

					// capture the column this context menu refers to
					contextMenu.Tag = col;

					// initialize the label position list for this column
					this.InitializeLabelPositionListTool( col.LayoutInfo.LabelPosition );
				}
				else
				{
					// The tree menu's Tag is never assigned, so ToolClick finds no column for
					// tools shown from it and applies label position changes to the whole column
					// set.
					contextMenu = (PopupMenuTool)
						this.toolbarsManagerMenu.Tools[TreeContextMenuKey];

					// initialize the label position list using the columnset
					this.InitializeLabelPositionListTool( this.DesignerColumnSet.LabelPosition );
				}

				// activate it
				if ( contextMenu != null )
				{
					Point screenLoc = this.columnSetTree.PointToScreen(
						new Point( e.X, e.Y ) );
					// The click point is converted to screen coordinates because the popup is
					// positioned on the screen, relative to the layout tree.
					contextMenu.ShowPopup( screenLoc, this.columnSetTree );
				}
			}
		}

		/// <summary>
		/// Before the tree menu drops down, each bulk command is enabled only when it would change
		/// something; for example, when every non-chaptered column is visible, Show All Columns is
		/// disabled.
		/// </summary>
		private void toolbarsManagerMenu_BeforeToolDropdown(
			object sender, BeforeToolDropdownEventArgs e )
		{
			switch( e.Tool.Key )
			{
				// check to see if all the menu items for the context menu need
				// enabling
				case TreeContextMenuKey:
					this.toolbarsManagerMenu.Tools[SelectAllColumnsKey].SharedProps.Enabled =
						( this.AreAllColumnsSelected == false );
					this.toolbarsManagerMenu.Tools[ShowAllColumnsKey].SharedProps.Enabled =
						( this.AreAllColumnsVisible == false );
					this.toolbarsManagerMenu.Tools[HideAllColumnsKey].SharedProps.Enabled =
						( this.AreAllColumnsHidden == false );
					break;
			}
		}

		/// <summary>
		/// The column a tool applies to is read from the root popup's Tag, so nested tools such as
		/// the label position list resolve to the right-clicked column. Tools shown from the tree
		/// menu get null.
		/// </summary>
		private void toolbarsManagerMenu_ToolClick( object sender, ToolClickEventArgs e )
		{
			// find the root menu tool so the column this tool is referring to
			// can be identified
			PopupMenuTool rootMenuTool =
				GetRootMenuTool( e.Tool );

			UltraTreeNodeColumn column = rootMenuTool == null ? null :
				rootMenuTool.Tag as UltraTreeNodeColumn;

			switch ( e.Tool.Key )
			{
				case HideColumnToolKey:
					if ( column != null )
					{
						// Hides the column only in the designer copy.
						column.Visible = false;
					}
					break;
				case ColumnSettingsToolKey:
					if ( column != null )
					{
						this.columnSetTree.SelectColumn(
							column, true );
					}
					// The column settings pane is activated whether or not a column was resolved;
					// from the tree menu it only brings the pane forward.
					this.dockManager.PaneFromControl(
						this.pnlColumnProperties ).Activate();
					break;
				case LabelPositonListToolKey:
					if ( e.ListToolItem != null )
					{
						// The list item key is an enum name created in CreateColumnContextMenu, so
						// the parse is case-sensitive and matches exactly.
						NodeLayoutLabelPosition newValue = (NodeLayoutLabelPosition)
							Enum.Parse( typeof( NodeLayoutLabelPosition ),
							e.ListToolItem.Key, false );

						if ( column != null )
						{
							column.LayoutInfo.LabelPosition = newValue;
						}
						else
						{
							// The column-set-level value is shown by a property node bound to the
							// designer copy, so that node is refreshed to display the new value.
							this.DesignerColumnSet.LabelPosition = newValue;

							PropertyNode pnode =
								this.FindPropertyNode( "LabelPosition" );
							if ( pnode != null )
								pnode.RefreshProperty();
						}
					}
					break;
				case SelectAllColumnsKey:
					// Chaptered columns are never selected, matching AreAllColumnsSelected.
					foreach( UltraTreeNodeColumn col in this.DesignerColumnSet.Columns )
					{
						if ( col.IsChaptered == false )
							this.columnSetTree.SelectColumn( col, false );
					}
					break;
				case ShowAllColumnsKey:
					this.SetColumnVisibility( true );
					break;
				case HideAllColumnsKey:
					this.SetColumnVisibility( false );
					break;
				case AvailableColumnsKey:
					this.dockManager.PaneFromControl(
						this.pnlColumnList ).Activate();
					break;
				case LayoutOptionsKey:
					this.dockManager.PaneFromControl(
						this.pnlLayoutProperties ).Activate();
					break;
				case ResetLayoutKey:
					this.ResetCurrentLayout();
					break;
			}
		}

		/// <summary>
		/// Only drags outside the tree are changed. Over the available columns pane the arrow is
		/// shown; elsewhere, while the tree still has mouse capture, the hide-column cursor is
		/// shown. Over the tree the cursor is left as it was.
		/// </summary>
		private void OnInitializeDragCursor( object sender,
			InitializeDragCursorEventArgs e )
		{
			if ( e.IsOverTree == false )
			{
				DockableControlPane colPane =
					this.dockManager.PaneFromPosition(
					e.ScreenLocation, false ) as DockableControlPane;

				// BR34456
				if ( colPane != null &&  colPane is DockableControlPane &&
					( (DockableControlPane)colPane ).Control == this.pnlColumnList )
				{
					e.Cursor = Cursors.Arrow;
				}
				else if ( this.columnSetTree.Capture )
				{
					e.Cursor = this.HideColumnCursor;
				}
			}
		}

		#endregion Event Handlers
        #region IToolTipItem Members

        /// <summary>
        /// A property node shows its property descriptor's Description. An enum value node shows a
        /// resource string built from its parent property and value, given an access path as its
        /// argument. For a keyed column set "Main" and the value Top of LabelPosition, the path
        /// reads tree.ColumnSettings.ColumnSets("Main").LabelPosition = &lt;enum type full
        /// name&gt;.Top. Any other element leaves the default info's text null.
        /// </summary>
        Infragistics.Win.ToolTipInfo IToolTipItem.GetToolTipInfo(System.Drawing.Point mousePosition, Infragistics.Win.UIElement element, Infragistics.Win.UIElement previousToolTipElement, Infragistics.Win.ToolTipInfo toolTipInfoDefault)
        {
	        string ttText = null;

	        TreeNodeUIElement nodeElem = element as TreeNodeUIElement;
	        UltraTreeNode node = null != nodeElem ? nodeElem.Node : null;
	        
			PropertyNode propNode = node as PropertyNode;
			EnumPropertyValueNode enumPropNode = node as EnumPropertyValueNode;
			
			if ( null != propNode ) 
			{
				// get a description from the property descriptor
				ttText = propNode.Property.Description;
			} 
			else if ( null != enumPropNode ) 
			{
				// get the actual property node that the enum node hangs off of
				propNode = enumPropNode.Parent as PropertyNode;

				if ( null != propNode ) 
				{
					StringBuilder ttAccess = new StringBuilder();

					// appended the appropriate resolution of the tooltip description
					// based on which tree we are handling the mouse over on -- the rehydration
					// tree will be the actual column set on the control
					if ( this.ColumnSet == null )
					{
						ttAccess.Append( "UltraTreeColumnSet." );
					}
					else
					{
						// The index is taken from the control's collection to choose between
						// RootColumnSet, a key lookup and an index lookup in the path. An empty or
						// null key falls back to the numeric index.
						int idxCS = this.ColumnSet.Control.ColumnSettings.ColumnSets.IndexOf(
							this.ColumnSet );

						ttAccess.Append( "tree.ColumnSettings." );
						// idxCS == -1 if it isn't present in the collection
						if ( idxCS < 0 )
							ttAccess.Append( "RootColumnSet." );
						else if ( ( this.ColumnSet.Key != null ) && ( this.ColumnSet.Key.Length > 0 ) )
							ttAccess.AppendFormat( "ColumnSets(\"{0}\").",
								this.ColumnSet.Key );
						else
							ttAccess.AppendFormat( "ColumnSets({0}).", idxCS ); 
					}

					ttAccess.Append( propNode.Property.Name );
					ttAccess.Append( " = " );
					ttAccess.Append( enumPropNode.EnumValue.GetType().FullName );
					ttAccess.Append( '.' );
					ttAccess.Append( enumPropNode.EnumValue.ToString() );

					// The resource key joins the prefix, the property name and the enum value, for
					// example "ColumnSetLayout_LabelPosition_Top".
					string resString = string.Format( "{0}{1}_{2}",
						"ColumnSetLayout_", propNode.Property.Name,
						enumPropNode.EnumValue.ToString() );
					ttText = SR.GetString( resString, ttAccess.ToString() );
				}
			}
            
            // The default info object is reused and returned with only its text replaced.
            toolTipInfoDefault.ToolTipText = ttText;

            return toolTipInfoDefault;
        }

        #endregion
    }
}
