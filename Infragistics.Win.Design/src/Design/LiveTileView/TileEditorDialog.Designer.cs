namespace Infragistics.Win.Design.LiveTileView
{
	partial class TileEditorDialog
	{
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView tvMedium;
		private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView tvLarge;
		private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView tvWide;
		private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView tvSmall;
		private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView tvCollapsed;
		private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView tvNormal;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TileEditorDialog));
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("6d6ac0ce-5472-4093-99bc-0a91de265507"));
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("0a50d981-68cd-45a3-85c2-f44c98fef782"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("bf7976fe-19be-4cbb-b2b0-bc3a6aca3c21"), new System.Guid("6d6ac0ce-5472-4093-99bc-0a91de265507"), 0, new System.Guid("0a50d981-68cd-45a3-85c2-f44c98fef782"), 0);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("8a3bd861-1fcd-4067-9b44-a020697bd7de"), new System.Guid("6d6ac0ce-5472-4093-99bc-0a91de265507"), 1, new System.Guid("0a50d981-68cd-45a3-85c2-f44c98fef782"), 1);
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TileContextMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Frame");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Frame");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Frame");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Frame");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Properties Window");
			this.pnlBackground = new Infragistics.Win.Misc.UltraPanel();
			this.tcTileSpecificContent = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbNormal = new Infragistics.Win.Misc.UltraGroupBox();
			this.tvNormal = new Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView();
			this.pnlSmallCollapsedStatic = new System.Windows.Forms.Panel();
			this.pnlTopLeft = new System.Windows.Forms.Panel();
			this.gbCollapsedImage = new Infragistics.Win.Misc.UltraGroupBox();
			this.gbSmallImage = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.gbLarge = new Infragistics.Win.Misc.UltraGroupBox();
			this.gbWide = new Infragistics.Win.Misc.UltraGroupBox();
			this.gbTopLive = new Infragistics.Win.Misc.UltraGroupBox();
			this.gbMedium = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlSmallCollapsedLive = new System.Windows.Forms.Panel();
			this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._TileEditorDialogUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._TileEditorDialogUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._TileEditorDialogUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._TileEditorDialogUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._TileEditorDialogAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.pnlTemplates = new System.Windows.Forms.Panel();
			this.pnlPropertyGrid = new System.Windows.Forms.Panel();
			this.trePropertyGrid = new Infragistics.Win.UltraWinTree.UltraTree();
			this.txtPropertyGrid = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pnlBottom = new Infragistics.Win.OuterDockPanel();
			this.btnApply = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOk = new Infragistics.Win.Misc.UltraButton();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.pnlBackground.ClientArea.SuspendLayout();
			this.pnlBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcTileSpecificContent)).BeginInit();
			this.tcTileSpecificContent.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbNormal)).BeginInit();
			this.gbNormal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tvNormal)).BeginInit();
			this.pnlSmallCollapsedStatic.SuspendLayout();
			this.pnlTopLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbCollapsedImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbSmallImage)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbLarge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbWide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbTopLive)).BeginInit();
			this.gbTopLive.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbMedium)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
			this.pnlPropertyGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trePropertyGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPropertyGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.windowDockingArea2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBackground
			// 
			// 
			// pnlBackground.ClientArea
			// 
			this.pnlBackground.ClientArea.Controls.Add(this.tcTileSpecificContent);
			this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBackground.Location = new System.Drawing.Point(0, 25);
			this.pnlBackground.Name = "pnlBackground";
			this.pnlBackground.Size = new System.Drawing.Size(826, 624);
			this.pnlBackground.TabIndex = 0;
			// 
			// tcTileSpecificContent
			// 
			this.tcTileSpecificContent.Controls.Add(this.ultraTabSharedControlsPage2);
			this.tcTileSpecificContent.Controls.Add(this.ultraTabPageControl3);
			this.tcTileSpecificContent.Controls.Add(this.ultraTabPageControl4);
			this.tcTileSpecificContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcTileSpecificContent.Location = new System.Drawing.Point(0, 0);
			this.tcTileSpecificContent.Name = "tcTileSpecificContent";
			this.tcTileSpecificContent.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.tcTileSpecificContent.Size = new System.Drawing.Size(826, 624);
			this.tcTileSpecificContent.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
			this.tcTileSpecificContent.TabIndex = 0;
			ultraTab1.Key = "Static";
			ultraTab1.TabPage = this.ultraTabPageControl3;
			ultraTab1.Text = "";
			ultraTab2.Key = "Live";
			ultraTab2.TabPage = this.ultraTabPageControl4;
			ultraTab2.Text = "";
			this.tcTileSpecificContent.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(826, 624);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.gbNormal);
			this.ultraTabPageControl3.Controls.Add(this.pnlSmallCollapsedStatic);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(826, 624);
			// 
			// gbNormal
			// 
			this.gbNormal.Controls.Add(this.tvNormal);
			this.gbNormal.Dock = System.Windows.Forms.DockStyle.Top;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.gbNormal.HeaderAppearance = appearance1;
			this.gbNormal.Location = new System.Drawing.Point(184, 0);
			this.gbNormal.Name = "gbNormal";
			this.gbNormal.Size = new System.Drawing.Size(642, 647);
			this.gbNormal.TabIndex = 1;
			this.gbNormal.Text = "Normal - Required";
			// 
			// tvNormal
			// 
			this.tvNormal.AnimationEnabled = false;
			this.tvNormal.ApplicationBar.ShowDefaultButtons = false;
			this.tvNormal.CollapseButtonVisibility = Infragistics.Win.UltraWinLiveTileView.ExpandCollapseButtonVisibility.Never;
			this.tvNormal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvNormal.Groups.Add(new Infragistics.Win.UltraWinLiveTileView.TileGroup());
			this.tvNormal.Location = new System.Drawing.Point(3, 16);
			this.tvNormal.Metrics.AllResolutions.GroupAreaMargin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tvNormal.Metrics.AllResolutions.GroupFontSize = 1F;
			this.tvNormal.Metrics.AllResolutions.GroupSpacing = 1;
			this.tvNormal.Metrics.AllResolutions.GroupTextPadding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.tvNormal.Name = "tvNormal";
			this.tvNormal.Size = new System.Drawing.Size(636, 628);
			this.tvNormal.TabIndex = 2;
			this.tvNormal.Text = "Collapsed";
			this.tvNormal.TileSelection = Infragistics.Win.UltraWinLiveTileView.TileSelection.Single;
			this.tvNormal.TileSelectionChanged += new Infragistics.Win.UltraWinLiveTileView.TileSelectionChangedHandler(this.tv_TileSelectionChanged);
			this.tvNormal.TileClick += new Infragistics.Win.UltraWinLiveTileView.TileClickHandler(this.tv_TileClick);
			this.tvNormal.ExpandedStateChanging += new Infragistics.Win.UltraWinLiveTileView.ExpandedStateChangingHandler(this.tv_ExpandedStateChanging);
			this.tvNormal.GroupDragging += new Infragistics.Win.UltraWinLiveTileView.GroupDraggingHandler(this.tv_GroupDragging);
			this.tvNormal.ApplicationBarInitializing += new Infragistics.Win.UltraWinLiveTileView.ApplicationBarInitializingHandler(this.tv_ApplicationBarInitializing);
			this.tvNormal.GroupEnteringEditMode += new Infragistics.Win.UltraWinLiveTileView.GroupEnteringEditModeHandler(this.tv_GroupEnteringEditMode);
			// 
			// pnlSmallCollapsedStatic
			// 
			this.pnlSmallCollapsedStatic.Controls.Add(this.pnlTopLeft);
			this.pnlSmallCollapsedStatic.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlSmallCollapsedStatic.Location = new System.Drawing.Point(0, 0);
			this.pnlSmallCollapsedStatic.Name = "pnlSmallCollapsedStatic";
			this.pnlSmallCollapsedStatic.Size = new System.Drawing.Size(184, 624);
			this.pnlSmallCollapsedStatic.TabIndex = 0;
			// 
			// pnlTopLeft
			// 
			this.pnlTopLeft.BackColor = System.Drawing.Color.Transparent;
			this.pnlTopLeft.Controls.Add(this.gbSmallImage);
			this.pnlTopLeft.Controls.Add(this.gbCollapsedImage);
			this.pnlTopLeft.Location = new System.Drawing.Point(33, 359);
			this.pnlTopLeft.Name = "pnlTopLeft";
			this.pnlTopLeft.Size = new System.Drawing.Size(181, 222);
			this.pnlTopLeft.TabIndex = 0;
			// 
			// gbCollapsedImage
			// 
			this.gbCollapsedImage.Dock = System.Windows.Forms.DockStyle.Top;
			appearance7.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.gbCollapsedImage.HeaderAppearance = appearance7;
			this.gbCollapsedImage.Location = new System.Drawing.Point(0, 0);
			this.gbCollapsedImage.Name = "gbCollapsedImage";
			this.gbCollapsedImage.Size = new System.Drawing.Size(181, 89);
			this.gbCollapsedImage.TabIndex = 0;
			this.gbCollapsedImage.Text = "Collapsed Image";
			// 
			// gbSmallImage
			// 
			this.gbSmallImage.Dock = System.Windows.Forms.DockStyle.Top;
			appearance8.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.gbSmallImage.HeaderAppearance = appearance8;
			this.gbSmallImage.Location = new System.Drawing.Point(0, 89);
			this.gbSmallImage.Name = "gbSmallImage";
			this.gbSmallImage.Size = new System.Drawing.Size(181, 133);
			this.gbSmallImage.TabIndex = 1;
			this.gbSmallImage.Text = "Small Image";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.ultraPanel1);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(826, 624);
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.AutoScroll = true;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.gbLarge);
			this.ultraPanel1.ClientArea.Controls.Add(this.gbWide);
			this.ultraPanel1.ClientArea.Controls.Add(this.gbTopLive);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(826, 624);
			this.ultraPanel1.TabIndex = 0;
			// 
			// gbLarge
			// 
			this.gbLarge.Dock = System.Windows.Forms.DockStyle.Top;
			appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.gbLarge.HeaderAppearance = appearance9;
			this.gbLarge.Location = new System.Drawing.Point(0, 398);
			this.gbLarge.Name = "gbLarge";
			this.gbLarge.Size = new System.Drawing.Size(809, 251);
			this.gbLarge.TabIndex = 2;
			this.gbLarge.Text = "Large Frames";
			// 
			// gbWide
			// 
			this.gbWide.Dock = System.Windows.Forms.DockStyle.Top;
			appearance10.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.gbWide.HeaderAppearance = appearance10;
			this.gbWide.Location = new System.Drawing.Point(0, 203);
			this.gbWide.Name = "gbWide";
			this.gbWide.Size = new System.Drawing.Size(809, 195);
			this.gbWide.TabIndex = 1;
			this.gbWide.Text = "Wide Frames";
			// 
			// gbTopLive
			// 
			this.gbTopLive.BackColorInternal = System.Drawing.Color.Transparent;
			this.gbTopLive.Controls.Add(this.gbMedium);
			this.gbTopLive.Controls.Add(this.pnlSmallCollapsedLive);
			this.gbTopLive.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbTopLive.Location = new System.Drawing.Point(0, 0);
			this.gbTopLive.Name = "gbTopLive";
			this.gbTopLive.Size = new System.Drawing.Size(809, 203);
			this.gbTopLive.TabIndex = 0;
			this.gbTopLive.Text = "Required";
			// 
			// gbMedium
			// 
			this.gbMedium.Dock = System.Windows.Forms.DockStyle.Fill;
			appearance11.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.gbMedium.HeaderAppearance = appearance11;
			this.gbMedium.Location = new System.Drawing.Point(203, 16);
			this.gbMedium.Name = "gbMedium";
			this.gbMedium.Size = new System.Drawing.Size(603, 184);
			this.gbMedium.TabIndex = 1;
			this.gbMedium.Text = "Medium Frames";
			// 
			// pnlSmallCollapsedLive
			// 
			this.pnlSmallCollapsedLive.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlSmallCollapsedLive.Location = new System.Drawing.Point(3, 16);
			this.pnlSmallCollapsedLive.Name = "pnlSmallCollapsedLive";
			this.pnlSmallCollapsedLive.Size = new System.Drawing.Size(200, 184);
			this.pnlSmallCollapsedLive.TabIndex = 0;
			// 
			// ultraDockManager1
			// 
			this.ultraDockManager1.CompressUnpinnedTabs = false;
			this.ultraDockManager1.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
			this.ultraDockManager1.DefaultPaneSettings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
			dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane1.DockedBefore = new System.Guid("0a50d981-68cd-45a3-85c2-f44c98fef782");
			dockAreaPane1.FloatingLocation = new System.Drawing.Point(796, 333);
			dockAreaPane1.Size = new System.Drawing.Size(95, 674);
			dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane2.FloatingLocation = new System.Drawing.Point(796, 333);
			dockableControlPane1.Control = this.pnlTemplates;
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(36, 177, 200, 100);
			dockableControlPane1.Size = new System.Drawing.Size(100, 100);
			dockableControlPane1.Text = "Templates";
			dockableControlPane2.Control = this.pnlPropertyGrid;
			dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(36, 58, 200, 100);
			dockableControlPane2.Size = new System.Drawing.Size(100, 100);
			dockableControlPane2.Text = "Properties";
			dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
			dockAreaPane2.Size = new System.Drawing.Size(347, 624);
			this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2});
			this.ultraDockManager1.HostControl = this;
			this.ultraDockManager1.SaveSettings = true;
			this.ultraDockManager1.SettingsKey = "TileEditorDialog.ultraDockManager1";
			this.ultraDockManager1.ShowCloseButton = false;
			// 
			// _TileEditorDialogUnpinnedTabAreaLeft
			// 
			this._TileEditorDialogUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._TileEditorDialogUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._TileEditorDialogUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 25);
			this._TileEditorDialogUnpinnedTabAreaLeft.Name = "_TileEditorDialogUnpinnedTabAreaLeft";
			this._TileEditorDialogUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
			this._TileEditorDialogUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 624);
			this._TileEditorDialogUnpinnedTabAreaLeft.TabIndex = 3;
			// 
			// _TileEditorDialogUnpinnedTabAreaRight
			// 
			this._TileEditorDialogUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._TileEditorDialogUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._TileEditorDialogUnpinnedTabAreaRight.Location = new System.Drawing.Point(1178, 25);
			this._TileEditorDialogUnpinnedTabAreaRight.Name = "_TileEditorDialogUnpinnedTabAreaRight";
			this._TileEditorDialogUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
			this._TileEditorDialogUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 624);
			this._TileEditorDialogUnpinnedTabAreaRight.TabIndex = 4;
			// 
			// _TileEditorDialogUnpinnedTabAreaTop
			// 
			this._TileEditorDialogUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._TileEditorDialogUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._TileEditorDialogUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 25);
			this._TileEditorDialogUnpinnedTabAreaTop.Name = "_TileEditorDialogUnpinnedTabAreaTop";
			this._TileEditorDialogUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
			this._TileEditorDialogUnpinnedTabAreaTop.Size = new System.Drawing.Size(1178, 0);
			this._TileEditorDialogUnpinnedTabAreaTop.TabIndex = 5;
			// 
			// _TileEditorDialogUnpinnedTabAreaBottom
			// 
			this._TileEditorDialogUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._TileEditorDialogUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._TileEditorDialogUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 649);
			this._TileEditorDialogUnpinnedTabAreaBottom.Name = "_TileEditorDialogUnpinnedTabAreaBottom";
			this._TileEditorDialogUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
			this._TileEditorDialogUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1178, 0);
			this._TileEditorDialogUnpinnedTabAreaBottom.TabIndex = 6;
			// 
			// _TileEditorDialogAutoHideControl
			// 
			this._TileEditorDialogAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._TileEditorDialogAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._TileEditorDialogAutoHideControl.Name = "_TileEditorDialogAutoHideControl";
			this._TileEditorDialogAutoHideControl.Owner = this.ultraDockManager1;
			this._TileEditorDialogAutoHideControl.Size = new System.Drawing.Size(0, 0);
			this._TileEditorDialogAutoHideControl.TabIndex = 7;
			// 
			// pnlTemplates
			// 
			this.pnlTemplates.Location = new System.Drawing.Point(0, 18);
			this.pnlTemplates.Name = "pnlTemplates";
			this.pnlTemplates.Size = new System.Drawing.Size(347, 584);
			this.pnlTemplates.TabIndex = 3;
			// 
			// pnlPropertyGrid
			// 
			this.pnlPropertyGrid.Controls.Add(this.trePropertyGrid);
			this.pnlPropertyGrid.Controls.Add(this.txtPropertyGrid);
			this.pnlPropertyGrid.Location = new System.Drawing.Point(0, 18);
			this.pnlPropertyGrid.Name = "pnlPropertyGrid";
			this.pnlPropertyGrid.Size = new System.Drawing.Size(347, 609);
			this.pnlPropertyGrid.TabIndex = 3;
			// 
			// trePropertyGrid
			// 
			this.trePropertyGrid.Location = new System.Drawing.Point(34, 40);
			this.trePropertyGrid.Name = "trePropertyGrid";
			this.trePropertyGrid.Size = new System.Drawing.Size(131, 104);
			this.trePropertyGrid.TabIndex = 1;
			this.trePropertyGrid.Visible = false;
			this.trePropertyGrid.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trePropertyGrid_AfterSelect);
			this.trePropertyGrid.BeforeCollapse += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.trePropertyGrid_BeforeCollapse);
			this.trePropertyGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trePropertyGrid_KeyDown);
			this.trePropertyGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trePropertyGrid_KeyUp);
			this.trePropertyGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trePropertyGrid_MouseClick);
			// 
			// txtPropertyGrid
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.txtPropertyGrid.Appearance = appearance2;
			this.txtPropertyGrid.BackColor = System.Drawing.Color.White;
			editorButton1.Control = this.trePropertyGrid;
			this.txtPropertyGrid.ButtonsRight.Add(editorButton1);
			this.txtPropertyGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPropertyGrid.Location = new System.Drawing.Point(0, 0);
			this.txtPropertyGrid.Name = "txtPropertyGrid";
			this.txtPropertyGrid.ReadOnly = true;
			this.txtPropertyGrid.Size = new System.Drawing.Size(347, 21);
			this.txtPropertyGrid.TabIndex = 0;
			this.txtPropertyGrid.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.txtPropertyGrid_BeforeEditorButtonDropDown);
			this.txtPropertyGrid.Enter += new System.EventHandler(this.txtPropertyGrid_Enter);
			this.txtPropertyGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPropertyGrid_KeyDown);
			this.txtPropertyGrid.Resize += new System.EventHandler(this.txtPropertyGrid_Resize);
			// 
			// ultraToolbarsManager1
			// 
			popupMenuTool1.SharedPropsInternal.Caption = "TileContextMenu";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			buttonTool4.SharedPropsInternal.Caption = "Delete Frame";
			buttonTool5.SharedPropsInternal.Caption = "Duplicate Frame";
			buttonTool6.SharedPropsInternal.Caption = "Reset";
			buttonTool7.SharedPropsInternal.Caption = "Properties Window";
			buttonTool7.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _LiveTileViewDesignerForm_Toolbars_Dock_Area_Left
			// 
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.Name = "_LiveTileViewDesignerForm_Toolbars_Dock_Area_Left";
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 624);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _LiveTileViewDesignerForm_Toolbars_Dock_Area_Right
			// 
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1178, 25);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.Name = "_LiveTileViewDesignerForm_Toolbars_Dock_Area_Right";
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 624);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _LiveTileViewDesignerForm_Toolbars_Dock_Area_Top
			// 
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.Name = "_LiveTileViewDesignerForm_Toolbars_Dock_Area_Top";
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1178, 25);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom
			// 
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 649);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.Name = "_LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom";
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1178, 0);
			this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnApply);
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnOk);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 649);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1178, 45);
			this.pnlBottom.TabIndex = 3;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance12.ForeColor = System.Drawing.Color.White;
			appearance12.ForeColorDisabled = System.Drawing.Color.White;
			appearance12.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
			appearance12.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackgroundDisabled")));
			this.btnApply.Appearance = appearance12;
			this.btnApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.btnApply.Enabled = false;
			appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
			this.btnApply.HotTrackAppearance = appearance13;
			this.btnApply.Location = new System.Drawing.Point(1070, 6);
			this.btnApply.Name = "btnApply";
			this.btnApply.ShowOutline = false;
			this.btnApply.Size = new System.Drawing.Size(96, 24);
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "Apply";
			this.btnApply.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnApply.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnApply.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ForeColorDisabled = System.Drawing.Color.White;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
			appearance3.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackgroundDisabled")));
			this.btnCancel.Appearance = appearance3;
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
			this.btnCancel.HotTrackAppearance = appearance4;
			this.btnCancel.Location = new System.Drawing.Point(968, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowOutline = false;
			this.btnCancel.Size = new System.Drawing.Size(96, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.ForeColorDisabled = System.Drawing.Color.White;
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance12.ImageBackground")));
			appearance5.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance12.ImageBackgroundDisabled")));
			this.btnOk.Appearance = appearance5;
			this.btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
			this.btnOk.HotTrackAppearance = appearance6;
			this.btnOk.Location = new System.Drawing.Point(866, 6);
			this.btnOk.Name = "btnOk";
			this.btnOk.ShowOutline = false;
			this.btnOk.Size = new System.Drawing.Size(96, 24);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea1.Location = new System.Drawing.Point(826, 0);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.ultraDockManager1;
			this.windowDockingArea1.Size = new System.Drawing.Size(95, 674);
			this.windowDockingArea1.TabIndex = 14;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.pnlTemplates);
			this.dockableWindow2.Location = new System.Drawing.Point(5, 0);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.ultraDockManager1;
			this.dockableWindow2.Size = new System.Drawing.Size(347, 604);
			this.dockableWindow2.TabIndex = 24;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.pnlPropertyGrid);
			this.dockableWindow1.Location = new System.Drawing.Point(-10000, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.ultraDockManager1;
			this.dockableWindow1.Size = new System.Drawing.Size(347, 629);
			this.dockableWindow1.TabIndex = 25;
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Controls.Add(this.dockableWindow2);
			this.windowDockingArea2.Controls.Add(this.dockableWindow1);
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea2.Location = new System.Drawing.Point(826, 25);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.ultraDockManager1;
			this.windowDockingArea2.Size = new System.Drawing.Size(352, 624);
			this.windowDockingArea2.TabIndex = 19;
			// 
			// TileEditorDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1178, 694);
			this.Controls.Add(this._TileEditorDialogAutoHideControl);
			this.Controls.Add(this.pnlBackground);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this._TileEditorDialogUnpinnedTabAreaTop);
			this.Controls.Add(this._TileEditorDialogUnpinnedTabAreaBottom);
			this.Controls.Add(this._TileEditorDialogUnpinnedTabAreaLeft);
			this.Controls.Add(this._TileEditorDialogUnpinnedTabAreaRight);
			this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "TileEditorDialog";
			this.Text = "Tile Editor";
			this.pnlBackground.ClientArea.ResumeLayout(false);
			this.pnlBackground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcTileSpecificContent)).EndInit();
			this.tcTileSpecificContent.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbNormal)).EndInit();
			this.gbNormal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tvNormal)).EndInit();
			this.pnlSmallCollapsedStatic.ResumeLayout(false);
			this.pnlTopLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbCollapsedImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbSmallImage)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbLarge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbWide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbTopLive)).EndInit();
			this.gbTopLive.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbMedium)).EndInit();
			((System.Configuration.IPersistComponentSettings)(this.ultraDockManager1)).LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
			this.pnlPropertyGrid.ResumeLayout(false);
			this.pnlPropertyGrid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trePropertyGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPropertyGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.windowDockingArea2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion


		private Infragistics.Win.OuterDockPanel pnlBottom;
		private System.Windows.Forms.Panel pnlSmallCollapsedStatic;
		private System.Windows.Forms.Panel pnlSmallCollapsedLive;
		private Infragistics.Win.Misc.UltraGroupBox gbTopLive;
		private System.Windows.Forms.Panel pnlTemplates;
		private Infragistics.Win.Misc.UltraPanel pnlBackground;
		private System.Windows.Forms.Panel pnlTopLeft;
		private Infragistics.Win.Misc.UltraGroupBox gbSmallImage;
		private Infragistics.Win.Misc.UltraGroupBox gbCollapsedImage;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tcTileSpecificContent;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraGroupBox gbNormal;
		private Infragistics.Win.Misc.UltraGroupBox gbMedium;
		private Infragistics.Win.Misc.UltraGroupBox gbLarge;
		private Infragistics.Win.Misc.UltraGroupBox gbWide;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTree.UltraTree trePropertyGrid;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPropertyGrid;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private System.Windows.Forms.Panel pnlPropertyGrid;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private Infragistics.Win.Misc.UltraButton btnOk;
		private Infragistics.Win.Misc.UltraButton btnApply;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.AutoHideControl _TileEditorDialogAutoHideControl;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TileEditorDialogUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TileEditorDialogUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TileEditorDialogUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TileEditorDialogUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

    }
}
