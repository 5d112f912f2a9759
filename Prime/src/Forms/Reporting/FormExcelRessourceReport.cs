/*
 * Shows a dialog that sets up and runs an Excel resource report, and acts as the editor for its
 * own report templates. The constructor only stores the caller's structure, dates and source and
 * prepares the template selector and explorer bars. OnLoad starts a background worker that creates
 * and loads the controller, and the completion handler then builds the option trees, applies the
 * selected template twice around setting the period, and checks the employees and projects. After
 * that, checkbox and date changes go through CheckHasChanged or DateRangePickerValueChanged into
 * UpdateTree, which filters the project and employee trees, and UpdateDialogButtons, which enables
 * export. ExcelReport turns the checked ids into a row filter, writes the on-screen state back
 * into the selected template, and calls the controller's CreateReport. OnClosing saves the
 * template, date type and open groups, and SetExpansion reads them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Prime;
using Infragistics.Win.UltraWinExplorerBar;
using Prime.Client.Controls;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Client.Properties;

namespace Prime.Client.Forms.Reporting
{
    /// <summary>
    /// Report dialog that doubles as the template editor for its own template selector, so template
    /// loads and saves go through ApplyTemplateData and ApplyCurrentStateToTemplate below.
    /// </summary>
    public class FormExcelRessourceReport : BaseReport, ITemplateEditorControl<ExcelRessourcesReportTemplateData>
    {
        /// <summary>
        /// Typed view of the base Controller; the cast fails if Controller holds any other
        /// controller type.
        /// </summary>
        RessourcesReportController MyController { get { return (RessourcesReportController)Controller; } set { Controller = value; } }

        /// <summary>
        /// True whenever the dialog was opened from a caller (any source other than None); only
        /// then are the passed start and finish dates used.
        /// </summary>
        private readonly bool hasDefault;

        /// <summary>
        /// Decides three things: whether the fixed project path fetches its period from the server,
        /// which date type the picker starts on, and whether there are caller dates for
        /// ButtonApplyDateClick.
        /// </summary>
        private readonly RessourceReportCallSource callingSource;
        /// <summary>
        /// Caller-supplied period; may be replaced in OnBackgroundWorkerRunCompleted by the span of
        /// the fixed project path.
        /// </summary>
        private DateTime? defaultStartDate;
        /// <summary>
        /// When null, the picker keeps whatever DateTo it already has, both on load and in
        /// ButtonApplyDateClick.
        /// </summary>
        private DateTime? defaultFinishDate;
        /// <summary>
        /// Stays false until the first date range is set, so the first ApplyTemplateData call does
        /// not filter the trees with the designer's placeholder dates.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Holds the fixed path the dialog was opened for. Ids of -1 mean unset, and
        /// HasFixProjectPath and HasFixEmployeePath decide whether the trees are pinned to that
        /// path or start fully checked.
        /// </summary>
        private PrimeStructureDescription primeStructure;

        /// <summary>
        /// Only stores context and configures controls. No controller exists yet; it is created on
        /// the worker thread in OnBackgroundWorkerDoWork, so nothing here may read MyController.
        /// </summary>
        public FormExcelRessourceReport(PrimeStructureDescription structure, DateTime? startDate, DateTime? finishDate,
                                        RessourceReportCallSource callingSource)
        {
            // Must run first, because every statement below uses controls that it creates.
            InitializeComponent();

            buttonExport.Image = ResourceHelper.GetImage("ExcelExport16");
            checkBoxSwitchViews.Image = ResourceHelper.GetImage("ExcelSettings16");

            // An Other source means no preset period, so the picker falls back to today and the last
            // saved date type.
            this.hasDefault = !(callingSource == RessourceReportCallSource.Other);

            this.defaultStartDate = startDate;
            this.defaultFinishDate = finishDate;
            this.callingSource = callingSource;
            this.primeStructure = structure;

            String resourceLabel = String.Empty;
            // InitializeComponent sets ShowDialogButtonPanel to true, so it is switched off
            // afterwards to hide the base dialog's OK/Apply/Cancel panel; the export button is the
            // action here.
            ShowDialogButtonPanel = false;
            // For a direct call the label follows the most specific fixed level: project, then
            // customer, then category, then area; ids of -1 mean the level is not set.
            if (this.callingSource == RessourceReportCallSource.Tree)
            {
                if (this.primeStructure.ProjectId > -1)
                {
                    resourceLabel = "Vom Projekt übernehmen";
                }
                else if (this.primeStructure.CustomerId > -1)
                {
                    resourceLabel = "Vom Kunden übernehmen";
                }
                else if (this.primeStructure.CategoryId > -1)
                {
                    resourceLabel = "Von Kategorie übernehmen";
                }
                else if (this.primeStructure.Area != String.Empty)
                {
                    resourceLabel = "Von Bereich übernehmen";
                }
            }
            else
            {
                resourceLabel = this.callingSource == RessourceReportCallSource.Project
                                    ? "Vom Projekt übernehmen"
                                    : this.callingSource == RessourceReportCallSource.ProjectTasks
                                          ? "Von Vorgang übernehmen"
                                          : String.Empty;
            }


            // The selector uses this string to pick which kind of stored template it loads and
            // saves.
            userControlExcelRessourcesReportTemplateSelector.TemplateType = "ExcelRessourcesReport";
            userControlExcelRessourcesReportTemplateSelector.UsePopUpEditor = false;
            // With this form as the editor, loading a template calls ApplyTemplateData and saving
            // one calls ApplyCurrentStateToTemplate on this form.
            userControlExcelRessourcesReportTemplateSelector.EditorControl = this;

            // The time range group is always checked and can't be collapsed, because every export
            // needs a period.
            ultraExplorerBarOptions.InvisibleCheckBoxes.Add("timerange");
            ultraExplorerBarOptions.UnCollapsable.Add("timerange");
            // Init runs after both lists are filled so that the hidden checkbox and the
            // non-collapsible group take effect.
            ultraExplorerBarOptions.Init();

            // The data bar is initialised with the InvisibleCheckBoxes and UnCollapsable lists
            // loaded from the resources in InitializeComponent.
            ultraExplorerBarData.Init();

            ShowDialogButtonPanel = false;
        }

        #region Events

        /// <summary>
        /// Only prepares the UI and starts loading. The data arrives later in
        /// OnBackgroundWorkerRunCompleted, so the form is visible with the loading state until
        /// then.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                this.SetStatusMessage("Daten werden geladen");
                this.ShowLoading = true;
                // Pumps pending messages so the status text and loading indicator paint before the
                // groups are rebuilt and the worker starts.
                Application.DoEvents();

                // Start fully collapsed so only the groups saved in the user settings end up open.
                this.ultraExplorerBarData.Groups.CollapseAll();
                this.ultraExplorerBarOptions.Groups.CollapseAll();

                // Opens the groups listed in the saved setting. It runs again once the trees are
                // built.
                SetExpansion();

                // Starts the worker before base.OnLoad, so loading overlaps with the rest of form
                // startup.
                RunBackgroundWorker();
                base.OnLoad(e);
            }
            catch(Exception ex)
            {
                // A failure this early reports the exception and closes the dialog instead of
                // showing a half-built form.
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Runs on the worker thread: builds the controller and loads its data without touching
        /// controls. A failure reaches the completion handler as e.Error.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // A new controller on every load; MyController's setter stores it in the base
            // Controller.
            MyController = new RessourcesReportController();
            // Initialize has to come before LoadFormData, because LoadFormData works with these
            // caches and service proxies.
            MyController.Initialize(CacheManager.Instance, WebServiceCache.AbsenceService, WebServiceCache.WorkFreeDayService, 
                WebServiceCache.ReportService, WebServiceCache.ProjectService, WebServiceCache.EmployeeService);
            // The Employee built here from the cached record of the logged-in user is what all
            // later permission checks read: template buttons, status register, column settings and
            // the project-responsibility flag.
            MyController.LoadFormData(CacheManager.Instance.PrimeSettings, CacheManager.Instance.UserInfo.Privileges, new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)));
             // The base worker handling runs only after the load succeeds; an exception thrown
             // above skips it and reaches the completion handler as e.Error.
             base.OnBackgroundWorkerDoWork(sender, e);
        }

        /// <summary>
        /// Runs on the UI thread once data is loaded; the order below matters, because templates,
        /// trees and dates depend on each other.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // After a failed load nothing is built; the base handler in finally reports the
                // error and closes the form.
                if (e.Error != null)
                {
                    return;
                }

                // The switch-views button is never shown here, so the export button takes its
                // place and anchor.
                checkBoxSwitchViews.Visible = false;
                if (!checkBoxSwitchViews.Visible)
                {
                    buttonExport.Location = checkBoxSwitchViews.Location;
                    buttonExport.Anchor = checkBoxSwitchViews.Anchor;
                }

                // The designer creates every tree without checkboxes; they are turned on only
                // here, after loading succeeds.
                this.ultraTreeOptions.ShowCheckBox = true;
                this.ultraTreeAdditionalSheets.ShowCheckBox = true;

                this.ultraTreeOptions.AllowCollapse = false;
                ultraTreeOptions.ExpansionAndCheckOnSameLevel = true;
                this.ultraTreeRessourceFields.ShowCheckBox = true;
                this.ultraTreeAssignmentFields.ShowCheckBox = true;

                this.ultraTreeStates.ShowCheckBox = true;
                // The states tree is a flat list of phases, so collapsing is switched off.
                this.ultraTreeStates.AllowCollapse = false;

                // The timerange group's checkbox is hidden, so it is set checked in code to keep
                // the group active.
                this.ultraExplorerBarOptions.SetCheckState("timerange", CheckState.Checked);
                // The status register only appears for employees allowed to see it; otherwise
                // UpdateTree treats every phase as selected.
                this.ultraExplorerBarOptions.Groups["state"].Visible = ((RessourcesReportController)Controller).Employee.RessourceReportShowStateRegister;
                // Cleared so the phase list always matches the controller's ProjectPhases from
                // this load.
                this.ultraTreeStates.Nodes.Clear();
                foreach (var phase in this.MyController.ProjectPhases.Values)
                {
                    // Node keys are "state" plus the phase id; ApplyTemplateData,
                    // ApplyCurrentStateToTemplate and UpdateTree all depend on this prefix.
                    UltraTreeNode node = this.ultraTreeStates.GetNewNode("state" + phase.Id.ToString(), phase.Bezeichnung, phase, 0);
                    this.ultraTreeStates.Nodes.Add(node);
                }
                // An empty key list is passed here, while the option trees below pass their fixed
                // key lists.
                this.ultraTreeStates.InitializeTree(new List<string>(), true, true, true, true);

                this.userControlExcelRessourcesReportTemplateSelector.UsePopUpEditor = false;
                this.userControlExcelRessourcesReportTemplateSelector.CustomEditorControl = this;
                // Users without the right to change templates get no selector buttons, so they can
                // use templates but can't edit them.
                this.userControlExcelRessourcesReportTemplateSelector.ShowButtons = ((RessourcesReportController)Controller).Employee.CanAlterRessourceReportTemplate;
                this.userControlExcelRessourcesReportTemplateSelector.ShowButtonApply = false;
                this.userControlExcelRessourcesReportTemplateSelector.ShowButtonsSave = false;
                // Changing shared templates needs both privileges: the public-template right alone
                // is not enough.
                this.userControlExcelRessourcesReportTemplateSelector.MayChangeGlobalTemplate =
                    ((RessourcesReportController)Controller).Employee.CanAlterPublicRessourceOverviewReportTemplate && 
                    ((RessourcesReportController)Controller).Employee.CanAlterRessourceReportTemplate;

                // Guid.Empty in the settings means no template was saved yet; null lets the
                // selector choose its own default.
                this.userControlExcelRessourcesReportTemplateSelector.DefaultId =
                    Properties.UserSettings.Default.LastExcelRessourcesReportTemplate == Guid.Empty
                    ? (Guid?)null
                    : Properties.UserSettings.Default.LastExcelRessourcesReportTemplate;
                // Must run after DefaultId is set so that the saved template can be preselected.
                // It fills SelectedTemplate, which the next statements read.
                userControlExcelRessourcesReportTemplateSelector.LoadData();
                // The controller needs the template before it can build its columns, and the
                // option trees below read those columns.
                Controller.Template = this.userControlExcelRessourcesReportTemplateSelector.SelectedTemplate;


                // Columns are built here with true; ExcelReport rebuilds them with false after
                // copying the screen state into the template.
                MyController.CreateExcelRessourceReportColumnsByTemplate(true);

                // The project tree is initialised here because CheckedProjects is read just below
                // for the server date lookup. The employee's responsibility flag limits which
                // projects the tree offers.
                this.categoryCustomerProjectTree.Init(this.primeStructure.HasFixProjectPath, true, false, false, true, ((RessourcesReportController)Controller).Employee.ResourceReportProjectOnlyResponsible, false);
                this.categoryCustomerProjectTree.ActualTree.FillExplorer = true;
                this.employeeTree.ActualTree.FillExplorer = true;

                // With a fixed project path on a direct call, the period is taken from the server
                // for the checked project ids, sent as a comma list such as "12,15,40"; a missing
                // date becomes now.
                if (this.primeStructure.HasFixProjectPath && this.callingSource == RessourceReportCallSource.Tree)
                {
                    String projectIds = String.Empty;
                    foreach (int projectId in this.categoryCustomerProjectTree.CheckedProjects)
                    {
                        projectIds += (projectIds == String.Empty ? String.Empty : ",") + projectId.ToString();
                    }
                    // A single service call returns the span for all checked projects together,
                    // not one span per project.
                    List<DateTime?> dateList = WebServiceCache.ReportService.GetDate(projectIds);

                    // GetDate is expected to return at least two entries, start then finish.
                    this.defaultStartDate = (dateList[0].HasValue ? dateList[0] : DateTime.Now);
                    this.defaultFinishDate = (dateList[1].HasValue ? dateList[1] : DateTime.Now);
                }

                this.ultraToolTipManager1.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
                this.ultraToolTipManager1.AutoPopDelay = 0;
                // Tooltips appear only after the pointer rests for 1000 ms.
                this.ultraToolTipManager1.InitialDelay = 1000;

                // These keys are mandatory options in the options tree; the additional sheets tree
                // takes the first two only.
                this.ultraTreeOptions.InitializeTree(Controller.Columns, new List<string> { "ShowEmployeeNameEmployeeUserName", "ShowDaysHours", "ActiveGroup", "InActiveGroup" }, true, true, true, false, true);
                this.categoryCustomerProjectTree.ActualTree.FillExplorer = true;
                this.ultraTreeAdditionalSheets.InitializeTree(Controller.Columns, new List<string> { "ShowEmployeeNameEmployeeUserName", "ShowDaysHours" }, true, true, true, false, false);
                // Both field trees are filled from the same Controller.Columns, and
                // UpdateDialogButtons requires at least one checked node in each before export is
                // allowed.
                this.ultraTreeRessourceFields.InitializeTree(true, Controller.Columns);
                this.ultraTreeAssignmentFields.InitializeTree(true, Controller.Columns);
                // Users who can't change templates don't get the column settings; the options bar
                // widens into the freed space plus 5 pixels.
                if (!((RessourcesReportController)Controller).Employee.CanAlterRessourceReportTemplate)
                {
                    this.ultraExplorerBarData.Visible = false;
                    // With the sizes set in InitializeComponent, the form loses 258 pixels and the
                    // options bar grows from 323 to 323 + 258 + 5 = 586; a hidden control still
                    // reports its width, so both lines read 258.
                    this.Width -= this.ultraExplorerBarData.Width;
                    this.ultraExplorerBarOptions.Width += this.ultraExplorerBarData.Width + 5;
                }

                // The employee tree must be initialised before HasTeamSelection, InitFixPath or
                // CheckNodesRecursive are used below.
                employeeTree.Init(this.primeStructure.HasFixEmployeePath, true, true, "ResourceReport", false);
                this.employeeTree.ActualTree.FillExplorer = true;

                // First template apply, while isInitialized is still false, so the checkboxes are
                // set but the trees aren't filtered yet.
                ApplyTemplateData(this.userControlExcelRessourcesReportTemplateSelector.SelectedTemplate);

                // Only a dialog opened without a caller restores the last date type; caller-opened
                // dialogs start on the current week before the caller's dates are set.
                this.dateRangePicker.DateState = (DatePartEnum)(callingSource == RessourceReportCallSource.Other
                                                 ? UserSettings.Default.LastExcelRessourcesReportDateTypeSelection
                                                 : (int)DatePartEnum.Week);

                // For a Tree call with a fixed project path these are the server dates fetched
                // above, not the ones passed to the constructor.
                if (this.hasDefault)
                {
                    if (this.defaultStartDate != null)
                    {
                        this.dateRangePicker.DateFrom = (DateTime)this.defaultStartDate;
                    }

                    if (this.defaultFinishDate != null)
                    {
                        this.dateRangePicker.DateTo = (DateTime)this.defaultFinishDate;
                    }
                }
                else
                {
                    // Without a caller the range is set to today, single day.
                    this.dateRangePicker.DateFrom = DateTime.Now;
                    this.dateRangePicker.DateTo = DateTime.Now;
                }

                // Second apply now that the period is final; with isInitialized set it also runs
                // UpdateTree, which filters by dates.
                this.isInitialized = true;
                ApplyTemplateData(this.userControlExcelRessourcesReportTemplateSelector.SelectedTemplate);

                if (primeStructure.HasFixEmployeePath)
                {
                    // Pins the tree to the caller's branch and department with a single-element
                    // list holding the caller's employee.
                    employeeTree.InitFixPath(primeStructure.BranchId, primeStructure.DepartmentId, new List<int> { primeStructure.EmployeeId }, true, true);
                }
                else
                {
                    // With no fixed employee path and no team selection, every employee starts
                    // checked.
                    if (!employeeTree.HasTeamSelection)
                    {
                        employeeTree.CheckNodesRecursive(CheckState.Checked, true);
                    }
                }

                if (this.primeStructure.HasFixProjectPath)
                {
                    // The project tree is pinned to the caller's fixed path instead of being fully
                    // checked.
                    this.categoryCustomerProjectTree.InitFixPath(primeStructure, true, false);
                }
                else
                {
                    this.categoryCustomerProjectTree.CheckNodesRecursive(CheckState.Checked);
                }

                // Expansion is applied again because building the trees and groups above can
                // change which groups are open.
                this.SetExpansion();
                // The groups were rebuilt, resized and possibly hidden above, so both bars are
                // laid out again.
                ultraExplorerBarOptions.PerformResize();
                ultraExplorerBarData.PerformResize();

                // Computed only now, when every tree is filled, so the export button reflects the
                // initial selection.
                UpdateDialogButtons();
                // The loading state is cleared only on this success path; after an error the form
                // is closed instead.
                this.ShowLoading = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
            finally
            {
                // Runs on every path: success, the early return after a failed load, and a caught
                // exception.
                base.OnBackgroundWorkerRunCompleted(sender, e);
            }
        }

        /// <summary>
        /// Remembers template, date type and open groups for the next dialog, then saves the user
        /// settings.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // When no template is current, the previously saved id stays in the settings.
            if (userControlExcelRessourcesReportTemplateSelector.CurrentTemplate != null)
            {
                UserSettings.Default.LastExcelRessourcesReportTemplate = userControlExcelRessourcesReportTemplateSelector.CurrentTemplate.Id;
            }
            // Stored as an int and cast back to DatePartEnum in OnBackgroundWorkerRunCompleted,
            // but only for dialogs opened without a caller.
            UserSettings.Default.LastExcelRessourcesReportDateTypeSelection = (int)dateRangePicker.DateState;

            // Group keys from both bars go into one string joined with ';', e.g.
            // "options;timerange;projects"; SetExpansion reads it back.
            String expansion = String.Empty;

            // The data bar is read first and the options bar second. Group keys are unique across
            // both bars, so SetExpansion can look every key up in both.
            foreach (UltraExplorerBarGroup group in ultraExplorerBarData.Groups)
            {
                if (group.Expanded)
                {
                    expansion += (expansion == String.Empty ? String.Empty : ";") + group.Key;
                }
            }
            foreach (UltraExplorerBarGroup group in ultraExplorerBarOptions.Groups)
            {
                if (group.Expanded)
                {
                    expansion += (expansion == String.Empty ? String.Empty : ";") + group.Key;
                }
            }

            Properties.UserSettings.Default.ExpandedExcelRessourcesGroups = expansion;

            // Without Save the values above would last only for this session.
            Properties.UserSettings.Default.Save();
            base.OnClosing(e);
        }

        /// <summary>
        /// Handles any checkbox change in the option trees or explorer bars; changes in the
        /// employee or project tree only run the base handling.
        /// </summary>
        protected override void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
        {
            try
            {
                // The base handling runs first, even for changes in the employee and project trees
                // that return early below.
                base.CheckHasChanged(key, tree, explorer);

                // The employee and project trees hold their own checkbox trees, so a change there
                // arrives with the composite control as the tree's parent.
                if (tree != null
                    && tree.Parent != null
                    && (   tree.Parent is CategoryCustomerProjectTree 
                        || tree.Parent is EmployeeTree))
                {
                    return;
                }

                // The two limit keys aren't template content, so they don't mark the template as
                // changed.
                if (key != "LimitByProject"
                    && key != "LimitByEmployee"
                    && this.TemplateDetailsChanged != null)
                {
                    // Any other key, such as a column or phase checkbox, tells the subscriber that
                    // the template has changed.
                    this.TemplateDetailsChanged(this, false);
                }

                // Each active/inactive pair must keep one side checked: if both are cleared, the
                // active side is checked again and the trees are refiltered.
                bool changedOptions = false;
                // For example, if ShowInActiveCustomer is already unchecked and the user clears
                // ShowActiveCustomer, ShowActiveCustomer is checked again and changedOptions
                // forces UpdateTree.
                if (!IsChecked("ShowActiveCustomer")
                    && !IsChecked("ShowInActiveCustomer"))
                {
                    changedOptions = true;
                    SetCheckState("ShowActiveCustomer", CheckState.Checked);
                }
                if (!IsChecked("ShowActiveProject")
                    && !IsChecked("ShowInActiveProject"))
                {
                    changedOptions = true;
                    SetCheckState("ShowActiveProject", CheckState.Checked);
                }
                if (!IsChecked("ShowActiveBranch")
                    && !IsChecked("ShowInActiveBranch"))
                {
                    changedOptions = true;
                    SetCheckState("ShowActiveBranch", CheckState.Checked);
                }
                if (!IsChecked("ShowActiveDepartment")
                    && !IsChecked("ShowInActiveDepartment"))
                {
                    changedOptions = true;
                    SetCheckState("ShowActiveDepartment", CheckState.Checked);
                }
                if (!IsChecked("ShowActiveEmployee")
                    && !IsChecked("ShowInActiveEmployee"))
                {
                    changedOptions = true;
                    SetCheckState("ShowActiveEmployee", CheckState.Checked);
                }

                // These calls recompute the parent state of the customer pair after a possible
                // programmatic reset, so the parent's tri-state checkbox matches its children.
                ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowActiveCustomer"), true);
                ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowInActiveCustomer"), true);

                // Only options that change which customers, projects, employees or phases are
                // shown trigger the costly tree filter. Phase keys past state9 aren't listed, so
                // they only refilter when a pair was reset.
                if (changedOptions || key == "ShowUnPlanned"
                    || key == "ActiveGroup" || key == "ShowActiveCustomer"
                    || key == "ShowActiveProject"
                    || key == "ShowActiveBranch" || key == "ShowActiveDepartment" ||
                    key == "ShowActiveEmployee" || key == "InActiveGroup"
                    || key == "ShowInActiveCustomer" || key == "ShowInActiveProject"
                    || key == "ShowInActiveBranch" || key == "ShowInActiveDepartment" || key == "ShowInActiveEmployee"
                    || key == "FilterStates" || key == "state0"
                    || key == "state1" || key == "state2" || key == "state3"
                    || key == "state4" || key == "state5" || key == "state6" || key == "state7" || key == "state8"
                    || key == "state9")
                {
                    // Column and sheet keys don't reach this call, so toggling them leaves the
                    // project and employee trees as they are.
                    UpdateTree();
                }

                // Runs for every key, because even column changes can decide whether export is
                // allowed.
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                // Unlike the load paths, an error here is reported but the dialog stays open.
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Export needs at least one employee, project, resource column and assignment column;
        /// CheckedProjects is null until the project tree is filled.
        /// </summary>
        protected override void UpdateDialogButtons()
        {
            // Each of the four counts is taken fresh on every call, so the button follows any tree
            // change.
            bool hasEmployees = (this.employeeTree.CheckedEmployees.Count > 0);
            bool hasRessources = ultraTreeRessourceFields.GetCheckedNodesRecursive(ultraTreeRessourceFields.Nodes).Count > 0;
            bool hasAssignments = ultraTreeAssignmentFields.GetCheckedNodesRecursive(ultraTreeAssignmentFields.Nodes).Count > 0;
            bool hasProjects = this.categoryCustomerProjectTree.CheckedProjects != null && this.categoryCustomerProjectTree.CheckedProjects.Count > 0;

            buttonExport.Enabled = hasEmployees && hasRessources && hasAssignments && hasProjects;

            // The base update runs after the export button is set.
            base.UpdateDialogButtons();
        }

        private void UpdateTree()
        {
            // Interactive changes show the wait cursor while filtering; only ExcelReport passes
            // false.
            this.UpdateTree(true);
        }

        /// <summary>
        /// The cursor is left alone when called from ExcelReport, which already shows the wait
        /// cursor and resets it in MakeReady.
        /// </summary>
        private void UpdateTree(bool setcursor)
        {
            if (setcursor)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            // Collects the ids of the selected phases for the project tree's filter.
            List<int> projektPhaseIds = new List<int>();
            // StateString is rebuilt as a comma list of checked phase names, e.g. "Planung,
            // Umsetzung".
            this.MyController.StateString = String.Empty;
            // Only top-level nodes are scanned, which is where OnBackgroundWorkerRunCompleted adds
            // every phase node.
            foreach (UltraTreeNode node in this.ultraTreeStates.Nodes)
            {
                // When the employee may not see the status register, all phases count as selected,
                // whatever their checkboxes say.
                if ((((RessourcesReportController)Controller).Employee != null
                        && !((RessourcesReportController)Controller).Employee.RessourceReportShowStateRegister)
                    || (node.Key.StartsWith("state") && this.ultraTreeStates.IsChecked(node.Key)))
                {
                    // Nodes without ProjektPhaseData as their Tag are skipped, so they add neither
                    // a name nor an id.
                    if (node.Tag is ProjektPhaseData)
                    {
                        this.MyController.StateString += (MyController.StateString == String.Empty
                                                     ? String.Empty 
                                                     : ", ") + ((ProjektPhaseData)node.Tag).Bezeichnung;
                        // Names and ids are added in the same pass, so StateString lists the same
                        // phases that filter the project tree.
                        projektPhaseIds.Add(((ProjektPhaseData)node.Tag).Id);
                    }
                }
            }

            // Project visibility follows the checked phases, the active/inactive options and the
            // selected period; unchecking ShowUnPlanned hides unplanned entries.
            this.categoryCustomerProjectTree.SetVisibility(projektPhaseIds, IsChecked("ShowDirectBookings"),
                IsChecked("ShowActiveCustomer"), IsChecked("ShowActiveProject"),
                IsChecked("ShowInActiveCustomer"), IsChecked("ShowInActiveProject"),
                this.dateRangePicker.DateFrom, this.dateRangePicker.DateTo, false, !IsChecked("ShowUnPlanned"), false, false, false, false);
            // Employee visibility depends only on the fixed path and the active/inactive flags for
            // branch, department and employee, not on the period.
            this.employeeTree.SetVisibility(primeStructure.HasFixEmployeePath, false, IsChecked("ShowActiveBranch"),
                IsChecked("ShowActiveDepartment"), IsChecked("ShowActiveEmployee"),
                IsChecked("ShowInActiveBranch"), IsChecked("ShowInActiveDepartment"),
                IsChecked("ShowInActiveEmployee"));

            // The first update uses the refiltered trees before the data bar is resized.
            UpdateDialogButtons();

            // Resizing can change the visible nodes, so the buttons are updated again afterwards.
            this.ultraExplorerBarData.PerformResize();
            UpdateDialogButtons();
            if (setcursor)
            {
                // Restores the cursor only when this call set it.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the string written by OnClosing. For example, "options;timerange" expands options
        /// in the data bar and timerange in the options bar.
        /// </summary>
        private void SetExpansion()
        {
            // Unknown keys are skipped, so stale or empty entries in the setting do nothing.
            foreach (String key in Properties.UserSettings.Default.ExpandedExcelRessourcesGroups.Split(';'))
            {
                if (ultraExplorerBarData.Groups.Exists(key))
                {
                    ultraExplorerBarData.Groups[key].Expanded = true;
                }
                if (ultraExplorerBarOptions.Groups.Exists(key))
                {
                    ultraExplorerBarOptions.Groups[key].Expanded = true;
                }
            }
        }

        /// <summary>
        /// Registering always unregisters first, so each handler is attached no more than once even
        /// after repeated template loads.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            // A register call first unregisters through one recursive call with false; that inner
            // call doesn't recurse again.
            if (register)
            {
                RegisterEvents(false);
            }

            // The date picker attaches or detaches its own internal handlers with the same flag.
            dateRangePicker.RegisterEvents(register);

            // The same flag is passed to the base class Register.
            Register(register);

            if (register)
            {
                employeeTree.ValueChanged += this.TreeValueChanged;
                categoryCustomerProjectTree.ValueChanged += this.CategoryCustomerProjectTreeValueChanged;
                dateRangePicker.ValueChanged += this.DateRangePickerValueChanged;
                // The export click is attached only here. The button therefore starts working once
                // ApplyTemplateData has finished for the first time, and stays dead if that call
                // fails.
                buttonExport.Click += this.ExcelReport;
            }
            else
            {
                employeeTree.ValueChanged -= this.TreeValueChanged;
                categoryCustomerProjectTree.ValueChanged -= this.CategoryCustomerProjectTreeValueChanged;
                dateRangePicker.ValueChanged -= this.DateRangePickerValueChanged;
                buttonExport.Click -= this.ExcelReport;
            }
        }

        /// <summary>
        /// Checking projects changes only whether export is possible, so no refiltering happens.
        /// </summary>
        private void CategoryCustomerProjectTreeValueChanged(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// The same applies to the employee tree: only the button state is updated.
        /// </summary>
        private void TreeValueChanged(Object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// Project visibility depends on the period, so each date change refilters the trees before
        /// the buttons are updated.
        /// </summary>
        private void DateRangePickerValueChanged(object sender, EventArgs e)
        {
            UpdateTree();
            UpdateDialogButtons();
        }

        /// <summary>
        /// Builds the row filter, writes the current choices into the selected template, and lets
        /// the controller export.
        /// </summary>
        private void ExcelReport(Object sender, EventArgs e)
        {
            try
            {
                // The wait cursor set here is reset by MakeReady in the finally block.
                this.Cursor = Cursors.WaitCursor;
                // Each DoEvents lets the cursor and status text paint before the long export
                // blocks the UI thread.
                Application.DoEvents();

                this.SetStatusMessage("Erstelle Ressourcenbericht ...");
                Application.DoEvents();

                // Stays empty when no employee is checked, and then no employee clause is added.
                String employeeString = String.Empty;
                if (employeeTree.CheckedEmployees.Count > 0)
                {
                    StringBuilder employees = new StringBuilder();
                    foreach (Int32 id in employeeTree.CheckedEmployees)
                    {
                        if (employees.Length > 0)
                        {
                            employees.Append(", ");
                        }
                        employees.Append(id.ToString());
                    }

                    // Filter text has the form "MitarbeiterID IN (3, 7) AND ProjektID in (12,15)";
                    // either half is left out when nothing is checked there.
                    employeeString = "MitarbeiterID IN (" + employees + ")";
                }

                String CategoryCustomerProjectTreeIDString = String.Empty;
                // The export button is enabled only when CheckedProjects is non-null and
                // non-empty, so this loop normally has ids to join.
                foreach (Int32 id in categoryCustomerProjectTree.CheckedProjects)
                {
                    // Each id is followed by a comma; for projects 12 and 15 the loop gives
                    // "12,15,".
                    CategoryCustomerProjectTreeIDString += id + ",";
                }

                // With no projects the filter is only the employee clause, and " AND " is added
                // only when both clauses exist.
                if (CategoryCustomerProjectTreeIDString.Length > 0)
                {
                    if (employeeString.Length > 0)
                    {
                        employeeString += " AND ";
                    }
                    // Drops the trailing comma left by the loop above.
                    employeeString += "ProjektID in (" + CategoryCustomerProjectTreeIDString.Substring(0, CategoryCustomerProjectTreeIDString.Length - 1) + ")";
                }

                // The export uses the on-screen state, so it's copied into the selected template
                // first; that template object is changed in place.
                this.ApplyCurrentStateToTemplate(this.userControlExcelRessourcesReportTemplateSelector.SelectedTemplate);
                // The controller receives the updated template so that the column rebuild below
                // sees the current choices.
                this.Controller.Template = this.userControlExcelRessourcesReportTemplateSelector.SelectedTemplate;

                // Columns are rebuilt from the updated template, this time with false instead of
                // the true used on load.
                this.MyController.CreateExcelRessourceReportColumnsByTemplate(false);

                // These lists are built from the cached report structure, not from the tree's
                // checks; the checked projects reach the report through the filter string.
                List<Int32> customerList = new List<Int32>();
                List<Int32> projectList = new List<Int32>();
                // Customers and projects marked hidden are left out; the first call passes the
                // negated responsibility flag, the second passes it unchanged.
                foreach (var category in CacheManager.Instance.ReportStructure.GetCustomersByCategory(!this.MyController.Employee.ResourceReportProjectOnlyResponsible).Values)
                {
                    foreach (var customerId in category)
                    {
                        // A hidden customer is skipped together with all of its projects.
                        var customer = CacheManager.Instance.CustomerCache.Get(customerId);
                        if (!customer.IsHidden)
                        {
                            customerList.Add(customerId);
                            foreach (var projectId in CacheManager.Instance.ReportStructure.GetProjectsByCustomer(customerId, this.MyController.Employee.ResourceReportProjectOnlyResponsible))
                            {
                                var project = CacheManager.Instance.ProjectCache.Get(projectId);
                                if (!project.IsHidden)
                                {
                                    projectList.Add(projectId);
                                }
                            }
                        }
                    }
                }

                // Refreshes the controller's StateString and the tree filters before the report is
                // built.
                this.UpdateTree(false);

                // The period comes straight from the picker, and the filter string limits the rows
                // to the checked employees and projects.
                bool success = this.MyController.CreateReport(this.dateRangePicker.DateFrom, this.dateRangePicker.DateTo, employeeString, this.MyController.Employee.ResourceReportProjectOnlyResponsible, customerList, projectList);

                // CreateReport returns false when no resources are planned in the chosen range.
                if (!success)
                {
                    MessageBox.Show("Es sind keine Ressourcen geplant!\nEs kann daher keine Auswertung erstellt werden!",
                        "Keine Ressourcen geplant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                // Runs whether the export succeeded, found nothing planned, or threw.
                MakeReady();
            }
        }

        /// <summary>
        /// Closes without saving; the settings are still written in OnClosing.
        /// </summary>
        private void ButtonCancel_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Restores the caller's dates; without a caller only the trees are refreshed.
        /// </summary>
        private void ButtonApplyDateClick(object sender, EventArgs e)
        {
            // For a Tree call with a fixed project path, these are the dates fetched from the
            // server, not the constructor's dates.
            if (this.hasDefault)
            {
                if (this.defaultStartDate != null)
                {
                    this.dateRangePicker.DateFrom = (DateTime)this.defaultStartDate;
                }

                if (this.defaultFinishDate != null)
                {
                    this.dateRangePicker.DateTo = (DateTime)this.defaultFinishDate;
                }
            }
            // The trees are refiltered even when no caller dates exist, so this also refreshes the
            // current filter.
            UpdateTree();
            UpdateDialogButtons();
        }
        #endregion


        #region ITemplateEditorControl<ExcelRessourcesReportTemplateData> Members

        /// <summary>
        /// Builds the "Standard" template for all users: phase filter "0;1;2;3;4;5;6;7" and the
        /// default columns from the template service.
        /// </summary>
        public Template<ExcelRessourcesReportTemplateData> CreateDefault()
        {
            // Each call creates a new template with a new Guid, so repeated calls never reuse an
            // id.
            Template<ExcelRessourcesReportTemplateData> template = new Template<ExcelRessourcesReportTemplateData>();
            template.Id = Guid.NewGuid();
            template.Name = "Standard";
            // A null UserId marks the template as not tied to any user.
            template.UserId = null;
            template.TemplateItem = new ExcelRessourcesReportTemplateData();
            // This list has no trailing ';', while ApplyCurrentStateToTemplate writes one;
            // ApplyTemplateData parses both the same way.
            template.TemplateItem.FilterState = "0;1;2;3;4;5;6;7";
            // This call goes through MyController, so it works only after the worker has created
            // the controller.
            var reportTemplate = MyController.ApplyDefaultColumnsForReport("ExcelRessourceReportTemplateDefault",
                CacheManager.Instance.UserInfo.Id, WebServiceCache.TemplateService);
            template.TemplateItem.Columns = reportTemplate.Columns;
            template.TemplateItem.ColumnViews = reportTemplate.ColumnViews;

            return template;
        }

        /// <summary>
        /// Loads a template into the controls with events detached, so the many check changes don't
        /// fire CheckHasChanged or mark the template as changed.
        /// </summary>
        public void ApplyTemplateData(ExcelRessourcesReportTemplateData templateItem)
        {
            try
            {
                // Detached first so the many programmatic checks below don't fire handlers. The
                // export click is detached too, so the button is inert during the apply.
                RegisterEvents(false);
                // The controller must hold the template before its columns are rebuilt on the next
                // line.
                this.MyController.Template = templateItem;
                MyController.CreateExcelRessourceReportColumnsByTemplate(true);

                // Clears all column trees first, so columns missing from the template end up
                // unchecked.
                this.ultraTreeOptions.CheckNodesRecursive(CheckState.Unchecked);
                this.ultraTreeAdditionalSheets.CheckNodesRecursive(CheckState.Unchecked);
                this.ultraTreeRessourceFields.CheckNodesRecursive(CheckState.Unchecked);
                this.ultraTreeAssignmentFields.CheckNodesRecursive(CheckState.Unchecked);
                ApplyTemplateToBaseControls();

                // FilterState holds phase ids ending in ';'; the trailing empty entry and unknown
                // ids are ignored because no matching node exists.
                String[] states = templateItem.FilterState.Split(';');

                // All phases are cleared first, so phases not listed in the template end up
                // unchecked.
                this.ultraTreeStates.CheckNodesRecursive(CheckState.Unchecked);
                foreach (String s in states)
                {
                    // For "0;2;" the lookups are "state0", "state2" and "state"; the last has no
                    // node and is skipped.
                    if (this.ultraTreeStates.Nodes.Exists("state" + s))
                    {
                        ultraTreeStates.SetCheckState("state" + s, CheckState.Checked, true);
                    }
                }

                // Before the first date range exists, only the checkboxes are set and the trees
                // are left unfiltered.
                if (isInitialized)
                {
                    UpdateTree();
                }

                this.UpdateDialogButtons();
                // Handlers are reattached only when the apply succeeds. After an exception they
                // stay detached and the dialog closes.
                this.RegisterEvents(true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Rebuilds the template's columns and phase filter from the controls, e.g. phases 0 and 2
        /// checked give "0;2;".
        /// </summary>
        public void ApplyCurrentStateToTemplate(ExcelRessourcesReportTemplateData templateItem)
        {
            try
            {
                // The base view state is applied first; the lists below are then replaced
                // completely.
                ApplyCurrentViewStateToTemplate();
                // New lists are created so nothing from the template's previous content remains.
                templateItem.Columns = new List<ReportColumnTemplateData>();
                templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();
                templateItem.FilterState = string.Empty;
                foreach (UltraTreeNode node in this.ultraTreeStates.Nodes)
                {
                    if (node.Key.StartsWith("state") && this.ultraTreeStates.IsChecked(node.Key))
                    {
                        // A node key such as "state3" is written as "3;", so phases 0 and 2 give
                        // "0;2;".
                        templateItem.FilterState += node.Key.Replace("state", String.Empty) + ";";
                    }
                }

                // Columns come from the controller, which holds nothing before the worker has run.
                if(MyController != null && MyController.Columns != null)
                {
                    // Base data and view data are added in the same iteration, so the entries at a
                    // given index in both lists come from the same column.
                    foreach (var column in MyController.Columns)
                    {
                        templateItem.Columns.Add(column.Value.InternalBaseData);
                        templateItem.ColumnViews.Add(column.Value.InternalData);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here reports the exception and closes the dialog, as the other
                // template callbacks do.
                Globals.HandleException(ex);
                Close();
            }
        }

        public void ApplyTemplateToControl(ExcelRessourcesReportTemplateData templateItem, bool sortForClient)
        {
        }

        /// <summary>
        /// Raised in this form only from CheckHasChanged, which checks it for null, so having no
        /// subscriber is harmless.
        /// </summary>
        public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components such as the tooltip manager, which is created with this container;
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.GroupBox groupBoxTemplate;
        private Prime.Client.Controls.TemplateSelectors.UserControlExcelRessourcesReportTemplateSelector userControlExcelRessourcesReportTemplateSelector;
        /// <summary>
        /// The left bar holds the period, employee, status and project filter groups under the keys
        /// timerange, employees, state and projects.
        /// </summary>
        private Prime.Client.Controls.BaseExplorerBar ultraExplorerBarOptions;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControlState;
        /// <summary>
        /// Filled at runtime with one node per project phase; node keys are "state" followed by the
        /// phase id.
        /// </summary>
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeStates;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Prime.Client.Controls.Date.DateRangePicker dateRangePicker;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        /// <summary>
        /// The right bar holds the options, resource field, assignment field and additional sheet
        /// groups; it is hidden for users who can't change templates.
        /// </summary>
        private Prime.Client.Controls.BaseExplorerBar ultraExplorerBarData;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeOptions;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeRessourceFields;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeAssignmentFields;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeAdditionalSheets;
        /// <summary>
        /// Its checked employees become the "MitarbeiterID IN (...)" part of the export filter.
        /// </summary>
        private Prime.Client.Controls.EmployeeTree employeeTree;
        /// <summary>
        /// Its checked projects become the "ProjektID in (...)" part of the export filter and gate
        /// the export button.
        /// </summary>
        private Prime.Client.Controls.CategoryCustomerProjectTree categoryCustomerProjectTree;
        /// <summary>
        /// Its Click handler is attached only through RegisterEvents, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button buttonExport;
        /// <summary>
        /// Never shown in this dialog; the completion handler hides it and moves the export button
        /// into its place.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSwitchViews;
        private System.Windows.Forms.Integration.ElementHost elementHost2;

        /// <summary>
        /// Releases the components container before the base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group keys assigned here are the keys that SetExpansion, OnClosing and the
        /// constructor's InvisibleCheckBoxes and UnCollapsable lists refer to, so renaming one
        /// breaks saved expansion and those settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExcelRessourceReport));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeOptions = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeRessourceFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeAssignmentFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeAdditionalSheets = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.dateRangePicker = new Prime.Client.Controls.Date.DateRangePicker();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.employeeTree = new Prime.Client.Controls.EmployeeTree();
            this.ultraExplorerBarContainerControlState = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeStates = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.categoryCustomerProjectTree = new Prime.Client.Controls.CategoryCustomerProjectTree();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelRessourcesReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelRessourcesReportTemplateSelector();
            this.elementHost2.Child = this.userControlExcelRessourcesReportTemplateSelector;
            this.ultraExplorerBarData = new Prime.Client.Controls.BaseExplorerBar();
            this.ultraExplorerBarOptions = new Prime.Client.Controls.BaseExplorerBar();
            this.buttonExport = new System.Windows.Forms.Button();
            this.checkBoxSwitchViews = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).BeginInit();
            this.ultraExplorerBarContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeRessourceFields)).BeginInit();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAssignmentFields)).BeginInit();
            this.ultraExplorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAdditionalSheets)).BeginInit();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            this.ultraExplorerBarContainerControlState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeStates)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            this.groupBoxTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarData)).BeginInit();
            this.ultraExplorerBarData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarOptions)).BeginInit();
            this.ultraExplorerBarOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(335, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(427, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(519, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonExport);
            this.panelMain.Controls.Add(this.checkBoxSwitchViews);
            this.panelMain.Controls.Add(this.ultraExplorerBarOptions);
            this.panelMain.Controls.Add(this.ultraExplorerBarData);
            this.panelMain.Controls.Add(this.groupBoxTemplate);
            this.panelMain.Size = new System.Drawing.Size(609, 602);
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.ultraTreeOptions);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(448, 0);
            this.ultraExplorerBarContainerControl5.TabIndex = 18;
            this.ultraExplorerBarContainerControl5.Visible = false;
            // 
            // ultraTreeOptions
            // 
            this.ultraTreeOptions.ActiveNode = null;
            this.ultraTreeOptions.AllowCollapse = false;
            this.ultraTreeOptions.AutoCheck = false;
            this.ultraTreeOptions.DependentOptions = null;
            this.ultraTreeOptions.DependentOptionsParents = null;
            this.ultraTreeOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeOptions.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeOptions.FillExplorer = false;
            this.ultraTreeOptions.HideExtension = false;
            this.ultraTreeOptions.IsChecking = false;
            this.ultraTreeOptions.IsPivot = false;
            this.ultraTreeOptions.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeOptions.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeOptions.MandatoryOptions")));
            this.ultraTreeOptions.MandatoryOptionsDefaults = null;
            this.ultraTreeOptions.MassCheckedNodes = null;
            this.ultraTreeOptions.Name = "ultraTreeOptions";
            this.ultraTreeOptions.PreventRemove = false;
            this.ultraTreeOptions.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeOptions.RemoveAfterDrag = false;
            this.ultraTreeOptions.ShowButton = false;
            this.ultraTreeOptions.ShowCheckBox = false;
            this.ultraTreeOptions.ShowImage = false;
            this.ultraTreeOptions.ShowToolTips = false;
            this.ultraTreeOptions.SimpleOptionParents = null;
            this.ultraTreeOptions.Size = new System.Drawing.Size(448, 0);
            this.ultraTreeOptions.TabIndex = 9;
            this.ultraTreeOptions.TabStop = false;
            this.ultraTreeOptions.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl6
            // 
            this.ultraExplorerBarContainerControl6.Controls.Add(this.ultraTreeRessourceFields);
            this.ultraExplorerBarContainerControl6.Location = new System.Drawing.Point(2, 48);
            this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
            this.ultraExplorerBarContainerControl6.Size = new System.Drawing.Size(448, 0);
            this.ultraExplorerBarContainerControl6.TabIndex = 19;
            this.ultraExplorerBarContainerControl6.Visible = false;
            // 
            // ultraTreeRessourceFields
            // 
            this.ultraTreeRessourceFields.ActiveNode = null;
            this.ultraTreeRessourceFields.AllowCollapse = false;
            this.ultraTreeRessourceFields.AutoCheck = false;
            this.ultraTreeRessourceFields.DependentOptions = null;
            this.ultraTreeRessourceFields.DependentOptionsParents = null;
            this.ultraTreeRessourceFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeRessourceFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeRessourceFields.FillExplorer = false;
            this.ultraTreeRessourceFields.HideExtension = false;
            this.ultraTreeRessourceFields.IsChecking = false;
            this.ultraTreeRessourceFields.IsPivot = false;
            this.ultraTreeRessourceFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeRessourceFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeRessourceFields.MandatoryOptions")));
            this.ultraTreeRessourceFields.MandatoryOptionsDefaults = null;
            this.ultraTreeRessourceFields.MassCheckedNodes = null;
            this.ultraTreeRessourceFields.Name = "ultraTreeRessourceFields";
            this.ultraTreeRessourceFields.PreventRemove = false;
            this.ultraTreeRessourceFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeRessourceFields.RemoveAfterDrag = false;
            this.ultraTreeRessourceFields.ShowButton = false;
            this.ultraTreeRessourceFields.ShowCheckBox = false;
            this.ultraTreeRessourceFields.ShowImage = false;
            this.ultraTreeRessourceFields.ShowToolTips = false;
            this.ultraTreeRessourceFields.SimpleOptionParents = null;
            this.ultraTreeRessourceFields.Size = new System.Drawing.Size(448, 0);
            this.ultraTreeRessourceFields.TabIndex = 9;
            this.ultraTreeRessourceFields.TabStop = false;
            this.ultraTreeRessourceFields.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Controls.Add(this.ultraTreeAssignmentFields);
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(2, 71);
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(448, 0);
            this.ultraExplorerBarContainerControl7.TabIndex = 20;
            this.ultraExplorerBarContainerControl7.Visible = false;
            // 
            // ultraTreeAssignmentFields
            // 
            this.ultraTreeAssignmentFields.ActiveNode = null;
            this.ultraTreeAssignmentFields.AllowCollapse = false;
            this.ultraTreeAssignmentFields.AutoCheck = false;
            this.ultraTreeAssignmentFields.DependentOptions = null;
            this.ultraTreeAssignmentFields.DependentOptionsParents = null;
            this.ultraTreeAssignmentFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeAssignmentFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeAssignmentFields.FillExplorer = false;
            this.ultraTreeAssignmentFields.HideExtension = false;
            this.ultraTreeAssignmentFields.IsChecking = false;
            this.ultraTreeAssignmentFields.IsPivot = false;
            this.ultraTreeAssignmentFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeAssignmentFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeAssignmentFields.MandatoryOptions")));
            this.ultraTreeAssignmentFields.MandatoryOptionsDefaults = null;
            this.ultraTreeAssignmentFields.MassCheckedNodes = null;
            this.ultraTreeAssignmentFields.Name = "ultraTreeAssignmentFields";
            this.ultraTreeAssignmentFields.PreventRemove = false;
            this.ultraTreeAssignmentFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeAssignmentFields.RemoveAfterDrag = false;
            this.ultraTreeAssignmentFields.ShowButton = false;
            this.ultraTreeAssignmentFields.ShowCheckBox = false;
            this.ultraTreeAssignmentFields.ShowImage = false;
            this.ultraTreeAssignmentFields.ShowToolTips = false;
            this.ultraTreeAssignmentFields.SimpleOptionParents = null;
            this.ultraTreeAssignmentFields.Size = new System.Drawing.Size(448, 0);
            this.ultraTreeAssignmentFields.TabIndex = 10;
            this.ultraTreeAssignmentFields.TabStop = false;
            this.ultraTreeAssignmentFields.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Controls.Add(this.ultraTreeAdditionalSheets);
            this.ultraExplorerBarContainerControl8.Location = new System.Drawing.Point(2, 94);
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            this.ultraExplorerBarContainerControl8.Size = new System.Drawing.Size(448, 0);
            this.ultraExplorerBarContainerControl8.TabIndex = 21;
            this.ultraExplorerBarContainerControl8.Visible = false;
            // 
            // ultraTreeAdditionalSheets
            // 
            this.ultraTreeAdditionalSheets.ActiveNode = null;
            this.ultraTreeAdditionalSheets.AllowCollapse = false;
            this.ultraTreeAdditionalSheets.AutoCheck = false;
            this.ultraTreeAdditionalSheets.DependentOptions = null;
            this.ultraTreeAdditionalSheets.DependentOptionsParents = null;
            this.ultraTreeAdditionalSheets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeAdditionalSheets.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeAdditionalSheets.FillExplorer = false;
            this.ultraTreeAdditionalSheets.HideExtension = false;
            this.ultraTreeAdditionalSheets.IsChecking = false;
            this.ultraTreeAdditionalSheets.IsPivot = false;
            this.ultraTreeAdditionalSheets.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeAdditionalSheets.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeAdditionalSheets.MandatoryOptions")));
            this.ultraTreeAdditionalSheets.MandatoryOptionsDefaults = null;
            this.ultraTreeAdditionalSheets.MassCheckedNodes = null;
            this.ultraTreeAdditionalSheets.Name = "ultraTreeAdditionalSheets";
            this.ultraTreeAdditionalSheets.PreventRemove = false;
            this.ultraTreeAdditionalSheets.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeAdditionalSheets.RemoveAfterDrag = false;
            this.ultraTreeAdditionalSheets.ShowButton = false;
            this.ultraTreeAdditionalSheets.ShowCheckBox = false;
            this.ultraTreeAdditionalSheets.ShowImage = false;
            this.ultraTreeAdditionalSheets.ShowToolTips = false;
            this.ultraTreeAdditionalSheets.SimpleOptionParents = null;
            this.ultraTreeAdditionalSheets.Size = new System.Drawing.Size(448, 0);
            this.ultraTreeAdditionalSheets.TabIndex = 5;
            this.ultraTreeAdditionalSheets.TabStop = false;
            this.ultraTreeAdditionalSheets.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.dateRangePicker);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl1.MaximumSize = new System.Drawing.Size(4313, 80);
            this.ultraExplorerBarContainerControl1.MinimumSize = new System.Drawing.Size(0, 80);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(319, 80);
            this.ultraExplorerBarContainerControl1.TabIndex = 9;
            // 
            // dateRangePicker
            // 
            this.dateRangePicker.BackColor = System.Drawing.SystemColors.Window;
            this.dateRangePicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateRangePicker.DateFrom = new System.DateTime(2010, 3, 9, 0, 0, 0, 0);
            this.dateRangePicker.DateState = Prime.Common.DatePartEnum.Week;
            this.dateRangePicker.DateTo = new System.DateTime(2010, 3, 9, 0, 0, 0, 0);
            this.dateRangePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateRangePicker.Location = new System.Drawing.Point(0, 0);
            this.dateRangePicker.Margin = new System.Windows.Forms.Padding(0);
            this.dateRangePicker.MaxDate = new System.DateTime(3000, 2, 1, 0, 0, 0, 0);
            this.dateRangePicker.MaximumSize = new System.Drawing.Size(3000, 80);
            this.dateRangePicker.MinDate = new System.DateTime(1974, 1, 1, 0, 0, 0, 0);
            this.dateRangePicker.MinimumSize = new System.Drawing.Size(2, 80);
            this.dateRangePicker.Name = "dateRangePicker";
            this.dateRangePicker.ShowDeactivate = false;
            this.dateRangePicker.Size = new System.Drawing.Size(319, 80);
            this.dateRangePicker.TabIndex = 6;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.employeeTree);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(2, 132);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(319, 150);
            this.ultraExplorerBarContainerControl4.TabIndex = 12;
            // 
            // employeeTree
            // 
            this.employeeTree.BackColor = System.Drawing.SystemColors.Window;
            this.employeeTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.employeeTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeTree.Location = new System.Drawing.Point(0, 0);
            this.employeeTree.Margin = new System.Windows.Forms.Padding(0);
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.NegateFilter = false;
            this.employeeTree.SelectedItem = null;
            this.employeeTree.SelectedItemType = null;
            this.employeeTree.SelectedKey = null;
            this.employeeTree.SelectedPath = null;
            this.employeeTree.ShowInactive = false;
            this.employeeTree.Size = new System.Drawing.Size(319, 150);
            this.employeeTree.TabIndex = 20;
            // 
            // ultraExplorerBarContainerControlState
            // 
            this.ultraExplorerBarContainerControlState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraExplorerBarContainerControlState.Controls.Add(this.ultraTreeStates);
            this.ultraExplorerBarContainerControlState.Location = new System.Drawing.Point(2, 132);
            this.ultraExplorerBarContainerControlState.Name = "ultraExplorerBarContainerControlState";
            this.ultraExplorerBarContainerControlState.Size = new System.Drawing.Size(302, 378);
            this.ultraExplorerBarContainerControlState.TabIndex = 3;
            this.ultraExplorerBarContainerControlState.Visible = false;
            // 
            // ultraTreeStates
            // 
            this.ultraTreeStates.ActiveNode = null;
            this.ultraTreeStates.AllowCollapse = true;
            this.ultraTreeStates.AutoCheck = false;
            this.ultraTreeStates.DependentOptions = null;
            this.ultraTreeStates.DependentOptionsParents = null;
            this.ultraTreeStates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeStates.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeStates.FillExplorer = false;
            this.ultraTreeStates.HideExtension = false;
            this.ultraTreeStates.IsChecking = false;
            this.ultraTreeStates.IsPivot = false;
            this.ultraTreeStates.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeStates.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeStates.MandatoryOptions")));
            this.ultraTreeStates.MandatoryOptionsDefaults = null;
            this.ultraTreeStates.MassCheckedNodes = null;
            this.ultraTreeStates.Name = "ultraTreeStates";
            this.ultraTreeStates.PreventRemove = false;
            this.ultraTreeStates.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeStates.RemoveAfterDrag = false;
            this.ultraTreeStates.ShowButton = false;
            this.ultraTreeStates.ShowCheckBox = false;
            this.ultraTreeStates.ShowImage = false;
            this.ultraTreeStates.ShowToolTips = false;
            this.ultraTreeStates.SimpleOptionParents = null;
            this.ultraTreeStates.Size = new System.Drawing.Size(302, 378);
            this.ultraTreeStates.TabIndex = 5;
            this.ultraTreeStates.TabStop = false;
            this.ultraTreeStates.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.categoryCustomerProjectTree);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(2, 332);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(319, 150);
            this.ultraExplorerBarContainerControl3.TabIndex = 11;
            // 
            // categoryCustomerProjectTree
            // 
            this.categoryCustomerProjectTree.BackColor = System.Drawing.SystemColors.Window;
            this.categoryCustomerProjectTree.CheckedCategories = null;
            this.categoryCustomerProjectTree.CheckedCustomers = null;
            this.categoryCustomerProjectTree.CheckedProjects = null;
            this.categoryCustomerProjectTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryCustomerProjectTree.FullyCheckedCategories = null;
            this.categoryCustomerProjectTree.FullyCheckedCustomers = null;
            this.categoryCustomerProjectTree.FullyCheckedProjects = null;
            this.categoryCustomerProjectTree.Location = new System.Drawing.Point(0, 0);
            this.categoryCustomerProjectTree.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCustomerProjectTree.MultiSelect = true;
            this.categoryCustomerProjectTree.Name = "categoryCustomerProjectTree";
            this.categoryCustomerProjectTree.SelectedItem = null;
            this.categoryCustomerProjectTree.SelectedItemType = null;
            this.categoryCustomerProjectTree.SelectedKey = null;
            this.categoryCustomerProjectTree.SelectedPath = null;
            this.categoryCustomerProjectTree.ShowInactive = false;
            this.categoryCustomerProjectTree.Size = new System.Drawing.Size(319, 150);
            this.categoryCustomerProjectTree.TabIndex = 25;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // groupBoxTemplate
            // 
            this.groupBoxTemplate.Controls.Add(this.elementHost2);
            this.groupBoxTemplate.Location = new System.Drawing.Point(12, 5);
            this.groupBoxTemplate.Name = "groupBoxTemplate";
            this.groupBoxTemplate.Size = new System.Drawing.Size(330, 55);
            this.groupBoxTemplate.TabIndex = 21;
            this.groupBoxTemplate.TabStop = false;
            this.groupBoxTemplate.Text = "&Vorlage";
            // 
            // userControlExcelRessourcesReportTemplateSelector
            // 
            this.userControlExcelRessourcesReportTemplateSelector.DefaultId = null;
            this.userControlExcelRessourcesReportTemplateSelector.EditorControl = null;
            this.elementHost2.Location = new System.Drawing.Point(6, 19);
            this.userControlExcelRessourcesReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelRessourcesReportTemplateSelector.Name = "userControlExcelRessourcesReportTemplateSelector";
            this.userControlExcelRessourcesReportTemplateSelector.PopUpEditor = null;
            this.elementHost2.Size = new System.Drawing.Size(314, 26);
            this.userControlExcelRessourcesReportTemplateSelector.TabIndex = 1;
            this.userControlExcelRessourcesReportTemplateSelector.TemplateType = null;
            this.userControlExcelRessourcesReportTemplateSelector.UsePopUpEditor = false;
            // 
            // ultraExplorerBarData
            // 
            this.ultraExplorerBarData.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraExplorerBarData.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBarData.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.ultraExplorerBarData.Controls.Add(this.ultraExplorerBarContainerControl6);
            this.ultraExplorerBarData.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.ultraExplorerBarData.Controls.Add(this.ultraExplorerBarContainerControl8);
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup1.Expanded = false;
            ultraExplorerBarGroup1.Key = "options";
            ultraExplorerBarGroup1.Text = "Optionen";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl6;
            ultraExplorerBarGroup2.Expanded = false;
            ultraExplorerBarGroup2.Key = "ressourcefields";
            ultraExplorerBarGroup2.Text = "Ressourcen Spalten";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarGroup3.Key = "assignmentfields";
            ultraExplorerBarGroup3.Text = "Zuweisungs Spalten";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarGroup4.Key = "additionalSheets";
            ultraExplorerBarGroup4.Text = "Weitere Register";
            this.ultraExplorerBarData.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4});
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraExplorerBarData.GroupSettings.AppearancesSmall.Appearance = appearance1;
            this.ultraExplorerBarData.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.ultraExplorerBarData.GroupSpacing = 0;
            this.ultraExplorerBarData.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarData.InvisibleCheckBoxes")));
            this.ultraExplorerBarData.Location = new System.Drawing.Point(339, 69);
            this.ultraExplorerBarData.Margins.Bottom = 0;
            this.ultraExplorerBarData.Margins.Left = 0;
            this.ultraExplorerBarData.Margins.Right = 0;
            this.ultraExplorerBarData.Margins.Top = 0;
            this.ultraExplorerBarData.Name = "ultraExplorerBarData";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.ultraExplorerBarData.ScrollBarLook = scrollBarLook1;
            this.ultraExplorerBarData.ShowDefaultContextMenu = false;
            this.ultraExplorerBarData.Size = new System.Drawing.Size(258, 530);
            this.ultraExplorerBarData.TabIndex = 49;
            this.ultraExplorerBarData.TabStop = false;
            this.ultraExplorerBarData.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarData.UnCollapsable")));
            this.ultraExplorerBarData.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarData.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // ultraExplorerBarOptions
            // 
            this.ultraExplorerBarOptions.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraExplorerBarOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBarOptions.Controls.Add(this.ultraExplorerBarContainerControlState);
            this.ultraExplorerBarOptions.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBarOptions.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.ultraExplorerBarOptions.Controls.Add(this.ultraExplorerBarContainerControl4);
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup5.Key = "timerange";
            ultraExplorerBarGroup5.Settings.ContainerHeight = 80;
            ultraExplorerBarGroup5.Text = "Zeitraum (Filter)";
            ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup6.Key = "employees";
            ultraExplorerBarGroup6.Text = "Mitarbeiter (Filter)";
            ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControlState;
            ultraExplorerBarGroup7.Expanded = false;
            ultraExplorerBarGroup7.Key = "state";
            ultraExplorerBarGroup7.Settings.ContainerHeight = 378;
            ultraExplorerBarGroup7.Text = "Status (Filter)";
            ultraExplorerBarGroup8.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup8.Key = "projects";
            ultraExplorerBarGroup8.Text = "Projekte (Filter)";
            this.ultraExplorerBarOptions.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7,
            ultraExplorerBarGroup8});
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            this.ultraExplorerBarOptions.GroupSettings.AppearancesSmall.Appearance = appearance2;
            this.ultraExplorerBarOptions.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.ultraExplorerBarOptions.GroupSpacing = 0;
            this.ultraExplorerBarOptions.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarOptions.InvisibleCheckBoxes")));
            this.ultraExplorerBarOptions.Location = new System.Drawing.Point(12, 69);
            this.ultraExplorerBarOptions.Margins.Bottom = 0;
            this.ultraExplorerBarOptions.Margins.Left = 0;
            this.ultraExplorerBarOptions.Margins.Right = 0;
            this.ultraExplorerBarOptions.Margins.Top = 0;
            this.ultraExplorerBarOptions.Name = "ultraExplorerBarOptions";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.ultraExplorerBarOptions.ScrollBarLook = scrollBarLook2;
            this.ultraExplorerBarOptions.ShowDefaultContextMenu = false;
            this.ultraExplorerBarOptions.Size = new System.Drawing.Size(323, 530);
            this.ultraExplorerBarOptions.TabIndex = 50;
            this.ultraExplorerBarOptions.TabStop = false;
            this.ultraExplorerBarOptions.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarOptions.UnCollapsable")));
            this.ultraExplorerBarOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarOptions.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // buttonExport
            // 
            this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.Location = new System.Drawing.Point(345, 10);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(0);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Padding = new System.Windows.Forms.Padding(3);
            this.buttonExport.Size = new System.Drawing.Size(124, 51);
            this.buttonExport.TabIndex = 53;
            this.buttonExport.Text = "       &Export-Report";
            this.buttonExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.UseVisualStyleBackColor = true;
            // 
            // checkBoxSwitchViews
            // 
            this.checkBoxSwitchViews.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSwitchViews.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSwitchViews.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxSwitchViews.Location = new System.Drawing.Point(473, 10);
            this.checkBoxSwitchViews.Name = "checkBoxSwitchViews";
            this.checkBoxSwitchViews.Padding = new System.Windows.Forms.Padding(3);
            this.checkBoxSwitchViews.Size = new System.Drawing.Size(124, 51);
            this.checkBoxSwitchViews.TabIndex = 52;
            this.checkBoxSwitchViews.Text = "       Einstellungen  >";
            this.checkBoxSwitchViews.UseVisualStyleBackColor = true;
            // 
            // FormExcelRessourceReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(609, 655);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(611, 694);
            this.Name = "FormExcelRessourceReport";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Ressourcenbericht";
            this.panelMain.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).EndInit();
            this.ultraExplorerBarContainerControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeRessourceFields)).EndInit();
            this.ultraExplorerBarContainerControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAssignmentFields)).EndInit();
            this.ultraExplorerBarContainerControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAdditionalSheets)).EndInit();
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            this.ultraExplorerBarContainerControlState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeStates)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.groupBoxTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarData)).EndInit();
            this.ultraExplorerBarData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarOptions)).EndInit();
            this.ultraExplorerBarOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
