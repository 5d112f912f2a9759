/*
 * Opens resource planning, optionally narrowed by branch, department, employee, area, category,
 * customer or project. The constructor wires a shared ResourceViewSettings into a ResourceView
 * controller and a ResourceUserControl, and hooks up progress, completion, closing, caption, key
 * and dialog-state events. After the window loads, the background worker turns the filters into
 * lists of employee and project ids using the cache. When it finishes, the window checks booking
 * privileges and initializes the control in project or organisation mode. Controller load events
 * are marshalled to the window's dispatcher; completion finishes the grid, resets undo and redo,
 * and re-enables the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Prime.Client.Controls.Menu;
using Prime.Client.Entities.ResourceScheduling;
using Prime.Client.Entities.ResourceScheduling.View;
using Prime.Client.Resources.ResourceHelper;
using Prime.Common;
using Prime.DataObjects;
using MenuItem = Prime.Client.Controls.Menu.MenuItem;

namespace Prime.Client.Windows
{
    public class ResourceWindow : BaseWindow
    {
        /// <summary>
        /// Filter arguments kept from construction until BackgroundWorkerDoWork resolves them into
        /// id lists.
        /// </summary>
        private readonly int? toBeLoadedBranchId;
        private readonly int? toBeLoadedDepartmentId;
        private readonly int? toBeLoadedEmployeeId;
        private readonly string toBeLoadedArea;
        private readonly int? toBeLoadedCategoryId;
        private readonly int? toBeLoadedCustomerId;
        private readonly int? toBeLoadedProjectId;

        private readonly Controls.ResourceScheduling.ResourceUserControl resourceUserControl;
        private readonly ResourceView controller;
        private readonly ResourceViewSettings viewSettings;

        /// <summary>
        /// True when an area, category, customer or project is given, which selects
        /// ResourceMode.Project. Branch, department or employee alone keep
        /// ResourceMode.Organisation.
        /// </summary>
        private readonly bool isProject;

        /// <summary>
        /// Written by BackgroundWorkerDoWork and read by BackgroundWorkerFinished. Both are always
        /// assigned, possibly as empty lists.
        /// </summary>
        private List<int> preSelectedEmployees;
        private List<int> preSelectedProjects;

        public ResourceWindow(int? branchId, int? departmentId, int? employeeId, string area, int? categoryId, int? customerId, int? projectId)
        {
            this.toBeLoadedBranchId = branchId;
            this.toBeLoadedDepartmentId = departmentId;
            this.toBeLoadedEmployeeId = employeeId;
            this.toBeLoadedArea = area;
            this.toBeLoadedCategoryId = categoryId;
            this.toBeLoadedCustomerId = customerId;
            this.toBeLoadedProjectId = projectId;

            this.isProject = false;
            // For example, area "K" with no ids gives project mode, while only employeeId 5 gives
            // organisation mode.
            if (!string.IsNullOrEmpty(area) || categoryId.HasValue || customerId.HasValue || projectId.HasValue)
                this.isProject = true;

            this.MinWidth = 800;
            this.MinHeight = 600;

            this.AskForSaveOnClose = false;

            // The same settings instance is given to both the controller and the user control.
            this.viewSettings = ResourceViewSettings.CreateDefault();
            this.controller = new ResourceView(WebService.WebServiceCache.ResourceService, this.viewSettings);
            this.resourceUserControl = new Controls.ResourceScheduling.ResourceUserControl(this.controller, this.viewSettings);

            // These two events drive the status bar progress and the final FinishLoading step.
            this.controller.OnLoadProgressChanged += OnControllerLoadProgressChanged;
            this.controller.LoadCompleted += OnControllerLoadCompleted;

            this.panelMain.Content = this.resourceUserControl;

            this.Closing += ResourceWindowClosing;

            this.resourceUserControl.SetCaption += ResourceUserControlSetCaption;
            this.resourceUserControl.Background = Brushes.Transparent;

            this.AfterLoad += this.ResourceWindowAfterLoad;

            this.ResizeMode = ResizeMode.CanResize;
            this.ShowMenu = true;
            this.ShowToolBar = false;
            this.SizeToContent = SizeToContent.Manual;

            this.KeyDown += ResourceWindowKeyDown;

            // With IsCancel false, pressing Escape no longer clicks the cancel button.
            this.buttonCancel.IsCancel = false;

            // The control can enable or disable the dialog through SetDialogState, and every
            // controller change refreshes the dialog buttons.
            this.resourceUserControl.DialogEnabled += SetDialogState;
            this.controller.Changed += this.UpdateDialogButtons;
        }

  
        public override string FormTitle
        {
            get
            {
                return "Ressourcen Planung";
            }
        }

        public override ImageSource FormIcon
        {
            get
            {
                return ResourceHelper.GetImageResource("ResourceReportCommon16");
            }
        }

        protected override Control FirstControl
        {
            get
            {
                return this.resourceUserControl;
            }
        }

        protected override bool HasChanges
        {
            get
            {
                return this.controller.HasChanges;
            }
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false when the panel is already in the requested state; otherwise it applies the
        /// state without a data source update and returns true.
        /// </summary>
        public bool SetDialogState(bool enabled)
        {
            try
            {
                return DialogEnabled(enabled, false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// Routes the base call through the private overload with datasourceupdated false and
        /// discards its result.
        /// </summary>
        public override void DialogEnabled(bool enabled)
        {
            try
            {
                DialogEnabled(enabled, false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The control adds its own menu entries before the base builds the rest of the menu.
        /// </summary>
        public override void InitMainMenu(MenuManager manager, bool createDefault)
        {
            try
            {
                this.resourceUserControl.CreateMenu(manager);
                base.InitMainMenu(manager, createDefault);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The control handles the command first, then the base class sees the same click.
        /// </summary>
        public override void MainMenuClick(object sender, MenuItem menuItem)
        {
            try
            {
                this.resourceUserControl.ExecuteMenuCommand(menuItem);

                base.MainMenuClick(sender, menuItem);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #region BackGroundWorker
        /// <summary>
        /// An explicit employee id takes precedence over a department id. For projects, the order
        /// is: project id, then the customer's projects, then the projects of every customer in the
        /// category, then all customers filtered by area. If no filter is set, both lists stay
        /// empty.
        /// </summary>
        protected override void BackgroundWorkerDoWork()
        {
            var employeeIds = new List<int>();
            var projectIds = new List<int>();

            if (this.toBeLoadedEmployeeId.HasValue || this.toBeLoadedBranchId.HasValue || this.toBeLoadedDepartmentId.HasValue
                || this.toBeLoadedCategoryId.HasValue || this.toBeLoadedCustomerId.HasValue || this.toBeLoadedProjectId.HasValue
                || !string.IsNullOrEmpty(this.toBeLoadedArea))
            {
                if (this.toBeLoadedEmployeeId.HasValue)
                {
                    employeeIds.Add(this.toBeLoadedEmployeeId.Value);
                }
                else if (this.toBeLoadedDepartmentId.HasValue)
                {
                    AddBranches(this.toBeLoadedDepartmentId.Value, employeeIds);
                }

                if (this.toBeLoadedProjectId.HasValue)
                {
                    projectIds.Add(this.toBeLoadedProjectId.Value);
                }
                else if (this.toBeLoadedCustomerId.HasValue)
                {
                    AddProjects(this.toBeLoadedCustomerId.Value, projectIds);
                }
                else if (this.toBeLoadedCategoryId.HasValue)
                {
                    // Takes the customer ids stored for this category in the map returned by
                    // GetCustomersByCategory(true).
                    var customerIds = Caching.CacheManager.Instance.AdminStructure.GetCustomersByCategory(true)[this.toBeLoadedCategoryId.Value];
                    foreach (var customerId in customerIds)
                    {
                        AddProjects(customerId, projectIds);
                    }
                }
                else
                {
                    // This branch also runs when only employee, branch or department filters are
                    // set with no area. For example, employeeId 7 alone yields employees [7] plus
                    // the projects of every customer.
                    foreach (var customerIds in Caching.CacheManager.Instance.AdminStructure.GetCustomersByCategory(true).Values)
                    {
                        foreach (var customerId in customerIds)
                        {
                            var customer = Caching.CacheManager.Instance.CustomerCache.Get(customerId);
                            // An empty area matches every customer, "P" matches product customers,
                            // "K" matches non-product customers, and "I" matches only the customer
                            // with Id 1. Any other area matches none, so the project list stays
                            // empty.
                            if (string.IsNullOrEmpty(this.toBeLoadedArea) ||
                                  (customer.CustomerIsProduct && this.toBeLoadedArea == "P") ||
                                  (!customer.CustomerIsProduct && this.toBeLoadedArea == "K") ||
                                  (customer.Id == 1 && this.toBeLoadedArea == "I")
                                )
                            {
                                AddProjects(customer.Id, projectIds);
                            }
                        }
                    }
                }
            }

            // Stored here and used only after the worker finishes.
            this.preSelectedEmployees = employeeIds;
            this.preSelectedProjects = projectIds;
        }

        protected override void BackgroundWorkerFinished()
        {
            try
            {
                // A user who can neither create bookings nor create reservations gets a message,
                // and the window closes before any initialization.
                if (!Caching.CacheManager.Instance.UserInfo.Privileges.CreateResourceBookings &&
                    !Caching.CacheManager.Instance.UserInfo.Privileges.CreateResourceReservations)
                {
                    MessageBox.Show(this, "Sie haben nicht die ausreichenden Rechte um Ressourcen zu editieren!", "Keine Rechte",
                        MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                    Close();
                    return;
                }

                this.resourceUserControl.Initialize(this.preSelectedEmployees, this.preSelectedProjects, this.isProject ? ResourceMode.Project : ResourceMode.Organisation);

                base.BackgroundWorkerFinished();

                // Focus moves to the options only after the base finish step has run.
                this.resourceUserControl.FocusOptions();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// The control saves first, then the buttons refresh, and the base save's result is
        /// returned. Exceptions are reported and give false.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                this.resourceUserControl.Save();
                this.UpdateDialogButtons();

                return base.OnSave();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        private void OnControllerLoadCompleted()
        {
            try
            {
                // BeginInvoke queues FinishLoading on the UI thread without waiting for it.
                this.Dispatcher.BeginInvoke(new Action(FinishLoading));
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnControllerLoadProgressChanged(int count, int currentItem, int percent)
        {
            try
            {
                // Invoke blocks the caller until the status bar has been updated for this progress
                // step.
                this.Dispatcher.Invoke(new Action(delegate
                {
                    this.ChangeProgress(count, currentItem, percent);
                }));
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ResourceWindowClosing(object sender, CancelEventArgs e)
        {
            try
            {
                // Control properties are saved on every close; a failure is reported but does not
                // cancel the close.
                this.resourceUserControl.SaveProperties();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ResourceUserControlSetCaption(string caption)
        {
            try
            {
                // The caption supplied by the control replaces the window title that was set from
                // FormTitle.
                this.Title = caption;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ResourceWindowKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F11 reverts and F12 reloads. F5 to F7, Ctrl+F, and Alt with F, M, P, 1, 2, 3 or
                // 0 are forwarded to the control. Alt combinations are read from SystemKey because
                // WPF reports those keys as Key.System. Modifiers are compared with ==, so
                // Ctrl+Shift+F is not forwarded.
                if (e.Key == Key.F11)
                    this.resourceUserControl.Revert();
                else if (e.Key == Key.F12)
                    this.resourceUserControl.LoadData();
                else if (e.Key == Key.F5 || e.Key == Key.F6 || e.Key == Key.F7 ||
                            (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.F) ||
                            (Keyboard.Modifiers == ModifierKeys.Alt && (e.SystemKey == Key.F || e.SystemKey == Key.M || e.SystemKey == Key.P ||
                                                        e.SystemKey == Key.D1 || e.SystemKey == Key.D2 || e.SystemKey == Key.D3 || e.SystemKey == Key.D0)))
                    this.resourceUserControl.WindowPreviewKeyDown(sender, e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ResourceWindowAfterLoad(object sender, EventArgs e)
        {
            try
            {
                this.RunBackgroundWorker();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region Private Methods
        private void ChangeProgress(int count, int currentItem, int percent)
        {
            try
            {
                // The progress bar always has a maximum of 100, and the percent value is shown
                // against that.
                this.SetStatusProgress(true, 100, percent);
                this.SetStatusMessage(string.Format("Lade {0} von {1}", currentItem, count));
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Does nothing and returns false when panelMain is already in the requested state.
        /// Otherwise it updates the control and then the base, and returns true even if one of
        /// those calls threw and was handled.
        /// </summary>
        private bool DialogEnabled(bool enabled, bool datasourceupdated)
        {
            try
            {
                if (this.panelMain.IsEnabled == enabled)
                    return false;

                this.resourceUserControl.SetDialogState(enabled, datasourceupdated);

                base.DialogEnabled(enabled);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return true;
        }

        private void FinishLoading()
        {
            try
            {
                // Grid initialization ends here, after the controller reports that loading is
                // complete.
                this.resourceUserControl.resourceGrid.grid.EndInit();

                // The undo and redo history is cleared once the data is loaded, so it starts from
                // the loaded state.
                this.resourceUserControl.ResetUndoRedo();

                this.UpdateDialogButtons();

                // The dialog is re-enabled with datasourceupdated true so the control knows its
                // data source has changed.
                this.DialogEnabled(true, true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Static Methods
        private static void AddBranches(int departmentId, List<int> employeeIds)
        {
        }

        /// <summary>
        /// Adds each of the customer's projects only if it is not already listed, so customers with
        /// overlapping projects add no duplicates. Any error is handled here, so a caller looping
        /// over many customers goes on to the next one.
        /// </summary>
        private static void AddProjects(int customerId, List<int> projectIds)
        {
            try
            {
                var projectsByCustomers = Caching.CacheManager.Instance.AdminStructure.GetProjectsByCustomer(customerId, true);
                foreach (int projectId in projectsByCustomers)
                {
                    if (!projectIds.Contains(projectId))
                        projectIds.Add(projectId);
                }

            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
