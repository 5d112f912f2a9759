/*
 * Runs an employee Excel export window. The constructor creates the report controller, a
 * background worker loads its reference data, and the completion handler builds the employee,
 * option and detail trees and loads the template selectors. The form is the editor for the
 * employee report template: the selector pushes a chosen template in through ApplyTemplateData,
 * and option, detail and pivot changes are written back through RaiseTemplateDetailsChanged and
 * ApplyCurrentStateToTemplate. The controller's column dictionary is the shared state: templates
 * become columns, the trees edit them, and the export checks them before CreateReport runs. Users
 * with booking-report rights also get a time-record template and a time-record controller that is
 * built lazily. The selected template, date granularity, expanded groups and splitter ratio are
 * saved on closing and restored on the next load.
 */
#region Using-Directives

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.TemplateSelectors;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion Using-Directives

namespace Prime.Client.Forms.Reporting
{
    /// <summary>
    /// Mitarbeiter-Excel-Bericht erzeugen
    /// </summary>
    public partial class FormExcelEmployeeReport : BaseReport, Prime.ClientInterfaces.ITemplateEditorControl<ExcelEmployeeReportTemplateData>, ClientInterfaces.ITemplateEditorControl<ExcelTimeRecordReportTemplateData>
    {
        #region Fields

        /// <summary>
        /// Erstellungsdaten für denn Bericht
        /// </summary>
        private readonly PrimeStructureDescription primeStructure;

        /// <summary>
        /// Wird vom Template-Selector verwendet
        /// Initialisierung ist abgeschlossen
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// Baum für die Projektauswahl im Standard-Zeitenbericht
        /// </summary>
        private Prime.Client.Controls.CategoryCustomerProjectTree categoryCustomerProjectTree;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Controller im richtigen Typ
        /// </summary>
        private EmployeeReportController MyController
        {
            // Casts the base Controller on every read, so anything other than an
            // EmployeeReportController assigned to Controller makes this throw
            // InvalidCastException.
            get
            {
                return (EmployeeReportController)Controller;
            }
            set
            {
                // Only forwards to the base property; the constructor's assignment is what every
                // later MyController read relies on.
                Controller = value;
            }
        }

        #endregion Properties

        #region Construction and Destruction

        /// <summary>
        /// Konstruktor zum Erstellen eines Mitarbeiter-Excel-Berichtes
        /// </summary>
        public FormExcelEmployeeReport(PrimeStructureDescription structure)
        {
            // InitializeComponent must run first because every statement below touches controls it
            // creates.
            this.InitializeComponent();
            this.buttonExport.Image = ResourceHelper.GetImage("ExcelExport16");
            // The controller is built from the cached first-quarter date, but its data is loaded
            // later on the background worker; no statement in this constructor reads
            // MyController.Employee.
            this.MyController = new EmployeeReportController(CacheManager.Instance.PrimeSettings.FirstQuarterDate);
            this.primeStructure = structure;

            this.RegisterMassChange = true;

            // Template-Selectoren initialisieren
            this.userControlExcelEmployeeReportTemplateSelector.TemplateType = "ExcelEmployeeReport";
            this.userControlExcelEmployeeReportTemplateSelector.UsePopUpEditor = false;
            // With EditorControl set to this, the selector hands templates to the
            // ITemplateEditorControl members implemented at the end of this class.
            this.userControlExcelEmployeeReportTemplateSelector.EditorControl = this;
            this.userControlExcelEmployeeReportTemplateSelector.ShowButtons = true;
            this.userControlExcelEmployeeReportTemplateSelector.ShowButtonApply = false;
            this.userControlExcelEmployeeReportTemplateSelector.ShowButtonsSave = false;

            // Explorer Bars
            this.explorerBarLeft.InvisibleCheckBoxes.Add("LimitByTime");
            // Both limit groups get no check box and cannot be collapsed, so the time range and
            // the employee selection stay reachable; the lists are filled before Init is called.
            this.explorerBarLeft.InvisibleCheckBoxes.Add("LimitByEmployee");
            this.explorerBarLeft.UnCollapsable.Add("LimitByTime");
            this.explorerBarLeft.UnCollapsable.Add("LimitByEmployee");
            this.explorerBarLeft.Init();

            // On the right, the pivot and time-record groups are checkable, DetailsPivot is also
            // registered as a check-box group, and DetailsTimeRecord gets a hidden expander.
            this.explorerBarRight.CheckBoxes.Add("DetailsPivot");
            this.explorerBarRight.CheckBoxes.Add("DetailsTimeRecord");
            this.explorerBarRight.CheckBoxGroups.Add("DetailsPivot");
            this.explorerBarRight.HiddenExpander.Add("DetailsTimeRecord");
            // The time-record group starts hidden and is shown by the completion handler only when
            // the employee can see booking reports.
            this.explorerBarRight.Groups["DetailsTimeRecord"].Visible = false;
            this.explorerBarRight.Init();

            // ShowDialogButtonPanel auf false setzen, damit die Buttons links bzw. rechts im groupBox sichtbar werden
            this.ShowDialogButtonPanel = false;
        }

        #endregion Construction and Destruction

        #region Events

        /// <summary>
        /// Initialisierung
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Shows a loading state, lets pending messages run through DoEvents, and collapses all
            // groups before restoring the saved expansions. It then starts the background load.
            // Any failure is reported and the form is closed.
            try
            {
                this.SetStatusMessage("Daten werden geladen");
                this.ShowLoading = true;
                Application.DoEvents();
                this.explorerBarLeft.Groups.CollapseAll();
                this.explorerBarRight.Groups.CollapseAll();
                // SetExpansions only expands groups and never collapses them, so collapsing
                // everything first means only the groups saved by OnClosing end up open.
                this.SetExpansions();

                // Starts the load that is handled by the two worker overrides below; the controls
                // are built in the completion handler.
                this.RunBackgroundWorker();
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
                Close();
            }
        }

