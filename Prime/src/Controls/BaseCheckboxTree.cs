/*
 * Hosts an Infragistics UltraTree in a user control and shows report columns as rows with a
 * tri-state check box, an optional image, text and an edit button, laid out per nesting depth by
 * shared column sets. InitializeTree builds nodes from report columns (SetNodesFromColumns), then
 * wires event handlers, key mappings and the context menu. Every check change goes through
 * SetCheckState, which cascades to children, option pairs, mandatory and dependent options and,
 * via VerifyParentNodeCheckState, to parents; the noAfterCheck flag turns nested calls into plain
 * writes. Mass checks bracket their SetCheckState calls with IsChecking and MassCheckedNodes and
 * raise AfterMassCheckChange at the end. Drag and drop carries node keys between trees in
 * TreeDragDropData, and Resized recomputes text column widths from cached label measurements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using Prime.Client.HelperClasses;
using Prime.Common;
using Prime.Entities;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Controls
{
    public partial class BaseCheckboxTree : UserControl, ISupportInitialize
	{
		#region Events		
		/// <summary>
		/// Signature of AfterMassCheckChange, raised once after a mass check (context menu, space
		/// key, MassCheckNodesRecursive, mandatory groups) while MassCheckedNodes holds the keys it
		/// changed.
		/// </summary>
		public delegate void AfterMassCheckChangeDelegate(BaseCheckboxTree tree);

		/// <summary>
		/// Signature of BeforeClick; a false result vetoes the pending check change in every path
		/// that consults it.
		/// </summary>
		public delegate bool BooleanDelegate();

		/// <summary>
		/// Item1 tells CustomSelect whether the node matches the text; Item2 is the state to apply
		/// when it matches, true meaning Checked.
		/// </summary>
		public delegate Tuple<bool, bool> CheckCustomSelectionDelegate(UltraTreeNode node, string text);

		/// <summary>
		/// Bit of DragEventArgs.KeyState that is set while the Ctrl key is held; TreeDragOver uses
		/// it to choose Copy over Move.
		/// </summary>
		private const int KeystateControl = 8;

		/// <summary>
		/// Asked per dragged key in CheckDrag and SelectDroppedNodes; with no subscriber nothing is
		/// ever dropped.
		/// </summary>
		public delegate bool CanBeDroppedDelegate(string key);

		public delegate void CellButtonClickDelegate(UltraTreeNode node);

		/// <summary>
		/// Arguments are the moved node, the tree it came from and the tree it went to; RemoveNode
		/// passes this tree as both.
		/// </summary>
		public delegate void FinishedMovingDeletegate(UltraTreeNode dragNode, UltraTree ultraTreeSource, UltraTree ultraTree);

		public delegate void VoidDelegate();

		/// <summary>
		/// A false result from DragCheck makes TreeDragOver refuse the drop with
		/// DragDropEffects.None.
		/// </summary>
		public delegate bool DragCheckDelegate(string key);

		/// <summary>
		/// Receives the key of a context menu tool that the control does not handle itself.
		/// </summary>
		public delegate bool ToolClickDelegate(string toolkey);

		#endregion

		#region Properties

		/// <summary>
		/// Created and docked in the constructor; the node, selection and expansion members of this
		/// control forward to it.
		/// </summary>
		private readonly UltraTree tree;
		private readonly UltraToolTipInfo toolTipInfo;
		/// <summary>
		/// Selected-node colours captured on the first SetIsDragging call so they can be put back
		/// when a drag ends.
		/// </summary>
		private Color? orginialBackColor;
		private Color? orginialForeColor;
		public bool AutoCheck { get; set; }
		/// <summary>
		/// True while a mass check runs; SetCheckState then records each changed key in
		/// MassCheckedNodes.
		/// </summary>
		public bool IsChecking { get; set; }
		/// <summary>
		/// Replaced with a new list at the start of every mass check, so it holds only the keys
		/// changed by the latest one.
		/// </summary>
		public List<string> MassCheckedNodes { get; set; }
		/// <summary>
		/// Set true on the source before DoDragDrop; CheckDrag sets it false on the source once the
		/// destination contains a dropped key, which skips the source's removal loop.
		/// </summary>
		public bool RemoveAfterDrag { get; set; }
		/// <summary>
		/// When true, the source keeps dragged nodes even if RemoveAfterDrag is still set after the
		/// drop.
		/// </summary>
		public bool PreventRemove { get; set; }
		private bool allowDragDrop;
		private bool isExpansionGroup;
		private List<string> ThreeStateNodes { get; set; }
		/// <summary>
		/// One column set per nesting depth, keyed by the offset passed to GetColumnSet; nodes at
		/// the same depth share an instance, so changing it changes all of them.
		/// </summary>
		private Dictionary<int, UltraTreeColumnSet> colsets;
		/// <summary>
		/// Snapshot taken by SetIsDragging when a drag enters and restored when it leaves or drops.
		/// </summary>
		private List<string> SelectedNodesBeforeDragDrop { get; set; }
		private string ActiveNodeBeforeDragDrop { get; set; }
		private IDictionary<string, ReportColumnTemplateView> ColumnsList { get; set; }
		/// <summary>
		/// MandatoryOptions and MandatoryOptionsDefaults are parallel lists: the default key at
		/// index i belongs to the group key at index i; read only when the tree is an expansion
		/// group.
		/// </summary>
		public List<string> MandatoryOptions { get; set; }
		public List<string> MandatoryOptionsDefaults { get; set; }
		/// <summary>
		/// Keys of group nodes whose first two children act as a pair in SetCheckState; assigned by
		/// InitializeTree and read on every cascading check change, so it must be set before the
		/// first click.
		/// </summary>
		private List<string> internalOptionGroups;
		private bool showCheckBox;
		private bool showButton;
		private bool showImage;
		private bool multiSelect;
		/// <summary>
		/// Row height in pixels, scaled at construction; also used as the width of the image and
		/// button columns and in height calculations.
		/// </summary>
		private int itemHeight;

		/// <summary>
		/// Each of these three setters reapplies column visibility to every existing column set.
		/// </summary>
		public bool ShowImage
		{
			get { return showImage; }
			set { showImage = value; UpdateColsets(); }
		}

		public bool ShowButton
		{
			get { return showButton; }
			set { showButton = value; UpdateColsets(); }
		}

		public bool ShowCheckBox
		{
			get { return showCheckBox; }
			set { showCheckBox = value; UpdateColsets(); }
		}

		/// <summary>
		/// Does nothing before GetColumnSet has created the first set. The check box gets a 3 pixel
		/// left inset only at depth 0 and only while AllowCollapse is false, which is when no
		/// expansion indicator is shown in front of it.
		/// </summary>
		private void UpdateColsets()
		{
			if (colsets != null)
			{
				foreach (int offset in colsets.Keys)
				{
					colsets[offset].Columns["image"].Visible = ShowImage;
					colsets[offset].Columns["IsChecked"].LayoutInfo.CellInsets.Left = offset == 0 && !AllowCollapse ? 3 : 0;
					colsets[offset].Columns["IsChecked"].Visible = ShowCheckBox;
					colsets[offset].Columns["button"].Visible = ShowButton;
				}
			}
		}

		/// <summary>
		/// Resized runs first so horizontalScrollBarHeight is current. Each visible row counts
		/// itemHeight + 2, expanded children included, plus 2 overall: three collapsed visible
		/// roots with itemHeight 16 give 3 × 18 + 2 = 56, or 73 with a horizontal scroll bar.
		/// </summary>
		public decimal CurrentPreferredSize
		{
			get
			{
				UpdateHasScrollBar();
				Resized();
				return GetNodeCollectionHeight(Nodes) + 2 + horizontalScrollBarHeight;
			}
		}

		public bool ShowToolTips { get; set; }

		public TreeNodesCollection Nodes
		{
			get
			{
				return tree.Nodes;
			}
		}
		
		/// <summary>
		/// Also renames the inner tree; ApplyColumn and UpdatePositions select columns by
		/// tree.Name, so this name decides which report columns the tree shows.
		/// </summary>
		public new string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
				tree.Name = value;
			}
		}

		/// <summary>
		/// Refreshes and re-sorts the inner tree so nodes repaint in the new enabled state.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				tree.Enabled = value;
				Refresh();
				tree.Refresh();
				tree.RefreshSort();
			}
		}

		public UltraTreeNode ActiveNode
		{
			get
			{
				return tree.ActiveNode;
			}
			set
			{
				tree.ActiveNode = value;
			}
		}

		/// <summary>
		/// When false, SetCheckState only writes the cell value: no cascading to children, groups
		/// or parents and no CheckChanged.
		/// </summary>
		public bool RaiseTreeCheckChangeEvent { get; set; }
		
		/// <summary>
		/// Read back from the double-click action. The setter switches expansion indicators, root
		/// lines and double-click expansion together, then updates the check box inset through
		/// UpdateColsets.
		/// </summary>
		public bool AllowCollapse {
			get
			{
				return (tree.Override.NodeDoubleClickAction != NodeDoubleClickAction.None);
			}
			set
			{
				tree.Override.NodeDoubleClickAction = value ? NodeDoubleClickAction.Default : NodeDoubleClickAction.None;
				tree.ExpansionIndicatorSize = value ? new Size(-1, -1) : new Size(0, 0);
				tree.Override.ShowExpansionIndicator = value ? ShowExpansionIndicator.Default : ShowExpansionIndicator.Never;
				tree.ShowRootLines = value;
				UpdateColsets();
			}
		}
		
		/// <summary>
		/// The field gates starting a drag and the selection snapshots in SetIsDragging; the tree's
		/// AllowDrop, set alongside it, gates accepting drops.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool AllowDragDrop
		{
			get
			{
				return allowDragDrop;
			}
			set
			{
				allowDragDrop = value;
				tree.AllowDrop = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool AllowDrop
		{
			get
			{
				return tree.AllowDrop;
			}
			set
			{
				tree.AllowDrop = value;
			}
		}
		
		/// <summary>
		/// False turns node selection off, and SetCheckState then clears every other check mark
		/// before keeping the changed node's state.
		/// </summary>
		[DefaultValue(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool MultiSelect
		{
			get
			{
				return multiSelect;
			}
			set
			{
				multiSelect = value;
				tree.Override.SelectionType = value ? SelectType.Default : SelectType.None;
				tree.SelectionBehavior = value ? SelectionBehavior.Focus : SelectionBehavior.FocusOnly;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public UIElementBorderStyle TreeBorderStyle
		{
			get
			{
				return tree.BorderStyle;
			}
			set
			{
				tree.BorderStyle = value;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Color TreeBackColor
		{
			get
			{
				return tree.Appearance.BackColor;
			}
			set
			{
				tree.Appearance.BackColor = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Color TreeBorderColor
		{
			get
			{
				return tree.Appearance.BorderColor;
			}
			set
			{
				tree.Appearance.BorderColor = value;
			}
		}
		
		public bool ExpansionAndCheckOnSameLevel { get; set; }
		
		public bool FillExplorer { get; set; }
		
		public bool IsActive { get { return tree.Focused; } }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public UltraTree ActualTree
		{
			get
			{
				return tree;
			}
		}
		#endregion
		
		/// <summary>
		/// InitializeComponent must run first because it creates ultraToolTipManager1 and
		/// ultraToolbarsManager, which are used below.
		/// </summary>
		public BaseCheckboxTree()
		{
			MandatoryOptions = new List<string>();
			InitializeComponent();
			tree = new UltraTree();
			tree.BorderStyle = UIElementBorderStyle.Raised;
			tree.UseOsThemes = DefaultableBoolean.False;
			// Scaled row height: a Y scale of 150 gives 16 × 150 / 100 = 24 pixels.
			itemHeight = (int)(16f * Globals.GetScaleY() / 100);
			tree.Dock = DockStyle.Fill;
			tree.Override.ItemHeight = itemHeight;
			tree.Override.NodeSpacingAfter = 1;
			tree.Override.NodeSpacingBefore = 1;
			// Goes through the property so selection type and selection behaviour are set together
			// with the field.
			MultiSelect = true;
			Controls.Add(tree);
            tree.TabIndex = 0;
            tree.TabStop = true;

            toolTipInfo = new UltraToolTipInfo
            {
                ToolTipText = string.Empty
            };
            tree.HideSelection = true;
			// The single UltraToolTipInfo is attached to the whole tree; TreeMouseMove swaps its
			// text as the pointer crosses nodes.
			ultraToolTipManager1.SetUltraToolTip(tree, toolTipInfo);
			ultraToolTipManager1.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
			ultraToolTipManager1.AutoPopDelay = 0;
			ultraToolTipManager1.InitialDelay = 1000;
			tree.ColumnSettings.AllowCellEdit = AllowCellEdit.InheritedFromLevel;
			tree.ColumnSettings.AllowCellSizing = LayoutSizing.None;
			tree.ColumnSettings.AllowCellSpanSizing = GridBagLayoutAllowSpanSizing.None;
			tree.ColumnSettings.AllowColMoving = GridBagLayoutAllowMoving.None;
			tree.ColumnSettings.AllowLabelSizing = LayoutSizing.None;
			tree.ColumnSettings.AllowLabelSpanSizing = GridBagLayoutAllowSpanSizing.None;
			tree.SelectionBehavior = SelectionBehavior.Focus;
			tree.DrawsFocusRect = DefaultableBoolean.False;
			tree.ImageTransparentColor = Color.Transparent;
			tree.ViewStyle = ViewStyle.FreeForm;
			tree.ShowLines = false;
			tree.ScrollBounds = ScrollBounds.ScrollToLastItem;
			// Creates the depth-0 column set, so colsets is non-null from here on.
			tree.Override.ColumnSet = GetColumnSet(0);
			// The draw filter also paints the drop target: TreeDragOver sets its NodeAtPoint and
			// SetIsDragging its IsDragging flag.
			tree.DrawFilter = new BaseCheckBoxTreeDrawFilter();
		}

		#region Methods

		/// <summary>
		/// These overloads only configure behaviour and add no nodes, so nodes must already exist
		/// unless one of the report-column overloads is used.
		/// </summary>
		public void InitializeTree()
		{
			InitializeTree(new List<string>(), false, true, true, true);
		}

		public void InitializeTree(bool expand)
		{
			InitializeTree(new List<string>(), expand, true, true, true);
		}
		/// <summary>
		/// Keeps the column dictionary and rebuilds nodes from it without treating the tree as a
		/// drag destination.
		/// </summary>
		public void InitializeTree(bool expand, IDictionary<string, ReportColumnTemplateView> reportColumns)
		{
			ColumnsList = reportColumns;		
			InitializeTree(reportColumns, new List<string>(), expand, true, true, false, true);
		}

		public void InitializeTree(IDictionary<string, ReportColumnTemplateView> reportColumns, 
			List<string> optionGroups, bool expand, bool activateContextMenu, bool showToolTips, bool dragDestination, bool showInvert)
		{
			InitializeTree(reportColumns, optionGroups, expand, activateContextMenu, showToolTips, dragDestination, false, showInvert);
		}

		public void InitializeTree(IDictionary<string, ReportColumnTemplateView> reportColumns, 
			List<string> optionGroups, bool expand, bool activateContextMenu, bool showToolTips, bool dragDestination, bool isExpnasionGroup, bool showInvert)
		{
			InitializeTree(reportColumns, optionGroups, new List<string>(), expand, activateContextMenu, showToolTips, dragDestination, isExpnasionGroup, showInvert);
		}

		public void InitializeTree(IDictionary<string, ReportColumnTemplateView> reportColumns,
			List<string> optionGroups, List<string> threeStateOptionGroups, bool expand, bool activateContextMenu, bool showToolTips, bool dragDestination, bool showInvert)
		{
			InitializeTree(reportColumns, optionGroups, threeStateOptionGroups, expand, activateContextMenu, showToolTips, dragDestination, false, showInvert);
		}

		/// <summary>
		/// Builds nodes first via SetNodesFromColumns, then configures through the six-argument
		/// overload, which passes isPivot false, so IsPivot ends up false. Exceptions, including
		/// one from a null reportColumns, go to Globals.HandleException and leave the tree as far
		/// as it got.
		/// </summary>
		public void InitializeTree(IDictionary<string, ReportColumnTemplateView> reportColumns,
			List<string> optionGroups, List<string> threeStateOptionGroups, bool expand, bool activateContextMenu, bool showToolTips, bool dragDestination, bool isExpnasionGroup, bool showInvert)
		{
			try
			{
				isExpansionGroup = isExpnasionGroup;
				SetNodesFromColumns(reportColumns.Values);
				ThreeStateNodes = threeStateOptionGroups;
				InitializeTree(optionGroups, expand, activateContextMenu, showToolTips, dragDestination, showInvert);
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public void InitializeTree(List<string> optionGroups, bool expand, bool doActivateContextMenu, bool showToolTips, bool showInvert)
		{
			InitializeTree(optionGroups, expand, doActivateContextMenu, showToolTips, false, showInvert);
		}
		
		public void InitializeTree(List<string> optionGroups, bool expand, bool doActivateContextMenu, bool showToolTips, bool dragDestination, bool showInvert)
		{
			InitializeTree(optionGroups, expand, doActivateContextMenu, showToolTips, dragDestination, false, showInvert);
		}

		/// <summary>
		/// Central configuration; it may run more than once, and handlers and key mappings are torn
		/// down and rebuilt on each call.
		/// </summary>
		public void InitializeTree(List<string> optionGroups, bool expand, bool doActivateContextMenu, bool showToolTips, bool dragDestination, bool isPivot, bool showInvert)
		{
			try
			{
				IsPivot = isPivot;

				if (expand)
				{
					tree.ExpandAll();
				}
				ShowToolTips = showToolTips;
				internalOptionGroups = optionGroups;
				RaiseTreeCheckChangeEvent = true;
				tree.KeyActionMappings.Clear();
				// Detaching before attaching keeps each handler subscribed once when
				// InitializeTree is called repeatedly.
				RegisterEvents(false);
				RegisterEvents(true);
				// With expansion: Right expands a collapsed node or moves to the next one when
				// expanded, Left collapses an expanded node or jumps to its parent, and any
				// modifier key disables both. Without expansion, Left and Right simply move to the
				// previous or next node.
				if (tree.Override.NodeDoubleClickAction != NodeDoubleClickAction.None)
				{
					tree.KeyActionMappings.Add(
						new TreeKeyActionMapping(Keys.Right, UltraTreeAction.ActivateNextNode, UltraTreeState.Normal, UltraTreeState.ExpansionIndicatorVisibleAndExpanded, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None));
						
					tree.KeyActionMappings.Add(
						new TreeKeyActionMapping(Keys.Right, UltraTreeAction.ToggleExpansion, UltraTreeState.Normal, UltraTreeState.ExpansionIndicatorVisibleAndCollapsed, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None));
						
					tree.KeyActionMappings.Add(
						new TreeKeyActionMapping(Keys.Left, UltraTreeAction.Collapse, UltraTreeState.Normal, UltraTreeState.ExpansionIndicatorVisibleAndExpanded, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None));
						
					tree.KeyActionMappings.Add(
						new TreeKeyActionMapping(Keys.Left, UltraTreeAction.ActivateParent, UltraTreeState.Normal, UltraTreeState.ExpansionIndicatorVisibleAndCollapsed, SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.None));
				}
				else
				{
					tree.KeyActionMappings.Add(
						new TreeKeyActionMapping(Keys.Left, UltraTreeAction.ActivatePreviousNode, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));
						
					tree.KeyActionMappings.Add(
						new TreeKeyActionMapping(Keys.Right, UltraTreeAction.ActivateNextNode, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));
				}
				// Vertical, paging and Home/End navigation is added in both cases, since all
				// mappings were cleared above.
				tree.KeyActionMappings.Add(
					new TreeKeyActionMapping(Keys.Down, UltraTreeAction.ActivateNextNode, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));
				tree.KeyActionMappings.Add(
					new TreeKeyActionMapping(Keys.Up, UltraTreeAction.ActivatePreviousNode, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));
				tree.KeyActionMappings.Add(
					new TreeKeyActionMapping(Keys.PageUp, UltraTreeAction.PageUp, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));
				tree.KeyActionMappings.Add(
					new TreeKeyActionMapping(Keys.PageDown, UltraTreeAction.PageDown, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));
				tree.KeyActionMappings.Add(
					new TreeKeyActionMapping(Keys.End, UltraTreeAction.LastVisibleNode, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));
				tree.KeyActionMappings.Add(
					new TreeKeyActionMapping(Keys.Home, UltraTreeAction.FirstVisibleNode, UltraTreeState.Normal, UltraTreeState.Normal, SpecialKeys.None, SpecialKeys.None));

				// RegisterEvents above still used the previous value; when the menu is enabled,
				// removing and re-adding ToolClick here leaves exactly one subscription whatever
				// that value was.
				activateContextMenu = doActivateContextMenu;
				if (doActivateContextMenu)
				{
					// Right-clicking the control opens the PopupMenuToolFields menu built in
					// InitializeComponent.
					ultraToolbarsManager.SetContextMenuUltra(this, "PopupMenuToolFields");
					ultraToolbarsManager.ToolClick -= UltraToolbarsManagerToolClick;

					if (showInvert)
					{
						AddContextCommand("Invert", "Auswahl Invertieren", false);
					}
					ultraToolbarsManager.ToolClick += UltraToolbarsManagerToolClick;
				}

				// Prevent selection highlight when drag drop is enabled
				if (dragDestination)
				{
					tree.ShowRootLines = false;
					tree.Override.ReserveImageSpace = DefaultableBoolean.False;
					tree.Override.ReserveCheckBoxSpace = DefaultableBoolean.False;
					tree.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
					tree.Override.NodeStyle = NodeStyle.Default;
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// The attach and detach lists mirror each other; ToolClick is included only while
		/// activateContextMenu is set, so that field should not change between a detach and the
		/// matching attach. AfterExpand and AfterCollapse share one handler.
		/// </summary>
		private void RegisterEvents(bool register)
		{
			if (register)
			{
				Resize += BaseCheckboxTreeResize;
				if (activateContextMenu)
				{
					ultraToolbarsManager.ToolClick += UltraToolbarsManagerToolClick;
				}
				tree.MouseClick += TreeClick;
				tree.KeyPress += TreeKeyPress;
				tree.AfterExpand += TreeAfterExpand;
				tree.AfterCollapse += TreeAfterExpand;
				tree.MouseMove += TreeMouseMove;
				tree.SelectionDragStart += TreeSelectionDragStart;
				tree.MouseMove += TreeMouseMove;
				tree.DragDrop += TreeDragDrop;
				tree.DragEnter += TreeDragEnter;
				tree.DragLeave += TreeDragLeave;
				tree.DragOver += TreeDragOver;
			}
			else
			{
				Resize -= BaseCheckboxTreeResize;
				if (activateContextMenu)
				{
					ultraToolbarsManager.ToolClick -= UltraToolbarsManagerToolClick;
				}
				tree.MouseClick -= TreeClick;
				tree.KeyPress -= TreeKeyPress;
				tree.AfterExpand -= TreeAfterExpand;
				tree.AfterCollapse -= TreeAfterExpand;
				tree.MouseMove -= TreeMouseMove;
				tree.SelectionDragStart -= TreeSelectionDragStart;
				tree.MouseMove -= TreeMouseMove;
				tree.DragDrop -= TreeDragDrop;
				tree.DragEnter -= TreeDragEnter;
				tree.DragLeave -= TreeDragLeave;
				tree.DragOver -= TreeDragOver;
			}
		}
		
		/// <summary>
		/// Returns null if the walk throws.
		/// </summary>
		public List<UltraTreeNode> GetCheckedNodesRecursive(TreeNodesCollection nodeCollection)
		{
			try
			{
				return GetCheckedNodesRecursive(nodeCollection, false);
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return null;
		}

		/// <summary>
		/// A node matches when its IsChecked value equals cs1 or cs2; passing Checked and
		/// Indeterminate collects both. The walk is pre-order, depth first. With onlyVisible a
		/// hidden node is skipped together with its whole subtree; without it visibility is
		/// ignored.
		/// </summary>
		public List<UltraTreeNode> GetCheckedNodesRecursive(TreeNodesCollection nodeCollection, bool onlyVisible, CheckState cs1 = CheckState.Checked, CheckState cs2 = CheckState.Checked)
		{
			try
			{
				List<UltraTreeNode> nodes = new List<UltraTreeNode>();
				foreach (UltraTreeNode node in nodeCollection)
				{
					if ((CheckState)node.Cells["IsChecked"].Value == cs1 || (CheckState)node.Cells["IsChecked"].Value == cs2)
					{
						if (!onlyVisible || node.Visible)
						{
							nodes.Add(node);
						}
					}
					if (node.HasNodes)
					{
						if (!onlyVisible || node.Visible)
						{
							nodes.AddRange(GetCheckedNodesRecursive(node.Nodes, onlyVisible, cs1, cs2));
						}
					}
				}
				
				return nodes;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return null;
		}

		/// <summary>
		/// Collects every expanded node at any depth, including ones below collapsed parents.
		/// </summary>
		public List<UltraTreeNode> GetExpandedNodesRecursive(TreeNodesCollection nodeCollection)
		{
			try
			{
				List<UltraTreeNode> nodes = new List<UltraTreeNode>();
				foreach (UltraTreeNode node in nodeCollection)
				{
					if (node.Expanded)
					{
						nodes.Add(node);
					}
					if (node.HasNodes)
					{
						nodes.AddRange(GetExpandedNodesRecursive(node.Nodes));
					}
				}
				return nodes;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return null;
		}
		
		/// <summary>
		/// Clears the tree and rebuilds it in passes from the columns ApplyColumn accepts for this
		/// tree, ordered by PivotFieldPosition when IsPivot is set, otherwise by Position or
		/// OriginalPosition according to UsePosition.
		/// </summary>
		public void SetNodesFromColumns(ICollection<ReportColumnTemplateView> reportColumns)
		{
			try
			{
				tree.Nodes.Clear();

				List<string> optionParentsAffected = new List<string>();
				SortedList<int, ReportColumnTemplateView> nodeList;
				foreach (ReportColumnTemplateView reportColumn in reportColumns)
				{
					if (ApplyColumn(reportColumn))
					{
						if (!string.IsNullOrEmpty(reportColumn.OptionParent))
						{
							optionParentsAffected.Add(reportColumn.OptionParent);
						}
					}
				}
				nodeList = new SortedList<int, ReportColumnTemplateView>();
				foreach (ReportColumnTemplateView reportColumn in reportColumns)
				{
					if (ApplyColumn(reportColumn))
					{
						int pos = IsPivot ? reportColumn.PivotFieldPosition : (UsePosition ? reportColumn.Position : reportColumn.OriginalPosition);
						// Colliding positions move to the next free slot: positions 3, 3, 4 become
						// 3, 4, 5 in input order.
						while (nodeList.ContainsKey(pos))
						{
							pos++;
						}
						nodeList.Add(pos, reportColumn);
					}
				}
				foreach (ReportColumnTemplateView reportColumn in nodeList.Values)
				{
					if (ApplyColumn(reportColumn))
					{
						// A parent must come earlier in sort order than its children; if it has
						// not been added yet, the child is placed at the root.
						bool toTreeLevel =
							string.IsNullOrEmpty(reportColumn.OptionParent) || tree.GetNodeByKey(reportColumn.OptionParent) == null;
						int level = toTreeLevel ? 0 : 1;
						if (!toTreeLevel)
						{
							// The depth picks the matching column set, so Resized can size text
							// and indentation per depth.
							level = GetNodeByKey(reportColumn.OptionParent).Level + 1;
						}
						// The tag, shown as tool tip, is the comment, prefixed for non-option
						// columns by the title, a colon and a newline, with " (ExcelTitle)" added
						// when that title is visible and differs; HideExtension drops the prefix
						// and shows Title instead of CustomTitle.
						UltraTreeNode node = GetNewNode(reportColumn.Name, Text = !HideExtension ? reportColumn.CustomTitle : reportColumn.Title,												
							Tag = (HideExtension? "" : (!reportColumn.IsOption ? reportColumn.Title + (!string.IsNullOrEmpty(reportColumn.ExcelTitle) && reportColumn.ExcelVisible && reportColumn.Title != reportColumn.ExcelTitle ? " (" + reportColumn.ExcelTitle + ")" : string.Empty) + ":\n" : string.Empty)) + reportColumn.Comment, level);
						if (toTreeLevel)
						{
							tree.Nodes.Add(node);
						}
						else
						{
							tree.GetNodeByKey(reportColumn.OptionParent).Nodes.Add(node);
						}
						// Visibility is applied after insertion, from VisibleInForm.
						tree.GetNodeByKey(reportColumn.Name).Visible = reportColumn.VisibleInForm;
					}
				}
				// An option node that has children but none visible is hidden; option nodes
				// without children keep their own visibility.
				foreach (ReportColumnTemplateView reportColumn in nodeList.Values)
				{
					if (reportColumn.IsOption)
					{
						bool anyVisible = false;
						foreach (UltraTreeNode node in tree.GetNodeByKey(reportColumn.Name).Nodes)
						{
							if (node.Visible)
							{
								anyVisible = true;
								break;
							}
						}
						if (!anyVisible && tree.GetNodeByKey(reportColumn.Name).Nodes.Count > 0)
						{
							tree.GetNodeByKey(reportColumn.Name).Visible = false;
						}
					}
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public bool IsPivot { get ;set ;}

		/// <summary>
		/// Orders by Position or OriginalPosition, never by pivot positions.
		/// </summary>
		public void UpdateNodesFromColumns(ICollection<ReportColumnTemplateView> reportColumns)
		{
			UpdateNodesFromColumns(reportColumns, false);
		}

		/// <summary>
		/// Unlike SetNodesFromColumns, keeps existing nodes while a drop is processed, adds only
		/// keys not yet present, then removes root nodes whose key is no longer accepted. Children
		/// are placed at depth 1 whatever the parent's depth, and only root nodes are considered
		/// for removal.
		/// </summary>
		public void UpdateNodesFromColumns(ICollection<ReportColumnTemplateView> reportColumns, bool isPivot)
		{
			try
			{
				if (!isDragging)
				{
					tree.Nodes.Clear();
				}
				List<string> optionParentsAffected = new List<string>();
				foreach (ReportColumnTemplateView reportColumn in reportColumns)
				{
					if (ApplyColumn(reportColumn))
					{
						if (!string.IsNullOrEmpty(reportColumn.OptionParent))
						{
							optionParentsAffected.Add(reportColumn.OptionParent);
						}
                    }
				}
				SortedList<int, ReportColumnTemplateView> nodeList = new SortedList<int, ReportColumnTemplateView>();
				foreach (ReportColumnTemplateView reportColumn in reportColumns)
				{
					if (ApplyColumn(reportColumn))
					{
						int pos = isPivot ? reportColumn.PivotFieldPosition : (UsePosition ? reportColumn.Position : reportColumn.OriginalPosition);
						while (nodeList.ContainsKey(pos))
						{
							pos++;
						}
						nodeList.Add(pos, reportColumn);
					}
				}
				foreach (ReportColumnTemplateView reportColumn in nodeList.Values)
				{
					if (ApplyColumn(reportColumn))
					{
						bool toTreeLevel =
							string.IsNullOrEmpty(reportColumn.OptionParent) || tree.GetNodeByKey(reportColumn.OptionParent) == null;
                        if (GetNodeByKey(reportColumn.Name) == null)
						{
							UltraTreeNode node =
								GetNewNode(
									reportColumn.Name,
									Text = !HideExtension ? reportColumn.CustomTitle : reportColumn.Title,
									Tag = (HideExtension ? "" : (!reportColumn.IsOption ? reportColumn.Title + (!string.IsNullOrEmpty(reportColumn.ExcelTitle) && reportColumn.ExcelVisible && reportColumn.Title != reportColumn.ExcelTitle ? " (" + reportColumn.ExcelTitle + ")" : string.Empty) + ":\n" : string.Empty)) + reportColumn.Comment,
									toTreeLevel ? 0 : 1);
							if (toTreeLevel)
							{
								tree.Nodes.Add(node);
							}
							else
							{
								tree.GetNodeByKey(reportColumn.OptionParent).Nodes.Add(node);
							}
							tree.GetNodeByKey(reportColumn.Name).Visible = reportColumn.VisibleInForm;
						}
					}
				}
                List<UltraTreeNode> nodesToBeRemoved = new List<UltraTreeNode>();
                foreach (UltraTreeNode node in tree.Nodes)
                {                    
                    bool found = false;
                    foreach(KeyValuePair<int, ReportColumnTemplateView> reportColumn in nodeList)
                    {
                        if (reportColumn.Value.Name == node.Key)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        nodesToBeRemoved.Add(node);
                    }
                }
                foreach (UltraTreeNode node in nodesToBeRemoved)
                {
                    tree.Nodes.Remove(node);
                }

                foreach (ReportColumnTemplateView reportColumn in nodeList.Values)
				{
					if (reportColumn.IsOption)
					{
						bool anyVisible = false;
						foreach (UltraTreeNode node in tree.GetNodeByKey(reportColumn.Name).Nodes)
						{
							if (node.Visible)
							{
								anyVisible = true;
								break;
							}
						}
						if (!anyVisible && tree.GetNodeByKey(reportColumn.Name).Nodes.Count > 0)
						{
							tree.GetNodeByKey(reportColumn.Name).Visible = false;
						}
					}
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Chooses Position over OriginalPosition when ordering nodes.
		/// </summary>
		public bool UsePosition { get; set; }
		
		/// <summary>
		/// Parents that may stay checked with no checked child; in an expansion group, changing
		/// such a node's state clears its children.
		/// </summary>
		public List<string> SimpleOptionParents { get; set; }
		public List<string> DependentOptionsParents { get; set; }
		/// <summary>
		/// Parallel to DependentOptionsParents: the option at index i needs the parent option at
		/// index i to be checked.
		/// </summary>
		public List<string> DependentOptions { get; set; }
		/// <summary>
		/// True only while TreeDragDrop runs; UpdateNodesFromColumns then skips clearing the tree.
		/// </summary>
		private bool isDragging;
		/// <summary>
		/// Shows Title instead of CustomTitle and leaves only the comment in the tool tip.
		/// </summary>
		public bool HideExtension { get; set; }

		/// <summary>
		/// Runs with the cascade enabled and for visible nodes only.
		/// </summary>
		public void CheckNodesRecursive(TreeNodesCollection nodes, CheckState checkState)
		{
			CheckNodesRecursive(nodes, checkState, true, false);
		}

		/// <summary>
		/// Creates an unchecked node whose column set matches the given depth. The title's rendered
		/// width is measured once with a hidden auto-size label and cached in sizes for Resized.
		/// </summary>
		public UltraTreeNode GetNewNode(string name, string title, object tag = null, int offset = 0)
		{
			try
			{
				UltraTreeNode newNode = new UltraTreeNode
				{
					Key = name,
					Text = title,
					Tag = tag
				};
				newNode.Override.ColumnSet = GetColumnSet(offset);
				if (label == null)
				{
					// Parented to this control so its auto-size width follows the control's font.
					label = new Label();
					label.AutoSize = true;
					label.Parent = this;
					label.TabStop = false;
				}
				label.Text = title;
				if (sizes == null)
				{
					sizes = new Dictionary<string, int>();
				}
				// Duplicate titles are measured once; the first measurement stays.
				if(!sizes.ContainsKey(title))
				{
					sizes.Add(title, label.Width);
				}
				newNode.Cells["text"].Value = title;
				newNode.Cells["IsChecked"].Value = CheckState.Unchecked;
				
				return newNode;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return null;
		}
		/// <summary>
		/// Title text to pixel width cache filled by GetNewNode and GetSize; entries are never
		/// removed.
		/// </summary>
		private Dictionary<string, int> sizes;
		/// <summary>
		/// Set while the outermost SetCheckState cascades, turning nested SetCheckState calls into
		/// plain value writes.
		/// </summary>
		private bool noAfterCheck;
		/// <summary>
		/// Re-entrance guard for Resized, whose layout changes can trigger further resize work.
		/// </summary>
		public bool noResize = false;

		/// <summary>
		/// Created lazily and cached per offset, so every later call with the same offset returns
		/// the same instance. Columns: a CheckState check box, an image cell, read-only text,
		/// hidden tooltip and tempData holders, and an edit-button cell whose clicks TreeClick
		/// turns into CellButtonClick.
		/// </summary>
		public UltraTreeColumnSet GetColumnSet(int offset)
		{
			try
			{
				if (colsets == null)
				{
					colsets = new Dictionary<int, UltraTreeColumnSet>();
				}
				
				if (!colsets.ContainsKey(offset))
				{
					UltraTreeColumnSet columnSet = new UltraTreeColumnSet();
					columnSet.ColumnAutoSizeMode = ColumnAutoSizeMode.None;
					columnSet.LabelPosition = NodeLayoutLabelPosition.None;
					columnSet.BorderStyleCell = UIElementBorderStyle.None;
					columnSet.Columns.Add("IsChecked");
					columnSet.Columns["IsChecked"].DataType = typeof(CheckState);
					columnSet.Columns["IsChecked"].AllowCellEdit = AllowCellEdit.InheritedFromLevel;
					columnSet.Columns["IsChecked"].AutoSizeMode = ColumnAutoSizeMode.None;
					columnSet.Columns["IsChecked"].CanShowExpansionIndicator = DefaultableBoolean.True;
					// The check box is 15 pixels wide at 100 percent X scale; a scale of 125 gives
					// 18 (18.75 truncated).
					columnSet.Columns["IsChecked"].LayoutInfo.PreferredCellSize = new Size((int)(15f * Globals.GetScaleX() / 100), 0);
					columnSet.Columns["IsChecked"].LayoutInfo.MinimumCellSize = new Size((int)(15f * Globals.GetScaleX() / 100), 0);
					columnSet.Columns["IsChecked"].CellAppearance.BorderAlpha = Alpha.UseAlphaLevel;
					columnSet.Columns["IsChecked"].Visible = ShowCheckBox;
					columnSet.Columns["IsChecked"].LayoutInfo.CellInsets.Left = 3;
					columnSet.Columns.Add("image");
					columnSet.Columns["image"].CellAppearance.BorderAlpha = Alpha.UseAlphaLevel;
					columnSet.Columns["image"].CellAppearance.BorderColor = Color.Transparent;
					columnSet.Columns["image"].LayoutInfo.PreferredCellSize = new Size(itemHeight, 0);
					columnSet.Columns["image"].LayoutInfo.CellInsets.Left = 2;
					columnSet.Columns["image"].Visible = ShowImage;
					columnSet.Columns.Add("text");
					columnSet.Columns["text"].AllowCellEdit = AllowCellEdit.ReadOnly;
					columnSet.Columns["text"].AutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
					// TreeMouseMove prefers this hidden cell's value over the node tag for the
					// tool tip.
					columnSet.Columns.Add("tooltip");
					columnSet.Columns["tooltip"].Visible = false;
					columnSet.Columns.Add("tempData");
					columnSet.Columns["tempData"].Visible = false;
					columnSet.Columns.Add("button");
					columnSet.Columns["button"].EditorComponent = new UltraTextEditor();
					((UltraTextEditor)columnSet.Columns["button"].EditorComponent).ButtonsRight.Add(new EditorButton("some"));
					columnSet.Columns["button"].LayoutInfo.PreferredCellSize = new Size(itemHeight, 0);
					columnSet.Columns["button"].Visible = ShowButton;
					((EditorButton)((UltraTextEditor)columnSet.Columns["button"].EditorComponent).ButtonsRight[0]).Appearance.Image = ResourceHelper.GetImage("Edit16");
					colsets.Add(offset, columnSet);
				}
				return colsets[offset];
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return null;
		}

		/// <summary>
		/// Draws the bitmap as a centered background of the image cell, which shows only while the
		/// image column is visible.
		/// </summary>
		public void SetImage(UltraTreeNode node, Bitmap image)
		{
			try
			{
				node.Cells["image"].Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
				node.Cells["image"].Appearance.ImageBackground = image;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Makes the text column fill the width. It reassigns column sets by depth, finds the
		/// widest visible text among the sets (plus 7 scaled pixels) and which set holds it, then
		/// for each depth sets the text width to the larger of that text, adjusted by 19 scaled
		/// pixels per depth difference, and the space left after fixed parts.
		/// </summary>
		public void Resized()
		{
			try
			{
				if (noResize)
				{
					return;
				}
				int longest = 0;
				int nr = 0;
				float size = 0;
				noResize = true;
				UpdateColsets(tree.Nodes, 0, false);
				foreach (UltraTreeColumnSet colSet in colsets.Values)
				{					
					float newSize = GetSize(tree.Nodes, colSet, 0) + 7 * Globals.GetScaleX() / 100;
					if (newSize > size)
					{
						longest = nr;
						size = newSize;
					}
					nr++;
				}
				UpdateColsets(tree.Nodes, 0, true);
				noResize = false;
				UpdateHasScrollBar();
				foreach (int nroff in colsets.Keys)
				{
                    float xscrollSize = 0f;
                    // Worked at 100 percent scale, tree width 300, AllowCollapse on, no vertical
                    // bar, only the check box visible: depth 0 has fixed 2 + 20 + 18 = 40, leaving
                    // 260, so a widest text of 150 at depth 0 becomes 260. Depth 1 has fixed 59,
                    // leaving 241, and 150 − 19 = 131, so 241.
                    xscrollSize = 2 + (AllowCollapse ? 20 : 2) + verticalScrollBarWidth
												   + (colsets[nroff].Columns["image"].Visible ? itemHeight + 2 : 0)
												   + (colsets[nroff].Columns["IsChecked"].Visible ? (15f * Globals.GetScaleX() / 100) + 3 : 0)
												   + (colsets[nroff].Columns["button"].Visible ? itemHeight : 0)
												   + nroff * (19f * Globals.GetScaleX() / 100);
					float newSize = tree.Width - xscrollSize;
					if (newSize < 0)
					{
						newSize = 0;
					}
					float xx = size + (longest - nroff) * (19f * Globals.GetScaleX() / 100);
					if (xx < newSize)
					{
						xx = newSize;
					}
					// Writes only on change, so an unchanged width does not trigger relayout.
					if (colsets[nroff].Columns["text"].LayoutInfo.PreferredCellSize.Width != (int)xx)
					{
						colsets[nroff].Columns["text"].LayoutInfo.PreferredCellSize = new Size((int)xx, 0);
						colsets[nroff].Columns["text"].LayoutInfo.MinimumCellSize = colsets[nroff].Columns["text"].LayoutInfo.PreferredCellSize;
					}
					// The set processed last decides this value: 17 pixels when its row is wider
					// than the tree, otherwise 0.
					horizontalScrollBarHeight = (xscrollSize + xx) > tree.Width ? 17 : 0;
				}

			}
			catch (Exception exc)
			{
				// Clears the guard on failure so later calls are not blocked for good.
				noResize = false;
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Width of a fully visible vertical scroll bar among the tree's top-level UI elements, or
		/// 0 when none is shown or the tree has no UI element yet.
		/// </summary>
		private void UpdateHasScrollBar()
		{
			verticalScrollBarWidth = 0;
			if (tree.UIElement != null)
			{
				foreach (UIElement childElement in tree.UIElement.ChildElements)
				{
					VerticalScrollbarUIElement telement = childElement as VerticalScrollbarUIElement;
					if (telement != null && telement.IsFullyVisible)
					{
						verticalScrollBarWidth = telement.Rect.Width;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Set by Resized and added to CurrentPreferredSize; the vertical width is set by
		/// UpdateHasScrollBar.
		/// </summary>
		int horizontalScrollBarHeight = 0;
		int verticalScrollBarWidth = 0;
		#endregion

		#region Event Handling

		/// <summary>
		/// Whether the context menu is wired; read by RegisterEvents and SetContextCheckState.
		/// </summary>
		private bool activateContextMenu;
		/// <summary>
		/// Hidden auto-size label shared by GetNewNode and GetSize to measure text widths.
		/// </summary>
		private Label label;

		/// <summary>
		/// Adds a plain button to the manager and an instance of it to the popup menu; clicks reach
		/// the ToolClick event through the default branch of UltraToolbarsManagerToolClick.
		/// </summary>
		public void AddContextCommand(string key, string caption, bool beginGroup)
		{
			try
			{
				ButtonTool buttontool = new ButtonTool(key)
				{
					SharedProps = { Caption = caption },
				};
				buttontool.InstanceProps.IsFirstInGroup = beginGroup;
				ultraToolbarsManager.Tools.Add(buttontool);
				((PopupMenuTool)ultraToolbarsManager.Tools["PopupMenuToolFields"]).Tools.AddTool(key);

			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Only for keys added by AddContextStateCommand; the cast throws for plain buttons.
		/// </summary>
		public bool GetContextCheckState(string key)
		{
			return ((StateButtonTool)((PopupMenuTool)ultraToolbarsManager.Tools["PopupMenuToolFields"]).Tools[key]).Checked;
		}

		/// <summary>
		/// With deregister, the handler is detached while Checked changes, so any ToolClick raised
		/// by the change does not reach InvokeToolClick.
		/// </summary>
		public void SetContextCheckState(string key, bool setTo, bool deregister)
		{
			if (deregister && activateContextMenu)
			{
				ultraToolbarsManager.ToolClick -= UltraToolbarsManagerToolClick;
			}
			((StateButtonTool)((PopupMenuTool)ultraToolbarsManager.Tools["PopupMenuToolFields"]).Tools[key]).Checked = setTo;
			if (deregister && activateContextMenu)
			{
				ultraToolbarsManager.ToolClick += UltraToolbarsManagerToolClick;
			}
		}

		/// <summary>
		/// State buttons always start a new menu group.
		/// </summary>
		public void AddContextStateCommand(string key, string caption, bool beginGroup)
		{
			try
			{
				StateButtonTool buttontool = new StateButtonTool(key)
				{
					SharedProps = { Caption = caption },
				};
				ultraToolbarsManager.Tools.Add(buttontool);
				((PopupMenuTool)ultraToolbarsManager.Tools["PopupMenuToolFields"]).Tools.AddTool(key);
				((PopupMenuTool)ultraToolbarsManager.Tools["PopupMenuToolFields"]).Tools[key].InstanceProps.IsFirstInGroup = true;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Returns the subscriber's result, the last one's when there are several, and false when
		/// there is none or it throws.
		/// </summary>
		public bool InvokeToolClick(string key)
		{
			try
			{
				if (ToolClick != null)
				{
					return ToolClick(key);	
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return false;
		}

		/// <summary>
		/// Root keys in display order, which after a drag reflects the new order.
		/// </summary>
		public List<string> GetLocations()
		{
			try
			{
				List<string> keys = new List<string>();
				foreach(UltraTreeNode node in tree.Nodes)
				{
					keys.Add(node.Key);
				}
				return keys;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return null;
		}

		public void CheckNodesRecursive(CheckState checkState)
		{
			try
			{
				CheckNodesRecursive(tree.Nodes, checkState);
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// BeforeClick can veto the check itself, but AfterMassCheckChange is raised either way;
		/// includeInvisible also checks hidden nodes.
		/// </summary>
		public void MassCheckNodesRecursive(CheckState checkState, bool includeInvisible)
		{
			try
			{
				IsChecking = true;
				MassCheckedNodes = new List<string>();
				if (BeforeClick == null || BeforeClick())
				{
					CheckNodesRecursive(checkState,	includeInvisible);
				}
				if (AfterMassCheckChange != null)
				{
					AfterMassCheckChange(this);
				}
				IsChecking = false;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public void CheckNodesRecursive(CheckState checkState, bool includeInvisible)
		{
			try
			{
				CheckNodesRecursive(tree.Nodes, checkState, true, includeInvisible);
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Recomputes the parent from visible siblings: all checked gives Checked, any checked or
		/// indeterminate gives Indeterminate, none gives Unchecked unless the parent is in
		/// SimpleOptionParents. With three visible siblings, two checked, the parent becomes
		/// Indeterminate. Parent writes pass verifyParent false and, inside a cascading
		/// SetCheckState, are plain writes, so nothing recurses downward.
		/// </summary>
		public void VerifyParentNodeCheckState(UltraTreeNode descendantNode, bool fullVerify)
		{
			try
			{
				// check state verification...
				UltraTreeNode parentNode = descendantNode?.Parent;

				if (parentNode != null)
				{
					TreeNodesCollection siblingNodeCollection = descendantNode.ParentNodesCollection;
					int nrSelectedChild = 0;
					int nrIndeterminateChild = 0;
					foreach (UltraTreeNode node in siblingNodeCollection)
					{
						if ((CheckState)node.Cells["IsChecked"].Value == CheckState.Checked && node.Visible)
						{
							nrSelectedChild++;
						}
						else if ((CheckState)node.Cells["IsChecked"].Value == CheckState.Indeterminate && node.Visible)
						{
							nrIndeterminateChild++;
						}
					}
					int nrChilds = siblingNodeCollection.Count;
					
					foreach (UltraTreeNode node in siblingNodeCollection)
					{
						if (!node.Visible)
						{
							nrChilds--;
						}
					}
					
					// The count excludes hidden siblings.
					if (nrChilds > 0)
					{
						if (nrSelectedChild != 0 && nrSelectedChild == nrChilds)
						{
							// all nodes checked... do tri-state maths
							SetCheckState(parentNode.Key, CheckState.Checked, false);
							SetCheckState(parentNode.Key, CheckState.Checked, false);
						}
						else if (nrSelectedChild != 0 || nrIndeterminateChild > 0)
						{
							SetCheckState(parentNode.Key, CheckState.Indeterminate, false);
						}
						else if ((SimpleOptionParents == null || !SimpleOptionParents.Contains(parentNode.Key)))
						{
							SetCheckState(parentNode.Key, CheckState.Unchecked, false);
						}
					}
					else
					{
						// When every sibling is hidden, an indeterminate parent becomes Checked;
						// other states stay.
						if(IsInDeterminate(parentNode.Key))
						{
							SetCheckState(parentNode.Key, CheckState.Checked, false);
						}
					}

					// Climbs one level per call, up to the root.
					if (fullVerify && parentNode.Parent != null)
					{
						VerifyParentNodeCheckState(parentNode, fullVerify);
					}
				}
				// Raised on every call, even for a root node with nothing to verify.
				if (VerifyParentNodeCalled != null)
				{
					VerifyParentNodeCalled(this, new NodeEventArgs(descendantNode));
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Side-effect-free form of the parent rule for any collection; an empty collection or one
		/// with only hidden nodes gives Unchecked.
		/// </summary>
		public CheckState GetCheckState(TreeNodesCollection nodesCollection)
		{
			try
			{
				// check state verification...
				int nrSelectedChild = 0;
				int nrIndeterminateChild = 0;
				foreach (UltraTreeNode node in nodesCollection)
				{
					if ((CheckState)node.Cells["IsChecked"].Value == CheckState.Checked && node.Visible)
					{
						nrSelectedChild++;
					}
					else if ((CheckState)node.Cells["IsChecked"].Value == CheckState.Indeterminate && node.Visible)
					{
						nrIndeterminateChild++;
					}
				}
				int nrChilds = nodesCollection.Count;
				foreach (UltraTreeNode node in nodesCollection)
				{
					if (!node.Visible)
					{
						nrChilds--;
					}
				}
				if (nrSelectedChild > 0 && nrSelectedChild == nrChilds)
				{
					// all nodes checked... do tri-state maths
					return CheckState.Checked;
				}
				else if (nrSelectedChild > 0 || nrIndeterminateChild > 0)
				{
					return CheckState.Indeterminate;
				}
				return CheckState.Unchecked;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return CheckState.Unchecked;
		}

		/// <summary>
		/// Returns null for an unknown key or when the lookup throws.
		/// </summary>
		public UltraTreeNode GetNodeByKey(string key)
		{
			try
			{
				return tree.GetNodeByKey(key);
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return null;
		}

		/// <summary>
		/// Handlers are detached so expanding does not run TreeAfterExpand and Resized for every
		/// node; one size notification follows instead.
		/// </summary>
		public void ExpandAll()
		{
			try
			{
				RegisterEvents(false);
				ActualTree.ExpandAll();
				RegisterEvents(true);
				RaiseCustomSizeChanged();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public void ExpandToLevel(int level)
		{
			try
			{
				RegisterEvents(false);
				ExpandToLevel(0, level, tree.Nodes);
				RegisterEvents(true);
				RaiseCustomSizeChanged();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Expands every node from depth currentLevel down to depth level: for level 1, roots and
		/// their children are expanded, grandchildren are not.
		/// </summary>
		void ExpandToLevel(int currentLevel, int level, TreeNodesCollection nodes)
		{
			try
			{
				foreach (UltraTreeNode node in nodes)
				{
					node.Expanded = true;
					if (currentLevel < level)
					{
						if (node.Nodes.Count > 0)
						{
							ExpandToLevel(currentLevel + 1, level, node.Nodes);
						}
					}
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// No size notification follows collapsing, unlike ExpandAll.
		/// </summary>
		public void CollapseAll()
		{
			try
			{
				RegisterEvents(false);
				tree.CollapseAll();
				RegisterEvents(true);
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public void BeginUpdate()
		{
			try
			{
				tree.BeginUpdate();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public void EndUpdate()
		{
			try
			{
				tree.EndUpdate();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public void BeginInit()
		{
			try
			{
				tree.BeginInit();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		public void EndInit()
		{
			tree.EndInit();
		}

		/// <summary>
		/// Removes the node from the root collection, then raises MovedNode with this tree as both
		/// source and destination, then RemovedNode.
		/// </summary>
		public void RemoveNode(string item)
		{
			if (tree.GetNodeByKey(item) != null)
			{
				UltraTreeNode removedNode = tree.GetNodeByKey(item);
				tree.Nodes.Remove(removedNode);
				if (MovedNode != null)
				{
					MovedNode(removedNode, tree, tree);
				}
				if (RemovedNode != null)
				{
					RemovedNode();
				}
			}
		}

		/// <summary>
		/// True if a selected node is one of the two pivot value-field keys, which drag handling
		/// treats specially.
		/// </summary>
		public bool ContainsValues()
		{
			foreach (UltraTreeNode node in tree.SelectedNodes)
			{
				if (node.Key == "InternalExcelPivotValueField" || node.Key == "InternalExcelPivotValueField2")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Keys are copied first because removing nodes changes SelectedNodes during enumeration.
		/// </summary>
		public void RemoveSelected()
		{
			List<string> keys = new List<string>();
			foreach (UltraTreeNode node in tree.SelectedNodes)
			{
				keys.Add(node.Key);
			}
			foreach (string key in keys)
			{
				RemoveNode(key);
			}
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// When focus arrives with nothing selected, the first visible root is activated and
		/// selected so keyboard navigation has a starting node.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			if (tree.SelectedNodes.Count != 0)
			{
				return;
			}
			foreach (UltraTreeNode node in tree.Nodes)
			{
				if (node.Visible)
				{
					tree.ActiveNode = node;
					node.Selected = true;
					break;
				}
			}
		}
		#endregion

		#region Drag&Drop
		/// <summary>
		/// Packages the selected keys and this tree into TreeDragDropData. DoDragDrop returns only
		/// after the drop has finished, so the target's TreeDragDrop has already had the chance to
		/// clear RemoveAfterDrag before the removal loop.
		/// </summary>
		private void TreeSelectionDragStart(object sender, EventArgs e)
		{
			try
			{
				if (allowDragDrop)
				{
					TreeDragDropData data = new TreeDragDropData();
					data.NodeKeys = new List<string>();
					data.Tree = tree;
					if (tree.SelectedNodes != null)
					{
						foreach (UltraTreeNode node in tree.SelectedNodes)
						{
							data.NodeKeys.Add(node.Key);
						}
					}
					else if (tree.ActiveNode != null)
					{
						data.NodeKeys.Add(tree.ActiveNode.Key);
					}

					RemoveAfterDrag = true;
					tree.DoDragDrop(data, DragDropEffects.All);
					if (RemoveAfterDrag && AllowDrop)
					{
						foreach (string key in data.NodeKeys)
						{
							// Pivot value-field nodes always stay in the source tree.
							if (key != "InternalExcelPivotValueField" && key != "InternalExcelPivotValueField2" && !PreventRemove)
							{
								RemoveNode(key);								
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Resolves the tool tip from the element under the pointer, trying column header, then
		/// cell, then node element, with later matches overriding earlier ones; a node's hidden
		/// tooltip cell wins over its tag.
		/// </summary>
		private void TreeMouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (tree != null)
				{
					UIElement element = tree.UIElement.ElementFromPoint(e.Location);
					string tip = string.Empty;
					if (element != null && element.Parent != null)
					{						
						UltraTreeNodeColumnHeaderUIElement colheader = element.Parent as UltraTreeNodeColumnHeaderUIElement;
						if (colheader != null)
						{
							tip = string.Empty + colheader.Column.Tag;
						}
						UltraTreeNodeCellUIElement cell = element.Parent as UltraTreeNodeCellUIElement;
						if(cell == null && element.Parent.Parent != null)
						{
							cell = element.Parent.Parent as UltraTreeNodeCellUIElement;
						}
						if (cell != null && cell.SelectableItem != null && cell.SelectableItem is UltraTreeNode)
						{
							tip = string.Empty + ((UltraTreeNode)cell.SelectableItem).Cells["tooltip"].Value;
							if (tip == string.Empty)
							{
								tip = string.Empty + (((UltraTreeNode)cell.SelectableItem).Tag ?? string.Empty);
							}
						}
						TreeNodeUIElement node = element.Parent as TreeNodeUIElement;
						if (node == null && element.Parent.Parent != null)
						{
							node = element.Parent.Parent as TreeNodeUIElement;
						}
						if(node != null)
						{
							tip = string.Empty + node.Node.Cells["tooltip"].Value;
							if(tip == string.Empty)
							{
								tip = string.Empty + node.Node.Tag;
							}
						}
					}
					if (tip != string.Empty)
					{
						// Turns literal backslash-n sequences in the text into line breaks.
						tip = tip.Replace("\\n", Environment.NewLine);
						// Long texts are cut to 2000 characters followed by "[...]".
						if (tip.Length > 2000)
						{
							tip = tip.Substring(0, 2000) + "[...]";
						}
						// The text is swapped only when it changes, so the balloon is not hidden
						// on every move; with ShowToolTips off the current text is left alone.
						if (tip != toolTipInfo.ToolTipText && ShowToolTips)
						{
                            if (toolTipInfo.ToolTipText != tip)
                            {
                                ultraToolTipManager1.HideToolTip();
                                toolTipInfo.ToolTipText = tip;
                            }
                        }
						return;
					}
				}
				// Nothing under the pointer had a tip, so the balloon text is cleared and hidden.
				toolTipInfo.ToolTipText = string.Empty;
                ultraToolTipManager1.HideToolTip();
            }
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Refuses the drop when DragCheck vetoes a key, when a key already exists here and came
		/// from another tree, or when a pivot value field targets a tree other than the column or
		/// row label trees. Otherwise marks the nearest node under the pointer for the draw filter
		/// and picks Copy with Ctrl held, Move otherwise.
		/// </summary>
		private void TreeDragOver(object sender, DragEventArgs e)
		{
			try
			{
				if (AllowDrop)
				{
					UltraTree ultraTree = sender as UltraTree;
					if (ultraTree != null)
					{
						// Without expansion indicators the check boxes are not aligned with the nodes during drag and drop,
						// so the y location is offset by half the item height
						int OffsetY = 8;
						if (tree.Nodes.Count > 0)
						{
							// Half the resolved row height; 8 when the tree is empty.
							OffsetY = tree.Nodes[0].ItemHeightResolved/2;							
						}
						
						Point point = ultraTree.PointToClient(new Point(e.X, e.Y + OffsetY));
						// X is fixed at 10 so any horizontal pointer position hits the row; a Y
						// below 5 is snapped to 0.
						point = new Point(10, point.Y - 5 < 0 ? 0 : point.Y);

						var tupleNodes = GetSelectedNodesFromDragEventArgs(e);
                        var nodes = tupleNodes.Item2;
                        foreach (UltraTreeNode nodeKey in nodes)
						{
							if (DragCheck != null && !DragCheck(nodeKey.Key) || (ultraTree.GetNodeByKey(nodeKey.Key) != null && tupleNodes.Item1.GetHashCode() != ultraTree.GetHashCode())							
								||((nodeKey.Key == "InternalExcelPivotValueField" || nodeKey.Key == "InternalExcelPivotValueField2") 
								   && (ultraTree.Name != "baseCheckboxTreeColumnLabels" && ultraTree.Name != "baseCheckboxTreeRowLabels")))
							{
								e.Effect = DragDropEffects.None;
								SetIsDragging(false);
								((BaseCheckBoxTreeDrawFilter)ultraTree.DrawFilter).NodeAtPoint = null;
								return;
							}
						}
						UltraTreeNode destinationNode = ultraTree.GetNodeFromPoint(point);
						int i = 0;
						if (destinationNode == null)
						{
							// try the next pixels to find the node of the drop area
							point.Y -= 2;
							// Probes five pixels from Y − 1 to Y + 3: for Y 100 it tries 99 to 103
							// and stops at the first hit.
							while (destinationNode == null && i < 5)
							{
								point.Y++;
								destinationNode = ultraTree.GetNodeFromPoint(point);
								i++;
							}
						}
						((BaseCheckBoxTreeDrawFilter)ultraTree.DrawFilter).NodeAtPoint = destinationNode;
						// Repaints so the draw filter shows the new drop marker.
						tree.Refresh();
						e.Effect = (e.KeyState & KeystateControl) == KeystateControl ? DragDropEffects.Copy : DragDropEffects.Move;
						if (destinationNode != null)
						{
							destinationNode.Selected = true;
							ultraTree.ActiveNode = destinationNode;
							ultraTree.Refresh();
						}
					}
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Leaving restores the selection saved when the drag entered.
		/// </summary>
		private void TreeDragLeave(object sender, EventArgs e)
		{
			try
			{
				if (AllowDragDrop)
				{
					SetIsDragging(false);
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Entering saves the current selection and switches the selection colours off.
		/// </summary>
		private void TreeDragEnter(object sender, DragEventArgs e)
		{
			try
			{
				if (AllowDragDrop)
				{
					SetIsDragging(true);
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Handles drops onto this tree. isDragging keeps UpdateNodesFromColumns from clearing
		/// nodes while handlers run. Pivot trees auto-check the dragged nodes before the move,
		/// other trees after it.
		/// </summary>
		private void TreeDragDrop(object sender, DragEventArgs e)
		{
			try
			{
				if (AllowDrop)
				{
					UltraTree ultraTree = sender as UltraTree;
					isDragging = true;
					if (ultraTree != null)
					{
						int OffsetY = 8;
						if (tree.Nodes.Count > 0)
						{
							OffsetY = tree.Nodes[0].ItemHeightResolved/2;							
						}
						
						// Without expansion indicators the point used to get the drop area node
						// is off by a few pixels
						Point point = ultraTree.PointToClient(new Point(e.X, e.Y + OffsetY));
						point = new Point(10, point.Y);

						// The destination node is found before SetIsDragging(false) restores the
						// pre-drag selection.
						UltraTreeNode destinationNode = ultraTree.GetNodeFromPoint(point);
						SetIsDragging(false);
						ultraTree.Select();

						Tuple<Control, List<UltraTreeNode>> bla = GetSelectedNodesFromDragEventArgs(e);

						// The tree's parent is cast, so the tree must be hosted by a
						// BaseCheckboxTree.
						if (((BaseCheckboxTree)ultraTree.Parent).IsPivot)
							CheckAutoCheck(bla);
						
						CheckDrag(bla, ultraTree, destinationNode, 1);
						// After the move only the dropped nodes that passed CanBeDropped are
						// selected.
						ultraTree.SelectedNodes.Clear();
						SelectDroppedNodes(GetSelectedNodesFromDragEventArgs(e), ultraTree);

						if (!((BaseCheckboxTree)ultraTree.Parent).IsPivot) 
							CheckAutoCheck(bla);
						
						// Raised after every handled drop, whether or not any node moved.
						if (FinishedMoving != null)
						{
							FinishedMoving();
						}
					}
				}
				isDragging = false;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Acts on the control owning the source tree: when its AutoCheck is on, each dragged key
		/// it has not checked yet is checked with parent verification.
		/// </summary>
		private void CheckAutoCheck(Tuple<Control, List<UltraTreeNode>> nodes)
		{
			if (nodes.Item2.Count > 0 && ((BaseCheckboxTree)nodes.Item1.Parent).AutoCheck)
			{
				foreach (UltraTreeNode node in nodes.Item2)
				{
					if (!((BaseCheckboxTree)nodes.Item1.Parent).IsChecked(node.Key))
					{
						((BaseCheckboxTree)nodes.Item1.Parent).SetCheckState(node.Key, CheckState.Checked, true);
					}
				}
			}
		}

		/// <summary>
		/// Walks the dragged nodes and their descendants and selects each accepted key in the
		/// destination, leaving the last one active.
		/// </summary>
		private void SelectDroppedNodes(Tuple<Control, List<UltraTreeNode>> nodes, UltraTree destinationTree)
		{
			foreach (UltraTreeNode node in nodes.Item2)
			{
				if (IsValidForDragDrop(node.Key))
				{
					if (destinationTree.GetNodeByKey(node.Key) != null)
					{
						destinationTree.GetNodeByKey(node.Key).Selected = true;
						destinationTree.ActiveNode = destinationTree.GetNodeByKey(node.Key);
					}
				}
				List<UltraTreeNode> childColl = new List<UltraTreeNode>();
				foreach (UltraTreeNode childNode in node.Nodes)
				{
					childColl.Add(childNode);
				}
				SelectDroppedNodes(new Tuple<Control, List<UltraTreeNode>>(nodes.Item1, childColl), destinationTree);
			}
		}

		/// <summary>
		/// For each accepted key: from another tree, a fresh unchecked depth-0 copy is inserted
		/// before the destination node, or appended when there is none, unless the key already
		/// exists; within the tree the node is repositioned. Children are visited recursively, so
		/// accepted children are also placed at root level.
		/// </summary>
		private int CheckDrag(Tuple<Control, List<UltraTreeNode>> nodes, UltraTree destinationTree, UltraTreeNode destinationNode, int currentCount)
		{
			foreach (UltraTreeNode node in nodes.Item2)
			{
                if (IsValidForDragDrop(node.Key))
				{
					if (destinationNode != null)
					{
						if (nodes.Item1.GetHashCode() != destinationTree.GetHashCode())
						{
							if (tree.GetNodeByKey(node.Key) == null)
							{
								tree.Nodes.Insert(destinationNode.Index, GetNewNode(node.Key, node.Cells["text"].Value.ToString(), node.Tag, 0));
							}
						}
						else if (node.GetHashCode() != destinationNode.GetHashCode())
						{
							// Moving down adjusts for the vacated slot: a node at index 1 dropped
							// on index 4 goes to 3, since currentCount stays 1 through the
							// recursion; moving up keeps the destination index.
							node.Reposition(tree.Nodes, node.Index <= destinationNode.Index && destinationNode.Index > 0? destinationNode.Index-currentCount : destinationNode.Index);
						}
					}
					else
					{
						if (nodes.Item1.GetHashCode() != destinationTree.GetHashCode())
						{
							if (tree.GetNodeByKey(node.Key) == null)
							{
								tree.Nodes.Add(GetNewNode(node.Key, node.Cells["text"].Value.ToString(), node.Tag, 0));
							}
						}
						else
						{							
							node.Reposition(tree.Nodes, tree.Nodes.Count);
						}
					}
					// Once the key exists in the destination, the source is told not to remove it
					// and MovedNode is raised.
					if (destinationTree.GetNodeByKey(node.Key) != null)
					{
						((BaseCheckboxTree)nodes.Item1.Parent).RemoveAfterDrag = false;
						if (MovedNode != null)
						{
							MovedNode(node, (UltraTree)nodes.Item1, destinationTree);
						}
					}
				}
				List<UltraTreeNode> childColl = new List<UltraTreeNode>();
				foreach (UltraTreeNode childNode in node.Nodes)
				{
					childColl.Add(childNode);
				}
				currentCount = CheckDrag(new Tuple<Control, List<UltraTreeNode>>(nodes.Item1, childColl), destinationTree, destinationNode, currentCount);
			}
			return currentCount;
		}

		/// <summary>
		/// False when CanBeDropped has no subscriber.
		/// </summary>
		private bool IsValidForDragDrop(string key)
		{
			return CanBeDropped != null && CanBeDropped(key);
		}

		/// <summary>
		/// Handles both expand and collapse, since row count and visible text widths change.
		/// </summary>
		private void TreeAfterExpand(object sender, NodeEventArgs e)
		{
			try
			{
				if (CustomSizeChanged != null)
				{
					CustomSizeChanged(this, new EventArgs());
				}
				Resized();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}
		#endregion

		/// <summary>
		/// Invert and the two select tools from the designer menu run as a mass check: BeforeCheck
		/// first, then BeforeClick once more, with AfterMassCheckChange raised afterwards even when
		/// the second veto stops the change.
		/// </summary>
		void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				switch (e.Tool.Key)
				{
					case "Invert":
						if (BeforeCheck())
						{
							IsChecking = true;
							MassCheckedNodes = new List<string>();
							if (BeforeClick == null || BeforeClick())
							{
								InvertSelection(Nodes);
							}
							if (AfterMassCheckChange != null)
							{
								AfterMassCheckChange(this);
							}
							IsChecking = false;
						}
						break;
					case "ButtonToolSelectNoneFields":
					case "ButtonToolSelectAllFields":
						if (BeforeCheck())
						{
							IsChecking = true;
							MassCheckedNodes = new List<string>();
							if (BeforeClick == null || BeforeClick())
							{
								CheckNodesRecursive(e.Tool.Key == "ButtonToolSelectAllFields" ? CheckState.Checked : CheckState.Unchecked);
							}
							if (AfterMassCheckChange != null)
							{
								AfterMassCheckChange(this);
							}
							IsChecking = false;
						}
						break;
					// Tools added by AddContextCommand or AddContextStateCommand reach the
					// ToolClick event.
					default:
						InvokeToolClick(e.Tool.Key);
						break;
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Ctrl+A arrives as character 1 and selects every enabled sibling of the active node, or
		/// every enabled root. Space applies one state to every enabled selected node: Unchecked if
		/// the active node is checked or indeterminate, Checked otherwise, each subject to
		/// BeforeClick.
		/// </summary>
		void TreeKeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == 1 && ModifierKeys == Keys.Control)
				{
					if (MultiSelect)
					{
						tree.Override.SelectionType = SelectType.Single;

					}
					TreeNodesCollection nodesCollection = tree.Nodes;
					if (tree.ActiveNode != null && tree.ActiveNode.Parent != null)
					{
						nodesCollection = tree.ActiveNode.Parent.Nodes;
					}
					foreach (UltraTreeNode node in nodesCollection)
					{
						if (node.Enabled)
						{
							node.Selected = true;
						}
					}
				}
				if (e.KeyChar == ' ' && tree.ActiveNode != null)
				{
					IsChecking = true;
					MassCheckedNodes = new List<string>();
					CheckState newCheckState = IsCheckedOrInDeterminate(tree.ActiveNode.Key) ? CheckState.Unchecked : CheckState.Checked;
					foreach (UltraTreeNode node in tree.SelectedNodes)
					{
						if (node.Enabled)
						{
							if (BeforeClick == null || BeforeClick())
							{
								SetCheckState(node.Key, newCheckState, true);
							}
						}
					}
					if (AfterMassCheckChange != null)
					{
						AfterMassCheckChange(this);
					}
					IsChecking = false;
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		void BaseCheckboxTreeResize(object sender, EventArgs e)
		{
			Resized();
		}
		/// <summary>
		/// Hit-tests the click: the edit button or the cell text raises CellButtonClick, and the
		/// check indicator toggles the node, where anything not Unchecked, Indeterminate included,
		/// becomes Unchecked.
		/// </summary>
		void TreeClick(object sender, MouseEventArgs e)
		{
			try
			{
				UltraTreeNode node = tree.GetNodeFromPoint(new Point(e.X, e.Y));
				if (node != null)
				{
					if (node.UIElement.ElementFromPoint(new Point(e.X, e.Y)) is EditorButtonUIElement ||
						node.UIElement.ElementFromPoint(new Point(e.X, e.Y)) is ImageAndTextUIElement.ImageAndTextDependentTextUIElement)
					{
						if (CellButtonClick != null)
						{
							CellButtonClick(node);
						}
					}
					if (node.UIElement.ElementFromPoint(new Point(e.X, e.Y)) is CheckIndicatorUIElement)
					{
						if (BeforeClick == null || BeforeClick())
						{
							SetCheckState(node.Key, ((CheckState)node.Cells["IsChecked"].Value != CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked), true);
						}
					}
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
		}

		/// <summary>
		/// Gives each node the column set of its depth; colsets must already hold a set for every
		/// depth present, otherwise the lookup throws.
		/// </summary>
		void UpdateColsets(TreeNodesCollection nodes, int level, bool restore)
		{
			foreach (UltraTreeNode node in nodes)
			{
				UltraTreeColumnSet colSet = colsets[level];
				if (node.Override.ColumnSet != colSet)
				{
					node.Override.ColumnSet = colSet;
				}
				UpdateColsets(node.Nodes, level + 1, restore);
			}
		}
		
		/// <summary>
		/// The two extra pixels per row match NodeSpacingBefore and NodeSpacingAfter of 1 set in
		/// the constructor; only expanded nodes add their children.
		/// </summary>
		private decimal GetNodeCollectionHeight(TreeNodesCollection nodes)
		{
			decimal height = 0;
			foreach (UltraTreeNode node in nodes)
			{
				if (node.Visible)
				{
					height += itemHeight + 2;
					if(node.Expanded && node.Nodes.Count > 0)
					{
						height += GetNodeCollectionHeight(node.Nodes);
					}
				}
			}
			return height;
		}

		/// <summary>
		/// Widest cached text width among visible nodes using colSet, carrying the running maximum
		/// down. It descends only into expanded nodes whose own set differs and measures texts
		/// missing from sizes on the way.
		/// </summary>
		int GetSize(TreeNodesCollection nodes, UltraTreeColumnSet colSet, int res)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if (node.Visible)
				{
					if (node.Override.ColumnSet == colSet)
					{
						if (!sizes.ContainsKey(node.Cells["text"].Value.ToString()))
						{
							if (label == null)
							{
								label = new Label();
								label.AutoSize = true;
								label.Parent = this;
							}
							label.Text = node.Cells["text"].Value.ToString();
							if (sizes == null)
							{
								sizes = new Dictionary<string, int>();
							}
							if (!sizes.ContainsKey(node.Cells["text"].Value.ToString()))
							{
								sizes.Add(node.Cells["text"].Value.ToString(), label.Width);
							}
						}
						int newRes = sizes[node.Cells["text"].Value.ToString()];
						if (newRes > res)
						{
							res = newRes;
						}
					}
					else if (node.Expanded && node.Nodes.Count > 0)
					{
						int newRes = GetSize(node.Nodes, colSet, res);
						if (newRes > res)
						{
							res = newRes;
						}
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Resolves the payload's keys in the source tree it names, dropping keys no longer
		/// present. Without a TreeDragDropData payload or with no keys, Item1 is null and the list
		/// is empty.
		/// </summary>
		private static Tuple<Control, List<UltraTreeNode>> GetSelectedNodesFromDragEventArgs(DragEventArgs e)
		{
			List<UltraTreeNode> nodeslist = new List<UltraTreeNode>();
			Control tree = null;
			if (e.Data.GetData(typeof(TreeDragDropData)) != null)
			{
				TreeDragDropData data = (TreeDragDropData)e.Data.GetData(typeof(TreeDragDropData));
				if (data.Tree != null && data.NodeKeys != null && data.NodeKeys.Count > 0)
				{
					tree = data.Tree;
					foreach (string dragNodeKey in data.NodeKeys)
					{
						UltraTreeNode node = ((UltraTree) data.Tree).GetNodeByKey(dragNodeKey);
						if (node != null)
						{
							nodeslist.Add(node);
						}
					}
				}
			}
			return new Tuple<Control, List<UltraTreeNode>>(tree, nodeslist);
		}

		/// <summary>
		/// Sets each enabled node that is visible, or any node with includeInvisible, without
		/// per-node parent checks, recursing into all children. Parents are fixed once afterwards:
		/// nodes in one collection share a parent, so at most one representative is verified,
		/// climbing to the root.
		/// </summary>
		private void CheckNodesRecursive(TreeNodesCollection nodes, CheckState checkState, bool setState, bool includeInvisible)
		{
			foreach (UltraTreeNode node in nodes)
			{
				// only nodes which are enabled and visible (unless invisible ones are included)
				if ((node.Enabled && node.Visible | includeInvisible) & setState)
				{
					SetCheckState(node.Key, checkState, includeInvisible, false);
				}
				if (node.HasNodes)
				{
					CheckNodesRecursive(node.Nodes, checkState, setState, includeInvisible);
				}
			}

			// get only direct parents so we can set their checkstates based on their siblings

			List<UltraTreeNode> parents = new List<UltraTreeNode>();
			List<UltraTreeNode> previousNodes = new List<UltraTreeNode>();
			foreach (UltraTreeNode node in nodes)
			{
				if (node.Parent != null && !parents.Contains(node.Parent))
				{
					parents.Add(node.Parent);
					previousNodes.Add(node);
				}
			}
			
			foreach (UltraTreeNode node in previousNodes)
			{
				VerifyParentNodeCheckState(node, true);
			}
		}

		/// <summary>
		/// Decides from this tree's name whether a column belongs to it: "ultraTree" plus TreeName
		/// takes every column, "ultraTreeSorted" plus TreeName only Excel-visible columns with an
		/// option parent, and names ending in Filter, ColumnLabels, RowLabels or Values take pivot
		/// fields of the matching type. An empty TreeName is never accepted.
		/// </summary>
		private bool ApplyColumn(ReportColumnTemplateView reportColumn)
		{
			if (reportColumn.TreeName != string.Empty)
			{
				if (tree.Name == "ultraTree" + reportColumn.TreeName)
				{
					return true;
				}
				else if (tree.Name == "ultraTreeSorted" + reportColumn.TreeName 
						 && !string.IsNullOrEmpty(reportColumn.OptionParent) && reportColumn.ExcelVisible)
				{
					return true;
				}
				else if (tree.Name.EndsWith("Filter") && reportColumn.PivotFieldType == PivotFieldType.Filter)
				{
					return true;
				}
				else if (tree.Name.EndsWith("ColumnLabels") && reportColumn.PivotFieldType == PivotFieldType.ColumnCaption)
				{
					return true;
				}
				else if (tree.Name.EndsWith("RowLabels") && reportColumn.PivotFieldType == PivotFieldType.RowCaption)
				{
					return true;
				}
				else if (tree.Name.EndsWith("Values") && reportColumn.PivotFieldType == PivotFieldType.Value)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// No effect unless AllowDragDrop. Starting saves the active and selected keys; ending
		/// restores those that still exist. While dragging, selected nodes show a transparent
		/// background and black text and the draw filter's drag flag is set.
		/// </summary>
		private void SetIsDragging(bool dragging)
		{
			if (!AllowDragDrop)
			{
				return;
			}
			if (dragging)
			{
				SelectedNodesBeforeDragDrop = new List<string>();
				if (tree.ActiveNode != null)
				{
					ActiveNodeBeforeDragDrop = tree.ActiveNode.Key;
				}
				if (tree.SelectedNodes != null)
				{
					foreach (UltraTreeNode node in tree.SelectedNodes)
					{
						SelectedNodesBeforeDragDrop.Add(node.Key);
					}
				}
			}
			else
			{
				tree.SelectedNodes.Clear();
				if (SelectedNodesBeforeDragDrop != null)
				{
					foreach (string nodeKey in SelectedNodesBeforeDragDrop)
					{
						UltraTreeNode node = tree.GetNodeByKey(nodeKey);
						if (node != null)
						{
							node.Selected = true;
						}
					}
					SelectedNodesBeforeDragDrop = null;
				}
				UltraTreeNode activeNode = tree.GetNodeByKey(ActiveNodeBeforeDragDrop ?? string.Empty);
				if (activeNode != null)
				{
					tree.ActiveNode = activeNode;
				}
			}
			((BaseCheckBoxTreeDrawFilter)tree.DrawFilter).IsDragging = dragging;
			if (!orginialBackColor.HasValue)
			{
				orginialBackColor = tree.Override.SelectedNodeAppearance.BackColor;
			}
			if (!orginialForeColor.HasValue)
			{
				orginialForeColor = tree.Override.SelectedNodeAppearance.ForeColor;
			}
			tree.Override.SelectedNodeAppearance.BackColor = dragging ? Color.Transparent : orginialBackColor.Value;
			tree.Override.SelectedNodeAppearance.ForeColor = dragging ? Color.Black : orginialForeColor.Value;
		}

		public bool IsCheckedOrInDeterminate(string key)
		{
			return tree.GetNodeByKey(key) != null && (CheckState)tree.GetNodeByKey(key).Cells["IsChecked"].Value != CheckState.Unchecked;
		}
		
		public bool IsInDeterminate(string key)
		{
			return tree.GetNodeByKey(key) != null && (CheckState)tree.GetNodeByKey(key).Cells["IsChecked"].Value == CheckState.Indeterminate;
		}

		/// <summary>
		/// Counts only Checked and ignores visibility.
		/// </summary>
		public bool IsChecked(string key)
		{
			return IsChecked(key, false, true);
		}
		
		/// <summary>
		/// withIndeterminate also accepts Indeterminate; withInvisible false requires the node to
		/// be visible. Unknown keys give false.
		/// </summary>
		public bool IsChecked(string key, bool withIndeterminate, bool withInvisible)
		{
			try
			{
				return tree.GetNodeByKey(key) != null && (withIndeterminate ? (CheckState)tree.GetNodeByKey(key).Cells["IsChecked"].Value != CheckState.Unchecked : (CheckState)tree.GetNodeByKey(key).Cells["IsChecked"].Value == CheckState.Checked) && (tree.GetNodeByKey(key).Visible | withInvisible);
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}
			return false;
		}
		
		public void SetCheckState(string key, CheckState checkState, bool verifyParent)
		{
			SetCheckState(key, checkState, false, verifyParent);
		}
		/// <summary>
		/// Central check change. Nothing happens for an unknown key or an unchanged state, which
		/// also ends check cycles. The outermost call with RaiseTreeCheckChangeEvent set raises
		/// noAfterCheck, applies the rules below and restores it to false; nested calls made
		/// meanwhile only write values and record mass keys.
		/// </summary>
		public void SetCheckState(string key, CheckState checkState, bool includeInvisible, bool verifyParent)
		{
			UltraTreeNode node = tree.GetNodeByKey(key);
			if (node != null && (CheckState)node.Cells["IsChecked"].Value != checkState)
			{
				node.Cells["IsChecked"].Value = checkState;
				if (RaiseTreeCheckChangeEvent && !noAfterCheck)
				{
					bool reset = noAfterCheck;
					noAfterCheck = true;
					// Single-select mode: the whole tree is cleared, then the new state is written
					// back to this node.
					if (!MultiSelect)
					{
						CheckState state = (CheckState)node.Cells["IsChecked"].Value;
						CheckNodesRecursive(tree.Nodes, CheckState.Unchecked);
						SetCheckState(node.Key, state, includeInvisible, verifyParent);
					}
					UltraTreeNode parent = node.Parent;
					if (parent == null)
					{
						parent = node;
					}
					bool alreadyMass = false;
					// Outside expansion groups, a group node in internalOptionGroups treats its
					// first two children as a pair; other nodes push their state to all
					// descendants.
					if (!isExpansionGroup)
					{
						if (internalOptionGroups.Contains(parent.Key))
						{
							// Clicking the group node: if both pair members were checked, the
							// first stays checked, the second is unchecked and the group shows
							// Indeterminate; otherwise both and the group become Checked. The
							// group needs at least two children.
							if (node.Parent == null)
							{
								if (IsChecked(parent.Nodes[0].Key) && IsChecked(parent.Nodes[1].Key))
								{
									SetCheckState(parent.Nodes[0].Key, CheckState.Checked, includeInvisible, verifyParent);
									SetCheckState(parent.Nodes[1].Key, CheckState.Unchecked, includeInvisible, verifyParent);
									SetCheckState(parent.Key, CheckState.Indeterminate, includeInvisible, verifyParent);
								}
                                else
                                {
                                    SetCheckState(parent.Nodes[0].Key, CheckState.Checked, includeInvisible, verifyParent);
                                    SetCheckState(parent.Nodes[1].Key, CheckState.Checked, includeInvisible, verifyParent);
                                    SetCheckState(parent.Key, CheckState.Checked, includeInvisible, verifyParent);
                                }
							}
							else if (!IsChecked(parent.Nodes[0].Key) && !IsChecked(parent.Nodes[1].Key))
							{
								// A pair member change that leaves both unchecked re-checks the
								// first, so one member always stays checked.
								SetCheckState(parent.Nodes[0].Key, CheckState.Checked, includeInvisible, verifyParent);
								SetCheckState(parent.Nodes[1].Key, CheckState.Unchecked, includeInvisible, verifyParent);
								SetCheckState(parent.Key, CheckState.Indeterminate, includeInvisible, verifyParent);
							}
						}
						else
						{
							if (node.HasNodes)
							{
								CheckNodesRecursive(node.Nodes, (CheckState)node.Cells["IsChecked"].Value, true, includeInvisible);
							}
						}
					}
					else
					{
						// Mandatory groups behave like radio buttons: checking a child unchecks
						// its siblings, unchecking one checks the group's default, and clicking
						// the group node clears its children and checks the default. Unless a mass
						// check is already running, this runs as its own and raises
						// AfterMassCheckChange instead of CheckChanged.
						if (MandatoryOptions.Contains(parent.Key) || MandatoryOptions.Contains(parent.Key))
						{
							bool wasChecking = IsChecking;
							if (!wasChecking)
							{
								IsChecking = true;
								MassCheckedNodes = new List<string>();
								alreadyMass = true;
							}
							if (node.Parent != null)
							{
								if (IsChecked(node.Key))
								{
									foreach (UltraTreeNode childNode in node.Parent.Nodes)
                                    {									
                                        if (childNode.Key != node.Key)
                                        {
                                            SetCheckState(childNode.Key, CheckState.Unchecked, false);
                                        }
                                    }
								}
								else
								{
									SetCheckState(MandatoryOptionsDefaults[MandatoryOptions.IndexOf(parent.Key)], CheckState.Checked, false);
								}
							}
							else
							{
								foreach (UltraTreeNode childNode in node.Nodes)
								{
									SetCheckState(childNode.Key, CheckState.Unchecked, false);
								}
								SetCheckState(MandatoryOptionsDefaults[MandatoryOptions.IndexOf(parent.Key)], CheckState.Checked, false);
							}
							if (!wasChecking)
							{
								if (!MassCheckedNodes.Contains(node.Key))
								{
									MassCheckedNodes.Add(node.Key);
								}
								if (AfterMassCheckChange != null)
								{
									AfterMassCheckChange(this);
								}
								IsChecking = false;
							}
						}
						else
						{
							// In expansion groups, a child of a group in internalOptionGroups
							// pushes its state to its own children, and a SimpleOptionParents node
							// clears its children.
							if (internalOptionGroups.Contains(parent.Key))
							{
								CheckNodesRecursive(node.Nodes, (CheckState)node.Cells["IsChecked"].Value, true, includeInvisible);
							}
							if (SimpleOptionParents != null && SimpleOptionParents.Contains(node.Key))
							{
								CheckNodesRecursive(node.Nodes, CheckState.Unchecked, true, includeInvisible);
							}
						}
					}
					// Checking a dependent option checks its required parent option, and
					// unchecking a parent option unchecks its dependent: with lists ["B"] and
					// ["A"], checking B while A is unchecked also checks A.
					if (DependentOptions != null && DependentOptionsParents != null && DependentOptions.Contains(node.Key) && (CheckState)node.Cells["IsChecked"].Value == CheckState.Checked
						&& (CheckState)GetNodeByKey(DependentOptionsParents[DependentOptions.IndexOf(node.Key)]).Cells["IsChecked"].Value == CheckState.Unchecked)
					{
						SetCheckState(DependentOptionsParents[DependentOptions.IndexOf(node.Key)], CheckState.Checked, true);
					}
					if (DependentOptions != null && DependentOptionsParents != null && DependentOptionsParents.Contains(node.Key) && (CheckState)node.Cells["IsChecked"].Value == CheckState.Unchecked
						&& (CheckState)GetNodeByKey(DependentOptions[DependentOptionsParents.IndexOf(node.Key)]).Cells["IsChecked"].Value == CheckState.Checked)
					{
						SetCheckState(DependentOptions[DependentOptionsParents.IndexOf(node.Key)], CheckState.Unchecked, true);
					}
					if (verifyParent)
					{
						VerifyParentNodeCheckState(node, true);
					}
					
					// Raised once per outermost change, not for nested writes.
					if(!alreadyMass && CheckChanged != null)
					{
						CheckChanged(this, new NodeEventArgs(node));
					}
					noAfterCheck = reset;
				}
				// Records changed keys during mass checks, nested writes included.
				if (IsChecking && !MassCheckedNodes.Contains(node.Key))
				{
					MassCheckedNodes.Add(node.Key);
				}
			}
		}

		/// <summary>
		/// Hides the image column at depth 0 only and leaves ShowImage untouched, so the next
		/// UpdateColsets shows it again when ShowImage is on.
		/// </summary>
		public void HideImages(int i)
		{
			colsets[0].Columns["image"].Visible = false;
		}

		/// <summary>
		/// Flips visible leaves with cascading off, Checked becoming Unchecked and anything else
		/// Checked, then recomputes each group from its children. BeforeClick is asked for every
		/// visible node.
		/// </summary>
		public void InvertSelection(TreeNodesCollection nodes)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if (node.Visible)
				{
					if (BeforeClick == null || BeforeClick())
					{
						if (node.Nodes.Count == 0)
						{
							RaiseTreeCheckChangeEvent = false;
							SetCheckState(node.Key, ((CheckState)(node.Cells["IsChecked"].Value) == CheckState.Checked) ? CheckState.Unchecked : CheckState.Checked, true);
							RaiseTreeCheckChangeEvent = true;
						}
						else
						{
							InvertSelection(node.Nodes);
							RaiseTreeCheckChangeEvent = false;
							VerifyParentNodeCheckState(node.Nodes[0], true);
							RaiseTreeCheckChangeEvent = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// A matching visible node takes the returned state and its children are not visited; a
		/// non-matching node with children is searched and its state recomputed.
		/// CheckCustomSelection must have a subscriber whenever BeforeClick allows the run.
		/// </summary>
		public virtual void CustomSelect(TreeNodesCollection nodes, string text)
		{
			if (BeforeClick == null || BeforeClick())
			{
				foreach (UltraTreeNode node in nodes)
				{
					if (node.Visible)
					{
						Tuple<bool, bool> tup = CheckCustomSelection(node, text);
						if (tup.Item1)
						{
							RaiseTreeCheckChangeEvent = false;
							SetCheckState(node.Key, tup.Item2 ? CheckState.Checked : CheckState.Unchecked, true);
							RaiseTreeCheckChangeEvent = true;
						}
						else if (node.Nodes.Count > 0)
						{
							CustomSelect(node.Nodes, text);
							RaiseTreeCheckChangeEvent = false;
							VerifyParentNodeCheckState(node.Nodes[0], true);
							RaiseTreeCheckChangeEvent = true;
						}
					}
				}
			}
		}

		#region Intercessors
		#region Positions 
		/// <summary>
		/// Reorders root nodes by column position, using the first two rules of ApplyColumn.
		/// Columns are visited in position order with collisions bumped as elsewhere, but each node
		/// moves to its column's unbumped position.
		/// </summary>
		public void UpdatePositions(IDictionary<string, ReportColumnTemplateView> columns)
		{
			SortedDictionary<int, ReportColumnTemplateView> list = new SortedDictionary<int, ReportColumnTemplateView>();
			foreach (KeyValuePair<string, ReportColumnTemplateView> pair in columns)
			{
				if (this.tree.Name == "ultraTree" + columns[pair.Key].TreeName || (this.tree.Name == "ultraTreeSorted" + columns[pair.Key].TreeName
					&& !String.IsNullOrEmpty(columns[pair.Key].OptionParent) && columns[pair.Key].ExcelVisible))
				{
					int pos = this.UsePosition ? pair.Value.Position : pair.Value.OriginalPosition;
					while (list.ContainsKey(pos))
					{
						pos++;
					}
					list.Add(pos, pair.Value);
				}
			}

			foreach (KeyValuePair<int, ReportColumnTemplateView> pair in list)
			{
				UltraTreeNode node = GetNodeByKey(pair.Value.Name);
				if (node != null)
				{
					node.Reposition(tree.Nodes, this.UsePosition ? pair.Value.Position : pair.Value.OriginalPosition);
				}
			}

			this.tree.RefreshSort();
		}
		#endregion
		#region Resizing
		/// <summary>
		/// Passes null EventArgs, so subscribers must not read it; Resized follows.
		/// </summary>
		public void RaiseCustomSizeChanged()
		{
			if (CustomSizeChanged != null)
			{
				CustomSizeChanged(this, null); 
			}
			Resized();
		}
		#endregion

		/// <summary>
		/// True when BeforeClick has no subscriber; with several, the last one decides.
		/// </summary>
		public bool BeforeCheck()
		{
			return BeforeClick == null || BeforeClick();
		}
		
		/// <summary>
		/// Unknown tool keys are ignored.
		/// </summary>
		public void SetToolVisible(string tool, bool visible)
		{
			if (ultraToolbarsManager.Tools.Exists(tool))
			{
				ultraToolbarsManager.Tools[tool].SharedProps.Visible = visible;
			}
		}
		
		/// <summary>
		/// Focuses the tree, clears the selection, expands the node and all its ancestors, makes it
		/// active and selected, and scrolls it to the top when visible.
		/// </summary>
		public void ActivateNode(string s)
		{
			Select();
			tree.Select();
			tree.SelectedNodes.Clear();
			UltraTreeNode node = GetNodeByKey(s);
			if (node != null)
			{
				for (UltraTreeNode n = node; n != null; n = n.Parent)
				{
					n.Expanded = true;
				}
				ActiveNode = node;
				node.Selected = true;
				if (node.Visible)
				{
					tree.TopNode = node;
				}
				node.BringIntoView();
			}
		}

		#endregion

		/// <summary>
		/// Required by CustomSelect.
		/// </summary>
		public event CheckCustomSelectionDelegate CheckCustomSelection;
		/// <summary>
		/// Consulted before user and mass check changes; false cancels them.
		/// </summary>
		public event BooleanDelegate BeforeClick;
		public event AfterMassCheckChangeDelegate AfterMassCheckChange;
		public event CanBeDroppedDelegate CanBeDropped;
		public event CellButtonClickDelegate CellButtonClick; 
		public event FinishedMovingDeletegate MovedNode;
		public event VoidDelegate RemovedNode;
		public event DragCheckDelegate DragCheck;
		public event VoidDelegate FinishedMoving;
		public event ToolClickDelegate ToolClick;
		public event EventHandler CustomSizeChanged;
		/// <summary>
		/// Raised once per outermost SetCheckState change, except when a mandatory group starts its
		/// own mass check.
		/// </summary>
		public event AfterNodeChangedEventHandler CheckChanged;
        /// <summary>
        /// Raised at the end of every VerifyParentNodeCheckState call.
        /// </summary>
        public event AfterNodeChangedEventHandler VerifyParentNodeCalled;
	}
}
