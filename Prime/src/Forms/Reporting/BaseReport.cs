/*
 * Keeps a controller's report column templates and the dialog's checkbox trees and explorer bars
 * in step, in both directions. Each column's TreeName picks its control by name: a name ending in
 * "Explorer" maps to an explorer bar named "explorerBar" plus the rest, and any other name maps to
 * "ultraTree" plus the name. ApplyTemplateToBaseControls pushes template state into the controls,
 * while ApplyCurrentViewStateToTemplate and the check-change handlers read control state back
 * through SetNodeVisibility. Option columns map to OptionActive and other columns to ExcelVisible.
 * Register attaches or detaches the control event handlers, and the change path detaches them
 * while it updates controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Controls;
using Prime.Entities;

namespace Prime.Client.Forms.Reporting
{
	/// <summary>
	/// Base dialog for report forms; subclasses set Controller and RegisterMassChange and call
	/// Register to wire their trees and explorer bars.
	/// </summary>
	public class BaseReport : BaseDialog
	{

		#region Properties

		/// <summary>
		/// Holds the column templates keyed by tree node key or explorer group key; nearly every
		/// method here reads or writes its Columns dictionary.
		/// </summary>
		protected Prime.GenericReporting.Controller.BaseReportController Controller { get; set; }

		/// <summary>
		/// When true, Register also attaches AfterMassCheckChange; it must keep the same value
		/// between attaching and detaching, since the detach is gated by it in the same way.
		/// </summary>
		protected bool RegisterMassChange { get; set; }
		#endregion Properties

		#region Methods

		#region Public Methods

		/// <summary>
		/// Two passes: columns without an OptionParent are applied first, then columns with one, so
		/// the latter's states are set last. Afterwards each explorer group's state is refreshed
		/// from the first tree-type control it contains. Any exception stops the remaining work and
		/// goes to Globals.HandleException.
		/// </summary>
		protected void ApplyTemplateToBaseControls()
		{
			try
			{
				foreach (var item in this.Controller.Columns)
				{
					if (string.IsNullOrEmpty(item.Value.OptionParent))
					{
						this.Apply(item);
					}
				}

				foreach (var item in this.Controller.Columns)
				{
					if (!string.IsNullOrEmpty(item.Value.OptionParent))
					{
						this.Apply(item);
					}
				}

				// Verify explorer states
				foreach (var explorerBarControl in GetControlsByType(this, typeof(BaseExplorerBar)))
				{
					BaseExplorerBar explorer = (BaseExplorerBar)explorerBarControl;
					foreach (UltraExplorerBarGroup explorerGroup in explorer.Groups)
					{
						// Only the first tree-type control found in a group is used; the break
						// skips any later ones.
						foreach (var groupControl in explorer.Groups[explorerGroup.Key].Container.Controls)
						{
							#region Base

							BaseCheckboxTree checkboxTree = groupControl as BaseCheckboxTree;
							if (checkboxTree != null)
							{
								explorer.UpdateCheckState(explorerGroup.Key, checkboxTree);
								break;
							}

							#endregion Base

							#region CategoryCustomerProjectTree

							CategoryCustomerProjectTree customerProjectTree = groupControl as CategoryCustomerProjectTree;
							if (customerProjectTree != null)
							{
								explorer.UpdateCheckState(explorerGroup.Key, customerProjectTree.ActualTree);
								break;
							}

							#endregion CategoryCustomerProjectTree

							#region EmployeeTree

							EmployeeTree employeeTree = groupControl as EmployeeTree;
							if (employeeTree != null)
							{
								explorer.UpdateCheckState(explorerGroup.Key, employeeTree.ActualTree);
								break;
							}

							#endregion EmployeeTree
						}
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Pushes one column into its control; columns not VisibleInForm are skipped. It has no try
		/// block, so an exception ends the whole loop in the calling method.
		/// </summary>
		private void Apply(KeyValuePair<string, ReportColumnTemplateView> item)
		{
			if (item.Value.VisibleInForm)
			{
				if (this.Controller.Columns.ContainsKey(item.Key))
				{
					#region BaseExplorerBar

					// Example: TreeName "ProjectExplorer" gives "explorerBarProject"; Replace
					// removes every "Explorer" in the name, not only the trailing one.
					if (item.Value.TreeName.EndsWith("Explorer"))
					{
						var element =
							this.GetControlByKey(this, "explorerBar" + item.Value.TreeName.Replace("Explorer", string.Empty))
							as BaseExplorerBar;
						if (element != null && element.Groups.Exists(item.Key))
						{
							// The cast to ReportColumnTemplate throws if a stored value is only a
							// ReportColumnTemplateView.
							if (((ReportColumnTemplate)this.Controller.Columns[item.Key]).IsOption)
							{
								// Explorer's options should be sent as "checked" if active, unchecked if not
								element.SetCheckState(item.Key,
									(CheckState)
										(this.Controller.Columns[item.Key].OptionActive
											? CheckState.Checked
											: CheckState.Unchecked));
							}
							else
							{
								// Non-option columns take their state from SavedAsExcelVisible,
								// not from the current ExcelVisible.
								element.SetCheckState(item.Key,
									(CheckState)
										(this.Controller.Columns[item.Key].SavedAsExcelVisible
											? CheckState.Checked
											: CheckState.Unchecked));
							}

							// The control's group title and tooltip are taken from the column
							// template.
							element.SetTitleAndToolTip(item.Key, this.Controller.Columns[item.Key]);

							// The explorer path ends here; the tree path below runs only when
							// TreeName does not end in "Explorer".
							return;
						}
					}

					#endregion BaseExplorerBar

					#region BaseCheckboxTree

					else
					{
						var element =
							this.GetControlByKey(this, "ultraTree" + item.Value.TreeName) as BaseCheckboxTree;

						if (element != null && element.GetNodeByKey(item.Key) != null)
						{
							if (((ReportColumnTemplate)this.Controller.Columns[item.Key]).IsOption)
							{
								// Options are checked when active, unchecked if not
								element.SetCheckState(item.Key,
									(CheckState)
										(this.Controller.Columns[item.Key].OptionActive
											? CheckState.Checked
											: CheckState.Unchecked), true);
							}
							else
							{
								element.SetCheckState(item.Key,
									(CheckState)
										(this.Controller.Columns[item.Key].SavedAsExcelVisible
											? CheckState.Checked
											: CheckState.Unchecked), true);
							}

							// After a node's state is set, its parent's check state is recomputed.
							element.VerifyParentNodeCheckState(element.GetNodeByKey(item.Key), true);
						}
					}

					#endregion BaseCheckboxTree
				}
			}
		}

		/// <summary>
		/// Reverse of ApplyTemplateToBaseControls: reads each visible column's current check state
		/// from its control into the template. Columns whose control or node cannot be found keep
		/// their template values.
		/// </summary>
		protected void ApplyCurrentViewStateToTemplate()
		{
			try
			{
				if (this.Controller != null && this.Controller.Columns != null)
				{
					foreach (var item in this.Controller.Columns)
					{
						if (item.Value.VisibleInForm)
						{
							if (this.Controller.Columns.ContainsKey(item.Key))
							{

								#region BaseExplorerBar

								if (item.Value.TreeName.EndsWith("Explorer"))
								{
									var element =
										this.GetControlByKey(this, "explorerBar" + item.Value.TreeName.Replace("Explorer", string.Empty))
										as BaseExplorerBar;
									if (element != null && element.Groups.Exists(item.Key))
									{
										this.SetNodeVisibility(item.Key, null, element);
									}
								}

								#endregion BaseExplorerBar

								#region BaseCheckboxTree

								else
								{
									var element =
										this.GetControlByKey(this, "ultraTree" + item.Value.TreeName) as BaseCheckboxTree;
									if (element != null && element.GetNodeByKey(item.Key) != null)
									{
										this.SetNodeVisibility(item.Key, element, null);
									}
								}

								#endregion BaseCheckboxTree
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Attaching first detaches everything, so repeated Register(true) calls do not subscribe
		/// handlers twice. In C#, removing a delegate that was never added does nothing, so the
		/// first call is harmless.
		/// </summary>
		protected void Register(bool register)
		{
			try
			{
				if (register)
				{
					this.Register(false);
				}

				foreach (var ctrl in GetControlsByType(this, typeof(CategoryCustomerProjectTree)))
				{
					if (register)
					{
						((CategoryCustomerProjectTree)ctrl).CustomSizeChanged += this.CustomSizeChanged;
					}
					else
					{
						((CategoryCustomerProjectTree)ctrl).CustomSizeChanged -= this.CustomSizeChanged;
					}
				}

				foreach (var ctrl in GetControlsByType(this, typeof(EmployeeTree)))
				{
					if (register)
					{
						((EmployeeTree)ctrl).CustomSizeChanged += this.CustomSizeChanged;
					}
					else
					{
						((EmployeeTree)ctrl).CustomSizeChanged -= this.CustomSizeChanged;
					}
				}

				// Trees get handlers for single and optional mass check changes, size changes and
				// parent-state checks.
				foreach (var ctrl in GetControlsByType(this, typeof(BaseCheckboxTree)))
				{
					if (register)
					{
						if (RegisterMassChange)
						{
							((BaseCheckboxTree)ctrl).AfterMassCheckChange += this.TreeMassCheckChangedEvent;
						}

						((BaseCheckboxTree)ctrl).CheckChanged += this.TreeCheckChanged;
						((BaseCheckboxTree)ctrl).CustomSizeChanged += this.CustomSizeChanged;
						((BaseCheckboxTree)ctrl).VerifyParentNodeCalled += this.VerifyParentNodeCheckState;
					}
					else
					{
						if (RegisterMassChange)
						{
							((BaseCheckboxTree)ctrl).AfterMassCheckChange -= this.TreeMassCheckChangedEvent;
						}

						((BaseCheckboxTree)ctrl).CheckChanged -= this.TreeCheckChanged;
						((BaseCheckboxTree)ctrl).CustomSizeChanged -= this.CustomSizeChanged;
						((BaseCheckboxTree)ctrl).VerifyParentNodeCalled -= this.VerifyParentNodeCheckState;
					}
				}

				// The explorer bar's own event wiring is switched together with this form's
				// handler.
				foreach (var ctrl in GetControlsByType(this, typeof(BaseExplorerBar)))
				{
					((BaseExplorerBar)ctrl).RegisterEvents(register);
					if (register)
					{
						((BaseExplorerBar)ctrl).CheckChanged += this.ExplorerCheckHasChanged;
					}
					else
					{
						((BaseExplorerBar)ctrl).CheckChanged -= this.ExplorerCheckHasChanged;
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Writes one control's check state into the column template. The tree is used when given,
		/// otherwise the explorer; if both are null the exception is handled. Example: an option
		/// checked in the tree gives OptionActive true and ExcelVisible false; a plain column
		/// checked gives ExcelVisible true and OptionActive false.
		/// </summary>
		protected void SetNodeVisibility(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
		{
			try
			{
				bool isChecked = tree != null ? tree.IsChecked(key) : explorer.IsChecked(key);
				if (((ReportColumnTemplate)this.Controller.Columns[key]).IsOption)
				{
					// Options are to be send to report options, thus not being visible in Excel
					this.Controller.Columns[key].ExcelVisible = false;
					this.Controller.Columns[key].OptionActive = isChecked;
				}
				else
				{
					this.Controller.Columns[key].OptionActive = false; // when not an option it must be false as is doesn't make sense to be active
					this.Controller.Columns[key].ExcelVisible = isChecked;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Defaults: indeterminate counts as unchecked, invisible nodes are included.
		/// </summary>
		public bool IsChecked(string key)
		{
			return this.IsChecked(key, false, true);
		}

		public bool IsChecked(string key, bool withInvisibe)
		{
			return this.IsChecked(key, false, withInvisibe);
		}

		/// <summary>
		/// Returns false when the controller or columns are null, the key is unknown, TreeName is
		/// empty, the control is missing, or an exception occurs. The withInvisibe flag reaches
		/// only trees; explorer bars get just withIndeterminate.
		/// </summary>
		public bool IsChecked(string key, bool withIndeterminate, bool withInvisibe)
		{
			try
			{
				if (this.Controller != null && this.Controller.Columns != null)
				{
					if (this.Controller.Columns.ContainsKey(key) && !string.IsNullOrEmpty(this.Controller.Columns[key].TreeName))
					{
						var info = this.Controller.Columns[key];

						if (info.TreeName.EndsWith("Explorer"))
						{
							var element =
								this.GetControlByKey(this, "explorerBar" + info.TreeName.Replace("Explorer", string.Empty))
								as BaseExplorerBar;
							return element != null && element.IsChecked(key, withIndeterminate);
						}

						var tree = this.GetControlByKey(this, "ultraTree" + info.TreeName) as BaseCheckboxTree;
						return tree != null && tree.IsChecked(key, withIndeterminate, withInvisibe);
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			return false;
		}

		/// <summary>
		/// Routes a check state to the control named by the column's TreeName. Every path returns
		/// false, so the result carries no success information.
		/// </summary>
		public bool SetCheckState(string key, CheckState checkState)
		{
			try
			{
				if (this.Controller.Columns.ContainsKey(key) && !string.IsNullOrEmpty(this.Controller.Columns[key].TreeName))
				{
					var info = this.Controller.Columns[key];

					if (info.TreeName.EndsWith("Explorer"))
					{
						var element =
							this.GetControlByKey(this, "explorerBar" + info.TreeName.Replace("Explorer", string.Empty)) as
								BaseExplorerBar;
						if (element != null)
						{
							element.SetCheckState(key, checkState);
						}
					}
					else
					{
						var tree = this.GetControlByKey(this, "ultraTree" + info.TreeName) as BaseCheckboxTree;
						if (tree != null)
						{
							tree.SetCheckState(key, checkState, true);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			return false;
		}

		/// <summary>
		/// A tree inside an explorer group sits below the group container, so its grandparent is
		/// taken as the bar to resize after the tree changes size.
		/// </summary>
		private void CustomSizeChanged(object sender, EventArgs e)
		{
			try
			{
				Control ctrl = sender as Control;
				if (ctrl != null && ctrl.Parent != null && ctrl.Parent.Parent != null)
				{
					BaseExplorerBar explorer = ctrl.Parent.Parent as BaseExplorerBar;
					if (explorer != null)
					{
						explorer.PerformResize();
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		private void TreeMassCheckChangedEvent(BaseCheckboxTree tree)
		{
			try
			{
				this.TreeMassCheckChanged(tree);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		protected virtual void TreeMassCheckChanged(BaseCheckboxTree tree)
		{
			try
			{
				TreeMassCheckChangedExecution(tree);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// The mass-checked keys are copied first, and each is then handled as a single change by
		/// CheckHasChangedExecution, bypassing the virtual CheckHasChanged.
		/// </summary>
		private void TreeMassCheckChangedExecution(BaseCheckboxTree tree)
		{
			try
			{
				List<string> list = new List<string>();
				foreach (var item in tree.MassCheckedNodes)
				{
					list.Add(item);
				}

				foreach (var nodeKey in list)
				{
					this.CheckHasChangedExecution(nodeKey, tree, null);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Both the tree and explorer handlers route through the virtual CheckHasChanged so
		/// subclasses can intercept a change.
		/// </summary>
		private void TreeCheckChanged(object sender, NodeEventArgs e)
		{
			try
			{
				CheckHasChanged(e.TreeNode.Key, sender as BaseCheckboxTree, null);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		private void ExplorerCheckHasChanged(string key, BaseExplorerBar explorer)
		{
			try
			{
				CheckHasChanged(key, null, explorer);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		protected virtual void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
		{
			try
			{
				CheckHasChangedExecution(key, tree, explorer);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Handlers are detached while the template, parent nodes and explorer state are updated,
		/// so those updates do not raise CheckChanged back into this method. They are reattached
		/// before an explorer-driven mass check, so that mass check's events flow back through the
		/// handlers.
		/// </summary>
		private void CheckHasChangedExecution(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
		{
			try
			{
				this.Register(false);
				if (this.Controller.Columns.ContainsKey(key))
				{
					this.SetNodeVisibility(key, tree, explorer);

					if (tree != null) // This means the check came from a tree
					{
						tree.VerifyParentNodeCheckState(tree.GetNodeByKey(key), true);
					}
				}

				// Verify explorer states
				if (tree != null && tree.Parent != null && tree.Parent.Parent != null)
				{
					// The bar may be two or three levels above the tree, depending on whether the
					// tree sits directly in the group container or inside a wrapper control.
					BaseExplorerBar treeExplorer = tree.Parent.Parent as BaseExplorerBar;
					if (treeExplorer == null
						&& tree.Parent.Parent.Parent != null)
					{
						treeExplorer = tree.Parent.Parent.Parent as BaseExplorerBar;
					}

					if (treeExplorer != null)
					{
						foreach (UltraExplorerBarGroup item in treeExplorer.Groups)
						{
							// The group to refresh is the one whose container is the tree's parent
							// or grandparent; only the first match is used.
							if (item.Container == tree.Parent
								|| item.Container == tree.Parent.Parent)
							{
								treeExplorer.UpdateCheckState(item.Key, tree);
								break;
							}
						}
					}
				}
				this.Register(true);

				// For an explorer change, key is the group key, and the first tree-type control in
				// that group gets every node set to the group's stored check state.
				if (explorer != null)
				{
					foreach (var groupControl in explorer.Groups[key].Container.Controls) // this means the check came from an explorer, so a mass Check shall be performed
					{
						#region Base

						BaseCheckboxTree checkboxTree = groupControl as BaseCheckboxTree;
						if (checkboxTree != null)
						{
							checkboxTree.MassCheckNodesRecursive(explorer.CheckedStates[key], true);
							break;
						}

						#endregion Base

						#region CategoryCustomerProjectTree

						CategoryCustomerProjectTree customerProjectTree = groupControl as CategoryCustomerProjectTree;
						if (customerProjectTree != null)
						{
							customerProjectTree.MassCheckNodesRecursive(explorer.CheckedStates[key], true);
							break;
						}

						#endregion CategoryCustomerProjectTree

						#region EmployeeTree

						EmployeeTree employeeTree = groupControl as EmployeeTree;
						if (employeeTree != null)
						{
							employeeTree.MassCheckNodesRecursive(explorer.CheckedStates[key], true);
							break;
						}

						#endregion EmployeeTree
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Does nothing here; Register subscribes it to each tree's VerifyParentNodeCalled so
		/// subclasses can react by overriding it.
		/// </summary>
		protected virtual void VerifyParentNodeCheckState(object sender, NodeEventArgs e)
		{ }
		#endregion Public Methods

		#endregion Methods
	}
}
