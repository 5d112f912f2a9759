/*
 * Lets the user pick employees in a tree and report columns in checkbox trees, then has an
 * OrganisationReportController build an Excel organisation report from that choice. The
 * constructor configures the template selector and both explorer bars, OnLoad restores the saved
 * group expansions and starts the background load, and the worker pair first loads the
 * controller's data off the UI thread and then builds every tree from the controller's Columns and
 * applies the selected template. MyController holds the active template and column set that
 * ApplyTemplateData, ApplyCurrentStateToTemplate, CheckHasChanged and ExcelReport all read and
 * rewrite. isInitialized gates employee-tree refreshes until the trees exist. OnClosing saves the
 * last template and the expanded groups for the next session.
 */
using Infragistics.Win.UltraWinExplorerBar;
using Prime.Common;
using Prime.Client.Controls;
using Prime.Client.Resources.ResourceHelper;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.Client.WebService;
using Prime.Client.Caching;
using Prime.Client.Properties;
using Prime.ClientInterfaces;
using Prime.CacheInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Forms.Reporting
{
    /// <summary>
    /// Bericht der Organisation und der Area
    /// </summary>
    public partial class FormExcelOrganisationReport : BaseReport, ITemplateEditorControl<ExcelOrganisationReportTemplateData>
    {
        #region Private Properties

        /// <summary>
        /// Typed view of the base Controller; the explicit cast throws if Controller holds some
        /// other controller type, so the constructor assigns an OrganisationReportController before
        /// anything reads this.
        /// </summary>
        private OrganisationReportController MyController
        {
            get
            {
                return ((OrganisationReportController)Controller);
            }
            set
            {
                Controller = value;
            }
        }

        #endregion Private Properties

        #region Private Fields

        /// <summary>
        /// Supplies HasFixEmployeePath, BranchId, DepartmentId and EmployeeId, which decide how the
        /// employee tree is initialised and whether it is locked to one path.
        /// </summary>
        private readonly PrimeStructureDescription primeStructure;
        /// <summary>
        /// Stays false until every tree has been filled in OnBackgroundWorkerRunCompleted;
        /// ApplyTemplateData only refreshes the employee tree through UpdateTree once this is true.
        /// </summary>
        private bool isInitialized;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormExcelOrganisationReport"/> class.
        /// </summary>
        /// <param name="structure">The structure.</param>
        public FormExcelOrganisationReport(PrimeStructureDescription structure)
        {
            // Must run first, because every following line touches controls that
            // InitializeComponent creates; before it they are still null.
            InitializeComponent();
            buttonExport.Image = ResourceHelper.GetImage("ExcelExport16");
            checkBoxSwitchViews.Image = ResourceHelper.GetImage("ExcelSettings16");
            // Assigned before the background load starts, since OnBackgroundWorkerDoWork and all
            // later handlers go through MyController.
            MyController = new OrganisationReportController();
            primeStructure = structure;
            RegisterMassChange = true;

            // The selector is tied to the "ExcelOrganisationReport" template type and gets this
            // form as its editor, which is why the form implements ITemplateEditorControl; its
            // apply and save buttons stay hidden.
            userControlExcelOrganizationReportTemplateSelector.TemplateType = "ExcelOrganisationReport";
            userControlExcelOrganizationReportTemplateSelector.UsePopUpEditor = false;
            userControlExcelOrganizationReportTemplateSelector.EditorControl = this;
            userControlExcelOrganizationReportTemplateSelector.ShowButtons = true;
            userControlExcelOrganizationReportTemplateSelector.ShowButtonApply = false;
            userControlExcelOrganizationReportTemplateSelector.ShowButtonsSave = false;

            // The employee group in the left bar gets no checkbox and cannot be collapsed; both
            // lists are filled before Init is called on the bar.
            explorerBarLeft.InvisibleCheckBoxes.Add("LimitByEmployee");
            explorerBarLeft.UnCollapsable.Add("LimitByEmployee");
            explorerBarLeft.Init();

            // These four keys match the group keys of the right bar's Branch, Department, Employee
            // and Assignment groups; ExcelReport later reads their checked state to choose which
            // parts CreateReport produces.
            explorerBarRight.CheckBoxes.Add("ShowBranch");
            explorerBarRight.CheckBoxes.Add("ShowDepartment");
            explorerBarRight.CheckBoxes.Add("ShowEmployee");
            explorerBarRight.CheckBoxes.Add("ShowAssignment");

            explorerBarRight.CheckBoxGroups.Add("ShowBranch");
            explorerBarRight.CheckBoxGroups.Add("ShowDepartment");
            explorerBarRight.CheckBoxGroups.Add("ShowEmployee");
            explorerBarRight.CheckBoxGroups.Add("ShowAssignment");

            explorerBarRight.Init();
            
            // The inherited OK, Apply and Cancel panel is hidden; the form is driven by its own
            // export button instead.
            ShowDialogButtonPanel = false;
        }

        #endregion Constructor

        #region Methods

        #region Events

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Groups are collapsed and then selectively re-expanded from the user settings before
            // the load starts; any failure is reported and closes the form.
            try
            {
                SetStatusMessage("Daten werden geladen");
                ShowLoading = true;
                // Lets the status text and loading indicator paint before the rest of the load
                // runs.
                Application.DoEvents();

                explorerBarLeft.Groups.CollapseAll();
                explorerBarRight.Groups.CollapseAll();

                SetExpansions();

                // Starts the load that OnBackgroundWorkerDoWork and OnBackgroundWorkerRunCompleted
                // below handle; base.OnLoad runs only after it has been started.
                RunBackgroundWorker();

                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Called when [background worker do work].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Initialize must come before LoadCommonData; the employee built from the cached entry
            // for the logged-in user becomes MyController.Employee, whose rights later decide
            // which bars, groups and selector buttons are shown. Nothing here touches controls.
            MyController.Initialize(CacheManager.Instance, WebServiceCache.EmployeeService);
            MyController.LoadCommonData(new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)));

            base.OnBackgroundWorkerDoWork(sender, e);
        }

        /// <summary>
        /// Called when [background worker run completed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Flushes pending UI messages before the heavy tree building starts.
            Application.DoEvents();
            try
            {
                // After a failed load nothing is built; the base handler in finally reports the
                // error and closes the form.
                if (e.Error != null)
                {
                    return;
                }

                // The settings toggle is hidden, and the export button takes over its position and
                // top-right anchoring so it stays at the right edge when the form is resized.
                checkBoxSwitchViews.Visible = false;
                if (!checkBoxSwitchViews.Visible)
                {
                    buttonExport.Location = checkBoxSwitchViews.Location;
                    buttonExport.Anchor = checkBoxSwitchViews.Anchor;
                }

                // Without the right to alter templates the column bar is hidden; the form shrinks
                // by that bar's width and the left bar grows by the same width plus 5, e.g. 340 +
                // 5 = 345 pixels for the designer width of 340.
                if (!MyController.Employee.CanAlterOrganisationReportTemplate)
                {
                    explorerBarRight.Visible = false;

                    Width -= explorerBarRight.Width;
                    explorerBarLeft.Width += explorerBarRight.Width + 5;
                }
                // The options group is shown only to users who may alter templates, matching the
                // hidden right bar.
                explorerBarLeft.Groups["options"].Visible = MyController.Employee.CanAlterOrganisationReportTemplate;

                // These tree flags are set before the trees are filled below, so InitializeTree
                // already sees them.
                employeeTree.ActualTree.FillExplorer = true;

                ultraTreeBranchFields.ExpansionAndCheckOnSameLevel = true;
                ultraTreeDepartmentFields.ExpansionAndCheckOnSameLevel = true;
                ultraTreeAssignmentFields.ExpansionAndCheckOnSameLevel = true;
                ultraTreeOptions.ExpansionAndCheckOnSameLevel = true;

                ultraTreeOptions.ShowCheckBox = true;
                ultraTreeBranchFields.ShowCheckBox = true;
                ultraTreeDepartmentFields.ShowCheckBox = true;
                ultraTreeAssignmentFields.ShowCheckBox = true;
                ultraTreeEmployeeFields.ShowCheckBox = true;

                ultraTreeOptions.AllowCollapse = true;
                ultraTreeBranchFields.AllowCollapse = true;
                ultraTreeDepartmentFields.AllowCollapse = true;
                ultraTreeAssignmentFields.AllowCollapse = true;
                ultraTreeEmployeeFields.AllowCollapse = true;

                // Every tree and both bars are put into update mode, layout suspension and
                // noResize before filling; each step is undone in the same order after the
                // template is applied. On the catch path the form is closed instead of undoing
                // them.
                explorerBarLeft.BeginUpdate();
                explorerBarRight.BeginUpdate();

                ultraTreeOptions.BeginUpdate();
                ultraTreeBranchFields.BeginUpdate();
                ultraTreeDepartmentFields.BeginUpdate();
                ultraTreeEmployeeFields.BeginUpdate();
                ultraTreeAssignmentFields.BeginUpdate();
                employeeTree.ActualTree.BeginUpdate();

                ultraTreeOptions.SuspendLayout();
                ultraTreeBranchFields.SuspendLayout();
                ultraTreeDepartmentFields.SuspendLayout();
                ultraTreeEmployeeFields.SuspendLayout();
                ultraTreeAssignmentFields.SuspendLayout();
                employeeTree.ActualTree.SuspendLayout();
                
                // Set back to false at the end of the successful path, after EndUpdate and
                // ResumeLayout.
                ultraTreeOptions.noResize = true;
                ultraTreeBranchFields.noResize = true;
                ultraTreeDepartmentFields.noResize = true;
                ultraTreeEmployeeFields.noResize = true;
                ultraTreeAssignmentFields.noResize = true;
                employeeTree.ActualTree.noResize = true;

                // Must run before InitFixPath and CheckNodesRecursive below, which work on the
                // nodes it creates.
                employeeTree.Init(primeStructure.HasFixEmployeePath, true, true, "OrganisationReport", false);
                userControlExcelOrganizationReportTemplateSelector.UsePopUpEditor = false;
                // Besides EditorControl from the constructor, the selector now also gets this form
                // as CustomEditorControl, and its buttons depend on the user's rights.
                userControlExcelOrganizationReportTemplateSelector.CustomEditorControl = this;
                userControlExcelOrganizationReportTemplateSelector.ShowButtons = MyController.Employee.CanAlterOrganisationReportTemplate;
                userControlExcelOrganizationReportTemplateSelector.ShowButtonApply = false;
                userControlExcelOrganizationReportTemplateSelector.ShowButtonsSave = false;
                // Changing the shared template requires both the public-template right and the
                // general template right.
                userControlExcelOrganizationReportTemplateSelector.MayChangeGlobalTemplate = MyController.Employee.CanAlterPublicOrganisationReportTemplate && MyController.Employee.CanAlterOrganisationReportTemplate;
                // Guid.Empty in the settings means no template was saved yet; it is passed on as
                // null rather than as an id.
                userControlExcelOrganizationReportTemplateSelector.DefaultId = UserSettings.Default.LastExcelOrganisationReportTemplate != Guid.Empty ? UserSettings.Default.LastExcelOrganisationReportTemplate : (Guid?)null;
                // Must run before SelectedTemplate is read at the end of setup.
                userControlExcelOrganizationReportTemplateSelector.LoadData();

                // Each tree is built from the same controller column set, filtered to its own
                // group keys; only the options tree receives true as its first flag. In the
                // options tree the employee name group is mandatory, with EmployeeUserName as its
                // default entry.
                ultraTreeOptions.InitializeTree(MyController.Columns, new List<string> { "ActiveGroup", "InActiveGroup", "EmployeeNameGroup" }, true, true, true, false, true);
                ultraTreeOptions.MandatoryOptions = new List<string> { "EmployeeNameGroup" };
                ultraTreeOptions.MandatoryOptionsDefaults = new List<string> { "EmployeeUserName" };
                ultraTreeBranchFields.InitializeTree(MyController.Columns, new List<string> { "BranchBaseDataGroup", "BranchContactGroup", "BranchCostGroup", "BranchNotificationsGroup" }, false, true, true, false, true);
                ultraTreeDepartmentFields.InitializeTree(MyController.Columns, new List<string> { "DepartmentBaseDataGroup", "DepartmentNotificationsGroup", "DepartmentResponsibilitiesGroup" }, false, true, true, false, true);
                ultraTreeEmployeeFields.InitializeTree(MyController.Columns, new List<string> { "EmployeeBaseDataGroup", "ContactGroup", "PersonalDataGroup", "ResponsibilitiesGroup", "CostPriceGroupGroup", "WorkTimeGroup", "ModuleGroup", "AdminPrivilegeGroup", "WebPrivilegeGroup" }, false, true, true, false, true);
                ultraTreeAssignmentFields.InitializeTree(MyController.Columns, new List<string> { "AssignmentBaseDataGroup", "AssignmentActivityDetailsGroup" }, false, true, true, false, true);

                // Set before applying the template so that ApplyTemplateData also refreshes the
                // employee tree via UpdateTree.
                isInitialized = true;
                // Applies the template the selector picked after LoadData, which checks the column
                // and option nodes to match it.
                ApplyTemplateData(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);

                //Die Auswahl für den Teamleiter darf nur in der Anzeige geändert werden, nicht aber in der Gruppierung
                if (primeStructure.HasFixEmployeePath)
                {
                    // With a fixed employee path the tree is narrowed to the structure's branch,
                    // department and single employee; otherwise, if no team is preselected, every
                    // node is checked so the report covers everyone by default.
                    employeeTree.InitFixPath(primeStructure.BranchId, primeStructure.DepartmentId, new List<int> { primeStructure.EmployeeId }, true, true);
                }
                else if (!employeeTree.HasTeamSelection)
                {
                    employeeTree.CheckNodesRecursive(CheckState.Checked, true);
                }

                // The maximize and help buttons are turned off only after the trees are built.
                MaximizeBox = false;
                HelpButton = false;
                explorerBarLeft.EndUpdate();
                explorerBarRight.EndUpdate();

                ultraTreeOptions.EndUpdate();
                ultraTreeBranchFields.EndUpdate();
                ultraTreeDepartmentFields.EndUpdate();
                ultraTreeEmployeeFields.EndUpdate();
                ultraTreeAssignmentFields.EndUpdate();
                employeeTree.ActualTree.EndUpdate();

                ultraTreeOptions.ResumeLayout();
                ultraTreeBranchFields.ResumeLayout();
                ultraTreeDepartmentFields.ResumeLayout();
                ultraTreeEmployeeFields.ResumeLayout();
                ultraTreeAssignmentFields.ResumeLayout();
                employeeTree.ActualTree.ResumeLayout();

                ultraTreeOptions.noResize = false;
                ultraTreeBranchFields.noResize = false;
                ultraTreeDepartmentFields.noResize = false;
                ultraTreeEmployeeFields.noResize = false;
                ultraTreeAssignmentFields.noResize = false;
                employeeTree.ActualTree.noResize = false;

                // Button states are updated once the trees hold their final check states; only
                // then is the loading indicator cleared.
                UpdateDialogButtons();
                ShowLoading = false;
                // The finally block still runs after this return.
                return;
           }
            catch (Exception ex)
            {
                // Any error during setup is reported and the form closes; the finally block then
                // still runs.
                Globals.HandleException(ex);
                Close();
                return;
            }
            finally
            {
                // This runs after every return as well, so the base completion and the panel
                // resizing always take place, even after a failure.
                base.OnBackgroundWorkerRunCompleted(sender, e);
                // Both bars are resized after the base completion, so their groups fit the filled
                // trees on every path.
                explorerBarRight.PerformResize();
                explorerBarLeft.PerformResize();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closing"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs"/> that contains the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // The last used template is remembered only if one is current; its id is read back
                // as DefaultId on the next load.
                if (userControlExcelOrganizationReportTemplateSelector.CurrentTemplate != null)
                {
                    UserSettings.Default.LastExcelOrganisationReportTemplate = userControlExcelOrganizationReportTemplateSelector.CurrentTemplate.Id;
                }

                // Collects the keys of all expanded groups from both bars into one
                // semicolon-separated string, e.g. "LimitByEmployee;ShowAssignment", which
                // SetExpansions splits again on the next load.
                string groups = string.Empty;

                foreach (UltraExplorerBarGroup group in explorerBarLeft.Groups)
                {
                    if (group.Expanded)
                    {
                        groups += (groups == string.Empty ? string.Empty : ";") + group.Key;
                    }
                }
                foreach (UltraExplorerBarGroup group in explorerBarRight.Groups)
                {
                    if (group.Expanded)
                    {
                        groups += (groups == string.Empty ? string.Empty : ";") + group.Key;
                    }
                }

                UserSettings.Default.ExpandedExcelOrganisationGroups = groups;
                // Persists both values before the base closing logic runs; an error here is
                // reported and Close is called again.
                UserSettings.Default.Save();

                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Überprüft ob der Check-Status geändert wurde
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tree"></param>
        /// <param name="explorer"></param>
        protected override void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
        {
            try
            {
                // The base check runs first; for changes coming from inside the employee tree the
                // method stops right after it.
                base.CheckHasChanged(key, tree, explorer);
                // Prüfungen auf den Prozess im EmployeeTree deaktivieren, dadurch wird verhindert, dass eine Änderung an den Optionen jedes Mal einen aufwändigen Datenbankzugriff auslöst
                if (tree != null && tree.Parent != null && tree.Parent is EmployeeTree)
                {
                    return;
                }

                // Notifies listeners and writes the current state back into the selected template
                // before any dependent checkbox is adjusted.
                RaiseTemplateDetailsChanged();
                bool update = false;

                // For activities, branches, departments and employees at least one of active or
                // inactive must stay checked. If the user unchecks both, the active box is
                // rechecked and update is set, e.g. unchecking ShowActiveBranch while
                // ShowInActiveBranch is off rechecks ShowActiveBranch and later triggers
                // UpdateTree.
                if (!IsChecked("ShowActiveActivity") && !IsChecked("ShowInActiveActivity"))
                {
                    update = true;
                    SetCheckState("ShowActiveActivity", CheckState.Checked);
                }
                if (!IsChecked("ShowActiveBranch") && !IsChecked("ShowInActiveBranch"))
                {
                    update = true;
                    SetCheckState("ShowActiveBranch", CheckState.Checked);
                }
                if (!IsChecked("ShowActiveDepartment") && !IsChecked("ShowInActiveDepartment"))
                {
                    update = true;
                    SetCheckState("ShowActiveDepartment", CheckState.Checked);
                }
                if (!IsChecked("ShowActiveEmployee") && !IsChecked("ShowInActiveEmployee"))
                {
                    update = true;
                    SetCheckState("ShowActiveEmployee", CheckState.Checked);
                }
                // Recomputes the parent node states of the employee active and inactive options,
                // so the parent reflects any forced recheck above.
                ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowActiveEmployee"), true);
                ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowInActiveEmployee"), true);

                // The InitialSheet options behave like radio buttons: the chosen one is checked,
                // the other three are unchecked and the group node shows as indeterminate.
                // Clicking the group node itself selects the branch sheet.
                switch (key)
                {
                    case "InitialSheetGroup":
                    case "InitialSheetBranch":
                        SetCheckState("InitialSheetGroup", CheckState.Indeterminate);
                        SetCheckState("InitialSheetBranch", CheckState.Checked);
                        SetCheckState("InitialSheetDepartment", CheckState.Unchecked);
                        SetCheckState("InitialSheetEmployee", CheckState.Unchecked);
                        SetCheckState("InitialSheetAssignment", CheckState.Unchecked);
                        break;

                    case "InitialSheetDepartment":
                        SetCheckState("InitialSheetGroup", CheckState.Indeterminate);
                        SetCheckState("InitialSheetBranch", CheckState.Unchecked);
                        SetCheckState("InitialSheetDepartment", CheckState.Checked);
                        SetCheckState("InitialSheetEmployee", CheckState.Unchecked);
                        SetCheckState("InitialSheetAssignment", CheckState.Unchecked);
                        break;

                    case "InitialSheetEmployee":
                        SetCheckState("InitialSheetGroup", CheckState.Indeterminate);
                        SetCheckState("InitialSheetBranch", CheckState.Unchecked);
                        SetCheckState("InitialSheetDepartment", CheckState.Unchecked);
                        SetCheckState("InitialSheetEmployee", CheckState.Checked);
                        SetCheckState("InitialSheetAssignment", CheckState.Unchecked);
                        break;

                    case "InitialSheetAssignment":
                        SetCheckState("InitialSheetGroup", CheckState.Indeterminate);
                        SetCheckState("InitialSheetBranch", CheckState.Unchecked);
                        SetCheckState("InitialSheetDepartment", CheckState.Unchecked);
                        SetCheckState("InitialSheetEmployee", CheckState.Unchecked);
                        SetCheckState("InitialSheetAssignment", CheckState.Checked);
                        break;
                }

                // The employee tree is rebuilt only when a visibility option changed or a default
                // was forced above; other option changes skip the refresh.
                if (update ||
                    key == "ActiveGroup" ||
                    key == "ShowActiveBranch" ||
                    key == "ShowActiveDepartment" ||
                    key == "ShowActiveEmployee" ||
                    key == "InActiveGroup" ||
                    key == "ShowInActiveBranch" ||
                    key == "ShowInActiveDepartment" ||
                    key == "ShowInActiveEmployee")
                {
                    UpdateTree();
                }

                // Runs for every change that did not come from the employee tree, so button states
                // follow each option change.
                UpdateDialogButtons();

            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Aktualiserieren der aktuellen Struktur bzw. Liste
        /// </summary>
        private void UpdateTree()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The first two flags are always false; the other six come straight from the
                // active and inactive options for branches, departments and employees.
                employeeTree.SetVisibility(
                    false, 
                    false, 
                    IsChecked("ShowActiveBranch"), 
                    IsChecked("ShowActiveDepartment"), 
                    IsChecked("ShowActiveEmployee"), 
                    IsChecked("ShowInActiveBranch"), 
                    IsChecked("ShowInActiveDepartment"), 
                    IsChecked("ShowInActiveEmployee"));
                // The left bar is resized because the number of visible employee-tree nodes may
                // have changed.
                explorerBarLeft.PerformResize();
                UpdateDialogButtons();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the ButtonReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ExcelReport(object sender, EventArgs e)
        {
            try
            {
                // The template is updated from the current UI first, so the column checks below
                // see the current state.
                ApplyCurrentStateToTemplate(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);
                // At least one column must be checked in one of the four field trees; the options
                // tree does not count. A failed check shows a message and returns.
                if (ultraTreeAssignmentFields.GetCheckedNodesRecursive(ultraTreeAssignmentFields.Nodes).Count == 0 &&
                    ultraTreeEmployeeFields.GetCheckedNodesRecursive(ultraTreeEmployeeFields.Nodes).Count == 0 &&
                    ultraTreeBranchFields.GetCheckedNodesRecursive(ultraTreeBranchFields.Nodes).Count == 0 &&
                    ultraTreeDepartmentFields.GetCheckedNodesRecursive(ultraTreeDepartmentFields.Nodes).Count == 0)
                {
                    MessageBox.Show("Sie müssen mindestens eine Spalte zur Anzeige auswählen!", "Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // At least one employee must be checked in the employee tree as well.
                if (employeeTree.CheckedEmployees.Count == 0)
                {
                    MessageBox.Show("Sie müssen mindestens einen Mitarbeiter auswählen!", "Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // MakeReady in finally runs on every path, including the validation returns above
                // that occur before MakeWaiting.
                MakeWaiting();
                SetStatusMessage("Erstelle Organisationsbericht ...");
                ApplyCurrentStateToTemplate(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);

                // Which parts are built comes from the right bar's four group checkboxes; the
                // checked branches, departments and employees and an integer from
                // PrimeEnums.IntValues for StaticTypes.AccountingState are passed along.
                MyController.CreateReport(explorerBarRight.IsChecked("ShowAssignment", true), explorerBarRight.IsChecked("ShowBranch", true), explorerBarRight.IsChecked("ShowDepartment", true), explorerBarRight.IsChecked("ShowEmployee", true), employeeTree.CheckedBranches, employeeTree.CheckedDepartments, employeeTree.CheckedEmployees, PrimeEnums.IntValues[StaticTypes.AccountingState]);
                return;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                return;
            }
            finally
            {
                MakeReady();
            }
        }

        /// <summary>
        /// Schließt den Dialog über die Abbrechen-Logik.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnButtonClose(object sender, EventArgs e)
        {
            try
            {
                // Closing goes through the same cancel handling as the inherited Cancel button; on
                // error the form is closed directly.
                OnButtonCancelClicked();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Fires when the help button is hit. sets the <see cref="CancelEventArgs.Cancel" /> - property to true.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void FormExcelOrganizationReportHelpButtonClicked(object sender, CancelEventArgs e)
        {
            try
            {
                // Setting Cancel stops WinForms from switching to its help cursor mode when the
                // help button is pressed.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion Events

        #region Helper
        /// <summary>
        /// Löst den Event TemplateDetailsChanged aus.
        /// </summary>
        private void RaiseTemplateDetailsChanged()
        {
            // The event is not raised while the form is loading, so filling the trees does not
            // report template changes; the state is still written to the template and buttons are
            // updated either way.
            if (!ShowLoading && TemplateDetailsChanged != null)
            {
                TemplateDetailsChanged(this, false);
            }
            ApplyCurrentStateToTemplate(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);
            UpdateDialogButtons();
        }

        /// <summary>
        /// Expandiert alle Gruppen die in der Config gespeichert sind
        /// </summary>
        private void SetExpansions()
        {
            // Each stored key is looked up in both bars and expanded where it exists; keys that
            // match no group are skipped by the Exists check. OnLoad calls this after collapsing
            // all groups, so only saved groups end up open.
            foreach (string group in UserSettings.Default.ExpandedExcelOrganisationGroups.Split(new[] { ';' }))
            {
                if (explorerBarLeft.Groups.Exists(group))
                {
                    explorerBarLeft.Groups[group].Expanded = true;
                }
            }
            foreach (string group in UserSettings.Default.ExpandedExcelOrganisationGroups.Split(new[] { ';' }))
            {
                if (explorerBarRight.Groups.Exists(group))
                {
                    explorerBarRight.Groups[group].Expanded = true;
                }
            }
        }

        #endregion Helper

        #endregion Methods

        #region ITemplateEditorControl

        /// <summary>
        /// Tritt ein wenn sich Änderungen im Formular ergeben haben
        /// </summary>
        public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

        /// <summary>
        /// Registers the events.
        /// </summary>
        /// <param name="register">if set to <c>true</c> [register].</param>
        private void RegisterEvents(bool register)
        {
            // Called with false and then true by ApplyTemplateData, so template changes do not
            // fire these handlers. Calls must stay paired: two registrations without a removal
            // attach each handler twice, e.g. ExcelReport would run twice per click.
            Register(register);

            if (register)
            {
                HelpButtonClicked += FormExcelOrganizationReportHelpButtonClicked;
                employeeTree.ValueChanged += UpdateDialogButtonsEvent;
                buttonExport.Click += ExcelReport;
            }
            else
            {
                HelpButtonClicked -= FormExcelOrganizationReportHelpButtonClicked;
                employeeTree.ValueChanged -= UpdateDialogButtonsEvent;
                buttonExport.Click -= ExcelReport;
            }
        }


        /// <summary>
        /// Creates the default.
        /// </summary>
        /// <returns></returns>
        public Template<ExcelOrganisationReportTemplateData> CreateDefault()
        {
            // The default template gets a fresh id, the name "Standard" and no owning user; its
            // columns, column views and pivot settings come from the controller's default column
            // set for the logged-in user.
            Template<ExcelOrganisationReportTemplateData> template = new Template<ExcelOrganisationReportTemplateData>();
            template.Id = Guid.NewGuid();
            template.Name = "Standard";
            template.UserId = null;
            template.TemplateItem = new ExcelOrganisationReportTemplateData();
            ReportTemplate reportTemplate = MyController.ApplyDefaultColumnsForReport("ExcelOrganisationReportTemplateDefault", CacheManager.Instance.UserInfo.Id, WebServiceCache.TemplateService);

            template.TemplateItem.Columns = reportTemplate.Columns;
            template.TemplateItem.ColumnViews = reportTemplate.ColumnViews;

            template.TemplateItem.PivotTableSettings = reportTemplate.PivotTableSettings;

            return template;
        }

        /// <summary>
        /// Applies the template data.
        /// </summary>
        /// <param name="templateItem">The template item.</param>
        public void ApplyTemplateData(ExcelOrganisationReportTemplateData templateItem)
        {
            try
            {
                // Handlers are detached while the template is applied, so the many check changes
                // below do not trigger CheckHasChanged, template-change events or exports.
                RegisterEvents(false);
                // The controller's column set is rebuilt from the new template before any column
                // is adjusted.
                MyController.Template = templateItem;
                MyController.CreateExcelOrganisationReportColumnsByTemplate(true);
                // The five employee free-field columns take their titles from the configured names
                // in the Prime settings, and the placeholder FreiFeld1 to FreiFeld5 in their
                // comments is replaced by the same name.
                MyController.Columns["EmployeeFreeField1"].ExcelTitle = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
                MyController.Columns["EmployeeFreeField1"].Title = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;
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

                // The rebuilt columns are pushed into the base controls; the employee tree is
                // refreshed only once all trees exist, which isInitialized signals.
                ApplyTemplateToBaseControls();
                if (isInitialized)
                {
                    UpdateTree();
                }
                UpdateDialogButtons();
                // Handlers are reattached only after the whole template has been applied.
                RegisterEvents(true);
                ultraTreeBranchFields.RaiseCustomSizeChanged();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Applies the current state to template.
        /// </summary>
        /// <param name="templateItem">The template item.</param>
        public void ApplyCurrentStateToTemplate(ExcelOrganisationReportTemplateData templateItem)
        {
            try
            {
                // View state is captured first; then the template's column and view lists are
                // replaced by new lists built from every controller column, in the collection's
                // enumeration order.
                ApplyCurrentViewStateToTemplate();

                templateItem.Columns = new List<ReportColumnTemplateData>();
                templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();

                if (MyController != null && MyController.Columns != null)
                {
                    foreach (KeyValuePair<string, ReportColumnTemplateView> columnData in MyController.Columns)
                    {
                        // Each column contributes its base data to Columns and its view data to
                        // ColumnViews, so both lists keep the same order and length.
                        templateItem.Columns.Add(columnData.Value.InternalBaseData);
                        templateItem.ColumnViews.Add(columnData.Value.InternalData);
                    }
                }

                // The controller's columns are then rebuilt from the template just written.
                MyController.CreateExcelOrganisationReportColumnsByTemplate(true);
                bool showToolTips = true;
                // Tooltips are switched on for all five field and option trees every time the
                // state is captured.
                ultraTreeBranchFields.ShowToolTips = showToolTips;
                ultraTreeDepartmentFields.ShowToolTips = showToolTips;
                ultraTreeEmployeeFields.ShowToolTips = showToolTips;
                ultraTreeOptions.ShowToolTips = showToolTips;
                ultraTreeAssignmentFields.ShowToolTips = showToolTips;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Überträgt ein Templateobjekt auf die gesamte Ansicht
        /// </summary>
        /// <param name="templateItem"></param>
        /// <param name="sortForClient"></param>
        public void ApplyTemplateToControl(ExcelOrganisationReportTemplateData templateItem, bool sortForClient)
        { }

        #endregion ITemplateEditorControl
    }
}
