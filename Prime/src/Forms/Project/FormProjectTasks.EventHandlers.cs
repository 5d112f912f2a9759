/*
 * Edits a project's tasks once a background worker has locked the project and loaded its task
 * controller. OnBackgroundWorkerDoWork runs off the UI thread and fills currentEmployee,
 * accountingSettings and projectTaskManager. It passes the lock result on through e.Result.
 * OnBackgroundWorkerCompleted then restores the saved layout, decides whether the form is in
 * locked mode, and initializes the tree, Gantt and budget views before it subscribes to the
 * controller's events. From then on, the controller events keep buttonApply in step with
 * HasChanges. The Gantt events mirror their state into toolbar buttons and into the tree's
 * selection, expansion and scrolling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Common;
using Prime.Client.Controls.ProjectTasks;
using Prime.Client.Properties;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.ListObjects;
using Prime.Messaging;
using Prime.ServiceContracts.Base;
using Prime.Client.WebService;
using System.ComponentModel;
using Prime.Client.Settings;
using Infragistics.Win.UltraWinGrid;
using Prime.Entities;
using PlexityHide.GTP;
using Prime.Client.Controls;
using Prime.Client.EntityProxies;

namespace Prime.Client.Forms.Project
{
#region Using

#endregion
	/// <summary>
	/// Projekt-Vorgänge bearbeiten
	/// </summary>
	public partial class FormProjectTasks : Form
	{
		#region Public Events

		#endregion Public Events

		#region Pivate events

		/// <summary>
		/// Runs after OnBackgroundWorkerDoWork has returned, and relies on the fields it set. The
		/// finally block re-enables the form and restores the selection whether setup succeeded or
		/// threw.
		/// </summary>
		private void OnBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// After a failed background load the error is reported once and the form closes;
			// isWorking is cleared first, or closing would be refused.
			if (e.Error != null)
			{
				Globals.HandleException(e.Error, "");
				this.isWorking = false;
				this.Close();
				return;
			}
			try
			{
				// e.Result is null when the lock call returned nothing, so result may be null here
				// and leads to locked mode below.
				ProjectLockResult result = (ProjectLockResult)e.Result;

				this.splitterPositions = new Dictionary<string, int>();
				// The setting holds "Section:width" pairs separated by ';'. For example,
				// "Gantt:300;General:250;" yields {Gantt:300, General:250}, and the empty token
				// after the last ';' is skipped. A repeated section name or an entry without ':'
				// throws, and the catch below reports it.
				string[] splitterPosition = UserSettings.Default.ProjectTaskSplitterPositions.Split(';');
				foreach (var position in splitterPosition)
				{
					if (position != string.Empty)
					{
						string[] tokens = position.Split(':');
						this.splitterPositions.Add(tokens[0], Int32.Parse(tokens[1]));
					}
				}

				// A missing lock result, a lock held by another user, or a null owner, puts the form into locked mode.
				// The data still loads, but task changes no longer enable the apply button (see
				// OnProjectTaskManagerTaskChanged).
				if (result == null || result.UserId != CacheManager.Instance.UserInfo.Id)
				{
					string ownerDescription = string.Empty;
					// With no result or no owner id, the message shows an empty name in the
					// quotes.
					if (result != null && result.UserId != null)
					{
						ownerDescription = CacheManager.Instance.GetEmployeeDescription(result.UserId.Value);
					}
					MessageBox.Show(this, string.Format("Die Vorgänge können nicht bearbeitet werden, da das Projekt\r\n durch den Benutzer '{0}' gesperrt ist.", ownerDescription), "Projekt gesperrt", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					this.locked = true;
				}

				// Stored even when null, so later code sees the same lock state that decided
				// locked mode.
				this.lockResult = result; 
				this.buttonApply.Enabled = this.HasChanges;
				this.ultraTreeColumnChooser1.TemplateSelectionChanged += this.UltraTreeColumnChooser1TemplateSelectionChanged;
				this.activityTypeAssigmentsControl.DontAssignPercentages += this.ActivityTypeAssigmentsControlDontAssignPercentages;

				CustomerData customer = CacheManager.Instance.CustomerCache.Get(projectTaskManager.Project.CustomerId);
				this.Text = customer != null ? string.Format("Vorgänge - Kunde: {0} / Projekt: {1}", customer.Name, projectTaskManager.Project.Name) : string.Format("Vorgänge - Kunde: {0} / Projekt: {1}", "n/a", projectTaskManager.Project.Name);
				// Costs needs ViewCosts and Price needs ViewPrices, and both also need
				// TasksUseCostsPrize. AutoCalc stays visible if either privilege is held. For
				// example, ViewCosts true, ViewPrices false and the setting on hides only Price.
				// These columns are hidden before tree.Initialize so that the rebuilt tree omits
				// them.
				if (!CacheManager.Instance.UserInfo.Privileges.ViewCosts || !CacheManager.Instance.PrimeSettings.TasksUseCostsPrize)
				{
					this.ultraTreeColumnChooser1.HiddenColumns.Add("Costs");
				}
				if (!CacheManager.Instance.UserInfo.Privileges.ViewPrices || !CacheManager.Instance.PrimeSettings.TasksUseCostsPrize)
				{
					this.ultraTreeColumnChooser1.HiddenColumns.Add("Price");
				}
				if (!CacheManager.Instance.PrimeSettings.TasksUseCostsPrize || (!CacheManager.Instance.UserInfo.Privileges.ViewCosts && !CacheManager.Instance.UserInfo.Privileges.ViewPrices))
				{
					this.ultraTreeColumnChooser1.HiddenColumns.Add("AutoCalc");
				}
				if (!CacheManager.Instance.PrimeSettings.BudgetTasks)
				{
					this.ultraTreeColumnChooser1.HiddenColumns.Add("BudgetIncomeSum");
					this.ultraTreeColumnChooser1.HiddenColumns.Add("BudgetExpenseSum");
				}
				// force rebuild of tree
				this.tree.Initialize(projectTaskManager);
				// Only the first time is the value still unset; the global default is then copied
				// into the user's layout, and after that the layout value wins.
				if (!FormLayout.Default.ProjecttasksGanttViewSettings.ShowSettingsInitially.HasValue)
				{
					FormLayout.Default.ProjecttasksGanttViewSettings.ShowSettingsInitially = CacheManager.Instance.PrimeSettings.ShowProjectDialogInitially;
				}

				if (FormLayout.Default.ProjecttasksGanttViewSettings.ShowSettingsInitially.Value)
				{
					// only first time project creation wizard is shown; afterwards the respective toolbar option has to be used
					if (projectTaskManager.RootNodes == null || projectTaskManager.RootNodes.Count == 0 || projectTaskManager.RootNodes[0].ChildNodes == null || projectTaskManager.RootNodes[0].ChildNodes.Count == 0)
					{
						// The settings dialog opens automatically only for a project whose first
						// root has no child tasks.
						App.MyMainWindow.ShowFormProjectTasksSettings(this.projectTaskManager);
						this.tree.Focus();
						if (this.activityTypesInitialized)
						{
							this.activityTypeAssigmentsControl.ApplyCurrentProjectTask(true);
						}
					}
				}
				if (projectTaskManager.RootNodes != null && this.projectTaskManager.RootNodes.Count > 0)
				{
					// The handler is detached during the refresh and calendar update and attached
					// afterwards, so root property changes raised meanwhile do not refocus the
					// Gantt. The -= before += also keeps this form subscribed only once.
					this.projectTaskManager.RootNodes[0].PropertyChanged -= this.OnRootTaskPropertyChanged;
				}
				// refresh tree
				this.tree.RefreshTreeNodes();
				this.ganttControl.SetCalendarEntries();
				if (projectTaskManager.RootNodes != null && this.projectTaskManager.RootNodes.Count > 0)
				{
					this.projectTaskManager.RootNodes[0].PropertyChanged += this.OnRootTaskPropertyChanged;
				}

				this.propertiesControl.EmployeeAssinmentControl.CheckForCompletePercentage();
				this.activityTypeAssigmentsControl.EmployeeAssignmentControl.CheckForCompletePercentage();


				#region view initializing

				// initial mode for project tasks
				if (Enum.IsDefined(typeof(ProjectTaskSection), UserSettings.Default.ProjectTaskViewState))
				{
					var savedSection = Enum.Parse(typeof(ProjectTaskSection), UserSettings.Default.ProjectTaskViewState);

					if (savedSection != null)
					{
						// The Payments section is only offered with budget tasks, so a saved
						// Payments view falls back to General.
						if (((ProjectTaskSection)savedSection) == ProjectTaskSection.Payments && !CacheManager.Instance.PrimeSettings.BudgetTasks)
						{
							savedSection = ProjectTaskSection.General;
						}

						this.viewControl.Selection = ((ProjectTaskSection)savedSection);
					}
				}

				if (this.tree.View == ProjectTaskTreeViewStyle.Tree && UserSettings.Default.ProjectTaskGridView)
				{
					// Passes false, the negation of the saved grid flag, and only when the tree is
					// still in tree style.
					this.SetViewTree(!UserSettings.Default.ProjectTaskGridView);
				}

				// The budget control is initialized once per form instance, with the controller's
				// budget data.
				if (!this.budgetControl.IsImplementationInitialized)
				{
					this.budgetControl.Init();
					this.budgetControl.Initialize(projectTaskManager.BudgetController, true);
					this.budgetControl.Visibility = System.Windows.Visibility.Visible;
				}

				#endregion


				// show time or hours
				((StateButtonTool)this.toolbars.Tools["ViewHours"]).Checked = UserSettings.Default.ProjectTaskTimeView;

				PrimeSettings settings = CacheManager.Instance.PrimeSettings;

				// Called after the ViewHours button has been set from the saved setting.
				this.SetTimeView();

				// The costs-and-prices settings tool is shown whenever TasksUseCostsPrize is on,
				// but it is enabled only if TasksAutoCalc is on as well.
				this.toolbars.Tools["ExtrasCostsAndPricesSettings"].SharedProps.Enabled = settings.TasksAutoCalc && settings.TasksUseCostsPrize;
				this.toolbars.Tools["ExtrasCostsAndPricesSettings"].SharedProps.Visible = settings.TasksUseCostsPrize;

				// In the Gantt view the left panel keeps its size when the form is resized; in
				// every other view the right panel does.
				this.splitContainer.FixedPanel = this.viewControl.Selection == ProjectTaskSection.Gantt ? FixedPanel.Panel1 : FixedPanel.Panel2;

				this.activityTypeAssigmentsControl.SetEnabled += this.ActivityTypeAssigmentsControlSetEnabled;

				// Subscribed only after all the setup above, so changes made during setup do not
				// reach these handlers.
				this.projectTaskManager.BeforeTaskAssignmentsChanging += this.OnTaskManagerBeforeTaskAssignmentsChanging;
				this.projectTaskManager.AfterTaskAssignmentsChanged += this.OnTaskManagerAfterTaskAssignmentsChanged;
				this.projectTaskManager.AskForChange += this.ProjectTaskManagerAskForChange;
				this.projectTaskManager.TaskChanged += this.OnProjectTaskManagerTaskChanged;
				this.projectTaskManager.TaskMoved += this.OnProjectTaskManagerTaskMoved;
				this.projectTaskManager.TaskCreated += this.OnProjectTaskManagerTaskCreated;
				this.projectTaskManager.TaskRemoved += this.OnProjectTaskManagerTaskRemoved;
				this.projectTaskManager.TaskAssigmentsChanged += this.OnProjectTaskManagerTaskAssigmentsChanged;
				this.projectTaskManager.Changed += this.OnProjectTaskManagerChanged;

				this.ultraTreeColumnChooser1.ApplySize();

				if (settings.UseAccounting && this.currentEmployee.CanEditAccountingInProjectTasks)
				{
					this.viewControl.ShowAccounting = true;
				}
				else
				{
					this.viewControl.ShowAccounting = false;
				}

				if (this.splitterPositions != null)
				{
					if (this.splitterPositions.ContainsKey(this.viewControl.Selection.ToString()))
					{
						// The stored value is the width measured from the right edge, so the
						// distance is the container width minus that value, with a minimum of 10.
						// For example, width 1000 and stored 300 give 700, while stored 995 gives
						// 5, which is raised to 10.
						this.splitContainer.SplitterDistance = this.splitContainer.Width - this.splitterPositions[this.viewControl.Selection.ToString()] < 10 ? 10 : (this.splitContainer.Width - this.splitterPositions[this.viewControl.Selection.ToString()]);
					}
				}

			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
			finally
			{
				// Cleared here as well as on the error path, so the form can be closed after
				// setup, even if setup threw.
				this.isWorking = false;
				this.Enabled = true;
				this.SetChildsEnabled(true);
				this.toolStripLabel.Text = Properties.Resources.StatusMessageReady;
				this.UseWaitCursor = false;
				this.tree.Focus();

				// restore tree selection
				bool treeSelectionSet = false;
				// A saved task that no longer exists falls through to selecting the first root.
				if (this.taskGuid != null)
				{
					ProjectTask task = projectTaskManager.GetTaskByGuid(this.taskGuid.Value);
					if (task != null)
					{
						this.tree.SelectedTask = task;
						// Called directly so that the panels that depend on the selection load the
						// restored task.
						this.OnTreeSelectedTaskChanged(null, new EventArgs());
						treeSelectionSet = true;
					}
				}

				// The manager is always loaded here, as a failed load returns above. If the tree
				// has no tasks and no saved selection, nothing is selected.
				if (!treeSelectionSet && this.projectTaskManager.RootNodes.Count > 0)
				{
					this.tree.SelectedTask = this.projectTaskManager.RootNodes[0];
					this.OnTreeSelectedTaskChanged(null, new EventArgs());
				}
				// The active node can be active without being selected; this marks it selected so
				// the highlight matches.
				if (this.tree != null && this.tree.TreeControl != null && this.tree.TreeControl.ActiveNode != null && !this.tree.TreeControl.ActiveNode.Selected)
				{
					this.tree.TreeControl.ActiveNode.Selected = true;
				}

				this.Cursor = Cursors.Default;
				// Processes pending messages so the cursor and enabled state show before the
				// handler returns.
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Runs on the worker thread. An exception thrown here arrives as e.Error in
		/// OnBackgroundWorkerCompleted, which then reports it and closes the form. The project is
		/// locked before the tasks are loaded.
		/// </summary>
		private void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			this.currentEmployee = CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id);
			this.accountingSettings = WebServiceCache.PrimeSettingsService.GetAccountingSettings();
			ProjectLockResult result = WebServiceCache.ProjectService.LockProject(this.projectId, CacheManager.Instance.UserInfo.Id);

			if (result != null)
			{
				e.Result = result;
			}
			else
			{
				// This MessageBox is shown from the worker thread without an owner. e.Result stays
				// null, and the completion handler then puts the form into locked mode.
				MessageBox.Show("Locking failed?!?");
			}

			PrimeSettingsData settings = CacheManager.Instance.PrimeSettings.GetInternalData();
			this.projectTaskManager = new ProjectTaskController();
			// The employee cache is refreshed before its dictionary is handed to Load, so the
			// controller gets current employees.
			CacheManager.Instance.EmployeeCache.Refresh();
			this.projectTaskManager.Load(
				this.projectId,
				CacheManager.Instance.PrimeSettings.TasksAutoCalcDefault,
				settings,
				CacheManager.Instance.EmployeeCache.GetDictionary(),
				CacheManager.Instance.GetAllCurrentEmployeeContractSettings(),
				CacheManager.Instance,
				WebServiceCache.ProjectService,
				WebServiceCache.ProjectTaskService,
				WebServiceCache.BudgetService,
				WebServiceCache.ListService,
				WebServiceCache.PriceListService,
				WebServiceCache.PriceListItemService,
				WebServiceCache.PriceListItemAssignmentService);
		}

		/// <summary>
		/// The tree's enabled state follows the activity-type control.
		/// </summary>
		private void ActivityTypeAssigmentsControlSetEnabled(bool enabled)
		{
			this.tree.SetEnabledState(enabled);
		}

		/// <summary>
		/// Passes the node count from the activity-type control on to the properties control.
		/// </summary>
		private void ActivityTypeAssigmentsControlDontAssignPercentages(int nodeCount)
		{
			this.propertiesControl.NodeCount = nodeCount;
		}

		/// <summary>
		/// A failed save is reported, and the form stays open with its changes.
		/// </summary>
		private void OnButtonApplyClick(object sender, EventArgs e)
		{
			try
			{
				this.Save();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnButtonCancelClick(object sender, EventArgs e)
		{
			// Recorded before Close is called.
			this.cancelWasPressed = true;
			this.Close();
		}

		private void OnGanttControlProjectAutosizeChangedChanged(object sender, EventArgs e)
		{
			// Writes the toolbar state only when it differs from the Gantt's auto-size flag.
			if (((StateButtonTool)this.toolbars.Tools["StateButtonToolAutoSize"]).Checked != this.ganttControl.ProjectAutoSize)
			{
				((StateButtonTool)this.toolbars.Tools["StateButtonToolAutoSize"]).Checked = this.ganttControl.ProjectAutoSize;
			}
		}

		private void OnGanttExpansionChanged(object sender, NodeEventArgs e)
		{
			try
			{
				// Rows that are not bound to a ProjectTaskProxy are ignored.
				ProjectTaskProxy projectTask = e.GridNode.ListItemWhenDataBound() as ProjectTaskProxy;
				if (projectTask == null)
				{
					return;
				}
				// The tree's expansion follows the Gantt row. Scrollbars are then resynced, since
				// the number of visible rows has changed.
				this.tree.SetTaskExpansion(projectTask.Guid, e.GridNode.Expanded);
				this.SyncScrollbars();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnGanttFishEyeVisibilityChanged(object sender, bool visible)
		{
			try
			{
				((StateButtonTool)this.toolbars.Tools["StateButtonToolShowFishEye"]).Checked = this.ganttControl.ShowFishEye;
				// The fish-eye choice is stored in the layout and saved at once, so it holds for
				// the next session.
				FormLayout.Default.ProjecttasksGanttViewSettings.ShowFishEye = ganttControl.ShowFishEye;
				UserSettings.Default.Save();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnGanttLinkModeChanged(object sender, EventArgs e)
		{
			try
			{
				((StateButtonTool)this.toolbars.Tools["StateButtonToolLinkMode"]).Checked = this.ganttControl.LinkCreateMode;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnGanttRefreshPrintColumns(object sender, EventArgs args)
		{
			try
			{
				// Each refresh builds a new "Standard" template with a fresh Guid from the tree's
				// current columns, so printing uses the columns as they are now.
				var newTemplate = new Template<ProjectTaskColumnTemplateListData>()
				{
					Id = Guid.NewGuid(),
					Name = "Standard",
					TemplateType = this.ultraTreeColumnChooser1.TemplateType,
					TemplateItem = this.ultraTreeColumnChooser1.CreateTemplateFromTree()
				};

				this.ganttControl.CurrentTemplate = newTemplate;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnGanttScrollVertical(object sender, int offset)
		{
			// A zero offset needs no work. Otherwise the tree moves by the same number of rows:
			// for example, a scroll value of 20 with offset -3 makes row 17 the first visible row.
			if (offset == 0)
			{
				return;
			}

			this.tree.SetFirstVisibleNode(this.tree.VerticalScrollBarInfo.Value + offset);
		}

		private void OnGanttSelectionChanged(object sender, TimeItemEventArgs e)
		{
			try
			{
				// Only selected time items count; the tree is changed only when it does not
				// already show that task.
				if (e.TimeItem != null && e.TimeItem.Selected)
				{
					if (e.TimeItem.GanttRow != null && e.TimeItem.GanttRow.GridNode != null)
					{
						ProjectTaskProxy projectTask = e.TimeItem.GanttRow.GridNode.ListItemWhenDataBound() as ProjectTaskProxy;
						if (projectTask != null)
						{
							if (this.tree.SelectedTask == null || this.tree.SelectedTask.Guid != projectTask.Guid)
							{
								Infragistics.Win.UltraWinTree.UltraTreeNode nodeForTask = this.tree.GetNodeByprojectTaskGuid(projectTask.Guid);
								if (nodeForTask != null)
								{
									// The task comes from the tree node's Tag, not from the proxy,
									// so the tree gets its own ProjectTask instance.
									this.tree.SelectedTask = (ProjectTask)nodeForTask.Tag;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnGanttVerticalScrollbarValueChanged(object sender, EventArgs e)
		{
			this.ganttControl.Refresh();
		}

		/// <summary>
		/// Any controller change also turns off time-entry editing and unchecks its tool.
		/// </summary>
		private void OnProjectTaskManagerChanged(object sender, EventArgs e)
		{
			this.buttonApply.Enabled = this.HasChanges;
			this.toolEditTimeEntries.Checked = false;
			this.timeEntries.EnableEdit = false;
		}

		private void OnProjectTaskManagerTaskAssigmentsChanged(object sender, ProjectTask task)
		{
			this.buttonApply.Enabled = this.HasChanges;
		}

		/// <summary>
		/// Returns whether a change may go ahead. An empty message from the controller needs no
		/// question, and the dialog defaults to No. If building the message throws, the error is
		/// reported and the change is allowed.
		/// </summary>
		private bool ProjectTaskManagerAskForChange(object sender, ProjectTask task)
		{
			try
			{
				string message = this.projectTaskManager.GetChangeMessage(task);

				if (message != string.Empty)
				{
					return (MessageBox.Show(
						this, message + Environment.NewLine + "Wollen Sie diesen Vorgang wirklich ändern?",
										 "Änderungsabfrage",
										 MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question,
										 MessageBoxDefaultButton.Button2) == DialogResult.Yes);
				}

				return true;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
			return true;
		}

		/// <summary>
		/// Resets the wait cursor set in OnTaskManagerBeforeTaskAssignmentsChanging.
		/// </summary>
		private void OnTaskManagerAfterTaskAssignmentsChanged(object sender, ProjectTask task)
		{
			this.Cursor = Cursors.Default;
		}

		private void OnTaskManagerBeforeTaskAssignmentsChanging(object sender, ProjectTask task)
		{
			this.Cursor = Cursors.WaitCursor;
		}

		private void OnProjectTaskManagerTaskChanged(object sender, ProjectTask task, string propertyName)
		{
			try
			{
				// Tool buttons reflect only the selected task, so changes to other tasks leave
				// them alone.
				if (task == this.tree.SelectedTask)
				{
					this.UpdateToolButtons();
				}
				// In locked mode a task change never enables the apply button. Unchanged tasks are
				// skipped as well.
				if (!this.locked && task.State != Prime.Common.EntityState.Unchanged)
				{
					this.buttonApply.Enabled = this.HasChanges;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnProjectTaskManagerTaskCreated(object sender, ProjectTask task)
		{
			try
			{
				this.buttonApply.Enabled = this.HasChanges;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnProjectTaskManagerTaskMoved(object sender, ProjectTask task)
		{
			try
			{
				this.buttonApply.Enabled = this.HasChanges;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnProjectTaskManagerTaskRemoved(object sender, ProjectTask task)
		{
			try
			{
				// Removing a task changes the row count, so the tree and Gantt scrollbars are
				// realigned before the apply button is updated.
				this.SyncScrollbars();
				this.buttonApply.Enabled = this.HasChanges;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnRootTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The Gantt refocuses on the project only in the Gantt view with auto-size on, so a
			// changed root date range stays in view.
			if (this.viewControl.Selection == ProjectTaskSection.Gantt && this.ganttControl.ProjectAutoSize)
			{
				this.ganttControl.FocusCurrentProject(true);
			}
		}
		#endregion Pivate events

	}
}
