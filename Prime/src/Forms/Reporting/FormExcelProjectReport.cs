/*
 * Drives an Excel project report dialog in which the user picks a template, report columns,
 * options, project state filters, a date range and the projects to include. The constructor wires
 * the controller and template selector; OnLoad collapses the explorer groups, restores the saved
 * expansion and starts the background worker; OnBackgroundWorkerDoWork fills the controller off
 * the UI thread; OnBackgroundWorkerRunCompleted then builds the trees, applies user rights, loads
 * and applies the selected template and finally attaches the event handlers. After that, check
 * changes go through CheckHasChanged and VerifyParentNodeCheckState, which keep dependent options
 * consistent and refilter the project tree through UpdateTree. Export copies the current state
 * into the selected template before the controller builds the report, and closing stores the
 * template id, date type and expanded groups in the user settings.
 */
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.Date;
using Prime.Client.Controls.TemplateSelectors;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting;
using Prime.GenericReporting.Controller;
using Prime.Client.Forms.Help;
using Prime.Client.Properties;

namespace Prime.Client.Forms.Reporting
{
	/// <summary>
	/// Form f. d. Projektbericht
	/// </summary>
	public partial class FormExcelProjectReport : BaseReport, ITemplateEditorControl<ExcelProjectReportTemplateData>
	{
		#region private Fields

		/// <summary>
		/// Set to true only at the end of a successful load completion. ApplyTemplateData
		/// re-attaches its event handlers only when this is true, so the template applied during
		/// loading leaves handlers detached until RegisterEvents(true) runs once at the end of
		/// loading.
		/// </summary>
		private bool initialized;
		/// <summary>
		/// Structure passed to the constructor; after loading, its HasFixProjectPath decides
		/// whether the project tree is pinned to a fixed path through InitFixPath or starts with
		/// every node checked.
		/// </summary>
		private readonly PrimeStructureDescription primeStructure;

		#endregion

		#region private properties

		/// <summary>
		/// MyController lokal zur Verfuegung stellen
		/// </summary>
		private ProjectReportController MyController
		{
			get
			{
				// The constructor assigns a ProjectReportController, so this cast holds for every
				// use in this form; any other controller type would throw InvalidCastException
				// here.
				return (ProjectReportController)Controller;
			}
			set
			{
				Controller = value;
			}
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="structure">Prime Struktur</param>
		public FormExcelProjectReport(PrimeStructureDescription structure)
		{
			InitializeComponent();
			this.buttonExport.Image = ResourceHelper.GetImage("ExcelExport16");
			this.checkBoxSwitchViews.Image = ResourceHelper.GetImage("ExcelSettings16");
			this.MyController = new ProjectReportController();
			this.ultraToolTipManager1.DisplayStyle = ToolTipDisplayStyle.Standard;

			this.primeStructure = structure;

			// The form hands itself to the selector as editor control; it implements
			// ITemplateEditorControl for ExcelProjectReportTemplateData.
			this.userControlExcelCustomerProjectReportTemplateSelector.TemplateType = "ExcelProjectReport";
			this.userControlExcelCustomerProjectReportTemplateSelector.UsePopUpEditor = false;
			this.userControlExcelCustomerProjectReportTemplateSelector.EditorControl = this;

			// The time range group gets no checkbox and cannot be collapsed, so the date filter
			// cannot be switched off by the user; it is checked in code after loading.
			this.ultraExplorerBarProjects.InvisibleCheckBoxes.Add("timerange");
			this.ultraExplorerBarProjects.UnCollapsable.Add("timerange");

			this.ultraExplorerBarData.Init();
			this.ultraExplorerBarProjects.Init();

			// Hides the OK/Apply/Cancel panel that the designer turns on; the report is started
			// only through the export button.
			this.ShowDialogButtonPanel = false;
		}

		#endregion

		#region protected methods

		/// <summary>
		/// load-Event
		/// </summary>
		/// <param name="e">args</param>
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				this.SetStatusMessage("Daten werden geladen");
				this.ShowLoading = true;

				// Lets the status message and loading indicator paint before the collapse and
				// expansion work below.
				Application.DoEvents();

				// Collapsing every group first means SetExpansion only has to expand the keys
				// saved at closing, so the saved layout replaces the designer's Expanded values.
				this.ultraExplorerBarProjects.Groups.CollapseAll();
				this.ultraExplorerBarData.Groups.CollapseAll();

				this.SetExpansion();

				// Data is loaded on the worker; controls are filled only in
				// OnBackgroundWorkerRunCompleted.
				this.RunBackgroundWorker();

				base.OnLoad(e);
			}
			catch (Exception exception)
			{
				// Any failure during load is reported and the form is closed.
				Globals.HandleException(exception);
				this.Close();
			}
		}

