/*
 * Edits one tile in a dialog by spreading its parts across separate preview tile views and writing
 * them back on apply. The constructor keeps the tile, loads settings for its kind and builds the
 * views. PopulateViews clones the tile and moves the clone's small image, collapsed image and
 * either its frames or its static default view into those views; each frame becomes its own
 * single-frame preview tile. Selection from a view, the drop-down tree or the keyboard runs
 * through SelectTile and SetSelectedObject, which re-entrancy flags keep from looping. Drag and
 * drop, tile buttons and the context menu add, duplicate, delete or reset parts and enable Apply.
 * ApplyChanges moves the edited parts back into the original tile and, when asked, rebuilds the
 * views, the tree and the selection.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinLiveTileView.Internal;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;

namespace Infragistics.Win.Design.LiveTileView
{
	public partial class TileEditorDialog : System.Windows.Forms.Form
	{
		#region Private Vars

		/// <summary>
		/// The tile being edited. The views only ever show a clone of it, so it changes only when
		/// ApplyChanges moves the edited parts back into it.
		/// </summary>
		private TileBase _tile;
		/// <summary>
		/// Created on first use by the PropertyGrid property. Disposed only when the tile view list
		/// exists.
		/// </summary>
		private UltraPropPagePropertyGrid _propertyGrid;
		private TemplatePickerUserControl _templateGallery;
		/// <summary>
		/// Set while SelectTile runs. Selecting a tile in a view raises TileSelectionChanged, and
		/// this flag makes that handler return instead of calling SelectTile again.
		/// </summary>
		private bool inSelectTile;
		/// <summary>
		/// Built lazily by TileViewList. Its order decides which view ApplyChanges treats as
		/// holding the selection when it looks for the first view with a selected tile.
		/// </summary>
		private List<UltraLiveTileView> tileViewList;
		/// <summary>
		/// Non-null while a template drag has put a placeholder tile into a view. DragOver moves
		/// it, DragDrop keeps it as the new frame, and DragLeave removes it.
		/// </summary>
		private DragTile dragTile;
		private TileButtonCreationFilter tileButtonCreationFilter;
		/// <summary>
		/// True while a placeholder tile is added or removed during a drag, so that
		/// tv_PropertyChanged ignores those changes and does not enable Apply.
		/// </summary>
		private bool suspendPropChanged;
		/// <summary>
		/// The tile under the last right-click. ToolClick acts on it and then clears it.
		/// </summary>
		private TileBase clickedTile;
		/// <summary>
		/// Settings stored separately for live and static editors. It is disposed and nulled in
		/// Dispose.
		/// </summary>
		private DialogIsolatedStorageSettings settings;
		private CollapsedViewSelectionCreationFilter collapsedViewCreationFilter;
		/// <summary>
		/// Guards SetSelectedObject. Selecting a tree node there raises the tree's AfterSelect,
		/// which leads back to SelectTile and then to this method.
		/// </summary>
		private bool inSetSelectedObject;

		#endregion //Private Vars

		#region Constructor

		public TileEditorDialog(TileBase tile)
		{
			// Must run first, because InitializeUI adds the code-built views to group boxes that
			// the designer creates.
			this.InitializeComponent();

			_tile = tile;
			// The settings key ends in "Live" or "Static", so the two kinds of editor keep
			// separate stored layouts.
			this.settings = DialogIsolatedStorageSettings.GetSettings(this, string.Format("LiveTileDesigner_TileEditor_{0}", _tile is LiveTile ? "Live" : "Static"));
			// Needs _tile to be set, since sizing, the template gallery and the view population
			// all read it.
			this.InitializeUI();
		}

		#endregion //Constructor

		#region Base Class Overrides

		protected override void Dispose( bool disposing )
		{
			// Cleanup runs only for an explicit dispose, and only when the designer container
			// exists. The parent class's Dispose runs in every case.
			if( disposing && this.components != null )
			{
				this.settings.Dispose();
				this.settings  = null;

                if (this.tileButtonCreationFilter != null)
                {
                    // The handler is detached before disposing, so the filter no longer holds a
                    // reference to this dialog through the event.
                    this.tileButtonCreationFilter.TileButtonClicked -= tileButtonCreationFilter_TileButtonClicked;
                    tileButtonCreationFilter.Dispose();
                }

				if (this.collapsedViewCreationFilter != null)
				{
					this.collapsedViewCreationFilter.Dispose();
					this.collapsedViewCreationFilter = null;
				}

				// A non-null list shows the views were set up. Removing handlers that were never
				// added is harmless for .NET events, so unhooking is safe even if setup stopped
				// before HookEvents.
				if (this.tileViewList != null)
				{
					this.UnhookEvents();

                    this.tileViewList.Clear();					

					if (_propertyGrid != null)
					{
						_propertyGrid.Dispose();
						_propertyGrid = null;
					}

					if (_templateGallery != null)
					{
						_templateGallery.Dispose();
						_templateGallery = null;
					}
				}

				this.components.Dispose();
			}

			base.Dispose( disposing );
		}
		/// <summary>
		/// Prompts only when closing with a Cancel result while Apply is still enabled, meaning
		/// there are unapplied edits. Yes applies and closes. No closes and discards. Cancel keeps
		/// the form open and returns before the base call, so the FormClosing event is not raised.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.Cancel)
			{
				if (this.btnApply.Enabled)
				{
					const string CaptionLabel = "LiveTileViewDesigner_ConfirmCancelTitle";
					const string MessageLabel = "LiveTileViewDesigner_ConfirmCancelText";
					string caption = SR.GetString(CaptionLabel);
					string msg = SR.GetString(MessageLabel);

					switch (UltraMessageBoxManager.Show(this, msg,
									caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
					{
						case DialogResult.Yes:
							this.ApplyChanges();
							break;

						case DialogResult.Cancel:
							// Setting Cancel stops the close, so the dialog stays open with its
							// edits intact.
							e.Cancel = true;
							return;
					}
				}
			}

			base.OnFormClosing(e);
		}

		#endregion //Base Class Overrides	
	
		#region Properties

		/// <summary>
		/// Created on first use for the only group of tvCollapsed and installed as that view's
		/// creation filter. It depends on InitializeUltraLiveTileView having added the group.
		/// </summary>
		private CollapsedViewSelectionCreationFilter CollapsedViewCreationFilter
		{
			get
			{
				if (this.collapsedViewCreationFilter == null)
				{
					this.collapsedViewCreationFilter = new CollapsedViewSelectionCreationFilter(this.tvCollapsed.Groups[0]);
					this.tvCollapsed.CreationFilter = this.collapsedViewCreationFilter;
				}

				return this.collapsedViewCreationFilter;
			}
		}

		/// <summary>
		/// Created once and subscribed once. InitializeUI installs it on the medium, wide and large
		/// views, and SelectTile toggles its edit button.
		/// </summary>
		private TileButtonCreationFilter TileButtonCreationFilter
		{
			get
			{
				if (this.tileButtonCreationFilter == null)
				{
					this.tileButtonCreationFilter = new TileButtonCreationFilter();
					this.tileButtonCreationFilter.TileButtonClicked += new EventHandler<TileButtonCreationFilter.TileButtonClickEventArgs>(tileButtonCreationFilter_TileButtonClicked);
				}

				return this.tileButtonCreationFilter;
			}
		}

		/// <summary>
		/// Every choice between the live layout and the static layout in this class depends on this
		/// value.
		/// </summary>
		private bool IsLiveTile
		{
			get
			{
				return _tile is LiveTile;
			}
		}

		/// <summary>
		/// Created lazily and docked to fill pnlPropertyGrid. Bringing it to the front makes it
		/// dock after the top-docked text box, so it fills the space below it.
		/// </summary>
		private UltraPropPagePropertyGrid PropertyGrid
		{
			get
			{
				if (_propertyGrid == null)
				{
					_propertyGrid = new UltraPropPagePropertyGrid(this);
					_propertyGrid.Dock = DockStyle.Fill;
					this.pnlPropertyGrid.Controls.Add(_propertyGrid);
					_propertyGrid.BringToFront();
				}

				return _propertyGrid;
			}
		}
		/// <summary>
		/// Built for the edited tile, with the others group hidden. Its first access in
		/// InitializeUI also reads its preferred width to size the templates pane.
		/// </summary>
		private TemplatePickerUserControl TemplateGallery
		{
			get
			{
				if (_templateGallery == null)
				{
					_templateGallery = new TemplatePickerUserControl(_tile);
					_templateGallery.Dock = DockStyle.Fill;
					_templateGallery.ShowOthersGroup = false;
					pnlTemplates.Controls.Add(_templateGallery);
				}

				return _templateGallery;
			}
		}


		/// <summary>
		/// All six views, including tvNormal, which is listed for live tiles as well even though it
		/// sits on the unused Static tab.
		/// </summary>
		private List<UltraLiveTileView> TileViewList
		{
			get 
			{ 				
				if(this.tileViewList == null)
				{
					this.tileViewList = new List<UltraLiveTileView>() 
					{ 
						this.tvCollapsed,
						this.tvLarge,
						this.tvMedium,
						this.tvSmall,
						this.tvWide,
						this.tvNormal
					};
				}

				return this.tileViewList; 
			}
		}

		#endregion //Properties

		#region Constants

		/// <summary>
		/// Fixed keys for the non-frame tree nodes. GetContextKey returns the same strings for an
		/// image set, a tile image or a static view, so SetSelectedObject can find these nodes by
		/// key.
		/// </summary>
		private const string COLLAPSEDNODE = "Collapsed Image";
		private const string SMALLNODE = "Small Image";
		private const string NORMALNODE = "Normal Image";
		private const string MEDIUMNODE = "Medium Frames";
		private const string WIDENODE = "Wide Frames";
		private const string LARGENODE = "Large Frames";

		#endregion

		#region Methods

		#region Public Methods

		#endregion //Public Methods

		#region Private Methods

		/// <summary>
		/// Wraps a template in a new live tile that has one frame of the template's size and adds
		/// it to the matching frame view. The content is cast to that size's content base, so the
		/// template type must produce matching content. For any other size no frame is added and
		/// the tile is not placed in a view.
		/// </summary>
		private TileBase AddFrame( TemplatePickerUserControl.TileTemplateTypeEntry entry, bool bringIntoView )
		{
			LiveTile tile = new LiveTile();
			var content = LiveTileViewDesignerUtils.CreateContent(entry.Type);

			tile.CurrentSize = entry.TileSize;
			switch (entry.TileSize)
			{
				case TileSize.Large:
					var frameL = tile.DefaultView.LargeFrames.Add();
					frameL.Content = (LiveTileLargeContentBase)content;
					tvLarge.Groups[0].Tiles.Add(tile);
					break;

				case TileSize.Wide:
					var frameW = tile.DefaultView.WideFrames.Add();
					frameW.Content = (LiveTileWideContentBase)content;
					tvWide.Groups[0].Tiles.Add(tile);
					break;

				case TileSize.Medium:
					var frameM = tile.DefaultView.MediumFrames.Add();
					frameM.Content = (LiveTileMediumContentBase)content;
					tvMedium.Groups[0].Tiles.Add(tile);
					break;
			}

			// DragEnter passes false for its placeholder tile, so only a double-click or a real
			// drop scrolls the new tile into view.
			if (bringIntoView)
			{
				tile.BringIntoView(false);
			}

			return tile;
		}

		/// <summary>
		/// Sets the group box heights from the current tile metrics and picks the form size. The
		/// client height is the sum of the group heights plus the bottom panel. The width is 80% of
		/// the screen for live tiles, or derived from the static group height. Both are clamped to
		/// the working area minus the frame borders, and the height also minus the caption.
		/// </summary>
		private void AdjustSizes()
		{
			// Uses the edited tile's own control metrics when the tile is in a control, and
			// otherwise the defaults of tvSmall.
			var manager = _tile.Control != null ? _tile.Control.Metrics : tvSmall.Metrics;
			var metrics = manager.Current;
			var master = 0;
			var width = 0;
			var offset = 15; //Frames have a header, account for that height
			// For example, a TileSpacing of 4 gives a border of 34 + 8 = 42.
			var border = 34 + (metrics.TileSpacing * 2); //TileView itself has a border around the group. Also the Tile buttons have a spacer
			var groupHeight = 0;

			var workingArea = Screen.FromControl(_tile.Control).WorkingArea;

			if (this.IsLiveTile)
			{
				// For example, a large tile height of 310 with a border of 42 gives 310 + 42 + 15
				// = 367.
				groupHeight = metrics.TileSizeLarge.Height + border + offset;
				master += groupHeight;
				this.gbLarge.Height = groupHeight;

				groupHeight = metrics.TileSizeWide.Height + border + offset;
				master += groupHeight;
				this.gbWide.Height = groupHeight;

				//Medium and Small frames are combined on top. Determine height requirement for merged panel
				var smallHeight = metrics.TileSizeSmall + border;
				// Room for two stacked collapsed tiles plus the collapsed group spacing. For
				// example, 30 * 2 + 10 + 42 = 112.
				var collapsedHeight = (manager.TileSizeSmallCollapsed * 2)  + manager.GroupSpacingCollapsed + border;

				// The small and collapsed boxes stack in one column beside the medium box, so the
				// taller side wins. For example, small 70 + 42 = 112 and collapsed 112 give 224,
				// against medium 150 + 42 + 15 = 207, so the result is 224 and the box is 234 with
				// padding.
				groupHeight = Math.Max(smallHeight + collapsedHeight, metrics.TileSizeMedium.Height + border + offset);
				this.gbTopLive.Height = groupHeight + 10; //pad bottom
				this.gbSmallImage.Height = smallHeight;
				this.gbCollapsedImage.Height = collapsedHeight;

				
				master += groupHeight;
				// For example, a working area 1920 wide gives 1536 before clamping.
				width = (int)(workingArea.Width * 0.8);
			}
			else
			{
				var smallHeight = metrics.TileSizeSmall + border;
				var collapsedHeight = (manager.TileSizeSmallCollapsed * 2) + manager.GroupSpacingCollapsed + border;

				// The static branch adds no header offset to the medium height, unlike the live
				// frame groups.
				groupHeight = Math.Max(smallHeight + collapsedHeight, metrics.TileSizeMedium.Height + border);
				this.gbNormal.Height = groupHeight;
				this.gbSmallImage.Height = smallHeight;
				this.gbCollapsedImage.Height = collapsedHeight;

				master += groupHeight;

				var tileAreaWidth = 0;
				foreach (WindowDockingArea area in this.ultraDockManager1.WindowDockingAreas)
				{
					DockStyle dock = area.Dock;
					if (dock == DockStyle.Left || dock == DockStyle.Right)
						tileAreaWidth += area.Width;
				}

				// For example, a group height of 224 gives 403, and docking areas of 352 and 95
				// bring the width to 850.
				width = (int)(groupHeight * 1.8) + tileAreaWidth;
			}

            // Add flat bottom pane size
            master += this.pnlBottom.Height;

            // compensate for extra border in form's client size. 
            Size frameBorderSize = SystemInformation.FrameBorderSize;

            // Set client size of form, but limit it by the largest client area our resolution can have
            ClientSize = new Size(Math.Min(width, workingArea.Width - frameBorderSize.Width * 2), Math.Min(master, workingArea.Height - frameBorderSize.Height * 2 - SystemInformation.CaptionHeight));
		}
		/// <summary>
		/// The only right-side button on txtPropertyGrid is the drop-down that hosts
		/// trePropertyGrid, so closing it hides the tree.
		/// </summary>
		private void ClosePropertyGridDropDown()
        {
			var button = (DropDownEditorButton)this.txtPropertyGrid.ButtonsRight[0];
			button.CloseUp();
        }

		/// <summary>
		/// Maps a template size to the view that accepts it. Medium goes to tvMedium for live tiles
		/// and to tvNormal for static ones, and any size not listed yields null.
		/// </summary>
		private UltraLiveTileView GetTileViewForTileSize(TileSize tileSize)
		{
			switch (tileSize)
			{
				case TileSize.Large:
					return this.tvLarge;

				case TileSize.Medium:
					if (this.IsLiveTile)
						return this.tvMedium;
					else
						return this.tvNormal;

				case TileSize.Small:
					return this.tvSmall;

				case TileSize.Wide:
					return this.tvWide;
			}

			return null;
		}

		/// <summary>
		/// Paired with UnhookEvents. ApplyChanges removes these handlers before moving parts
		/// between tiles and adds them back only after repopulating.
		/// </summary>
		private void HookEvents()
		{
			this.tvCollapsed.GroupClick += new GroupClickHandler(tvCollapsed_GroupClick);
			foreach (var tileView in this.TileViewList)
			{
				tileView.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this.tv_PropertyChanged);
				tileView.MouseDown += new MouseEventHandler(tv_MouseDown);
			}
			this.TemplateGallery.TileTemplateDoubleClick += new TemplatePickerUserControl.TileTemplateDoubleClickHandler(TemplateGallery_TileTemplateDoubleClick);
			this.TemplateGallery.TileTemplateDragCancelled += new TemplatePickerUserControl.TileTemplateDragCancelledHandler(TemplateGallery_TileTemplateDragCancelled);
		}

		/// <summary>
		/// Builds the code-created views, sizes the form, localizes the text, sets up the docking
		/// panes for the tile's kind and fills the views. HookEvents runs last, so filling the
		/// views does not fire tv_PropertyChanged and Apply stays disabled.
		/// </summary>
		private void InitializeUI()
		{
			this.tvMedium = new UltraLiveTileView(TileSize.Medium, true);
			this.tvMedium.Name = "tvMedium";
			this.tvMedium.Text = "Medium";
			InitializeUltraLiveTileView(this.tvMedium);
			this.gbMedium.Controls.Add(this.tvMedium);

			this.tvLarge = new UltraLiveTileView(TileSize.Large, true);
			this.tvLarge.Name = "tvLarge";
			this.tvLarge.Text = "Large";
			InitializeUltraLiveTileView(this.tvLarge);
			this.gbLarge.Controls.Add(this.tvLarge);

			this.tvWide = new UltraLiveTileView(TileSize.Wide, true);
			this.tvWide.Name = "tvWide";
			this.tvWide.Text = "Wide";
			InitializeUltraLiveTileView(this.tvWide);
			this.gbWide.Controls.Add(this.tvWide);

			this.tvSmall = new UltraLiveTileView(TileSize.Small, true);
			this.tvSmall.Name = "tvSmall";
			this.tvSmall.Text = "Small";
			InitializeUltraLiveTileView(this.tvSmall);
			this.gbSmallImage.Controls.Add(this.tvSmall);

			this.tvCollapsed = new UltraLiveTileView();
			// The collapsed preview shows the tile in its collapsed form, and the view's selection
			// then works on the group; see tvCollapsed_GroupClick.
			this.tvCollapsed.Expanded = false;
			this.tvCollapsed.Name = "tvCollapsed";
			this.tvCollapsed.Text = "Collapsed";
			InitializeUltraLiveTileView(this.tvCollapsed);
			this.gbCollapsedImage.Controls.Add(this.tvCollapsed);

			// Runs after all views are created and placed, since it reads tvSmall's metrics and
			// resizes their group boxes.
			this.AdjustSizes();

			this.ultraDockManager1.DragWindowStyle = DragWindowStyle.LayeredWindowWithIndicators;
			this.ultraDockManager1.DragIndicatorStyle = DragIndicatorStyle.VisualStudio2010;

			DockableControlPane pane1 = this.ultraDockManager1.PaneFromControl(this.pnlPropertyGrid);
			pane1.Settings.TabAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.PropertiesTab);

			DockableControlPane pane2 = this.ultraDockManager1.PaneFromControl(this.pnlTemplates);
			pane2.Settings.TabAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.TemplatesTab);

			this.btnOk.Text = SR.GetString("DesignerForm_BtnOK");
			this.btnApply.Text = SR.GetString("DesignerForm_BtnApply");
			this.btnCancel.Text = SR.GetString("DesignerForm_BtnCacnel");

			this.Text = SR.GetString("TileDesigner_Form_Title");
			pane1.Text = SR.GetString("LiveTileDesigner_PropertiesTab_Text");
			pane2.Text = SR.GetString("LiveTileDesigner_TemplatesTab_Text");
			this.gbSmallImage.Text = SR.GetString("TileDesigner_gbSmallImage");
			this.gbCollapsedImage.Text = SR.GetString("TileDesigner_gbCollapsedImage");
			this.gbLarge.Text = SR.GetString("TileDesigner_gbLarge");
			this.gbMedium.Text = SR.GetString("TileDesigner_gbMedium");
			this.gbWide.Text = SR.GetString("TileDesigner_gbWide");
			this.gbNormal.Text = SR.GetString("TileDesigner_gbNormal");
			this.gbTopLive.Text = SR.GetString("TileDesigner_gbTopLive");

			// The Edit tool is created here instead of in the designer, and then added to the tile
			// context menu by key.
			ButtonTool editButton = new ButtonTool("Edit");
			this.ultraToolbarsManager1.Tools.Add(editButton);
			editButton.SharedProps.Caption = SR.GetString("LiveTileDesigner_TileContextMenu_EditCustomContent");

			PopupMenuTool tileMenu = this.ultraToolbarsManager1.Tools["TileContextMenu"] as PopupMenuTool;
			tileMenu.Tools.AddTool("Edit");

			this.ultraToolbarsManager1.Tools["Delete Frame"].SharedProps.Caption = SR.GetString("LiveTileDesigner_TileContextMenu_DeleteFrame");
			this.ultraToolbarsManager1.Tools["Duplicate Frame"].SharedProps.Caption = SR.GetString("LiveTileDesigner_TileContextMenu_DuplicateFrame");
			this.ultraToolbarsManager1.Tools["Reset"].SharedProps.Caption = SR.GetString("LiveTileDesigner_TileContextMenu_Reset");

			// Clearing the selection also creates the property grid and empties the selector text
			// box.
			this.SetSelectedObject(null);

			// CheckOnDisplay shows expansion indicators only for nodes that turn out to have
			// children.
			this.trePropertyGrid.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;

			this.trePropertyGrid.Override.NodeDoubleClickAction = Infragistics.Win.UltraWinTree.NodeDoubleClickAction.CollapseOrExpandNode;

			// Gives the collapsed preview an 8-pixel left margin at the current resolution only.
			var metrics = this.tvCollapsed.Metrics.GetCurrent(false);
			metrics.GroupAreaMargin = new Padding(8, 0, 0, 0);

			var pane = this.ultraDockManager1.PaneFromControl(this.pnlTemplates);

			// pnlTopLeft holds the small and collapsed boxes and is moved into whichever layout
			// the tile kind uses.
			if (this.IsLiveTile)
			{
				this.tcTileSpecificContent.SelectedTab = this.tcTileSpecificContent.Tabs["Live"];
				this.pnlSmallCollapsedLive.Controls.Add(this.pnlTopLeft);
				this.pnlTopLeft.Dock = DockStyle.Fill;

				// The Frames PaneStack needs to be realized before we can adjust it's size properly.  Show() it
				if (pane != null)
				{
					if (!pane.IsVisible)
						pane.Show();

					// Makes the templates pane just wide enough for the gallery, with a 5-pixel
					// allowance.
					pane.DockAreaPane.Size = new System.Drawing.Size(TemplateGallery.PreferredWidth + 5, pane.DockAreaPane.Size.Height);
				}
			}
			else
			{
				this.tcTileSpecificContent.SelectedTab = this.tcTileSpecificContent.Tabs["Static"];
				this.pnlSmallCollapsedStatic.Controls.Add(this.pnlTopLeft);
				this.pnlTopLeft.Dock = DockStyle.Fill;

				// AddFrame always builds live tiles, so the templates pane is sized and then
				// closed for static tiles.
				if (pane != null)
				{
					pane.DockAreaPane.Size = new System.Drawing.Size(TemplateGallery.PreferredWidth + 5, pane.DockAreaPane.Size.Height);
					pane.Close();
				}
			}

			// Copies the scale and contrast mode of the edited tile's control so the previews
			// render like the real control.
			var scale = _tile.Control.ResolutionScale;
			var hc = _tile.Control.HighContrast;
			foreach (var view in this.TileViewList)
			{
				view.ResolutionScale = scale;
				view.HighContrast = hc;
			}

			// Only the frame views get the tile buttons, since only frames can be deleted,
			// duplicated or edited.
			this.tvMedium.CreationFilter = this.tvWide.CreationFilter = this.tvLarge.CreationFilter = this.TileButtonCreationFilter;

			this.PopulateViews();

			this.HookEvents();
		}

		/// <summary>
		/// Mirrors the designer settings used for tvNormal and gives each view the one group that
		/// all other code reads as group 0. Drag and drop and the Delete key are wired only for the
		/// medium, wide and large views.
		/// </summary>
		private void InitializeUltraLiveTileView(UltraLiveTileView liveTileView)
		{
			liveTileView.AllowDrop = true;
			liveTileView.AnimationEnabled = false;
			liveTileView.ApplicationBar.ShowDefaultButtons = false;
			liveTileView.CollapseButtonVisibility = Infragistics.Win.UltraWinLiveTileView.ExpandCollapseButtonVisibility.Never;
			liveTileView.Dock = System.Windows.Forms.DockStyle.Fill;
			liveTileView.Groups.Add(new Infragistics.Win.UltraWinLiveTileView.TileGroup());
			liveTileView.Location = new System.Drawing.Point(3, 16);
			// These comparisons work because each view field is assigned before this method is
			// called.
			if (liveTileView == this.tvSmall || liveTileView == this.tvCollapsed)
			{
				liveTileView.Metrics.AllResolutions.GroupAreaMargin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			}
			else
			{
				// The frame views get a 10-pixel top margin that the small and collapsed views do
				// not.
				liveTileView.Metrics.AllResolutions.GroupAreaMargin = new System.Windows.Forms.Padding(0, 10, 1, 0);
			}
			liveTileView.Metrics.AllResolutions.GroupFontSize = 1F;
			liveTileView.Metrics.AllResolutions.GroupSpacing = 1;
			liveTileView.Metrics.AllResolutions.GroupTextPadding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			liveTileView.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.WindowsVista;
			liveTileView.Size = new System.Drawing.Size(734, 165);
			liveTileView.TabIndex = 1;
			liveTileView.TileSelection = Infragistics.Win.UltraWinLiveTileView.TileSelection.Single;
			liveTileView.TileSelectionChanged += new Infragistics.Win.UltraWinLiveTileView.TileSelectionChangedHandler(this.tv_TileSelectionChanged);
			liveTileView.TileClick += new Infragistics.Win.UltraWinLiveTileView.TileClickHandler(this.tv_TileClick);
			liveTileView.ExpandedStateChanging += new Infragistics.Win.UltraWinLiveTileView.ExpandedStateChangingHandler(this.tv_ExpandedStateChanging);
			liveTileView.GroupDragging += new Infragistics.Win.UltraWinLiveTileView.GroupDraggingHandler(this.tv_GroupDragging);
			liveTileView.ApplicationBarInitializing += new Infragistics.Win.UltraWinLiveTileView.ApplicationBarInitializingHandler(this.tv_ApplicationBarInitializing);
			liveTileView.GroupEnteringEditMode += new Infragistics.Win.UltraWinLiveTileView.GroupEnteringEditModeHandler(this.tv_GroupEnteringEditMode);
			if (liveTileView == this.tvMedium ||
				liveTileView == this.tvWide ||
				liveTileView == this.tvLarge)
			{
				liveTileView.TileDragComplete += new Infragistics.Win.UltraWinLiveTileView.TileDragCompleteHandler(this.tv_TileDragComplete);
				liveTileView.DragDrop += new DragEventHandler(this.tv_DragDrop);
				liveTileView.DragEnter += new DragEventHandler(this.tv_DragEnter);
				liveTileView.DragOver += new DragEventHandler(this.tv_DragOver);
				liveTileView.DragLeave += new EventHandler(this.tv_DragLeave);
				liveTileView.KeyDown += new KeyEventHandler(this.tv_KeyDown);
			}
		}

        /// <summary>
        /// Accepts only drags that carry template info, and only over the view that takes the
        /// template's size. For example, a wide template over tvMedium returns false, so DragOver
        /// shows no drop effect.
        /// </summary>
        private bool IsValidDropControl(object sender, DragEventArgs dragArgs, out TemplatePickerUserControl.TileTemplateTypeEntry entry)
        {
            Type type = typeof(TemplatePickerUserControl.TileTemplateInfoEventArgs);

            if (dragArgs.Data.GetDataPresent(type))
            {
                entry = ((TemplatePickerUserControl.TileTemplateInfoEventArgs)dragArgs.Data.GetData(type)).TileTemplateInfo;

                return sender == this.GetTileViewForTileSize(entry.TileSize);
            }

            entry = null;
            return false;
        }

		/// <summary>
		/// Builds the tree once, or again when forced. It holds a collapsed node, a small node, and
		/// then either one node per frame size with a child per preview tile, or a single normal
		/// node. Each node's Selected mirrors the selection in its view.
		/// </summary>
		private void PopulatePropertyGridTree(bool forceRebuild = false)
		{
			if (this.PropertyGrid == null) return;

			if (forceRebuild)
			{
				// Clearing makes the count check below rebuild the tree, so node keys that contain
				// tile indexes and sizes are recomputed.
				this.trePropertyGrid.Nodes.Clear();
			}

			if (this.trePropertyGrid.Nodes.Count == 0)
			{
				TileEditorObjectNode node;

				node = new TileEditorObjectNode(this.tvCollapsed.Groups[0].Tiles[0]);
				node.Key = TileEditorDialog.COLLAPSEDNODE;
				node.Text = SR.GetString("TileDesigner_PropertyTreeNode_CollapsedImage");
				this.trePropertyGrid.Nodes.Add(node);
				// The collapsed view is selected at group level, so its node follows the group's
				// selection and not the tile's.
				node.Selected = ((ISelectableItem)this.tvCollapsed.Groups[0]).IsSelected;

				node = new TileEditorObjectNode(this.tvSmall.Groups[0].Tiles[0]);
				node.Key = TileEditorDialog.SMALLNODE;
				node.Text = SR.GetString("TileDesigner_PropertyTreeNode_SmallImage");
				this.trePropertyGrid.Nodes.Add(node);
				node.Selected = ((ISelectableItem)this.tvSmall.Groups[0].Tiles[0]).IsSelected;

				if (this.IsLiveTile)
				{
					#region LiveTile
					// A group node's context is the size itself, which gives it texts like
					// "Animation : Medium Tile" and keeps it from being an editable object.
					node = new TileEditorObjectNode(TileSize.Medium);
					node.Key = TileEditorDialog.MEDIUMNODE;
					this.trePropertyGrid.Nodes.Add(node);
					foreach (TileBase tile in this.tvMedium.Groups[0].Tiles)
					{
						TileEditorObjectNode subNode = new TileEditorObjectNode(tile);
						node.Nodes.Add(subNode);
						subNode.Selected = ((ISelectableItem)tile).IsSelected;
					}

					node = new TileEditorObjectNode(TileSize.Wide);
					node.Key = TileEditorDialog.WIDENODE;
					this.trePropertyGrid.Nodes.Add(node);
					foreach (TileBase tile in this.tvWide.Groups[0].Tiles)
					{
						TileEditorObjectNode subNode = new TileEditorObjectNode(tile);
						node.Nodes.Add(subNode);
						subNode.Selected = ((ISelectableItem)tile).IsSelected;
					}

					node = new TileEditorObjectNode(TileSize.Large);
					node.Key = TileEditorDialog.LARGENODE;
					this.trePropertyGrid.Nodes.Add(node);
					foreach (TileBase tile in this.tvLarge.Groups[0].Tiles)
					{
						TileEditorObjectNode subNode = new TileEditorObjectNode(tile);
						node.Nodes.Add(subNode);
						subNode.Selected = ((ISelectableItem)tile).IsSelected;
					}
					#endregion
				}
				else
				{
					node = new TileEditorObjectNode(this.tvNormal.Groups[0].Tiles[0]);
					node.Key = TileEditorDialog.NORMALNODE;
					this.trePropertyGrid.Nodes.Add(node);
					node.Selected = ((ISelectableItem)this.tvNormal.Groups[0].Tiles[0]).IsSelected;
				}
			}

			// Runs on every call. With collapsing cancelled in BeforeCollapse, the tree always
			// stays fully open.
			this.trePropertyGrid.ExpandAll(ExpandAllType.Always);
		}

		/// <summary>
		/// Fills the views from a fresh clone so edits never touch _tile before they are applied.
		/// The frame views are not cleared here, because ApplyChanges already emptied them through
		/// PopulateTileFromView, and they start out empty.
		/// </summary>
		private void PopulateViews()
		{
			if (_tile == null)
				return;

			this.tvSmall.Groups[0].Tiles.Clear();
			this.tvCollapsed.Groups[0].Tiles.Clear();
			this.tvNormal.Groups[0].Tiles.Clear();

			bool isLiveTile = this.IsLiveTile;
			// The clone gives up its parts one by one below, ending with null fields wherever a
			// part was moved out.
			var tile = LiveTileViewDesignerUtils.CloneObject(_tile) as TileBase;
			var newTile = isLiveTile ? new LiveTile() : (TileBase)new StaticTile();
			// Marks the preview tile as small so it renders at the small size in tvSmall.
			newTile.CurrentSize = TileSize.Small;
			this.ReplaceSmallImage(tile, newTile);
			this.tvSmall.Groups[0].Tiles.Add(newTile);

			newTile = isLiveTile ? new LiveTile() : (TileBase)new StaticTile();
			this.ReplaceCollapsedImage(tile, newTile);
			this.tvCollapsed.Groups[0].Tiles.Add(newTile);

			if (this.IsLiveTile)
			{
				var lt = tile as LiveTile;
				this.PopulateViewFromFrames(lt, TileSize.Large);
				this.PopulateViewFromFrames(lt, TileSize.Wide);
				this.PopulateViewFromFrames(lt, TileSize.Medium);
			}
			else
			{
				// A fresh static tile receives the clone's default view and becomes the only tile
				// in tvNormal.
				var st = new StaticTile();
				this.ReplaceStaticDefaultView((StaticTile)tile, st);
				this.tvNormal.Groups[0].Tiles.Add(st);
			}
		}

		/// <summary>
		/// Rebuilds the destination's frames of one size from the first frame of each preview tile,
		/// in view order, so reordering tiles by drag reorders the frames. For example, tiles A, B,
		/// C give frames A0, B0, C0. The view is then emptied.
		/// </summary>
		private void PopulateTileFromView(LiveTile destination, TileSize tileSize)
		{
			switch (tileSize)
			{
				case TileSize.Large:
					destination.DefaultView.LargeFrames.Clear();
					foreach (LiveTile t in this.tvLarge.Groups[0].Tiles)
					{
						destination.DefaultView.LargeFrames.Add(t.DefaultView.LargeFrames[0]);
					}
					this.tvLarge.Groups[0].Tiles.Clear();
					break;

				case TileSize.Medium:
					destination.DefaultView.MediumFrames.Clear();
					foreach (LiveTile t in this.tvMedium.Groups[0].Tiles)
					{
						destination.DefaultView.MediumFrames.Add(t.DefaultView.MediumFrames[0]);
					}
					this.tvMedium.Groups[0].Tiles.Clear();
					break;

				case TileSize.Wide:
					destination.DefaultView.WideFrames.Clear();
					foreach (LiveTile t in this.tvWide.Groups[0].Tiles)
					{
						destination.DefaultView.WideFrames.Add(t.DefaultView.WideFrames[0]);
					}
					this.tvWide.Groups[0].Tiles.Clear();
					break;
			}
		}

		/// <summary>
		/// The three sizes are handled separately because each frame collection has its own frame
		/// type.
		/// </summary>
		private void PopulateViewFromFrames(LiveTile source, TileSize tileSize)
		{
			switch (tileSize)
			{
				//While it doesn't make sense to "recreate" Tiles from Frames for the sample 'views'
				//a lot of the UI code is built around Tile objects.
				//For the sample views, a Tile will always have a single Frame

				case TileSize.Large:
					foreach (LiveTileFrameLarge f in source.DefaultView.LargeFrames)
					{
						LiveTile t = new LiveTile();
						t.CurrentSize = tileSize;
						t.DefaultView.LargeFrames.Add(f);
						this.tvLarge.Groups[0].Tiles.Add(t);
					}
					break;

				case TileSize.Medium:
					foreach (LiveTileFrameMedium f in source.DefaultView.MediumFrames)
					{
						LiveTile t = new LiveTile();
						t.CurrentSize = tileSize;
						t.DefaultView.MediumFrames.Add(f);
						this.tvMedium.Groups[0].Tiles.Add(t);
					}
					break;

				case TileSize.Wide:
					foreach (LiveTileFrameWide f in source.DefaultView.WideFrames)
					{
						LiveTile t = new LiveTile();
						t.CurrentSize = tileSize;
						t.DefaultView.WideFrames.Add(f);
						this.tvWide.Groups[0].Tiles.Add(t);
					}
					break;
			}
		}

		/// <summary>
		/// Used both ways: PopulateViews moves the image from the clone to a preview tile, and
		/// ApplyChanges moves it from the preview tile back to _tile. Initialize then binds the
		/// moved image to its new owner. If the field is not found, nothing is moved and the
		/// destination's own image is initialized.
		/// </summary>
		private void ReplaceCollapsedImage(TileBase source, TileBase destination)
		{
			//Field is marked readonly, but it's always initialized, so we can force a new value
			//As we cannot transfer ownership of the private reference normal, we are simply copying the object and nulling out the source.

			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

			FieldInfo field = typeof(TileBase).GetField("collapsedImage", flags);
			if (field != null)
			{
				field.SetValue(destination, source.CollapsedImage);
				field.SetValue(source, null);
			}

			destination.CollapsedImage.Initialize(destination);
		}

		/// <summary>
		/// Same move as ReplaceCollapsedImage, applied to the small image field.
		/// </summary>
		private void ReplaceSmallImage(TileBase source, TileBase destination)
		{
			//Field is marked readonly, but it's always initialized, so we can force a new value
			//As we cannot transfer ownership of the private reference normal, we are simply copying the object and nulling out the source.

			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

			FieldInfo field = typeof(TileBase).GetField("smallImage", flags);
			if (field != null)
			{
				field.SetValue(destination, source.SmallImage);
				field.SetValue(source, null);
			}

			destination.SmallImage.Initialize(destination);
		}

		/// <summary>
		/// Same move for a static tile's default view. ApplyChanges moves it from the only tile in
		/// tvNormal back into _tile.
		/// </summary>
		private void ReplaceStaticDefaultView(StaticTile source, StaticTile destination)
		{
			//Field is marked readonly, but it's always initialized, so we can force a new value
			//As we cannot transfer ownership of the private reference normal, we are simply copying the object and nulling out the source.

			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

			FieldInfo field = typeof(StaticTile).GetField("defaultView", flags);
			if (field != null)
			{
				field.SetValue(destination, source.DefaultView);
				field.SetValue(source, null);
			}

			destination.DefaultView.Initialize(destination);
		}

		/// <summary>
		/// Makes one tile the only selection across all views and shows the matching part in the
		/// property grid. That part is the small image, the collapsed image, the single frame, or
		/// the static default view, depending on which view holds the tile. A null tile clears
		/// everything. The finally block resets the guard even if selecting throws.
		/// </summary>
		private void SelectTile(TileBase tile)
		{
			if (inSelectTile)
				return;

			var content = tile != null ? tile.CurrentContent as ICustomTileContent : null;
			// The edit tile button appears only while the selected tile's current content is
			// custom content.
			this.TileButtonCreationFilter.ShowEditButton = content != null;

			// Cleared first and set again below only when the collapsed preview is chosen, so its
			// highlight never lingers.
			this.CollapsedViewCreationFilter.ShowAsSelected = false;

			inSelectTile = true;
			try
			{
				foreach (var t in this.TileViewList)
				{
					t.PerformAction(UltraLiveTileViewAction.UnselectAllTiles);
				}

				object obj = null;
				if (tile != null)
				{
					// This raises TileSelectionChanged, which returns at once because inSelectTile
					// is set.
					tile.Control.SelectedTiles.Add(tile);					

					var view = tile.Control;
					if (view == this.tvSmall)
					{
						obj = tile.SmallImage;
					}
					else if (view == this.tvCollapsed)
					{
						obj = tile.CollapsedImage;
						this.CollapsedViewCreationFilter.ShowAsSelected = true;
					}
					else
					{
						LiveTile lt = tile as LiveTile;
						if (lt != null)
						{
							if (view == this.tvMedium)
							{
								// Each preview tile holds exactly one frame, so index 0 is the
								// frame it stands for.
								obj = lt.DefaultView.MediumFrames[0];
							}
							else if (view == this.tvLarge)
							{
								obj = lt.DefaultView.LargeFrames[0];
							}
							else if (view == this.tvWide)
							{
								obj = lt.DefaultView.WideFrames[0];
							}
						}
						else
						{
							StaticTile st = (StaticTile)tile;
							if (view == tvNormal)
							{
								obj = st.DefaultView;
							}
						}
					}
				}

				this.SetSelectedObject(obj);
			}
			finally
			{
				this.inSelectTile = false;
			}
		}

		/// <summary>
		/// Shows an object in the property grid, then syncs the tree node and the selector text. A
		/// null object, or one with no key, clears the text. A key missing from the tree means
		/// tiles changed since it was built, so the tree is rebuilt once and searched again.
		/// </summary>
		private void SetSelectedObject(object obj)
		{
			if (this.inSetSelectedObject)
				return;

			this.inSetSelectedObject = true;
			try
			{
                // A TileSize names a group node and not an editable object, so the grid keeps its
                // current object.
                if (!(obj is TileSize))
				    this.PropertyGrid.SelectedObject = obj;

				if (obj == null)
                {
                    this.txtPropertyGrid.Text = null;
					return;
                }

				string key = TileEditorObjectNode.GetContextKey(obj);
                if (string.IsNullOrEmpty(key))
                {
                    this.txtPropertyGrid.Text = null;
                    return;
                }

                var node = this.trePropertyGrid.GetNodeByKey(key);
                if (node == null)
                {
                    // For example, a template double-click adds a medium tile at index 3 whose key
                    // is not yet in the tree, so the tree is rebuilt to include it.
                    this.PopulatePropertyGridTree(true);
                    node = this.trePropertyGrid.GetNodeByKey(key);
                }

				// Selecting the node raises the tree's AfterSelect. The guards here and in
				// SelectTile keep that from looping back.
				this.trePropertyGrid.ActiveNode = node;
				node.Selected = true;
				this.txtPropertyGrid.Text = node.Text;
			}
			finally
			{
				this.inSetSelectedObject = false;
			}
		}

		/// <summary>
		/// Removing works with new delegate instances because .NET delegates compare equal when
		/// they share a target and a method.
		/// </summary>
		private void UnhookEvents()
		{
			this.tvCollapsed.GroupClick -= new GroupClickHandler(tvCollapsed_GroupClick);
			foreach (var tileView in this.TileViewList)
			{
				tileView.PropertyChanged -= new Infragistics.Win.PropertyChangedEventHandler(this.tv_PropertyChanged);
                tileView.MouseDown -= new MouseEventHandler(tv_MouseDown);
			}
			this.TemplateGallery.TileTemplateDoubleClick -= new TemplatePickerUserControl.TileTemplateDoubleClickHandler(TemplateGallery_TileTemplateDoubleClick);
			this.TemplateGallery.TileTemplateDragCancelled -= new TemplatePickerUserControl.TileTemplateDragCancelledHandler(TemplateGallery_TileTemplateDragCancelled);
		}

		/// <summary>
		/// Commits the previews into _tile. It records the first view in TileViewList order that
		/// has a selection, and the index of its selected tile. It then moves the small, collapsed
		/// and frame or default-view parts back and leaves the previews emptied. With repopulate it
		/// refills the views, rebuilds the tree and reselects the same index. Without it, as on OK,
		/// the handlers stay unhooked.
		/// </summary>
		private void ApplyChanges(bool repopulate = false)
		{
			UltraLiveTileView view = null;
			int selectedTileIndex = 0;
			foreach (UltraLiveTileView v in this.TileViewList)
			{
				if (v.SelectedTiles.Count > 0)
				{
					view = v;
					break;
				}
			}

			if (view != null)
			{
				// For example, if the second medium tile is selected, its index 1 is kept and
				// tvMedium's tile 1 is reselected after repopulating.
				selectedTileIndex = view.SelectedTiles[0].Index;
			}

			this.UnhookEvents();

			var isLiveTile = this.IsLiveTile;

			// After these two moves, the preview tiles' image fields are null, so the views must
			// be repopulated before further editing.
			this.ReplaceSmallImage(this.tvSmall.Groups[0].Tiles[0], _tile);
			this.ReplaceCollapsedImage(this.tvCollapsed.Groups[0].Tiles[0], _tile);

			if (isLiveTile)
			{
				LiveTile lt = _tile as LiveTile;
				// Each call clears the destination's frames of that size before refilling them, so
				// deleted previews drop their frames.
				this.PopulateTileFromView(lt, TileSize.Large);
				this.PopulateTileFromView(lt, TileSize.Medium);
				this.PopulateTileFromView(lt, TileSize.Wide);
			}
			else
			{
				this.ReplaceStaticDefaultView((StaticTile)this.tvNormal.Groups[0].Tiles[0], (StaticTile)_tile);
			}

			if (repopulate)
			{
				this.PopulateViews();
				this.PopulatePropertyGridTree(true);

				if (view != null)
				{
					// Indexing assumes the same view still has at least that many tiles after
					// repopulating, which holds because the frames were just copied from it.
					this.SelectTile(view.Groups[0].Tiles[selectedTileIndex]);
				}

				this.HookEvents();
			}
		}

		/// <summary>
		/// Sets up the context menu for the tile under the right-click. Small, collapsed and normal
		/// parts show only Reset, enabled when the part has non-default values. Frames show Delete
		/// and Duplicate, hide Reset, and show Edit only for custom content.
		/// </summary>
		private void VerifyStateContextMenuTools(TileBase tile)
		{
			var view = tile.Control;
			var deleteFrameTool = this.ultraToolbarsManager1.Tools["Delete Frame"];
			var duplicateFrameTool = this.ultraToolbarsManager1.Tools["Duplicate Frame"];
			var resetTool = this.ultraToolbarsManager1.Tools["Reset"];
			var editTool = this.ultraToolbarsManager1.Tools["Edit"];

			if (view == this.tvSmall || view == this.tvCollapsed || view == this.tvNormal)
			{
				resetTool.SharedProps.Visible = true;
				deleteFrameTool.SharedProps.Visible = false;
				duplicateFrameTool.SharedProps.Visible = false;

				if (view == this.tvSmall)
				{
					resetTool.SharedProps.Enabled = tile.SmallImage.ShouldSerialize();
				}
				else if (view == this.tvCollapsed)
				{
					resetTool.SharedProps.Enabled = tile.CollapsedImage.ShouldSerialize();
				}
				else
				{
					resetTool.SharedProps.Enabled = ((StaticTile)tile).DefaultView.ShouldSerialize();
				}
			}
			else
			{
				deleteFrameTool.SharedProps.Visible = true;
				duplicateFrameTool.SharedProps.Visible = true;
				resetTool.SharedProps.Visible = false;

				var liveTile = tile as LiveTile;
				var contentUsesCustomContent = liveTile?.CurrentContent as ICustomTileContent;
				editTool.SharedProps.Visible = contentUsesCustomContent != null;
			}
		}

		/// <summary>
		/// Opens the custom content editor for a live tile whose current content is custom. On OK,
		/// the edited value replaces the current frame's custom content. A null tile, or a tile
		/// without custom content, does nothing.
		/// </summary>
		private void EditCustomContent(LiveTile liveTile)
		{
			var content = liveTile?.CurrentContent as ICustomTileContent;
			if (content != null)
			{
				var frm = new frmCustomContentEditor();
				var result = frm.ShowMe(liveTile, content as LiveTileContentBase, this);

				if (result == DialogResult.OK)
				{
					var frame = liveTile.CurrentView.CurrentFrame;
					frame.CustomContent = frm.Value as ICustomTileContent;
				}
			}
		}

		#endregion //Private Methods

		#endregion //Methods

		#region Event Handlers

		#region btnApply_Click

		/// <summary>
		/// Commits and rebuilds the previews so editing can go on, then disables Apply until the
		/// next change.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.ApplyChanges(true);
			this.btnApply.Enabled = false;
		}

		#endregion //btnApply_Click

		#region btnOK_Click

		/// <summary>
		/// Commits without rebuilding, because the dialog is closing. The OK result keeps
		/// OnFormClosing from prompting.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.ApplyChanges();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion //btnOK_Click

		#region btnCancel_Click

		/// <summary>
		/// The Cancel result lets OnFormClosing ask about unapplied edits before the dialog closes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		#endregion //btnCancel_Click

		#region TemplateGallery_TileTemplateDragCancelled

		private void TemplateGallery_TileTemplateDragCancelled( object sender )
		{
		}

		#endregion //TemplateGallery_TileTemplateDragCancelled

		#region TemplateGallery_TileTemplateDoubleClick
		/// <summary>
		/// Adds a frame for the template to its matching view and scrolls it into view.
		/// </summary>
		private void TemplateGallery_TileTemplateDoubleClick(object sender, TemplatePickerUserControl.TileTemplateInfoEventArgs e)
		{
			this.AddFrame(e.TileTemplateInfo, true);
		}

		#endregion //TemplateGallery_TileTemplateDoubleClick

		#region tileButtonCreationFilter_TileButtonClicked

		/// <summary>
		/// The tile buttons on the frame views delete, duplicate or edit the tile whose button was
		/// clicked.
		/// </summary>
		private void tileButtonCreationFilter_TileButtonClicked(object sender, TileButtonCreationFilter.TileButtonClickEventArgs e)
		{
			switch (e.TileButtonType)
			{
				case TileButtonType.Delete:
					LiveTileViewDesignerUtils.DeleteTile(this, e.Tile, true);
					break;

				case TileButtonType.Duplicate:
					LiveTileViewDesignerUtils.DuplicateTile(e.Tile);
					break;

				case TileButtonType.Edit:
					this.EditCustomContent(e.Tile as LiveTile);
					break;
			}
		}

		#endregion //tileButtonCreationFilter_TileButtonClicked

		#region trePropertyGrid_AfterSelect

		/// <summary>
		/// Group nodes have a TileSize context, so the cast yields null and choosing one clears the
		/// selection.
		/// </summary>
		private void trePropertyGrid_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
            if (e.NewSelections.Count == 0)
            {
                this.SelectTile(null);
                return;
            }

			var node = e.NewSelections[0] as TileEditorObjectNode;
			this.SelectTile(node.Context as TileBase);
		}

		#endregion //trePropertyGrid_AfterSelect

		#region trePropertyGrid_BeforeCollapse
		/// <summary>
		/// Always cancelled, so the tree never collapses, even though a double-click would
		/// otherwise toggle it.
		/// </summary>
		private void trePropertyGrid_BeforeCollapse(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			e.Cancel = true;
		}
		#endregion //trePropertyGrid_BeforeCollapse

		#region trePropertyGrid_KeyDown

		/// <summary>
		/// Alt+Up, Alt+Down or F4 inside the open tree closes it, which mirrors the keys
		/// txtPropertyGrid uses to open it.
		/// </summary>
		private void trePropertyGrid_KeyDown( object sender, KeyEventArgs e )
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
					if (e.Alt)
					{
						var button = (DropDownEditorButton)txtPropertyGrid.ButtonsRight[0];
						button.CloseUp();
						e.Handled = true;
					}
					break;
				case Keys.F4:
					{
						DropDownEditorButton button = (DropDownEditorButton)txtPropertyGrid.ButtonsRight[0];
						button.CloseUp();
						e.Handled = true;
					}
					break;
			}
		}

		#endregion //trePropertyGrid_KeyDown

		#region trePropertyGrid_KeyUp

		/// <summary>
		/// Both Escape and Enter close the drop-down, and the current node selection is kept.
		/// </summary>
		private void trePropertyGrid_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
				case Keys.Enter:
					this.ClosePropertyGridDropDown();
					break;
			}
		}
		#endregion //trePropertyGrid_KeyUp

		#region trePropertyGrid_MouseClick

		/// <summary>
		/// Only clicks that land on a node close the drop-down. Clicks on empty tree space leave it
		/// open.
		/// </summary>
		private void trePropertyGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UltraTree tree = (UltraTree)sender;
			var node = tree.GetNodeFromPoint(e.Location);
			if (node != null)
			{
				this.ClosePropertyGridDropDown();
			}
		}
		#endregion //trePropertyGrid_MouseClick

		#region txtPropertyGrid_BeforeEditorButtonDropDown

		/// <summary>
		/// Before the list opens, the node for the object now in the grid becomes active and
		/// selected, so the list shows the current choice.
		/// </summary>
		private void txtPropertyGrid_BeforeEditorButtonDropDown(object sender, Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
		{
            object obj = this.PropertyGrid.SelectedObject;
            if (obj != null)
            {
                string key = TileEditorObjectNode.GetContextKey(obj);
                if (!string.IsNullOrEmpty(key))
                {
                    var node = this.trePropertyGrid.GetNodeByKey(key);
                    this.trePropertyGrid.ActiveNode = node;
                    node.Selected = true;
                }

            }
		}
		#endregion //txtPropertyGrid_BeforeEditorButtonDropDown

		#region txtPropertyGrid_Enter

		/// <summary>
		/// The tree is built lazily, the first time the selector gets focus.
		/// </summary>
		private void txtPropertyGrid_Enter(object sender, System.EventArgs e)
		{
			this.PopulatePropertyGridTree();
		}

		#endregion //txtPropertyGrid_Enter

		#region txtPropertyGrid_KeyDown

		/// <summary>
		/// Alt+Down and F4 open the tree. Plain Up and Down move between nodes without opening it,
		/// and through AfterSelect they change the selected part directly.
		/// </summary>
		private void txtPropertyGrid_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Down:
					if (e.Alt)
					{
						var button = (DropDownEditorButton)txtPropertyGrid.ButtonsRight[0];
						button.DropDown();
					}
					else
					{
						this.trePropertyGrid.PerformAction(UltraTreeAction.NextNode);
					}
					break;

				case Keys.Up:
					this.trePropertyGrid.PerformAction(UltraTreeAction.PrevNode);
					break;

				case Keys.F4:
					{
						var button = (DropDownEditorButton)txtPropertyGrid.ButtonsRight[0];
						button.DropDown();
						e.Handled = true;
					}
					break;
			}
		}

		#endregion //txtPropertyGrid_KeyDown

		#region txtPropertyGrid_Resize

		/// <summary>
		/// Keeps the dropped-down tree exactly as wide as the selector text box.
		/// </summary>
		private void txtPropertyGrid_Resize( object sender, EventArgs e )
		{
			this.trePropertyGrid.Width = ((UltraTextEditor)sender).Width;
		}

		#endregion //txtPropertyGrid_Resize

		#region tvCollapsed_GroupClick

		/// <summary>
		/// The collapsed preview reports clicks on its group, so the click is turned into a
		/// selection of that group's only tile.
		/// </summary>
		private void tvCollapsed_GroupClick(object sender, GroupClickEventArgs e)
		{
			this.SelectTile(this.tvCollapsed.Groups[0].Tiles[0]);
		}

		#endregion //tvCollapsed_GroupClick

		#region tv_ApplicationBarInitializing

		/// <summary>
		/// The previews have no application bar, so its display is always cancelled.
		/// </summary>
		private void tv_ApplicationBarInitializing(object sender, Infragistics.Win.UltraWinLiveTileView.ApplicationBarInitializingEventArgs e)
		{
			e.Cancel = true;
		}

		#endregion //tv_ApplicationBarInitializing

		#region tv_DragDrop
		/// <summary>
		/// When DragEnter made a placeholder, the drop ends that tracked drag and leaves the
		/// placeholder in place as the new frame. When the view was empty and no placeholder
		/// exists, the frame is added now. Any valid drop enables Apply.
		/// </summary>
		private void tv_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
            TemplatePickerUserControl.TileTemplateTypeEntry entry;
			if (this.IsValidDropControl(sender, e, out entry))
			{
				if (this.dragTile != null)
				{
					((UltraLiveTileView)sender).DragManager.OnDragEnd(false, UIAction.MouseTrackedDragging);
					this.dragTile = null;
				}
				else
				{
					this.AddFrame(entry, true);
				}

				this.btnApply.Enabled = true;
			}
		}
		#endregion //tv_DragDrop

		#region tv_DragEnter
		/// <summary>
		/// Over a view that already has tiles, a placeholder frame is added with property changes
		/// suspended. A drag session of the view is then started for it, so the tile follows the
		/// mouse and its neighbours make room.
		/// </summary>
		private void tv_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
            TemplatePickerUserControl.TileTemplateTypeEntry entry;
			if (this.IsValidDropControl(sender, e, out entry))
			{
				var control = sender as UltraLiveTileView;
                if (control.Groups[0].Tiles.Count > 0) // Show drag feedback only if the control already has a tile. Otherwise, draw a copy of the tile when it later on gets dropped
                {
                    TileBase tile = null;
                    try
                    {
                        this.suspendPropChanged = true;
                        tile = this.AddFrame(entry, false);
                    }
                    finally
                    {
                        this.suspendPropChanged = false;
                    }

				    // Initiate own drag session.
				    Point point = default(Point);
				    // The session works in client coordinates, while drag events report screen
				    // coordinates.
				    Point mousePos = tile.Control.PointToClient(new Point(e.X, e.Y));
				    tile.Control.InternalMetrics.Bounds.TileFromPoint(mousePos, ref point);
				    this.dragTile = new DragTile(tile);
				    tile.Control.DragManager.OnDragStart(this.dragTile, mousePos, point, UIAction.EventOtherTrackedDragging, false);
                }
			}
		}
		#endregion //tv_DragEnter

		#region tv_DragLeave

		/// <summary>
		/// Ends the tracked drag and removes the placeholder while property changes are suspended.
		/// Leaving without a drop therefore leaves the view and the Apply button as they were.
		/// </summary>
		private void tv_DragLeave(object sender, EventArgs e)
		{
			if (this.dragTile == null)
				return;

			TileBase tile = this.dragTile.Tile;
			((UltraLiveTileView)sender).DragManager.OnDragEnd(true, UIAction.MouseTrackedDragging);
			try
			{
				this.suspendPropChanged = true;
				this.dragTile.OriginalGroup.Tiles.Remove(tile);
			}
			finally
			{
				this.suspendPropChanged = false;
			}
			this.dragTile = null;
		}
		#endregion //tv_DragLeave					
	
		#region tv_DragOver
		/// <summary>
		/// Shows the copy effect only over the matching view and moves the placeholder along with
		/// the mouse.
		/// </summary>
		private void tv_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
            TemplatePickerUserControl.TileTemplateTypeEntry entry;
			if (this.IsValidDropControl(sender, e, out entry))
			{
				e.Effect = DragDropEffects.Copy;
				if (this.dragTile != null)
				{
					var view = this.dragTile.Tile.Control;
					view.DragManager.OnDragMove(view.PointToClient(new System.Drawing.Point(e.X, e.Y)), UIAction.EventOtherTrackedDragging);

				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		#endregion //tv_DragOver		

		#region tv_ExpandedStateChanging

		/// <summary>
		/// The previews keep a fixed layout, so expanding and collapsing them is always refused.
		/// </summary>
		private void tv_ExpandedStateChanging(object sender, Infragistics.Win.UltraWinLiveTileView.ExpandedStateChangingEventArgs e)
		{
			e.Cancel = true;
		}

		#endregion //tv_ExpandedStateChanging

		#region tv_GroupEnteringEditMode

		/// <summary>
		/// Group renaming is always refused, since each preview group exists only to hold tiles.
		/// </summary>
		private void tv_GroupEnteringEditMode(object sender, Infragistics.Win.UltraWinLiveTileView.GroupEnteringEditModeEventArgs e)
		{
			e.Cancel = true;
		}

		#endregion //tv_GroupEnteringEditMode

		#region tv_GroupDragging

		/// <summary>
		/// Dragging the single group is always refused, so only tiles can be reordered.
		/// </summary>
		private void tv_GroupDragging(object sender, Infragistics.Win.UltraWinLiveTileView.GroupDraggingEventArgs e)
		{
			e.Cancel = true;
		}

		#endregion //tv_GroupDragging

		#region tv_KeyDown
		/// <summary>
		/// Delete removes a frame only when exactly one tile is selected and no modifier keys are
		/// held, since KeyData includes the modifiers.
		/// </summary>
		private void tv_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			UltraLiveTileView view = (UltraLiveTileView)sender;

			Keys key = e.KeyData;
			if (key == Keys.Delete)
			{
				if (view.SelectedTiles.Count == 1)
				{
					LiveTileViewDesignerUtils.DeleteTile(this, view.SelectedTiles[0], true);
				}
			}
		}
		#endregion //tv_KeyDown						
	
		#region tv_MouseDown

		/// <summary>
		/// A right-click on a tile remembers that tile, prepares the menu tools and attaches the
		/// tile menu. Any other click clears both, so empty space shows no menu.
		/// </summary>
		private void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UltraLiveTileView view = (UltraLiveTileView)sender;
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				TileBase tile = view.TileFromPoint(e.Location);
				if (tile != null)
				{
                    this.clickedTile = tile;
					this.VerifyStateContextMenuTools(tile);
					this.ultraToolbarsManager1.SetContextMenuUltra(view, "TileContextMenu");
					return;
				}
			}

            this.clickedTile = null;
			this.ultraToolbarsManager1.SetContextMenuUltra(view, null);
		}

		#endregion //tv_MouseDown

		#region tv_PropertyChanged

		/// <summary>
		/// Any property change in a view enables Apply, except changes during drag placeholder work
		/// and rendering-only changes. When the change traces back to CurrentSize, node texts and
		/// keys that include the size are stale, so the tree is rebuilt.
		/// </summary>
		private void tv_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
		{
			if (this.suspendPropChanged)
				return;

			PropChangeInfo info = e.ChangeInfo;

			if (sender is UltraLiveTileView
				&&
				info.PropId is PropertyIds)
			{
				PropertyIds id = (PropertyIds)info.PropId;

				if (id == PropertyIds.RenderingInfo)
					return;

				this.btnApply.Enabled = true;

				PropChangeInfo trigger = info.FindTrigger(null);
				if (trigger != null && trigger.PropId is PropertyIds)
				{
					id = (PropertyIds)trigger.PropId;
					switch (id)
					{
						case PropertyIds.CurrentSize:
							this.PopulatePropertyGridTree(true);
							break;
					}
				}
			}
		}

		#endregion //tv_PropertyChanged

		#region tv_TileClick

		/// <summary>
		/// A click selects the tile across all views and shows its part in the property grid.
		/// </summary>
		private void tv_TileClick(object sender, TileClickEventArgs e)
		{
			this.SelectTile(e.Tile);
		}

		#endregion //tv_TileClick

		#region tv_TileDragComplete
		/// <summary>
		/// A finished tile drag changes tile indexes, which are part of the node keys, so the tree
		/// is rebuilt.
		/// </summary>
		private void tv_TileDragComplete(object sender, TileDragCompleteEventArgs e)
		{
			this.PopulatePropertyGridTree(true);

			//Enable Apply Cancel only after dragging a tile!
			this.btnApply.Enabled = true;
		}
		#endregion //tv_TileDragComplete		

		#region tv_TileSelectionChanged

		/// <summary>
		/// Ignored while SelectTile runs. A cleared selection empties the property grid without
		/// touching the other views.
		/// </summary>
		private void tv_TileSelectionChanged(object sender, TileSelectionChangedEventArgs e)
		{
			if (this.inSelectTile)
				return;

			var tile = e.Tile;
			if (tile != null)
			{
				this.SelectTile(tile);
			}
			else
			{
				this.SetSelectedObject(null);
			}
		}

		#endregion tv_TileSelectionChanged

		#region ultraToolbarsManager1_ToolClick
		
		/// <summary>
		/// The Properties Window tool is handled before the clickedTile check, so its F4 shortcut
		/// works with no tile clicked. The other tools act on the right-clicked tile. Reset
		/// restores that part's defaults and refreshes the grid. clickedTile is cleared after every
		/// tile tool.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick( object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e )
		{
			string key;

			key = e.Tool.Key;
			if (key == "Properties Window")
			{
				DockableControlPane pane = this.ultraDockManager1.PaneFromControl( this.pnlPropertyGrid );
				pane.Activate();
			}

			if (this.clickedTile == null)
				return;

			key = e.Tool.Key;
			switch (key)
			{
				case "Delete Frame":
					LiveTileViewDesignerUtils.DeleteTile(this, this.clickedTile, true);
					break;

				case "Duplicate Frame":
					LiveTileViewDesignerUtils.DuplicateTile(this.clickedTile);
					break;

				case "Reset":
					var view = this.clickedTile.Control;
					if (view == this.tvSmall)
					{
						this.clickedTile.SmallImage.Reset();
					}
					else if (view == this.tvCollapsed)
					{
						this.clickedTile.CollapsedImage.Reset();
					}
					else if (view == this.tvNormal)
					{
						((StaticTile)this.clickedTile).DefaultView.Reset();
					}
					this.PropertyGrid.Refresh();
					break;

				case "Edit":
					this.EditCustomContent(this.clickedTile as LiveTile);
					break;

				case "Properties Window":
					DockableControlPane pane = this.ultraDockManager1.PaneFromControl(this.pnlPropertyGrid);
					pane.Activate();
					break;
			}

			this.clickedTile = null;
		}
		#endregion //ultraToolbarsManager1_ToolClick			

		#endregion //Event Handlers

		#region TileEditorObjectNode

		// Summary: Custom node type for the LiveTileViewDesigner's TileEditor dialog property grid
		// 
		// TileGroup => Animation: Medium Tile
		//			 => Animation: Wide Tile
		//			 => Animation: Large Tile
		//			 => Collapsed
		//			 => Small
		//
		internal class TileEditorObjectNode : LiveTileViewDesignerForm.LiveTileObjectNode
		{
			#region Constructor

			/// <summary>
			/// The context is a preview tile, a TileSize for a group node, or another object whose
			/// key and text are derived below.
			/// </summary>
			public TileEditorObjectNode(object context)
				: base(context)
			{
			}

			#endregion //Constructor

			#region Base Class Overrides

			/// <summary>
			/// An explicitly set key wins. Fixed nodes like the collapsed and small nodes get one,
			/// while tile nodes derive theirs from the context.
			/// </summary>
			public override string Key
			{
				get
				{
					if (!string.IsNullOrEmpty(this._key))
						return this._key;

					return TileEditorObjectNode.GetContextKey(this.Context);
				}
				set
				{
					LiveTileViewDesignerForm control = this.Control;
					this._key = value;
				}
			}

			/// <summary>
			/// Group nodes read like "Animation : Wide Tile". Tile nodes show their key, which
			/// holds the frame size and index. A static view uses its resource text, and anything
			/// else uses the base text.
			/// </summary>
			public override string Text
			{
				get
				{
					if (Context is TileSize)
					{
						return string.Format("Animation : {0} Tile", (TileSize)Context);
					}

					var tile = this.ContextAsTile;
					if (tile != null)
					{
						return this.Key;
					}

					if (Context is StaticTileView)
					{
						return SR.GetString("TileDesigner_PropertyTreeNode_NormalView");
					}

					return base.Text;
				}
				set
				{
					base.Text = value;
				}
			}

			#region GetContextKey

			/// <summary>
			/// Gives the key for a tree context. Frames map to their owning tile, so a frame and
			/// its tile share one key. A tile key is formatted from its current size and index, for
			/// example Medium and 2. Image sets, images and static views map to the fixed node
			/// keys, and anything else yields null.
			/// </summary>
			public static string GetContextKey(object context)
			{
				if (context is TileSize)     //These are Group Nodes which are sorted by size
				{
					return context.ToString();
				}

				LiveTileFrameLarge frameLarge = context as LiveTileFrameLarge;
				if (frameLarge != null)
				{
					context = frameLarge.Tile;
				}
				else
				{
					LiveTileFrameMedium frameMedium = context as LiveTileFrameMedium;
					if (frameMedium != null)
					{
						context = frameMedium.Tile;
					}
					else
					{
						LiveTileFrameWide frameWide = context as LiveTileFrameWide;
						if (frameWide != null)
						{
							context = frameWide.Tile;
						}
					}
				}

				var tile = context as TileBase;

				if (tile != null)
				{
					// The index makes keys unique within a size, so moving or deleting tiles
					// changes keys and forces a tree rebuild.
					return SR.GetString("TileDesigner_PropertyTreeNode_Frame", tile.CurrentSize.ToString(), tile.Index);
				}

				MultiResolutionTileImageSet set = context as MultiResolutionTileImageSet;
				if (set != null)
				{
					// This lets SelectTile's small image object land on the fixed-key small node,
					// whose own context is the tile.
					return TileEditorDialog.SMALLNODE;
				}

				TileImage image = context as TileImage;
				if (image != null)
				{
					return TileEditorDialog.COLLAPSEDNODE;
				}

				StaticTileView staticView = context as StaticTileView;
				if (staticView != null)
				{
					return TileEditorDialog.NORMALNODE;
				}

				return null;
			}

			#endregion //GetContextKey

			#endregion //Base Class Overrides

			#region Private Vars

			/// <summary>
			/// Null or empty means the key is derived from the context each time it is read.
			/// </summary>
			private string _key;

			#endregion //Private Vars
		}

		#endregion //TileEditorObjectNode
	}
}
