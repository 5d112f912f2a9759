/*
 * Builds and runs the Excel time-record report dialog: the user picks a period, employees, project
 * states and projects on the left, report columns and pivot settings on the right, and options and
 * type filters in a middle settings pane. The constructor registers the check-box groups of the
 * three explorer bars, OnLoad restores the saved group expansions and starts the background
 * worker, OnBackgroundWorkerDoWork loads the controller's base data, and
 * OnBackgroundWorkerRunCompleted fills every tree and applies the selected template. Template
 * state flows both ways through MyController: ApplyTemplateData pushes a template into the
 * controller and the controls, and ApplyCurrentStateToTemplate writes the controls back into the
 * selected template. Control events are attached only at the end of ApplyTemplateData or
 * SwitchViews. OnClosing writes the chosen template, date kind, expanded groups and splitter ratio
 * to UserSettings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Controls;
using Prime.Client.Controls.TemplateSelectors;
using Prime.Client.Forms.Help;
using Prime.Client.Resources.ResourceHelper;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ClientInterfaces;
using Prime.Client.Caching;
using static Prime.Client.WebService.WebServiceCache;
using Prime.GenericReporting.Controller;
using Prime.Client.Properties;

namespace Prime.Client.Forms.Reporting
{
	public partial class FormExcelTimeRecordReport : BaseReport, ITemplateEditorControl<ExcelTimeRecordReportTemplateData>
	{
		/// <summary>
		/// Fixed position handed in by the caller; its HasFixEmployeePath and HasFixProjectPath
		/// decide whether the trees are limited to a fixed path and whether all nodes are checked
		/// after loading.
		/// </summary>
		private readonly PrimeStructureDescription primeStructure;
		#region Controller-Interface

		/// <summary>
		/// Typed view of the base class's Controller; the getter is a plain cast, so any other
		/// controller type stored in Controller makes every access throw.
		/// </summary>
		private TimeRecordReportController MyController
		{
			get => (TimeRecordReportController)Controller;
			set => Controller = value;
		}

		#endregion
		/// <summary>
		/// Set in OnBackgroundWorkerRunCompleted just before the explicit ApplyTemplateData call;
		/// ApplyTemplateData only calls UpdateTree once it is true, so template applications that
		/// happen before the trees are built skip the tree refresh.
		/// </summary>
		private bool isInitialized = false;
		/// <summary>
		/// Assigned in OnLoad from the employee cache; OnBackgroundWorkerRunCompleted,
		/// GetCurrentFilterStates and ExcelReport all read it, so they depend on OnLoad having run.
		/// </summary>
		private EmployeeData currentEmployee;

		/// <summary>
		/// InitializeComponent must run first because every following line configures
		/// designer-created controls. Each explorer bar receives its check-box keys before its own
		/// Init call, and these keys must match the group keys set in the designer ("FilterStates",
		/// "LimitByTime", "LimitByProject", "LimitByEmployee", "accounting", "fields",
		/// "ShowPivot").
		/// </summary>
		public FormExcelTimeRecordReport(PrimeStructureDescription structure)
		{
			InitializeComponent();
			buttonExport.Image = ResourceHelper.GetImage("ExcelExport16");
			checkBoxSwitchViews.Image = ResourceHelper.GetImage("ExcelSettings16");
			dateRangePicker.ShowDeactivate = true;
			// The controller is built with the quarter start from the global settings and stored
			// through MyController into the base class's Controller.
			MyController = new TimeRecordReportController(CacheManager.Instance.PrimeSettings.FirstQuarterDate);

			primeStructure = structure;
			userControlExcelTimeRecordReportTemplateSelector.TemplateType = @"ExcelTimeRecordReport";
			userControlExcelTimeRecordReportTemplateSelector.UsePopUpEditor = false;
			// Makes this form the template editor, so the selector calls the
			// ITemplateEditorControl members below (CreateDefault, ApplyTemplateData,
			// ApplyCurrentStateToTemplate).
			userControlExcelTimeRecordReportTemplateSelector.EditorControl = this;
			userControlExcelTimeRecordReportTemplateSelector.ShowButtons = true;
            userControlExcelTimeRecordReportTemplateSelector.ShowButtonApply = false;
            userControlExcelTimeRecordReportTemplateSelector.ShowButtonsSave = false;
            explorerBarLeft.CheckBoxes.Add("FilterStates");
			explorerBarLeft.CheckBoxGroups.Add("FilterStates");
			// The period group gets a hidden check box and cannot be collapsed; UpdateTree always
			// sets it checked, so the time limit is always in force.
			explorerBarLeft.InvisibleCheckBoxes.Add("LimitByTime");
			explorerBarLeft.UnCollapsable.Add("LimitByTime");
			explorerBarLeft.CheckBoxes.Add("LimitByProject");
            explorerBarLeft.CheckBoxes.Add("LimitByEmployee");
            explorerBarLeft.CheckBoxGroups.Add("LimitByProject");
            explorerBarLeft.CheckBoxGroups.Add("LimitByEmployee");
			explorerBarMiddle.CheckBoxes.Add("accounting");
			explorerBarMiddle.CheckBoxGroups.Add("accounting");
			// The accounting filter group is shown only when accounting is enabled in the global
			// settings.
			explorerBarMiddle.Groups["accounting"].Visible = CacheManager.Instance.PrimeSettings.UseAccounting;
            
			explorerBarLeft.Init();
			explorerBarMiddle.CheckBoxes.Add("fields");
			explorerBarMiddle.CheckBoxGroups.Add("fields");
			explorerBarMiddle.Init();
			explorerBarRight.CheckBoxGroups.Add("ShowPivot");
			explorerBarRight.CheckBoxes.Add("ShowPivot");
			explorerBarRight.Init();
			explorerBarRight.CustomColors();
			// The designer already hides OK, Apply and Cancel; here the whole dialog button panel
			// is switched off, so the export button is the only action.
			ShowDialogButtonPanel = false;
		}

		#region Dialog
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				SetStatusMessage(@"Daten werden geladen");
				ShowLoading = true;
				// Lets the status message and loading indicator paint before the slower collapse
				// and background work start.
				Application.DoEvents();
				// All groups are collapsed first so SetExpansions can reopen exactly the groups
				// saved at the last close.
				explorerBarLeft.Groups.CollapseAll();
				explorerBarMiddle.Groups.CollapseAll();
				explorerBarRight.Groups.CollapseAll();
				SetExpansions();
				// The worker's completion handler reads currentEmployee, which is assigned on the
				// next line of this method.
				RunBackgroundWorker();
				currentEmployee = CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id);
                // The settings toggle appears only for employees who may both see booking report
                // settings and alter time-record report templates.
                checkBoxSwitchViews.Visible = currentEmployee.CanSeeBookingReportSettings && currentEmployee.CanAlterTimeRecordReportTemplate;
                if (!checkBoxSwitchViews.Visible)
                {
	                // Without the toggle the minimum width shrinks by its width plus a 10-pixel
	                // gap, e.g. 703 - 124 - 10 = 569.
	                MinimumSize = new System.Drawing.Size(MinimumSize.Width - checkBoxSwitchViews.Width - 10, MinimumSize.Height);
                }
                if (!currentEmployee.CanAlterTimeRecordReportTemplate)
                {
	                // A further 80 pixels come off when templates may not be altered; with neither
	                // right the minimum width becomes 703 - 134 - 80 = 489.
	                MinimumSize = new System.Drawing.Size(MinimumSize.Width - 80, MinimumSize.Height);
                }
                base.OnLoad(e);
				// Restores the splitter as a percentage of the container width; e.g. a width of
				// 660 and a saved ratio of 47 give 660 * 47 / 100 = 310.2, truncated to 310.
				splitContainer1.SplitterDistance = (int)((decimal)splitContainer1.Width * (UserSettings.Default.ExcelTimeRecordSplitRelation / 100));
			}
			catch (Exception exception)
			{
				// Any failure while loading is reported and the dialog closes rather than staying
				// half-initialized.
				Globals.HandleException(exception);
				Close();
			}
		}

		/// <summary>
		/// Runs on the worker thread and touches only the controller and caches, no controls; the
		/// employee is read from the cache twice and wrapped in a new Employee each time, once for
		/// the base data and once for Initialize.
		/// </summary>
		protected override void OnBackgroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			MyController.SetBaseData(new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)), CacheManager.Instance.PrimeSettings, PrimeSettingsService.GetAccountingSettings());
			MyController.Initialize(CacheManager.Instance, ProjectService, PrimeEnums.IntValues[StaticTypes.AccountingState], PrimeEnums.IntValues[StaticTypes.AccountingEditState], new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)), EmployeeService);
			// Feldliste wird noch in OnBackgroundWorkerRunCompleted gefüllt, da die Liste noch verändert wird
			base.OnBackgroundWorkerDoWork(sender, e);
		}
		protected override void OnBackgroundWorkerRunCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Processes pending window messages before the trees are rebuilt.
			Application.DoEvents();
			try
			{
				// After a failed load nothing is built; the base handler in finally reports the
				// error and closes the form.
				if (e.Error != null)
				{
					return;
				}

                if (!checkBoxSwitchViews.Visible)
                {
                    // When the settings toggle is hidden, the export button takes over its
                    // position and anchoring at the right edge.
                    buttonExport.Location = checkBoxSwitchViews.Location;
                    buttonExport.Anchor = checkBoxSwitchViews.Anchor;
                }
                // The project-status filter group is shown only to employees allowed to see the
                // booking report state; GetCurrentFilterStates ignores the group for everyone
                // else.
                explorerBarLeft.Groups["FilterStates"].Visible = currentEmployee.CanSeeBookingReportState;

                // Tree behaviour flags are set before any tree is filled below, so InitializeTree
                // builds the nodes with these settings.
                ultraTreeAccounting.ShowCheckBox = true;
                ultraTreeData.ShowCheckBox = true;
                ultraTreeSortedFields.FillExplorer = true;
                ultraTreeFields.FillExplorer = true;
                ultraTreeFields.AutoCheck = true;
                ultraTreeFields.ShowCheckBox = true;
                ultraTreeOptions.ShowCheckBox = true;
                ultraTreeFilterStates.ShowCheckBox = true;
                ultraTreeFilterStates.AllowCollapse = false;
				ultraTreeData.AllowCollapse = true;
				ultraTreeFields.AllowCollapse = true;
                ultraTreeData.ExpansionAndCheckOnSameLevel = true;
                ultraTreeFields.AllowDragDrop = true;
                ultraTreeFields.AllowDrop = false;
                //Rendering verhindern
                explorerBarLeft.BeginUpdate();
				// Each BeginUpdate, SuspendLayout and noResize = true here is matched by an
				// EndUpdate, ResumeLayout and noResize = false after the trees are filled; a tree
				// added to one list must be added to the other two as well.
				explorerBarMiddle.BeginUpdate();
				explorerBarRight.BeginUpdate();
				ultraTreeAccounting.BeginUpdate();
				ultraTreeData.BeginUpdate();
				ultraTreeFields.BeginUpdate();
				ultraTreeOptions.BeginUpdate();
				ultraTreeFilterStates.BeginUpdate();
				categoryCustomerProjectTree.ActualTree.BeginUpdate();
				employeeTree.ActualTree.BeginUpdate();
                employeeTree.ActualTree.FillExplorer = true;
                ultraTreeAccounting.SuspendLayout();
				ultraTreeData.SuspendLayout();
				ultraTreeFields.SuspendLayout();
				ultraTreeOptions.SuspendLayout();
				ultraTreeFilterStates.SuspendLayout();
				categoryCustomerProjectTree.ActualTree.SuspendLayout();
				employeeTree.ActualTree.SuspendLayout();
				ultraTreeAccounting.noResize = true;
				ultraTreeData.noResize = true;
				ultraTreeFields.noResize = true;
				ultraTreeOptions.noResize = true;
				ultraTreeFilterStates.noResize = true;
				categoryCustomerProjectTree.ActualTree.noResize = true;
                categoryCustomerProjectTree.ActualTree.FillExplorer = true;
                employeeTree.ActualTree.noResize = true;

				employeeTree.Init(primeStructure.HasFixEmployeePath, true, true, "TimeRecordReport", false);
				categoryCustomerProjectTree.Init(primeStructure.HasFixProjectPath, true, false, true, true, MyController.Employee.TimeRecordReportProjectOnlyResponsible, false);
				// The date kind (year, month, etc.) is taken from the last session, and both ends
				// of the range start at the current time.
				dateRangePicker.DateState = (DatePartEnum)UserSettings.Default.LastExcelTimeRecordReportDateTypeSelection;
				dateRangePicker.DateFrom = DateTime.Now;
				dateRangePicker.DateTo = DateTime.Now;


				userControlExcelTimeRecordReportTemplateSelector.UsePopUpEditor = false;
				userControlExcelTimeRecordReportTemplateSelector.CustomEditorControl = this;
				// Template buttons are shown only to employees who may alter time-record
				// templates.
				userControlExcelTimeRecordReportTemplateSelector.ShowButtons = MyController.Employee.CanAlterTimeRecordReportTemplate;
                userControlExcelTimeRecordReportTemplateSelector.ShowButtonApply = false;
                userControlExcelTimeRecordReportTemplateSelector.ShowButtonsSave = false;
                if (!MyController.Employee.CanAlterTimeRecordReportTemplate)
                {
	                // Without that right the column and pivot pane is hidden and the splitter
	                // fixed, so only the filters on the left remain; OnClosing then skips saving
	                // the splitter ratio.
	                explorerBarRight.Visible = false;
	                splitContainer1.Panel2Collapsed = true;
	                splitContainer1.IsSplitterFixed = true;
				}

				// Global templates may be changed only by employees holding both the
				// public-template right and the general template right.
				userControlExcelTimeRecordReportTemplateSelector.MayChangeGlobalTemplate = MyController.Employee.CanAlterPublicTimeRecordReportTemplate && MyController.Employee.CanAlterTimeRecordReportTemplate;
				// Guid.Empty in the settings means no template was remembered, which becomes a
				// null DefaultId.
				userControlExcelTimeRecordReportTemplateSelector.DefaultId = UserSettings.Default.LastExcelTimeRecordReportTemplate == Guid.Empty ? new Guid?() : UserSettings.Default.LastExcelTimeRecordReportTemplate;
				userControlExcelTimeRecordReportTemplateSelector.LoadData();
				
                // The available-fields, sorted-fields, options, filter-state, data and accounting
                // trees are all built from the same MyController.Columns dictionary, each with its
                // own key list and flags.
                ultraTreeFields.InitializeTree(MyController.Columns, new List<string>() { "ShowCategoryArea", "CustomerGroup", "ProjectGroup", "TaskGroup", "EmployeeGroup", "BookingDateGroup", "PriceListGroup", "PlannedEffortGroup", "IsActiveGroup", "TimeRecordGroup", "PriceGroup", "AccountingPriceGroup", "CostsGroup", "PlannedPriceGroup", "PlannedCostsGroup" }, false, true, true, false, true, false);

                ultraTreeSortedFields.UsePosition = true;
				ultraTreeSortedFields.AllowDragDrop = true;
                ultraTreeSortedFields.RemoveAfterDrag = false;
                ultraTreeSortedFields.InitializeTree(MyController.Columns, new List<string>(), false, false, true, false, true, false);
				ultraTreeOptions.InitializeTree(MyController.Columns, new List<string>() { "InitialSheetGroup" }, true, true, true, false, true, false);
				// InitialSheetGroup is marked mandatory, with ShowRegular as its default choice.
				ultraTreeOptions.MandatoryOptions = new List<string>() { "InitialSheetGroup" };
				ultraTreeOptions.MandatoryOptionsDefaults = new List<string>() { "ShowRegular" };
				// Anpassung Phasennamen
				foreach (var c in MyController.Columns)
				{
					// Renames the per-phase columns such as "ProjectState3" (the group column and
					// plain "ProjectState" are excluded): if the cache holds a phase with Id 3,
					// every "3" in the column's title and comment is replaced by that phase's
					// name; if no such phase exists the column is hidden from the form.
					if (c.Key.StartsWith("ProjectState") && c.Key != "ProjectStateGroup" && c.Key != "ProjectState")
					{
						bool exists = false;
						foreach (var ph in CacheManager.Instance.ProjectPhaseCache.GetAll())
						{
							if (ph.Id > 9)
							{
								// Phase ids above 9 are refused because GetCurrentFilterStates and
								// CheckHasChanged only handle "ProjectState0" to "ProjectState9";
								// the exception ends in the catch below, which reports it and
								// closes the form.
								throw new Exception("found unexpected Project Phase  " + ph.Id.ToString() + " " + ph.Bezeichnung);
							}

							if (c.Key == "ProjectState" + ph.Id)
							{
								c.Value.Title = c.Value.Title.Replace(ph.Id.ToString(), ph.Bezeichnung);
								c.Value.Comment = c.Value.Comment.Replace(ph.Id.ToString(), ph.Bezeichnung);
								exists = true;
								break;
							}
						}
						if (!exists)
						{
							c.Value.VisibleInForm = false;
						}
					}
				}
				ultraTreeFilterStates.InitializeTree(MyController.Columns, new List<string>(), true, true, true, false, true);
				ultraTreeData.InitializeTree(MyController.Columns, new List<string>() { "ActiveGroup", "InActiveGroup" }, false, true, true, false, true, false);
				// TempRecordsReplaceOriginal is registered as an option that depends on
				// ShowTempRecords.
				ultraTreeData.DependentOptionsParents = new List<string>() { "ShowTempRecords" };
				ultraTreeData.DependentOptions = new List<string>() { "TempRecordsReplaceOriginal" };

				ultraTreeAccounting.InitializeTree(MyController.Columns, new List<string>(), true, true, true, false, true);
				ultraTreeAccounting.noResize = true;
                // Set before ApplyTemplateData so that this first application also runs UpdateTree
                // against the now-filled trees.
                isInitialized = true;
				ApplyTemplateData((ExcelTimeRecordReportTemplateData)userControlExcelTimeRecordReportTemplateSelector.SelectedTemplate);
				categoryCustomerProjectTree.InitFixPath(primeStructure, true, false);
                if (primeStructure.HasFixEmployeePath)
				{
					var fixEmployees = new List<int>();
					// An EmployeeId of -1 means the fixed path names no single employee, so only
					// branch and department are passed on.
					if (primeStructure.EmployeeId != -1)
					{
						fixEmployees.Add(primeStructure.EmployeeId);
					}
					employeeTree.InitFixPath(primeStructure.BranchId, primeStructure.DepartmentId, fixEmployees, true, true);
				}
				if (!primeStructure.HasFixProjectPath)
				{
					// Without a fixed project path every category, customer and project starts
					// checked.
					categoryCustomerProjectTree.CheckNodesRecursive(CheckState.Checked);
				}
				if (!primeStructure.HasFixEmployeePath && !employeeTree.HasTeamSelection)
				{
					// Employees are all checked only when neither a fixed employee path nor a team
					// selection already decides the selection.
					employeeTree.CheckNodesRecursive(CheckState.Checked);
				}

				

				// Größenanpassungen schlagen bei Explorerbars unter .Net 2.0 fehl wenn eine Tabpage über zwei Zustände verfügt. Bezogen auf Designer/Laufzeit.
				MaximizeBox = false;
				HelpButton = false;

                //Rendering freigeben
                explorerBarLeft.EndUpdate();
				explorerBarMiddle.EndUpdate();
				explorerBarRight.EndUpdate();
				ultraTreeAccounting.EndUpdate();
				ultraTreeData.EndUpdate();
				ultraTreeFields.EndUpdate();
				ultraTreeOptions.EndUpdate();
				ultraTreeFilterStates.EndUpdate();
				categoryCustomerProjectTree.ActualTree.EndUpdate();
				employeeTree.ActualTree.EndUpdate();

                ultraTreeAccounting.ResumeLayout();
				ultraTreeData.ResumeLayout();
				ultraTreeFields.ResumeLayout();
				ultraTreeOptions.ResumeLayout();
				ultraTreeFilterStates.ResumeLayout();
				categoryCustomerProjectTree.ActualTree.ResumeLayout();
				employeeTree.ActualTree.ResumeLayout();
				ultraTreeAccounting.noResize = false;
				ultraTreeData.noResize = false;
				ultraTreeFields.noResize = false;
				ultraTreeOptions.noResize = false;
				ultraTreeFilterStates.noResize = false;
				categoryCustomerProjectTree.ActualTree.noResize = false;
				employeeTree.ActualTree.noResize = false;
                UpdateDialogButtons();
				// Clearing ShowLoading re-enables the TemplateDetailsChanged event in
				// RaiseTemplateDetailsChanged, so changes made while building the trees do not
				// mark the template as changed.
				ShowLoading = false;
            } 
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				Close();
			} 
			finally
			{
				// The base handler runs on every path, including the early return after a worker
				// error and after an exception, and the bars are resized afterwards to fit their
				// new content.
				base.OnBackgroundWorkerRunCompleted(sender, e);
				explorerBarRight.PerformResize();
                explorerBarMiddle.PerformResize();
                explorerBarLeft.PerformResize();
			}
		}
		#endregion

		#region Various Controler Events
		/// <summary>
		/// Persists the session: last template id, date kind, expanded group keys and splitter
		/// ratio, then saves UserSettings before the base handler runs.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (userControlExcelTimeRecordReportTemplateSelector.CurrentTemplate != null)
				{
					UserSettings.Default.LastExcelTimeRecordReportTemplate = userControlExcelTimeRecordReportTemplateSelector.CurrentTemplate.Id;
				}
				UserSettings.Default.LastExcelTimeRecordReportDateTypeSelection = (int)dateRangePicker.DateState;
				string gruppen = string.Empty;

				// Expanded group keys of all three bars are joined with ";" in left, middle, right
				// order, e.g. "LimitByTime;reportoptions;ShowPivot"; SetExpansions splits the
				// string again and each bar picks only the keys it owns.
				foreach (var gruppe in explorerBarLeft.Groups)
				{
					if (gruppe.Expanded)
					{
						gruppen += (gruppen == string.Empty ? string.Empty : @";") + gruppe.Key;
					}
				}
				foreach (var gruppe in explorerBarMiddle.Groups)
				{
					if (gruppe.Expanded)
					{
						gruppen += (gruppen == string.Empty ? string.Empty : @";") + gruppe.Key;
					}
				}
				foreach (var gruppe in explorerBarRight.Groups)
				{
					if (gruppe.Expanded)
					{
						gruppen += (gruppen == string.Empty ? string.Empty : @";") + gruppe.Key;
					}
				}
				UserSettings.Default.ExpandedExcelTimeRecordGroups = gruppen;
                if (explorerBarRight.Visible)
				{
					// Stores the splitter as a percentage of the width; e.g. width 660 and
					// distance 310 give 100 / (660 / 310) ≈ 46.97, which OnLoad turns back into
					// 310.
					UserSettings.Default.ExcelTimeRecordSplitRelation = 100 / (splitContainer1.Width / (decimal)splitContainer1.SplitterDistance);
				}
				UserSettings.Default.Save();
				base.OnClosing(e);
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				Close();
			}
		}
				/// <summary>
				/// Called for every check change in the trees and explorer bars. Changes inside the
				/// project or employee trees return right after the base handling. Toggling the
				/// LimitByProject or LimitByEmployee groups does not count as a template change.
				/// For each active/inactive pair (customer, project, task, branch, department,
				/// employee) at least one side stays checked: if both are unchecked the active one
				/// is rechecked and the trees are refreshed.
				/// </summary>
				protected override void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
		{
			try
			{
				base.CheckHasChanged(key, tree, explorer);
				if (tree != null && tree.Parent != null && (tree.Parent is CategoryCustomerProjectTree || tree.Parent is EmployeeTree))
				{
					return;
				}
				if (key != "LimitByProject" && key != "LimitByEmployee")
				{
					RaiseTemplateDetailsChanged();
				}
				bool changecheckbox = false;
				if (IsChecked("ShowActiveCustomer") == false && IsChecked("ShowInActiveCustomer") == false)
				{
					changecheckbox = true;
					SetCheckState("ShowActiveCustomer", CheckState.Checked);
				}
				if (IsChecked("ShowActiveProject") == false && IsChecked("ShowInActiveProject") == false)
				{
					changecheckbox = true;
					SetCheckState("ShowActiveProject", CheckState.Checked);
				}
				if (IsChecked("ShowActiveTask") == false && IsChecked("ShowInActiveTask") == false)
				{
					changecheckbox = true;
					SetCheckState("ShowActiveTask", CheckState.Checked);
				}
				if (IsChecked("ShowActiveBranch") == false && IsChecked("ShowInActiveBranch") == false)
				{
					changecheckbox = true;
					SetCheckState("ShowActiveBranch", CheckState.Checked);
				}
				if (IsChecked("ShowActiveDepartment") == false && IsChecked("ShowInActiveDepartment") == false)
				{
					changecheckbox = true;
					SetCheckState("ShowActiveDepartment", CheckState.Checked);
				}
				if (IsChecked("ShowActiveEmployee") == false && IsChecked("ShowInActiveEmployee") == false)
				{
					changecheckbox = true;
					SetCheckState("ShowActiveEmployee", CheckState.Checked);
				}
				// Re-evaluates the parent check state of the customer option nodes after the
				// forced rechecks above.
				ultraTreeData.VerifyParentNodeCheckState(ultraTreeData.GetNodeByKey("ShowActiveCustomer"), true);
				ultraTreeData.VerifyParentNodeCheckState(ultraTreeData.GetNodeByKey("ShowInActiveCustomer"), true);
				ultraTreeData.VerifyParentNodeCheckState(ultraTreeData.GetNodeByKey("ShowActiveCustomer"), true);
				// UpdateTree runs only when a forced recheck happened or the changed key affects
				// which projects or employees are visible (data filters, active/inactive options,
				// project states 0–9); other keys just update the dialog buttons.
				if (changecheckbox
					|| key == @"data"
					|| key == @"ShowDirectBookings"
					|| key == @"ShowUnPlanned"
					|| key == @"ActiveGroup"
					|| key == @"ShowActiveCustomer"
					|| key == @"ShowActiveProject"
					|| key == @"ShowActiveBranch"
					|| key == @"ShowActiveDepartment"
					|| key == @"ShowActiveEmployee"
					|| key == @"InActiveGroup"
					|| key == @"ShowInActiveCustomer"
					|| key == @"ShowInActiveProject"
					|| key == @"ShowInActiveBranch"
					|| key == @"ShowInActiveDepartment"
					|| key == @"ShowInActiveEmployee"
					|| key == "FilterStates"
					|| key == @"ProjectState0"
					|| key == @"ProjectState1"
					|| key == @"ProjectState2"
					|| key == @"ProjectState3"
					|| key == @"ProjectState4"
					|| key == @"ProjectState5"
					|| key == @"ProjectState6"
					|| key == @"ProjectState7"
					|| key == @"ProjectState8"
					|| key == @"ProjectState9")
				{
					UpdateTree();
				}
				UpdateDialogButtons();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
			}
		}

		/// <summary>
		/// Pushes the current filter state into the project and employee trees: project-state list,
		/// direct bookings, active/inactive choices, the date range and the negated ShowUnPlanned
		/// flag decide which nodes are visible. The left bar's group check boxes are then synced
		/// from the trees and resized.
		/// </summary>
		private void UpdateTree()
		{
			try
			{
				categoryCustomerProjectTree.SetVisibility(GetCurrentFilterStates(), IsChecked("ShowDirectBookings"), IsChecked("ShowActiveCustomer"), IsChecked("ShowActiveProject"), IsChecked("ShowInActiveCustomer"), IsChecked("ShowInActiveProject"), dateRangePicker.DateFrom, dateRangePicker.DateTo, false, !IsChecked("ShowUnPlanned"), false, false, true, false);
				employeeTree.SetVisibility(false, false, IsChecked("ShowActiveBranch"), IsChecked("ShowActiveDepartment"), IsChecked("ShowActiveEmployee"), IsChecked("ShowInActiveBranch"), IsChecked("ShowInActiveDepartment"), IsChecked("ShowInActiveEmployee"));
				explorerBarLeft.SetCheckState("LimitByTime", CheckState.Checked);
				explorerBarLeft.UpdateCheckState("LimitByProject", categoryCustomerProjectTree.ActualTree);
                explorerBarLeft.UpdateCheckState("LimitByEmployee", employeeTree.ActualTree);
                explorerBarLeft.PerformResize();
                UpdateDialogButtons();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
			}
		}

		/// <summary>
		/// Called after a drag in the sorted-fields tree. Every node whose key is a known column
		/// becomes visible in Excel and gets position index minus node count, so three nodes get
		/// -3, -2 and -1: the order follows the tree and all positions are negative.
		/// </summary>
		private void FinishedMoving()
		{
            foreach (var node in ultraTreeSortedFields.Nodes)
            {
                if (Controller.Columns.ContainsKey(node.Key))
                {
                    Controller.Columns[node.Key].ExcelVisible = true;
                    Controller.Columns[node.Key].Position = ultraTreeSortedFields.Nodes.Count * -1 + node.Index;
                }
            }
            RaiseTemplateDetailsChanged();
		}

        /// <summary>
        /// Accepts any key, so every drag into the sorted-fields tree is allowed.
        /// </summary>
        private bool CanBeDropped(string key)
        {
            return true;
        }

        /// <summary>
        /// Shows or hides the middle settings bar. Events are detached while sizes change and
        /// attached again at the end, and rendering and layout of the trees and bars are suspended
        /// for the same span.
        /// </summary>
        private void SwitchViews(object sender, EventArgs e)
        {
            try
            {
                RegisterEvents(false);
                SuspendLayout();
                explorerBarLeft.BeginUpdate();
				explorerBarMiddle.BeginUpdate();
				explorerBarRight.BeginUpdate();
				ultraTreeData.BeginUpdate();
                ultraTreeFields.BeginUpdate();
                ultraTreeOptions.BeginUpdate();
                ultraTreeFilterStates.BeginUpdate();
                categoryCustomerProjectTree.ActualTree.BeginUpdate();
                employeeTree.ActualTree.BeginUpdate();
                splitContainer1.SuspendLayout();
                ultraTreeData.SuspendLayout();
                ultraTreeFields.SuspendLayout();
                ultraTreeOptions.SuspendLayout();
                ultraTreeFilterStates.SuspendLayout();
                categoryCustomerProjectTree.ActualTree.SuspendLayout();
                employeeTree.ActualTree.SuspendLayout();

                // Sizes change only when the bar's visibility differs from the toggle, so a second
                // call with the same state leaves all widths alone.
                if (explorerBarMiddle.Visible != checkBoxSwitchViews.Checked)
                {
                    explorerBarMiddle.Visible = checkBoxSwitchViews.Checked;
                    // The offset is the bar width plus a 5-pixel gap, 268 + 5 = 273 with the
                    // designer size.
                    int widthOffset = explorerBarMiddle.Width + 5;
                    if (explorerBarMiddle.Visible)
                    {
                        // When showing, Width grows before the minimum is raised, and when hiding
                        // the minimum is lowered before Width shrinks; the form cannot be narrower
                        // than MinimumSize, so the other order would clamp the width change.
                        Width += widthOffset;
                        MinimumSize = new System.Drawing.Size(MinimumSize.Width + widthOffset, MinimumSize.Height);
                        // The split container gives up the same 273 pixels, leaving room for the
                        // right-anchored middle bar.
                        splitContainer1.Width -= widthOffset;
                    }
                    else
                    {
                        MinimumSize = new System.Drawing.Size(MinimumSize.Width - widthOffset, MinimumSize.Height);
                        Width -= widthOffset;
                        splitContainer1.Width += widthOffset;
                    }
                    // Keeps the toggle aligned with the right edge of the split container after
                    // its width changed.
                    checkBoxSwitchViews.Location = new System.Drawing.Point(splitContainer1.Left + splitContainer1.Width - checkBoxSwitchViews.Width, checkBoxSwitchViews.Top);
                }

                ResumeLayout();
                splitContainer1.ResumeLayout();
                explorerBarLeft.EndUpdate();
                explorerBarMiddle.EndUpdate();
                explorerBarRight.EndUpdate();
                ultraTreeData.EndUpdate();
                ultraTreeFields.EndUpdate();
                ultraTreeOptions.EndUpdate();
                ultraTreeFilterStates.EndUpdate();
                categoryCustomerProjectTree.ActualTree.EndUpdate();
                employeeTree.ActualTree.EndUpdate();
                ultraTreeData.ResumeLayout();
                ultraTreeFields.ResumeLayout();
                ultraTreeOptions.ResumeLayout();
                ultraTreeFilterStates.ResumeLayout();
                categoryCustomerProjectTree.ActualTree.ResumeLayout();
                employeeTree.ActualTree.ResumeLayout();
                
                Refresh();
                RegisterEvents(true);
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Exports the report. The selected template is updated from the controls first so the
        /// checks below see the current state; then at least one project state, one column, one
        /// project, one employee and one of regular, archived or unsaved bookings must be chosen,
        /// and pivot settings must be valid when the pivot is on. MakeReady in finally also runs
        /// after a validation message returns early.
        /// </summary>
        private void ExcelReport(object sender, EventArgs e)
		{
			try
			{
				ApplyCurrentStateToTemplate((ExcelTimeRecordReportTemplateData)(userControlExcelTimeRecordReportTemplateSelector.SelectedTemplate));
				// The list can only be empty when the user may see states, the FilterStates group
				// is checked and no individual state is checked.
				if (GetCurrentFilterStates().Count == 0)
				{
					MessageBox.Show(@"Sie müssen mindestens Einen Projektstatus auswählen!", @"Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (ultraTreeFields.GetCheckedNodesRecursive(ultraTreeFields.Nodes).Count <= 0)
				{
					MessageBox.Show(@"Sie müssen mindestens eine Spalte zur Anzeige auswählen!", @"Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (categoryCustomerProjectTree.CheckedProjects.Count == 0)
				{
					MessageBox.Show(@"Sie müssen mindestens ein Projekt auswählen!", @"Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
                if (employeeTree.CheckedEmployees.Count == 0)
                {
                    MessageBox.Show(@"Sie müssen mindestens einen Mitarbeiter auswählen!", @"Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!IsChecked("ShowRegular") && !IsChecked("ShowArchive") && !IsChecked("ShowTempRecords"))
				{
					MessageBox.Show(@"Sie müssen Entweder Reguläre/Archivierte oder ungespeicherte Buchungen zur Darstellung auswählen!", @"Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (IsChecked("ShowPivot") && !pivotFieldsControl.IsValid)
				{
					MessageBox.Show(@"Die Pivot Einstellungen sind ungültig!", @"Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				MakeWaiting();
				SetStatusMessage(@"Erstelle Buchungsbericht ...");
				ApplyCurrentStateToTemplate((ExcelTimeRecordReportTemplateData)(userControlExcelTimeRecordReportTemplateSelector.SelectedTemplate));
				// The last flags pass whether project states may be seen and whether the date
				// picker is active; Deactivate means no date limit is set in the picker.
				MyController.CreateReport(GetCurrentFilterStates(), dateRangePicker.DateFrom, dateRangePicker.DateTo, currentEmployee.CanSeeBookingReportState, dateRangePicker.DateState != DatePartEnum.Deactivate, true);
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
			}
			finally
			{
				MakeReady();
			}
		}

		private void OnButtonClose(object sender, EventArgs e)
		{
			try
			{
				OnButtonCancelClicked();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				Close();
			}
		}

        /// <summary>
        /// Marks the event as cancelled and shows the report help as a modal dialog over this form.
        /// </summary>
        private void FormExcelTimeRecordReportHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				e.Cancel = true;
				var helpForm = new FormHelpExcelTimeRecordReport();
				helpForm.ShowDialog(this);
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
			}
		}

		#endregion

        /// <summary>
        /// Returns the project states 0 to 9 to report on. All ten are included when the employee
        /// may not see states or the FilterStates group is unchecked; otherwise only checked
        /// "ProjectStateN" options count, e.g. group checked with states 1 and 4 checked gives [1,
        /// 4].
        /// </summary>
        public List<int> GetCurrentFilterStates()
        {
            var states = new List<int>();
            for (int i = 0; i <= 9; i++)
            {
                if (!currentEmployee.CanSeeBookingReportState || !explorerBarLeft.IsChecked("FilterStates", true) || IsChecked("ProjectState" + i))
                {
                    states.Add(i);
                }
            }
            return states;
        }

        /// <summary>
        /// Reopens the groups saved by OnClosing; each bar looks up every saved key and expands
        /// only those it contains, so keys of other bars or removed groups are skipped.
        /// </summary>
        private void SetExpansions()
		{
			foreach (var key in UserSettings.Default.ExpandedExcelTimeRecordGroups.Split(';'))
			{
				if (explorerBarLeft.Groups.Exists(key))
				{
					explorerBarLeft.Groups[key].Expanded = true;
				}
			}
			foreach (var key in UserSettings.Default.ExpandedExcelTimeRecordGroups.Split(';'))
			{
				if (explorerBarMiddle.Groups.Exists(key))
				{
					explorerBarMiddle.Groups[key].Expanded = true;
				}
			}
			foreach (var key in UserSettings.Default.ExpandedExcelTimeRecordGroups.Split(';'))
			{
				if (explorerBarRight.Groups.Exists(key))
				{
					explorerBarRight.Groups[key].Expanded = true;
				}
			}
		}

		/// <summary>
		/// Attaching always detaches first, and removing a handler that is not attached has no
		/// effect in C#, so each handler is attached exactly once however often this is called. The
		/// date picker's own events and the base class's handlers follow the same flag.
		/// </summary>
		private void RegisterEvents(bool register)
		{
			//zuerst Evtl. Abmelden, dann anmelden
			if (register)
			{
				RegisterEvents(false);
			}
			dateRangePicker.RegisterEvents(register);
			Register(register);
			if (register)
			{
				splitContainer1.SplitterMoved += SplitContainer1SplitterMoved;
				HelpButtonClicked += FormExcelTimeRecordReportHelpButtonClicked;
				pivotFieldsControl.TemplateDetailsChanged += RaiseTemplateDetailsChangedEventBool;
				categoryCustomerProjectTree.ValueChanged += UpdateDialogButtonsEvent;
				employeeTree.ValueChanged += UpdateDialogButtonsEvent;
				dateRangePicker.ValueChanged += UpdateTreeEvent;
				buttonExport.Click += ExcelReport;
                checkBoxSwitchViews.Click += SwitchViews;
				ultraTreeSortedFields.CanBeDropped += CanBeDropped;
				ultraTreeSortedFields.FinishedMoving += FinishedMoving;
                ultraTreeSortedFields.RemovedNode += RemovedNode;
            }
			else
			{
				splitContainer1.SplitterMoved -= SplitContainer1SplitterMoved;
				HelpButtonClicked -= FormExcelTimeRecordReportHelpButtonClicked;
				pivotFieldsControl.TemplateDetailsChanged -= RaiseTemplateDetailsChangedEventBool;
				categoryCustomerProjectTree.ValueChanged -= UpdateDialogButtonsEvent;
				employeeTree.ValueChanged -= UpdateDialogButtonsEvent;
				dateRangePicker.ValueChanged -= UpdateTreeEvent;
				buttonExport.Click -= ExcelReport;
                checkBoxSwitchViews.Click -= SwitchViews;
                ultraTreeSortedFields.CanBeDropped -= CanBeDropped;
				ultraTreeSortedFields.FinishedMoving -= FinishedMoving;
				ultraTreeSortedFields.RemovedNode -= RemovedNode;
            }
        }

        private void SplitContainer1SplitterMoved(object sender, SplitterEventArgs e)
		{

		}

		/// <summary>
		/// Closes the settings pane before closing, so the form and split container return to their
		/// widths without the middle bar before the splitter ratio is saved.
		/// </summary>
		public override void BeForeClosing(System.ComponentModel.CancelEventArgs cancelEventArgs)
		{
			if (checkBoxSwitchViews.Checked)
			{
				checkBoxSwitchViews.Checked = false;
				SwitchViews(null, null);
			}
		}

		/// <summary>
		/// Adapts the pivot control's bool event to RaiseTemplateDetailsChanged; the bool argument
		/// is ignored.
		/// </summary>
		private void RaiseTemplateDetailsChangedEventBool(object sender, bool applyDetails)
		{
			RaiseTemplateDetailsChanged();
		}

		private void UpdateTreeEvent(object sender, EventArgs e)
		{
			UpdateTree();
		}

		/// <summary>
		/// Called after a node is removed from the sorted-fields tree. Each node of the
		/// available-fields tree, and each child below it, is checked or unchecked to match whether
		/// its key is still in ultraTreeSortedFields, but only where the column's ExcelVisible flag
		/// disagrees with that presence. The template is then marked changed.
		/// </summary>
		private void RemovedNode()
		{
			//von ungenutzten Feldern wieder im Tree der Verfügbaren Felder matchen
			foreach (UltraTreeNode node in ultraTreeFields.Nodes)
			{
				if (Controller.Columns.ContainsKey(node.Key) && Controller.Columns[node.Key].OptionParent != string.Empty && Controller.Columns[node.Key].ExcelVisible != (ultraTreeSortedFields.GetNodeByKey(node.Key) != null))
				{
					ultraTreeFields.SetCheckState(node.Key, ultraTreeSortedFields.GetNodeByKey(node.Key) == null ? CheckState.Unchecked : CheckState.Checked, true);
				}
				if (node.Nodes.Count > 0)
				{
					foreach (UltraTreeNode child in node.Nodes)
					{
						if (Controller.Columns.ContainsKey(child.Key) && Controller.Columns[node.Key].OptionParent == string.Empty)
						{
							if (Controller.Columns[child.Key].ExcelVisible != (ultraTreeSortedFields.GetNodeByKey(child.Key) != null))
							{
								ultraTreeFields.SetCheckState(child.Key, ultraTreeSortedFields.GetNodeByKey(child.Key) == null ? CheckState.Unchecked : CheckState.Checked, true);
							}
						}
					}
				}
			}
			RaiseTemplateDetailsChanged();
		}

		/// <summary>
		/// The event is suppressed while loading, but the selected template is always rewritten
		/// from the controls and the dialog buttons updated.
		/// </summary>
		private void RaiseTemplateDetailsChanged()
		{
			if (!ShowLoading && TemplateDetailsChanged != null)
			{
				TemplateDetailsChanged(this, false);
			}
			ApplyCurrentStateToTemplate((ExcelTimeRecordReportTemplateData)(userControlExcelTimeRecordReportTemplateSelector.SelectedTemplate));
			UpdateDialogButtons();
		}
		#region ITemplateEditorControl-Implementierung

		public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

		/// <summary>
		/// Builds the fallback template "Standard" with a new id and no user; its columns, column
		/// views and pivot settings come from the controller's defaults stored under
		/// "ExcelTimeRecordReportTemplateDefault" for the current user.
		/// </summary>
		public Template<ExcelTimeRecordReportTemplateData> CreateDefault()
		{
            var template = new Template<ExcelTimeRecordReportTemplateData>();
            template.Id = Guid.NewGuid();
            template.Name = @"Standard";
			template.UserId = null;

            template.TemplateItem = new ExcelTimeRecordReportTemplateData();

			var settings = MyController.ApplyDefaultColumnsForReport(@"ExcelTimeRecordReportTemplateDefault", CacheManager.Instance.UserInfo.Id, TemplateService);
			template.TemplateItem.Columns = settings.Columns;
			template.TemplateItem.ColumnViews = settings.ColumnViews;
			template.TemplateItem.PivotTableSettings = settings.PivotTableSettings;

			return template;
		}

		/// <summary>
		/// Loads a template into the form: events are detached, the controller rebuilds its columns
		/// from the template, titles of the free fields and customer and custom-field columns are
		/// replaced from the global settings, and the base controls, pivot control and
		/// sorted-fields tree are refreshed before events are attached again. On an exception the
		/// form is closed and the events stay detached.
		/// </summary>
		public void ApplyTemplateData(ExcelTimeRecordReportTemplateData templateItem)
		{
			try
			{
                RegisterEvents(false);
                MyController.Template = templateItem;	// neu laden anstatt nur zweites mal zu mergen
                MyController.CreateExcelTimeRecordReportColumnsByTemplate(true);

				//Bezeichnungen der freien Felder prüfen und anpassen
				MyController.Columns["EmployeeFreeField1"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
				MyController.Columns["EmployeeFreeField1"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
				// The "FreiFeld1" placeholder in the comment texts is replaced by the configured
				// field name; e.g. a setting "Kostenstelle" turns the title into "Kostenstelle"
				// and every "FreiFeld1" in the comments into "Kostenstelle".
				MyController.Columns["EmployeeFreeField1"].Comment = MyController.Columns["EmployeeFreeField1"].Comment.Replace("FreiFeld1", CacheManager.Instance.PrimeSettings.EmployeeFreeField1);
				MyController.Columns["EmployeeFreeField1"].ExcelComment = MyController.Columns["EmployeeFreeField1"].ExcelComment.Replace("FreiFeld1", CacheManager.Instance.PrimeSettings.EmployeeFreeField1);
				MyController.Columns["EmployeeFreeField2"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField2;
				MyController.Columns["EmployeeFreeField2"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField2;
				MyController.Columns["EmployeeFreeField2"].Comment = MyController.Columns["EmployeeFreeField2"].Comment.Replace("FreiFeld2", CacheManager.Instance.PrimeSettings.EmployeeFreeField2);
				MyController.Columns["EmployeeFreeField2"].ExcelComment = MyController.Columns["EmployeeFreeField2"].ExcelComment.Replace("FreiFeld2", CacheManager.Instance.PrimeSettings.EmployeeFreeField2);
				MyController.Columns["EmployeeFreeField3"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField3;
				MyController.Columns["EmployeeFreeField3"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField3;
				MyController.Columns["EmployeeFreeField3"].Comment = MyController.Columns["EmployeeFreeField3"].Comment.Replace("FreiFeld3", CacheManager.Instance.PrimeSettings.EmployeeFreeField3);
				MyController.Columns["EmployeeFreeField3"].ExcelComment = MyController.Columns["EmployeeFreeField3"].ExcelComment.Replace("FreiFeld3", CacheManager.Instance.PrimeSettings.EmployeeFreeField3);
				MyController.Columns["EmployeeFreeField4"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField4;
				MyController.Columns["EmployeeFreeField4"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField4;
				MyController.Columns["EmployeeFreeField4"].Comment = MyController.Columns["EmployeeFreeField4"].Comment.Replace("FreiFeld4", CacheManager.Instance.PrimeSettings.EmployeeFreeField4);
				MyController.Columns["EmployeeFreeField4"].ExcelComment = MyController.Columns["EmployeeFreeField4"].ExcelComment.Replace("FreiFeld4", CacheManager.Instance.PrimeSettings.EmployeeFreeField4);
				MyController.Columns["EmployeeFreeField5"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField5;
				MyController.Columns["EmployeeFreeField5"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField5;
				MyController.Columns["EmployeeFreeField5"].Comment = MyController.Columns["EmployeeFreeField5"].Comment.Replace("FreiFeld5", CacheManager.Instance.PrimeSettings.EmployeeFreeField5);
				MyController.Columns["EmployeeFreeField5"].ExcelComment = MyController.Columns["EmployeeFreeField5"].ExcelComment.Replace("FreiFeld5", CacheManager.Instance.PrimeSettings.EmployeeFreeField5);
				// With products enabled the customer columns read "Kunde/Produkt", otherwise
				// "Kunde".
				MyController.Columns["CustomerGroup"].ExcelTitle = CacheManager.Instance.PrimeSettings.WithProducts ? @"Kunde/Produkt" : @"Kunde";
				MyController.Columns["CustomerGroup"].Title = CacheManager.Instance.PrimeSettings.WithProducts ? @"Kunde/Produkt" : @"Kunde";
				MyController.Columns["CustomerName"].ExcelTitle = CacheManager.Instance.PrimeSettings.WithProducts ? @"Kunde/Produkt" : @"Kunde";
				MyController.Columns["CustomerName"].Title = CacheManager.Instance.PrimeSettings.WithProducts ? @"Kunde/Produkt" : @"Kunde";
				MyController.Columns["TimeRecordCustomField"].ExcelTitle = CacheManager.Instance.PrimeSettings.AlternatePayScaleDescription;
				MyController.Columns["TimeRecordCustomField"].Title = CacheManager.Instance.PrimeSettings.AlternatePayScaleDescription;
				ApplyTemplateToBaseControls();
				// The pivot control is initialized only once, with the sheet names "Buchungen" and
				// "Bookings"; later templates only re-apply the pivot structure.
				if (!pivotFieldsControl.IsInitialized)
				{
					pivotFieldsControl.Initialize(MyController, "Buchungen", "Bookings");
				}
				// The pivot editor is enabled only while the ShowPivot group is checked.
				pivotFieldsControl.Enabled = IsChecked("ShowPivot");
				pivotFieldsControl.ApplyPivotStructureToControl();
				pivotFieldsControl.UpdateLayout();
				if (isInitialized)
				{
					UpdateTree();
				}
				ultraTreeSortedFields.UpdateNodesFromColumns(MyController.Columns.Values);

				UpdateDialogButtons();
				RegisterEvents(true);
				ultraTreeSortedFields.RaiseCustomSizeChanged();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				Close();
			}
		}

		/// <summary>
		/// Writes the form state into the given template: the column lists are replaced with fresh
		/// lists built from every controller column's data, so no entries of the previous template
		/// remain. The controller rebuilds its columns from the template around the pivot control's
		/// own update, then takes the checked customers, projects and employees.
		/// </summary>
		public void ApplyCurrentStateToTemplate(ExcelTimeRecordReportTemplateData templateItem)
		{
			try
			{
				ApplyCurrentViewStateToTemplate();

				templateItem.Columns = new List<ReportColumnTemplateData>();
				templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();
				if (MyController != null && MyController.Columns != null)
				{
					foreach (var column in MyController.Columns)
					{
						templateItem.Columns.Add(column.Value.InternalBaseData);
						templateItem.ColumnViews.Add(column.Value.InternalData);
					}
				}
				MyController.CreateExcelTimeRecordReportColumnsByTemplate(true);
				pivotFieldsControl.UpdateTemplate();
				MyController.CreateExcelTimeRecordReportColumnsByTemplate(true);
				MyController.Customers = categoryCustomerProjectTree.CheckedCustomers;
				MyController.Projects = categoryCustomerProjectTree.CheckedProjects;
                MyController.Employees = employeeTree.CheckedEmployees;
				// Applied again after the rebuilds so the custom-field column keeps the configured
				// pay-scale description as its title.
				MyController.Columns["TimeRecordCustomField"].ExcelTitle = CacheManager.Instance.PrimeSettings.AlternatePayScaleDescription;
				MyController.Columns["TimeRecordCustomField"].Title = CacheManager.Instance.PrimeSettings.AlternatePayScaleDescription;
				pivotFieldsControl.UpdateTemplate();

				ultraTreeData.ShowToolTips = ultraTreeFields.ShowToolTips = ultraTreeOptions.ShowToolTips = ultraTreeFilterStates.ShowToolTips = true;

				pivotFieldsControl.Enabled= IsChecked("ShowPivot");
				// The sorted-fields tree is refreshed from the rebuilt columns so its nodes match
				// the template that was just written.
				ultraTreeSortedFields.UpdateNodesFromColumns(MyController.Columns.Values);
				ultraTreeSortedFields.RaiseCustomSizeChanged();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				Close();
			}
		}

		public void ApplyTemplateToControl(ExcelTimeRecordReportTemplateData templateItem, bool sortForClient)
		{
		}

		#endregion
	}
}