        /// <summary>
        /// Daten laden
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs off the UI thread and touches no control. It gives the controller the user
            // info, the cache and the web services, then loads the shared lookup data.
            this.MyController.Initialize(CacheManager.Instance.UserInfo,
                CacheManager.Instance,
                WebServiceCache.ArchiveSettingsService,
                WebServiceCache.AbsenceService,
                WebServiceCache.FinishedDayService,
                WebServiceCache.EmployeeService,
                WebServiceCache.TimeRecordListService,
                WebServiceCache.EmployeeRestHolidaysService);

            // Refreshing the project task cache here keeps this blocking call off the UI thread.
            CacheManager.Instance.ProjectTaskCache.Refresh();

            var absenceTypes = new Dictionary<int, AbsenceTypeData>();
            // Dictionary.Add throws on a duplicate Id. The error is passed on to the completion
            // handler, which reports it and closes the form.
            foreach (var item in CacheManager.Instance.AbsenceTypeCache.GetAll())
            {
                absenceTypes.Add(item.Id, item);
            }
            var dayRules = new Dictionary<int, DayRuleData>();
            foreach (var item in CacheManager.Instance.DayRuleCache.GetAll())
            {
                dayRules.Add(item.Id, item);
            }
            // The report's Employee is built from the logged-in user's cache entry. Its permission
            // flags drive the visibility decisions in the completion handler.
            this.MyController.LoadCommonData(new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)),
                CacheManager.Instance.GetColorDefinitionDictionary(),
                absenceTypes,
                dayRules);
            // The base call comes last, so an exception above skips it and reaches the completion
            // handler through e.Error, as with any BackgroundWorker.
            base.OnBackgroundWorkerDoWork(sender, e);
        }

        /// <summary>
        /// Daten anzeigen
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Lets the UI process pending messages before the long setup below.
            Application.DoEvents();
            try
            {
                // After a failed load nothing is built; the base handler in finally reports the
                // error and closes the form.
                if (e.Error != null)
                {
                    return;
                }

                // The tree flags are set before the trees are filled so InitializeTree and Init
                // below use them. Of the three trees, only the details tree is set up for
                // drag-and-drop reordering.
                this.employeeTree.ActualTree.FillExplorer = true;
                this.ultraTreeDetails.ExpansionAndCheckOnSameLevel = true;
                this.ultraTreeOptions.ExpansionAndCheckOnSameLevel = true;
                this.ultraTreeDetails.UsePosition = true;
                this.ultraTreeDetails.AutoCheck = true;
                this.ultraTreeDetails.AllowDragDrop = true;
                this.ultraTreeDetails.AllowDrop = true;
                this.ultraTreeDetails.RemoveAfterDrag = false;
                this.ultraTreeDetails.PreventRemove = true;

                this.ultraTreeOptions.ShowCheckBox = true;
                this.ultraTreeDetails.ShowCheckBox = true;
                
                this.ultraTreeOptions.AllowCollapse = true;
                this.ultraTreeDetails.AllowCollapse = false;

                // Each BeginUpdate, SuspendLayout and noResize set here is undone after the trees
                // are filled, so the many node changes do not each trigger a repaint or resize.
                this.explorerBarLeft.BeginUpdate();
                this.explorerBarRight.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();
                this.ultraTreeDetails.BeginUpdate();
                this.employeeTree.ActualTree.BeginUpdate();
                this.ultraTreeOptions.SuspendLayout();
                this.ultraTreeDetails.SuspendLayout();
                this.employeeTree.ActualTree.SuspendLayout();
                this.ultraTreeOptions.noResize = true;
                this.ultraTreeDetails.noResize = true;
                this.employeeTree.ActualTree.noResize = true;

                // Whether the structure description has a fixed employee path is passed to Init;
                // the path itself is applied further down through InitFixPath.
                this.employeeTree.Init(this.primeStructure.HasFixEmployeePath, true, true, "EmployeeReport", false);

                // The granularity is restored from user settings, where OnClosing stores it as an
                // int. Both ends of the range are set to the current moment.
                this.dateRangePicker.DateState = (DatePartEnum)UserSettings.Default.LastExcelEmployeeReportDateTypeSelection;
                this.dateRangePicker.DateFrom = DateTime.Now;
                this.dateRangePicker.DateTo = DateTime.Now;

                // The time-record selector is configured and loaded only with this right.
                // RegisterEvents, RaiseTemplateDetailsChanged and ApplyCurrentStateToTemplate
                // check the same flag before touching it.
                if (this.MyController.Employee.CanSeeBookingReport)
                {
                    this.explorerBarRight.Groups["DetailsTimeRecord"].Visible = true;

                    this.userControlExcelTimeRecordReportTemplateSelector.TemplateType = "ExcelTimeRecordReport";
                    this.userControlExcelTimeRecordReportTemplateSelector.UsePopUpEditor = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.EditorControl = this;
                    this.userControlExcelTimeRecordReportTemplateSelector.ShowButtons = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.ShowButtonApply = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.ShowButtonsSave = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.UsePopUpEditor = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.ShowButtons = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.ShowButtonApply = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.ShowButtonsSave = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.MayChangeGlobalTemplate = false;
                    this.userControlExcelTimeRecordReportTemplateSelector.DefaultId = null;
                    this.userControlExcelTimeRecordReportTemplateSelector.LoadData();
                }

                this.userControlExcelEmployeeReportTemplateSelector.UsePopUpEditor = false;
                this.userControlExcelEmployeeReportTemplateSelector.CustomEditorControl = this;
                this.userControlExcelEmployeeReportTemplateSelector.ShowButtons = this.MyController.Employee.CanAlterBookingOverView;
                this.userControlExcelEmployeeReportTemplateSelector.ShowButtonApply = false;
                this.userControlExcelEmployeeReportTemplateSelector.ShowButtonsSave = false;
                // Changing shared templates requires both the public and the personal template
                // right.
                this.userControlExcelEmployeeReportTemplateSelector.MayChangeGlobalTemplate = (this.MyController.Employee.CanAlterPublicEmployeeReportTemplate && this.MyController.Employee.CanAlterEmployeeReportTemplate);
                // Guid.Empty in the settings means no template was remembered, so null is passed
                // as the default id instead.
                this.userControlExcelEmployeeReportTemplateSelector.DefaultId = (UserSettings.Default.LastExcelEmployeeReportTemplate != Guid.Empty ? UserSettings.Default.LastExcelEmployeeReportTemplate : (Guid?)null);
                this.userControlExcelEmployeeReportTemplateSelector.LoadData();

                // Without the template-edit right the whole detail side is hidden and the splitter
                // is locked. OnClosing then skips saving the split ratio because the right bar is
                // invisible.
                if (!this.MyController.Employee.CanAlterEmployeeReportTemplate)
                {
                    this.explorerBarRight.Visible = false;
                    this.splitContainer1.Panel2Collapsed = true;
                    this.splitContainer1.IsSplitterFixed = true;
                }

                // Optionen baut sich hier auf
                this.explorerBarLeft.Groups["options"].Visible = this.MyController.Employee.CanAlterBookingOverView;
                // The listed keys are the option groups. MandatoryOptions names the employee-name
                // and time groups, with EmployeeUserName and TimeHours as their default picks.
                this.ultraTreeOptions.InitializeTree(this.MyController.Columns, new List<string>() { "EmployeeNameGroup", "TimeGroup", "AvailableTimeTypes", "ActiveGroup", "InActiveGroup" }, false, true, true, false, true, false);
                this.ultraTreeOptions.MandatoryOptions = new List<string>() { "EmployeeNameGroup", "TimeGroup", string.Empty };
                this.ultraTreeOptions.MandatoryOptionsDefaults = new List<string>() { "EmployeeUserName", "TimeHours" };
                this.ultraTreeOptions.SimpleOptionParents = new List<string>() { "ShowTemp" };               

                // The details tree gets the same column set, but no groups and no mandatory
                // entries.
                this.ultraTreeDetails.InitializeTree(this.MyController.Columns, new List<string>(), true, true, true, false, true, false);
                this.ultraTreeDetails.MandatoryOptions = new List<string>();
                this.ultraTreeDetails.MandatoryOptionsDefaults = new List<string>();
                
                // Details is locked open without a check box, unlike DetailsPivot and
                // DetailsTimeRecord, which the constructor made checkable.
                this.explorerBarRight.InvisibleCheckBoxes.Add("Details");
                this.explorerBarRight.UnCollapsable.Add("Details");

                // Both limit groups are marked checked even though the user cannot see or change
                // their check boxes.
                this.explorerBarLeft.SetCheckState("LimitByTime", CheckState.Checked);
                this.explorerBarLeft.SetCheckState("LimitByEmployee", CheckState.Checked);
                // isInitialized is set before ApplyTemplateData is called, so that call runs
                // UpdateTree against the option tree that was just filled.
                this.isInitialized = true;

                // Template-Spezifische-Daten lesen
                this.ApplyTemplateData(this.userControlExcelEmployeeReportTemplateSelector.SelectedTemplate);

                // A fixed path narrows the employee tree to one branch, department and employee.
                // Without one, every employee is checked unless the tree has a team selection.
                if (this.primeStructure.HasFixEmployeePath)
                {
                    this.employeeTree.InitFixPath(this.primeStructure.BranchId, this.primeStructure.DepartmentId, new List<int> { this.primeStructure.EmployeeId }, true, true);
                }
                else if (!this.employeeTree.HasTeamSelection)
                {
                    this.employeeTree.CheckNodesRecursive(CheckState.Checked, true);
                }

                this.MaximizeBox = false;
                this.HelpButton = false;

                // Undoes the suspension from above on the same controls.
                this.explorerBarLeft.EndUpdate();
                this.explorerBarRight.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
                this.ultraTreeDetails.EndUpdate();
                this.employeeTree.ActualTree.EndUpdate();
                this.ultraTreeOptions.ResumeLayout();
                this.ultraTreeDetails.ResumeLayout();
                this.employeeTree.ActualTree.ResumeLayout();
                this.ultraTreeOptions.noResize = false;
                this.ultraTreeDetails.noResize = false;
                this.employeeTree.ActualTree.noResize = false;

                // Reapplies the saved split ratio and expanded groups now that the bars have been
                // filled.
                this.SetExpansions();

                // The time-record group's check box follows whether the controller reports the
                // DetailsTimeRecord option as active.
                this.explorerBarRight.SetCheckState("DetailsTimeRecord", (this.MyController.OptionActive("DetailsTimeRecord"))?CheckState.Checked:CheckState.Unchecked);

                this.UpdateDialogButtons();
                // Loading ends only here; until then RaiseTemplateDetailsChanged does not fire
                // TemplateDetailsChanged.
                this.ShowLoading = false;
            }            
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
                Close();
            }
            finally
            {
                // The base completion handler and both resizes run whether setup succeeded, failed
                // or returned early because of e.Error.
                base.OnBackgroundWorkerRunCompleted(sender, e);
                this.explorerBarRight.PerformResize();
                this.explorerBarLeft.PerformResize();
            }
        }

        /// <summary>
        /// Schließen
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Saves the current template id, date granularity, expanded groups and split ratio so
            // that SetExpansions and the completion handler can restore them next time.
            try
            {
                // Aktuellen Templates speichern
                if(this.userControlExcelEmployeeReportTemplateSelector.CurrentTemplate != null)
                    UserSettings.Default.LastExcelEmployeeReportTemplate = this.userControlExcelEmployeeReportTemplateSelector.CurrentTemplate.Id;
                
                UserSettings.Default.LastExcelEmployeeReportDateTypeSelection = (int)this.dateRangePicker.DateState;

                string expansion = string.Empty;
                foreach (UltraExplorerBarGroup group in this.explorerBarLeft.Groups)
                {
                    if (group.Expanded == true)
                    {
                        // A ';' is added only between entries. With LimitByTime and Details
                        // expanded the result is "LimitByTime;Details", with left-bar keys before
                        // right-bar keys, and SetExpansions splits it again.
                        expansion = expansion + (expansion == string.Empty ? string.Empty : ";") + group.Key;
                    }
                }
                foreach (UltraExplorerBarGroup group in this.explorerBarRight.Groups)
                {
                    if (group.Expanded == true)
                    {
                        expansion = expansion + (expansion == string.Empty ? string.Empty : ";") + group.Key;
                    }
                }
                UserSettings.Default.ExpandedExcelEmployeeGroups = expansion;
                if (this.explorerBarRight.Visible)
                {
                    // Stores the left panel's width as a percentage. Width 600 and splitter
                    // distance 150 give 600/150 = 4 and 100/4 = 25, which SetExpansions turns back
                    // into 600*25/100 = 150.
                    UserSettings.Default.ExcelEmployeeSplitRelation = 100 / ((decimal)this.splitContainer1.Width / this.splitContainer1.SplitterDistance);
                }
                UserSettings.Default.Save();
                // The base handler runs only after the settings have been saved.
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
                Close();
            }
        }

        #endregion Events

        #region Tree Event Handling

        /// <summary>
        /// Ist im Baum ein Haken gesetzt worden
        /// </summary>
        protected override void CheckHasChanged(string key, 
                                                BaseCheckboxTree tree, 
                                                BaseExplorerBar explorer)
        {
            // Handles each check change after the base class has processed it. Changes in the
            // employee tree stop after the base call, and changes in the details tree only raise
            // the template change.
            try
            {
                base.CheckHasChanged(key, tree, explorer);

                // A tree hosted inside EmployeeTree is the employee selection, which is left
                // without touching the template.
                if (tree != null && tree.Parent != null && tree.Parent is EmployeeTree)
                {
                    return;
                }

                this.RaiseTemplateDetailsChanged();

                // Changes from the option tree and the explorer bars go through the filter and
                // initial-sheet rules below; the details tree skips them.
                if (tree == null || tree.Parent == null || tree != this.ultraTreeDetails)
                {
                    // Wenn keine Filter gesetzt sind, filtern die Bäume derzeitig garnicht.
                    // Daher muss in diesem Falle ein Haupt-Filter gesetzt werden, da sonst Probleme auftreten.
                    bool fixedFilterCheckbox = false;
                    // For each of branch, department and employee, the active filter is checked if
                    // neither it nor the inactive one is. For example, unchecking
                    // ShowActiveEmployee while ShowInActiveEmployee is off turns
                    // ShowActiveEmployee back on and forces UpdateTree.
                    if (!this.IsChecked("ShowActiveBranch") && !this.IsChecked("ShowInActiveBranch"))
                    {
                        fixedFilterCheckbox = true;
                        this.SetCheckState("ShowActiveBranch", CheckState.Checked);
                    }
                    if (!this.IsChecked("ShowActiveDepartment") && !this.IsChecked("ShowInActiveDepartment"))
                    {
                        fixedFilterCheckbox = true;
                        this.SetCheckState("ShowActiveDepartment", CheckState.Checked);
                    }
                    if (!this.IsChecked("ShowActiveEmployee") && !this.IsChecked("ShowInActiveEmployee"))
                    {
                        fixedFilterCheckbox = true;
                        this.SetCheckState("ShowActiveEmployee", CheckState.Checked);
                    }

                    // After any forced checks, the parents of both employee filter nodes are
                    // recomputed so their tri-state matches their children.
                    this.ultraTreeOptions.VerifyParentNodeCheckState(this.ultraTreeOptions.GetNodeByKey("ShowActiveEmployee"), true);
                    this.ultraTreeOptions.VerifyParentNodeCheckState(this.ultraTreeOptions.GetNodeByKey("ShowInActiveEmployee"), true);

                    // The InitialSheet options act like radio buttons: all are cleared, then only
                    // the chosen key is checked. Choosing InitialSheetGroup checks
                    // InitialSheetDetails instead and leaves the group node indeterminate.
                    if (key.StartsWith("InitialSheet"))
                    {
                        this.SetCheckState("InitialSheetDetails", CheckState.Unchecked);
                        this.SetCheckState("InitialSheetDetailsPivot", CheckState.Unchecked);
                        this.SetCheckState("InitialSheetDetailsDiagramm", CheckState.Unchecked);
                        this.SetCheckState("InitialSheetGroup", CheckState.Indeterminate);

                        if (key == "InitialSheetGroup")
                        {
                            this.SetCheckState("InitialSheetGroup", CheckState.Indeterminate);
                            this.SetCheckState("InitialSheetDetails", CheckState.Checked);
                        }
                        else
                        {
                            this.SetCheckState(key, CheckState.Checked);
                        }
                    }

                    // The employee tree is refiltered only when a visibility filter changed or was
                    // forced above; other options only refresh the dialog buttons.
                    if (fixedFilterCheckbox || key == "ActiveGroup" || key == "ShowActiveBranch" || key == "ShowActiveDepartment" ||
                        key == "ShowActiveEmployee" || key == "InActiveGroup" || key == "ShowInActiveBranch" ||
                        key == "ShowInActiveDepartment" || key == "ShowInActiveEmployee")
                    {
                        this.UpdateTree();
                    }

                    this.UpdateDialogButtons();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
            }
        }

        /// <summary>
        /// Baum aktualisieren
        /// (Sichtbarkeit der Knoten an Eigenschaften der gesetzten primitiven Haken anpassen)
        /// Aufruf erfolgt bei Wechsel der Filtereinstellungen
        /// </summary>
        private void UpdateTree()
        {
            // Passes the six active and inactive filter states to the employee tree in branch,
            // department, employee order, after two fixed false arguments.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                this.employeeTree.SetVisibility(false,
                                                false,
                                                this.IsChecked("ShowActiveBranch"),
                                                this.IsChecked("ShowActiveDepartment"),
                                                this.IsChecked("ShowActiveEmployee"),
                                                this.IsChecked("ShowInActiveBranch"),
                                                this.IsChecked("ShowInActiveDepartment"),
                                                this.IsChecked("ShowInActiveEmployee"));

                // The left bar is resized after SetVisibility because the number of visible
                // employee nodes can change.
                this.explorerBarLeft.PerformResize();

                this.UpdateDialogButtons();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
            }
        }
        #endregion Tree Event Handling

        #region ButtonEventHandling
        /// <summary>
        /// Excel-Report erstellen
        /// </summary>
        private void ExcelReport(object sender, EventArgs e)
        {
            // Checks run in the order pivot settings, data columns, employees. The first failure
            // shows a message and returns, and finally still calls MakeReady, even though
            // MakeWaiting was not reached.
            try
            {
                // nochmal applyCurrentState, da beim Excel-Report die Aktuellen Infos benötigt werden (beim 1. mal ist die Details noch unchecked deswegen wird das hier nochmal "nachgeholt" 
                this.ApplyCurrentStateToTemplate(this.userControlExcelEmployeeReportTemplateSelector.SelectedTemplate);

                this.ApplyCurrentStateToTemplate(this.userControlExcelEmployeeReportTemplateSelector.SelectedTemplate);

                // Pivot settings are validated only when the DetailsPivot group is checked and the
                // pivot control is enabled.
                if (this.pivotFieldsControlDetails.Enabled && this.IsChecked("DetailsPivot") && !this.pivotFieldsControlDetails.IsValid)
                {
                    MessageBox.Show("Die Pivot Einstellungen für den Zeiten Bericht sind ungültig!", "Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Prüfen, ob Spalten ausgewählt wurden, ansonsten Daten offensichtlich nicht ausgewählt wurden
                bool colSelected = false;
                // A column counts as data only if it is visible both in the form and in Excel and
                // is neither an option nor a header, so a selection of options alone fails this
                // check.
                foreach (KeyValuePair<string, ReportColumnTemplateView> item in this.MyController.Columns)
                {
                    if (item.Value.VisibleInForm && item.Value.ExcelVisible && !item.Value.IsOption && !item.Value.IsHeader)
                    {
                        colSelected = true;
                        break;
                    }
                }

                if (!colSelected)
                {
                    MessageBox.Show("Sie müssen mindestens eine Spalte zur Anzeige auswählen!", "Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (this.employeeTree.CheckedEmployees.Count == 0)
                {
                    MessageBox.Show("Sie müssen mindestens einen Mitarbeiter auswählen!", "Fehlende Auswahl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this.MakeWaiting();

                this.SetStatusMessage("Erstelle Abwesenheitsbericht ...");

                // Hands the checked employees, the picker's range and its description to the
                // controller, together with the user's booking-report right.
                this.MyController.CreateReport(this.employeeTree.CheckedEmployees,
                    this.dateRangePicker.DateFrom,
                    this.dateRangePicker.DateTo,
                    this.dateRangePicker.DateDescription(),
                    this.MyController.Employee.CanSeeBookingReport);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, ""); // Der Anwender wird im Fehlerfall schon an anderer Stelle informiert
            }
            finally
            {
                this.MakeReady();
            }
        }

        private void FormExcelOrganizationReportHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Setting Cancel stops the form from entering its standard help mode when the help
                // button is clicked.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
            }
        }

        #endregion ButtonEventHandling

        #region Methoden

        /// <summary>
        /// Gruppen-Erweiterung setzen
        /// </summary>
        private void SetExpansions()
        {
            // Converts the saved percentage back to pixels: with width 600 and a value of 25, the
            // distance becomes 600*(25/100) = 150, and the int cast drops any fraction.
            this.splitContainer1.SplitterDistance = (int)(this.splitContainer1.Width*(UserSettings.Default.ExcelEmployeeSplitRelation / 100));

            // Both bars read the same key list. A key is expanded only in a bar that has a group
            // with that key, and nothing is collapsed here.
            foreach (var item in UserSettings.Default.ExpandedExcelEmployeeGroups.Split(';'))
            {
                if (this.explorerBarLeft.Groups.Exists(item))
                    this.explorerBarLeft.Groups[item].Expanded = true;
            }
            foreach (var item in UserSettings.Default.ExpandedExcelEmployeeGroups.Split(';'))
            {
                if (this.explorerBarRight.Groups.Exists(item))
                    this.explorerBarRight.Groups[item].Expanded = true;
            }
        }

        /// <summary>
        /// Events registrieren.
        /// </summary>
        /// <param name="register">true = registrieren.</param>
        private void RegisterEvents(bool register)
        {
            // Each handler added in the true branch is removed in the false branch with an equal
            // delegate. Because ApplyTemplateData calls false before true, each handler stays
            // subscribed once while controls are being rewritten.
            this.Register(register);

            if (register)
            {
                this.pivotFieldsControlDetails.TemplateDetailsChanged += new Prime.ClientInterfaces.TemplateDetailsChangedDelegate(RaiseTemplateDetailsChangedEventBool);
                this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormExcelOrganizationReportHelpButtonClicked);

                this.employeeTree.ValueChanged += new EventHandler(this.UpdateDialogButtonsEvent);
                // The export button is wired only here, so it does nothing until ApplyTemplateData
                // has reached its RegisterEvents(true) call.
                this.buttonExport.Click += new EventHandler(this.ExcelReport);
                this.ultraTreeDetails.CanBeDropped += new BaseCheckboxTree.CanBeDroppedDelegate(this.CanBeDropped);
                this.ultraTreeDetails.FinishedMoving += new BaseCheckboxTree.VoidDelegate(this.FinishedMoving);
                // With this subscription, the controller's event builds the time-record part from
                // this form's trees and date picker.
                this.MyController.CreateTimeController += new EmployeeReportController.VoidDelegate(CreateTimeController);

                // Uses the same right that decided whether the time-record selector was configured
                // in the completion handler.
                if (this.MyController.Employee.CanSeeBookingReport)
                {
                    this.userControlExcelTimeRecordReportTemplateSelector.TemplateSelectionChanged += new Controls.ComboBox.BaseTemplateComboBox<ExcelTimeRecordReportTemplateData>.TemplateSelectionChangedDelegate(this.TemplateSelectionChanged);
                }
            }
            else
            {
                this.pivotFieldsControlDetails.TemplateDetailsChanged -= new Prime.ClientInterfaces.TemplateDetailsChangedDelegate(RaiseTemplateDetailsChangedEventBool);
                this.HelpButtonClicked -= new System.ComponentModel.CancelEventHandler(this.FormExcelOrganizationReportHelpButtonClicked);

                this.employeeTree.ValueChanged -= new EventHandler(this.UpdateDialogButtonsEvent);
                this.ultraTreeDetails.CanBeDropped -= new BaseCheckboxTree.CanBeDroppedDelegate(this.CanBeDropped);
                this.ultraTreeDetails.FinishedMoving -= new BaseCheckboxTree.VoidDelegate(this.FinishedMoving);
                this.buttonExport.Click -= new EventHandler(this.ExcelReport);
                this.MyController.CreateTimeController -= new EmployeeReportController.VoidDelegate(CreateTimeController);

                if (this.MyController.Employee.CanSeeBookingReport)
                {
                    this.userControlExcelTimeRecordReportTemplateSelector.TemplateSelectionChanged -= new Controls.ComboBox.BaseTemplateComboBox<ExcelTimeRecordReportTemplateData>.TemplateSelectionChangedDelegate(this.TemplateSelectionChanged);
                }
            }
        }

        /// <summary>
        /// After a drag in the details tree, each matching column gets Position = Index - Count.
        /// Three nodes at indices 0, 1 and 2 get -3, -2 and -1, so the order follows the tree and
        /// every value is below zero.
        /// </summary>
        private void FinishedMoving()
        {
            foreach (UltraTreeNode node in this.ultraTreeDetails.Nodes)
            {
                if (this.MyController.Columns.ContainsKey(node.Key))
                {
                    // Position kann negativ und positiv sein, da Auswertungen ggf. auch andersherum sortiert sein müssen.
                    this.MyController.Columns[node.Key].Position = (this.ultraTreeDetails.Nodes.Count * -1) + node.Index;
                }
            }

            this.RaiseTemplateDetailsChanged();
        }

        /// <summary>
        /// Accepts every key, so the details tree does not restrict what may be dropped.
        /// </summary>
        private bool CanBeDropped(string key)
        {
            return true;
        }

        /// <summary>
        /// A different time-record template marks the employee template as changed;
        /// ApplyCurrentStateToTemplate then stores the new template's id in it.
        /// </summary>
        private void TemplateSelectionChanged(object sender, ExcelTimeRecordReportTemplateData template)
        {
            this.RaiseTemplateDetailsChanged();
        }

        /// <summary>
        /// Acts only when the user may see booking reports and DetailsTimeRecord is checked. The
        /// time-record controller and the project tree are built on the first such call and reused
        /// afterwards.
        /// </summary>
        private void CreateTimeController()
        {
            if (this.MyController.Employee.CanSeeBookingReport && this.IsChecked("DetailsTimeRecord"))
            {
                if (this.MyController.TimeRecordReportController == null)
                {
                    this.MyController.TimeRecordReportController = new TimeRecordReportController(CacheManager.Instance.PrimeSettings.FirstQuarterDate);
                    // Both the base data and Initialize get the logged-in user's cache entry, each
                    // wrapped in a new Employee.
                    this.MyController.TimeRecordReportController.SetBaseData(
                        new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)),
                        CacheManager.Instance.PrimeSettings,
                        WebServiceCache.PrimeSettingsService.GetAccountingSettings());

                    this.MyController.TimeRecordReportController.Initialize(CacheManager.Instance, 
                        WebServiceCache.ProjectService,
                        PrimeEnums.IntValues[StaticTypes.AccountingState],
                        PrimeEnums.IntValues[StaticTypes.AccountingEditState],
                        new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)),
                        WebServiceCache.EmployeeService);

                    // The project tree is not added to any control collection here; it is used
                    // only to obtain the checked customers and projects.
                    this.categoryCustomerProjectTree = new CategoryCustomerProjectTree();
                    this.categoryCustomerProjectTree.Init(false,  // bookingsEnabled
                        true,                                     // noAdminsEnabled
                        false,                                    // addCustomerFieldToProjectColumn
                        true,                                     // showInactiveProjects
                        true,                                     // showInactiveCustomers
                        this.MyController.Employee.TimeRecordReportProjectOnlyResponsible,
                        true);                                    // ProjectCustomerEnabled==true
                }
                // Nodes are checked both before and after SetVisibility, so the nodes left after
                // filtering are checked when CheckedCustomers and CheckedProjects are read.
                this.categoryCustomerProjectTree.CheckNodesRecursive(System.Windows.Forms.CheckState.Checked, true);
                this.categoryCustomerProjectTree.SetVisibility(
                    GetCurrentFilterStates(),
                    this.MyController.TimeRecordReportController.OptionActive("ShowDirectBookings"),
                    this.MyController.TimeRecordReportController.OptionActive("ShowActiveCustomer"),
                    this.MyController.TimeRecordReportController.OptionActive("ShowActiveProject"),
                    this.MyController.TimeRecordReportController.OptionActive("ShowInActiveCustomer"),
                    this.MyController.TimeRecordReportController.OptionActive("ShowInActiveProject"),
                    this.dateRangePicker.DateFrom,
                    this.dateRangePicker.DateTo,
                    false,                                    // hideNonBookableProjects
                    !this.MyController.TimeRecordReportController.OptionActive("ShowUnPlanned"), // hideUnplannedOooOpenDays
                    false,                                    // hideProjectCustomerTest
                    false,                                    // hideOldTasks
                    true,                                     // useRights
                    false);                                   // ignoreRestrictedDates              
                this.categoryCustomerProjectTree.CheckNodesRecursive(System.Windows.Forms.CheckState.Checked, true);
                // The time-record controller gets the selector's template and the employees
                // checked in this form's tree, then builds its columns from that template.
                this.MyController.TimeRecordReportController.Template = (Prime.ClientInterfaces.IReportTemplate)this.userControlExcelTimeRecordReportTemplateSelector.SelectedTemplate;
                this.MyController.TimeRecordReportController.Employees = this.employeeTree.CheckedEmployees;
                this.MyController.TimeRecordReportController.Customers = this.categoryCustomerProjectTree.CheckedCustomers;
                this.MyController.TimeRecordReportController.Projects = this.categoryCustomerProjectTree.CheckedProjects;
                this.MyController.TimeRecordReportController.CreateExcelTimeRecordReportColumnsByTemplate(true);
                // Both the Excel title and the form title of TimeRecordCustomField are taken from
                // the alternate pay-scale description in the settings.
                this.MyController.TimeRecordReportController.Columns["TimeRecordCustomField"].ExcelTitle = CacheManager.Instance.PrimeSettings.AlternatePayScaleDescription;
                this.MyController.TimeRecordReportController.Columns["TimeRecordCustomField"].Title = CacheManager.Instance.PrimeSettings.AlternatePayScaleDescription;
            }
        }

        /// <summary>
        /// Returns a new list on each call holding the ten values 0 through 9; CreateTimeController
        /// passes it as the first argument of SetVisibility.
        /// </summary>
        public List<int> GetCurrentFilterStates()
        {
            List<int> filterStates = new List<int>();
            for (int i = 0; i <= 9; i++) 
            {
                filterStates.Add(i);
            }
            return filterStates;
        }


        /// <summary>
        /// Methode die jedesmal aufgeurfen wird wenn sich die Templatedetails ändern
        /// DialogButtons Updaten
        /// Vorschau Button aktivieren/deaktivieren
        /// </summary>
        private void RaiseTemplateDetailsChanged()
        {
            // While ShowLoading is set, listeners are not notified, but the template is still
            // updated from the UI and the buttons are refreshed.
            if (!this.ShowLoading && this.TemplateDetailsChanged != null)
            {
                this.TemplateDetailsChanged(this, false);
            }
            // AcceptChanges on the time-record selector runs only under the same booking-report
            // right that configured that selector.
            if (this.MyController.Employee.CanSeeBookingReport)
            {
                this.userControlExcelTimeRecordReportTemplateSelector.AcceptChanges();
            }
            this.ApplyCurrentStateToTemplate(this.userControlExcelEmployeeReportTemplateSelector.SelectedTemplate);
            this.UpdateDialogButtons();
        }

        /// <summary>
        /// Adapts the pivot control's event to RaiseTemplateDetailsChanged; the applyDetails flag
        /// is ignored.
        /// </summary>
        private void RaiseTemplateDetailsChangedEventBool(object sender, bool applyDetails)
        {
            this.RaiseTemplateDetailsChanged();
        }

        #endregion

        #region ITemplateEditorControl-Methoden
        /// <summary>
        /// Raised with false by RaiseTemplateDetailsChanged once loading has ended.
        /// </summary>
        public event Prime.ClientInterfaces.TemplateDetailsChangedDelegate TemplateDetailsChanged;

        /// <summary>
        /// Erzeugt ein Standard Template und gibt dieses Zurück
        /// </summary>
        /// <returns>Standard Template</returns>
        public Template<ExcelEmployeeReportTemplateData> CreateDefault()
        {
            // Builds a template named "Standard" with a fresh Guid and no UserId. Its columns,
            // column views and pivot settings come from the controller's defaults, fetched through
            // the template service for the ExcelEmployeeReportTemplateDefault key and the current
            // user.
            Template<ExcelEmployeeReportTemplateData> result = new Template<ExcelEmployeeReportTemplateData>();
            result.Id = Guid.NewGuid();
            result.Name = "Standard";
            result.UserId = null;
            result.TemplateItem = new ExcelEmployeeReportTemplateData();
            var defaultColumns = this.MyController.ApplyDefaultColumnsForReport("ExcelEmployeeReportTemplateDefault", Prime.Client.Caching.CacheManager.Instance.UserInfo.Id, WebServiceCache.TemplateService);
            result.TemplateItem.Columns = defaultColumns.Columns;
            result.TemplateItem.ColumnViews = defaultColumns.ColumnViews;
            result.TemplateItem.PivotTableSettings = defaultColumns.PivotTableSettings;
            return result;
        }

        /// <summary>
        /// Wendet das neue Template auf die GUI an.
        /// </summary>
        public void ApplyTemplateData(ExcelEmployeeReportTemplateData templateItem)
        {
            // Detaches the handlers, rebuilds the controller's columns from the template,
            // refreshes the details tree, the base controls and the pivot control, then reattaches
            // the handlers. On an exception the error is reported and the form is closed.
            try
            {
                this.RegisterEvents(false);
                this.MyController.Template = templateItem;
                this.MyController.CreateExcelEmployeeReportColumnsByTemplate(true);
                this.ultraTreeDetails.UpdateNodesFromColumns(this.MyController.Columns.Values);
                this.ApplyTemplateToBaseControls();
                // The pivot control is bound to the controller only once; later templates only
                // refresh its structure.
                if (!this.pivotFieldsControlDetails.IsInitialized)
                {
                    this.pivotFieldsControlDetails.Initialize(this.MyController, "Zeiten", "Details");
                }

                // A time-record template id stored in the employee template becomes the
                // time-record selector's default and is selected.
                if (templateItem.TimeRecordReportemplate != null)
                {
                    this.userControlExcelTimeRecordReportTemplateSelector.DefaultId = templateItem.TimeRecordReportemplate;
                    this.userControlExcelTimeRecordReportTemplateSelector.SelectDefaultId();
                }

                // The pivot control is editable only while the DetailsPivot group is checked.
                this.pivotFieldsControlDetails.Enabled = this.IsChecked("DetailsPivot");
                this.pivotFieldsControlDetails.ApplyPivotStructureToControl();
                this.pivotFieldsControlDetails.UpdateLayout();

                // A call made during loading, before the completion handler has filled the option
                // tree and set isInitialized, skips UpdateTree.
                if (this.isInitialized)
                {
                    this.UpdateTree();
                }

                this.UpdateDialogButtons();
                this.RegisterEvents(true);
                this.ultraTreeDetails.RaiseCustomSizeChanged();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
                Close();
            }
        } // ApplyTemplateData()

        /// <summary>
        /// Holt die aktuellen Änderungen im GUI in das Template
        /// </summary>
        public void ApplyCurrentStateToTemplate(ExcelEmployeeReportTemplateData templateItem)
        {
            // Writes the UI state back in order: first the base view state, then new column and
            // view lists, then the pivot settings. Afterwards the controller's columns are rebuilt
            // from the updated template.
            try
            {
                this.ApplyCurrentViewStateToTemplate();
                // New lists replace the old ones. Each controller column adds its base data and
                // its view data at the same index, so columns that are no longer in the controller
                // drop out of the template.
                templateItem.Columns = new List<ReportColumnTemplateData>();
                templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();
                if (this.MyController != null && this.MyController.Columns != null)
                {
                    // Holt alle Spalten
                    foreach (var item in this.MyController.Columns)
                    {
                        templateItem.Columns.Add(item.Value.InternalBaseData);
                        templateItem.ColumnViews.Add(item.Value.InternalData);
                    }
                }
                this.pivotFieldsControlDetails.UpdateTemplate();
 
                this.MyController.CreateExcelEmployeeReportColumnsByTemplate(true);

                this.pivotFieldsControlDetails.Enabled = this.IsChecked("DetailsPivot");

                if (this.MyController.Employee.CanSeeBookingReport)
                {
                    // Only users with booking-report rights get the time-record template's Guid
                    // written into the employee template; ApplyTemplateData reads it back from
                    // there.
                    templateItem.TimeRecordReportemplate = this.userControlExcelTimeRecordReportTemplateSelector.SelectedTemplate.TemplateGuid;
                }
                // Tooltips are switched on in both trees each time the template is updated from
                // the UI.
                bool showToolTips = true;
                this.ultraTreeDetails.ShowToolTips = showToolTips;
                this.ultraTreeOptions.ShowToolTips = showToolTips;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "");
                this.Close();
            }
        } // ApplyCurrentStateToTemplate()

        /// <summary>
        /// Wendet das neue Template auf alle Controls (Menükeys etc) an. (aENTERungen mit einberechnen)
        /// </summary>
        public void ApplyTemplateToControl(ExcelEmployeeReportTemplateData templateItem, bool sortForClient)
        {
        } // ApplyTemplateToControl()

        /// <summary>
        /// For the time-record template type this form returns null as its default, and the three
        /// apply methods below have empty bodies.
        /// </summary>
        Template<ExcelTimeRecordReportTemplateData> Prime.ClientInterfaces.ITemplateEditorControl<ExcelTimeRecordReportTemplateData>.CreateDefault()
        {
            return null;
        }

        public void ApplyTemplateData(ExcelTimeRecordReportTemplateData templateItem)
        {
        }

        public void ApplyCurrentStateToTemplate(ExcelTimeRecordReportTemplateData templateItem)
        {
        }

        public void ApplyTemplateToControl(ExcelTimeRecordReportTemplateData templateItem, bool sortForClient)
        {
        }

        #endregion

    }
}