		/// <summary>
		/// overrides OnBackgroundWorkerDoWork
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and only fills the controller, in this order: settings and
			// services, then common data for the employee looked up by the current user id, then
			// the form data.
			this.MyController.Initialize(CacheManager.Instance.PrimeSettings, CacheManager.Instance.UserInfo.Privileges, WebServiceCache.ProjectService, CacheManager.Instance);
			this.MyController.LoadCommonData(new Prime.Entities.Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)));
			this.MyController.LoadFormData();

			base.OnBackgroundWorkerDoWork(sender, e);
		}

		/// <summary>
		/// overrides OnBackgroundWorkerRunCompleted
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Application.DoEvents();
			try
			{
				// After a failed load nothing is built; the base handler in finally reports the
				// error and closes the form.
				if (e.Error != null)
				{
					return;
				}

				//hiding the switch to the excel settings view
				this.checkBoxSwitchViews.Visible = false;
				// The settings switch is hidden just above, so this branch always runs: the export
				// button moves into its place, for example from (329,16) to (489,16), and takes
				// its top-right anchor.
				if (!this.checkBoxSwitchViews.Visible)
				{
					this.buttonExport.Location = this.checkBoxSwitchViews.Location;
					this.buttonExport.Anchor = this.checkBoxSwitchViews.Anchor;
				}

				// The time range group has no visible checkbox, so checking it here keeps the date
				// filter active for the whole session.
				this.ultraExplorerBarProjects.SetCheckState("timerange", CheckState.Checked);
				this.categoryCustomerProjectTree.ActualTree.FillExplorer = true;

				this.ultraTreeStates.ShowCheckBox = true;
				this.ultraTreeFields.ShowCheckBox = true;
				this.ultraTreeOtherRegister.ShowCheckBox = true;
				this.ultraTreeOptions.ShowCheckBox = true;
				this.ultraTreeOptions.AllowCollapse = false;
				this.ultraTreeOptions.ExpansionAndCheckOnSameLevel = true;

				// All four trees are filled between BeginUpdate and the matching EndUpdate calls
				// after the date picker is set up.
				this.ultraTreeStates.BeginUpdate();
				this.ultraTreeFields.BeginUpdate();
				this.ultraTreeOtherRegister.BeginUpdate();
				this.ultraTreeOptions.BeginUpdate();

				//states
				this.ultraTreeStates.Nodes.Clear();
				foreach (ProjektPhaseData projektPhaseData in this.MyController.ProjectPhases.Values)
				{
					// Each phase becomes a node keyed "state" plus its Id, with the phase object
					// as tag. For example Id 3 gives "state3", which template FilterState entries,
					// UpdateTree and ApplyCurrentStateToTemplate map back to 3.
					UltraTreeNode node = this.ultraTreeStates.GetNewNode("state" + projektPhaseData.Id.ToString(), projektPhaseData.Bezeichnung, projektPhaseData, 0);
					this.ultraTreeStates.Nodes.Add(node);
				}
				this.ultraExplorerBarProjects.Groups["state"].Visible = this.MyController.Employee.ProjectReportShowStateRegister;

				this.userControlExcelCustomerProjectReportTemplateSelector.UsePopUpEditor = false;
				this.userControlExcelCustomerProjectReportTemplateSelector.CustomEditorControl = this;
				// Template buttons appear only for users who may alter project report templates;
				// changing the global template needs both that right and the public template
				// right.
				this.userControlExcelCustomerProjectReportTemplateSelector.ShowButtons = this.MyController.Employee.CanAlterProjectReportTemplate;
				this.userControlExcelCustomerProjectReportTemplateSelector.ShowButtonApply = false;
				this.userControlExcelCustomerProjectReportTemplateSelector.ShowButtonsSave = false;
				this.userControlExcelCustomerProjectReportTemplateSelector.MayChangeGlobalTemplate = this.MyController.Employee.CanAlterPublicProjectReportTemplate && this.MyController.Employee.CanAlterProjectReportTemplate;

				// Without the right to alter templates, the column and options bar is hidden: the
				// form shrinks by its width and the projects bar grows by that width plus 5. For
				// example, 304 + 294 + 5 gives 603.
				if (!this.MyController.Employee.CanAlterProjectReportTemplate)
				{
					ultraExplorerBarData.Visible = false;
					this.Width -= ultraExplorerBarData.Width;
					ultraExplorerBarProjects.Width += ultraExplorerBarData.Width + 5;
				}

				// An empty Guid in the settings means no template was stored, so no default id is
				// passed.
				this.userControlExcelCustomerProjectReportTemplateSelector.DefaultId = UserSettings.Default.LastExcelProjectReportTemplate == Guid.Empty ? null : new Guid?(UserSettings.Default.LastExcelProjectReportTemplate);
				this.userControlExcelCustomerProjectReportTemplateSelector.LoadData();

				// Columns are built from the template before the field, register and option trees
				// are initialized from MyController.Columns.
				this.MyController.CreateExcelProjectReportColumnsByTemplate(true);

				// initialisieren
				this.ultraTreeStates.InitializeTree(new List<string>(), true, true, true, true);
				this.ultraTreeFields.InitializeTree(true, this.MyController.Columns);
				this.ultraTreeOtherRegister.InitializeTree(true, this.MyController.Columns);
				this.ultraTreeOptions.InitializeTree(this.MyController.Columns, new List<string>(new string[] { "ActiveGroup", "InActiveGroup", "ShowDaysHours" }), true, true, true, false, true, false);

				this.ultraExplorerBarProjects.Groups["state"].Visible = this.MyController.Employee.ProjectReportShowStateRegister;

				// The project tree is set up with the fixed path flag and the employee's
				// responsible-only setting, and UpdateTree filters it before projects are checked.
				// With a fixed path only that path is checked; otherwise every node starts
				// checked.
				this.categoryCustomerProjectTree.Init(this.primeStructure.HasFixProjectPath, true, false, false, true, this.MyController.Employee.ProjectReportProjectOnlyResponsible, false);
				this.UpdateTree();
				if (this.primeStructure.HasFixProjectPath)
				{
					this.categoryCustomerProjectTree.InitFixPath(this.primeStructure, true, false);
				}
				else
				{
					this.categoryCustomerProjectTree.CheckNodesRecursive(CheckState.Checked);
				}


				this.dateRangePicker.ShowDeactivate = true;
				// Restores the date type stored as an int in OnClosing; both dates then start at
				// the current time.
				this.dateRangePicker.DateState = (DatePartEnum)UserSettings.Default.LastExcelProjectReportDateTypeSelection;
                this.dateRangePicker.DateFrom = DateTime.Now;
                this.dateRangePicker.DateTo = DateTime.Now;

                this.ultraTreeStates.EndUpdate();
				this.ultraTreeFields.EndUpdate();
				this.ultraTreeOtherRegister.EndUpdate();
				this.ultraTreeOptions.EndUpdate();

				// Saved expansion is applied a second time, now that the trees are filled and the
				// state group's visibility is set, followed by a resize of both bars.
				this.SetExpansion();
				this.ultraExplorerBarData.PerformResize();
				this.ultraExplorerBarProjects.PerformResize();
				// Since initialized is still false, ApplyTemplateData leaves the handlers
				// detached, and the RegisterEvents(true) call below attaches them once.
				this.ApplyTemplateData(this.userControlExcelCustomerProjectReportTemplateSelector.SelectedTemplate);

				this.HelpButton = true;
				this.UpdateDialogButtons();
				this.RegisterEvents(true);
				// Reached only if every step above succeeded; on an exception the form is closed
				// instead.
				this.initialized = true;
				this.ShowLoading = false;
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				this.Close();
			}
			finally
			{
				base.OnBackgroundWorkerRunCompleted(sender, e);
			}
		}

		/// <summary>
		/// UpdateDialogButtons
		/// </summary>
		protected override void UpdateDialogButtons()
		{
			// The pivot option only makes sense with the project data register, so it is disabled
			// otherwise.
			this.ultraCheckEditorShowPivotPlannedActual.Enabled = this.ultraCheckEditorShowProjectRegister.Checked;

			// Export needs at least one checked project and at least one register: project data,
			// the state register or the assignment register. With no checked project the button
			// stays disabled whatever else is selected.
			this.buttonExport.Enabled = (this.ultraCheckEditorShowProjectRegister.Checked && this.categoryCustomerProjectTree.CheckedProjects.Count > 0)
				|| (this.ultraTreeOtherRegister.IsChecked("ShowStateRegister") && this.categoryCustomerProjectTree.CheckedProjects.Count > 0)
				|| ((this.ultraTreeOtherRegister.IsChecked("ShowAssignmentRegister") && this.categoryCustomerProjectTree.CheckedProjects.Count > 0));

			base.UpdateDialogButtons();
		}

		/// <summary>
		/// OnClosing
		/// </summary>
		/// <param name="e">args</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			try
			{
				// Without a current template the previously stored id is kept.
				if (this.userControlExcelCustomerProjectReportTemplateSelector.CurrentTemplate != null)
				{
					UserSettings.Default.LastExcelProjectReportTemplate = this.userControlExcelCustomerProjectReportTemplateSelector.CurrentTemplate.Id;
				}

				UserSettings.Default.LastExcelProjectReportDateTypeSelection = (int)this.dateRangePicker.DateState;

				// Expanded group keys of both bars are joined with ';', for example
				// "data;timerange;projects". SetExpansion splits the same string; the six group
				// keys differ between the bars, so each key matches at most one bar.
				string val = string.Empty;
				foreach (UltraExplorerBarGroup group in this.ultraExplorerBarData.Groups)
				{
					if (group.Expanded)
					{
						val += (val == string.Empty ? string.Empty : ";") + group.Key;
					}
				}
				foreach (UltraExplorerBarGroup group in this.ultraExplorerBarProjects.Groups)
				{
					if (group.Expanded)
					{
						val += (val == string.Empty ? string.Empty : ";") + group.Key;
					}
				}

				UserSettings.Default.ExpandedExcelProjectGroups = val;
				// base.OnClosing runs only after the settings are saved; on an exception the error
				// is reported and Close is called.
				UserSettings.Default.Save();

				base.OnClosing(e);
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				this.Close();
			}
		}

		/// <summary>
		/// CheckHasChanged
		/// </summary>
		/// <param name="key">key</param>
		/// <param name="tree">tree</param>
		/// <param name="explorer">explorer</param>
		protected override void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
		{
			try
			{
				// The base handler runs first; the checks below then correct the state it leaves.
				base.CheckHasChanged(key, tree, explorer);

				if (tree != null)
				{
					bool changedOptions = false;
					// At least one of active and inactive customers, and of active and inactive
					// projects, must stay checked. For example, unchecking ShowInActiveCustomer
					// while ShowActiveCustomer is already unchecked re-checks ShowActiveCustomer
					// and forces UpdateTree below.
					if (!this.IsChecked("ShowActiveCustomer") && !this.IsChecked("ShowInActiveCustomer"))
					{
						changedOptions = true;
						this.SetCheckState("ShowActiveCustomer", CheckState.Checked);
					}
					if (!this.IsChecked("ShowActiveProject") && !this.IsChecked("ShowInActiveProject"))
					{
						changedOptions = true;
						this.SetCheckState("ShowActiveProject", CheckState.Checked);
					}
					this.ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowActiveCustomer"), true);
					this.ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowInActiveCustomer"), true);

					// Keys that change which projects are visible refilter the tree; only state0
					// to state9 are named here, and higher state keys are caught by the prefix
					// test further down.
					if (changedOptions || key == "ShowUnPlanned" || key == "ActiveGroup" || key == "ShowActiveCustomer" || key == "ShowActiveProject" || key == "InActiveGroup" || key == "ShowInActiveCustomer" || key == "ShowInActiveProject" || key == "FilterStates" || key == "state0" || key == "state1" || key == "state2" || key == "state3" || key == "state4" || key == "state5" || key == "state6" || key == "state7" || key == "state8" || key == "state9")
					{
						this.UpdateTree();
					}

					// && binds tighter than ||: Description can never be unchecked, and while
					// UseFgRpFirstDontUseFgRpFirst is checked the five effort columns are checked
					// again as soon as one is unchecked.
					if (key == "Description" && !tree.IsChecked(key) ||
						!tree.IsChecked(key) && this.ultraTreeOptions.IsChecked("UseFgRpFirstDontUseFgRpFirst") && (key == "PlannedEffort" || key == "BookedEffort" || key == "FgR" || key == "FgRp" || key == "Offset"))
					{
						tree.SetCheckState(key, CheckState.Checked, true);
						this.SetNodeVisibility(key, tree, null);
					}

					// For report columns, node visibility is refreshed and the parent node's check
					// state recomputed from its children.
					if (this.MyController.Columns.ContainsKey(key))
					{
						this.SetNodeVisibility(key, tree, null);
						tree.VerifyParentNodeCheckState(tree.GetNodeByKey(key), true);
					}

					// Changes in the project tree do not mark the template as changed; changes in
					// every other tree do.
					if (tree.Name != this.categoryCustomerProjectTree.ActualTree.Name)
					{
						this.RaiseTaskChanged();
					}

					this.ApplyOptions();
					// This prefix test also matches state keys above 9 and keys starting with
					// "Active", so one call can update the tree twice.
					if (key.StartsWith("state") || key.StartsWith("Active") || key == "InActive" || key == "ActiveInActive" || key == "ShowOnlyPlannedProjects")
					{
						this.UpdateTree();
					}
					this.ApplyOptions();
					this.UpdateDialogButtons();
				}
			}
			catch (Exception exception)
			{
				// Unlike most handlers here, an error in this method is reported without closing
				// the form.
				Globals.HandleException(exception);
			}
		}

		/// <summary>
		/// VerifyParentNodeCheckState
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		protected override void VerifyParentNodeCheckState(object sender, NodeEventArgs e)
		{
			base.VerifyParentNodeCheckState(sender, e);

			// Keeps the three calculation options exclusive before their visibility is refreshed
			// below.
			this.VerifySpecialNodes(e.TreeNode);

			// Each option's visibility is refreshed only when it is both a controller column and a
			// node in the tree that raised the event.
			if (this.MyController.Columns.ContainsKey("UseFgRpFirstDontUseFgRpFirst") && e.TreeNode.Control.GetNodeByKey("UseFgRpFirstDontUseFgRpFirst") != null)
			{
				this.SetNodeVisibility("UseFgRpFirstDontUseFgRpFirst", (BaseCheckboxTree)e.TreeNode.Control.Parent, null);
			}
			if (this.MyController.Columns.ContainsKey("UseFgr") && e.TreeNode.Control.GetNodeByKey("UseFgr") != null)
			{
				this.SetNodeVisibility("UseFgr", (BaseCheckboxTree)e.TreeNode.Control.Parent, null);
			}
			if (this.MyController.Columns.ContainsKey("DontUseFgRpFirst") && e.TreeNode.Control.GetNodeByKey("DontUseFgRpFirst") != null)
			{
				this.SetNodeVisibility("DontUseFgRpFirst", (BaseCheckboxTree)e.TreeNode.Control.Parent, null);
			}
			if (this.MyController.Columns.ContainsKey("UseFgRpFirst") && e.TreeNode.Control.GetNodeByKey("UseFgRpFirst") != null)
			{
				this.SetNodeVisibility("UseFgRpFirst", (BaseCheckboxTree)e.TreeNode.Control.Parent, null);
			}

			this.ApplyOptions();
		}

		#endregion protected methods

		#region private methods

		/// <summary>
		/// ExcelReport
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void ExcelReport(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();

				this.SetStatusMessage("Erstelle Projektübersicht ...");
                                           
                // The current state is written into the selected template before the pivot check,
                // so it is stored even when the warning below ends the export.
                this.ApplyCurrentStateToTemplate(this.userControlExcelCustomerProjectReportTemplateSelector.SelectedTemplate);

                // A pivot needs the PlannedEffort column; the warning returns early and the
                // finally block still restores the form through MakeReady.
                if (this.ultraCheckEditorShowPivotPlannedActual.CheckState == CheckState.Checked && !this.ultraTreeFields.IsChecked("PlannedEffort"))
				{
					MessageBox.Show(this, "Für einen Pivot muss mindesten die Spalte 'Aufwand laut Planung (Plan ZE)' in den Projektdaten ausgewählt sein.", "Pivot Erzeugung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				this.MyController.Template = this.userControlExcelCustomerProjectReportTemplateSelector.SelectedTemplate;

				// Columns are rebuilt from the just-updated template, and the checked projects are
				// handed over before the report is created.
				this.MyController.CreateExcelProjectReportColumnsByTemplate(false);
				this.MyController.Projects = this.categoryCustomerProjectTree.CheckedProjects;


				this.MyController.CreateReport();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
			}
			finally
			{
				// Runs after success, error and early return alike.
				this.MakeReady();
			}
		}


		/// <summary>
		/// OnButtonClose
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void OnButtonClose(object sender, System.EventArgs e)
		{
			try
			{
				this.OnButtonCancelClicked();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				this.Close();
			}
		}

		/// <summary>
		/// HelpButtonClicked
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void FormExcelProjectReportHelpButtonClicked(Object sender, CancelEventArgs e)
		{
			// Cancelling the event stops the default help handling; the form's own help dialog
			// opens modally instead.
			e.Cancel = true;

			FormHelpExcelProjectReport formHelp = new FormHelpExcelProjectReport();
			formHelp.ShowDialog(this);
		}

		/// <summary>
		/// UltraCheckEditorFixPathCheckedChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void UltraCheckEditorFixPathCheckedChanged(object sender, EventArgs e)
		{
			this.UpdateTree();
		}

		/// <summary>
		/// CategoryCustomerProjectTreeValueChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void CategoryCustomerProjectTreeValueChanged(object sender, EventArgs e)
		{
			this.UpdateDialogButtons();
		}

		/// <summary>
		/// DateRangePickerValueChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void DateRangePickerValueChanged(object sender, EventArgs e)
		{
			try
			{
				// A new date range changes which projects qualify, so the project tree is filtered
				// again.
				this.UpdateTree();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				this.Close();
			}
		}

		/// <summary>
		/// UltraCheckEditorHandler
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void UltraCheckEditorHandler(object sender, EventArgs e)
		{
			try
			{
				// Any checkbox change marks the template as changed and refreshes the dialog
				// buttons.
				this.RaiseTaskChanged();
				if ((sender as UltraCheckEditor) != null && (sender as UltraCheckEditor).Name == "ultraCheckEditorFilterTime")
				{
					this.UpdateTree();
				}
				// Checking the pivot option turns on the PlannedEffort column, which ExcelReport
				// requires for a pivot.
				if ((sender as UltraCheckEditor) != null && (sender as UltraCheckEditor).Name == "ultraCheckEditorShowPivotPlannedActual" && this.ultraCheckEditorShowPivotPlannedActual.CheckState == CheckState.Checked && !this.ultraTreeFields.IsChecked("PlannedEffort"))
				{
					this.ultraTreeFields.SetCheckState("PlannedEffort", CheckState.Checked, true);
				}
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				this.Close();
			}
		}

		/// <summary>
		/// RegisterEvents
		/// </summary>
		/// <param name="register">register</param>
		private void RegisterEvents(bool register)
		{
			if (register)
			{
				// Detaching first means a repeated register call never attaches a handler twice;
				// removal with a new delegate works because delegates compare equal by target and
				// method.
				this.RegisterEvents(false);
			}
			this.dateRangePicker.RegisterEvents(register);
			this.Register(register);

			if (register)
			{
				this.HelpButtonClicked += new CancelEventHandler(this.FormExcelProjectReportHelpButtonClicked);
				this.categoryCustomerProjectTree.ValueChanged += new EventHandler(this.CategoryCustomerProjectTreeValueChanged);
				this.dateRangePicker.ValueChanged += new EventHandler(this.DateRangePickerValueChanged);
				this.buttonExport.Click += new EventHandler(ExcelReport);

				this.ultraCheckEditorShowPivotPlannedActual.CheckedChanged += new EventHandler(this.UltraCheckEditorHandler);
				this.ultraCheckEditorShowProjectRegister.CheckedChanged += new EventHandler(this.UltraCheckEditorHandler);
			}
			else
			{
				this.HelpButtonClicked -= new CancelEventHandler(this.FormExcelProjectReportHelpButtonClicked);
				this.categoryCustomerProjectTree.ValueChanged -= new EventHandler(this.CategoryCustomerProjectTreeValueChanged);
				this.dateRangePicker.ValueChanged -= new EventHandler(this.DateRangePickerValueChanged);
				this.buttonExport.Click -= new EventHandler(ExcelReport);

				this.ultraCheckEditorShowPivotPlannedActual.CheckedChanged -= new EventHandler(this.UltraCheckEditorHandler);
				this.ultraCheckEditorShowProjectRegister.CheckedChanged -= new EventHandler(this.UltraCheckEditorHandler);
			}
		}

		/// <summary>
		/// RaiseTaskChanged
		/// </summary>
		private void RaiseTaskChanged()
		{
			// Notifies listeners that the template details changed, passing false.
			if (this.TemplateDetailsChanged != null)
				this.TemplateDetailsChanged(this, false);

			// Always true, so every call turns on tooltips in all four trees and enables the
			// tooltip manager.
			Boolean newValue = true;
			this.ultraTreeOptions.ShowToolTips = newValue;
			this.ultraTreeStates.ShowToolTips = newValue;
			this.ultraTreeFields.ShowToolTips = newValue;
			this.ultraTreeOtherRegister.ShowToolTips = newValue;
			this.ultraToolTipManager1.Enabled = newValue;

			this.UpdateDialogButtons();
		}

		/// <summary>
		/// VerifySpecialNodes
		/// </summary>
		/// <param name="node">node</param>
		private void VerifySpecialNodes(UltraTreeNode node)
		{
			// UseFgr, DontUseFgRpFirst and UseFgRpFirst act as one choice under the parent
			// UseFgRpFirstDontUseFgRpFirst. Checking the parent resets the choice to UseFgr, and
			// the parent ends Indeterminate when the EntryPercent setting is on, Checked
			// otherwise.
			if (node.Key == "UseFgRpFirstDontUseFgRpFirst" && this.ultraTreeOptions.IsCheckedOrInDeterminate(node.Key))
			{
				this.ultraTreeOptions.SetCheckState("UseFgr", CheckState.Checked, true);
				this.ultraTreeOptions.SetCheckState("DontUseFgRpFirst", CheckState.Unchecked, true);
				this.ultraTreeOptions.SetCheckState("UseFgRpFirst", CheckState.Unchecked, true);
				this.ultraTreeOptions.SetCheckState(node.Key, CacheManager.Instance.PrimeSettings.EntryPercent ? CheckState.Indeterminate : CheckState.Checked, true);
			}
			else if (this.ultraTreeOptions.IsChecked(node.Key))
			{
				if (node.Key == "UseFgr")
				{
					// The two assignments depend on each other in order. When UseFgr is checked,
					// DontUseFgRpFirst becomes unchecked, and UseFgRpFirst then also becomes
					// unchecked because UseFgr is checked, leaving only UseFgr.
					this.ultraTreeOptions.SetCheckState("DontUseFgRpFirst", this.ultraTreeOptions.IsChecked("UseFgRpFirst") || this.ultraTreeOptions.IsChecked("UseFgr") ? CheckState.Unchecked : CheckState.Checked, true);
					this.ultraTreeOptions.SetCheckState("UseFgRpFirst", this.ultraTreeOptions.IsChecked("DontUseFgRpFirst") || this.ultraTreeOptions.IsChecked("UseFgr") ? CheckState.Unchecked : CheckState.Checked, true);
					this.ultraTreeOptions.SetCheckState("UseFgRpFirstDontUseFgRpFirst", CacheManager.Instance.PrimeSettings.EntryPercent ? CheckState.Indeterminate : CheckState.Checked, true);
				}
				if (node.Key == "DontUseFgRpFirst")
				{
					this.ultraTreeOptions.SetCheckState("UseFgRpFirst", this.ultraTreeOptions.IsChecked("DontUseFgRpFirst") || this.ultraTreeOptions.IsChecked("UseFgr") ? CheckState.Unchecked : CheckState.Checked, true);
					this.ultraTreeOptions.SetCheckState("UseFgr", this.ultraTreeOptions.IsChecked("UseFgRpFirst") || this.ultraTreeOptions.IsChecked("DontUseFgRpFirst") ? CheckState.Unchecked : CheckState.Checked, true);
					this.ultraTreeOptions.SetCheckState("UseFgRpFirstDontUseFgRpFirst", CacheManager.Instance.PrimeSettings.EntryPercent ? CheckState.Indeterminate : CheckState.Checked, true);
				}
				if (node.Key == "UseFgRpFirst")
				{
					// Same pattern for UseFgRpFirst: UseFgr is unchecked first, then
					// DontUseFgRpFirst, since UseFgRpFirst is checked in both conditions.
					this.ultraTreeOptions.SetCheckState("UseFgr", this.ultraTreeOptions.IsChecked("UseFgRpFirst") || this.ultraTreeOptions.IsChecked("DontUseFgRpFirst") ? CheckState.Unchecked : CheckState.Checked, true);
					this.ultraTreeOptions.SetCheckState("DontUseFgRpFirst", this.ultraTreeOptions.IsChecked("UseFgRpFirst") || this.ultraTreeOptions.IsChecked("UseFgr") ? CheckState.Unchecked : CheckState.Checked, true);
					this.ultraTreeOptions.SetCheckState("UseFgRpFirstDontUseFgRpFirst", CacheManager.Instance.PrimeSettings.EntryPercent ? CheckState.Indeterminate : CheckState.Checked, true);
				}
			}
		}

		/// <summary>
		/// Runs only when the fields tree has a PlannedEffort node and then expects BookedEffort,
		/// FgR, FgRp and Offset to exist too. The five columns are disabled only while the parent
		/// option is fully checked, but forced checked and visible when it is checked or
		/// indeterminate, so in the indeterminate state they are checked yet stay enabled.
		/// </summary>
		private void ApplyOptions()
		{
			if (this.ultraTreeFields.GetNodeByKey("PlannedEffort") != null)
			{
				this.ultraTreeFields.GetNodeByKey("PlannedEffort").Enabled = !this.ultraTreeOptions.IsChecked("UseFgRpFirstDontUseFgRpFirst");
				this.ultraTreeFields.GetNodeByKey("BookedEffort").Enabled = !this.ultraTreeOptions.IsChecked("UseFgRpFirstDontUseFgRpFirst");
				this.ultraTreeFields.GetNodeByKey("FgR").Enabled = !this.ultraTreeOptions.IsChecked("UseFgRpFirstDontUseFgRpFirst");
				this.ultraTreeFields.GetNodeByKey("FgRp").Enabled = !this.ultraTreeOptions.IsChecked("UseFgRpFirstDontUseFgRpFirst");
				this.ultraTreeFields.GetNodeByKey("Offset").Enabled = !this.ultraTreeOptions.IsChecked("UseFgRpFirstDontUseFgRpFirst");

				if (this.ultraTreeOptions.IsCheckedOrInDeterminate("UseFgRpFirstDontUseFgRpFirst"))
				{
					this.ultraTreeFields.SetCheckState("PlannedEffort", CheckState.Checked, true);
					this.ultraTreeFields.SetCheckState("BookedEffort", CheckState.Checked, true);
					this.ultraTreeFields.SetCheckState("FgR", CheckState.Checked, true);
					this.ultraTreeFields.SetCheckState("FgRp", CheckState.Checked, true);
					this.ultraTreeFields.SetCheckState("Offset", CheckState.Checked, true);

					this.SetNodeVisibility("PlannedEffort", this.ultraTreeFields, null);
					this.SetNodeVisibility("BookedEffort", this.ultraTreeFields, null);
					this.SetNodeVisibility("FgR", this.ultraTreeFields, null);
					this.SetNodeVisibility("FgRp", this.ultraTreeFields, null);
					this.SetNodeVisibility("Offset", this.ultraTreeFields, null);
				}
			}
		}

		/// <summary>
		/// UpdateTree
		/// </summary>
		private void UpdateTree()
		{
			List<int> projektPhaseIds = new List<int>();
			foreach (UltraTreeNode node in this.ultraTreeStates.Nodes)
			{
				// && binds tighter than ||: when the employee hides the state register, every
				// phase id is collected whatever its check state; otherwise only checked state
				// nodes count. For example, a hidden register with three phases passes all three
				// ids.
				if (this.MyController.Employee != null && !this.MyController.Employee.ProjectReportShowStateRegister || (node.Key.StartsWith("state") && this.ultraTreeStates.IsChecked(node.Key)))
				{
					if (node.Tag is ProjektPhaseData)
					{
						projektPhaseIds.Add(((ProjektPhaseData)node.Tag).Id);
					}
				}
			}

			// Projects are filtered by the collected phase ids, the customer and project activity
			// options, the date range and, negated, ShowUnPlanned.
			this.categoryCustomerProjectTree.SetVisibility(projektPhaseIds, this.IsChecked("ShowDirectBookings"), this.IsChecked("ShowActiveCustomer"), this.IsChecked("ShowActiveProject"), this.IsChecked("ShowInActiveCustomer"), this.IsChecked("ShowInActiveProject"), this.dateRangePicker.DateFrom, this.dateRangePicker.DateTo, false, !this.IsChecked("ShowUnPlanned"), false, false, false, false);
			this.ultraExplorerBarData.PerformResize();

			this.UpdateDialogButtons();
		}

		/// <summary>
		/// SetExpansion
		/// </summary>
		private void SetExpansion()
		{
			// Only expands; callers collapse beforehand where needed. Each saved key is applied to
			// whichever bar has a group with that key.
			foreach (string group in UserSettings.Default.ExpandedExcelProjectGroups.Split(new char[] { ';' }))
			{
				if (this.ultraExplorerBarProjects.Groups.Exists(group))
				{
					this.ultraExplorerBarProjects.Groups[group].Expanded = true;
				}
			}
			foreach (string group in UserSettings.Default.ExpandedExcelProjectGroups.Split(new char[] { ';' }))
			{
				if (this.ultraExplorerBarData.Groups.Exists(group))
				{
					this.ultraExplorerBarData.Groups[group].Expanded = true;
				}
			}

		}

		/// <summary>
		/// CreateDefault
		/// </summary>
		/// <returns>template</returns>
		public static Template<ExcelProjectReportTemplateData> StaticCreateDefault()
		{
			// Each call creates a new id; UserId stays null. FilterState "0;1;2;3;4;5;6;7" checks
			// state0 to state7 when applied, as far as those nodes exist. No columns are set here;
			// CreateDefault adds them.
			Template<ExcelProjectReportTemplateData> template = new Template<ExcelProjectReportTemplateData>();
			template.Id = Guid.NewGuid();
			template.Name = "Standard";
			template.UserId = null;
			template.TemplateItem = new ExcelProjectReportTemplateData();
			template.TemplateItem.FilterState = "0;1;2;3;4;5;6;7";
			template.TemplateItem.ShowProjectRegister = true;

			return template;
		}

		/// <summary>
		/// CreateDefault
		/// </summary>
		/// <returns>templte</returns>
		public Template<ExcelProjectReportTemplateData> CreateDefault()
		{
			Template<ExcelProjectReportTemplateData> template = StaticCreateDefault();
			// Columns and column views come from the controller's default report template for the
			// current user, so this needs the controller created in the constructor.
			ReportTemplate reportTemplate = this.MyController.ApplyDefaultColumnsForReport("ExcelProjectReportTemplateDefault", CacheManager.Instance.UserInfo.Id, WebServiceCache.TemplateService);
			template.TemplateItem.Columns = reportTemplate.Columns;
			template.TemplateItem.ColumnViews = reportTemplate.ColumnViews;

			return template;
		}

		/// <summary>
		/// ApplyTemplateData
		/// </summary>
		/// <param name="templateItem">ExcelProjectReportTemplateData</param>
		public void ApplyTemplateData(ExcelProjectReportTemplateData templateItem)
		{
			try
			{
				// Detaches the handlers attached in RegisterEvents so the check changes below do
				// not run this form's handlers one by one.
				this.RegisterEvents(false);

				this.MyController.Template = templateItem;
				this.MyController.CreateExcelProjectReportColumnsByTemplate(true);

				// All three trees are cleared before the template's checks are applied, so nothing
				// from the previous template remains.
				this.ultraTreeFields.CheckNodesRecursive(CheckState.Unchecked);
				this.ultraTreeOptions.CheckNodesRecursive(CheckState.Unchecked);
				this.ultraTreeOtherRegister.CheckNodesRecursive(CheckState.Unchecked);
				this.ApplyTemplateToBaseControls();

				// Entries without a matching node are ignored. For example "0;3;" checks state0
				// and state3; the empty last entry gives "state", which no node key equals. A null
				// FilterState throws and ends in the catch, which closes the form.
				string[] states = templateItem.FilterState.Split(new char[] { ';' });
				this.ultraTreeStates.CheckNodesRecursive(CheckState.Unchecked);
				foreach (string state in states)
				{
					if (this.ultraTreeStates.Nodes.Exists("state" + state))
					{
						this.ultraTreeStates.SetCheckState("state" + state, CheckState.Checked, true);
					}
				}
				this.ultraTreeOptions.VerifyParentNodeCheckState(this.ultraTreeOptions.GetNodeByKey("Active"), true);

				this.ultraCheckEditorShowProjectRegister.Checked = templateItem.ShowProjectRegister;
				this.ultraCheckEditorShowPivotPlannedActual.Checked = templateItem.ShowPivotPlannedActual;

				this.ApplyOptions();
				this.UpdateTree();
				this.UpdateDialogButtons();

				// During loading initialized is still false, so OnBackgroundWorkerRunCompleted
				// attaches the handlers itself.
				if (this.initialized)
				{
					this.RegisterEvents(true);
				}
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				this.Close();
			}
		}

		/// <summary>
		/// ApplyCurrentStateToTemplate
		/// </summary>
		/// <param name="templateItem">ExcelProjectReportTemplateData</param>
		public void ApplyCurrentStateToTemplate(ExcelProjectReportTemplateData templateItem)
		{
			try
			{
				// Writes into the passed template item in place.
				this.ApplyCurrentViewStateToTemplate();

				templateItem.FilterState = string.Empty;
				foreach (UltraTreeNode node in this.ultraTreeStates.Nodes)
				{
					// Same rule as UpdateTree: with a hidden state register every state node is
					// stored. Each entry ends with ';', so checked state0 and state3 give "0;3;".
					if (this.MyController.Employee != null && !this.MyController.Employee.ProjectReportShowStateRegister
						|| (node.Key.StartsWith("state") && this.ultraTreeStates.IsChecked(node.Key)))
					{
						templateItem.FilterState += node.Key.Replace("state", string.Empty) + ";";
					}
				}

				templateItem.ShowProjectRegister = this.ultraCheckEditorShowProjectRegister.Checked;
				templateItem.ShowPivotPlannedActual = this.ultraCheckEditorShowPivotPlannedActual.Checked;

				// Both lists are replaced and then filled in the same column order, so index i in
				// Columns and in ColumnViews describes the same column.
				templateItem.Columns = new List<ReportColumnTemplateData>();
				templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();
				if (this.MyController != null && this.MyController.Columns != null)
				{
					foreach (KeyValuePair<string, ReportColumnTemplateView> pair in this.MyController.Columns)
					{
						templateItem.Columns.Add(pair.Value.InternalBaseData);
						templateItem.ColumnViews.Add(pair.Value.InternalData);
					}
				}
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception);
				this.Close();
			}
		}

		/// <summary>
		/// ApplyTemplateToControl
		/// </summary>
		/// <param name="templateItem">templateItem</param>
		/// <param name="sortForClient">sort</param>
		public void ApplyTemplateToControl(ExcelProjectReportTemplateData templateItem, bool sortForClient)
		{
		}

		#endregion private methods

		#region ITemplateEditorControl Members

		/// <summary>
		/// OnTemplateDetailsChanged-Event
		/// </summary>
		public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

		#endregion
	}
}
