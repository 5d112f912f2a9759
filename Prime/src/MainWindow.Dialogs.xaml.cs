/*
 * Partial MainWindow code that opens the application's dialogs and windows and turns each outcome
 * into a value for the caller. It also keeps ribbon menu commands in step when the active dock
 * pane changes. Nearly every Show method follows the same steps: build the form from its inputs,
 * pass it to ShowForm or ShowWindow with a key string, then read DialogResult, SavedChanges or a
 * selection property from the form once that call returns. Any exception goes to
 * Globals.HandleException, and the method then returns a fixed failure value such as false, null,
 * -1 or an empty list. The menu helpers work on the shared MenuManager.MenuItems dictionary, keyed
 * by command string, and the pane handler keeps its state in the lastActivePane field.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager;
using Prime.BindableData;
using Prime.Client.Forms;
using Prime.Client.Controls;
using Prime.Client.Forms.Project;
using Prime.Client.Windows;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.GenericReporting.Controller;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.ProjectTasks;
using Prime.Client.Caching;
using Prime.Messaging;
using Prime.Controller;

namespace Prime.Client
{
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : XamRibbonWindow
    {
        /// <summary>
        /// Swaps or resets one menu command for a node. If node.MyCommands maps cmd to a more
        /// specific command, the generic item copies that item's settings through Apply and the
        /// specific item is hidden, so only one of the two shows. Example: with a mapping "Delete"
        /// to "DeleteReport", MenuItems["Delete"] takes over DeleteReport and DeleteReport is
        /// hidden. Without a mapping, cmd is hidden, disabled and its ActualKey cleared. A cmd that
        /// is not in MenuItems leaves everything untouched.
        /// </summary>
        void ClearCommand(MenuDependencyItem node, string cmd)
        {
            try
            {
                // singel enabling and disabling
                if (MenuManager.MenuItems.ContainsKey(cmd))
                {
                    // If the mapped target is not itself a key of MenuItems, the indexer below
                    // throws KeyNotFoundException, which is handled by the catch.
                    Dictionary<string, string> MyCommands = node.MyCommands;

                    if (MyCommands.ContainsKey(cmd))
                    {
                        MenuManager.MenuItems[cmd].Apply(MenuManager.MenuItems[MyCommands[cmd]]);
                        // during report entity changes it might be necessary to switch back to entity menu which is applyied automatically
                        MenuManager.MenuItems[MyCommands[cmd]].Visible = false;
                    }
                    else
                    {
                        // All three properties are reset together, so a hidden item keeps neither
                        // its enabled state nor its old key.
                        MenuManager.MenuItems[cmd].Visible = false;
                        MenuManager.MenuItems[cmd].Enabled = false;
                        MenuManager.MenuItems[cmd].ActualKey = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Moves the settings of an entity-specific command onto its generic counterpart, whose key
        /// is the plain concatenation of cmd and entity (for example "New" plus "Project" gives
        /// "NewProject"). This happens only when both keys exist, the generic item is hidden and
        /// the specific one is visible. Because the specific item is then hidden, a second call
        /// with the same arguments finds nothing to do.
        /// </summary>
        void CheckApplyCommand(string cmd, string entity)
        {
            try
            {
                if (MenuManager.MenuItems.ContainsKey(cmd) && MenuManager.MenuItems.ContainsKey(cmd + entity) && !MenuManager.MenuItems[cmd].Visible && MenuManager.MenuItems[cmd + entity].Visible)
                {
                    // Apply runs before the specific item is hidden, so the generic item is built
                    // from the state the specific item had while it was still visible.
                    MenuManager.MenuItems[cmd].Apply(MenuManager.MenuItems[cmd + entity]);
                    MenuManager.MenuItems[cmd + entity].Visible = false;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Reacts to the dock manager's active pane changing. The menu and view are switched only
        /// when a named pane becomes active and it is not the pane already recorded in
        /// lastActivePane. The brush update at the end runs on every event, including repeats and
        /// deactivation.
        /// </summary>
        private void MainDockManagerActivePaneChanged(object sender, RoutedPropertyChangedEventArgs<ContentPane> e)
        {
            try
            {
                // A null NewValue, meaning no pane is active, gives an empty key. That skips the
                // switch below and leaves lastActivePane as it was.
                string key = e.NewValue != null ? e.NewValue.Name : string.Empty;

                if (key != string.Empty && lastActivePane != key)
                {
                    GlobalsBase.Debug("MainDockManagerActivePaneChanged " + lastActivePane + " => " + key, "MainWindow");
                    string menuEntry = string.Empty;

                    // The new pane is recorded before the view switch, so a later event for the
                    // same pane returns without calling UpdateView again.
                    lastActivePane = key;

                    // Only the pane named "mainContent" counts as the list view; every other pane
                    // name is treated as a navigation pane and passed to navigationPane.SetActive.
                    if (key != "mainContent")
                    {
                        menuEntry = "Navi";
                        navigationPane.SetActive(key);
                    }
                    else
                    {
                        menuEntry = "List";
                        mainContent.SetActive();
                    }

                    // The fourth argument is true exactly when a navigation pane became active;
                    // the menu entry string "Navi" or "List" is chosen by the same test.
                    UpdateView(menuEntry, null, true, key != "mainContent", false, false, false);
                }

                // When CurrentView is "Navi", the active tab text fill is set to ActiveBrush;
                // otherwise it takes the value of the not-active fill resource.
                MainDockManager.Resources[DockManagerBrushKeys.TabbedListActiveTextFillKey] = CurrentView == "Navi" ? ActiveBrush : MainDockManager.Resources[DockManagerBrushKeys.TabbedListNotActiveTextFillKey];
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// LoadForm
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Form LoadForm(string key)
        {
            // Maps a command key to a new, not yet shown form instance. The caller decides how to
            // show it. An unknown key leaves form at its default and returns null. If a form's
            // constructor throws, the exception is handled and null is returned as well.
            try
            {
                // default(Form) is null because Form is a reference type, so null is what any key
                // without a case returns.
                Form form = default(Form);
                switch (key)
                {
                    case "Navision":
                        form = new FormNavisionSync();
                        break;
                    case "EuroFibu":
                        form = new FormEuroFibuSync();
                        break;
                    case "About":
                        form = new FormAbout();
                        break;
                    case "EditTeams":
                        form = new FormTeam();
                        break;
                    // Both keys open the same FormLoginChange dialog.
                    case "EditLoginDataForm":
                    case "EditLoginData":
                        form = new FormLoginChange();
                        break;
                    case "EditAbsenceTypes":
                        form = new FormAbsenceTypes();
                        break;
                    case "EditActivityTypes":
                        form = new FormActivityTypes();
                        break;
                    case "RedMine":
                        form = new FormRedMineSync();
                        break;
                    case "TravelCostSettings":
                        form = new FormTravelCostSettings();
                        break;
                    case "BlueAnt":
                        form = new FormBlueAntSync();
                        break;
                    case "ActiveDirectoryMassSync":
                        form = new FormActiveDirectoryMassSync();
                        break;
                    case "ActiveDirectorySettings":
                        form = new FormActiveDirectorySettings();
                        break;
                    case "EditGlobalAbsences":
                        form = new FormCreateAbsences();
                        break;
                    case "EditTimeEntries":
                        form = new FormEditTimeRecords();
                        break;
                    case "RestoreTimeEntries":
                        form = new FormUndoTimeEntries();
                        break;
                    case "EditLockedProjects":
                        form = new FormProjectLock();
                        break;
                    case "ArchiveTimeEntries":
                        form = new FormArchiveSettings();
                        break;
                    case "Primavera":
                        form = new FormPrimaveraSync();
                        break;
                    case "EditSettings":
                        form = new FormSettings();
                        break;
                    case "EditBudgetSettings":
                        form = new FormBudgetSettings();
                        break;
                    case "EditDayRules":
                        form = new FormDayRules();
                        break;
                }
                return form;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// LoadWindow
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Window LoadWindow(string key)
        {
            // Same lookup pattern as LoadForm, but for WPF windows. Only "Resources" is
            // recognised, and its ResourceWindow is built with all seven constructor arguments
            // null. Every other key returns null.
            try
            {
                Window window = default(Window);
                switch (key)
                {
                    case "Resources":
                        window = new ResourceWindow(null, null, null, null, null, null, null);
                        break;
                }
                return window;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// ShowFormCategories
        /// </summary>
        /// <param name="type"></param>
        public void ShowFormCategories(int? type)
        {
            // The nullable type is forwarded unchanged to FormCategories. Nothing about the
            // outcome is returned.
            try
            {
                var form = new FormCategories(type);
                ShowForm(form);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// ShowFormAbsenceType
        /// </summary>
        /// <param name="absenceType"></param>
        /// <returns></returns>
        public System.Windows.Forms.DialogResult? ShowFormAbsenceType(AbsenceType absenceType, Dictionary<Guid, ColorDefinition> colorDefinitionDefaults)
        {
            // Returns the raw nullable DialogResult so the caller can tell OK, Cancel and other
            // results apart; null comes back only after an exception. The key passed to ShowForm
            // depends on the entity's State: a new absence type gives "NewAbsenceType16", any
            // other state "EditAbsenceType16".
            try
            {
                var form = new FormAbsenceType(absenceType, colorDefinitionDefaults);
                ShowForm(form, (absenceType.State == EntityState.New ? "New" : "Edit") + "AbsenceType16");
                return form.DialogResult;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// ShowFormTimeEntries
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="employees"></param>
        public void ShowFormTimeEntries(string userName, List<int> employees, DateTime dateFrom, DateTime? dateTo)
        {
            // Shows time entries for the given employees from dateFrom. A null dateTo is passed
            // through, and the form decides what an open end means. No result is returned.
            try
            {
                var form = new FormTimeEntries(userName, employees, dateFrom, dateTo);

                ShowForm(form, "TimeRecord16");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// ShowFormPriceListMissingActivityTypes
        /// </summary>
        /// <param name="activityTypeGuids"></param>
        /// <returns></returns>
        public bool ShowFormPriceListMissingActivityTypes(List<Guid> activityTypeGuids)
        {
            // True only when the form closes with DialogResult.OK. Any other close, or an
            // exception, gives false.
            try
            {
                var form = new FormPriceListMissingActivityTypes(activityTypeGuids);

                ShowForm(form, @"ActivityType16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormProjectList
        /// </summary>
        /// <param name="projectData"></param>
        /// <returns></returns>
        public bool ShowFormProjectList(IEnumerable<Project> projectData)
        {
            // Same OK-to-true pattern for the project list built from projectData.
            try
            {
                FormProjectList form = new FormProjectList(projectData);

                this.ShowForm(form, "Project16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormChangeAdminPassword
        /// </summary>
        public bool ShowFormChangeAdminPassword()
        {
            // Unlike most dialogs here, success is read from the form's PasswordChanged flag, not
            // from DialogResult. Closing with OK alone is therefore not enough for a true result.
            try
            {
                FormChangeAdminPassword form = new FormChangeAdminPassword();

                this.ShowForm(form, "Prime");

                return form.PasswordChanged;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormMailTest
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public bool ShowFormMailTest(PrimeSettings settings)
        {
            // True only when the mail test form closes with OK; the settings object is handed to
            // the form as is.
            try
            {
                FormMailTest form = new FormMailTest(settings);

                this.ShowForm(form, "Prime");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowWindowBudgetPayment
        /// </summary>
        /// <param name="bindableBudgetPayment"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public bool ShowWindowBudgetPayment(BindableBudgetPayment bindableBudgetPayment, bool isNew)
        {
            // The isNew flag goes to the window, while the key string is chosen from the payment's
            // State; the two are separate inputs. The result is the window's SavedChanges, not a
            // dialog result.
            try
            {
                BudgetPaymentWindow reportWindow = new BudgetPaymentWindow(bindableBudgetPayment, isNew);

                ShowWindow(reportWindow, (bindableBudgetPayment.State == EntityState.New ? "New" : "Edit") + "BudgetPayment16");

                return reportWindow.SavedChanges;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// Same pattern as ShowWindowBudgetPayment, for a budget position: the key comes from
        /// State, isNew is forwarded, and SavedChanges is the result.
        /// </summary>
        public bool ShowWindowBudgetPosition(BindableBudgetPosition bindableBudgetPosition, bool isNew)
        {
            try
            {
                BudgetPositionWindow reportWindow = new BudgetPositionWindow(bindableBudgetPosition, isNew);

                ShowWindow(reportWindow, (bindableBudgetPosition.State == EntityState.New ? "New" : "Edit") + "BudgetPosition16");

                return reportWindow.SavedChanges;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormPivotValueSummarySettings
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool ShowFormPivotValueSummarySettings(BaseReportController controller, ReportColumnTemplateView column, string baseSheeKey)
        {
            // The base sheet key is forwarded as the third constructor argument. The result is the
            // form's SavedChanges, so a dialog closed without saving returns false.
            try
            {
                FormPivotValueSummarySettings form = new FormPivotValueSummarySettings(controller, column,baseSheeKey);

                this.ShowForm(form, "PivotSummaryValueSettings16");

                return form.SavedChanges;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormPivotSummarySettings
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool ShowFormPivotSummarySettings(BaseReportController controller, ReportColumnTemplateView column)
        {
            // Returns SavedChanges from the pivot summary settings form for the given controller
            // and column.
            try
            {
                FormPivotSummarySettings form = new FormPivotSummarySettings(controller, column);

                this.ShowForm(form, "PivotSummarySettings16");

                return form.SavedChanges;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormPivotTableSettings
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ShowFormPivotTableSettings(PivotTableSettingsTemplateData data)
        {
            // Returns SavedChanges after the pivot table settings form has worked on the passed
            // template data.
            try
            {
                FormPivotTableSettings form = new FormPivotTableSettings(data);

                this.ShowForm(form, "PivotTableSettings16");

                return form.SavedChanges;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormActivityType
        /// </summary>
        /// <param name="activityType"></param>
        /// <returns></returns>
        public bool ShowFormActivityType(ActivityType activityType)
        {
            // Key string by entity state as above; true only on DialogResult.OK.
            try
            {
                FormActivityType form = new FormActivityType(activityType);

                this.ShowForm(form, (activityType.State == EntityState.New ? "New" : "Edit") + "ActivityType16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormSelectOrganisationEmployeeUnit
        /// </summary>
        /// <param name="existingSel"></param>
        /// <returns></returns>
        public Tuple<bool, int> ShowFormSelectOrganisationEmployeeUnit(List<int> existingSel, bool singleSel)
        {
            // Opens the organisation unit picker for employees and returns just the first selected
            // employee id. Example: a selection of [7, 12] closed with OK gives (true, 7). Cancel,
            // an empty selection or an exception all give (false, -1).
            try
            {
                FormSelectOrganisationUnit form = new FormSelectOrganisationUnit();

                // Init must run before ShowForm so the picker starts with the existing selection
                // and the single-selection mode.
                form.Init(existingSel, singleSel);

                ShowForm(form, "Employee16");

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK && form.SelectedEmployees.Count > 0)
                {
                    return new Tuple<bool, int>(true, form.SelectedEmployees[0]);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, int>(false, -1);
        }

        /// <summary>
        /// ShowFormPrimaVeraSyncOptions
        /// </summary>
        /// <param name="lastChangeSet"></param>
        /// <returns></returns>
        public Tuple<bool, FormPrimaVeraSyncOptions.SyncOptionType, string> ShowFormPrimaVeraSyncOptions(PrimaveraChangeSetData lastChangeSet)
        {
            // Returns whether the user confirmed, the chosen sync option and the project code; on
            // any other outcome it returns (false, None, empty string).
            try
            {
                // With no previous change set, lastChangeSet?.Created is null and LastChangeDate
                // falls back to DateTime.MinValue.
                var form = new FormPrimaVeraSyncOptions
                {
                    LastChangeDate = lastChangeSet?.Created ?? DateTime.MinValue
                };

                ShowForm(form, "SettingsPrimaveraChangeSet16");

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    return new Tuple<bool, FormPrimaVeraSyncOptions.SyncOptionType, string>(true, form.SyncOption, form.ProjektCode);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, FormPrimaVeraSyncOptions.SyncOptionType, string>(false, FormPrimaVeraSyncOptions.SyncOptionType.None, string.Empty);
        }

        /// <summary>
        /// ShowFormSelectCustomer
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public Tuple<bool, int> ShowFormSelectCustomer(PrimeSettings primeSettings, int customerId, bool showCategories)
        {
            // Reports a customer change only. The result is true only when the form closes with
            // OK, a customer id was chosen, and it differs from the passed customerId. Example:
            // customerId 5 and the user picks 5 again gives (false, -1), the same value as a
            // cancel.
            try
            {
                FormSelectCustomer form = new FormSelectCustomer(primeSettings, customerId, showCategories);

                ShowForm(form, "Customer16");

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    if (form.SelectedCustomerId.HasValue)
                    {
                        if (form.SelectedCustomerId.Value != customerId)
                        {
                            return new Tuple<bool, int>(true, form.SelectedCustomerId.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, int>(false, -1);
        }

        /// <summary>
        /// ShowFormSelectOrganisationEmployeesUnit
        /// </summary>
        /// <param name="existingSel"></param>
        /// <returns></returns>
        public Tuple<bool, List<int>> ShowFormSelectOrganisationEmployeesUnit(List<int> existingSel, bool singleSel)
        {
            // Multi-selection version of the employee picker. On OK with at least one employee,
            // the form's own SelectedEmployees list is returned. Every other path returns a new
            // empty list, never null.
            try
            {
                FormSelectOrganisationUnit form = new FormSelectOrganisationUnit();

                form.Init(existingSel, singleSel);

                ShowForm(form, "Employee16");

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK && form.SelectedEmployees.Count > 0)
                {
                    return new Tuple<bool, List<int>>(true, form.SelectedEmployees);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, List<int>>(false, new List<int>());
        }

        /// <summary>
        /// ShowFormSelectOrganisationDepartmentUnit
        /// </summary>
        /// <param name="existingSel"></param>
        /// <param name="singleSel"></param>
        /// <returns></returns>
        public Tuple<bool, int> ShowFormSelectOrganisationDepartmentUnit(List<int> existingSel, bool singleSel)
        {
            // Init's third argument true switches the picker to departments, so the result is read
            // from SelectedDepartment. Only the first selected department id is returned, with
            // (false, -1) on cancel, empty selection or exception.
            try
            {
                FormSelectOrganisationUnit form = new FormSelectOrganisationUnit();

                form.Init(existingSel, singleSel, true);

                ShowForm(form, "Department16");

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK && form.SelectedDepartment.Count > 0)
                {
                    return new Tuple<bool, int>(true, form.SelectedDepartment[0]);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, int>(false, -1);
        }

        /// <summary>
        /// ShowFormSetHolidayRest
        /// </summary>
        /// <param name="employeeRestHolidaysData"></param>
        /// <returns></returns>
        public Tuple<bool, EmployeeRestHolidaysData> ShowFormSetHolidayRest(EmployeeRestHolidaysData employeeRestHolidaysData)
        {
            // form.Holiday is returned whether or not the dialog was confirmed, so callers must
            // check the first item before using the data.
            try
            {
                FormSetHolidayRest form = new FormSetHolidayRest(employeeRestHolidaysData);

                ShowForm(form, "EditEmployeeRestHoliday16");

                return new Tuple<bool, EmployeeRestHolidaysData>(form.DialogResult == System.Windows.Forms.DialogResult.OK, form.Holiday);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, EmployeeRestHolidaysData>(false, null);
        }

        /// <summary>
        /// ShowFormInputBox
        /// </summary>
        /// <param name="header"></param>
        /// <param name="question"></param>
        /// <param name="defaultText"></param>
        public Tuple<bool, string> ShowFormInputBox(string header, string question, string defaultText)
        {
            // CurrentText is returned even on cancel; only the first item tells whether the input
            // was confirmed. An exception gives (false, empty string).
            try
            {
                FormInputBox form = new FormInputBox(header, question, defaultText);

                ShowForm(form, "Edit16");

                return new Tuple<bool, string>(form.DialogResult == System.Windows.Forms.DialogResult.OK, form.CurrentText);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, string>(false, string.Empty);
        }

        /// <summary>
        /// ShowFormProjectTaskEditTimeRecords
        /// </summary>
        /// <param name="timeRecord"></param>
        /// <param name="newProjectTask"></param>
        /// <returns></returns>
        public Tuple<bool, bool, ProjectTasksTimeEntriesControl.EntryInfo> ShowFormProjectTaskEditTimeRecords(ProjectTasksTimeEntriesControl.EntryInfo timeRecord, ProjectTask newProjectTask, PrimeSettings primeSettings)
        {
            // Edits a time entry from the project task view and returns confirmation, the form's
            // Split flag and the new entry. The form is placed near the mouse cursor and kept out
            // of the taskbar.
            try
            {
                FormProjectTaskEditTimeRecords form = new FormProjectTaskEditTimeRecords(timeRecord, newProjectTask, primeSettings);
                // Windows Forms uses a form's Location only when StartPosition is Manual, so this
                // has to be set for the cursor-based position to take effect.
                form.StartPosition = FormStartPosition.Manual;
                form.SetControlLocationToCursor(System.Drawing.ContentAlignment.MiddleCenter, true);
                form.ShowInTaskbar = false;

                ShowForm(form, "EditTimeRecord16");

                return new Tuple<bool, bool, ProjectTasksTimeEntriesControl.EntryInfo>(form.DialogResult == System.Windows.Forms.DialogResult.OK, form.Split, form.NewTimeEntry);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, bool, ProjectTasksTimeEntriesControl.EntryInfo>(false, false, null);
        }

        /// <summary>
        /// ShowFormActiveDirectoryCheck
        /// </summary>
        /// <param name="employeeData"></param>
        /// <returns></returns>
        public bool ShowFormActiveDirectoryCheck(EmployeeData employeeData)
        {
            // Returns the form's SavedChanges after the Active Directory check for the given
            // employee.
            try
            {
                FormActiveDirectoryCheck form = new FormActiveDirectoryCheck(employeeData);

                ShowForm(form, "ApplyActiveDirectory16");

                return form.SavedChanges;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormEmployeeWorkTimeSetting
        /// </summary>
        /// <param name="employeeWorkTimeSettings"></param>
        /// <returns></returns>
        public bool ShowFormEmployeeWorkTimeSetting(EmployeeWorkTimeSettings employeeWorkTimeSettings, EmployeeController initializedController, bool isNew)
        {
            // Key string by the settings' State; isNew and the initialised controller are handed
            // to the form. True only on DialogResult.OK.
            try
            {
                var form = new FormEmployeeWorkTimeSetting(employeeWorkTimeSettings, initializedController, isNew);

                ShowForm(form, (employeeWorkTimeSettings.State == EntityState.New ? "New" : "Edit") + "EmployeeWorkTimeSettings16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormEmployeeHolidaySetting
        /// </summary>
        /// <param name="employeeHolidaySettings"></param>
        /// <param name="initializedController"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public bool ShowFormEmployeeHolidaySetting(EmployeeHolidaySettings employeeHolidaySettings, EmployeeController initializedController, bool isNew)
        {
            // Same pattern for holiday settings: key by State, and true only on DialogResult.OK.
            try
            {
                var form = new FormEmployeeHolidaySetting(employeeHolidaySettings, initializedController, isNew);

                ShowForm(form, (employeeHolidaySettings.State == EntityState.New ? "New" : "Edit") + "EmployeeHolidaySettings16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormProjectTasksCostsSettings
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public bool ShowFormProjectTasksCostsSettings(ProjectTaskController controller)
        {
            // True only when the cost settings form closes with OK; the controller is passed
            // straight to the form.
            try
            {
                FormProjectTasksCostsSettings form = new FormProjectTasksCostsSettings(controller);

                ShowForm(form, "TaskMenuCostSettings16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormProjectTasksSettings
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public bool ShowFormProjectTasksSettings(ProjectTaskController controller)
        {
            // True only when the project task settings form closes with OK.
            try
            {
                FormProjectTasksSettings form = new FormProjectTasksSettings(controller);

                ShowForm(form, "TaskMenuPreferences16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormProjectSharePointAssign
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public Tuple<bool, SharePointData> ShowFormProjectSharePointAssign(Project project)
        {
            // Starts the form from the project's current SharePoint values. Only on OK are the
            // three chosen values written back into the passed project, which the caller therefore
            // sees changed, and the site data returned. Cancel leaves the project as it was. A
            // null project throws here and gives (false, null).
            try
            {
                var form = new FormProjectSharePointAssign(project.SharePointConfigId, project.SharePointConnectGuid, project.SharePointConnectUrl);

                ShowForm(form, "SharePoint16");

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    project.SharePointConfigId = form.SharePointConfigId;
                    project.SharePointConnectGuid = form.SharePointConnectGuid;
                    project.SharePointConnectUrl = form.SharePointConnectUrl;

                    return new Tuple<bool, SharePointData>(true, form.SharePointSiteData);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, SharePointData>(false, null);
        }

        /// <summary>
        /// ShowFormEmployeeContractSetting
        /// </summary>
        /// <param name="employeeContractSettings"></param>
        /// <param name="initializedController"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public bool ShowFormEmployeeContractSetting(EmployeeContractSettings employeeContractSettings, EmployeeController initializedController, bool isNew)
        {
            // Same pattern for contract settings: key by State, and true only on DialogResult.OK.
            try
            {
                var form = new FormEmployeeContractSetting(employeeContractSettings, initializedController, isNew);

                ShowForm(form, (employeeContractSettings.State == EntityState.New ? "New" : "Edit") + "EmployeeContractSettings16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormProjectTaskTemplatesInsertOptions
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public Tuple<bool, TaskTemplateDataOptions> ShowFormProjectTaskTemplatesInsertOptions(TaskTemplatesData template)
        {
            // SelectedOptions is returned whatever the dialog result was; the bool tells whether
            // it was confirmed.
            try
            {
                var form = new FormProjectTaskTemplatesInsertOptions(template);

                ShowForm(form, "NewProjectTaskTemplate16");

                return new Tuple<bool, TaskTemplateDataOptions>(form.DialogResult == System.Windows.Forms.DialogResult.OK, form.SelectedOptions);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, TaskTemplateDataOptions>(false, null);
        }

        /// <summary>
        /// ShowFormProjectTaskTemplatesMissingEmployees
        /// </summary>
        /// <param name="employeeIds"></param>
        /// <returns></returns>
        public Tuple<bool, IList<int>> ShowFormProjectTaskTemplatesMissingEmployees(IList<int> employeeIds)
        {
            // The form's MySelection is returned even when not confirmed. An exception gives an
            // empty list, never null.
            try
            {
                var form = new FormProjectTaskTemplatesMissingEmployees(employeeIds);

                ShowForm(form, "Employee16");
                return new Tuple<bool, IList<int>>(form.DialogResult == System.Windows.Forms.DialogResult.OK, form.MySelection);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, IList<int>>(false, new List<int>());
        }

        /// <summary>
        /// ShowFormColorDefinition
        /// </summary>
        /// <param name="colorDefinition"></param>
        /// <param name="colorDefinitionDefaults"></param>
        /// <returns></returns>
        public System.Windows.Forms.DialogResult? ShowFormColorDefinition(ColorDefinition colorDefinition, Dictionary<Guid, ColorDefinition> colorDefinitionDefaults)
        {
            // Returns the raw nullable DialogResult; null only after an exception.
            try
            {
                FormColorDefinition form = new FormColorDefinition(colorDefinition, colorDefinitionDefaults);
                ShowForm(form, "NewColorDefinition16");
                return form.DialogResult;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// ShowFormPriceListItem
        /// </summary>
        /// <param name="pricelistItem"></param>
        /// <returns></returns>
        public bool ShowFormPriceListItem(PriceListItem pricelistItem)
        {
            // The price list item is edited in FormCustomerPriceList. Key by the item's State;
            // true only on DialogResult.OK.
            try
            {
                var form = new FormCustomerPriceList(pricelistItem);

                ShowForm(form, (pricelistItem.State == EntityState.New ? "New" : "Edit") + "PricelistItem16");

                return form.DialogResult == System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// ShowFormVacationSelection
        /// </summary>
        /// <returns></returns>
        public Tuple<bool, List<Days>> ShowFormVacationSelection()
        {
            // SelectedDays is returned alongside the OK flag. An exception gives an empty list.
            try
            {
                var form = new FormVacationSelection();

                ShowForm(form, "NewWorkFreeDay16");

                return new Tuple<bool, List<Days>>(form.DialogResult == System.Windows.Forms.DialogResult.OK, form.SelectedDays);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, List<Days>>(false, new List<Days>());
        }

        /// <summary>
        /// ShowFormAbsence
        /// </summary>
        /// <returns></returns>
        public Tuple<bool, Vacation, Vacation, bool> ShowFormAbsence(List<EmployeeDays> selection)
        {
            // Prefills two Vacation objects with the date span of the whole selection and the
            // first cached absence type, then lets the form adjust them. Example: employee A with
            // days 3 and 5 March and employee B with 1 March give DateFrom 1 March and DateTo 5
            // March. On OK the two vacations and the form's IsAbsence flag are returned; otherwise
            // (false, null, null, false).
            try
            {
                // Both bounds start at the opposite extreme so the first date seen replaces each.
                // An empty selection, or employees without days, leaves DateFrom at MaxValue and
                // DateTo at MinValue.
                var minDate = DateTime.MaxValue;
                var maxDate = DateTime.MinValue;

                foreach (var employee in selection)
                {
                    foreach (var date in employee.Days)
                    {
                        if (minDate > date)
                        {
                            minDate = date;
                        }

                        if (maxDate < date)
                        {
                            maxDate = date;
                        }
                    }
                }

                var absenceType = default(AbsenceTypeData);

                // Only the first element of the cache enumeration is taken. If the cache is empty,
                // absenceType stays null and absenceType.Id below throws, which ends in the
                // failure tuple.
                foreach (var type in Caching.CacheManager.Instance.AbsenceTypeCache.GetAll())
                {
                    absenceType = type;
                    break;
                }

                // Both vacations start with identical values; what sets them apart is left to the
                // form.
                var form = new FormAbsence
                {
                    Vacation1 = new Vacation
                    {
                        Type = absenceType.Id,
                        DateFrom = minDate,
                        DateTo = maxDate,
                        DateCreated = DateTime.Now,
                        IsHalfDay = false,
                    },
                    Vacation2 = new Vacation
                    {
                        Type = absenceType.Id,
                        DateFrom = minDate,
                        DateTo = maxDate,
                        IsHalfDay = false,
                        DateCreated = DateTime.Now,
                    },
                };

                ShowForm(form, "NewAbsence16");

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    return new Tuple<bool, Vacation, Vacation, bool>(true, form.Vacation1, form.Vacation2, form.IsAbsence);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, Vacation, Vacation, bool>(false, null, null, false);
        }

        /// <summary>
        /// ShowFormProjectTasksGanttPrintPreviewSettings
        /// </summary>
        /// <returns></returns>
        public Tuple<bool, GanttPrintViewSettings, bool, int> ShowFormProjectTasksGanttPrintPreviewSettings(int pageCount, bool focusProject, bool projectWasFocused)
        {
            // Passes page count and focus flags into the settings form and reads them back
            // afterwards, together with the chosen print view settings. The returned values are
            // the form's values after it closes, even on cancel; the bool tells whether they were
            // confirmed. An exception gives (false, null, false, -1).
            try
            {
                var form = new FormProjectTasksGanttPrintPreviewSettings
                {
                    PageCount = pageCount,
                    FocusProject = focusProject,
                    ProjectWasFocused = projectWasFocused
                };

                ShowForm(form, "SettingsProjectTasksGanttPrintPreview16");

                return new Tuple<bool, GanttPrintViewSettings, bool, int>(form.DialogResult == System.Windows.Forms.DialogResult.OK, form.ChosenPrintViewSettings, form.FocusProject, form.PageCount);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return new Tuple<bool, GanttPrintViewSettings, bool, int>(false, null, false, -1);
        }

        /// <summary>
        /// ShowPayScaleForm
        /// </summary>
        /// <param name="typeDescription"></param>
        public void ShowPayScaleForm(string typeDescription)
        {
            // Opens a PayScaleWindow for the given type description through ShowWindow; no outcome
            // is read back.
            try
            {
                ShowWindow(new PayScaleWindow(typeDescription), "PayScale16");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
