/*
 * Runs a time record summary report with three views, "month", "year" and "employee", each with
 * its own grid, explorer bar, option, column and summary trees, legend, template selector and date
 * control. The view-dependent properties pick the right control from MyController.ViewState, so
 * most methods work on whichever view is current. The constructor builds the controller and a
 * stopped 500 ms timer, OnLoad restores expanded groups and starts the background worker, the
 * worker runs MyController.Init, and the completed handler runs FinishInit, restores splitter and
 * tab, ticks once and starts the timer. Tree changes flow to UpdateOptions or UpdateGrid and mark
 * template details as changed, and closing saves per-view settings.
 */
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Controls.Date;
using Prime.Client.Controls.Grids;
using Prime.Client.Controls.TemplateSelectors;
using Prime.Client.Entities;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prime.Client.Forms.Reporting
{
    public partial class FormTimeRecordSummary : BaseReport,
        ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>
    {
        private const string BranchHeaderField = "BranchDisplayValues";
        private const string DepartmentHeaderField = "DepartmentDisplayValues";
        private const string EmployeeHeaderField = "EmployeeDisplayValues";
        private const double CalcFact = 1.1;

        /// <summary>
        /// Built in the constructor from the controller's DayController, the shared context menu
        /// and this form, so it can only exist after MyController has been assigned.
        /// </summary>
        private readonly PrimeDayClientHelper primeDayClientHelper;

        /// <summary>
        /// Cache of grid fields per view: the outer key is the view state ("month", "year",
        /// "employee") and the inner key a field key. Fields reads the entry for the current view,
        /// so that entry must exist before Fields is read or the dictionary throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, Infragistics.Windows.DataPresenter.Field>> fieldCache;
        /// <summary>
        /// Per-view flag keyed by view state; OnClosing saves a view's template and expanded groups
        /// only when its key is present and true, so views never opened leave their stored settings
        /// untouched.
        /// </summary>
        private readonly Dictionary<string, bool> isInitialized;
        /// <summary>
        /// Last date per view state; reading LastDate before a value was stored for the current
        /// view throws KeyNotFoundException, while setting it adds or overwrites the entry.
        /// </summary>
        private readonly Dictionary<string, DateTime> lastDates;
        private readonly PrimeStructureDescription primeStructure;
        private readonly PictureBox loadingPicture;
        /// <summary>
        /// Date passed to the constructor, kept read-only for the life of the form.
        /// </summary>
        private readonly DateTime initialDate;
        /// <summary>
        /// Created in the constructor with a 500 ms interval but started only in the finally block
        /// of the background completion handler, so TimerTick does not fire on its own before the
        /// first load has finished.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer;


        /// <summary>
        /// Set for the duration of TreeMassCheckChanged so that CheckHasChanged calls made
        /// meanwhile skip their own UpdateOptions or UpdateGrid; the mass handler then updates once
        /// at the end.
        /// </summary>
        private bool preventUpdate;
        private bool registered;
        private bool dataChanged;
        private bool needsUpdate;
        private bool updateIsDue;
        private bool isRefreshing;
        private bool pendingMakeReady;
        private bool lastWithFuture;
        private bool lastWithToday;
        private bool lastWithFutureMust;
        private bool lastWithTodayMust;
        /// <summary>
        /// Stays true until the background load has completed and the restored tab has been
        /// selected.
        /// </summary>
        private bool isInitializing = true;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Integration.ElementHost elementHostMonth;
        private System.Windows.Forms.Integration.ElementHost elementHostYear;
        private GridControlBase timeRecordGridMonth;
        private GridControlBase timeRecordGridYear;
        private System.Windows.Forms.Button buttonExcelExport;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlBookingReport;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1Helper;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private UserControlExcelTimeRecordSummaryMonthReportTemplateSelector userControlExcelTimeRecordSummaryMonthReportTemplateSelector;
        private DateEditor dateEditorMonth;
        private UserControlExcelTimeRecordSummaryYearReportTemplateSelector userControlExcelTimeRecordSummaryYearReportTemplateSelector;
        private DateEditor dateEditorYear;
        private BaseExplorerBar explorerBarYear;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private BaseCheckboxTree ultraTreeOptionsYear;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private EmployeeTree employeeTreeYear;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
        private BaseCheckboxTree ultraTreeColumnsYear;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl9;
        private BaseCheckboxTree ultraTreeSummariesYear;
        private BaseExplorerBar explorerBarMonth;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private BaseCheckboxTree ultraTreeOptionsMonth;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        private EmployeeTree employeeTreeMonth;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
        private BaseCheckboxTree ultraTreeColumnsMonth;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl10;
        private BaseCheckboxTree ultraTreeSummariesMonth;
        private ColorLegendGrid legendGridMonth;
        private ColorLegendGrid legendGridYear;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private BaseExplorerBar explorerBarEmployee;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl11;
        private ColorLegendGrid legendGridEmployee;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl12;
        private BaseCheckboxTree ultraTreeOptionsEmployee;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl13;
        private EmployeeTree employeeTreeEmployee;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl14;
        private BaseCheckboxTree ultraTreeColumnsEmployee;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl15;
        private BaseCheckboxTree ultraTreeSummariesEmployee;
        private UserControlExcelTimeRecordSummaryEmployeeReportTemplateSelector userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector;
        private System.Windows.Forms.Integration.ElementHost elementHostEmployee;
        private GridControlBase timeRecordGridEmployee;
        private Prime.Client.Controls.Date.DateRangePicker dateRangePickerEmployee;
        private System.Windows.Forms.Integration.ElementHost elementHostTemplateMonth;
        private System.Windows.Forms.Integration.ElementHost elementHostTemplateYear;
        private System.Windows.Forms.Integration.ElementHost elementHostTemplateEmployee;


        /// <summary>
        /// Typed view of the base Controller; the constructor assigns a
        /// TimeRecordSummaryController, and any other controller type assigned later would make the
        /// getter throw InvalidCastException.
        /// </summary>
        private TimeRecordSummaryController MyController
        {
            get => (TimeRecordSummaryController)Controller;
            set => Controller = value;
        }

        /// <summary>
        /// ViewState "month" selects the month grid and "year" the year grid; any other value,
        /// including "employee", falls through to the employee grid. Columns, Summaries, Options,
        /// TemplateBox, EmployeeTree, ElementHost, Explorer and Legend follow the same three-way
        /// rule.
        /// </summary>
        private GridControlBase Grid =>
            this.MyController.ViewState == "month" ?
            this.timeRecordGridMonth : this.MyController.ViewState == "year" ?
            this.timeRecordGridYear : this.timeRecordGridEmployee;

        private Dictionary<string, Infragistics.Windows.DataPresenter.Field> Fields => fieldCache[this.MyController.ViewState];

        private BaseExplorerBar Explorer
        {
            get
            {
                if (this.MyController.ViewState == "month") { return explorerBarMonth; }
                if (this.MyController.ViewState == "year") { return explorerBarYear; }
                return explorerBarEmployee;
            }
        }
        private ColorLegendGrid Legend
        {
            get
            {
                if (this.MyController.ViewState == "month") { return legendGridMonth; }
                if (this.MyController.ViewState == "year") { return legendGridYear; }
                return legendGridEmployee;
            }
        }
        /// <summary>
        /// Gets and sets the entry in lastDates for the current view, so the same property stores a
        /// separate date for each view.
        /// </summary>
        private DateTime LastDate
        {
            get => this.lastDates[this.MyController.ViewState];
            set => this.lastDates[this.MyController.ViewState] = value;
        }
        private BaseCheckboxTree Columns =>
            this.MyController.ViewState == "month" ?
            this.ultraTreeColumnsMonth : this.MyController.ViewState == "year" ?
            this.ultraTreeColumnsYear : this.ultraTreeColumnsEmployee;
        private BaseCheckboxTree Summaries =>
            this.MyController.ViewState == "month" ?
            this.ultraTreeSummariesMonth : this.MyController.ViewState == "year" ?
            this.ultraTreeSummariesYear : this.ultraTreeSummariesEmployee;
        private BaseCheckboxTree Options =>
            this.MyController.ViewState == "month" ?
            this.ultraTreeOptionsMonth : this.MyController.ViewState == "year" ?
            this.ultraTreeOptionsYear : this.ultraTreeOptionsEmployee;
        private IPrimeTemplateComboBox TemplateBox =>
            this.MyController.ViewState == "month" ?
            (IPrimeTemplateComboBox)this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector : this.MyController.ViewState == "year" ?
            (IPrimeTemplateComboBox)this.userControlExcelTimeRecordSummaryYearReportTemplateSelector :
            (IPrimeTemplateComboBox)this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector;
        private EmployeeTree EmployeeTree =>
            this.MyController.ViewState == "month" ?
            this.employeeTreeMonth : this.MyController.ViewState == "year" ?
            this.employeeTreeYear : this.employeeTreeEmployee;

        /// <summary>
        /// The month and year views use a single-date editor, while the employee view uses the
        /// range picker through the shared IDateEditor interface.
        /// </summary>
        private IDateEditor DateEditor =>
            this.MyController.ViewState == "month" ?
            (IDateEditor)this.dateEditorMonth : this.MyController.ViewState == "year" ?
            (IDateEditor)this.dateEditorYear : this.dateRangePickerEmployee;
        /// <summary>
        /// Returns null in the employee view because that view has no DateEditor control, so
        /// callers must handle null there.
        /// </summary>
        private DateEditor ActualDateEditor =>
            this.MyController.ViewState == "month" ?
            this.dateEditorMonth : this.MyController.ViewState == "year" ?
            this.dateEditorYear : null;

        private System.Windows.Forms.Integration.ElementHost ElementHost =>
            this.MyController.ViewState == "month" ? this.elementHostMonth :
            this.MyController.ViewState == "year" ? this.elementHostYear : this.elementHostEmployee;


        /// <summary>
        /// Konstruktor für den Excel Export
        /// </summary>
        /// <param name="structure"></param>
        /// <param name="date"></param>
        public FormTimeRecordSummary(PrimeStructureDescription structure, DateTime date)
        {
            // Any failure while building the form is reported without rethrowing and the form is
            // closed.
            try
            {
                InitializeComponent();
                this.buttonExcelExport.Image = ResourceHelper.GetImage("ExcelExport16");
                this.primeStructure = structure;
                this.initialDate = date;
                this.loadingPicture = new PictureBox();
                //Init
                this.RegisterMassChange = true;
                this.ShowDialogButtonPanel = false;
                this.isInitialized = new Dictionary<string, bool>();
                this.lastDates = new Dictionary<string, DateTime>();
                this.fieldCache = new Dictionary<string, Dictionary<string, Infragistics.Windows.DataPresenter.Field>>();
                // Must come before the PrimeDayClientHelper is built, because that helper takes
                // the controller's DayController.
                this.MyController = new TimeRecordSummaryController();
                this.primeDayClientHelper = new PrimeDayClientHelper(this.MyController.DayController, contextMenuStrip, this);
                this.explorerBarMonth.Init();
                this.explorerBarYear.Init();
                this.explorerBarEmployee.Init();
                // The timer is only wired up here; it is started after the first background load
                // finishes.
                timer = new System.Windows.Forms.Timer { Interval = 500 };
                timer.Tick += TimerTick;
                // Hides the tab at index 0, so only the remaining tabs can be chosen by the user.
                ultraTabControlBookingReport.Tabs[0].Visible = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                Close();
            }
        }
        /// <summary>
        /// Wird ausgeführt, wenn dieses Formular geladen wird
        /// </summary>
        /// <param name="e">Parameter</param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                StartWaiting("Daten werden geladen");
                ShowLoading = true;
                // Pumps pending window messages so the waiting indicator is painted before the
                // groups are restored and the background load begins.
                System.Windows.Forms.Application.DoEvents();
                explorerBarMonth.Groups.CollapseAll();
                explorerBarYear.Groups.CollapseAll();
                explorerBarEmployee.Groups.CollapseAll();
                // Stored setting is a semicolon-separated list of group keys, and only "legend"
                // and "employees" are restored. For example "legend;options;employees" expands
                // legend and employees, and an empty setting splits into one empty name that
                // matches neither key.
                foreach (string groupName in UserSettings.Default.ExpandedExcelTimeRecordSummaryMonthGroups.Split(';'))
                {
                    if (explorerBarMonth.Groups.Exists(groupName))
                    {
                        if (groupName == "legend" || groupName == "employees")
                        {
                            explorerBarMonth.Groups[groupName].Expanded = true;
                        }
                    }
                }
                foreach (string groupName in UserSettings.Default.ExpandedExcelTimeRecordSummaryYearGroups.Split(';'))
                {
                    if (explorerBarYear.Groups.Exists(groupName))
                    {
                        if (groupName == "legend" || groupName == "employees")
                        {
                            explorerBarYear.Groups[groupName].Expanded = true;
                        }
                    }
                }
                foreach (string groupName in UserSettings.Default.ExpandedExcelTimeRecordSummaryEmployeeGroups.Split(';'))
                {
                    if (explorerBarEmployee.Groups.Exists(groupName))
                    {
                        if (groupName == "legend" || groupName == "employees")
                        {
                            explorerBarEmployee.Groups[groupName].Expanded = true;
                        }
                    }
                }
                // Starts loading before base.OnLoad; the trees are enabled and the timer started
                // only when the worker completes.
                RunBackgroundWorker();
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                Close();
            }
        }
        /// <summary>
        /// Runs as the worker's DoWork handler, so MyController.Init runs off the UI thread; the
        /// UI-bound part of setup waits for FinishInit in the completed handler.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            MyController.Init();
            base.OnBackgroundWorkerDoWork(sender, e);
        }
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Lets queued UI messages run before the results are used, so the waiting display
            // stays responsive.
            System.Windows.Forms.Application.DoEvents();
            // After a failed load nothing is built and the timer stays stopped; the base handler
            // reports the error and closes the form.
            if (e.Error != null)
            {
                base.OnBackgroundWorkerRunCompleted(sender, e);
                return;
            }
            try
            {
                MyController.FinishInit();
                // The stored relation is a percentage of the container width. With a width of 1000
                // and a relation of 30, the distance is 1000 * (30 / 100) = 300 pixels. OnClosing
                // stores it back in the same form.
                splitContainer1.SplitterDistance = (int)(this.splitContainer1.Width * (UserSettings.Default.ExcelTimeRecordSummarySplitRelation / 100));

                // Restores the tab by the key saved in OnClosing, so the tab keys must stay stable
                // across sessions.
                ultraTabControlBookingReport.SelectedTab = ultraTabControlBookingReport.Tabs[Properties.UserSettings.Default.ExcelTimeRecordSummaryLastTab];
                // Calls the tab-change handler directly with null sender and arguments, so that
                // handler must not depend on either of them.
                UltraTabControlBookingReportSelectedTabChanged(null, null);
                // From here on the form counts as initialized; the flags set next make the
                // immediate tick below do the first refresh instead of waiting 500 ms for the
                // timer.
                isInitializing = false;
                updateIsDue = true;
                pendingMakeReady = true;
                TimerTick(null, new EventArgs());
                base.OnBackgroundWorkerRunCompleted(sender, e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                Close();
            }
            finally
            {
                // Runs even when FinishInit throws; only the trees and legend of the view current
                // at this point are enabled, since these properties dispatch on ViewState.
                Columns.Enabled = true;
                Summaries.Enabled = true;
                Legend.Enabled = true;
                Options.Enabled = true;
                timer.Start();
            }
        }
        /// <summary>
        /// Wird ausgeführt, wenn dieses Formular geschlossen wird.
        /// </summary>
        /// <param name="e">Parameter</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // Stopped first so no tick runs while the settings are read and saved.
                timer.Stop();
                if (isInitialized.ContainsKey("month") && isInitialized["month"])
                {
                    if (this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.CurrentTemplate != null)
                    {
                        Properties.UserSettings.Default.LastExcelTimeRecordSummaryMonthReportTemplate = this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.CurrentTemplate.Id;
                    }
                    // Joins the expanded "legend" and "employees" keys with semicolons, for
                    // example "legend;employees" when both are open or "" when none are, matching
                    // the format OnLoad splits.
                    string expendedGroups = string.Empty;
                    foreach (var group in explorerBarMonth.Groups)
                    {
                        if (group.Expanded)
                        {
                            if (group.Key == "legend" || group.Key == "employees")
                            {
                                expendedGroups += (expendedGroups == string.Empty ? string.Empty : ";") + group.Key;
                            }
                        }
                    }
                    Properties.UserSettings.Default.ExpandedExcelTimeRecordSummaryMonthGroups = expendedGroups;
                }
                if (isInitialized.ContainsKey("year") && isInitialized["year"])
                {
                    if (this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.CurrentTemplate != null)
                    {
                        Properties.UserSettings.Default.LastExcelTimeRecordSummaryYearReportTemplate = this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.CurrentTemplate.Id;
                    }
                    string expendedGroups = string.Empty;
                    foreach (var group in explorerBarYear.Groups)
                    {
                        if (group.Expanded)
                        {
                            if (group.Key == "legend" || group.Key == "employees")
                            {
                                expendedGroups += (expendedGroups == string.Empty ? string.Empty : ";") + group.Key;
                            }
                        }
                    }
                    Properties.UserSettings.Default.ExpandedExcelTimeRecordSummaryYearGroups = expendedGroups;
                }
                if (isInitialized.ContainsKey("employee") && isInitialized["employee"])
                {
                    if (this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.CurrentTemplate != null)
                    {
                        Properties.UserSettings.Default.LastExcelTimeRecordSummaryEmployeeReportTemplate = this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.CurrentTemplate.Id;
                    }
                    string expendedGroups = string.Empty;
                    foreach (var group in explorerBarEmployee.Groups)
                    {
                        if (group.Expanded)
                        {
                            if (group.Key == "legend" || group.Key == "employees")
                            {
                                expendedGroups += (expendedGroups == string.Empty ? string.Empty : ";") + group.Key;
                            }
                        }
                    }
                    // Only the employee view stores a date state; it is saved as the integer value
                    // of the DateState enum.
                    Properties.UserSettings.Default.LastExcelTimeRecordSummaryEmployeeDateState = (int)this.dateRangePickerEmployee.DateState;
                    Properties.UserSettings.Default.ExpandedExcelTimeRecordSummaryEmployeeGroups = expendedGroups;
                }
                // Inverse of the load formula. With a width of 1000 and a splitter distance of
                // 300, 1000 / 300 is about 3.333 and 100 / 3.333 gives a relation of 30.
                UserSettings.Default.ExcelTimeRecordSummarySplitRelation = 100 / ((decimal)(this.splitContainer1.Width) / this.splitContainer1.SplitterDistance);
                // Saves the selected tab key, which OnLoad's completion handler uses to select the
                // tab again.
                UserSettings.Default.ExcelTimeRecordSummaryLastTab = ultraTabControlBookingReport.SelectedTab.Key;
                Properties.UserSettings.Default.Save();
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                Close();
            }
        }
        /// <summary>
        /// Called after a check change in a tree. It routes to UpdateOptions for the options tree
        /// and to UpdateGrid for the other trees, unless the tree is still checking or a mass
        /// change has set preventUpdate.
        /// </summary>
        protected override void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
        {
            try
            {
                base.CheckHasChanged(key, tree, explorer);

                // Wenn gerade der Baum verändert wird oder das Grid aktualisiert wird
                if (tree == null || !tree.IsChecking)
                {
                    if (!preventUpdate)
                    {
                        // Option changes go to UpdateOptions; any other tree refreshes the grid
                        // whenever CheckKeys returns false.
                        if (tree == Options)
                        {
                            this.UpdateOptions(null, null);
                        }
                        else
                        {
                            if (!this.CheckKeys(tree, key))
                            {
                                UpdateGrid(false);
                            }
                        }
                    }
                }

                // Marks template details as changed even when the refresh above was skipped, so
                // the template selector sees every change to options, summaries or columns.
                if (tree == Options || tree == Summaries || tree == Columns)
                {
                    TemplateBox.RaiseTemplateDetailsChanged(false);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                this.Close();
            }
        }
        /// <summary>
        /// Handles a change that checks many nodes at once and updates the grid once for the whole
        /// batch instead of once per node.
        /// </summary>
        protected override void TreeMassCheckChanged(BaseCheckboxTree tree)
        {
            try
            {
                // Set before the base call so that any CheckHasChanged run during the mass change
                // skips its own refresh.
                preventUpdate = true;
                base.TreeMassCheckChanged(tree);
                if (tree == Options)
                {
                    UpdateOptions(null, null);
                }
                else
                {
                    // Stays false when MassCheckedNodes is null or empty, so the grid is refreshed
                    // only when at least one node was mass-checked.
                    bool updated = false;
                    if (tree.MassCheckedNodes != null)
                    {
                        foreach (var key in tree.MassCheckedNodes)
                        {
                            CheckKeys(tree, key);
                            updated = true;
                        }
                    }
                    if (updated)
                    {
                        UpdateGrid(false);
                    }
                }

                if (tree == Options || tree == Summaries || tree == Columns)
                {
                    TemplateBox.RaiseTemplateDetailsChanged(false);
                }
                preventUpdate = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                Close();
            }
        }
        private bool CheckKeys(BaseCheckboxTree tree, string key)
        {
            return false;
        }
        /// <summary>
        /// Refreshes the grid and marks template details as changed after tree nodes have been
        /// moved. Errors are reported but, unlike most handlers here, the form stays open.
        /// </summary>
        private void UltraTreeFinishedMoving()
        {
            try
            {
                UpdateGrid(false);
                TemplateBox.RaiseTemplateDetailsChanged(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
        /// <summary>
        /// Refreshes the grid for the current view whenever a date control reports a change; a
        /// failure closes the form.
        /// </summary>
        private void DateChange(object sender, EventArgs e)
        {
            try
            {
                UpdateGrid(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                Close();
            }
        }

        /// <summary>
        /// Fester Wert
        /// </summary>
        /// <param name="key">Schlüssel der Spalte</param>
        /// <returns></returns>
        private bool CanBeDroppedColumns(string key)
        {
            // The key must exist in Controller.Columns; a column can be dropped here when its tree
            // name starts with "Columns".
            return Controller.Columns[key].TreeName.StartsWith("Columns");
        }

        /// <summary>
        /// Summe
        /// </summary>
        /// <param name="key">Schlüssel der Spalte</param>
        /// <returns></returns>
        private bool CanBeDroppedSummaries(string key)
        {
            // A column can be dropped on the summaries tree when its tree name starts with
            // "Summaries".
            return Controller.Columns[key].TreeName.StartsWith("Summaries");
        }

        /// <summary>
        /// Does the node belongs to Columns?
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <returns>True, if it belongs to Columns, else false.</returns>
        private bool DragCheckColumns(string key)
        {
            // Uses the same TreeName prefix test as CanBeDroppedColumns.
            return Controller.Columns[key].TreeName.StartsWith("Columns");
        }

        /// <summary>
        /// Does the node belongs to Summaries?
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <returns>True, if it belongs to Summaries, else false.</returns>
        private bool DragCheckSummaries(string key)
        {
            // Uses the same TreeName prefix test as CanBeDroppedSummaries.
            return Controller.Columns[key].TreeName.StartsWith("Summaries");
        }

        /// <summary>
        /// Opens the time entries form for the cells selected in the current grid, using the
        /// earliest and latest selected day and the employees behind the selection.
        /// </summary>
        private void TimeRecordGridMouseDoubleClick(
            object sender,
            System.Windows.Input.MouseButtonEventArgs e
            )
        {
            try
            {
                // Needs an active row, an active cell and at least one checked employee; otherwise
                // the double click does nothing.
                if (Grid.ActiveDataItem != null && Grid.grid.ActiveCell != null && EmployeeTree.CheckedEmployees.Count > 0)
                {
                    var selectedDays = CurrentSelection();
                    var selected = Grid.SelectedItemsWithCells;
                    foreach (var item in selected)
                    {
                        // If any selected row is a global header row, the whole double click is
                        // ignored.
                        if (((TimeRecordSummaryGridData)item.Key).GlobalHeader)
                        {
                            return;
                        }
                    }
                    var activeRow = (TimeRecordSummaryGridData)Grid.ActiveDataItem;
                    if (activeRow != null)
                    {
                        // Start values are chosen so any real date replaces them. For selected
                        // days 3, 5 and 2 of a month, from ends as day 2 and to as day 5. With no
                        // selected days they stay MaxValue and MinValue.
                        var from = DateTime.MaxValue;
                        var to = DateTime.MinValue;
                        var employees = new List<int>();
                        foreach (var day in selectedDays)
                        {
                            // Collects each distinct employee once, so the count below tells a
                            // single employee apart from several.
                            if (!employees.Contains(day.EmployeeId))
                            {
                                employees.Add(day.EmployeeId);
                            }
                            foreach (var date in day.Days)
                            {
                                if (date < from)
                                {
                                    from = date;
                                }
                                if (date > to)
                                {
                                    to = date;
                                }
                            }
                        }
                        // In the employee view the first checked employee is used; the other views
                        // take the active cell's field tag.
                        var employeeId = MyController.ViewState == "employee" ?
                            (object)EmployeeTree.CheckedEmployees[0] : Grid.grid.ActiveCell.Field.Tag;
                        // Only an int tag names one employee. Any other value, such as null, falls
                        // back to the title for several employees and opens all checked employees.
                        if (employeeId is int id)
                        {
                            // Uses the employee's name as the title only when the selection covers
                            // one distinct employee; otherwise the title for several employees is
                            // used, with the collected ids.
                            App.MyMainWindow.ShowFormTimeEntries(
                            employees.Count > 1 ? "Mehreren Mitarbeitern" : MyController.GetEmployeeName(id),
                            employees,
                            from, to);
                        }
                        else
                        {
                            App.MyMainWindow.ShowFormTimeEntries(
                            "Mehreren Mitarbeitern",
                            EmployeeTree.CheckedEmployees,
                            from, to);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                Close();
            }
        }
    }
}
