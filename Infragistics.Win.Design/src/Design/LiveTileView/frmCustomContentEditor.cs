/*
 * A modal dialog for editing the custom content of a live tile. It is built from a toolbox tree
 * (text, image and template items), a central CustomContentEditor surface, a property grid with an
 * object picker, an options grid and a status bar. ShowMe must be called to use it: it loads the
 * content into the editor, reads the saved options, sizes the editor to the tile's pixel size at
 * the view's resolution scale, fills the templates node and shows the form modally. Toolbox
 * double-clicks, toolbox drags and image file drops all end in AddElement, which snaps the
 * location, adds the element, rebuilds the object list and activates the element. Editor events
 * keep the status bar, property grid, object list and OK button in step, and closing asks whether
 * to keep unsaved changes and writes the options back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinTree;
using System.Linq;

namespace Infragistics.Win.Design.LiveTileView
{
    #region frmCustomContentEditor

	/// <summary>
	/// Form that hosts the custom content editor; Value exposes the edited content after an OK
	/// close.
	/// </summary>
	internal class frmCustomContentEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created lazily on the first right-click by InitializeContextMenu and stays null until
		/// then, which OnMenuItemClick checks before reading its Tag.
		/// </summary>
		private Infragistics.Win.IGControls.IGContextMenu contextMenu;
		private Infragistics.Win.IGControls.IGMenuItem miBringToFront;
		private Infragistics.Win.IGControls.IGMenuItem miSendToBack;
		private Infragistics.Win.IGControls.IGMenuItem miDelete;
		private Infragistics.Win.IGControls.IGMenuItem miProperties;
		private Infragistics.Win.IGControls.IGMenuItem miCopy;
		/// <summary>
		/// Its Tag holds the element stored by Copy; Paste is enabled only while that Tag is
		/// non-null.
		/// </summary>
		private Infragistics.Win.IGControls.IGMenuItem miPaste;

		/// <summary>
		/// Pixel size of the tile at the view's resolution scale, set in ShowMe and used as the
		/// size of background image elements; it is Size.Empty before ShowMe runs.
		/// </summary>
		private Size actualTileSize = Size.Empty;

		/// <summary>
		/// Null until ShowMe creates it, so OnClosing, AddTemplate and AddImageElement each test
		/// for null before reading it.
		/// </summary>
		private CustomContentEditorOptions options = null;
		/// <summary>
		/// Re-entrancy guard for cboSelectedObject_SelectionChanged: setting editor.ActiveElement
		/// raises ActiveElementChanged, whose handler rewrites the combo text and can raise
		/// SelectionChanged again.
		/// </summary>
		private bool isInSelectionChanged = false;

		private System.ComponentModel.IContainer components;
		private CustomContentEditor editor;
		private Infragistics.Win.UltraWinDock.UltraDockManager dock;
		private Infragistics.Win.UltraWinDock.AutoHideControl _frmCustomContentEditorAutoHideControl;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCustomContentEditorUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCustomContentEditorUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCustomContentEditorUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCustomContentEditorUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinTree.UltraTree tvwToolbox;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar status;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Shared.UltraPropPagePropertyGrid pgProperties;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboSelectedObject;
		private System.Windows.Forms.Panel pnlToolbox;
		private Infragistics.Win.Misc.UltraLabel lblToolbox;
		private Infragistics.Win.Misc.UltraLabel lblProperties;
		private System.Windows.Forms.Panel pnlControl;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Infragistics.Win.Misc.UltraButton cmdOk;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tab;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.Misc.UltraLabel lblOptions;
		private Infragistics.Shared.UltraPropPagePropertyGrid pgOptions;

		/// <summary>
		/// Alpha given to background image elements when no options object exists; otherwise
		/// options.DefaultBackgroundAlpha is used.
		/// </summary>
		internal const short BackgroundImageAlpha = 192;

		/// <summary>
		/// InitializeComponent must run before InitializeUI, because InitializeUI hooks events on
		/// and fills controls that InitializeComponent creates.
		/// </summary>
		public frmCustomContentEditor()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.InitializeUI();
		}

		#region ShowMe

		/// <summary>
		/// Throws ArgumentNullException when tile is null, when it has no Control, or when content
		/// is null, and returns the result of the modal dialog.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowMe(LiveTile tile, LiveTileContentBase content, IWin32Window owner = null)
		{
			UltraLiveTileView ltv = tile != null ? tile.Control : null;
			if (ltv == null || content == null)
				throw new ArgumentNullException();

			// The editor is initialized first because the later steps read its Margin and its
			// LiveTileContent (PopulateTemplatesNode).
			this.editor.Initialize(content);
			this.editor.Parent.BackColor = ltv.BackColor;
			this.editor.GridSize = new Size(16, 16);

			// The options object wraps the editor, takes its values from the registry and is shown
			// in the Options tab.
			this.options = new CustomContentEditorOptions(this.editor);
			this.options.LoadFromRegistry();
			this.pgOptions.SelectedObject = this.options;

			ResolutionScale scale = ltv.ResolutionScale;
			TileSize tileSize = content.TileSize;
			ResolutionDependentMetrics metrics = ltv.Metrics[ltv.ResolutionScale];
			// Only Wide and Medium are tested explicitly, so any other TileSize value gets the
			// large tile metrics.
			Size size_actualTileSize = (tileSize == TileSize.Wide) ? metrics.TileSizeWide :
				(tileSize == TileSize.Medium) ? metrics.TileSizeMedium : metrics.TileSizeLarge;
			this.actualTileSize = size_actualTileSize;

			string localizedTileSize = GetLocalizedString(tileSize);
			// Shows the localized size name followed by the pixel width and height.
			this.status.Panels["TileSize"].Text = string.Format("{0} ({1}, {2})", localizedTileSize, this.actualTileSize.Width, this.actualTileSize.Height);
			this.status.Panels["ResolutionScale"].Text = scale.ToString();

			// Outer editor size is the tile plus a border and margin on each side; for example, a
			// 310x150 tile with margin 8 and border 2 gives 310 + 4 + 16 = 330 by 150 + 4 + 16 =
			// 170.
			int marginOffset = this.editor.Margin.Left;
			// Grid display, snapping and grid size come from the loaded options, replacing the
			// 16x16 grid size set above.
			this.editor.ShowGrid = this.options.ShowGrid;
			this.editor.SnapToGrid = this.options.SnapToGrid;
			this.editor.GridSize = this.options.GridSize;
			int borderSize = 2;
			int width = size_actualTileSize.Width + borderSize * 2 + marginOffset * 2;
			int height = size_actualTileSize.Height + borderSize * 2 + marginOffset * 2;
			this.editor.Size = new Size(width, height);
			this.CenterEditor();

			this.UpdateElementList();

			// Removing before adding keeps the resize handler attached once even if ShowMe is
			// called again on the same instance.
			this.editor.Parent.SizeChanged -= new EventHandler(OnEditorParentResize);
			this.editor.Parent.SizeChanged += new EventHandler(OnEditorParentResize);

			// OK stays disabled until the editor reports its first modification through
			// editor_ContentModified.
			this.cmdOk.Enabled = false;
			// Resetting to None makes a close through the title bar count as a cancel in
			// OnClosing, and makes Value return null unless OK is chosen later.
			this.DialogResult = System.Windows.Forms.DialogResult.None;

			// initialize the tabs and the toolbox
			this.tab.SelectedTab = this.tab.Tabs["Properties"];

			// PopulateToolbox clears the tree and does not create this node, so the first ShowMe
			// adds it and later calls reuse it.
			UltraTreeNode templatesNode = this.tvwToolbox.Nodes.Exists("Templates") ?
				this.tvwToolbox.Nodes["Templates"] : this.tvwToolbox.Nodes.Add("Templates");
			templatesNode.Override.NodeAppearance.Image = Images.GetImage("TemplatesTab", "png");
			templatesNode.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Templates");

			// Needs the editor's content to have been set above; otherwise the method returns
			// early and the node stays empty.
			PopulateTemplatesNode(templatesNode);


			return this.ShowDialog(owner);
		}

		private void OnEditorParentResize(object sender, EventArgs e)
		{
			this.CenterEditor();
		}

		#region OnClosing

		/// <summary>
		/// Asks to keep changes only when the dialog is closing without an OK result and the editor
		/// is modified. Yes turns the result into OK so Value returns the content, No makes it
		/// Cancel, and Cancel aborts the close and skips saving the options.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			bool promptForSave = false;
			if (this.DialogResult == DialogResult.None || this.DialogResult == DialogResult.Cancel)
			{
				// With no options object the prompt defaults to on.
				promptForSave = (this.options == null || this.options.PromptOnCancel);
			}


			if (promptForSave && this.editor.Modified)
			{
				switch (UltraMessageBoxManager.Show(SR.GetString("LiveTileViewDesigner_CustomContentEditor_PromptSave_Text"), SR.GetString("LiveTileViewDesigner_CustomContentEditor_MessageBoxCaption"), System.Windows.Forms.MessageBoxButtons.YesNoCancel))
				{
					case DialogResult.Cancel:
						e.Cancel = true;
						return;
					case DialogResult.Yes:
						this.DialogResult = DialogResult.OK;

						break;
					case DialogResult.No:
						this.DialogResult = DialogResult.Cancel;
						break;
				}
			}

			// Options are written back on every close that goes ahead, whatever the dialog result.
			if (!e.Cancel)
			{
				// in ShowMe, we initialized our optinos object using the preferences stored in the registry
				// we'll now persist the options to the registry
				if (this.options != null)
					this.options.SaveToRegistry();
			}

			base.OnClosing(e);
		}
		#endregion // OnClosing

		#endregion // ShowMe

		#region UI Helpers

		#region CenterEditor

		/// <summary>
		/// Centers by integer halves; for example, a 320x320 parent and a 170x160 editor give (160
		/// - 85, 160 - 80) = (75, 80). The location goes negative when the editor is larger than
		/// its parent.
		/// </summary>
		private void CenterEditor()
		{
			int width = this.editor.Width;
			int height = this.editor.Height;
			Rectangle parentBounds = this.editor.Parent.Bounds;

			this.editor.Location = new Point(parentBounds.Width / 2 - width / 2, parentBounds.Height / 2 - height / 2);
		}
		#endregion // CenterEditor
    
		#region LocalizeDialogStrings

		/// <summary>
		/// Looks up toolbox nodes by key and uses the result without a null check, so
		/// PopulateToolbox must have created those keys first.
		/// </summary>
		private void LocalizeDialogStrings()
		{
			const string keyPrefix = "LiveTileViewDesigner_CustomContentEditor_";

			string propertiesTabText = SR.GetString(string.Format("{0}{1}",keyPrefix,  "Properties"));
			string optionsTabText = SR.GetString(string.Format("{0}{1}", keyPrefix, "Options"));

			this.Text = SR.GetString(string.Format("{0}{1}", keyPrefix, "MessageBoxCaption"));

			this.lblOptions.Text = optionsTabText;
			this.lblProperties.Text = propertiesTabText;
			this.tab.Tabs["Properties"].Text = propertiesTabText;
			this.tab.Tabs["Options"].Text = optionsTabText;

			this.cmdOk.Text = SR.GetString(string.Format("{0}{1}", keyPrefix, "cmdOk"));
			this.cmdCancel.Text = SR.GetString(string.Format("{0}{1}", keyPrefix, "cmdCancel"));

			UltraTreeNode node = null;
			node = this.tvwToolbox.GetNodeByKey("Text.Block");
			node.Text = this.GetLocalizedString(TileTemplateTextSize.Block);
			node = this.tvwToolbox.GetNodeByKey("Text.Heading");
			node.Text = this.GetLocalizedString(TileTemplateTextSize.Heading);
			node = this.tvwToolbox.GetNodeByKey("Text.Normal");
			node.Text = this.GetLocalizedString(TileTemplateTextSize.Normal);
			node = this.tvwToolbox.GetNodeByKey("Text.Small");
			node.Text = this.GetLocalizedString(TileTemplateTextSize.Small);
			node = this.tvwToolbox.GetNodeByKey("Image.Background");
			node.Text = SR.GetString(string.Format("{0}{1}", keyPrefix, "Image.Background"));
			node = this.tvwToolbox.GetNodeByKey("Image.Normal");
			node.Text = SR.GetString(string.Format("{0}{1}", keyPrefix, "Image.Normal"));

			this.lblToolbox.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Toolbox");
			node = this.tvwToolbox.GetNodeByKey("Text");
			node.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Text");
			node = this.tvwToolbox.GetNodeByKey("Image");
			node.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Image");


		}
		#endregion LocalizeDialogStrings

		#region GetLocalizedString

		/// <summary>
		/// The key is built from the enum name; TileTemplateTextSize.Heading reads the resource
		/// "LiveTileViewDesigner_CustomContentEditor_Text.Heading".
		/// </summary>
		private string GetLocalizedString(TileTemplateTextSize textSize)
		{
			const string keyPrefix = "LiveTileViewDesigner_CustomContentEditor_Text.";
			string localizedString = SR.GetString(string.Format("{0}{1}", keyPrefix, textSize.ToString()));
			return localizedString;
		}
		#endregion GetLocalizedString

		#region GetLocalizedString

		/// <summary>
		/// The key is built from the enum name; TileSize.Wide reads
		/// "LiveTileViewDesigner_CustomContentEditor_Wide".
		/// </summary>
		private string GetLocalizedString(TileSize tileSize)
		{
			const string keyPrefix = "LiveTileViewDesigner_CustomContentEditor_";
			string localizedString = SR.GetString(string.Format("{0}{1}", keyPrefix, tileSize.ToString()));
			return localizedString;
		}
		#endregion GetLocalizedString

		#endregion

		#region InitializeUI

		/// <summary>
		/// Order matters here: the toolbox nodes and status panels must exist before
		/// LocalizeDialogStrings renames them and before ShowMe writes panel text by key.
		/// </summary>
		private void InitializeUI()
        {
			this.PopulateToolbox();
			this.InitializeStatusBar();

			this.editor.AllowDrop = true;
			this.editor.DragDrop += editor_DragDrop;
			this.editor.DragOver += editor_DragOver;
			this.editor.AutoAdjustSize = false;
			this.editor.GridPosChanged += editor_GridPosChanged;
			this.editor.ActiveElementChanged += editor_ActiveElementChanged;
			this.editor.MouseDown += editor_MouseDown;
			this.editor.ContentModified += editor_ContentModified;

			// One handler serves both buttons and tells them apart by sender.
			EventHandler handler = new EventHandler(OnButtonClick);
			this.cmdOk.Click += handler;
			this.cmdCancel.Click += handler;

			this.LocalizeDialogStrings();
		}
		#endregion // InitializeUI

		#region OnButtonClick

		/// <summary>
		/// Any sender other than cmdOk yields Cancel. Close then runs OnClosing, which may still
		/// change the result or cancel the close.
		/// </summary>
		private void OnButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = sender == this.cmdOk ? DialogResult.OK : DialogResult.Cancel;
			this.Close();
		}
		#endregion OnButtonClick

		#region InitializeContextMenu

		/// <summary>
		/// The menu is built once and attached to the editor. Each right-click stores the hit
		/// element (or null) in Tag and recomputes which items are enabled. Properties is never
		/// disabled here, so it also applies to the content when no element was hit.
		/// </summary>
		private void InitializeContextMenu(LiveTileContentElementBase element)
		{
			if (contextMenu == null)
			{
				this.contextMenu = new Infragistics.Win.IGControls.IGContextMenu();
				this.editor.ContextMenu = contextMenu;

				EventHandler handler = new EventHandler(OnMenuItemClick);

				this.miBringToFront = new Infragistics.Win.IGControls.IGMenuItem("Bring to Front", handler);
                this.miSendToBack = new Infragistics.Win.IGControls.IGMenuItem("Send to Back", handler);
				this.miDelete = new Infragistics.Win.IGControls.IGMenuItem("Delete", handler);
                this.miProperties = new Infragistics.Win.IGControls.IGMenuItem("Properties", handler);
				this.miCopy = new Infragistics.Win.IGControls.IGMenuItem("Copy", handler);
				this.miPaste = new Infragistics.Win.IGControls.IGMenuItem("Paste", handler);

				this.miBringToFront.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_BringToFront");
                this.miSendToBack.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_SendToBack");
				this.miDelete.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Delete");
				this.miProperties.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Properties");
				this.miCopy.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Copy");
				this.miPaste.Text = SR.GetString("LiveTileViewDesigner_CustomContentEditor_Paste");

				this.contextMenu.MenuItems.Add(this.miBringToFront);
				this.contextMenu.MenuItems.Add(this.miSendToBack);
				this.contextMenu.MenuItems.Add("-");
				this.contextMenu.MenuItems.Add(this.miCopy);
				this.contextMenu.MenuItems.Add(this.miPaste);
				this.contextMenu.MenuItems.Add(this.miDelete);
				this.contextMenu.MenuItems.Add("-");
                this.contextMenu.MenuItems.Add(this.miProperties);
            }

			this.contextMenu.Tag = element;

			bool enableOnElement = element != null;
			this.miBringToFront.Enabled = enableOnElement;
			this.miSendToBack.Enabled = enableOnElement;
			this.miDelete.Enabled = enableOnElement;
			this.miCopy.Enabled = enableOnElement;

			// Paste depends on a stored copy, not on whether an element was clicked.
			this.miPaste.Enabled = this.miPaste.Tag != null;
		}

		/// <summary>
		/// With an element in Tag, the menu acts on that element. With none, only Properties does
		/// anything: it selects combo item 0, which UpdateElementList fills with the content
		/// itself. Paste is handled in either case.
		/// </summary>
		private void OnMenuItemClick(object sender, EventArgs e)
		{
			LiveTileContentElementBase element = this.contextMenu != null ? this.contextMenu.Tag as LiveTileContentElementBase : null;
			LiveTileContentBase content = element == null ? this.editor.LiveTileContent : null;
			if (element != null)
			{
				if (sender == this.miBringToFront)
				{
					this.BringToFront(element);
				}
				else if (sender == this.miSendToBack)
				{
					this.SendToBack(element);
				}
				else if (sender == this.miDelete)
				{
					// Removes the editor's active element, which editor_MouseDown set to the
					// clicked element before the menu opened.
					this.editor.RemoveActiveElement();
				}
				else if (sender == this.miProperties)
				{
					this.pgProperties.Select();
				}
				else if (sender == this.miCopy)
				{
					LiveTileContentElementBase activeElement = this.editor.ActiveElement;
					// Stores a copy made by the editor; Paste clones that copy again, so repeated
					// pastes produce separate elements.
					this.miPaste.Tag = activeElement != null ? this.editor.CopyElement(activeElement) : null;
				}
			}
			else if (content != null)
			{
				if (sender == this.miProperties)
				{
					this.cboSelectedObject.SelectedIndex = 0;
					this.pgProperties.Select();
				}
			}

			if (sender == this.miPaste)
			{
				LiveTileContentElementsCollection elements = this.editor.Elements;
				element = this.miPaste.Tag as LiveTileContentElementBase;
				if (element != null && elements != null)
				{
					element = element.Clone();
					Point loc = element.Location;
					loc.Offset(5, 5); // - slightly offset the new element so it isn't in its original position
					element.Location = loc;
					LiveTileContentTextElement textElement = element as LiveTileContentTextElement;
					// A fresh key keeps the pasted element from sharing its source's key; text
					// elements use their size name as the key prefix and images use "image".
					element.Key = (textElement != null) ? GenerateTextElementKey(textElement.TextSize) : GenerateImageElementKey();
					elements.Add(element);
					// The offset location is used as is, without grid snapping.
					this.editor.ActiveElement = element;
				}
			}
		}
		#endregion // InitializeContextMenu

		#region InitializeStatusBar

		/// <summary>
		/// Panel keys CursorPos, ActiveElement, TileSize and ResolutionScale are looked up by key
		/// elsewhere. The Spring panel takes up the spare width, so the last two panels sit at the
		/// right.
		/// </summary>
		private void InitializeStatusBar()
		{
			this.status.BorderStylePanel = UIElementBorderStyle.None;
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel panel = null;
			Size spacedPanelPaddingSize = new Size(3, 0);

			this.status.Panels.Clear();

			// create a position panel
			panel = this.status.Panels.Add("CursorPos");
			panel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			panel.Padding = spacedPanelPaddingSize;
			panel.ToolTipText = SR.GetString("LiveTileViewDesigner_CustomContentEditor_CursorPosition");

			// create an element panel panel
			panel = this.status.Panels.Add("ActiveElement");
			panel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			panel.Padding = spacedPanelPaddingSize;
			panel.ToolTipText = SR.GetString("LiveTileViewDesigner_CustomContentEditor_ActiveElement");

			// create a spacer panel
			this.status.Panels.Add("Space").SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;

			// create a tile size panel
			panel = this.status.Panels.Add("TileSize");
			panel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			panel.Padding = spacedPanelPaddingSize;
			panel.ToolTipText = SR.GetString("LiveTileViewDesigner_CustomContentEditor_TileSize");

			// create a resolution scale panel
			panel = this.status.Panels.Add("ResolutionScale");
			panel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			panel.Padding = spacedPanelPaddingSize;
			panel.ToolTipText = SR.GetString("LiveTileViewDesigner_CustomContentEditor_ResolutionScale");
		}
		#endregion // InitializeStatusBar

		#region PopulateToolbox

		/// <summary>
		/// The node keys built here are what AddElement switches on and what LocalizeDialogStrings
		/// looks up; the English texts are replaced during localization.
		/// </summary>
		private void PopulateToolbox()
		{
			this.tvwToolbox.Nodes.Clear();

			UltraTreeNode node = this.tvwToolbox.Nodes.Add("Text");
			node.Override.NodeAppearance.Image = Images.GetImage("toolboxText", "png");
			node.Nodes.Add("Text.Block", "Block");
			node.Nodes.Add("Text.Heading", "Heading");
			node.Nodes.Add("Text.Normal", "Normal");
			node.Nodes.Add("Text.Small", "Small");

			UltraTreeNode node2 = this.tvwToolbox.Nodes.Add("Image");
			node2.Override.NodeAppearance.Image = Images.GetImage("toolboxImage", "png");
			node2.Nodes.Add("Image.Background", "Background");
			node2.Nodes.Add("Image.Normal", "Normal");

			this.tvwToolbox.ExpandAll();
			this.tvwToolbox.Override.NodeDoubleClickAction = NodeDoubleClickAction.ToggleExpansion;
			// Extended selection allows several nodes to be selected, but
			// OnToolboxSelectionDragStart drags only the first one.
			this.tvwToolbox.Override.SelectionType = SelectType.Extended;

			this.tvwToolbox.SelectionDragStart += OnToolboxSelectionDragStart;

			MouseEventHandler handler = new MouseEventHandler(OnToolboxMouseDoubleClick);
			this.tvwToolbox.MouseDoubleClick -= handler;
			this.tvwToolbox.MouseDoubleClick += handler;
		}

		/// <summary>
		/// Adds one child per value of the template enum that matches the tile size, with the boxed
		/// enum value in Tag for AddTemplate to type-test. It returns before clearing if the
		/// content, tile or view is missing. The child keys are enum names, so AddElement routes
		/// them to its default branch.
		/// </summary>
		private void PopulateTemplatesNode(UltraTreeNode root)
		{
			LiveTileContentBase content = this.editor.LiveTileContent;
			if (content == null)
				return;

			TileBase tile = content.Tile;
			UltraLiveTileView view = tile != null ? tile.Control : null;

			if (view == null)
				return;

			root.Nodes.Clear();
			TileSize tileSize = content.TileSize;
			Type templateType = null;

			switch (tileSize)
			{
				case Infragistics.Win.UltraWinLiveTileView.TileSize.Medium:
					templateType = typeof(Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateMedium);
					break;
				case Infragistics.Win.UltraWinLiveTileView.TileSize.Wide:
					templateType = typeof(Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateWide);
					break;
				case Infragistics.Win.UltraWinLiveTileView.TileSize.Large:
					templateType = typeof(Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateLarge);
					break;
			}

			if (templateType == null)
				return;

			Array values = Enum.GetValues(templateType);

			foreach (object value in values)
			{
				UltraTreeNode node = root.Nodes.Add(value.ToString());
				node.Tag = value;
			}
		}

		#endregion // PopulateToolbox

		#region OnToolboxMouseDoubleClick

		/// <summary>
		/// The node under the cursor is added without a location, so the new element keeps its
		/// default position. Group nodes such as "Text" reach AddTemplate, which ignores them
		/// because their Tag is null.
		/// </summary>
		private void OnToolboxMouseDoubleClick(object sender, MouseEventArgs e)
		{
			UltraTree treeView = sender as UltraTree;
			UltraTreeNode node = treeView != null ? treeView.GetNodeFromPoint(e.Location) : null;

			if (node != null)
				this.AddElement(node);
		}
		#endregion // OnToolboxMouseDoubleClick

		#region UI Event Handlers

		#region editor_GridPosChanged

		/// <summary>
		/// The active element panel is refreshed only while dragging, since its bounds change then.
		/// </summary>
		private void editor_GridPosChanged(CustomContentEditor control, GridPosChangedEventArgs e)
		{
			Point clientLoc = e.ClientLocation;
			this.status.Panels["CursorPos"].Text = string.Format("({0}, {1})", clientLoc.X, clientLoc.Y);

			if (e.IsDragging)
				this.UpdateActiveElementStatusPanel(this.editor.ActiveElement);
		}
		#endregion editor_GridPosChanged

		#region editor_ActiveElementChanged

		/// <summary>
		/// When the active element becomes null, the object list is rebuilt so it matches the
		/// current element collection.
		/// </summary>
		private void editor_ActiveElementChanged(CustomContentEditor control, ActiveElementChangedEventArgs e)
		{
			this.pgProperties.SelectedObject = e.Element;
			this.cboSelectedObject.Text = e.Element != null ? e.Element.Key : string.Empty;

			if (e.Element == null)
				this.UpdateElementList();

			this.UpdateActiveElementStatusPanel(e.Element);
		}
		#endregion editor_ActiveElementChanged

		#region editor_MouseDown

		/// <summary>
		/// A right-click on an element makes it active before the menu is prepared, so Delete and
		/// Copy act on it. A click on empty space keeps the current active element and passes null
		/// to the menu.
		/// </summary>
		private void editor_MouseDown(object sender, MouseEventArgs e)
		{
			CustomContentEditor editor = sender as CustomContentEditor;
			
			if (e.Button == MouseButtons.Right)
			{
				LiveTileContentElementBase element = editor.ContentElementFromPoint(e.Location);
				if (element != null)
					editor.ActiveElement = element;

				this.InitializeContextMenu(element);
			}
		}
		#endregion editor_MouseDown

		#region editor_ContentModified

		/// <summary>
		/// Only the first modification matters; OK then stays enabled.
		/// </summary>
		private void editor_ContentModified(CustomContentEditor control, ContentModifiedEventArgs e)
		{
			if (e.First)
				this.cmdOk.Enabled = true;
		}
		#endregion editor_ContentModified

		#region BringToFront and SendToBack

		#region BringToFront

		private void BringToFront(LiveTileContentElementBase element)
		{
			this.ChangeZOrderHelper(element, true);
		}
		#endregion // BringToFront

		#region SendToBack
		private void SendToBack(LiveTileContentElementBase element)
		{
			this.ChangeZOrderHelper(element, false);
		}
		#endregion // SendToBack

		#region ChangeZOrderHelper
		/// <summary>
		/// Starts the reference at 0 and takes the maximum or minimum Z order of the other
		/// elements. For example, with others at 2, 5 and -1, bringing to front gives 5 + 1 = 6 and
		/// sending to back gives -1 - 1 = -2; with no other elements the results are 1 and -1.
		/// </summary>
		private void ChangeZOrderHelper(LiveTileContentElementBase element, bool bringToFront)
		{
			LiveTileContentElementsCollection elements = this.editor.Elements;
			if (elements == null)
				return;

			int zOrderRef = 0;
			foreach (LiveTileContentElementBase item in elements)
			{
				if (item == element)
					continue;

				int itemZOrder = item.ZOrder;
				zOrderRef = bringToFront ? Math.Max(zOrderRef, itemZOrder) : Math.Min(zOrderRef, itemZOrder);
			}

			element.ZOrder = (bringToFront ? zOrderRef + 1 : zOrderRef - 1);
		}
		#endregion // ChangeZOrderHelper

		#endregion // BringToFront and SendFront

		#region UpdateActiveElementStatusPanel

		/// <summary>
		/// The format is "key (x, y, width, height)", and the panel is cleared when element is
		/// null.
		/// </summary>
		private void UpdateActiveElementStatusPanel(LiveTileContentElementBase element)
		{
			string statusText = System.String.Empty;

			if (element != null)
			{
				Rectangle bounds = element.Bounds;
				statusText = string.Format("{0} ({1}, {2}, {3}, {4})", element.Key, bounds.X, bounds.Y, bounds.Width, bounds.Height);
			}

			this.status.Panels["ActiveElement"].Text = statusText;
		}
		#endregion // UpdateActiveElementStatusPanel

		#region editor_DragOver

		/// <summary>
		/// Accepts toolbox tree nodes or data in the "FileName" format; anything else shows no drop
		/// effect.
		/// </summary>
		private void editor_DragOver(object sender, DragEventArgs e)
		{
			UltraTreeNode node = e.Data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;
			bool isValid = (node != null || e.Data.GetDataPresent("FileName"));
			e.Effect = isValid ? DragDropEffects.All : DragDropEffects.None;
		}
        #endregion editor_DragOver

        #region editor_DragDrop

        /// <summary>
        /// Converts the drop point from screen to client coordinates, then to the editor's content
        /// coordinates, before adding.
        /// </summary>
        private void editor_DragDrop(object sender, DragEventArgs e)
        {
			// Switches to the Properties tab so the grid showing the new active element is
			// visible.
			this.tab.SelectedTab = this.tab.Tabs["Properties"];

            CustomContentEditor editor = sender as CustomContentEditor;

			Point pt = new Point(e.X, e.Y);
			pt = editor.PointToClient(pt);
			pt = editor.ClientLocationFromPoint(pt);

			UltraTreeNode node = e.Data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;
			if (node != null)
				this.AddElement(node, pt);
			else
			{
				string[] filenames = e.Data.GetData("FileName") as string[];
				// Only a single-file drop yields a name. A null name makes Image.FromFile throw,
				// which AddImageElement catches and turns into adding nothing.
				string filename = filenames != null && filenames.Length == 1 ? filenames[0] : null;
				this.AddImageElement(filename, pt);
			}
		}
        #endregion editor_DragDrop

        #region AddImageElement

        /// <summary>
        /// Any failure to load the file is swallowed and reported as false; a loaded image is added
        /// as a normal, non-background element.
        /// </summary>
        private bool AddImageElement(string filename, Point? location = null)
        {
            Image img = null;
            try
            {
                img = Image.FromFile(filename);
            }
            catch
            {
            }

            if (img == null)
                return false;

            return this.AddImageElement(img, false, location);
        }

        /// <summary>
        /// A null image means a toolbox placeholder: backgrounds get a size-specific stock picture
        /// and normal images get the toolbox icon. A background is sized to the tile, given the
        /// default alpha, placed at Z order -1 and moved to (0, 0) whatever the drop point. A
        /// non-null image reaches the end and returns true.
        /// </summary>
        private bool AddImageElement(Image image, bool isBackground = false, Point? location = null)
        {
            LiveTileContentImageElement element = new LiveTileContentImageElement();

			bool isImageAbsent = image == null;

			if (isImageAbsent)
			{
				TileSize tileSize = editor.LiveTileContent.TileSize;
				if (isBackground)
				{
					switch (tileSize)
					{
						case TileSize.Medium:
							image = Images.GetImage("Medium270x270", "png");
							break;
						case TileSize.Wide:
							image = Images.GetImage("Wide558x270", "png");
							break;
						case TileSize.Large:
							image = Images.GetImage("Large558x558", "png");
							break;
					}
				}
				else
				{
					image = Images.GetImage("toolboxImage", "png");
				}

				// Scaling is set only for placeholder images; an image from a file keeps the
				// element's default scaling.
				element.Image.Scaling = isBackground ? ImageScaling.None : ImageScaling.Original_100;
			}

			element.Image.AllResolutions.Image = image;

            string key = this.GenerateImageElementKey();
            element.Key = key;

			if (isBackground)
			{
				element.Size = actualTileSize;
				element.Image.Alpha = options != null ? (short)options.DefaultBackgroundAlpha : BackgroundImageAlpha;
				element.ZOrder = -1;
				// Location stays non-null, so AddElement still snaps it, and (0, 0) is unchanged
				// by snapping.
				location = Point.Empty;
			}


            this.AddElement(element, location);
            return true;
        }
		#endregion // AddImageElement

		#region AddElement

		private void AddElement(UltraTreeNode node, Point? location = null)
		{
			const string textKeyPrefix = "Text.";
			string key = node.Key;
			LiveTileContentElementBase element = null;

			switch (key)
			{
				case "Text.Block":
				case "Text.Heading":
				case "Text.Normal":
				case "Text.Small":
					{
						// "Text.Heading" minus the 5-character "Text." prefix is "Heading", which
						// parses to TileTemplateTextSize.Heading.
						TileTemplateTextSize size = (TileTemplateTextSize)Enum.Parse(typeof(TileTemplateTextSize), key.Substring(textKeyPrefix.Length));

						LiveTileContentTextElement textElement = new LiveTileContentTextElement();
						textElement.TextSize = size;
						string textKey = GenerateTextElementKey(size);
						textElement.Key = textKey;
						element = textElement;

						this.AddElement(element, location);

						break;
					}
				case "Image.Background":
				case "Image.Normal":
					{
						this.AddImageElement(null, key == "Image.Background", location);
						break;
					}
				default:
					{
						// Covers template nodes and the group nodes; AddTemplate ignores any node
						// with a null Tag.
						this.AddTemplate(node);
						break;
					}
			}
		}
		#endregion // AddElement

		#region AddTemplate

		/// <summary>
		/// Resolves the layout manager through content, tile and control, and returns if any link,
		/// the element collection or the node Tag is missing. When the option is on and elements
		/// exist, the user can decline and leave the content unchanged. Otherwise every element is
		/// replaced by clones of the template's elements, and each cloned image gets a placeholder
		/// picture.
		/// </summary>
		private void AddTemplate(UltraTreeNode node)
		{
			LiveTileContentBase content = this.editor.LiveTileContent;
			TileBase tile = content != null ? content.Tile : null;
			UltraLiveTileView view = tile != null ? tile.Control : null;
			Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateLayoutManager tlm = view != null ? view.TileTemplateLayoutManager : null;

			if (tlm == null)
				return;

			LiveTileContentElementsCollection elements = this.editor.Elements;
			if (elements == null)
				return;

			if (node.Tag == null)
				return;

			// The current element count is passed to the prompt's format string.
			bool promptToOverwrite = this.options != null && this.options.PromptOnInitializeFromTemplate && elements.Count > 0;
			object value;
			IList<LiveTileContentElementBase> templateElements;
			if (promptToOverwrite)
			{
				string promptText = SR.GetString("LiveTileViewDesigner_CustomContentEditor_PromptInitializeFromTemplate_Text", elements.Count);
				DialogResult result = UltraMessageBoxManager.Show(promptText, this.Text, System.Windows.Forms.MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
					return;
			}

			elements.Clear();
			value = node.Tag;
			templateElements = null;
			if (value is Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateMedium)
			{
				Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateMedium template = (Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateMedium)value;
				templateElements = tlm.GetElements(template);
			}
			else if (value is Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateWide)
			{
				Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateWide template = (Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateWide)value;
				templateElements = tlm.GetElements(template);
			}
			else if (value is Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateLarge)
			{
				Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateLarge template = (Infragistics.Win.UltraWinLiveTileView.Internal.TileTemplateLarge)value;
				templateElements = tlm.GetElements(template);
			}

			if (templateElements != null)
			{
				elements.Clear();
				foreach (LiveTileContentElementBase element in templateElements)
				{
					// Cloning leaves the layout manager's template elements unchanged when the
					// copies are edited.
					LiveTileContentElementBase newElement = element.Clone();
					LiveTileContentImageElement imageElement = null;
					imageElement = element as LiveTileContentImageElement;
					if (imageElement != null)
					{
						imageElement = newElement as LiveTileContentImageElement;
						if (imageElement != null)
						{
							imageElement.Image.AllResolutions.Image = Images.GetImage("Small105x105_2", "png");
						}
					}

					elements.Add(newElement);
				}
			}
        }
        #endregion // AddTemplate

		#region GenerateTextElementKey

		/// <summary>
		/// The prefix is the lowercase size name, so a Small text element gets keys such as
		/// "small1".
		/// </summary>
		private string GenerateTextElementKey(TileTemplateTextSize textSize)
		{
			string textKeyPrefix = string.Format("{0}", textSize.ToString().ToLower());
			string textKey = GenerateKey(textKeyPrefix, true);

			return textKey;
		}
		#endregion GenerateTextElementKey

		#region GenerateImageElementKey

		private string GenerateImageElementKey()
		{
			string imageKeyPrefix = string.Format("image");
			string imageKey = GenerateKey(imageKeyPrefix, false);

			return imageKey;
		}
		#endregion GenerateImageElementKey

		#region GenerateKey

		/// <summary>
		/// Collects the numeric suffixes of keys with this prefix on elements of the same kind
		/// (text or image). The prefix match ignores case, and non-numeric suffixes are skipped. It
		/// then counts up from 1 through the sorted numbers, skipping 0, and stops at the first
		/// gap. For example, small1, small2 and small4 give [1, 2, 4]; next goes 1 to 2 to 3, 4
		/// differs, so the result is "small3".
		/// </summary>
		private string GenerateKey(string prefix, bool isText)
		{
			LiveTileContentElementsCollection elements = this.editor.Elements;
			// With no element collection the key is an empty string.
			if (elements == null)
				return string.Empty;

			List<int> indices = new List<int>();
			foreach (LiveTileContentElementBase element in elements)
			{
				LiveTileContentTextElement textElement = element as LiveTileContentTextElement;
				LiveTileContentImageElement imageElement = textElement == null ? element as LiveTileContentImageElement : null;
				if (textElement == null && isText)
					continue;

				if (imageElement == null && !isText)
					continue;

				string key = element.Key;
				if (!string.IsNullOrEmpty(key) && key.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase))
				{
					string numberPart = key.Substring(prefix.Length);
					int index = 0;
					if (int.TryParse(numberPart, out index))
						indices.Add(index);
				}
			}

			int next = 1;
			if (indices.Count > 0)
			{
				indices.Sort();
				for (int i = 0; i < indices.Count; i++)
				{
					if (indices[i] == 0)
						continue;

					if (indices[i] != next)
						break;

					next ++;
				}
			}

			return string.Format("{0}{1}", prefix, next);
		}
		#endregion GenerateKey

		#region AddElement

		/// <summary>
		/// Null elements are ignored, and the location is snapped only when one is given. The
		/// element is activated after the list rebuild, so the combo already holds it when
		/// editor_ActiveElementChanged writes its key.
		/// </summary>
		private void AddElement(LiveTileContentElementBase element, Point? location = null)
		{
			if (element == null)
				return;

			if (location != null)
				element.Location = SnapToGrid(location.Value);

			this.editor.Elements.Add(element);
			this.UpdateElementList();

            this.editor.ActiveElement = element;
		}
		#endregion AddElement

		#region SnapToGrid

		/// <summary>
		/// Integer division snaps toward zero; with a 10x10 grid, (37, 24) becomes (30, 20) and
		/// (-7, 5) becomes (0, 0). It uses the editor's current GridSize.
		/// </summary>
		private Point SnapToGrid(Point location)
		{
			bool snapToGrid = true;
			Size gridSize = editor.GridSize;

			if (snapToGrid)
			{
				location.X = (location.X / gridSize.Width) * gridSize.Width;
				location.Y = (location.Y / gridSize.Height) * gridSize.Height;
			}

			return location;
		}
		#endregion SnapToGrid

		#region OnToolboxSelectionDragStart

		/// <summary>
		/// Starts a drag from the form with the first selected node as data, which editor_DragOver
		/// and editor_DragDrop read back by the UltraTreeNode type.
		/// </summary>
		private void OnToolboxSelectionDragStart(object sender, EventArgs e)
		{
			UltraTree treeView = sender as UltraTree;
			UltraTreeNode node = treeView.SelectedNodes[0];

			this.DoDragDrop(node, DragDropEffects.All);
		}
		#endregion OnToolboxSelectionDragStart

		#region UpdateElementList

		/// <summary>
		/// Item 0 is the content, shown as the localized word in parentheses, followed by each
		/// element in collection order under its key. The text is set to the active element's key,
		/// or null when there is none.
		/// </summary>
		private void UpdateElementList()
		{
			this.cboSelectedObject.Items.Clear();

			string text = null;
			LiveTileContentElementBase activeElement = this.editor.ActiveElement;

			const string contentKey = "LiveTileViewDesigner_CustomContentEditor_Content";
			string localizedContentKey = SR.GetString(contentKey);

			this.cboSelectedObject.Items.Add(this.editor.LiveTileContent, string.Format("({0})", localizedContentKey));

			LiveTileContentElementsCollection elements = this.editor.Elements;
			if (elements != null)
			{
				foreach (LiveTileContentElementBase element in elements)
				{
					this.cboSelectedObject.Items.Add(element, element.Key);

					if (activeElement != null && element == activeElement)
						text = element.Key;
				}
			}

			this.cboSelectedObject.Text = text;

			EventHandler eh = new EventHandler(cboSelectedObject_SelectionChanged);
			// Removing before adding keeps a single subscription across repeated rebuilds.
			this.cboSelectedObject.SelectionChanged -= eh;
			this.cboSelectedObject.SelectionChanged += eh;
		}
		#endregion UpdateElementList

		#region cboSelectedObject_SelectionChanged

		/// <summary>
		/// Picks either an element or the content from the combo value. Choosing the content clears
		/// the active element, then shows the content in the grid and restores the combo text that
		/// the ActiveElementChanged handler cleared.
		/// </summary>
		private void cboSelectedObject_SelectionChanged(object sender, EventArgs e)
		{
			if (this.isInSelectionChanged)
				return;

			UltraWinEditors.UltraComboEditor comboBox = sender as UltraWinEditors.UltraComboEditor;
			LiveTileContentBase content = comboBox.Value as LiveTileContentBase;
			try
			{
				this.isInSelectionChanged = true;
				var selectedElement = comboBox != null ? comboBox.Value as LiveTileContentElementBase : null;
				// Setting ActiveElement raises editor_ActiveElementChanged, which changes the
				// combo; the guard stops that change from re-entering this handler.
				this.editor.ActiveElement = selectedElement;

				if (selectedElement == null && content != null)
				{
					this.pgProperties.SelectedObject = content;

					const string contentKey = "LiveTileViewDesigner_CustomContentEditor_Content";
					string localizedContentKey = SR.GetString(contentKey);

					comboBox.Text = string.Format("({0})", localizedContentKey);
				}
			}
			finally
			{
				this.isInSelectionChanged = false;
			}
		}

		#endregion // cboSelectedObject_SelectionChanged

		#endregion UI Event Handlers

		#region Properties

		/// <summary>
		/// Returns null unless the dialog closed with OK; otherwise it returns the editor's
		/// content.
		/// </summary>
		public LiveTileContentBase Value
		{
			get	
			{
				if (this.DialogResult != DialogResult.OK || this.editor == null)
				{
					return null;
				}

				return this.editor.LiveTileContent;
			}
		}
		#endregion // Properties

		#region Infrastructure

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container holding designer components such as the dock manager before
			// the base form cleans up.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblOptions = new Infragistics.Win.Misc.UltraLabel();
			this.pgOptions = new Infragistics.Shared.UltraPropPagePropertyGrid();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblProperties = new Infragistics.Win.Misc.UltraLabel();
			this.pgProperties = new Infragistics.Shared.UltraPropPagePropertyGrid();
			this.cboSelectedObject = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.tvwToolbox = new Infragistics.Win.UltraWinTree.UltraTree();
			this.dock = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this.editor = new Infragistics.Win.Design.LiveTileView.CustomContentEditor();
			this._frmCustomContentEditorUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmCustomContentEditorUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmCustomContentEditorUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmCustomContentEditorUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmCustomContentEditorAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.status = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlControl = new System.Windows.Forms.Panel();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdOk = new Infragistics.Win.Misc.UltraButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.pnlToolbox = new System.Windows.Forms.Panel();
			this.lblToolbox = new Infragistics.Win.Misc.UltraLabel();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.tab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboSelectedObject)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tvwToolbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.status)).BeginInit();
			this.panel1.SuspendLayout();
			this.pnlControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.pnlToolbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
			this.tab.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.panel3);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 1);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(304, 294);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblOptions);
			this.panel3.Controls.Add(this.pgOptions);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(304, 294);
			this.panel3.TabIndex = 0;
			// 
			// lblOptions
			// 
			appearance1.ForeColor = System.Drawing.Color.White;
			appearance1.TextVAlignAsString = "Middle";
			this.lblOptions.Appearance = appearance1;
			this.lblOptions.BackColorInternal = System.Drawing.SystemColors.ActiveCaption;
			this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOptions.Location = new System.Drawing.Point(0, 0);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Padding = new System.Drawing.Size(3, 0);
			this.lblOptions.Size = new System.Drawing.Size(304, 21);
			this.lblOptions.TabIndex = 11;
			this.lblOptions.Text = "Options";
			// 
			// pgOptions
			// 
			this.pgOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pgOptions.Location = new System.Drawing.Point(0, 21);
			this.pgOptions.Name = "pgOptions";
			this.pgOptions.Size = new System.Drawing.Size(304, 267);
			this.pgOptions.TabIndex = 10;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.panel2);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(304, 294);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblProperties);
			this.panel2.Controls.Add(this.pgProperties);
			this.panel2.Controls.Add(this.cboSelectedObject);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(304, 294);
			this.panel2.TabIndex = 2;
			// 
			// lblProperties
			// 
			appearance2.ForeColor = System.Drawing.Color.White;
			appearance2.TextVAlignAsString = "Middle";
			this.lblProperties.Appearance = appearance2;
			this.lblProperties.BackColorInternal = System.Drawing.SystemColors.ActiveCaption;
			this.lblProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProperties.Location = new System.Drawing.Point(0, 0);
			this.lblProperties.Name = "lblProperties";
			this.lblProperties.Padding = new System.Drawing.Size(3, 0);
			this.lblProperties.Size = new System.Drawing.Size(304, 21);
			this.lblProperties.TabIndex = 9;
			this.lblProperties.Text = "Properties";
			// 
			// pgProperties
			// 
			this.pgProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pgProperties.Location = new System.Drawing.Point(0, 53);
			this.pgProperties.Name = "pgProperties";
			this.pgProperties.Size = new System.Drawing.Size(304, 241);
			this.pgProperties.TabIndex = 1;
			// 
			// cboSelectedObject
			// 
			this.cboSelectedObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboSelectedObject.Location = new System.Drawing.Point(0, 25);
			this.cboSelectedObject.Name = "cboSelectedObject";
			this.cboSelectedObject.Size = new System.Drawing.Size(304, 21);
			this.cboSelectedObject.TabIndex = 0;
			// 
			// tvwToolbox
			// 
			this.tvwToolbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvwToolbox.Location = new System.Drawing.Point(0, 21);
			this.tvwToolbox.Name = "tvwToolbox";
			this.tvwToolbox.Size = new System.Drawing.Size(157, 299);
			this.tvwToolbox.TabIndex = 7;
			// 
			// dock
			// 
			this.dock.HostControl = this;
			this.dock.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.ToolWindow;
			// 
			// editor
			// 
			this.editor.ActiveElement = null;
			this.editor.AutoAdjustSize = true;
			this.editor.BackColor = System.Drawing.Color.Gray;
			this.editor.GridSize = new System.Drawing.Size(10, 10);
			this.editor.Location = new System.Drawing.Point(80, 80);
			this.editor.LocationAdjustmentIncrement = new System.Drawing.Size(5, 5);
			this.editor.Margin = new System.Windows.Forms.Padding(8);
			this.editor.MarginColor = System.Drawing.Color.Silver;
			this.editor.Name = "editor";
			this.editor.ShowGrid = true;
			this.editor.Size = new System.Drawing.Size(170, 160);
			this.editor.SnapToGrid = true;
			this.editor.TabIndex = 1;
			// 
			// _frmCustomContentEditorUnpinnedTabAreaLeft
			// 
			this._frmCustomContentEditorUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._frmCustomContentEditorUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmCustomContentEditorUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
			this._frmCustomContentEditorUnpinnedTabAreaLeft.Name = "_frmCustomContentEditorUnpinnedTabAreaLeft";
			this._frmCustomContentEditorUnpinnedTabAreaLeft.Owner = this.dock;
			this._frmCustomContentEditorUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 358);
			this._frmCustomContentEditorUnpinnedTabAreaLeft.TabIndex = 2;
			// 
			// _frmCustomContentEditorUnpinnedTabAreaRight
			// 
			this._frmCustomContentEditorUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._frmCustomContentEditorUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmCustomContentEditorUnpinnedTabAreaRight.Location = new System.Drawing.Point(803, 0);
			this._frmCustomContentEditorUnpinnedTabAreaRight.Name = "_frmCustomContentEditorUnpinnedTabAreaRight";
			this._frmCustomContentEditorUnpinnedTabAreaRight.Owner = this.dock;
			this._frmCustomContentEditorUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 358);
			this._frmCustomContentEditorUnpinnedTabAreaRight.TabIndex = 3;
			// 
			// _frmCustomContentEditorUnpinnedTabAreaTop
			// 
			this._frmCustomContentEditorUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._frmCustomContentEditorUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmCustomContentEditorUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
			this._frmCustomContentEditorUnpinnedTabAreaTop.Name = "_frmCustomContentEditorUnpinnedTabAreaTop";
			this._frmCustomContentEditorUnpinnedTabAreaTop.Owner = this.dock;
			this._frmCustomContentEditorUnpinnedTabAreaTop.Size = new System.Drawing.Size(803, 0);
			this._frmCustomContentEditorUnpinnedTabAreaTop.TabIndex = 4;
			// 
			// _frmCustomContentEditorUnpinnedTabAreaBottom
			// 
			this._frmCustomContentEditorUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._frmCustomContentEditorUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmCustomContentEditorUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 358);
			this._frmCustomContentEditorUnpinnedTabAreaBottom.Name = "_frmCustomContentEditorUnpinnedTabAreaBottom";
			this._frmCustomContentEditorUnpinnedTabAreaBottom.Owner = this.dock;
			this._frmCustomContentEditorUnpinnedTabAreaBottom.Size = new System.Drawing.Size(803, 0);
			this._frmCustomContentEditorUnpinnedTabAreaBottom.TabIndex = 5;
			// 
			// _frmCustomContentEditorAutoHideControl
			// 
			this._frmCustomContentEditorAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmCustomContentEditorAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._frmCustomContentEditorAutoHideControl.Name = "_frmCustomContentEditorAutoHideControl";
			this._frmCustomContentEditorAutoHideControl.Owner = this.dock;
			this._frmCustomContentEditorAutoHideControl.Size = new System.Drawing.Size(0, 0);
			this._frmCustomContentEditorAutoHideControl.TabIndex = 6;
			// 
			// status
			// 
			this.status.Location = new System.Drawing.Point(0, 358);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(803, 30);
			this.status.TabIndex = 9;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlControl);
			this.panel1.Controls.Add(this.splitContainer1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(803, 358);
			this.panel1.TabIndex = 10;
			// 
			// pnlControl
			// 
			this.pnlControl.Controls.Add(this.cmdCancel);
			this.pnlControl.Controls.Add(this.cmdOk);
			this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlControl.Location = new System.Drawing.Point(0, 320);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.Size = new System.Drawing.Size(803, 38);
			this.pnlControl.TabIndex = 2;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.BackColor = System.Drawing.SystemColors.ActiveCaption;
			appearance3.BorderColor = System.Drawing.SystemColors.HotTrack;
			appearance3.ForeColor = System.Drawing.Color.White;
			this.cmdCancel.Appearance = appearance3;
			this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(723, 8);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 0;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cmdOk
			// 
			this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.BackColor = System.Drawing.SystemColors.ActiveCaption;
			appearance4.BorderColor = System.Drawing.SystemColors.HotTrack;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.cmdOk.Appearance = appearance4;
			this.cmdOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.cmdOk.Location = new System.Drawing.Point(643, 8);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 0;
			this.cmdOk.Text = "Ok";
			this.cmdOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.pnlToolbox);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(803, 320);
			this.splitContainer1.SplitterDistance = 157;
			this.splitContainer1.SplitterWidth = 9;
			this.splitContainer1.TabIndex = 9;
			// 
			// pnlToolbox
			// 
			this.pnlToolbox.Controls.Add(this.lblToolbox);
			this.pnlToolbox.Controls.Add(this.tvwToolbox);
			this.pnlToolbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlToolbox.Location = new System.Drawing.Point(0, 0);
			this.pnlToolbox.Name = "pnlToolbox";
			this.pnlToolbox.Size = new System.Drawing.Size(157, 320);
			this.pnlToolbox.TabIndex = 8;
			// 
			// lblToolbox
			// 
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.TextVAlignAsString = "Middle";
			this.lblToolbox.Appearance = appearance5;
			this.lblToolbox.BackColorInternal = System.Drawing.SystemColors.ActiveCaption;
			this.lblToolbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolbox.Location = new System.Drawing.Point(0, 0);
			this.lblToolbox.Name = "lblToolbox";
			this.lblToolbox.Padding = new System.Drawing.Size(3, 0);
			this.lblToolbox.Size = new System.Drawing.Size(157, 21);
			this.lblToolbox.TabIndex = 8;
			this.lblToolbox.Text = "Toolbox";
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.editor);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.tab);
			this.splitContainer2.Size = new System.Drawing.Size(637, 320);
			this.splitContainer2.SplitterDistance = 320;
			this.splitContainer2.SplitterWidth = 9;
			this.splitContainer2.TabIndex = 0;
			// 
			// tab
			// 
			this.tab.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tab.Controls.Add(this.ultraTabPageControl1);
			this.tab.Controls.Add(this.ultraTabPageControl2);
			this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab.Location = new System.Drawing.Point(0, 0);
			this.tab.Name = "tab";
			this.tab.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tab.Size = new System.Drawing.Size(308, 320);
			this.tab.TabIndex = 3;
			this.tab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomRight;
			ultraTab1.Key = "Options";
			ultraTab1.TabPage = this.ultraTabPageControl2;
			ultraTab1.Text = "Options";
			ultraTab2.Key = "Properties";
			ultraTab2.TabPage = this.ultraTabPageControl1;
			ultraTab2.Text = "Properties";
			this.tab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(304, 294);
			// 
			// frmCustomContentEditor
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(803, 388);
			this.Controls.Add(this._frmCustomContentEditorAutoHideControl);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._frmCustomContentEditorUnpinnedTabAreaTop);
			this.Controls.Add(this._frmCustomContentEditorUnpinnedTabAreaBottom);
			this.Controls.Add(this._frmCustomContentEditorUnpinnedTabAreaLeft);
			this.Controls.Add(this._frmCustomContentEditorUnpinnedTabAreaRight);
			this.Controls.Add(this.status);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCustomContentEditor";
			this.ShowIcon = false;
			this.Text = "Custom Content Editor";
			this.ultraTabPageControl2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboSelectedObject)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tvwToolbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.status)).EndInit();
			this.panel1.ResumeLayout(false);
			this.pnlControl.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.pnlToolbox.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
			this.tab.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion // Infrastructure
	}
	#endregion // frmCustomContentEditor
}
