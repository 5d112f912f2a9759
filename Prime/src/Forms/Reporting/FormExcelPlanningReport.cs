/*
 * Builds and runs a planning report export for one project. The constructors create a
 * PlanReportController and set up the template selector. OnLoad starts a background worker whose
 * DoWork loads the project data and the list of task depths. Back on the UI thread, the completion
 * handler fills the task, column, option and employee trees and then calls ApplyTemplateData.
 * After that, each checkbox change goes through CheckHasChanged, which writes the current control
 * state back into the selected template and re-evaluates task visibility and the export button. On
 * closing, the last template id and the expanded explorer-bar groups are saved to user settings,
 * and SetExpansions restores those groups on the next load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Prime.Controller;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Forms.Help;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Common;
using Prime.ClientInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.GenericReporting.Controller;
using Prime.ServiceContracts.Base;
using DateTime = System.DateTime;

namespace Prime.Client.Forms.Reporting
{
	public partial class FormExcelPlanningReport : BaseReport, ITemplateEditorControl<ExcelPlanningReportTemplateData>
	{
		/// <summary>
		/// Task depths offered by comboBoxDepth. The background worker fills it and the completion
		/// handler binds it as the combo box's DataSource.
		/// </summary>
		List<int> depth;

		/// <summary>
		/// Typed view of the base Controller property; the setter stores straight into that
		/// property, so both names refer to the same controller.
		/// </summary>
		private PlanReportController MyController
		{
			get { return (PlanReportController)Controller; }
			set { Controller = value; }
		}

		#region Constructors

		/// <summary>
		/// The chained constructor runs first and, if no controller exists yet, creates one without
		/// a task controller. This body then replaces it with a controller built from the given
		/// task controller and subscribes the pivot warning again.
		/// </summary>
		public FormExcelPlanningReport(ProjectTaskController projectTaskController)
		: this(projectTaskController.Project.Id)
		{
			MyController = new PlanReportController(projectTaskController, projectTaskController.Project.Id);
			MyController.CannotCreatePivot += MyControllerCannotCreatePivot;
		}

		public FormExcelPlanningReport(int projectId)
		{
			// Must run first: the image, selector and explorer-bar setup below all touch fields
			// that InitializeComponent creates.
			InitializeComponent();

			this.buttonExport.Image = ResourceHelper.GetImage("ExcelExport16");
			this.checkBoxSwitchViews.Image = ResourceHelper.GetImage("ExcelSettings16");

			//Set the ProjectTaskController to null if called from ReportExcelAndAnalysis
			if (MyController == null)
			{
				// Used when the form is opened with only a project id; the controller then gets no
				// ProjectTaskController.
				MyController = new PlanReportController(null, projectId);
				MyController.CannotCreatePivot += MyControllerCannotCreatePivot;
			}
			HelpButton = true;

			userControlExcelPlanningReportTemplateSelector.TemplateType = "ExcelPlanningReport";
			userControlExcelPlanningReportTemplateSelector.UsePopUpEditor = false;
			// Makes this form the selector's editor, so the selector works through this form's
			// ITemplateEditorControl members, such as CreateDefault and ApplyTemplateData.
			userControlExcelPlanningReportTemplateSelector.EditorControl = this;

			// The Employees and Tasks groups get no group checkbox and cannot be collapsed. Both
			// keys are added to the lists before Init is called below.
			explorerBarOptions.InvisibleCheckBoxes.Add("Employees");
			explorerBarOptions.InvisibleCheckBoxes.Add("Tasks");

			explorerBarOptions.UnCollapsable.Add("Employees");
			explorerBarOptions.UnCollapsable.Add("Tasks");

			explorerBarOptions.Init();
			explorerBarFields.Init();
			// Hides the OK/Apply/Cancel panel that the designer switches on; the export button
			// takes the place of those buttons.
			ShowDialogButtonPanel = false;
			// All field groups start collapsed. SetExpansions later reopens the ones recorded when
			// the form was last closed.
			explorerBarFields.Groups["options"].Expanded = false;
			explorerBarFields.Groups["fields"].Expanded = false;
			explorerBarFields.Groups["timeRecords"].Expanded = false;
		}

		#endregion Constructors

		#region Methods

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				// The loading state is set and painted with DoEvents before the worker starts.
				// RaiseTemplateDetailsChanged checks ShowLoading, so the template is not flagged
				// as changed while loading.
				ShowLoading = true;
				Application.DoEvents();
				SetExpansions();
				RunBackgroundWorker();
				base.OnLoad(e);

			}
			catch (Exception ex)
			{
				// Any failure during startup is reported and the form closes instead of staying
				// half initialised.
				Globals.HandleException(ex);
				Close();
			}
		}

		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread, so it only loads data through the caches and web services
			// and does not touch any control.
			MyController.LoadFormData(CacheManager.Instance.PrimeSettings, CacheManager.Instance.UserInfo.Privileges,
				CacheManager.Instance.GetAllCurrentEmployeeContractSettings(), WebServiceCache.ProjectService, WebServiceCache.CustomerService,
				WebServiceCache.ProjectTaskService, WebServiceCache.PriceListService, WebServiceCache.ListService,
				new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)),
				WebServiceCache.EmployeeService, CacheManager.Instance, WebServiceCache.PriceListService, WebServiceCache.PriceListItemService,
				WebServiceCache.PriceListItemAssignmentService);

			// Builds the choices 1..MaxDepth; for example, MaxDepth 3 gives [1, 2, 3]. When
			// MaxDepth is 0, the list holds only 1, so the combo box is never empty.
			depth = new List<int>();

			for (int i = 1; i <= MyController.MaxDepth; i++)
			{
				depth.Add(i);
			}

			if (MyController.MaxDepth == 0)
			{
				depth.Add(1);
			}

			base.OnBackgroundWorkerDoWork(sender, e);
		}

		/// <summary>
		/// Called on the user interface thread after the background operation has completed,
		/// regardless of whether it was cancelled or raised an exception.
		/// </summary>
		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Processes pending messages before the long, layout-suspended rebuild below starts.
			Application.DoEvents();
			try
			{
				// After a failed load nothing is built; the base handler reports the error and
				// closes the form.
				if (e.Error != null)
				{
					base.OnBackgroundWorkerRunCompleted(sender, e);
					return;
				}

				// The settings toggle is hidden, so the export button is moved to its location and
				// anchor at the top right.
				checkBoxSwitchViews.Visible = false;

				if (!checkBoxSwitchViews.Visible)
				{
					buttonExport.Location = checkBoxSwitchViews.Location;
					buttonExport.Anchor = checkBoxSwitchViews.Anchor;
				}
				// Users who may not alter the template lose the column bar. The form narrows by
				// that bar's width and the options bar gains that width plus 5; with the designer
				// width of 268, the form loses 268 pixels and the options bar gains 273.
				if (!MyController.Employee.CanAlterPlanReportTemplate)
				{
					explorerBarFields.Visible = false;
					Width -= explorerBarFields.Width;
					explorerBarOptions.Width += explorerBarFields.Width + 5;
				}
				explorerBarFields.Groups["options"].Visible = MyController.Employee.CanAlterPlanReportTemplate;
				explorerBarOptions.SetCheckState("Employees", CheckState.Checked);
				explorerBarOptions.SetCheckState("Tasks", CheckState.Checked);

				// Painting and layout are suspended for the explorer bars and most trees while
				// they are refilled. Each BeginUpdate/SuspendLayout here is matched by an
				// EndUpdate/ResumeLayout near the end of the try block.
				SuspendLayout();

				ultraTreeTasks.ShowImage = true;
				ultraTreeTasks.ShowCheckBox = true;
				ultraTreeTimeRecords.ShowCheckBox = true;
				ultraTreeOptions.ShowCheckBox = true;
				ultraTreeFields.ShowCheckBox = true;

				explorerBarOptions.BeginUpdate();
				explorerBarFields.BeginUpdate();

				ultraTreeTimeRecords.BeginUpdate();
				ultraTreeOptions.BeginUpdate();
				ultraTreeFields.BeginUpdate();
				employeeTree.ActualTree.BeginUpdate();

				explorerBarOptions.SuspendLayout();
				explorerBarFields.SuspendLayout();

				ultraTreeTimeRecords.SuspendLayout();
				ultraTreeOptions.SuspendLayout();
				ultraTreeFields.SuspendLayout();
				employeeTree.ActualTree.SuspendLayout();

				ultraTreeFields.noResize = false;
				employeeTree.ActualTree.noResize = false;
				ultraTreeTimeRecords.noResize = false;
				ultraTreeOptions.noResize = false;

				// The report needs a price list on the project; without one, the user is told and
				// the form is closed.
				if (!MyController.ProjectTaskController.Project.PriceListGuid.HasValue)
				{
					MessageBox.Show(this, "Dem Projekt muss eine Preisliste zugewiesen werden um den Planungsbericht benutzen zu können!", "Fehlende Preisliste", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					Close();
				}

				//get the default template
				userControlExcelPlanningReportTemplateSelector.UsePopUpEditor = false;
				userControlExcelPlanningReportTemplateSelector.CustomEditorControl = this;
				//only users with the privilege may change the template
				userControlExcelPlanningReportTemplateSelector.ShowButtons = MyController.Employee.CanAlterPlanReportTemplate;
				userControlExcelPlanningReportTemplateSelector.ShowButtonApply = false;
				userControlExcelPlanningReportTemplateSelector.ShowButtonsSave = false;
				userControlExcelPlanningReportTemplateSelector.MayChangeGlobalTemplate = MyController.Employee.CanAlterPublicPlanReportTemplate &&
					MyController.Employee.CanAlterPlanReportTemplate;

				// Gives the controller an empty template until the selector has loaded and the
				// real selection is assigned further down.
				MyController.Template = new ExcelPlanningReportTemplateData();
				Text = "Planungsbericht - " + MyController.ProjectTaskController.Project.Name;

				//set the depth of the Tasks
				comboBoxDepth.DataSource = depth;
				comboBoxDepth.SelectedItem = MyController.MaxDepth;

				//set the tasks tree
				ultraTreeTasks.Nodes.Clear();

				decimal personDays = CacheManager.Instance.PrimeSettings.HoursPerDay;
				List<ProjectTask> tasks = new List<ProjectTask>();
				// Collects every task below the root task into the list passed by reference.
				tasks = MyController.ProjectTaskController.GetAllTasks(MyController.ProjectTaskController.RootTask, ref tasks);

				//add all root level nodes
				foreach (ProjectTask task in tasks)
				{
					if (task.Level == 0 && task.IsRoot)
					{
						// The label shows the effort divided by (62 - 2) times HoursPerDay, with
						// two decimals and group separators. For example, Effort 960 with 8 hours
						// per day gives 960 / (60 * 8) = 2.00.
						UltraTreeNode node = ultraTreeTasks.GetNewNode(task.Guid.ToString(), task.Name + " (" + (task.Effort / ((62 - 2) * personDays)).ToString("#,##0.00") + " PT)", task, 0);
						ultraTreeTasks.HideImages(0);
						ultraTreeTasks.Nodes.Add(node);
					}
				}
				//add all other existing level nodes
				for (int i = 1; i <= MyController.MaxDepth; i++)
				{
					foreach (ProjectTask task in tasks)
					{
						if (task.Level == i)
						{
							UltraTreeNode node = ultraTreeTasks.GetNewNode(task.Guid.ToString(), task.Name + " (" + (task.Effort / ((62 - 2) * personDays)).ToString("#,##0.00") + " PT)", task, i);
							ultraTreeTasks.GetNodeByKey(task.ParentGuid.ToString()).Nodes.Add(node);
							var image = ProjectTaskResourceHelper.GetProjectTaskImage(task);
							ultraTreeTasks.SetImage(node, image);
						}
					}
				}
				ultraTreeTasks.ExpandAll();

				// Guid.Empty in the user settings means no template was remembered, so the
				// selector gets a null DefaultId.
				userControlExcelPlanningReportTemplateSelector.DefaultId = Prime.Client.Properties.UserSettings.Default.LastExcelPlanningReportTemplate == Guid.Empty ?
					(Guid?)null : Prime.Client.Properties.UserSettings.Default.LastExcelPlanningReportTemplate;

				userControlExcelPlanningReportTemplateSelector.LoadData();

				comboBoxDepth.SelectedItem = MyController.MaxDepth;
				// From here on, the controller works on the template the selector actually chose.
				MyController.Template = userControlExcelPlanningReportTemplateSelector.SelectedTemplate;


				MyController.CreateExcelProjectReportColumnsByTemplate(true);

				// Detaches the handlers while the trees are filled and checked below;
				// ApplyTemplateData attaches them again when it finishes.
				RegisterEvents(false);

				ultraTreeTimeRecords.InitializeTree(MyController.Columns, new List<string>
				{
					"TimeRecordEmployeeGroup",
					"TimeRecordCostGroup",
					"TimeRecordAdditionalGroup"
				}, true, true, true, false, true, false);

				ultraTreeTimeRecords.AllowCollapse = true;
				ultraTreeTimeRecords.CollapseAll();

				ultraTreeFields.AllowCollapse = true;
				ultraTreeFields.InitializeTree(MyController.Columns, new List<string>
				{
					"TitleGroup",
					"EmployeeGroup",
					"CostPriceGroup",
					"TaskGroup",
					"AttributeGroup",
					"OtherGroup"
				}, true, true, true, false, true, false);
				ultraTreeFields.CollapseAll();

				ultraTreeOptions.InitializeTree(MyController.Columns, new List<string>
				{
					"ShowEmployeeNameEmployeeUserName",
					"ShowDaysHours",
					"Tasks"
				},
				false, true, true, false, true, false);
				// The options tree is always shown fully expanded and cannot be collapsed.
				ultraTreeOptions.AllowCollapse = false;
				ultraTreeOptions.ExpandAll();

				// Collects each employee id that occurs in any task assignment once; for example,
				// assignments for employees 4, 7 and 4 give [4, 7]. These ids are passed to the
				// employee tree's Init.
				List<int> keys = new List<int>();
				foreach (var taskAssignment in MyController.ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments)
				{
					foreach (var date in taskAssignment.Value)
					{
						if (!keys.Contains(date.Value.EmployeeId))
						{
							keys.Add(date.Value.EmployeeId);
						}
					}
				}

				// All task nodes start checked, before the task tree is initialised for the
				// explorer bar.
				ultraTreeTasks.CheckNodesRecursive(CheckState.Checked, true);

				employeeTree.NegateFilter = true;
				employeeTree.Init(false, true, true, "PlanReport", false, keys, false);
				employeeTree.SetVisibility(false, false, true, true, true, false, false, false);
				// All employees start checked, so UpdateControls first sees every listed employee
				// as selected.
				employeeTree.CheckNodesRecursive(CheckState.Checked);

				ultraTreeTasks.FillExplorer = true;
				ultraTreeTasks.InitializeTree(new List<string>(), true, true, true, true);
				ultraTreeTasks.AllowCollapse = true;
				ultraTreeTasks.ShowToolTips = false;

				// Applies the selected template to the columns and controls. It also computes task
				// visibility and the export button state, and re-registers the handlers.
				ApplyTemplateData(userControlExcelPlanningReportTemplateSelector.SelectedTemplate);

				explorerBarOptions.PerformResize();
				explorerBarFields.PerformResize();
				explorerBarOptions.EndUpdate();
				explorerBarFields.EndUpdate();

				ultraTreeFields.EndUpdate();
				employeeTree.ActualTree.EndUpdate();

				ultraTreeTimeRecords.EndUpdate();
				ultraTreeOptions.EndUpdate();

				UpdateDialogButtons();
				explorerBarOptions.ResumeLayout();
				explorerBarFields.ResumeLayout();

				ultraTreeFields.ResumeLayout();
				employeeTree.ActualTree.ResumeLayout();

				ultraTreeTimeRecords.ResumeLayout();
				ultraTreeOptions.ResumeLayout();

				ResumeLayout();

				ultraTreeFields.noResize = false;
				employeeTree.ActualTree.noResize = false;
				ultraTreeTimeRecords.noResize = false;
				ultraTreeOptions.noResize = false;

				// Reapplies the saved group expansions after the rebuild. Clearing ShowLoading
				// then lets later check changes raise TemplateDetailsChanged.
				SetExpansions();
				UpdateDialogButtons();
				ShowLoading = false;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			// Reached both after a successful build and after a caught exception; only the e.Error
			// path returns earlier.
			base.OnBackgroundWorkerRunCompleted(sender, e);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (userControlExcelPlanningReportTemplateSelector.CurrentTemplate != null)
			{
				Prime.Client.Properties.UserSettings.Default.LastExcelPlanningReportTemplate = userControlExcelPlanningReportTemplateSelector.CurrentTemplate.Id;
			}

			// Joins the keys of all expanded groups with ';', options bar first, for example
			// "Employees;Tasks;fields". SetExpansions splits this string again.
			string expandedGroups = string.Empty;
			foreach (UltraExplorerBarGroup group in explorerBarOptions.Groups)
			{
				if (group.Expanded)
				{
					expandedGroups += (expandedGroups == string.Empty ? string.Empty : ";") + group.Key;
				}
			}
			foreach (UltraExplorerBarGroup group in explorerBarFields.Groups)
			{
				if (group.Expanded)
				{
					expandedGroups += (expandedGroups == string.Empty ? string.Empty : ";") + group.Key;
				}
			}

			Prime.Client.Properties.UserSettings.Default.ExpandedExcelPlanningGroupsFields = expandedGroups;
			Prime.Client.Properties.UserSettings.Default.Save();

			base.OnClosing(e);
		}

		protected override void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
		{
			try
			{
				base.CheckHasChanged(key, tree, explorer);
				// Every check change is written into the selected template. Only changes outside
				// the employee and task trees count as template edits, because those two trees
				// hold the current selection rather than template settings.
				ApplyCurrentStateToTemplate(userControlExcelPlanningReportTemplateSelector.SelectedTemplate);
				if (tree.Name != employeeTree.ActualTree.Name && tree.Name != ultraTreeTasks.ActualTree.Name)
				{
					RaiseTemplateDetailsChanged();
				}

				// The time-record pivot depends on the time-record listing and on these columns,
				// so checking it forces them on. The parent of the employee-name node is then
				// re-evaluated so its check state matches its children.
				if (ultraTreeOptions.IsChecked("ShowTimeRecordPivot"))
				{
					ultraTreeOptions.SetCheckState("ShowTimeRecords", CheckState.Checked, true);

					ultraTreeTimeRecords.SetCheckState("TimeRecordDateYear", CheckState.Checked, true);
					ultraTreeTimeRecords.SetCheckState("TimeRecordDateMonth", CheckState.Checked, true);
					ultraTreeTimeRecords.SetCheckState("TimeRecordEmployeeName", CheckState.Checked, true);
					ultraTreeTimeRecords.SetCheckState("TimeRecordDate", CheckState.Checked, true);
					ultraTreeTimeRecords.SetCheckState("TimeRecordDurationDays", CheckState.Checked, true);
					ultraTreeTimeRecords.SetCheckState("TimeRecordTaskType", CheckState.Checked, true);
					ultraTreeTimeRecords.SetCheckState("TimeRecordDepartmentName", CheckState.Checked, true);
					ultraTreeTimeRecords.SetCheckState("TimeRecordBranchName", CheckState.Checked, true);

					ultraTreeTimeRecords.VerifyParentNodeCheckState(ultraTreeTimeRecords.GetNodeByKey("TimeRecordEmployeeName"), true);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		protected override void UpdateDialogButtons()
		{
			bool isVisible = false;
			// Looks for at least one column in the Fields tree that is visible in Excel and in the
			// form and is not a header.
			foreach (KeyValuePair<string, ReportColumnTemplateView> column in MyController.Columns)
			{
				if (column.Value.ExcelVisible && column.Value.TreeName == "Fields"
					 && column.Value.VisibleInForm && !column.Value.IsHeader)
				{
					isVisible = true;
					break;
				}
			}

			// Export also needs at least one checked employee, or the TasksWithoutAssignments
			// option, plus at least one checked task. For example, checked columns with no checked
			// task leave the button disabled.
			buttonExport.Enabled = isVisible
				&& (MyController.EmployeeIds.Count > 0 || IsChecked("TasksWithoutAssignments"))
				&& GetCheckedTasks(ultraTreeTasks.Nodes).Count > 0;

			base.UpdateDialogButtons();
		}

		#endregion Methods

		#region Eventhandler

		private void ComboBoxDepthSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Items come from the bound List<int>, so SelectedItem unboxes to int. The task
				// tree is then filtered by the new depth.
				MyController.MaxDepth = (int)comboBoxDepth.SelectedItem;
				SetTasksVisible(ultraTreeTasks.Nodes);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void ExcelReport(object sender, EventArgs e)
		{
			try
			{
				// Shows the wait cursor and a status text, and saves the current control state
				// into the template before the report is built from it.
				Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				SetStatusMessage("Erstelle Planungsbericht ...");
				ApplyCurrentStateToTemplate(userControlExcelPlanningReportTemplateSelector.SelectedTemplate);
				if (!MyController.ProjectTaskController.Project.PriceListGuid.HasValue)
				{
					MessageBox.Show("Das Projekt muss eine Preisliste haben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
					MakeReady();
					return;
				}

				// Builds the report from the Guids of the checked tasks. The finally block runs
				// MakeReady whether the report succeeds, fails or returns early.
				MyController.CreateReport(GetCheckedTasks(ultraTreeTasks.Nodes));
				return;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			finally
			{
				MakeReady();
			}
		}

		private void FormExcelPlanningReportHelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling the HelpButtonClicked event suppresses the standard context-help mode;
			// the help form is shown modally instead.
			e.Cancel = true;
			FormHelpCostPrices form = new FormHelpCostPrices();
			form.ShowDialog();
			return;
		}

		/// <summary>
		/// Handles if no report can be create because of less than 2 time records
		/// </summary>
		private void MyControllerCannotCreatePivot()
		{
			// Attached to the controller's CannotCreatePivot event in the constructors.
			MessageBox.Show("Es kann kein Pivot erzeugt werden, da weniger als 2 Buchungen vorhanden sind!",
					"Zu wenig Buchungen für Pivot!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}


		#endregion Eventhandler

		#region Helpmethods

		/// <summary>
		/// Sets all tasks visible which are not lower than the maximum depth
		/// </summary>
		private void SetTasksVisible(TreeNodesCollection nodes)
		{
			// Works bottom-up: children are evaluated first, so a parent stays visible whenever
			// any of its children is visible, even if the parent fails its own test.
			foreach (UltraTreeNode node in nodes)
			{
				bool nodeContainsVisibleChild = false;
				if (node.Nodes.Count > 0)
				{
					SetTasksVisible(node.Nodes);
					foreach (UltraTreeNode child in node.Nodes)
					{
						if (child.Visible)
						{
							nodeContainsVisibleChild = true;
							break;
						}
					}
				}

				// A node passes the assignment test if the TasksWithoutAssignments option is
				// checked or one of its employee assignments belongs to a checked employee.
				bool isEmployeePrimaryAssignmentInNode = IsChecked("TasksWithoutAssignments");
				if (!isEmployeePrimaryAssignmentInNode)
				{
					foreach (ProjectTaskEmployeeAssigment assigment in ((ProjectTask)node.Tag).Assignments.EmployeeAssignments)
					{
						if (MyController.EmployeeIds.Contains(assigment.EmployeeId))
						{
							isEmployeePrimaryAssignmentInNode = true;
							break;
						}
					}
				}

				// In addition, the node's level must not exceed the selected depth and its task
				// type must have an active option: Accompanying and Normal follow
				// ShowAccompanyingTasks, while Extern and Milestone follow ShowExternalTasks. For
				// example, with depth 2, a level-3 task is hidden and its level-2 parent is then
				// judged on its own test.
				node.Visible = nodeContainsVisibleChild || (isEmployeePrimaryAssignmentInNode && node.Level <= (int)comboBoxDepth.SelectedValue
				&& ((((ProjectTask)node.Tag).TaskType == ProjectTaskType.Accompanying && MyController.OptionActive("ShowAccompanyingTasks"))
				|| (((ProjectTask)node.Tag).TaskType == ProjectTaskType.Extern && MyController.OptionActive("ShowExternalTasks"))
				|| (((ProjectTask)node.Tag).TaskType == ProjectTaskType.Normal && MyController.OptionActive("ShowAccompanyingTasks"))
				|| (((ProjectTask)node.Tag).TaskType == ProjectTaskType.Milestone && MyController.OptionActive("ShowExternalTasks"))));
			}
		}

		/// <summary>
		/// registers or deregisters all events. This is done before changes are applied
		/// </summary>
		/// <param name="register"></param>
		private void RegisterEvents(bool register)
		{
			// Removing a handler that is not attached does nothing, and a new delegate on the same
			// method and target compares equal. So deregistering first keeps each handler attached
			// at most once, however often registration runs.
			if (register)
			{
				//Deregister before registering!!!
				RegisterEvents(false);
			}
			Register(register);
			if (register)
			{
				HelpButtonClicked += new CancelEventHandler(FormExcelPlanningReportHelpButtonClicked);

				comboBoxDepth.SelectedIndexChanged += new EventHandler(ComboBoxDepthSelectedIndexChanged);
				buttonExport.Click += new EventHandler(ExcelReport);
			}
			else
			{
				HelpButtonClicked -= new CancelEventHandler(FormExcelPlanningReportHelpButtonClicked);

				comboBoxDepth.SelectedIndexChanged -= new EventHandler(ComboBoxDepthSelectedIndexChanged);
				buttonExport.Click -= new EventHandler(ExcelReport);
			}
		}

		/// <summary>
		/// Gets the selected tasks as list
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns></returns>
		private List<Guid> GetCheckedTasks(TreeNodesCollection nodes)
		{
			List<Guid> taskIds = new List<Guid>();
			// Node keys were created from task Guid strings, so each one parses back into the
			// task's Guid. With no checked nodes, the list is empty.
			List<UltraTreeNode> checkedTasks = ultraTreeTasks.GetCheckedNodesRecursive(nodes, true, CheckState.Checked, CheckState.Checked);
			foreach (UltraTreeNode node in checkedTasks)
			{
				taskIds.Add(new Guid(node.Key));
			}
			return taskIds;
		}

		/// <summary>
		/// Disable elements if no assignments are available
		/// </summary>
		private void AssignmentsAvailableCheck()
		{
			// The ReferenceTable option stays enabled only when all of these hold: the project has
			// employee assignments; an employee price or cost column is visible, or time records
			// are active with a planned time-record price or cost column visible; and the user may
			// view costs or prices. Otherwise it is disabled and unchecked.
			if (ultraTreeOptions.Nodes.Exists("ReferenceTable"))
			{
				if (MyController.ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments.Count > 0)
				{
					if ((MyController.Columns["EmployeePrice"].ExcelVisible || MyController.Columns["EmployeePrice2"].ExcelVisible ||
						MyController.Columns["EmployeeCosts"].ExcelVisible || MyController.Columns["EmployeeFullCosts"].ExcelVisible ||
						MyController.Columns["EmployeePriceIs"].ExcelVisible || MyController.Columns["EmployeePrice2Is"].ExcelVisible ||
						MyController.Columns["EmployeeCostsIs"].ExcelVisible || MyController.Columns["EmployeeFullCostsIs"].ExcelVisible ||
						(MyController.Columns["ShowTimeRecords"].OptionActive &&
						((MyController.Columns["TimeRecordEmployeePricePlan"].ExcelVisible ||
						MyController.Columns["TimeRecordEmployeePrice2Plan"].ExcelVisible ||
						MyController.Columns["TimeRecordEmployeeCostsPlan"].ExcelVisible ||
						MyController.Columns["TimeRecordEmployeeFullCostsPlan"].ExcelVisible))))
									&& (CacheManager.Instance.UserInfo.Privileges.ViewCosts || CacheManager.Instance.UserInfo.Privileges.ViewPrices))
					{
						ultraTreeOptions.Nodes["ReferenceTable"].Enabled = true;
						return;
					}

				}
				ultraTreeOptions.Nodes["ReferenceTable"].Enabled = false;
				ultraTreeOptions.SetCheckState("ReferenceTable", CheckState.Unchecked, true);
			}
		}
		/// <summary>
		/// Sets the expanded groups of the explorer bar to the actual user settings
		/// </summary>
		private void SetExpansions()
		{
			// Groups are only ever expanded here, never collapsed. Keys that no longer exist in
			// either bar are skipped by the Exists checks.
			string[] groups = Prime.Client.Properties.UserSettings.Default.ExpandedExcelPlanningGroupsFields.Split(';');
			foreach (var group in groups)
			{
				if (explorerBarFields.Groups.Exists(group))
				{
					explorerBarFields.Groups[group].Expanded = true;
				}
				if (explorerBarOptions.Groups.Exists(group))
				{
					explorerBarOptions.Groups[group].Expanded = true;
				}
			}
		}

		/// <summary>
		/// Call the delegate if not empty
		/// </summary>
		private void RaiseTemplateDetailsChanged()
		{
			// Stays silent while ShowLoading is set, so filling the controls during load does not
			// count as editing the template.
			if (!ShowLoading)
			{
				if (TemplateDetailsChanged != null)
				{
					TemplateDetailsChanged(this, false);
				}
			}
		}

		#endregion Helpmethods

		#region ITemplateControl

		/// <summary>
		/// Should provide a default template
		/// </summary>
		/// <returns></returns>
		public Template<ExcelPlanningReportTemplateData> CreateDefault()
		{
			// Both the template and its item get fresh Guids. A null UserId leaves the template
			// without an owning user.
			Template<ExcelPlanningReportTemplateData> result = new Template<ExcelPlanningReportTemplateData>();
			result.Id = Guid.NewGuid();
			result.Name = "Standard";
			result.UserId = null;
			result.TemplateItem = new ExcelPlanningReportTemplateData();
			result.TemplateItem.Id = Guid.NewGuid(); ;
			result.TemplateType = "ExcelPlanningReport";

			// The default columns come from the stored report template named
			// ExcelPlanningReportTemplateDefault, requested for the current user through the
			// template service.
			ReportTemplate res = MyController.ApplyDefaultColumnsForReport("ExcelPlanningReportTemplateDefault",
				CacheManager.Instance.UserInfo.Id, WebServiceCache.TemplateService);

			result.TemplateItem.Columns = res.Columns;
			result.TemplateItem.ColumnViews = res.ColumnViews;
			return result;
		}

		/// <summary>
		/// Apply a template given
		/// </summary>
		/// <param name="templateItem"></param>
		public void ApplyTemplateData(ExcelPlanningReportTemplateData templateItem)
		{
			try
			{
				// Handlers stay detached until the end of this method, so setting the depth combo
				// box below does not run its handler.
				RegisterEvents(false);
				MyController.Template = userControlExcelPlanningReportTemplateSelector.SelectedTemplate;
				MyController.CreateExcelProjectReportColumnsByTemplate(true);
				// Free-field columns take their titles from the configured field names. The
				// FreiFeld placeholder in their comments is replaced with the same name; for
				// example, a setting of "Region" turns "FreiFeld1" into "Region" in the comment
				// text.
				MyController.Columns["EmployeeFreeField1"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
				MyController.Columns["EmployeeFreeField1"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
				MyController.Columns["EmployeeFreeField1"].Comment = MyController.Columns["EmployeeFreeField1"].Comment.Replace("FreiFeld1",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField1);
				MyController.Columns["EmployeeFreeField1"].ExcelComment = MyController.Columns["EmployeeFreeField1"].ExcelComment.Replace("FreiFeld1",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField1);

				MyController.Columns["EmployeeFreeField2"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField2;
				MyController.Columns["EmployeeFreeField2"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField2;
				MyController.Columns["EmployeeFreeField2"].Comment = MyController.Columns["EmployeeFreeField2"].Comment.Replace("FreiFeld2",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField2);
				MyController.Columns["EmployeeFreeField2"].ExcelComment = MyController.Columns["EmployeeFreeField2"].ExcelComment.Replace("FreiFeld2",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField2);

				MyController.Columns["EmployeeFreeField3"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField3;
				MyController.Columns["EmployeeFreeField3"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField3;
				MyController.Columns["EmployeeFreeField3"].Comment = MyController.Columns["EmployeeFreeField3"].Comment.Replace("FreiFeld3",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField3);
				MyController.Columns["EmployeeFreeField3"].ExcelComment = MyController.Columns["EmployeeFreeField3"].ExcelComment.Replace("FreiFeld3",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField3);

				MyController.Columns["EmployeeFreeField4"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField4;
				MyController.Columns["EmployeeFreeField4"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField4;
				MyController.Columns["EmployeeFreeField4"].Comment = MyController.Columns["EmployeeFreeField4"].Comment.Replace("FreiFeld4",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField4);
				MyController.Columns["EmployeeFreeField4"].ExcelComment = MyController.Columns["EmployeeFreeField4"].ExcelComment.Replace("FreiFeld4",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField4);

				MyController.Columns["EmployeeFreeField5"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField5;
				MyController.Columns["EmployeeFreeField5"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField5;
				MyController.Columns["EmployeeFreeField5"].Comment = MyController.Columns["EmployeeFreeField5"].Comment.Replace("FreiFeld5",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField5);
				MyController.Columns["EmployeeFreeField5"].ExcelComment = MyController.Columns["EmployeeFreeField5"].ExcelComment.Replace("FreiFeld5",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField5);

				// The time-record free-field columns use the same five employee free-field names
				// as the employee columns above.
				MyController.Columns["TimeRecordEmployeeFreeField1"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
				MyController.Columns["TimeRecordEmployeeFreeField1"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
				MyController.Columns["TimeRecordEmployeeFreeField1"].Comment = MyController.Columns["TimeRecordEmployeeFreeField1"].Comment.Replace("FreiFeld1",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField1);
				MyController.Columns["TimeRecordEmployeeFreeField1"].ExcelComment = MyController.Columns["TimeRecordEmployeeFreeField1"].ExcelComment.Replace("FreiFeld1",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField1);

				MyController.Columns["TimeRecordEmployeeFreeField2"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField2;
				MyController.Columns["TimeRecordEmployeeFreeField2"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField2;
				MyController.Columns["TimeRecordEmployeeFreeField2"].Comment = MyController.Columns["TimeRecordEmployeeFreeField2"].Comment.Replace("FreiFeld2",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField2);
				MyController.Columns["TimeRecordEmployeeFreeField2"].ExcelComment = MyController.Columns["TimeRecordEmployeeFreeField2"].ExcelComment.Replace("FreiFeld2",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField2);

				MyController.Columns["TimeRecordEmployeeFreeField3"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField3;
				MyController.Columns["TimeRecordEmployeeFreeField3"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField3;
				MyController.Columns["TimeRecordEmployeeFreeField3"].Comment = MyController.Columns["TimeRecordEmployeeFreeField3"].Comment.Replace("FreiFeld3",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField3);
				MyController.Columns["TimeRecordEmployeeFreeField3"].ExcelComment = MyController.Columns["TimeRecordEmployeeFreeField3"].ExcelComment.Replace("FreiFeld3",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField3);

				MyController.Columns["TimeRecordEmployeeFreeField4"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField4;
				MyController.Columns["TimeRecordEmployeeFreeField4"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField4;
				MyController.Columns["TimeRecordEmployeeFreeField4"].Comment = MyController.Columns["TimeRecordEmployeeFreeField4"].Comment.Replace("FreiFeld4",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField4);
				MyController.Columns["TimeRecordEmployeeFreeField4"].ExcelComment = MyController.Columns["TimeRecordEmployeeFreeField4"].ExcelComment.Replace("FreiFeld4",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField4);

				MyController.Columns["TimeRecordEmployeeFreeField5"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField5;
				MyController.Columns["TimeRecordEmployeeFreeField5"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField5;
				MyController.Columns["TimeRecordEmployeeFreeField5"].Comment = MyController.Columns["TimeRecordEmployeeFreeField5"].Comment.Replace("FreiFeld5",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField5);
				MyController.Columns["TimeRecordEmployeeFreeField5"].ExcelComment = MyController.Columns["TimeRecordEmployeeFreeField5"].ExcelComment.Replace("FreiFeld5",
					CacheManager.Instance.PrimeSettings.EmployeeFreeField5);

				int maxDepth = MyController.MaxDepth;
				// Shows the depth stored in the controller; UpdateControls below filters the task
				// tree with it.
				comboBoxDepth.SelectedItem = maxDepth;

				ApplyTemplateToBaseControls();

				UpdateControls();

				RegisterEvents(true);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		/// <summary>
		/// Enables the time record columns only if time records are to be shown
		/// </summary>
		private void CheckTimeRecordEnabling()
		{
			// The time-record column group and its tree are usable only while the ShowTimeRecords
			// option is checked.
			bool timeRecordsChecked = ultraTreeOptions.IsChecked("ShowTimeRecords");
			explorerBarFields.Groups["timeRecords"].Enabled = timeRecordsChecked;
			ultraTreeTimeRecords.Enabled = timeRecordsChecked;
		}

		/// <summary>
		/// applies all the settings to the currently selected templated
		/// </summary>
		/// <param name="templateItem"></param>
		public void ApplyCurrentStateToTemplate(ExcelPlanningReportTemplateData templateItem)
		{
			try
			{
				// Both column lists are replaced with new ones holding one entry per controller
				// column, base data and view data in the same order. Any earlier entries in the
				// template are dropped.
				ApplyCurrentViewStateToTemplate();
				templateItem.Columns = new List<ReportColumnTemplateData>();
				templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();
				if (MyController != null && MyController.Columns != null)
				{
					foreach (KeyValuePair<string, ReportColumnTemplateView> column in MyController.Columns)
					{
						templateItem.Columns.Add(column.Value.InternalBaseData);
						templateItem.ColumnViews.Add(column.Value.InternalData);
					}
				}
				// Rebuilds the controller's columns from the template that was just rewritten,
				// then refreshes the dependent controls.
				MyController.CreateExcelProjectReportColumnsByTemplate(true);

				UpdateControls();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Updates all controls which need to be enabled or disabled depending on settings
		/// </summary>
		private void UpdateControls()
		{
			// Updates the checked employees first, because task visibility and the export button
			// both read MyController.EmployeeIds.
			employeeTree.UpdateCheckedEmployees();
			MyController.EmployeeIds = employeeTree.CheckedEmployees;
			SetTasksVisible(ultraTreeTasks.Nodes);
			AssignmentsAvailableCheck();
			CheckTimeRecordEnabling();
			UpdateDialogButtons();
		}

		/// <summary>
		/// apply the template to the control
		/// </summary>
		/// <param name="templateItem"></param>
		public void ApplyTemplateToControl(ExcelPlanningReportTemplateData templateItem, bool sortForClient)
		{
		}

		/// <summary>
		/// The delegate which is called if details of the template have been changed AND this is
		/// confirmed by clicking the check button
		/// </summary>
		public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

		#endregion ITemplateControl
	}
}
