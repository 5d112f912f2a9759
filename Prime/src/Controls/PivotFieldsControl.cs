/*
 * Lets a user arrange one sheet's report columns into four pivot lists (filter, column captions,
 * row captions and values) by dragging them, and writes that arrangement back into the
 * controller's column templates. Initialize must run first: it stores the controller and the sheet
 * key, fills the lists from the controller's sorted pivot columns through
 * ApplyPivotStructureToControl, and then hooks the handlers through RegisterEvents. The drag,
 * dialog, options-button and style-box paths all call UpdateTemplate. UpdateTemplate resets this
 * sheet's columns, applies each list's role and position, rebuilds the controller's pivot
 * structure, stores the table style, and then refreshes node titles and colours through
 * UpdateLayout. Those same paths raise TemplateDetailsChanged, and the resize handler lays the
 * four lists out in a two-by-two grid.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using Prime.Controller;
using Prime.Common;
using Prime.ClientInterfaces;
using Prime.GenericReporting.Controller;
using Prime.Entities;
using Prime.GenericReporting.SpreadsheetGenerator;
using Prime.DataObjects;
using Prime.Client.ServiceProxy;
using Prime.Client.Resources;
using Prime.Client.Resources.ResourceHelper;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

namespace Prime.Client.Controls
{
	/// <summary>
	/// Edits the pivot fields of one sheet, identified by BaseSheetKey, in the controller's
	/// template. Each list change is written back through UpdateTemplate and announced through
	/// TemplateDetailsChanged.
	/// </summary>
	public class PivotFieldsControl : UserControl {

		/// <summary>
		/// Null until Initialize runs. Node keys in all four lists are keys into its Columns
		/// dictionary, and its Template and SortedPivotColumns are read and written for the sheet
		/// named by BaseSheetKey.
		/// </summary>
		private BaseReportController MyController;

		/// <summary>
		/// Holds the toolbars manager, which is created with this container, so Dispose releases
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelFilter;
		private System.Windows.Forms.Label labelRowCaptions;
		private System.Windows.Forms.Label labelColumnCaptions;
		/// <summary>
		/// Each of the four lists holds nodes whose Key is a column key. Which list a node sits in
		/// decides the PivotFieldType that UpdateTemplate saves for it.
		/// </summary>
		private BaseCheckboxTree baseCheckboxTreeColumnLabels;
		private BaseCheckboxTree baseCheckboxTreeFilter;
		private BaseCheckboxTree baseCheckboxTreeValues;
		private BaseCheckboxTree baseCheckboxTreeRowLabels;
		private System.Windows.Forms.Label labelValues;
		/// <summary>
		/// Supplies the one "PopupMenuToolFields" context menu that all four lists share. Its
		/// ToolClick handles the "ButtonToolRemove" and "ButtonToolSettings" keys.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
		private Infragistics.Win.Misc.UltraButton ultraButtonPivotTableOptions;
		/// <summary>
		/// The selected index is stored as PivotTableLayout. Index 0 is the no-format entry, and
		/// the three groups that follow hold 28 entries each.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxTableStyle;

        /// <summary>
        /// Every raise shown in this control passes false as the second argument.
        /// </summary>
        public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

		public string BaseSheetName { get; set; }
		/// <summary>
		/// Matched against each column's ExcelSheetName and each settings entry's BaseSheetKey, and
		/// used as the key into SortedPivotColumns.
		/// </summary>
		public string BaseSheetKey { get; set; }

        /// <summary>
        /// Only Initialize sets this, and nothing in this control sets it back to false.
        /// </summary>
        public bool IsInitialized { get; set; }

		/// <summary>
		/// The filter and column lists sit side by side, as do the row and value lists, so each row
		/// takes the taller of its pair; 18 covers the label above a list. Example: filter 50 and
		/// columns 20 give 68, while rows 10 and values 0 give 28, raised to the 40 minimum, so the
		/// result is 68 + 40 + 30 + 28 = 166. Both sizeX and sizeY are heights.
		/// </summary>
		public decimal CurrentPreferredSize {
			get {
                decimal filterSizeY = this.baseCheckboxTreeFilter.CurrentPreferredSize + 18M;
                decimal columnSizeY = this.baseCheckboxTreeColumnLabels.CurrentPreferredSize + 18M;
                decimal rowSizeY = this.baseCheckboxTreeRowLabels.CurrentPreferredSize + 18M;
                decimal valueSizeY = this.baseCheckboxTreeValues.CurrentPreferredSize + 18M;

                decimal sizeX = filterSizeY > columnSizeY ? filterSizeY : columnSizeY;
                decimal sizeY = rowSizeY > valueSizeY ? rowSizeY : valueSizeY;

				if (sizeX < 40M) {
					sizeX = 40M;
				}

				if (sizeY < 40M) {
					sizeY = 40M;
				}

                return   sizeX + sizeY + 30 + 28;
			}
		}

		/// <summary>
		/// Always true: the control places no condition on the arrangement, so a caller that
		/// validates it is never blocked here.
		/// </summary>
		public bool IsValid { get { return true; }}

        public PivotFieldsControl()
        {
            // This must run first, because every following line uses fields that it creates.
            this.InitializeComponent();

            // This overrides the designer's AllowCollapse = true.
            this.baseCheckboxTreeColumnLabels.AllowCollapse = false;
			this.baseCheckboxTreeFilter.AllowCollapse = false;
			this.baseCheckboxTreeValues.AllowCollapse = false;
			this.baseCheckboxTreeRowLabels.AllowCollapse = false;

			// All four lists share one popup menu, so ToolClick has to work out which list is
			// active before it acts.
			this.ultraToolbarsManager.SetContextMenuUltra(this.baseCheckboxTreeColumnLabels, "PopupMenuToolFields");
			this.ultraToolbarsManager.SetContextMenuUltra(this.baseCheckboxTreeFilter, "PopupMenuToolFields");
			this.ultraToolbarsManager.SetContextMenuUltra(this.baseCheckboxTreeRowLabels, "PopupMenuToolFields");
			this.ultraToolbarsManager.SetContextMenuUltra(this.baseCheckboxTreeValues, "PopupMenuToolFields");
            // This is subscribed in the constructor and not in RegisterEvents, so it stays
            // attached after RegisterEvents(false).
            this.ultraToolbarsManager.ToolClick += this.UltraToolbarsManager_ToolClick;

            this.ultraButtonPivotTableOptions.Appearance.Image = ResourceHelper.GetImage("Settings16");
            this.ultraButtonPivotTableOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonPivotTableOptions.ShowFocusRect = false;
            this.ultraButtonPivotTableOptions.BackColor = System.Drawing.SystemColors.Control;

			// Turning the button on overrides the designer's false. Clicking it raises
			// CellButtonClick once the handlers are registered.
			baseCheckboxTreeColumnLabels.ShowButton = true;
			baseCheckboxTreeFilter.ShowButton = true;
			baseCheckboxTreeValues.ShowButton = true;
			baseCheckboxTreeRowLabels.ShowButton = true;

			// The designer does not set drag and drop, so without these lines fields could not be
			// moved between the lists.
			baseCheckboxTreeColumnLabels.AllowDragDrop = true;
			baseCheckboxTreeFilter.AllowDragDrop = true;
			baseCheckboxTreeValues.AllowDragDrop = true;
			baseCheckboxTreeRowLabels.AllowDragDrop = true;

			// The lists start empty here; Initialize fills them from the controller.
			baseCheckboxTreeColumnLabels.InitializeTree(new List<String>(), true, false, true, true, true, true);
			baseCheckboxTreeFilter.InitializeTree(new List<String>(), true, false, true, true, true, true);
			baseCheckboxTreeValues.InitializeTree(new List<String>(), true, false, true, true, true, true);
			baseCheckboxTreeRowLabels.InitializeTree(new List<String>(), true, false, true, true, true, true);

			// When hidden, the box keeps its items and its index is still written back on save.
			this.comboBoxTableStyle.Visible = SpreadsheetWriter.IntVersion >= 12;
		}

		/// <summary>
		/// Example: filter holds [A, B] and values holds [C]. A becomes Filter 1, B becomes Filter
		/// 2, C becomes Value 1, and every other column of this sheet ends up None at -1 with its
		/// settings cleared. A node key that is missing from Columns throws, and the handler below
		/// reports it after the earlier columns have already been changed.
		/// </summary>
		public void UpdateTemplate() {
			try {
				// Every column of this sheet is first reset to no pivot role, so a field dragged
				// out of all lists is saved as removed rather than keeping its old role.
				foreach (KeyValuePair<string, ReportColumnTemplateView> pair in this.MyController.Columns) {
					if (pair.Value.ExcelSheetName == this.BaseSheetKey) {
						pair.Value.PivotFieldType = PivotFieldType.None;
						pair.Value.PivotFieldPosition = -1;
					}
				}

				foreach (UltraTreeNode node in baseCheckboxTreeFilter.Nodes) {
					this.MyController.Columns[node.Key].PivotFieldType = PivotFieldType.Filter;
					// Positions are 1-based: the first node gets 1, the third gets 3. If a key sat
					// in two lists, the later loop would win, with values last.
					this.MyController.Columns[node.Key].PivotFieldPosition = node.Index + 1;
				}
				foreach (UltraTreeNode node in baseCheckboxTreeColumnLabels.Nodes) {
					this.MyController.Columns[node.Key].PivotFieldType = PivotFieldType.ColumnCaption;
					this.MyController.Columns[node.Key].PivotFieldPosition = node.Index + 1;
				}
				foreach (UltraTreeNode node in baseCheckboxTreeRowLabels.Nodes) {
					this.MyController.Columns[node.Key].PivotFieldType = PivotFieldType.RowCaption;
					this.MyController.Columns[node.Key].PivotFieldPosition = node.Index + 1;
				}
				foreach (UltraTreeNode node in baseCheckboxTreeValues.Nodes) {
					this.MyController.Columns[node.Key].PivotFieldType = PivotFieldType.Value;
					this.MyController.Columns[node.Key].PivotFieldPosition = node.Index + 1;
				}

				// This runs only after all four lists have been applied. It clears the per-field
				// settings of only those columns on this sheet that ended up in no list, so a
				// field still in a list keeps its sum type, title and layout options.
				foreach (KeyValuePair<string, ReportColumnTemplateView> pair in this.MyController.Columns) {
					if (pair.Value.ExcelSheetName == this.BaseSheetKey && pair.Value.PivotFieldType == PivotFieldType.None) {
						pair.Value.PivotSumType = "0";
						pair.Value.CustomPivotFieldTitle = string.Empty;
						pair.Value.IncludeNewItemsInManualFilter = true;
						pair.Value.PivotElementPosition = PivotElementPosition.OutlineNoSameColumnNoSubTotals;
						pair.Value.PivotRepeatElementNames = false;
						pair.Value.PivotInsertEmptyRowAfterElementName = false;
						pair.Value.PivotShowElementsWithoutData = false;
						pair.Value.PivotInsertPageBreakAfterElements = false;
						pair.Value.PivotFunctionType = 0;
						pair.Value.PivotCalculationBaseField = string.Empty;
						pair.Value.PivotCalculationType = 0;
					}
				}

				// This rebuilds the controller's sorted pivot columns from the templates just
				// written. ApplyPivotStructureToControl later reads from that same structure.
				MyController.CreatePivotStructureFromTemplate();

				foreach (PivotTableSettingsTemplateData settings in this.MyController.Template.PivotTableSettings) {
					if (settings.BaseSheetKey == this.BaseSheetKey) {
						// Entry 0 is saved as no layout set. The index is saved even while the box
						// is hidden.
						settings.SetPivotTableLayout = this.comboBoxTableStyle.SelectedIndex > 0;
						settings.PivotTableLayout = this.comboBoxTableStyle.SelectedIndex;
					}
				}

				// This refreshes titles, colours and the visibility of the internal value nodes to
				// match the saved state.
				UpdateLayout();
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// Runs CheckNode on every node of all four lists. CheckNode catches its own errors, so one
		/// failing node does not stop the others.
		/// </summary>
		public void UpdateLayout() {
			try {
				foreach (UltraTreeNode node in baseCheckboxTreeValues.Nodes) {
					CheckNode(node);
				}
				foreach (UltraTreeNode node in baseCheckboxTreeFilter.Nodes) {
					CheckNode(node);
				}
				foreach (UltraTreeNode node in baseCheckboxTreeColumnLabels.Nodes) {
					CheckNode(node);
				}
				foreach (UltraTreeNode node in baseCheckboxTreeRowLabels.Nodes) {
					CheckNode(node);
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// Most members use MyController without a null check, so this must run before them.
		/// </summary>
		public void Initialize(BaseReportController initializedController, string baseSheetName, string baseSheetKey) {
			try {
	            // This is set before any other work, so it stays true even when a later step fails
	            // and the error is handled.
	            this.IsInitialized = true;

	            this.BaseSheetKey = baseSheetKey;
				this.BaseSheetName = baseSheetName;

				// The controller is stored before anything uses it, because the steps that follow
				// all read MyController.
				this.MyController = initializedController;
				// The structure is built here before ApplyPivotStructureToControl checks for this
				// sheet's entry. That method clears and refills the lists only when the entry
				// already exists.
				this.MyController.CreatePivotStructureFromTemplate();
				
				ApplyPivotStructureToControl();


				// Node backgrounds are made transparent so that the tree background colour set on
				// the next line shows through.
				this.baseCheckboxTreeColumnLabels.ActualTree.Override.NodeAppearance.BackColor = Color.Transparent;
				this.baseCheckboxTreeColumnLabels.TreeBackColor = System.Drawing.ColorTranslator.FromHtml("#FDFDFD");
				this.baseCheckboxTreeFilter.ActualTree.Override.NodeAppearance.BackColor = Color.Transparent;
				this.baseCheckboxTreeFilter.TreeBackColor = System.Drawing.ColorTranslator.FromHtml("#FDFDFD");
	            this.baseCheckboxTreeValues.ActualTree.Override.NodeAppearance.BackColor = Color.Transparent;
				this.baseCheckboxTreeValues.TreeBackColor = System.Drawing.ColorTranslator.FromHtml("#FDFDFD");
	            this.baseCheckboxTreeRowLabels.ActualTree.Override.NodeAppearance.BackColor = Color.Transparent;
				this.baseCheckboxTreeRowLabels.TreeBackColor = System.Drawing.ColorTranslator.FromHtml("#FDFDFD");

				// Handlers are hooked only after the lists and style box are filled, so filling
				// them does not run the save path. Calling Initialize again without
				// RegisterEvents(false) hooks every handler twice.
				this.RegisterEvents(true);
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
        }

        /// <summary>
        /// Reloads the four lists and the style box from the controller. It does nothing while
        /// MyController is still null, so a call made before Initialize is harmless.
        /// </summary>
        public void ApplyPivotStructureToControl() {
			try {
	            if (this.MyController != null) {
					// When this sheet has no pivot structure, the lists keep their current nodes
					// and only the style box is updated.
					if (this.MyController.SortedPivotColumns.ContainsKey(this.BaseSheetKey) && this.MyController.SortedPivotColumns[this.BaseSheetKey] != null) {
						// The structure is rebuilt before the lists are cleared, so the refill
						// reads current template data.
						this.MyController.CreatePivotStructureFromTemplate();

						// All four lists are emptied, so a role that is missing below leaves its
						// list empty instead of keeping stale nodes.
						this.baseCheckboxTreeFilter.Nodes.Clear();
						this.baseCheckboxTreeColumnLabels.Nodes.Clear();
						this.baseCheckboxTreeRowLabels.Nodes.Clear();
						this.baseCheckboxTreeValues.Nodes.Clear();

						// The entry is checked again after the rebuild before it is read.
						if (this.MyController.SortedPivotColumns.ContainsKey(this.BaseSheetKey) && this.MyController.SortedPivotColumns[this.BaseSheetKey] != null) {
							// Each role is filled only if the sheet's entry contains it; the
							// columns are passed in the order in which the inner dictionary yields
							// them.
							if (this.MyController.SortedPivotColumns[this.BaseSheetKey].ContainsKey(PivotFieldType.Filter)) {
								this.baseCheckboxTreeFilter.SetNodesFromColumns(this.MyController.SortedPivotColumns[this.BaseSheetKey][PivotFieldType.Filter].Values);
							}
							if (this.MyController.SortedPivotColumns[this.BaseSheetKey].ContainsKey(PivotFieldType.ColumnCaption)) {
								this.baseCheckboxTreeColumnLabels.SetNodesFromColumns(this.MyController.SortedPivotColumns[this.BaseSheetKey][PivotFieldType.ColumnCaption].Values);
							}
							if (this.MyController.SortedPivotColumns[this.BaseSheetKey].ContainsKey(PivotFieldType.RowCaption)) {
								this.baseCheckboxTreeRowLabels.SetNodesFromColumns(this.MyController.SortedPivotColumns[this.BaseSheetKey][PivotFieldType.RowCaption].Values);
							}
							if (this.MyController.SortedPivotColumns[this.BaseSheetKey].ContainsKey(PivotFieldType.Value)) {
								this.baseCheckboxTreeValues.SetNodesFromColumns(this.MyController.SortedPivotColumns[this.BaseSheetKey][PivotFieldType.Value].Values);
							}
						}
					}

					foreach (PivotTableSettingsTemplateData settings in this.MyController.Template.PivotTableSettings) {
						if (settings.BaseSheetKey == this.BaseSheetKey) {
							// Without a saved layout the box shows entry 0. The box holds 85
							// entries, so a stored index outside 0 to 84 throws and lands in the
							// handler below.
							this.comboBoxTableStyle.SelectedIndex = settings.SetPivotTableLayout ? settings.PivotTableLayout : 0;
						}
					}
	            }
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
        }

        /// <summary>
        /// The two branches must stay mirror images, or handlers pile up or stay attached.
        /// </summary>
        public void RegisterEvents(bool register) {
			try {
				if (register) {
					// The style box saves when it loses focus and not when the selection changes,
					// so picking an entry stores nothing until focus leaves the box.
					this.comboBoxTableStyle.LostFocus +=TextBoxPivotTableNameTextLeave;
					this.ultraButtonPivotTableOptions.Click += this.ButtonPivotTableOptionsClick;

					// The same handlers serve all four lists; they tell the lists apart by the
					// sender tree or node that they receive.
					this.baseCheckboxTreeColumnLabels.CanBeDropped += this.CanBeDropped;
					this.baseCheckboxTreeRowLabels.CanBeDropped += this.CanBeDropped;
					this.baseCheckboxTreeFilter.CanBeDropped += this.CanBeDropped;
					this.baseCheckboxTreeValues.CanBeDropped += this.CanBeDropped;

					this.baseCheckboxTreeColumnLabels.DragCheck += this.DragCheck;
					this.baseCheckboxTreeRowLabels.DragCheck += this.DragCheck;
					this.baseCheckboxTreeFilter.DragCheck += this.DragCheck;
					this.baseCheckboxTreeValues.DragCheck += this.DragCheck;

					this.baseCheckboxTreeColumnLabels.CellButtonClick += this.CellButtonClick;
					this.baseCheckboxTreeRowLabels.CellButtonClick += this.CellButtonClick;
					this.baseCheckboxTreeFilter.CellButtonClick += this.CellButtonClick;
					this.baseCheckboxTreeValues.CellButtonClick += this.CellButtonClick;

					this.baseCheckboxTreeColumnLabels.MovedNode += this.BaseCheckboxTree_MovedNode;
					this.baseCheckboxTreeFilter.MovedNode += this.BaseCheckboxTree_MovedNode;
					this.baseCheckboxTreeValues.MovedNode += this.BaseCheckboxTree_MovedNode;
					this.baseCheckboxTreeRowLabels.MovedNode += this.BaseCheckboxTree_MovedNode;

					// The resize handler repositions the two-by-two grid whenever the control's
					// size changes.
					this.Resize += this.UserControlGroupingFields_Resize;
				} else {
					this.comboBoxTableStyle.LostFocus -=TextBoxPivotTableNameTextLeave;
					this.ultraButtonPivotTableOptions.Click -= this.ButtonPivotTableOptionsClick;
					
					this.baseCheckboxTreeColumnLabels.CanBeDropped -= this.CanBeDropped;
					this.baseCheckboxTreeRowLabels.CanBeDropped -= this.CanBeDropped;
					this.baseCheckboxTreeFilter.CanBeDropped -= this.CanBeDropped;
					this.baseCheckboxTreeValues.CanBeDropped -= this.CanBeDropped;

					this.baseCheckboxTreeColumnLabels.DragCheck -= this.DragCheck;
					this.baseCheckboxTreeRowLabels.DragCheck -= this.DragCheck;
					this.baseCheckboxTreeFilter.DragCheck -= this.DragCheck;
					this.baseCheckboxTreeValues.DragCheck -= this.DragCheck;

					this.baseCheckboxTreeColumnLabels.CellButtonClick -= this.CellButtonClick;
					this.baseCheckboxTreeRowLabels.CellButtonClick -= this.CellButtonClick;
					this.baseCheckboxTreeFilter.CellButtonClick -= this.CellButtonClick;
					this.baseCheckboxTreeValues.CellButtonClick -= this.CellButtonClick;

					this.baseCheckboxTreeColumnLabels.MovedNode -= this.BaseCheckboxTree_MovedNode;
					this.baseCheckboxTreeFilter.MovedNode -= this.BaseCheckboxTree_MovedNode;
					this.baseCheckboxTreeValues.MovedNode -= this.BaseCheckboxTree_MovedNode;
					this.baseCheckboxTreeRowLabels.MovedNode -= this.BaseCheckboxTree_MovedNode;

					this.Resize -= this.UserControlGroupingFields_Resize;
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
        }

		/// <summary>
		/// The controller decides whether the column may go onto this sheet. CheckNode uses the
		/// same test to grey out nodes.
		/// </summary>
		private bool CanBeDropped(string key) {
			return MyController.CanBeDropped(key, BaseSheetKey);
		}

		private bool DragCheck(string key) {
			// Only columns of this sheet that are not options can be dragged. The cast requires
			// the stored view to be a ReportColumnTemplate.
			return MyController.Columns[key].ExcelSheetName == BaseSheetKey && !((ReportColumnTemplate)this.MyController.Columns[key]).IsOption;
		}

		/// <summary>
		/// Identity is judged by equal hash codes. A null first argument throws, which the callers'
		/// exception handlers catch.
		/// </summary>
		private static bool IsSame(object tree1, object tree2) {
			return tree1.GetHashCode() == tree2.GetHashCode();
		}

		/// <summary>
		/// If the check throws, this returns false, so the source is treated as one of the four
		/// lists and loses the node.
		/// </summary>
		private bool WasDraggedFromOutSide(object source) {
			try {
				return !IsSame(source, this.baseCheckboxTreeFilter) && !IsSame(source, this.baseCheckboxTreeColumnLabels) && !IsSame(source, this.baseCheckboxTreeRowLabels) && !IsSame(source, this.baseCheckboxTreeValues);
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
			return false;
		}

		/// <summary>
		/// Each branch acts on every list that is active and has an active node. The remove branch
		/// does not save and does not raise TemplateDetailsChanged itself.
		/// </summary>
		private void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
			try {
				switch (e.Tool.Key) {
					case "ButtonToolRemove":
						if (this.baseCheckboxTreeFilter.ActiveNode != null && this.baseCheckboxTreeFilter.IsActive) {
							this.baseCheckboxTreeFilter.RemoveSelected();
						}
						// The column and row lists refuse removal while ContainsValues() reports
						// true.
						if (this.baseCheckboxTreeColumnLabels.ActiveNode != null && this.baseCheckboxTreeColumnLabels.IsActive && !this.baseCheckboxTreeColumnLabels.ContainsValues()) {
							this.baseCheckboxTreeColumnLabels.RemoveSelected();
						}
						if (this.baseCheckboxTreeRowLabels.ActiveNode != null && this.baseCheckboxTreeRowLabels.IsActive && !this.baseCheckboxTreeRowLabels.ContainsValues()) {
							this.baseCheckboxTreeRowLabels.RemoveSelected();
						}
						if (this.baseCheckboxTreeValues.ActiveNode != null &&  this.baseCheckboxTreeValues.IsActive) {
							this.baseCheckboxTreeValues.RemoveSelected();
						}
						break;
					// Settings go through CellButtonClick, so the context menu opens the same
					// dialogs as the node's own button.
					case "ButtonToolSettings":
						if (this.baseCheckboxTreeFilter.ActiveNode != null && this.baseCheckboxTreeFilter.IsActive) {
							this.CellButtonClick(this.baseCheckboxTreeFilter.ActiveNode);
						}
						if (this.baseCheckboxTreeColumnLabels.ActiveNode != null && this.baseCheckboxTreeColumnLabels.IsActive) {
							this.CellButtonClick(this.baseCheckboxTreeColumnLabels.ActiveNode);
						}
						if (this.baseCheckboxTreeRowLabels.ActiveNode != null && this.baseCheckboxTreeRowLabels.IsActive) {
							this.CellButtonClick(this.baseCheckboxTreeRowLabels.ActiveNode);
						}
						if (this.baseCheckboxTreeValues.ActiveNode != null && this.baseCheckboxTreeValues.IsActive) {
							this.CellButtonClick(this.baseCheckboxTreeValues.ActiveNode);
						}
						break;
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// Runs when the style box loses focus. It notifies first and then saves the selected index
		/// through UpdateTemplate.
		/// </summary>
		private void TextBoxPivotTableNameTextLeave(object sender, EventArgs e) {
			try {
				this.InvokeTemplateDetailsChanged(false);
				this.UpdateTemplate();
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// The result depends only on the two trees. If the comparison throws, the drag counts as a
		/// move between lists.
		/// </summary>
		private static bool DragWithinSameTree(UltraTreeNode dragNode, UltraTree ultraTreeSource, UltraTree ultraTree) {
			try {
				return IsSame(ultraTreeSource, ultraTree);
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
			return false;
		}

		/// <summary>
		/// A key that is not in the list is ignored, so calling this for all three other lists is
		/// harmless.
		/// </summary>
		private static void RemoveFromTree(BaseCheckboxTree toBeRemovedFrom, string nodeKey) {
			try {
				UltraTreeNode nodeToBeDeleted = toBeRemovedFrom.GetNodeByKey(nodeKey);
				if (nodeToBeDeleted != null) {
					toBeRemovedFrom.Nodes.Remove(nodeToBeDeleted);
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// Example: dragging field K from filter to values. The source's parent is the filter list,
		/// so K is removed there. The target's parent is values, so K is also removed from filter,
		/// rows and columns (already gone), and the save then records K as Value at its new index
		/// plus 1.
		/// </summary>
		private void BaseCheckboxTree_MovedNode(UltraTreeNode dragNode, UltraTree ultraTreeSource, UltraTree ultraTree) {
			try {
				// Reordering inside one list skips the removals but still falls through to the
				// save below, which renumbers the positions.
				if (dragNode != null && !DragWithinSameTree(dragNode, ultraTreeSource, ultraTree)) {
					// The event passes the inner trees, so their Parent is compared with the four
					// list wrappers. A node from any other source is left where it came from.
					if (!this.WasDraggedFromOutSide(ultraTreeSource.Parent)) {
						ultraTreeSource.Nodes.Remove(ultraTreeSource.GetNodeByKey(dragNode.Key));
					}
					// After a move the field is removed from the other three lists, so each field
					// stays in exactly one list.
					if (IsSame(ultraTree.Parent, baseCheckboxTreeFilter)) {
						RemoveFromTree(this.baseCheckboxTreeColumnLabels, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeRowLabels, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeValues, dragNode.Key);
					}

					if (IsSame(ultraTree.Parent, this.baseCheckboxTreeColumnLabels)) {
						RemoveFromTree(this.baseCheckboxTreeFilter, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeRowLabels, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeValues, dragNode.Key);
					}

					if (IsSame(ultraTree.Parent, this.baseCheckboxTreeRowLabels)) {
						RemoveFromTree(this.baseCheckboxTreeFilter, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeColumnLabels, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeValues, dragNode.Key);
					}
					if (IsSame(ultraTree.Parent, this.baseCheckboxTreeValues)) {
						RemoveFromTree(this.baseCheckboxTreeFilter, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeRowLabels, dragNode.Key);
						RemoveFromTree(this.baseCheckboxTreeColumnLabels, dragNode.Key);
					}
					
				}
				
				// Here saving comes before notifying, while the dialog and style-box paths notify
				// first and save afterwards.
				this.UpdateTemplate();
				this.InvokeTemplateDetailsChanged(false);
				// This re-runs the layout; the handler ignores its arguments.
				UserControlGroupingFields_Resize(null, new EventArgs());
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// The flag is passed through to subscribers unchanged.
		/// </summary>
		public void InvokeTemplateDetailsChanged(bool applydetails) {
			try {
				// The handler is copied to a local so an unsubscribe between the null check and
				// the call cannot lead to calling null.
				TemplateDetailsChangedDelegate handler = this.TemplateDetailsChanged;
				if (handler != null) {
					handler(this, applydetails);
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		private void UserControlGroupingFields_Resize(object sender, EventArgs e) {
			try {
				// Layout is suspended so the four labels and lists are moved and resized in one
				// pass, and it is resumed at the end of the try block.
				this.SuspendLayout();
				
				const int spacing1 = 4;
				const int spacing2 = 3;
				const int labelHeight = 15;

				int spacing1AndLabelHeight = spacing1 + labelHeight;
				int spacing2Plus3 = spacing2 + 3;
				// Example at the designer size 246 x 305 with a 21-pixel style box: height 305 -
				// 12 - 8 - 30 - 4 - 21 = 230, so each list is 115 high; width 246 - 18 = 228, so
				// each list is 114 wide. The right column starts at 6 + 114 + 3 = 123 and the
				// bottom labels at 8 + 15 + 115 = 138. Odd totals lose a pixel to integer
				// division.
				int tableHeight = this.Size.Height - (spacing1 * 3) - 8 - (labelHeight * 2) - 4 - this.comboBoxTableStyle.Height;
				int tableWidth = this.Size.Width - spacing2Plus3 * 3;
				int relativeX2 = spacing2Plus3 + (tableWidth / 2) + spacing2;
				int relativeX2Plus3 = relativeX2 + 3;
				int relativeY2 = spacing1 * 2 + labelHeight + (tableHeight / 2);
				int relativeY2AndTitlespace = relativeY2 + labelHeight;

				// Labels sit at x = 3, and each list sits 3 pixels further in at x = 6, directly
				// below its 15-pixel label.
				labelFilter.Location = new Point(spacing2, spacing1);
				baseCheckboxTreeFilter.Location = new Point(spacing2Plus3, spacing1AndLabelHeight);

				labelColumnCaptions.Location = new Point(relativeX2, spacing1);
				baseCheckboxTreeColumnLabels.Location = new Point(relativeX2Plus3, spacing1AndLabelHeight);

				labelRowCaptions.Location = new Point(spacing2, relativeY2);
				baseCheckboxTreeRowLabels.Location = new Point(spacing2Plus3, relativeY2AndTitlespace);

				labelValues.Location = new Point(relativeX2, relativeY2);
				baseCheckboxTreeValues.Location = new Point(relativeX2Plus3, relativeY2AndTitlespace);

				// All four lists get the same size, half the width and half the height, so each
				// pair lines up.
				baseCheckboxTreeFilter.Size = new Size(tableWidth / 2, tableHeight / 2);
				baseCheckboxTreeColumnLabels.Size = new Size(tableWidth / 2, tableHeight / 2);
				baseCheckboxTreeRowLabels.Size = new Size(tableWidth / 2, tableHeight / 2);
				baseCheckboxTreeValues.Size = new Size(tableWidth / 2, tableHeight / 2);

				this.ResumeLayout();
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// Opens the settings dialog for one field. It is reached from the node's cell button and
		/// from the context menu's settings entry.
		/// </summary>
		void CellButtonClick(UltraTreeNode node) {
			try {
				// The internal value-field nodes have no settings dialog.
				if (node.Key != "InternalExcelPivotValueField" && node.Key != "InternalExcelPivotValueField2") {
					// Nodes of the values list open the value summary dialog, which also takes the
					// sheet key; nodes of every other list open the field dialog.
					if (node.Control.Parent.GetHashCode() == baseCheckboxTreeValues.GetHashCode()) {
						// The template is saved and the change announced only when the dialog
						// returns true.
						if (App.MyMainWindow.ShowFormPivotValueSummarySettings(MyController, MyController.Columns[node.Key], BaseSheetKey)) {
							this.InvokeTemplateDetailsChanged(false);
							this.UpdateTemplate();
						}
					} else {
						if (App.MyMainWindow.ShowFormPivotSummarySettings(MyController, MyController.Columns[node.Key])) {
							this.InvokeTemplateDetailsChanged(false);
							this.UpdateTemplate();
						}
					}
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}
		
		/// <summary>
		/// Opens the pivot table settings dialog for this sheet's entry.
		/// </summary>
		private void ButtonPivotTableOptionsClick(object sender, EventArgs e) {
			try {
				// With no settings entry for this sheet the button does nothing; each matching
				// entry gets its own dialog.
				foreach (PivotTableSettingsTemplateData settings in this.MyController.Template.PivotTableSettings) {
					if (settings.BaseSheetKey == this.BaseSheetKey) {
						if (App.MyMainWindow.ShowFormPivotTableSettings(settings)) {
							this.InvokeTemplateDetailsChanged(false);
							this.UpdateTemplate();
						}
					}
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// Sets the node's displayed text to the controller's Excel title for that key, so renamed
		/// columns show their current title after every save.
		/// </summary>
		void CheckNode(UltraTreeNode node) {
			try {
				node.Cells["text"].Value = MyController.GetExcelTitle(node.Key);
				// Fields the controller will not accept on this sheet stay in their list but are
				// drawn grey.
				node.Override.NodeAppearance.ForeColor = MyController.CanBeDropped(node.Key, this.BaseSheetKey) ? Color.Black : Color.LightGray;
				
				// The internal value-field nodes are shown only while at least two visible,
				// droppable nodes sit in the values list. Counting stops at two because more does
				// not change the result.
				if (node.Key == "InternalExcelPivotValueField" || node.Key == "InternalExcelPivotValueField2") {
					int visibleCountInValue = 0;
		            foreach (UltraTreeNode templateNode in this.baseCheckboxTreeValues.Nodes) {
						if (templateNode.Visible && MyController.CanBeDropped(templateNode.Key, this.BaseSheetKey)) {
							visibleCountInValue++;
							if (visibleCountInValue > 1) { break; }
						}
					}
					node.Visible = visibleCountInValue > 1;
				}
			} catch (Exception ex) {
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// Child controls are released by the base class; components holds only the toolbars
		/// manager created with it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout at 246 x 305, the size that the resize example uses. The
		/// tools are declared twice with the same keys, once at the root and once inside the popup
		/// menu, and ToolClick switches on those keys. The style box is filled with 85 entries.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PivotFieldsControl));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolRemove");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSettings");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolFields");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolRemove");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolSettings");
			this.labelFilter = new System.Windows.Forms.Label();
			this.labelRowCaptions = new System.Windows.Forms.Label();
			this.labelColumnCaptions = new System.Windows.Forms.Label();
			this.labelValues = new System.Windows.Forms.Label();
			this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraButtonPivotTableOptions = new Infragistics.Win.Misc.UltraButton();
			this.comboBoxTableStyle = new System.Windows.Forms.ComboBox();
			this.baseCheckboxTreeRowLabels = new BaseCheckboxTree();
			this.baseCheckboxTreeFilter = new BaseCheckboxTree();
			this.baseCheckboxTreeValues = new BaseCheckboxTree();
			this.baseCheckboxTreeColumnLabels = new BaseCheckboxTree();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeRowLabels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeColumnLabels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFilter
			// 
			this.labelFilter.BackColor = System.Drawing.Color.Transparent;
			this.labelFilter.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.labelFilter.Location = new System.Drawing.Point(3, 4);
			this.labelFilter.Name = "labelFilter";
			this.labelFilter.Size = new System.Drawing.Size(120, 15);
			this.labelFilter.TabIndex = 5;
			this.labelFilter.Text = "Berichtsfilter";
			// 
			// labelRowCaptions
			// 
			this.labelRowCaptions.BackColor = System.Drawing.Color.Transparent;
			this.labelRowCaptions.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.labelRowCaptions.Location = new System.Drawing.Point(20, 183);
			this.labelRowCaptions.Name = "labelRowCaptions";
			this.labelRowCaptions.Size = new System.Drawing.Size(120, 15);
			this.labelRowCaptions.TabIndex = 6;
			this.labelRowCaptions.Text = "Zeilen";
			// 
			// labelColumnCaptions
			// 
			this.labelColumnCaptions.BackColor = System.Drawing.Color.Transparent;
			this.labelColumnCaptions.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.labelColumnCaptions.Location = new System.Drawing.Point(129, 4);
			this.labelColumnCaptions.Name = "labelColumnCaptions";
			this.labelColumnCaptions.Size = new System.Drawing.Size(114, 15);
			this.labelColumnCaptions.TabIndex = 7;
			this.labelColumnCaptions.Text = "Spalten";
			// 
			// labelValues
			// 
			this.labelValues.BackColor = System.Drawing.Color.Transparent;
			this.labelValues.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.labelValues.Location = new System.Drawing.Point(6, 140);
			this.labelValues.Name = "labelValues";
			this.labelValues.Size = new System.Drawing.Size(120, 15);
			this.labelValues.TabIndex = 8;
			this.labelValues.Text = "Werte";
			// 
			// _BaseDialog_Toolbars_Dock_Area_Top
			// 
			this._BaseDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this._BaseDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BaseDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BaseDialog_Toolbars_Dock_Area_Top.Name = "_BaseDialog_Toolbars_Dock_Area_Top";
			this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(246, 0);
			this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Bottom
			// 
			this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 305);
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(246, 0);
			this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Left
			// 
			this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
			this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 305);
			this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Right
			// 
			this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(246, 0);
			this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
			this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 305);
			this._BaseDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// ultraButtonPivotTableOptions
			// 
			this.ultraButtonPivotTableOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraButtonPivotTableOptions.Appearance = appearance1;
			this.ultraButtonPivotTableOptions.Location = new System.Drawing.Point(219, 276);
			this.ultraButtonPivotTableOptions.Margin = new System.Windows.Forms.Padding(0);
			this.ultraButtonPivotTableOptions.Name = "ultraButtonPivotTableOptions";
			this.ultraButtonPivotTableOptions.ShowFocusRect = false;
			this.ultraButtonPivotTableOptions.ShowOutline = false;
			this.ultraButtonPivotTableOptions.Size = new System.Drawing.Size(22, 22);
			this.ultraButtonPivotTableOptions.TabIndex = 18;
			// 
			// comboBoxTableStyle
			// 
			this.comboBoxTableStyle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.comboBoxTableStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableStyle.Items.AddRange(new object[] {
			"<Keine Formatierung>",
			"Tabellenformat: Hell 1",
			"Tabellenformat: Hell 2",
			"Tabellenformat: Hell 3",
			"Tabellenformat: Hell 4",
			"Tabellenformat: Hell 5",
			"Tabellenformat: Hell 6",
			"Tabellenformat: Hell 7",
			"Tabellenformat: Hell 8",
			"Tabellenformat: Hell 9",
			"Tabellenformat: Hell 10",
			"Tabellenformat: Hell 11",
			"Tabellenformat: Hell 12",
			"Tabellenformat: Hell 13",
			"Tabellenformat: Hell 14",
			"Tabellenformat: Hell 15",
			"Tabellenformat: Hell 16",
			"Tabellenformat: Hell 17",
			"Tabellenformat: Hell 18",
			"Tabellenformat: Hell 19",
			"Tabellenformat: Hell 20",
			"Tabellenformat: Hell 21",
			"Tabellenformat: Hell 22",
			"Tabellenformat: Hell 23",
			"Tabellenformat: Hell 24",
			"Tabellenformat: Hell 25",
			"Tabellenformat: Hell 26",
			"Tabellenformat: Hell 27",
			"Tabellenformat: Hell 28",
			"Tabellenformat: Mittel 1",
			"Tabellenformat: Mittel 2",
			"Tabellenformat: Mittel 3",
			"Tabellenformat: Mittel 4",
			"Tabellenformat: Mittel 5",
			"Tabellenformat: Mittel 6",
			"Tabellenformat: Mittel 7",
			"Tabellenformat: Mittel 8",
			"Tabellenformat: Mittel 9",
			"Tabellenformat: Mittel 10",
			"Tabellenformat: Mittel 11",
			"Tabellenformat: Mittel 12",
			"Tabellenformat: Mittel 13",
			"Tabellenformat: Mittel 14",
			"Tabellenformat: Mittel 15",
			"Tabellenformat: Mittel 16",
			"Tabellenformat: Mittel 17",
			"Tabellenformat: Mittel 18",
			"Tabellenformat: Mittel 19",
			"Tabellenformat: Mittel 20",
			"Tabellenformat: Mittel 21",
			"Tabellenformat: Mittel 22",
			"Tabellenformat: Mittel 23",
			"Tabellenformat: Mittel 24",
			"Tabellenformat: Mittel 25",
			"Tabellenformat: Mittel 26",
			"Tabellenformat: Mittel 27",
			"Tabellenformat: Mittel 28",
			"Tabellenformat: Dunkel 1",
			"Tabellenformat: Dunkel 2",
			"Tabellenformat: Dunkel 3",
			"Tabellenformat: Dunkel 4",
			"Tabellenformat: Dunkel 5",
			"Tabellenformat: Dunkel 6",
			"Tabellenformat: Dunkel 7",
			"Tabellenformat: Dunkel 8",
			"Tabellenformat: Dunkel 9",
			"Tabellenformat: Dunkel 10",
			"Tabellenformat: Dunkel 11",
			"Tabellenformat: Dunkel 12",
			"Tabellenformat: Dunkel 13",
			"Tabellenformat: Dunkel 14",
			"Tabellenformat: Dunkel 15",
			"Tabellenformat: Dunkel 16",
			"Tabellenformat: Dunkel 17",
			"Tabellenformat: Dunkel 18",
			"Tabellenformat: Dunkel 19",
			"Tabellenformat: Dunkel 20",
			"Tabellenformat: Dunkel 21",
			"Tabellenformat: Dunkel 22",
			"Tabellenformat: Dunkel 23",
			"Tabellenformat: Dunkel 24",
			"Tabellenformat: Dunkel 25",
			"Tabellenformat: Dunkel 26",
			"Tabellenformat: Dunkel 27",
			"Tabellenformat: Dunkel 28"});
			this.comboBoxTableStyle.Location = new System.Drawing.Point(6, 277);
			this.comboBoxTableStyle.Margin = new System.Windows.Forms.Padding(0);
			this.comboBoxTableStyle.Name = "comboBoxTableStyle";
			this.comboBoxTableStyle.Size = new System.Drawing.Size(207, 21);
			this.comboBoxTableStyle.TabIndex = 24;
			// 
			// baseCheckboxTreeRowLabels
			// 
			this.baseCheckboxTreeRowLabels.AllowCollapse = true;
			this.baseCheckboxTreeRowLabels.AutoCheck = false;
			this.baseCheckboxTreeRowLabels.ExpansionAndCheckOnSameLevel = false;
			this.baseCheckboxTreeRowLabels.FillExplorer = false;
			this.baseCheckboxTreeRowLabels.IsChecking = false;
			this.baseCheckboxTreeRowLabels.IsPivot = false;
			this.baseCheckboxTreeRowLabels.Location = new System.Drawing.Point(20, 198);
			this.baseCheckboxTreeRowLabels.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("baseCheckboxTreeRowLabels.MandatoryOptions")));
			this.baseCheckboxTreeRowLabels.MandatoryOptionsDefaults = null;
			this.baseCheckboxTreeRowLabels.Margin = new System.Windows.Forms.Padding(0);
			this.baseCheckboxTreeRowLabels.MassCheckedNodes = null;
			this.baseCheckboxTreeRowLabels.Name = "baseCheckboxTreeRowLabels";
			this.baseCheckboxTreeRowLabels.PreventRemove = false;
			this.baseCheckboxTreeRowLabels.RaiseTreeCheckChangeEvent = false;
			this.baseCheckboxTreeRowLabels.RemoveAfterDrag = false;
			this.baseCheckboxTreeRowLabels.ShowButton = false;
			this.baseCheckboxTreeRowLabels.ShowCheckBox = false;
			this.baseCheckboxTreeRowLabels.ShowImage = false;
			this.baseCheckboxTreeRowLabels.ShowToolTips = false;
			this.baseCheckboxTreeRowLabels.Size = new System.Drawing.Size(120, 123);
			this.baseCheckboxTreeRowLabels.TabIndex = 10;
			this.baseCheckboxTreeRowLabels.UsePosition = false;
			// 
			// baseCheckboxTreeFilter
			// 
			this.baseCheckboxTreeFilter.AllowCollapse = true;
			this.baseCheckboxTreeFilter.AutoCheck = false;
			this.baseCheckboxTreeFilter.ExpansionAndCheckOnSameLevel = false;
			this.baseCheckboxTreeFilter.FillExplorer = false;
			this.baseCheckboxTreeFilter.IsChecking = false;
			this.baseCheckboxTreeFilter.IsPivot = false;
			this.baseCheckboxTreeFilter.Location = new System.Drawing.Point(6, 23);
			this.baseCheckboxTreeFilter.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("baseCheckboxTreeFilter.MandatoryOptions")));
			this.baseCheckboxTreeFilter.MandatoryOptionsDefaults = null;
			this.baseCheckboxTreeFilter.Margin = new System.Windows.Forms.Padding(0);
			this.baseCheckboxTreeFilter.MassCheckedNodes = null;
			this.baseCheckboxTreeFilter.Name = "baseCheckboxTreeFilter";
			this.baseCheckboxTreeFilter.PreventRemove = false;
			this.baseCheckboxTreeFilter.RaiseTreeCheckChangeEvent = false;
			this.baseCheckboxTreeFilter.RemoveAfterDrag = false;
			this.baseCheckboxTreeFilter.ShowButton = false;
			this.baseCheckboxTreeFilter.ShowCheckBox = false;
			this.baseCheckboxTreeFilter.ShowImage = false;
			this.baseCheckboxTreeFilter.ShowToolTips = false;
			this.baseCheckboxTreeFilter.Size = new System.Drawing.Size(120, 117);
			this.baseCheckboxTreeFilter.TabIndex = 10;
			this.baseCheckboxTreeFilter.UsePosition = false;
			// 
			// baseCheckboxTreeValues
			// 
			this.baseCheckboxTreeValues.AllowCollapse = true;
			this.baseCheckboxTreeValues.AutoCheck = false;
			this.baseCheckboxTreeValues.ExpansionAndCheckOnSameLevel = false;
			this.baseCheckboxTreeValues.FillExplorer = false;
			this.baseCheckboxTreeValues.IsChecking = false;
			this.baseCheckboxTreeValues.IsPivot = false;
			this.baseCheckboxTreeValues.Location = new System.Drawing.Point(140, 211);
			this.baseCheckboxTreeValues.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("baseCheckboxTreeValues.MandatoryOptions")));
			this.baseCheckboxTreeValues.MandatoryOptionsDefaults = null;
			this.baseCheckboxTreeValues.Margin = new System.Windows.Forms.Padding(0);
			this.baseCheckboxTreeValues.MassCheckedNodes = null;
			this.baseCheckboxTreeValues.Name = "baseCheckboxTreeValues";
			this.baseCheckboxTreeValues.PreventRemove = false;
			this.baseCheckboxTreeValues.RaiseTreeCheckChangeEvent = false;
			this.baseCheckboxTreeValues.RemoveAfterDrag = false;
			this.baseCheckboxTreeValues.ShowButton = false;
			this.baseCheckboxTreeValues.ShowCheckBox = false;
			this.baseCheckboxTreeValues.ShowImage = false;
			this.baseCheckboxTreeValues.ShowToolTips = false;
			this.baseCheckboxTreeValues.Size = new System.Drawing.Size(118, 123);
			this.baseCheckboxTreeValues.TabIndex = 10;
			this.baseCheckboxTreeValues.UsePosition = false;
			// 
			// baseCheckboxTreeColumnLabels
			// 
			this.baseCheckboxTreeColumnLabels.AllowCollapse = true;
			this.baseCheckboxTreeColumnLabels.AutoCheck = false;
			this.baseCheckboxTreeColumnLabels.ExpansionAndCheckOnSameLevel = false;
			this.baseCheckboxTreeColumnLabels.FillExplorer = false;
			this.baseCheckboxTreeColumnLabels.IsChecking = false;
			this.baseCheckboxTreeColumnLabels.IsPivot = false;
			this.baseCheckboxTreeColumnLabels.Location = new System.Drawing.Point(132, 23);
			this.baseCheckboxTreeColumnLabels.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("baseCheckboxTreeColumnLabels.MandatoryOptions")));
			this.baseCheckboxTreeColumnLabels.MandatoryOptionsDefaults = null;
			this.baseCheckboxTreeColumnLabels.Margin = new System.Windows.Forms.Padding(0);
			this.baseCheckboxTreeColumnLabels.MassCheckedNodes = null;
			this.baseCheckboxTreeColumnLabels.Name = "baseCheckboxTreeColumnLabels";
			this.baseCheckboxTreeColumnLabels.PreventRemove = false;
			this.baseCheckboxTreeColumnLabels.RaiseTreeCheckChangeEvent = false;
			this.baseCheckboxTreeColumnLabels.RemoveAfterDrag = false;
			this.baseCheckboxTreeColumnLabels.ShowButton = false;
			this.baseCheckboxTreeColumnLabels.ShowCheckBox = false;
			this.baseCheckboxTreeColumnLabels.ShowImage = false;
			this.baseCheckboxTreeColumnLabels.ShowToolTips = false;
			this.baseCheckboxTreeColumnLabels.Size = new System.Drawing.Size(109, 117);
			this.baseCheckboxTreeColumnLabels.TabIndex = 10;
			this.baseCheckboxTreeColumnLabels.UsePosition = false;
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			buttonTool1.SharedPropsInternal.Caption = "Entfernen";
			buttonTool2.SharedPropsInternal.Caption = "Einstellungen";
			popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuToolFields";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool3,
			buttonTool4});
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool1,
			buttonTool2,
			popupMenuTool1});
			// 
			// PivotFieldsControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.Controls.Add(this.comboBoxTableStyle);
			this.Controls.Add(this.ultraButtonPivotTableOptions);
			this.Controls.Add(this.baseCheckboxTreeRowLabels);
			this.Controls.Add(this.baseCheckboxTreeFilter);
			this.Controls.Add(this.baseCheckboxTreeValues);
			this.Controls.Add(this.baseCheckboxTreeColumnLabels);
			this.Controls.Add(this.labelValues);
			this.Controls.Add(this.labelColumnCaptions);
			this.Controls.Add(this.labelRowCaptions);
			this.Controls.Add(this.labelFilter);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
			this.MinimumSize = new System.Drawing.Size(50, 50);
			this.Name = "PivotFieldsControl";
			this.Size = new System.Drawing.Size(246, 305);
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeRowLabels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeColumnLabels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
