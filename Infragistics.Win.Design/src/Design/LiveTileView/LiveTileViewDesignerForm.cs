/*
 * Runs a modal editor for a live tile view: the designed control is copied through XML into a
 * working copy, and every tile, group and property edit happens on that copy. SetSelectedObject
 * keeps several views of the selection in step: the property grid, a read-only text box with a
 * drop-down tree of control, groups and tiles, and the copy's tile selection. Reentrancy flags
 * stop the events those views raise from looping. Template drags from the picker become a nested
 * DropData that picks the target, highlight and tooltip, then adds groups, tiles or frames. OK,
 * Apply and a confirmed cancel copy the working copy back inside a designer transaction.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

using Infragistics.Shared;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinLiveTileView.UIElements;

#endregion // Using directives

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// Form used to design the <see cref="UltraLiveTileViewDesigner"/>
    /// </summary>
    public class LiveTileViewDesignerForm : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// The control node key
        /// </summary>
        private const string CONTROLNODE = "CONTROL NODE";

        #endregion

        #region Private Members

        /// <summary>
        /// The control on the design surface that the dialog edits; it is read once to fill the
        /// working copy and written to only when changes are committed.
        /// </summary>
        private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView liveTileViewBeingDesigned;
        private UltraLiveTileViewDesigner designer;
        private UltraPropPagePropertyGrid propertyGrid;
        private TemplatePickerUserControl templatePickerUserControl;
        private TileButtonCreationFilter tileButtonCreationFilter;
        private LiveTileViewDesignerDrawFilter liveTileViewDesignerDrawFilter;
        private Infragistics.Win.ToolTip toolTip;
        /// <summary>
        /// The element the drop tooltip was last shown for; ShowDropTargetToolTip compares against
        /// it to avoid showing the same tip again, and HideDropTargetToolTip resets it to null.
        /// </summary>
        private UIElement lastToolTipDropTargetElement;
        /// <summary>
        /// Filled by BeginTransaction; the transaction stays null when no designer host service is
        /// found, and then commit and cancel only restore the notification flag.
        /// </summary>
        private IComponentChangeService componentService;
        private IDesignerHost designerHostService;
        private DesignerTransaction transaction;
        /// <summary>
        /// When either flag is true, DoDragScroll returns without scrolling.
        /// </summary>
        private bool killDragScroll;
        private bool isInOnDragMove;
        /// <summary>
        /// Ticks every 100 ms while a drag is over the working copy and scrolls it horizontally
        /// near an edge; started on DragEnter, stopped on drop, on drag leave and on a cancelled
        /// template drag.
        /// </summary>
        private System.Windows.Forms.Timer scrollTimer;
        /// <summary>
        /// Reentrancy guards: changing the tile selection raises TileSelectionChanged and selecting
        /// a tree node raises AfterSelect, and both call back into SetSelectedObject, so nested
        /// calls return at once.
        /// </summary>
        private bool inSelectTile;
        private bool inSetSelectedObject;
        /// <summary>
        /// Set on each right mouse down and used by the context menu commands. The group is only
        /// updated when no tile lies under the pointer, so after a tile right-click it keeps its
        /// earlier value.
        /// </summary>
        private TileGroup lastRightClickedGroup;
        private TileBase lastRightClickedTile;
        /// <summary>
        /// Dialog settings loaded in the constructor under a fixed key and disposed in Dispose.
        /// </summary>
        private DialogIsolatedStorageSettings settings;
        /// <summary>
        /// Lazily created wrapper around the working copy, shown in the property grid in place of
        /// the control itself.
        /// </summary>
        private UltraLiveTileViewProxy ultraLiveTileViewProxy;
        /// <summary>
        /// Last drag position in the working copy's client coordinates, written by DragOver and
        /// read by the scroll timer; it is not reset when a drag ends.
        /// </summary>
        private Point currentLocation = Point.Empty;

        #endregion //Private Members

        #region Components

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The working copy the user edits. InitializeComponent creates one instance and
        /// InitializeUI replaces the field with a new one, which is the instance every handler and
        /// the commit path use.
        /// </summary>
        private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView ultraLiveTileView1;
        private Infragistics.Win.Misc.UltraPanel pnlLiveTileView;
        private Infragistics.Win.Misc.UltraPanel pnlProperties;
        private Infragistics.Win.Misc.UltraPanel pnlTemplates;
        private Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Win.UltraWinDock.AutoHideControl _LiveTileViewDesignerFormAutoHideControl;
        private Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Win.UltraWinDock.DockableWindow dockableWindow1;
        private Win.UltraWinDock.DockableWindow dockableWindow2;
        private Win.UltraWinDock.UnpinnedTabArea _LiveTileViewDesignerFormUnpinnedTabAreaBottom;
        private Win.UltraWinDock.UnpinnedTabArea _LiveTileViewDesignerFormUnpinnedTabAreaTop;
        private Win.UltraWinDock.UnpinnedTabArea _LiveTileViewDesignerFormUnpinnedTabAreaRight;
        private Win.UltraWinDock.UnpinnedTabArea _LiveTileViewDesignerFormUnpinnedTabAreaLeft;
        private Win.OuterDockPanel pnlBottom;
        private Win.Misc.UltraButton btnOk;
        private Win.UltraWinTree.UltraTree trePropertyGrid;
        private Win.UltraWinEditors.UltraTextEditor txtPropertyGrid;
        private Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Holds the tile and group context menus; InitializeUI adds a TileSizes list tool to the
        /// tile menu at run time.
        /// </summary>
        private Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Right;
        private Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom;
        private Win.UltraWinToolbars.UltraToolbarsDockArea _LiveTileViewDesignerForm_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Starts disabled; any tracked property change or finished tile drag enables it, Apply
        /// disables it again, and its state decides whether closing with Cancel asks for
        /// confirmation.
        /// </summary>
        private Win.Misc.UltraButton btnApply;
        private Win.Misc.UltraButton btnCancel;

        #endregion

        #region Initialization methods

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveTileViewDesignerForm"/> class.
        /// </summary>
        /// <param name="liveTileViewBeingDesigned">The live tile view being designed.</param>
        /// <param name="designer">The Live Tile View designer.</param>
        public LiveTileViewDesignerForm(Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView liveTileViewBeingDesigned, UltraLiveTileViewDesigner designer)
        {
            // InitializeComponent must run first because InitializeUI reads the panels and dock
            // panes it creates, and the target must be stored before InitializeUI copies it.
            this.InitializeComponent();
            this.liveTileViewBeingDesigned = liveTileViewBeingDesigned;
            this.designer = designer;

            this.settings = DialogIsolatedStorageSettings.GetSettings(this, "LiveTileDesigner_LiveTileViewDesigneForm");
            this.InitializeUI();
        }

        #endregion //Constructor

        #region InitializeUI

        /// <summary>
        /// Builds the run-time part of the dialog in a required order. The working copy is created
        /// and filled from the target before the property grid, filters and template picker are
        /// attached. The tree is built only after the property grid exists, because
        /// PopulatePropertyGridTree returns early otherwise. PropertyChanged is subscribed last, so
        /// the initial XML load and selection do not enable Apply.
        /// </summary>
        private void InitializeUI()
        {
            // A separate control becomes the working copy, so edits stay local until they are
            // committed.
            this.ultraLiveTileView1 = new UltraLiveTileView(null, true);
            this.ultraLiveTileView1.AllowDrop = true;
            this.ultraLiveTileView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Leaves an 8-pixel margin on every side: with the panel at its 533 by 326 layout size
            // the control gets bounds 8, 8, 517, 310, and the anchors let it grow with the panel.
            this.ultraLiveTileView1.SetBounds(8, 8, this.pnlLiveTileView.Width - 16, this.pnlLiveTileView.Height - 16);
            this.ultraLiveTileView1.Name = "ultraLiveTileView1";
            this.ultraLiveTileView1.TabIndex = 0;
            // Selection, click and edit-mode events keep the grid and tree in step, the drag
            // events drive template drops, and mouse down chooses the context menu.
            this.ultraLiveTileView1.TileSelectionChanged += new Infragistics.Win.UltraWinLiveTileView.TileSelectionChangedHandler(ultraLiveTileView1_TileSelectionChanged);
            this.ultraLiveTileView1.TileClick += new Infragistics.Win.UltraWinLiveTileView.TileClickHandler(ultraLiveTileView1_TileClick);
            this.ultraLiveTileView1.GroupClick += new Infragistics.Win.UltraWinLiveTileView.GroupClickHandler(ultraLiveTileView1_GroupClick);
            this.ultraLiveTileView1.ApplicationBarInitializing += new Infragistics.Win.UltraWinLiveTileView.ApplicationBarInitializingHandler(ultraLiveTileView1_ApplicationBarInitializing);
            this.ultraLiveTileView1.GroupEnteredEditMode += new Infragistics.Win.UltraWinLiveTileView.GroupEnteredEditModeHandler(ultraLiveTileView1_GroupEnteredEditMode);
            this.ultraLiveTileView1.GroupExitedEditMode += new Infragistics.Win.UltraWinLiveTileView.GroupExitedEditModeHandler(ultraLiveTileView1_GroupExitedEditMode);
            this.ultraLiveTileView1.DragDrop += new DragEventHandler(ultraLiveTileView1_DragDrop);
            this.ultraLiveTileView1.DragEnter += new DragEventHandler(ultraLiveTileView1_DragEnter);
            this.ultraLiveTileView1.DragOver += new DragEventHandler(ultraLiveTileView1_DragOver);
            this.ultraLiveTileView1.DragLeave += new EventHandler(ultraLiveTileView1_DragLeave);
            this.ultraLiveTileView1.MouseClick += new MouseEventHandler(ultraLiveTileView1_MouseClick);
            this.ultraLiveTileView1.MouseDown += new MouseEventHandler(ultraLiveTileView1_MouseDown);
            this.ultraLiveTileView1.TileDragComplete += new TileDragCompleteHandler(ultraLiveTileView1_TileDragComplete);
            this.ultraLiveTileView1.KeyDown += new KeyEventHandler(ultraLiveTileView1_KeyDown);
            this.pnlLiveTileView.ClientArea.Controls.Add(this.ultraLiveTileView1);

            // Serializes the designed control and loads it into the working copy, so the dialog
            // starts from the control's current state.
            this.CopyLiveTileView(this.liveTileViewBeingDesigned, ultraLiveTileView1);

            this.ultraDockManager1.DragWindowStyle = Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.ultraDockManager1.DragIndicatorStyle = Win.UltraWinDock.DragIndicatorStyle.VisualStudio2010;

            // The pane is found from the panel it hosts; the cast relies on InitializeComponent
            // having placed each panel in a DockableControlPane.
            Win.UltraWinDock.DockableControlPane propertiesPane = this.ultraDockManager1.PaneFromControl(this.pnlProperties) as Win.UltraWinDock.DockableControlPane;
            propertiesPane.Settings.TabAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.PropertiesTab);

            Win.UltraWinDock.DockableControlPane templatesPane = this.ultraDockManager1.PaneFromControl(this.pnlTemplates) as Win.UltraWinDock.DockableControlPane;
            templatesPane.Settings.TabAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.TemplatesTab);

            // Replaces the fixed texts set in InitializeComponent with localized strings.
            this.Text = SR.GetString("LiveTileViewDesigner_Form_Title");
            propertiesPane.Text = SR.GetString("LiveTileDesigner_PropertiesTab_Text");
            templatesPane.Text = SR.GetString("LiveTileDesigner_TemplatesTab_Text");

            this.btnOk.Text = SR.GetString("DesignerForm_BtnOK");
            this.btnApply.Text = SR.GetString("DesignerForm_BtnApply");
            this.btnCancel.Text = SR.GetString("DesignerForm_BtnCacnel");

            // Captions are looked up by tool key; these keys are the same ones
            // ultraToolbarsManager1_ToolClick switches on.
            this.ultraToolbarsManager1.Tools["Delete Tile"].SharedProps.Caption = SR.GetString("LiveTileDesigner_TileContextMenu_Delete");
            this.ultraToolbarsManager1.Tools["Duplicate Tile"].SharedProps.Caption = SR.GetString("LiveTileDesigner_TileContextMenu_Duplicate");
            this.ultraToolbarsManager1.Tools["Edit Tile"].SharedProps.Caption = SR.GetString("LiveTileDesigner_TileContextMenu_Edit");
            this.ultraToolbarsManager1.Tools["Delete Group"].SharedProps.Caption = SR.GetString("LiveTileDesigner_GroupContextMenu_Delete");
            this.ultraToolbarsManager1.Tools["Duplicate Group"].SharedProps.Caption = SR.GetString("LiveTileDesigner_GroupContextMenu_Duplicate");

            // The grid is built for the designed control, while the objects it displays are set
            // later through SetSelectedObject.
            this.propertyGrid = new UltraPropPagePropertyGrid(this.liveTileViewBeingDesigned);

            this.propertyGrid.PropertySort = PropertySort.Alphabetical;
            this.propertyGrid.Dock = DockStyle.Fill;
            this.pnlProperties.ClientArea.Controls.Add(this.propertyGrid);

            // Reading these properties creates the filters on first use; the creation filter
            // supplies the tile buttons that raise TileButtonClicked, and the draw filter paints
            // the drop highlight.
            this.ultraLiveTileView1.CreationFilter = this.TileButtonCreationFilter;
            this.ultraLiveTileView1.DrawFilter = this.LiveTileViewDesignerDrawFilter;

            // Without expansion indicators, and with BeforeCollapse cancelling every collapse, the
            // tree always stays fully expanded.
            this.trePropertyGrid.Override.ShowExpansionIndicator = Win.UltraWinTree.ShowExpansionIndicator.Never;
            this.trePropertyGrid.Override.NodeDoubleClickAction = Win.UltraWinTree.NodeDoubleClickAction.ToggleExpansion;

            // The picker is bound to the working copy; when it reports a cancelled drag the scroll
            // timer stops and the highlight is cleared.
            this.templatePickerUserControl = new TemplatePickerUserControl(this.ultraLiveTileView1);
            this.templatePickerUserControl.Dock = DockStyle.Fill;
            this.templatePickerUserControl.TileTemplateDragCancelled += new TemplatePickerUserControl.TileTemplateDragCancelledHandler(templatePickerUserControl_TileTemplateDragCancelled);
            this.pnlTemplates.ClientArea.Controls.Add(this.templatePickerUserControl);

            // add the popmenu which will contain the various sizes
            Win.UltraWinToolbars.PopupMenuTool ctxMenu = this.ultraToolbarsManager1.Tools["TileContextMenu"] as Win.UltraWinToolbars.PopupMenuTool;
            // The TileSizes list is added at run time and refilled for each right-clicked tile by
            // VerifyTileSizeTools; IsFirstInGroup places it in its own group below the tile
            // commands.
            Win.UltraWinToolbars.ListTool listTool = new Win.UltraWinToolbars.ListTool("TileSizes");
            this.ultraToolbarsManager1.Tools.Add(listTool);
            ctxMenu.Tools.AddTool(listTool.Key);

            ctxMenu.Tools[listTool.Key].InstanceProps.IsFirstInGroup = true;

            // timer for scrolling the live tile view during a drag operation
            this.scrollTimer = Utilities.CreateTimer();
            // 100 ms between ticks; each tick scrolls by at most DragScrollAreaWidth pixels.
            this.scrollTimer.Interval = 100;
            this.scrollTimer.Tick += new EventHandler(scrollTimer_Tick);

            // Builds the tree, then selects the control itself, which puts the proxy into the
            // property grid.
            this.PopulatePropertyGridTree();
            this.SetSelectedObject(this.ultraLiveTileView1);

            // Subscribed after setup so that the copy and the initial selection above do not mark
            // the dialog as changed.
            this.ultraLiveTileView1.PropertyChanged += new Win.PropertyChangedEventHandler(ultraLiveTileView1_PropertyChanged);
        } 
        #endregion // InitializeUI
        #region TileButtonCreationFilter
        /// <summary>
        /// Gets the tile creation filter
        /// </summary>
        internal TileButtonCreationFilter TileButtonCreationFilter
        {
            // Created once on first access with the edit button and tile tips turned on; the click
            // subscription made here is removed in Dispose.
            get
            {
                if (this.tileButtonCreationFilter == null)
                {
                    this.tileButtonCreationFilter = new TileButtonCreationFilter();
                    this.tileButtonCreationFilter.ShowEditButton = true;
                    this.tileButtonCreationFilter.ShowTileTips = true;
                    this.tileButtonCreationFilter.TileButtonClicked += new EventHandler<TileButtonCreationFilter.TileButtonClickEventArgs>(tileButtonCreationFilter_TileButtonClicked);
                }

                return this.tileButtonCreationFilter;
            }
        }
        #endregion //TileButtonCreationFilter
        #region LiveTileViewDesignerDrawFilter
        /// <summary>
        /// Gets an object that will be used to highlight a drop
        /// target.
        /// </summary>
        internal LiveTileViewDesignerDrawFilter LiveTileViewDesignerDrawFilter
        {
            // Created on first access; UpdateDropHighlight sets its HighlightElement and
            // ClearDropHighlight clears it, each followed by an Invalidate so the change is
            // painted.
            get
            {
                if (this.liveTileViewDesignerDrawFilter == null)
                {
                    this.liveTileViewDesignerDrawFilter = new LiveTileViewDesignerDrawFilter();
                }

                return this.liveTileViewDesignerDrawFilter;
            }
        }
        #endregion //LiveTileViewDesignerDrawFilter
        #region ToolTip
        /// <summary>
        /// A tool tip used to indicate which group and tile will be created.
        /// </summary>
        internal Infragistics.Win.ToolTip ToolTip
        {
            // Created on first access with formatted text display; ShowDropTargetToolTip reads
            // this property before it uses the backing field directly.
            get
            {
                if (this.toolTip == null)
                {
                    this.toolTip = new Infragistics.Win.ToolTip(this);
                    this.toolTip.DisplayStyle = ToolTipDisplayStyle.FormattedText;
                }

                return this.toolTip;
            }
        } 
        #endregion // ToolTip
        #region UltraLiveTileViewProxy
        private UltraLiveTileViewProxy UltraLiveTileViewProxy
        {
            // Built on first request around the working copy and reused afterwards, so it always
            // wraps the instance created in InitializeUI.
            get
            {
                if (this.ultraLiveTileViewProxy == null)
                {
                    this.ultraLiveTileViewProxy = new UltraLiveTileViewProxy(this.ultraLiveTileView1);
                }

                return this.ultraLiveTileViewProxy;
            }
        }
        #endregion //UltraLiveTileViewProxy

        #endregion //Initialization methods

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose once components exist;
            // each filter is disposed only if its property was ever read.
            if (disposing && (this.components != null))
            {
                this.settings.Dispose();
                this.settings = null;

                this.components.Dispose();

                if (this.liveTileViewDesignerDrawFilter != null)
                    this.liveTileViewDesignerDrawFilter.Dispose();

                if (this.tileButtonCreationFilter != null)
                {
                    // The handler is detached before disposing so the filter no longer holds a
                    // reference back to this form.
                    this.tileButtonCreationFilter.TileButtonClicked -= new EventHandler<TileButtonCreationFilter.TileButtonClickEventArgs>(tileButtonCreationFilter_TileButtonClicked);
                    this.tileButtonCreationFilter.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion //Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the design-time controls: the working copy panel filling the form,
        /// a right-hand dock area with Templates and Properties tabs (Properties selected), and a
        /// bottom bar with OK, Cancel and Apply. It also sets up the toolbars manager with the tile
        /// and group context menus plus an F4 Properties Window tool. The read-only text editor
        /// uses the hidden tree as its drop-down control, and the dock layout is saved under a
        /// settings key and loaded before EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveTileViewDesignerForm));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("a27246b9-3ccb-4ba7-883e-18072617f8f1"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("0c180e83-cb89-4441-829f-6a913f7bd511"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a27246b9-3ccb-4ba7-883e-18072617f8f1"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c75827a0-2268-4470-b44b-d246ad17ef0e"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a27246b9-3ccb-4ba7-883e-18072617f8f1"), -1);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TileContextMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Tile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Tile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Tile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("GroupContextMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Tile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Tile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Tile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Properties Window");
            this.trePropertyGrid = new Infragistics.Win.UltraWinTree.UltraTree();
            this.pnlTemplates = new Infragistics.Win.Misc.UltraPanel();
            this.pnlProperties = new Infragistics.Win.Misc.UltraPanel();
            this.txtPropertyGrid = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLiveTileView1 = new Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView();
            this.pnlLiveTileView = new Infragistics.Win.Misc.UltraPanel();
            this.pnlBottom = new Infragistics.Win.OuterDockPanel();
            this.btnApply = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._LiveTileViewDesignerFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.trePropertyGrid)).BeginInit();
            this.pnlTemplates.SuspendLayout();
            this.pnlProperties.ClientArea.SuspendLayout();
            this.pnlProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPropertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraLiveTileView1)).BeginInit();
            this.pnlLiveTileView.ClientArea.SuspendLayout();
            this.pnlLiveTileView.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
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
            // pnlTemplates
            // 
            this.pnlTemplates.Location = new System.Drawing.Point(0, 18);
            this.pnlTemplates.Name = "pnlTemplates";
            this.pnlTemplates.Size = new System.Drawing.Size(224, 286);
            this.pnlTemplates.TabIndex = 3;
            // 
            // pnlProperties
            // 
            // 
            // pnlProperties.ClientArea
            // 
            this.pnlProperties.ClientArea.Controls.Add(this.trePropertyGrid);
            this.pnlProperties.ClientArea.Controls.Add(this.txtPropertyGrid);
            this.pnlProperties.Location = new System.Drawing.Point(0, 18);
            this.pnlProperties.Name = "pnlProperties";
            this.pnlProperties.Size = new System.Drawing.Size(224, 286);
            this.pnlProperties.TabIndex = 2;
            // 
            // txtPropertyGrid
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.txtPropertyGrid.Appearance = appearance1;
            this.txtPropertyGrid.BackColor = System.Drawing.Color.White;
            dropDownEditorButton1.Control = this.trePropertyGrid;
            this.txtPropertyGrid.ButtonsRight.Add(dropDownEditorButton1);
            this.txtPropertyGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.txtPropertyGrid.Name = "txtPropertyGrid";
            this.txtPropertyGrid.ReadOnly = true;
            this.txtPropertyGrid.Size = new System.Drawing.Size(224, 21);
            this.txtPropertyGrid.TabIndex = 0;
            this.txtPropertyGrid.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.txtPropertyGrid_BeforeEditorButtonDropDown);
            this.txtPropertyGrid.Enter += new System.EventHandler(this.txtPropertyGrid_Enter);
            this.txtPropertyGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPropertyGrid_KeyDown);
            this.txtPropertyGrid.Resize += new System.EventHandler(this.txtPropertyGrid_Resize);
            // 
            // ultraLiveTileView1
            // 
            this.ultraLiveTileView1.Location = new System.Drawing.Point(0, 0);
            this.ultraLiveTileView1.Name = "ultraLiveTileView1";
            this.ultraLiveTileView1.Size = new System.Drawing.Size(0, 0);
            this.ultraLiveTileView1.TabIndex = 0;
            // 
            // pnlLiveTileView
            // 
            // 
            // pnlLiveTileView.ClientArea
            // 
            this.pnlLiveTileView.ClientArea.Controls.Add(this.ultraLiveTileView1);
            this.pnlLiveTileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLiveTileView.Location = new System.Drawing.Point(0, 0);
            this.pnlLiveTileView.Name = "pnlLiveTileView";
            this.pnlLiveTileView.Size = new System.Drawing.Size(533, 326);
            this.pnlLiveTileView.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.btnApply);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 326);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(762, 40);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.White;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance2.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackgroundDisabled")));
            this.btnApply.Appearance = appearance2;
            this.btnApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnApply.Enabled = false;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.btnApply.HotTrackAppearance = appearance3;
            this.btnApply.Location = new System.Drawing.Point(646, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.ShowOutline = false;
            this.btnApply.Size = new System.Drawing.Size(96, 24);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnApply.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnApply.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.White;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackgroundDisabled")));
            this.btnCancel.Appearance = appearance4;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.btnCancel.HotTrackAppearance = appearance5;
            this.btnCancel.Location = new System.Drawing.Point(544, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowOutline = false;
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.ForeColorDisabled = System.Drawing.Color.White;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            appearance6.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackgroundDisabled")));
            this.btnOk.Appearance = appearance6;
            this.btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.btnOk.HotTrackAppearance = appearance7;
            this.btnOk.Location = new System.Drawing.Point(442, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShowOutline = false;
            this.btnOk.Size = new System.Drawing.Size(96, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CompressUnpinnedTabs = false;
            this.ultraDockManager1.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManager1.DefaultPaneSettings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.pnlTemplates;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(539, 160, 136, 132);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Templates";
            dockableControlPane2.Control = this.pnlProperties;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(539, 12, 136, 132);
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "Properties";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
            dockAreaPane1.SelectedTabIndex = 1;
            dockAreaPane1.Size = new System.Drawing.Size(224, 326);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.SaveSettings = true;
            this.ultraDockManager1.SettingsKey = "LiveTileViewDesignerForm.ultraDockManager1";
            this.ultraDockManager1.ShowCloseButton = false;
            // 
            // _LiveTileViewDesignerFormUnpinnedTabAreaLeft
            // 
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft.Name = "_LiveTileViewDesignerFormUnpinnedTabAreaLeft";
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 326);
            this._LiveTileViewDesignerFormUnpinnedTabAreaLeft.TabIndex = 4;
            // 
            // _LiveTileViewDesignerFormUnpinnedTabAreaRight
            // 
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(762, 0);
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight.Name = "_LiveTileViewDesignerFormUnpinnedTabAreaRight";
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 326);
            this._LiveTileViewDesignerFormUnpinnedTabAreaRight.TabIndex = 5;
            // 
            // _LiveTileViewDesignerFormUnpinnedTabAreaTop
            // 
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop.Name = "_LiveTileViewDesignerFormUnpinnedTabAreaTop";
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(762, 0);
            this._LiveTileViewDesignerFormUnpinnedTabAreaTop.TabIndex = 6;
            // 
            // _LiveTileViewDesignerFormUnpinnedTabAreaBottom
            // 
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 326);
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom.Name = "_LiveTileViewDesignerFormUnpinnedTabAreaBottom";
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(762, 0);
            this._LiveTileViewDesignerFormUnpinnedTabAreaBottom.TabIndex = 7;
            // 
            // _LiveTileViewDesignerFormAutoHideControl
            // 
            this._LiveTileViewDesignerFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LiveTileViewDesignerFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._LiveTileViewDesignerFormAutoHideControl.Name = "_LiveTileViewDesignerFormAutoHideControl";
            this._LiveTileViewDesignerFormAutoHideControl.Owner = this.ultraDockManager1;
            this._LiveTileViewDesignerFormAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._LiveTileViewDesignerFormAutoHideControl.TabIndex = 8;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(533, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(229, 326);
            this.windowDockingArea1.TabIndex = 9;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.pnlTemplates);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.ultraDockManager1;
            this.dockableWindow2.Size = new System.Drawing.Size(224, 306);
            this.dockableWindow2.TabIndex = 14;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.pnlProperties);
            this.dockableWindow1.Location = new System.Drawing.Point(5, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(224, 306);
            this.dockableWindow1.TabIndex = 15;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedPropsInternal.Caption = "TileContextMenu";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            popupMenuTool2.SharedPropsInternal.Caption = "GroupContextMenu";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5});
            buttonTool6.SharedPropsInternal.Caption = "Delete Tile";
            buttonTool7.SharedPropsInternal.Caption = "Duplicate Tile";
            buttonTool8.SharedPropsInternal.Caption = "Edit Tile...";
            buttonTool9.SharedPropsInternal.Caption = "Delete Group";
            buttonTool10.SharedPropsInternal.Caption = "Duplicate Group";
            buttonTool11.SharedPropsInternal.Caption = "Properties Window";
            buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _LiveTileViewDesignerForm_Toolbars_Dock_Area_Left
            // 
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.Name = "_LiveTileViewDesignerForm_Toolbars_Dock_Area_Left";
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 326);
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LiveTileViewDesignerForm_Toolbars_Dock_Area_Right
            // 
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(762, 0);
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.Name = "_LiveTileViewDesignerForm_Toolbars_Dock_Area_Right";
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 326);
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
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(762, 0);
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom
            // 
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 326);
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.Name = "_LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom";
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(762, 0);
            this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // LiveTileViewDesignerForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(762, 366);
            this.Controls.Add(this._LiveTileViewDesignerFormAutoHideControl);
            this.Controls.Add(this.pnlLiveTileView);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._LiveTileViewDesignerFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._LiveTileViewDesignerFormUnpinnedTabAreaTop);
            this.Controls.Add(this._LiveTileViewDesignerFormUnpinnedTabAreaRight);
            this.Controls.Add(this._LiveTileViewDesignerFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this._LiveTileViewDesignerForm_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "LiveTileViewDesignerForm";
            this.Text = "LiveTileViewDesignerForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LiveTileViewDesignerForm_FormClosing);
            this.Load += new System.EventHandler(this.LiveTileViewDesignerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trePropertyGrid)).EndInit();
            this.pnlTemplates.ResumeLayout(false);
            this.pnlProperties.ClientArea.ResumeLayout(false);
            this.pnlProperties.ClientArea.PerformLayout();
            this.pnlProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPropertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraLiveTileView1)).EndInit();
            this.pnlLiveTileView.ClientArea.ResumeLayout(false);
            this.pnlLiveTileView.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.Configuration.IPersistComponentSettings)(this.ultraDockManager1)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion //Windows Form Designer generated code

        #region Methods

        #region Private Methods

        #region BeginTransaction

        /// <summary>
        /// Opens the designer unit of work used by CommitChanges. Both services come from the
        /// form's GetService and either may be null: without a host no transaction is created, and
        /// without the change service no change events are raised. Raising changing and changed
        /// marks the target as modified, and switching notifications off keeps the bulk copy that
        /// follows from being reported piece by piece.
        /// </summary>
        private void BeginTransaction()
        {
            // I want the changes to the liveTileViewBeingDesigned to make changes to the code, 
            // so if this is a component on a Form, I need to go throught the IDesigner service
            // of that form to make all the changes.
            // If I don't do it this way, I won't make any code changes, and my changes will 
            // happen at runtime only. 
            // My tests are that this will only happen if the component that we are using the
            // designer is on an extender, otherwise it will work just fine if the control is 
            // added directly on the form.
            this.componentService = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            this.designerHostService = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

            // This begins the transaction
            if (designerHostService != null)
            {
                this.transaction = designerHostService.CreateTransaction(SR.GetString("UltraLiveTileViewDesignerTransactionName"));
            }

            // This is where I add a new unit of work to the transaction
            if (componentService != null)
            {
                componentService.OnComponentChanging(this.liveTileViewBeingDesigned, null);
                componentService.OnComponentChanged(this.liveTileViewBeingDesigned, null, null, null);
            }

            // Tell liveTileViewBeingDesigned to stop sending notifications to the designer.
            // We don't need them since we are going to regerate the LiveTilesViewName.Designer.cs file 
            // in a row. We will copy the complete information from the designer here.
            this.liveTileViewBeingDesigned.DesignerChangeNotificationsDisabled = true;
        }
        #endregion //BeginTransaction

        #region CommitTransaction

        /// <summary>
        /// Must follow BeginTransaction. Notifications are turned back on before the commit so the
        /// designed control reports changes normally again; with no transaction only the flag is
        /// reset.
        /// </summary>
        private void CommitTransaction()
        {
            // Return the designer back to its normal mode, sending notifications
            // for every change to the code file.
            this.liveTileViewBeingDesigned.DesignerChangeNotificationsDisabled = false;

            if (this.transaction != null)
            {
                // And finish the transaction. This means regenerate the LiveTilesViewName.Designer.cs file
                // in a row. To persist all the changes that we made in the copied information.
                this.transaction.Commit();
            }
        }
        #endregion //CommitTransaction

        #region CancelTransaction

        /// <summary>
        /// Restores notifications like CommitTransaction, but cancels the transaction so the
        /// designer discards the unit of work.
        /// </summary>
        private void CancelTransaction()
        {
            // Return the designer back to its normal mode, sending notifications
            // for every change to the code file.
            this.liveTileViewBeingDesigned.DesignerChangeNotificationsDisabled = false;

            if (this.transaction != null)
            {
                // And cancel the transaction.
                this.transaction.Cancel();
            }
        }
        #endregion //CancelTransaction

        #region CommitChanges

        /// <summary>
        /// Shared by OK, Apply and a confirmed cancel. Begin, copy and commit run in this order so
        /// the copy happens inside the transaction with notifications off; after Apply the working
        /// copy stays open for further edits.
        /// </summary>
        private void CommitChanges()
        {
            this.BeginTransaction();

            // Since changes where made directly to the temp tile view, we must copy it back to the actual one
            this.CopyLiveTileView(this.ultraLiveTileView1, this.liveTileViewBeingDesigned);

            this.CommitTransaction();
        } 
        #endregion //CommitChanges

        #region CopyLiveTileView
        /// <summary>
        /// Copies the whole state by saving the source as XML into a memory stream and loading it
        /// into dest; the stream is rewound first, because writing leaves its position at the end
        /// of the data.
        /// </summary>
        private void CopyLiveTileView(UltraLiveTileView source, UltraLiveTileView dest)
        {
            System.IO.MemoryStream xmlstrm = new System.IO.MemoryStream();
            source.SaveAsXml(xmlstrm);
            xmlstrm.Position = 0;

            dest.LoadFromXml(xmlstrm);
        } 
        #endregion // CopyLiveTileView

        #region ClosePropertyGridDropDown
        /// <summary>
        /// The text editor's first right button is the drop-down set up in InitializeComponent,
        /// whose control is the tree; CloseUp hides the tree.
        /// </summary>
        private void ClosePropertyGridDropDown()
        {
            Win.UltraWinEditors.DropDownEditorButton button = this.txtPropertyGrid.ButtonsRight[0] as Win.UltraWinEditors.DropDownEditorButton;
            button.CloseUp();
        }
        #endregion //ClosePropertyGridDropDown

        #region DoDragScroll
        private delegate void dragScrollDelegate(int value);
        /// <summary>
        /// Adds value to the horizontal scroll position, with negative values moving left; for
        /// example at ScrollPos.X 300 a value of -15 requests 285. No range check is made here.
        /// </summary>
        private void DoDragScroll(int value)
        {
            // This is called from the scroll timer's Tick
            // event handler at a desired interval.
            if (this.isInOnDragMove || this.killDragScroll == true)
                return;

            int deltaValue = value;

            UltraWinLiveTileView.Internal.ScrollManager scrollManager = this.ultraLiveTileView1.ScrollManager;

            int x = scrollManager.ScrollPos.X;
            x += deltaValue;
            scrollManager.SetHScrollValue(x);
        }
        #endregion DoDragScroll

        #region FindNodeByContext
        /// <summary>
        /// Finds the tree node for an object. If the first search fails, the tree is rebuilt once
        /// and searched again, because groups and tiles added or removed in the working copy are
        /// not reflected until a rebuild. Returns null for a null context or when the object is
        /// still missing.
        /// </summary>
        private UltraTreeNode FindNodeByContext(object context)
        {
            if (context == null)
                return null;

            UltraTreeNode node = LiveTileViewDesignerForm.FindNodeByContext(this.trePropertyGrid.Nodes, context);

            // If the context was not found, repopulate the property grid tree because
            // the grid may not be in sync.
            //
            if (node == null)
            {
                // Repopulate the tree.
                this.PopulatePropertyGridTree();

                // Try finding the node again.
                node = LiveTileViewDesignerForm.FindNodeByContext(this.trePropertyGrid.Nodes, context);
            }

            return node;
        }

        /// <summary>
        /// Depth-first search by reference equality. The foreach casts every node to
        /// LiveTileObjectNode, so the tree must hold only that type, which is all
        /// PopulatePropertyGridTree adds.
        /// </summary>
        private static UltraTreeNode FindNodeByContext(TreeNodesCollection nodes, object context)
        {
            foreach (LiveTileObjectNode node in nodes)
            {
                // Found the match.
                //
                if (node.Context == context as object)
                    return node;

                // Perform the recursive search.
                //
                UltraTreeNode foundNode = FindNodeByContext(node.Nodes, context);
                if (foundNode != null)
                    return foundNode;
            }

            return null;
        }
        #endregion //FindNodeByContext

        #region GetDropTargetData

        /// <summary>
        /// Returns null when the drag carries no template info, which UpdateDropHighlight treats as
        /// a refused drop. Otherwise it converts the event's screen point to client coordinates and
        /// finds the element there. The tile and group above that element, either of which may be
        /// null, are handed to DropData, which works out the target in its constructor.
        /// </summary>
        private DropData GetDropTargetData(UltraLiveTileView liveTileView, DragEventArgs e)
        {
            TemplatePickerUserControl.TileTemplateInfoEventArgs args;
            if (e.Data.GetDataPresent(typeof(TemplatePickerUserControl.TileTemplateInfoEventArgs)))
            {
                args = e.Data.GetData(typeof(TemplatePickerUserControl.TileTemplateInfoEventArgs)) as TemplatePickerUserControl.TileTemplateInfoEventArgs;
            }
            else
            {
                return null;
            }

            Point screenPoint = new Point(e.X, e.Y);
            Point clientPoint = liveTileView.PointToClient(screenPoint);

            UIElement element = liveTileView.UIElement.ElementFromPoint(clientPoint);
            TileBase tile = element.GetContext(typeof(TileBase)) as TileBase;
            TileGroup group = element.GetContext(typeof(TileGroup)) as TileGroup;

            return new DropData(args.TileTemplateInfo, element, tile, group);
        }
        #endregion //GetDropTargetData
		
        #region HideDropTargetToolTip
		/// <summary>
		/// Hides the tooltip
		/// </summary>
        internal void HideDropTargetToolTip()
        {
            // Reading the property creates the tooltip if needed. The remembered element is reset
            // only when a visible tip is hidden, so the next show for that element is not skipped.
            Infragistics.Win.ToolTip toolTip = this.ToolTip;
            if (toolTip.IsVisible)
            {
                toolTip.Hide();
                this.lastToolTipDropTargetElement = null;
            }
        }
        #endregion //HideDropTargetToolTip

        #region PopulatePropertyGridTree

        /// <summary>
        /// Rebuilds the tree from the working copy. The root node for the control is created once
        /// and kept; its children are cleared and recreated, one node per group with one child per
        /// tile, in collection order. The grid's current object is reselected in the new tree, but
        /// with several objects selected the context is null and nothing is reselected. Does
        /// nothing before the property grid exists.
        /// </summary>
        private void PopulatePropertyGridTree()
        {
            if (this.propertyGrid == null)
                return;

            UltraTreeNode node;
            TreeNodesCollection nodes = this.trePropertyGrid.Nodes;
            if (nodes.Count > 0)
            {
                node = nodes[0];
            }
            else
            {
                node = new LiveTileObjectNode(this.ultraLiveTileView1);
                node.Key = CONTROLNODE;
                // The root shows the designed control's name; LiveTileObjectNode.Text returns an
                // explicit text before trying any fallback.
                node.Text = this.liveTileViewBeingDesigned.Name;
                nodes.Add(node);
            }

            // Get the object which is currently selected in the property grid
            //
            object currentContext = this.propertyGrid.SelectedObjects.Length > 1 ? null : this.propertyGrid.SelectedObject;

            // Start by clearing all the nodes under CONTROL NODE.
            //
            node.Nodes.Clear();
            
            foreach (Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroup in this.ultraLiveTileView1.Groups)
            {
                LiveTileObjectNode groupNode = new LiveTileObjectNode(tileGroup);
                node.Nodes.Add(groupNode);

                if (tileGroup == currentContext)
                {
                    // Selecting the node can raise AfterSelect, which applies the same object to
                    // the grid again or is absorbed by the guard in SetSelectedObject.
                    this.trePropertyGrid.ActiveNode = groupNode;
                    groupNode.Selected = true;
                }

                foreach (Infragistics.Win.UltraWinLiveTileView.TileBase tile in tileGroup.Tiles)
                {
                    LiveTileObjectNode tileNode = new LiveTileObjectNode(tile);
                    groupNode.Nodes.Add(tileNode);

                    if (tile == currentContext)
                    {
                        this.trePropertyGrid.ActiveNode = tileNode;
                        tileNode.Selected = true;
                    }
                }
            }

            // We should always expand...
            //
            this.trePropertyGrid.ExpandAll(ExpandAllType.Always);
        }
        #endregion //PopulatePropertyGridTree
		
        #region SelectTile
		/// <summary>
		/// Selects the specificed tile
		/// </summary>
		/// <param name="tile">The tile to select</param>
        private void SelectTile(TileBase tile)
        {
            // Changing SelectedTiles raises TileSelectionChanged, which reaches SetSelectedObject
            // and can lead back here, so a nested call returns at once.
            if (this.inSelectTile == true)
                return;

            this.inSelectTile = true;

            try
            {
                // Reads the tile's Selected state bit; a tile that is already selected is left
                // alone, so clicking it again keeps any other selected tiles.
                bool isSelected = (UIElementState.Selected == (tile.State & UIElementState.Selected));

                if (isSelected == false)
                {
                    // Since we need to select a single tile, clear the current selection
                    this.ultraLiveTileView1.SelectedTiles.Clear();

                    this.ultraLiveTileView1.SelectedTiles.Add(tile);
                }
            }
            finally
            {
                this.inSelectTile = false;
            }
        }
        #endregion //SelectTile

        #region ShowDropTargetToolTip
        /// <summary>
        /// Returns true only when a tip is shown. Missing text or a missing target hides any tip
        /// and returns false. The same target as last time returns false without showing again,
        /// which stops the tip from flickering on every DragOver.
        /// </summary>
        internal bool ShowDropTargetToolTip(DropData dropData)
        {
            string toolTipText = dropData.ToolTipText;
            UIElement element = dropData.DropTargetElement;

            if (string.IsNullOrEmpty(toolTipText) || dropData.DropTargetElement == null)
            {
                this.HideDropTargetToolTip();
                return false;
            }

            // This is so we don't re-flicker the tooltip
            if (this.lastToolTipDropTargetElement == dropData.DropTargetElement)
                return false;

            this.ToolTip.ToolTipText = toolTipText;
            
            // Limit the tooltip to within the visible area of the live tile view and then
            // avoid showing it over the entire screen (in some cases the control may be bigger than the screen).
            //
            Rectangle rectWithinTargetElement = element.Rect;
            // The tip's exclusion area is the target element clipped to the control's own element,
            // converted to screen coordinates. The tip is anchored at the element's top-left
            // corner and may be as wide as the working area of the screen holding that point.
            rectWithinTargetElement.Intersect(element.ControlElement.Rect);
            rectWithinTargetElement = this.ultraLiveTileView1.RectangleToScreen(rectWithinTargetElement);
            
            Point point = this.ultraLiveTileView1.PointToScreen(element.Rect.Location);
            Screen screen = Utilities.ScreenFromPoint(point);

            // Uses the field directly; it is non-null because the ToolTip property was read above.
            toolTip.Show(point, screen.WorkingArea.Width, true, true, true, rectWithinTargetElement, false, true);

            this.lastToolTipDropTargetElement = element;

            return true;
        } 
        #endregion //ShowDropTargetToolTip
		
        #region ShowTileEditorDialog
		/// <summary>
		/// Shows the tile editor dialog
		/// </summary>
		/// <param name="tile">The tile to be edited ins the dialog</param>
        internal void ShowTileEditorDialog(TileBase tile)
        {
            // The editor works on the tile object itself. It is shown through IUIService when the
            // form's GetService provides one, otherwise modally over this form, and the using
            // block disposes it after either path.
            using (TileEditorDialog dlgEditor = new TileEditorDialog(tile))
            {
                IUIService uiService = this.GetService(typeof(IUIService)) as IUIService;
                if (uiService != null)
                    uiService.ShowDialog(dlgEditor);
                else
                    dlgEditor.ShowDialog(this);
            }
        } 
        #endregion //ShowTileEditorDialog

        #region SetSelectedObject

        /// <summary>
        /// Points the property grid at obj and brings the tree, the read-only text box and the
        /// working copy's tile selection into line. A TileBase array goes straight to the grid as a
        /// multi-selection with blank text and no tree or tile change. The control itself is shown
        /// through the proxy. Null, or an object with no node even after a rebuild, clears the text
        /// and the tile selection. A tile node selects that tile, and any other node clears the
        /// tile selection.
        /// </summary>
        private void SetSelectedObject(object obj)
        {
            // The tree and tile selection changes below raise AfterSelect and
            // TileSelectionChanged, which call back into this method.
            if (this.inSetSelectedObject == true)
                return;

            this.inSetSelectedObject = true;

            try
            {
                if (obj is TileBase[])
                {
                    this.propertyGrid.SelectedObjects = (object[])obj;
                    this.txtPropertyGrid.Text = null;
                    return;
                }

                // if it is the control then use a facade which controls what the user does
                if (obj is UltraLiveTileView)
                {
                    this.propertyGrid.SelectedObject = this.UltraLiveTileViewProxy;
                }
                else
                    this.propertyGrid.SelectedObject = obj;

                if (obj == null)
                {
                    this.txtPropertyGrid.Text = null;
                    this.ultraLiveTileView1.SelectedTiles.Clear();
                    return;
                }

                UltraTreeNode node = this.FindNodeByContext(obj);

                if (node == null)
                {
                    this.txtPropertyGrid.Text = null;
                    this.ultraLiveTileView1.SelectedTiles.Clear();
                    return;
                }

                this.trePropertyGrid.ActiveNode = node;
                node.Selected = true;

                this.txtPropertyGrid.Text = node.Text;

                LiveTileObjectNode lrirNode = node as LiveTileObjectNode;

                if (lrirNode != null)
                {
                    TileBase tile = lrirNode.ContextAsTile;
                    if (tile != null)
                    {
                        this.SelectTile(tile);
                    }
                    else
                    {
                        this.ultraLiveTileView1.SelectedTiles.Clear();
                    }
                }
                else
                {
                    this.ultraLiveTileView1.SelectedTiles.Clear();
                }
            }
            finally
            {
                this.inSetSelectedObject = false;
            }
        }
        #endregion // SetSelectedObject

        #region StartDragTimer

        private void StartDragTimer()
        {
            // Start and stop both check Enabled first, so repeated calls leave the timer as it is.
            if ( !this.scrollTimer.Enabled )
                this.scrollTimer.Start();
        }
        #endregion //StartDragTimer
		
        #region StopDragTimer
        private void StopDragTimer()
        {
            if (this.scrollTimer.Enabled)
                this.scrollTimer.Stop();
        }
        #endregion //StopDragTimer
		
        #region ClearDropHighlight
        /// <summary>
        /// Removes the highlight, repaints so it disappears, and hides the tooltip; called on drop,
        /// on drag leave and on a cancelled template drag.
        /// </summary>
        private void ClearDropHighlight()
        {
            this.LiveTileViewDesignerDrawFilter.HighlightElement = null;
            this.ultraLiveTileView1.Invalidate();

            // Hide the tooltip
            this.HideDropTargetToolTip();
        }
        #endregion //ClearDropHighlight
		
        #region UpdateDropHighlight
		/// <summary>
		/// Determines whether a drop is allowed and sets the highlight and the tooltip
		/// </summary>
		/// <param name="e">Drag event args</param>
        private void UpdateDropHighlight(DragEventArgs e)
        {
            // Effect None refuses the drop when the data carries no template or the template has
            // no type, and in that case the previous highlight and tooltip stay as they were.
            // Otherwise Copy is offered and the highlight follows.
            DropData dropData = this.GetDropTargetData(this.ultraLiveTileView1, e);

            if (dropData == null || dropData.IsValidDropPoint == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Copy;

            this.UpdateDropHighlight(dropData);
        }

		/// <summary>
		/// Sets the highlight and the tooltip
		/// </summary>
		/// <param name="dropData">Defines information about where to drop
		/// and what information should be shown in a tooltip</param>
        private void UpdateDropHighlight(DropData dropData)
        {
            // HighlightElement is null for a drop on the background, so only the tooltip marks
            // that case; Invalidate repaints with the new highlight.
            this.LiveTileViewDesignerDrawFilter.HighlightElement = dropData.HighlightElement;
            this.ultraLiveTileView1.Invalidate();

            this.ShowDropTargetToolTip(dropData);
        }
        #endregion //UpdateDropHighlight

        #region VerifyTileSizeTools
        /// <summary>
        /// Refills the TileSizes list for one tile: one item per TileSize value in enum order,
        /// keyed by its name and carrying the size in Value for ToolClick. Each item is enabled
        /// only when the tile reports the size as available, and the tile's current size is
        /// preselected.
        /// </summary>
        private void VerifyTileSizeTools(TileBase tile)
        {
            Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager = this.ultraToolbarsManager1;

            Win.UltraWinToolbars.ListTool listTool = toolbarsManager.Tools["TileSizes"] as Win.UltraWinToolbars.ListTool;
            listTool.ListToolItems.Clear();

            foreach (TileSize size in (TileSize[])Enum.GetValues(typeof(TileSize)))
            {
                // Create an item for the current size
                string key = size.ToString();

                Win.UltraWinToolbars.ListToolItem item = listTool.ListToolItems.Add(key);

                // Store the size so we can detect it in the ToolClick event
                item.Value = size;

                item.Text = SR.GetString("LiveTileDesigner_TileContextMenu_TileSize",
                    Infragistics.Win.UltraWinLiveTileView.TileBase.ToDisplayString(size));

                item.Enabled = tile.IsSizeAvailable(size, true);

                if (tile.CurrentSize == size)
                {
                    // Prevent the tools from being synchronized while we call this method to
                    // avoid infinite recursion.
                    toolbarsManager.EventManager.SetEnabled(Win.UltraWinToolbars.ToolbarEventIds.SynchronizedToolInstanceProperty, false);
                    try
                    {
                        listTool.SetSelectedItem(item);
                    }
                    finally
                    {
                        toolbarsManager.EventManager.SetEnabled(Win.UltraWinToolbars.ToolbarEventIds.SynchronizedToolInstanceProperty, true);
                    }
                }
            }
        }
        #endregion //VerifyTileSizeTools

        #endregion //Private Methods

        #endregion //Methods

        #region Events

        #region Form events

        private void LiveTileViewDesignerForm_Load(object sender, EventArgs e)
        {

        }


        #region OnClosing

        /// <summary>
        /// Only a close with DialogResult Cancel while Apply is enabled asks the user. Cancel in
        /// the message box keeps the form open, Yes commits before closing, and No closes without
        /// copying anything back. OK commits in its click handler, and its DialogResult of OK skips
        /// the prompt.
        /// </summary>
        private void LiveTileViewDesignerForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (this.DialogResult == DialogResult.Cancel)
            {
                // check if we should ask
                if (this.btnApply.Enabled)
                {
                    // ask the user if they really want to leave the properties unsaved
                    string title;
                    string body;

                    title = SR.GetString("LiveTileViewDesigner_ConfirmCancelTitle");

                    body = SR.GetString("LiveTileViewDesigner_ConfirmCancelText");

                    DialogResult dialogResult = UltraMessageBox.UltraMessageBoxManager.Show(this, body, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                    switch (dialogResult)
                    {
                        case DialogResult.Cancel:
                            {
                                e.Cancel = true;
                                break;
                            }
                        case DialogResult.Yes:	// save pending changes
                            {
                                this.CommitChanges();
                                break;
                            }
                    }
                }
            }
        }
        #endregion //OnClosing

        #endregion //Form events

        #region Button events

        #region btnOk_Click

        /// <summary>
        /// Copies the working copy back; the button's DialogResult of OK then closes the dialog.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            CommitChanges();
        }
        #endregion //btnOk_Click

        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            
        }
        #endregion //btnCancel_Click

        #region btnApply_Click

        /// <summary>
        /// Commits without closing; with Apply disabled again, a later Cancel closes without asking
        /// until something changes.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.CommitChanges();
            this.btnApply.Enabled = false;
        }
        #endregion //btnApply_Click

        #endregion //Button events

        #region Components events

        #region scrollTimer_Tick
        /// <summary>
        /// Scrolls when the last drag point is within DragScrollAreaWidth of either edge of the
        /// control element. With a width of 20 and an element spanning 0 to 500, the strips are 0
        /// to 20 and 480 to 500. A point at X 5 gives delta -15, one at 490 gives 10, and one at
        /// 250 gives 0, so nothing happens. A point beyond an edge, such as 530, gives 50, which is
        /// clamped to 20.
        /// </summary>
        private void scrollTimer_Tick(object sender, EventArgs e)
        {
            int scrollTolerance = this.ultraLiveTileView1.InternalMetrics.DragScrollAreaWidth;

            Rectangle leftRect = this.ultraLiveTileView1.UIElement.Rect;
            Rectangle rightRect = leftRect;

            leftRect.Width = scrollTolerance;
            rightRect.X = rightRect.Right - scrollTolerance;
            rightRect.Width = scrollTolerance;

            Point point = this.currentLocation;

            int delta = 0;

            if (point.X < leftRect.Right)
            {
                delta = (leftRect.Right - point.X) * -1;
            }
            else
                if (point.X > rightRect.Left)
            {
                delta = point.X - rightRect.Left;
            }

            // This will check to see if the mouse has been dragged
            // left or right, into the drag scroll area. If so, it calculates
            // a delta out of how far in the mouse is from the edge of
            // the drag scroll area.
            if (delta != 0)
            {
                int direction = delta < 0 ? -1 : 1;
                int deltaValue = Math.Abs(delta);

                deltaValue = Math.Min(deltaValue, scrollTolerance);

                // Scrolling is attempted only while the control has a handle and is not disposed.
                if (this.ultraLiveTileView1.IsHandleCreated && !this.ultraLiveTileView1.IsDisposed)
                    this.DoDragScroll(deltaValue * direction);
            }
        }
        #endregion scrollTimer_Tick

        #region templatePickerUserControl_TileTemplateDragCancelled
        /// <summary>
        /// Resets the drag state the same way DragLeave does.
        /// </summary>
        private void templatePickerUserControl_TileTemplateDragCancelled(object sender)
        {
            this.StopDragTimer();
            this.ClearDropHighlight();
        }
        #endregion //templatePickerUserControl_TileTemplateDragCancelled

        #region tileButtonCreationFilter_TileButtonClicked
        /// <summary>
        /// Buttons drawn on a tile by the creation filter act on the tile that carries them;
        /// deletion goes through the shared utilities with this form passed in.
        /// </summary>
        private void tileButtonCreationFilter_TileButtonClicked(object sender, TileButtonCreationFilter.TileButtonClickEventArgs e)
        {
            switch (e.TileButtonType)
            {
                case TileButtonType.Delete:
                    LiveTileViewDesignerUtils.DeleteTile(this, e.Tile, false);
                    break;

                case TileButtonType.Duplicate:
                    LiveTileViewDesignerUtils.DuplicateTile(e.Tile);
                    break;

                case TileButtonType.Edit:
                    this.ShowTileEditorDialog(e.Tile);
                    break;
            }
        }
        #endregion //tileButtonCreationFilter_TileButtonClicked

        #region ultraLiveTileView1_DragScroll

        /// <summary>
        /// The scroll timer runs for the whole time a drag is over the working copy.
        /// </summary>
        private void ultraLiveTileView1_DragEnter(object sender, DragEventArgs e)
        {
            this.StartDragTimer();
        }

        /// <summary>
        /// Records the client position for the scroll timer and recomputes the effect, highlight
        /// and tooltip for that point.
        /// </summary>
        private void ultraLiveTileView1_DragOver(object sender, DragEventArgs e)
        {
            UltraLiveTileView liveTileView = sender as UltraLiveTileView;
            Point screenPoint = new Point(e.X, e.Y);
            Point clientPoint = liveTileView.PointToClient(screenPoint);

            this.currentLocation = clientPoint;

            this.UpdateDropHighlight(e);
        }

        /// <summary>
        /// The drop target is recomputed from the drop point instead of reused from DragOver; the
        /// highlight is cleared first, then PerformDrop adds the group, tile or frame to the
        /// working copy.
        /// </summary>
        private void ultraLiveTileView1_DragDrop(object sender, DragEventArgs e)
        {
            this.StopDragTimer();

            this.ClearDropHighlight();

            UltraLiveTileView liveTileView = sender as UltraLiveTileView;
            DropData dropData = this.GetDropTargetData(liveTileView, e);

            dropData.PerformDrop(liveTileView);
        }

        private void ultraLiveTileView1_DragLeave(object sender, EventArgs e)
        {
            this.StopDragTimer();
            this.ClearDropHighlight();
        }
        #endregion //ultraLiveTileView1_DragScroll
        
        #region ultraLiveTileView1_ApplicationBarInitializing
        /// <summary>
        /// Cancels every application bar initialization, so the working copy does not build an
        /// application bar while it is being designed.
        /// </summary>
        private void ultraLiveTileView1_ApplicationBarInitializing(object sender, ApplicationBarInitializingEventArgs e)
        {
            e.Cancel = true;
        }
        #endregion // ultraLiveTileView1_ApplicationBarInitializing

        #region ultraLiveTileView1_GroupClick
        /// <summary>
        /// Clicking a group shows that group in the property grid and selects its node.
        /// </summary>
        private void ultraLiveTileView1_GroupClick(object sender, GroupClickEventArgs e)
        {
            this.SetSelectedObject(e.Group);
        }
        #endregion //ultraLiveTileView1_GroupClick
		
        #region ultraLiveTileView1_GroupEnteredEditMode
        private void ultraLiveTileView1_GroupEnteredEditMode(object sender, GroupEnteredEditModeEventArgs e)
        {
            this.SetSelectedObject(e.Group);
        }
        #endregion //ultraLiveTileView1_GroupEnteredEditMode
		
        #region ultraLiveTileView1_GroupExitedEditMode
        private void ultraLiveTileView1_GroupExitedEditMode(object sender, GroupExitedEditModeEventArgs e)
        {
            // This is how we need to refresh the property grid if the header or footer has changed
            this.propertyGrid.Refresh();
        }
        #endregion //ultraLiveTileView1_GroupExitedEditMode

        #region ultraLiveTileView1_KeyDown

        /// <summary>
        /// Deletes only when exactly one tile is selected; KeyData must equal Delete alone, so
        /// Delete with a modifier key does nothing.
        /// </summary>
        private void ultraLiveTileView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                if (this.ultraLiveTileView1.SelectedTiles.Count == 1)
                    LiveTileViewDesignerUtils.DeleteTile(this, this.ultraLiveTileView1.SelectedTiles[0], false);
            }
        }
        #endregion //ultraLiveTileView1_KeyDown

        #region ultraLiveTileView1_MouseClick

        /// <summary>
        /// Handles left clicks only. A tile under the pointer takes priority over its group. A
        /// group clears the tile selection and is shown in the grid. Otherwise the control itself
        /// is selected only when the last element entered is the control's own element, that is,
        /// the background.
        /// </summary>
        private void ultraLiveTileView1_MouseClick(object sender, MouseEventArgs e)
        {
            UltraLiveTileView liveTileView = sender as UltraLiveTileView;
            if (e.Button == MouseButtons.Left)
            {
                TileBase tile = liveTileView.TileFromPoint(e.Location);
                if (tile != null)
                {
                    this.SelectTile(tile);
                    return;
                }

                TileGroup group = liveTileView.GroupFromPoint(e.Location);
                if (null != group)
                {
                    liveTileView.SelectedTiles.Clear();
                    this.SetSelectedObject(group);
                    return;
                }

                // If the user just clicked on the background, make the tileview object selected
                if (this.ultraLiveTileView1.UIElement == this.ultraLiveTileView1.UIElement.LastElementEntered)
                    this.SetSelectedObject(this.ultraLiveTileView1);
            }
        }
        #endregion //ultraLiveTileView1_MouseClick

        #region ultraLiveTileView1_TileClick
        private void ultraLiveTileView1_TileClick(object sender, TileClickEventArgs e)
        {

        }
        #endregion //ultraLiveTileView1_TileClick

        #region ultraLiveTileView1_TileDragComplete

        /// <summary>
        /// Moving a tile by drag counts as a change that can be applied.
        /// </summary>
        private void ultraLiveTileView1_TileDragComplete(object sender, TileDragCompleteEventArgs e)
        {
            this.btnApply.Enabled = true;
        }
        #endregion //ultraLiveTileView1_TileDragComplete
        #region ultraLiveTileView1_TileSelectionChanged
        /// <summary>
        /// Shows the tile reported by the event in the grid and syncs the tree and text box to it.
        /// </summary>
        private void ultraLiveTileView1_TileSelectionChanged(object sender, TileSelectionChangedEventArgs e)
        {
            this.SetSelectedObject(e.Tile);
        }
        #endregion //ultraLiveTileView1_TileSelectionChanged

        #region ultraLiveTileView1_MouseDown
        /// <summary>
        /// Chooses the context menu before the click completes. A right click on a tile gets the
        /// tile menu with its size list refilled; otherwise a group gets the group menu. Any other
        /// button, or an empty spot, clears the menu. The tile field is overwritten on every right
        /// click, even with null.
        /// </summary>
        private void ultraLiveTileView1_MouseDown(object sender, MouseEventArgs e)
        {
            UltraLiveTileView liveTileView = sender as UltraLiveTileView;
            if (e.Button == MouseButtons.Right)
            {
                // see if the mouse is over a tile
                TileBase tile = liveTileView.TileFromPoint(e.Location);
                this.lastRightClickedTile = tile;
                if (tile != null)
                {
                    // make sure all of the sizes it supports are available
                    this.VerifyTileSizeTools(tile);

                    // set the context menu for the item
                    this.ultraToolbarsManager1.SetContextMenuUltra(liveTileView, "TileContextMenu");
                    return;
                }

                TileGroup group = liveTileView.GroupFromPoint(e.Location);
                this.lastRightClickedGroup = group;
                if (group != null)
                {
                    // set the context menu for the item
                    this.ultraToolbarsManager1.SetContextMenuUltra(liveTileView, "GroupContextMenu");
                    return;
                }
            }

            this.ultraToolbarsManager1.SetContextMenuUltra(liveTileView, null);
        }
        #endregion //ultraLiveTileView1_MouseDown

        #region ultraLiveTileView1_PropertyChanged
        /// <summary>
        /// Selection changes are not edits, so only other property ids enable Apply. The text box
        /// is then refreshed from the single selected tree node, because node text is computed from
        /// the group or tile and may have changed.
        /// </summary>
        private void ultraLiveTileView1_PropertyChanged(object sender, Win.PropertyChangedEventArgs e)
        {
            PropChangeInfo info = e.ChangeInfo;

            switch ((UltraWinLiveTileView.PropertyIds)info.PropId)
            {
                case UltraWinLiveTileView.PropertyIds.SelectedTiles:
                    break;

                case UltraWinLiveTileView.PropertyIds.SelectionMode:
                    break;

                // only enable the apply button if this really was a change
                default:
                    this.btnApply.Enabled = true;
                    break;
            }

            // Make sure the txtPropertyGrid matches the node which was selected
            if (this.trePropertyGrid.SelectedNodes.Count == 1)
            {
                LiveTileObjectNode node = this.trePropertyGrid.SelectedNodes[0] as LiveTileObjectNode;

                if (node != null)
                    this.txtPropertyGrid.Text = node.Text;
            }
        }
        #endregion //ultraLiveTileView1_PropertyChanged
        #region ultraToolbarsManager1_ToolClick
        /// <summary>
        /// Dispatches context menu commands by tool key. Tile commands act on the tile from the
        /// last right click and group commands on the last right-clicked group, while the two menu
        /// keys need no action. TileSizes applies the size that VerifyTileSizeTools stored in the
        /// chosen item's Value to that tile. Properties Window, bound to F4, activates the
        /// Properties pane.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string key = e.Tool.Key;

            switch (key)
            {
                case "Delete Tile":
                    // The tile commands act on the tile from the latest right-click.
                    LiveTileViewDesignerUtils.DeleteTile(this, this.lastRightClickedTile, false);
                    break;

                case "Duplicate Tile":
                    LiveTileViewDesignerUtils.DuplicateTile(this.lastRightClickedTile);
                    break;

                case "TileContextMenu":
                    break;

                case "Edit Tile":
                    this.ShowTileEditorDialog(this.lastRightClickedTile);
                    break;

                case "GroupContextMenu":
                    break;

                case "Delete Group":
                    LiveTileViewDesignerUtils.DeleteGroup(this, this.lastRightClickedGroup, false);
                    break;

                case "Duplicate Group":
                    LiveTileViewDesignerUtils.DuplicateGroup(this.lastRightClickedGroup);
                    break;

                case "TileSizes":
                    Win.UltraWinToolbars.ListTool listTool = e.Tool as Win.UltraWinToolbars.ListTool;
                    Win.UltraWinToolbars.ListToolItem item = listTool.SelectedItem;

                    TileSize size = (TileSize)item.Value;
                    this.lastRightClickedTile.CurrentSize = size;
                    break;

                case "Properties Window":
                    Win.UltraWinDock.DockableControlPane pane = this.ultraDockManager1.PaneFromControl(this.pnlProperties);
                    pane.Activate();
                    break;
            }
        }
        #endregion //ultraToolbarsManager1_ToolClick

        #endregion //Components events

        #region TreeView events

        /// <summary>
        /// A click on a node picks it, so the drop-down closes; a click on empty space leaves it
        /// open.
        /// </summary>
        private void trePropertyGrid_MouseClick(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTree p = (Infragistics.Win.UltraWinTree.UltraTree)sender;
            Infragistics.Win.UltraWinTree.UltraTreeNode node = p.GetNodeFromPoint(e.Location);
            if (node != null)
            {
                this.ClosePropertyGridDropDown();
            }
        }

        /// <summary>
        /// Enter or Escape closes the drop-down on key up, keeping whatever node is selected.
        /// </summary>
        private void trePropertyGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                this.ClosePropertyGridDropDown();
            }
        }

        /// <summary>
        /// Alt+Up, Alt+Down and F4 close the drop-down from inside the tree and mark the key
        /// handled.
        /// </summary>
        private void trePropertyGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    {
                        if (e.Alt)
                        {
                            Infragistics.Win.UltraWinEditors.DropDownEditorButton button = this.txtPropertyGrid.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.DropDownEditorButton;
                            button.CloseUp();
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.F4:
                    {
                        Infragistics.Win.UltraWinEditors.DropDownEditorButton button = this.txtPropertyGrid.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.DropDownEditorButton;
                        button.CloseUp();
                        e.Handled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Selecting a node shows its object, and an empty selection clears the grid; only the
        /// first new selection is used, and the node is taken to be a LiveTileObjectNode.
        /// </summary>
        private void trePropertyGrid_AfterSelect(object sender, Win.UltraWinTree.SelectEventArgs e)
        {
            if (e.NewSelections.Count == 0)
            {
                this.SetSelectedObject(null);
            }
            else
            {
                LiveTileObjectNode node = e.NewSelections[0] as LiveTileObjectNode;
                this.SetSelectedObject(node.Context);
            }
        }

        /// <summary>
        /// Refusing every collapse keeps the tree fully expanded.
        /// </summary>
        private void trePropertyGrid_BeforeCollapse(object sender, Win.UltraWinTree.CancelableNodeEventArgs e)
        {
            e.Cancel = true;
        }

        #endregion //TreeView events

        #region ComboBox events

        /// <summary>
        /// Rebuilds the tree on focus so it reflects groups and tiles added since the last build.
        /// </summary>
        private void txtPropertyGrid_Enter(object sender, EventArgs e)
        {
            this.PopulatePropertyGridTree();
        }

        /// <summary>
        /// Alt+Down and F4 open the tree drop-down; plain Down and Up send page down and page up
        /// actions to the tree instead.
        /// </summary>
        private void txtPropertyGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        if (e.Alt)
                        {
                            Infragistics.Win.UltraWinEditors.DropDownEditorButton button = this.txtPropertyGrid.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.DropDownEditorButton;
                            button.DropDown();
                        }
                        else
                        {
                            this.trePropertyGrid.PerformAction(Win.UltraWinTree.UltraTreeAction.PageDown, false, false);
                        }

                        break;
                    }
                case Keys.Up:
                    {
                        this.trePropertyGrid.PerformAction(Win.UltraWinTree.UltraTreeAction.PageUp, false, false);
                        break;
                    }
                case Keys.F4:
                    {
                        Infragistics.Win.UltraWinEditors.DropDownEditorButton button = this.txtPropertyGrid.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.DropDownEditorButton;
                        button.DropDown();
                        e.Handled = true;
                        break;
                    }
            }
        }

        private void txtPropertyGrid_Resize(object sender, EventArgs e)
        {
            // make sure the drop down is the same width as the editor
            this.trePropertyGrid.Width = ((Win.UltraWinEditors.UltraTextEditor)sender).Width;
        }

        #endregion //ComboBox events

        #region txtPropertyGrid_BeforeEditorButtonDropDown

        /// <summary>
        /// Before the tree drops down, the node for the grid's current object is made active and
        /// selected, rebuilding the tree once if needed; nothing happens when the grid shows no
        /// object.
        /// </summary>
        private void txtPropertyGrid_BeforeEditorButtonDropDown(object sender, Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
        {
            // Set the context node
            object currentContext = this.propertyGrid.SelectedObject;

            if (currentContext != null)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode node = this.FindNodeByContext(currentContext);

                if (node != null)
                {
                    // Select node
                    //
                    this.trePropertyGrid.ActiveNode = node;
                    node.Selected = true;
                }
            }
        }

        #endregion //txtPropertyGrid_BeforeEditorButtonDropDown

        #endregion //Events

        #region Nested Class

        #region LiveTileObjectNode

        /// <summary>
        /// Tree node that carries the object it stands for, whether the control, a group or a tile;
        /// searches compare this object by reference.
        /// </summary>
        internal class LiveTileObjectNode : UltraTreeNode
        {
            private object context;

            #region Constructor
            internal LiveTileObjectNode(object context)
            {
                this.context = context;
            }
            #endregion //Constructor

            #region Text
            /// <summary>
            /// An explicitly set text wins. Otherwise the text is computed on each read from the
            /// context, so group and tile nodes follow their current ToString and the control falls
            /// back to a fixed label.
            /// </summary>
            public override string Text
            {
                get
                {
                    if (!string.IsNullOrEmpty(base.Text))
                        return base.Text;

                    TileBase tile = this.ContextAsTile;
                    if (tile != null)
                        return tile.ToString();

                    TileGroup group = this.ContextAsTileGroup;
                    if (group != null)
                        return group.ToString();

                    UltraLiveTileView liveTileView = this.ContextAsLiveTileView;
                    if (liveTileView != null)
                        return "UltraLiveTileView Control";

                    return base.Text;
                }
                set
                {
                    base.Text = value;
                }
            }
            #endregion //Text

            #region Context
            public object Context
            {
                get
                {
                    return this.context;
                }
            }
            #endregion //Context

            #region ContextAsLiveTileView
            public UltraLiveTileView ContextAsLiveTileView
            {
                get
                {
                    return this.context as UltraLiveTileView;
                }
            }
            #endregion //ContextAsLiveTileView

            #region ContextAsTileGroup
            public TileGroup ContextAsTileGroup
            {
                get
                {
                    return this.context as TileGroup;
                }
            }
            #endregion //ContextAsTileGroup

            #region ContextAsTile
            public TileBase ContextAsTile
            {
                get
                {
                    return this.context as TileBase;
                }
            }
            #endregion //ContextAsTile
            
            #region GetContextKey
            /// <summary>
            /// Builds a key from internal keys: a tile in a group gives "group key: tile key", for
            /// example "A: B" for group key A and tile key B. A tile without a group gives its own
            /// key, a group gives its key, the control gives the root node key, and anything else
            /// gives null.
            /// </summary>
            public static string GetContextKey(object context)
            {
                TileBase tile = context as TileBase;
                if (tile != null)
                {
                    if (tile.Group == null)
                        return tile.GetInternalKey();

                    return string.Format("{0}: {1}", tile.Group.GetInternalKey(), tile.GetInternalKey());
                }

                TileGroup group = context as TileGroup;
                if (group != null)
                    return group.GetInternalKey();

                UltraLiveTileView liveTileView = context as UltraLiveTileView;
                if (liveTileView != null)
                    return CONTROLNODE;

                return null;
            }
            #endregion //GetContextKey
        }
        #endregion //LiveTileObjectNode

        #region DropData

        /// <summary>
        /// Describes one possible template drop. Built from the template entry, the element under
        /// the pointer and the tile and group found there, it works out in its constructor which
        /// element to highlight and what tooltip to show. PerformDrop then applies the drop to a
        /// live tile view.
        /// </summary>
        internal class DropData
        {
            private TemplatePickerUserControl.TileTemplateTypeEntry tileTemplateTypeEntry;
            private UIElement element;
            private TileBase targetTile;
            private TileGroup targetGroup;

            private UIElement highlightElement;
            private UIElement dropTargetElement;
            private string toolTipText;

            private LiveTileContentBase liveTileContentBase;

            internal DropData(TemplatePickerUserControl.TileTemplateTypeEntry tileTemplateTypeEntry, UIElement element, TileBase targetTile, TileGroup targetGroup)
            {
                this.tileTemplateTypeEntry = tileTemplateTypeEntry;
                this.element = element;

                this.targetTile = targetTile;
                this.targetGroup = targetGroup;

                this.CalculateDropInfo();
            }

            #region TemplateType
            private Type TemplateType
            {
                get 
                {
                    return this.tileTemplateTypeEntry.Type;
                }
            }
            #endregion //TemplateType

            #region Element
            private UIElement Element
            {
                get
                {
                    return this.element;
                }
            }
            #endregion //Element

            #region IsContentType
            /// <summary>
            /// True when the template creates frame content instead of a whole tile.
            /// </summary>
            private bool IsContentType
            {
                get
                {
                    return typeof(LiveTileContentBase).IsAssignableFrom(this.TemplateType);
                }
            }
            #endregion //IsContentType

            #region IsStaticTileType
            private bool IsStaticTileType
            {
                get
                {
                    return typeof( StaticTile ).IsAssignableFrom( this.TemplateType );
                }
            }
            #endregion //IsStaticTileType

            #region IsLiveTileType
            private bool IsLiveTileType
            {
                get
                {
                    return typeof( LiveTile ).IsAssignableFrom( this.TemplateType );
                }
            }
            #endregion //IsLiveTileType

            #region LiveTileContentBase
            /// <summary>
            /// Created on first read and cached; a template that is not a content type fails an
            /// assert in debug builds and yields null.
            /// </summary>
            private LiveTileContentBase LiveTileContentBase
            {
                get
                {
                    if (this.liveTileContentBase == null)
                    {
                        if (this.IsContentType)
                        {
                            this.liveTileContentBase = LiveTileViewDesignerUtils.CreateContent(this.TemplateType);
                        }
                        else
                        {
                            Debug.Assert(false, "Invalid template type");
                            this.liveTileContentBase = null;
                        }
                    }

                    return this.liveTileContentBase;
                }
            }
            #endregion //LiveTileContentBase

            #region TargetTile
            private TileBase TargetTile
            {
                get
                {
                    return this.targetTile;
                }
            }
            #endregion //TargetTile

            #region TargetGroup
            private TileGroup TargetGroup
            {
                get
                {
                    return this.targetGroup;
                }
            }
            #endregion //TargetGroup
            
            #region TileSize
            private TileSize TileSize
            {
                get
                {
                    return this.tileTemplateTypeEntry.TileSize;
                }
            }
            #endregion //TileSize
            
            #region DropTargetElement
            public UIElement DropTargetElement
            {
                get
                {
                    return this.dropTargetElement;
                }
            }
            #endregion //DropTargetElement
            
            #region HighlightElement
            public UIElement HighlightElement
            {
                get
                {
                    return this.highlightElement;
                }
            }
            #endregion //HighlightElement

            #region IsValidDropPoint
            /// <summary>
            /// Only checks that the template has a type; any element under the pointer counts,
            /// including one for which CalculateDropInfo found no target.
            /// </summary>
            public bool IsValidDropPoint
            {
                get 
                {
                    return null != this.TemplateType;
                }
            }
            #endregion //IsValidDropPoint

            #region ToolTipText
            public string ToolTipText
            {
                get
                {
                    return this.toolTipText;
                }
            }
            #endregion //ToolTipText


            #region CalculateDropInfo

            /// <summary>
            /// Picks one of four cases. Content over a tile that is not a StaticTile targets that
            /// tile's element and offers a new frame. Otherwise a group under the pointer targets
            /// its group element and offers a new tile, and content over a static tile falls into
            /// this case. The control's background offers a new group and tile, with the element
            /// itself as target and no highlight. Anything else gives no target and no text, which
            /// hides the tooltip.
            /// </summary>
            private void CalculateDropInfo()
            {
                // if we are dropping content on a specific tile which is not a static tile
                if (this.targetTile != null && this.IsContentType && !(this.targetTile is StaticTile))
                {
                    this.dropTargetElement = this.element.GetAncestor(typeof(TileUIElement)) as TileUIElement;
                    this.highlightElement = this.dropTargetElement;

                    this.toolTipText = SR.GetString("LiveTileDesigner_AddNewFrame_ToolTipText", this.TemplateType.Name, this.targetTile.ToString());
                }
                else
                    // if we are dropping on a group
                    if (this.targetGroup != null)
                {
                    this.dropTargetElement = this.element.GetAncestor(typeof(TileGroupUIElement)) as TileGroupUIElement;
                    this.highlightElement = this.dropTargetElement;

                    this.toolTipText = SR.GetString("LiveTileDesigner_AddNewTile_ToolTipText", this.TileSize.ToString(), this.targetGroup.ToString());
                }
                else
                        if (this.element is UltraLiveTileViewUIElement)
                {
                    this.dropTargetElement = this.element;
                    this.highlightElement = null;
                    this.toolTipText = SR.GetString("LiveTileDesigner_AddNewGroupAndTile_ToolTipText", this.TileSize.ToString());
                }
                else
                {
                    this.dropTargetElement = null;
                    this.highlightElement = this.dropTargetElement;
                    this.toolTipText = null;
                }
            }
            #endregion //CalculateDropInfo

            #region PerformDrop

            /// <summary>
            /// Applies the drop to the view. With no target group, a new group is added, and its
            /// generated key is also used as its text. Content templates add a frame to the target
            /// tile when it is a LiveTile, otherwise to a new LiveTile in the group, and the tile's
            /// size is set from the template entry. Static and live tile templates add a new tile
            /// of that kind at the entry's size.
            /// </summary>
            public void PerformDrop(UltraLiveTileView liveTileView)
            {
                if (this.targetGroup == null)
                {
                    // Add a new group
                    string groupKey = LiveTileViewDesignerUtils.GenerateGroupKey(liveTileView);
                    this.targetGroup = liveTileView.Groups.Add(groupKey);
                    this.targetGroup.Text = groupKey;
                }

                if (this.IsContentType)
                {
                    LiveTile liveTile = this.targetTile as LiveTile;

                    if (liveTile == null)
                    {
                        // Dropping content on a group, on the background or on a static tile
                        // creates a new LiveTile to hold the frame.
                        liveTile = new LiveTile();
                        this.targetGroup.Tiles.Add(liveTile);
                    }

                    liveTile.CurrentSize = this.TileSize;

                    Type type = this.tileTemplateTypeEntry.Type;
                    LiveTileContentBase content = LiveTileViewDesignerUtils.CreateContent(type);

                    // The frame collection is chosen by the content's own size, not the tile's:
                    // Large, Medium and Wide each add to their matching collection, with the
                    // content cast to that size's type, and any other size adds no frame.
                    TileSize size = content.TileSize;

                    switch (size)
                    {
                        case TileSize.Large:
                            {
                                LiveTileFrameLarge frame = liveTile.DefaultView.LargeFrames.Add();
                                frame.Content = (LiveTileLargeContentBase)content;
                                break;
                            }

                        case TileSize.Medium:
                            {
                                LiveTileFrameMedium frame = liveTile.DefaultView.MediumFrames.Add();
                                frame.Content = (LiveTileMediumContentBase)content;
                                break;
                            }

                        case TileSize.Wide:
                            {
                                LiveTileFrameWide frame = liveTile.DefaultView.WideFrames.Add();
                                frame.Content = (LiveTileWideContentBase)content;
                                break;
                            }
                    }
                }
                else 
                    if (this.IsStaticTileType)
                {
                    StaticTile tile = new StaticTile();
                    tile.CurrentSize = this.TileSize;
                    this.targetGroup.Tiles.Add(tile);

                }
                else 
                    if (this.IsLiveTileType)
                {
                    LiveTile liveTile = new LiveTile();
                    liveTile.CurrentSize = this.TileSize;
                    this.targetGroup.Tiles.Add(liveTile);
                }
            } 
            #endregion //PerformDrop
        }
        #endregion //DropData

        #endregion //Nested Class
    }
}
