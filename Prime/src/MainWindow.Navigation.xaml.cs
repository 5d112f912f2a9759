/*
 * Runs the main window's item activation, view switching and tree focusing. The three activation
 * toggles follow one pattern: flip the active flag, ask the server whether the change is allowed,
 * offer an unlock dialog when references block it, and on success update the cache and refresh the
 * tree node. The list/navigation view is switched either directly through UpdateView, or through a
 * background worker that applies only the most recent selection under viewLock. Focusing resolves
 * a key to a tree node and may switch on the "ShowInActive" menu to find inactive items. Helpers
 * set the status text, enable or disable the window, and show modal forms and windows.
 */
using Infragistics.Windows.Ribbon;
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.Controls.MainForm.Base;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.Extensions;
using Prime.Client.MainSettings;
using Prime.Client.Tools;
using Prime.Client.Windows;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.Messaging.Employee;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Threading;

namespace Prime.Client
{
    public partial class MainWindow : XamRibbonWindow
    {
        /// <summary>
        /// Toggles an employee between active and inactive. With askAgain true the user confirms
        /// first; with false it proceeds silently. Any exception, including a missing cache entry,
        /// goes to Globals.HandleException.
        /// </summary>
        private void SetEmployeeActivation(bool askAgain, int employeeId, string imageSrc)
        {
            try
            {
                var employee = (EmployeeData)CacheManager.Instance.EmployeeCache.Get(employeeId).Clone();
                // The message is the command name for the opposite of the current state, used in
                // prompts and error text; underscores are stripped before it is shown.
                var message = (employee.IsAktiv) ? deactivateCommandName : activateCommandName;
                message = message.Replace("_", string.Empty);
                if (!askAgain || (MessageBox.Show("Möchten Sie den Mitarbeiter '" + CacheManager.Instance.GetEmployeeDescription(employee.Id) + "' wirklich " + message + "?",
                                                CacheManager.Instance.GetEmployeeDescription(employee.Id) + " " + message + "?",
                                                MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes))
                {
                    // The flag is flipped on a clone of the cached object before asking the
                    // server, so CanUpdate judges the new state; the cached object changes only
                    // through a successful update.
                    employee.IsAktiv = !employee.IsAktiv;

                    // The third argument is true here; the customer check passes only two
                    // arguments and the project check passes three with no such flag.
                    var result = WebServiceCache.EmployeeService.CanUpdate(employee, null, true);
                    switch (result.CanBeUpdated)
                    {
                        // The server reports references that block the change. A dialog lists them
                        // and can offer to unlock the affected projects.
                        case InsertResultType.DeletableReferences:
                            {
                                var cInfo = new ChangeInformation(result);

                                // Users with the UnlockProjects privilege get a rebuilt
                                // ChangeInformation. The server's undeletable references become
                                // deletable, the undeletable list is emptied and CanBeChanged is
                                // forced true, so the dialog can offer the unlock.
                                if (CacheManager.Instance.UserInfo.Privileges.UnlockProjects)
                                {
                                    cInfo = new ChangeInformation
                                    {
                                        UnDeletableReferences = new BinarySerializableListBase<string>(),
                                        CanBeChanged = true,
                                        DeletableReferences = result.UnDeletableReferences,
                                    };
                                }

                                // The question's wording depends on the count. Two or more
                                // references ask "diese Projekte entsperren?", one asks "dieses
                                // Projekt entsperren?".
                                var window = new DeletionInformationWindow(cInfo, "Mitarbeiter", cInfo.DeletableReferences.Count > 1
                                    ? " diese Projekte entsperren?"
                                    : " dieses Projekt entsperren?", message);
                                ShowWindow(window, imageSrc);

                                // Requires an explicit OK and a changeable ChangeInformation.
                                // Closing the dialog leaves DialogResult null or false, and
                                // nothing happens.
                                if (window.DialogResult.HasValue && window.DialogResult.Value && cInfo.CanBeChanged == true)
                                {
                                    // Unlocks the projects assigned to this employee, so the retry
                                    // that follows can pass the server check.
                                    WebServiceCache.ProjectService.UnlockAssigned(employee.Id);

                                    // Calls itself again without asking, after the unlock. The
                                    // cached flag was not flipped, so the recursive call requests
                                    // the same new state again.
                                    SetEmployeeActivation(false, employeeId, imageSrc);
                                }
                            }
                            break;

                        case InsertResultType.Success:
                            // Item2 of the server's answer decides whether the disable form is
                            // shown. If it is false, the update runs with the fixed flags (false,
                            // false, true).
                            var mustUpdate = WebServiceCache.EmployeeService.MustUpdateEmployees(employee.IsAktiv, null, null, employee.Id);
                            var parameters = mustUpdate.Item2 ? ShowFormDisableEmployee(employee.IsAktiv, null, null, employeeId, mustUpdate, imageSrc) : new Tuple<bool, bool, bool>(false, false, true);
                            // Null from the form ends the operation without an update and without
                            // changing the cache.
                            if (parameters == null)
                            {
                                break;
                            }

                            // The three flags from the form or the defaults are passed with the
                            // modified clone.
                            var employeeUpdateResponse = WebServiceCache.EmployeeService.Update(new EmployeeUpdateRequest
                            {
                                EmployeeData = employee
                            }, parameters.Item1, parameters.Item2, parameters.Item3);
                            // On any non-success result the method stops silently. The cache and
                            // tree are left as they were.
                            if (employeeUpdateResponse.Result != InsertResultType.Success)
                            {
                                break;
                            }

                            // Only a successful update writes the employee's new state into the
                            // cache. The node "Employee_<id>" in the organisation tree is then
                            // refreshed so it shows that state.
                            CacheManager.Instance.UpdateEmployee(employeeUpdateResponse);
                            RefreshNode("Organisation", "Employee_" + employee.Id.ToString());
                            break;

                        default:
                            // Every server result other than DeletableReferences and Success, for
                            // example a validation failure, gets this generic error box.
                            MessageBox.Show("Es trat ein unbekannter Fehler beim " + message + " auf!", "Fehler",
                                            MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Toggles a customer or product between active and inactive, using the same confirm,
        /// check, unlock and update steps as the employee toggle.
        /// </summary>
        private void SetCustomerActivation(bool askAgain, int customerId, string imageSrc)
        {
            try
            {
                // Unlike the employee and project toggles, no Clone is taken here. The flag is
                // flipped on the object that CustomerCache.Get returns.
                var customer = CacheManager.Instance.CustomerCache.Get(customerId);
                var message = (customer.IsAktiv) ? deactivateCommandName : activateCommandName;
                message = message.Replace("_", string.Empty);
                // A null IsProduct counts as a customer, which selects the wording "den Kunden" /
                // "Kunde" instead of "das Produkt" / "Produkt".
                var isProduct = customer != null && customer.IsProduct != null && customer.IsProduct.Value;
                if (!askAgain || (MessageBox.Show("Möchten Sie " + ((isProduct) ? "das Produkt" : "den Kunden") + " wirklich " + message + "?", (isProduct ? "Produkt" : "Kunde") + " " + message + "?",
                                                  MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes))
                {
                    customer.IsAktiv = !customer.IsAktiv;

                    var result = WebServiceCache.CustomerService.CanUpdate(customer, null);
                    switch (result.CanBeUpdated)
                    {
                        // Same reference handling as for employees. The dialog uses "Kunde" as the
                        // item label.
                        case InsertResultType.DeletableReferences:
                            {
                                var cInfo = new ChangeInformation(result);

                                if (CacheManager.Instance.UserInfo.Privileges.UnlockProjects)
                                {
                                    cInfo = new ChangeInformation
                                    {
                                        UnDeletableReferences = new BinarySerializableListBase<string>(),
                                        CanBeChanged = true,
                                        DeletableReferences = result.UnDeletableReferences,
                                    };
                                }

                                var window = new DeletionInformationWindow(cInfo, "Kunde", cInfo.DeletableReferences.Count > 1
                                    ? " diese Projekte entsperren?"
                                    : " dieses Projekt entsperren?", message);
                                ShowWindow(window, imageSrc);

                                if (window.DialogResult.HasValue && window.DialogResult.Value && cInfo.CanBeChanged == true)
                                {
                                    // Retries without asking again once the dialog is confirmed.
                                    // No unlock service call is made in this branch before the
                                    // retry.
                                    SetCustomerActivation(false, customerId, imageSrc);
                                }
                            }
                            break;

                        case InsertResultType.Success:
                            // The trailing true is passed to the customer update; its meaning is
                            // defined by the service.
                            var updateResult = WebServiceCache.CustomerService.Update(customer, null, true);

                            // The cache is updated only on success, but the tree node below is
                            // refreshed either way.
                            if (updateResult.UpdateResult == InsertResultType.Success)
                            {
                                CacheManager.Instance.UpdateCustomer(updateResult);
                            }

                            // Customers live in the "Projects" tree under keys of the form
                            // "Customer_<id>".
                            RefreshNode("Projects", "Customer_" + customer.Id.ToString());

                            break;

                        default:
                            MessageBox.Show("Es trat ein unbekannter Fehler beim " + message + " auf!", "Fehler",
                                            MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            break;
                    }
                    
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Toggles a project between active and inactive. The flag is flipped on a clone of the
        /// cached project, so the cache changes only through a successful update.
        /// </summary>
        private void SetProjectActivation(bool askAgain, int projectId, string imageSrc)
        {
            try
            {
                var project = (ProjectData)CacheManager.Instance.ProjectCache.Get(projectId).Clone();
                var message = (project.IsActive) ? deactivateCommandName : activateCommandName;
                message = message.Replace("_", string.Empty);

                if (!askAgain || (MessageBox.Show("Möchten Sie das Projekt wirklich " + message + "?", "Projekt " + message + "?",
                                                  MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes))
                {
                    project.IsActive = !project.IsActive;

                    // Both optional arguments are null here. The server judges the clone that
                    // already carries the flipped IsActive value.
                    var result = WebServiceCache.ProjectService.CanUpdate(project, null, null);
                    switch (result.CanBeUpdated)
                    {
                        case InsertResultType.DeletableReferences:
                            {
                                var cInfo = new ChangeInformation(result);

                                // Same privilege rule as for employees: privileged users see
                                // blocking references as unlockable.
                                if (CacheManager.Instance.UserInfo.Privileges.UnlockProjects)
                                {
                                    cInfo = new ChangeInformation
                                    {
                                        UnDeletableReferences = new BinarySerializableListBase<string>(),
                                        CanBeChanged = true,
                                        DeletableReferences = result.UnDeletableReferences,
                                    };
                                }

                                var window = new DeletionInformationWindow(cInfo, "Projekt", cInfo.DeletableReferences.Count > 1
                                    ? " diese Projekte entsperren?"
                                    : " dieses Projekt entsperren?", message);
                                ShowWindow(window, imageSrc);

                                if (window.DialogResult.HasValue && window.DialogResult.Value && cInfo.CanBeChanged == true)
                                {
                                    // Releases this project's lock using its LockId before
                                    // retrying. LockId.Value throws when the project has no lock
                                    // id, and the catch block then handles it.
                                    WebServiceCache.ProjectService.UnlockProject(projectId, project.LockId.Value);

                                    // The retry skips the question. It starts again from the
                                    // cached project, whose flag is still unchanged, so it
                                    // requests the same new state again.
                                    SetProjectActivation(false, projectId, imageSrc);
                                }
                            }
                            break;

                        case InsertResultType.Success:

                            // Passes an empty status-dates list, so only the activation flag is
                            // sent, together with the two trailing true flags.
                            var updateResult = WebServiceCache.ProjectService.Update(project, new List<ProjectStatusDatesData>(), null, null, true, true);
                            if (updateResult.UpdateResult != InsertResultType.Success)
                            {
                                break;
                            }

                            // On success the cache takes the server's result and the node
                            // "Project_<id>" in the projects tree is redrawn. A failed update
                            // leaves both untouched.
                            CacheManager.Instance.UpdateProject(updateResult);
                            RefreshNode("Projects", "Project_" + project.Id.ToString());
                            break;

                        default:
                            MessageBox.Show("Es trat ein unbekannter Fehler beim " + message + " auf!", "Fehler",
                                            MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Shows the view ("Navi" or "List") for the selected item: the menu for the item and, for
        /// a navigation selection, the item's content in the list pane. Without an item the current
        /// item of that view is shown again.
        /// </summary>
        public void UpdateView(string newView, MenuDependencyItem item, bool updateMenu, bool updateContent, bool forceMenu, bool forceContent, bool forceSetContent, string from = null)
        {
            try
            {
                // Logs the requested view and the caller's tag, so the callers that trigger a view
                // switch can be told apart in the debug output.
                GlobalsBase.Debug("UpdateView " + newView + " from " + from, "MainWindow");
                CurrentView = newView;
                var isList = newView == "List";
                if (item == null)
                {
                    // A null item means the caller wants to refresh the view as it is. For "List"
                    // that is the current list item, otherwise the current tree item, and either
                    // may itself be null.
                    item = isList ? MenuManager.CurrentListItem : MenuManager.CurrentTreeItem;
                }

                // The tree item stays fixed in list view, so selecting a list entry does not
                // change the tree context passed to the menu.
                var treeItem = isList ? MenuManager.CurrentTreeItem : item;
                // changed is true only when the item differs from the one the view already shows.
                // For example, UpdateView("List", null, …) resolves item to CurrentListItem and
                // gives changed false, so only the force flags can trigger updates.
                var changed = item != null && (isList ? item != MenuManager.CurrentListItem : item != MenuManager.CurrentTreeItem);
                // Content is loaded only for the navigation view. A list selection never replaces
                // the list pane's own content here.
                if (updateContent && !isList && item != null && (changed || forceContent))
                {
                    mainContent.AddShowContent(item, forceSetContent);
                }

                if (updateMenu && item != null && (changed || forceMenu))
                {
                    // The third argument is the list item in list view and null in navigation
                    // view.
                    MenuManager.SetCurrentItem(item, treeItem, isList ? item : null);
                }

                // Exactly one of the two panes is marked active, according to the requested view.
                navigationPane.UpdateIsActive(!isList);
                mainContent.UpdateIsActive(isList);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// view updaten
        /// </summary>
        public void UpdateViewAsync(string newView, MenuDependencyItem item, bool updateMenu, bool updateContent, bool forceMenu, bool forceContent, bool forceSetContent, string from)
        {
            // Queues a view update on a background worker. If several selections arrive quickly,
            // only the last one is applied.
            try
            {
                if (item == null)
                {
                    return;
                }

                // IsSelecting2 marks that a newer request exists. UpdateViewLocked clears it and
                // later checks whether another request set it again.
                MenuManager.IsSelecting2 = true;
                MenuManager.IsSelecting = true;

                // lastSelection records the newest requested key. Workers for older keys compare
                // against it and skip their update.
                lastSelection = item.Key;
                // The eight arguments do not fit a flat seven-item Tuple, so forceSetContent and
                // from ride in a nested Tuple as the seventh item. The item key is also given to
                // the worker.
                var worker = new MyBackGroundWorker<Tuple<string, MenuDependencyItem, bool, bool, bool, bool, Tuple<bool, string>>>(
                    new Tuple<string, MenuDependencyItem, bool, bool, bool, bool, Tuple<bool, string>>(newView, item, updateMenu, updateContent, forceMenu, forceContent, new Tuple<bool, string>(forceSetContent, from)), item.Key);
                worker.Execute += UpdateViewLockedFromWorker;
                worker.RunWorkerAsync();
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// sperren
        /// </summary>
        public void UpdateViewLockedFromWorker(MyBackGroundWorker<Tuple<string, MenuDependencyItem, bool, bool, bool, bool, Tuple<bool, string>>> myBackGroundWorker)
        {
            try
            {
                // Unpacks the worker's nested tuple back into UpdateViewLocked's parameters, in
                // the same order they were packed in UpdateViewAsync.
                UpdateViewLocked(myBackGroundWorker.Argument.Item1, myBackGroundWorker.Argument.Item2, myBackGroundWorker.Argument.Item3, myBackGroundWorker.Argument.Item4,
                                    myBackGroundWorker.Argument.Item5, myBackGroundWorker.Argument.Item6, myBackGroundWorker.Argument.Item7.Item1,
                                    myBackGroundWorker.Argument.Item7.Item2);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Applies a queued view update only if it is still the latest selection. viewLock
        /// serialises all such updates.
        /// </summary>
        public void UpdateViewLocked(string newView, MenuDependencyItem item, bool updateMenu, bool updateContent, bool forceMenu, bool forceContent, bool forceSetContent, string from)
        {
            try
            {
                lock (viewLock)
                {
                    MenuManager.IsSelecting2 = false;
                    // Drops stale requests. If A and then B are selected quickly, lastSelection is
                    // B, so the worker for A does nothing and only B's worker calls UpdateView.
                    if (lastSelection == item.Key)
                    {
                        // viewLock holds an entry while the UI update runs and is emptied
                        // afterwards. Dispatcher.Invoke is synchronous, so Clear runs only after
                        // UpdateView has finished on the UI thread.
                        viewLock.Add(true);
                        base.Dispatcher.Invoke(DispatcherPriority.Normal, new Action<string, MenuDependencyItem, bool, bool, bool, bool, bool, string>(UpdateView), newView, item, updateMenu, updateContent, forceMenu, forceContent, forceSetContent, from);
                        viewLock.Clear();
                    }

                    // IsSelecting is cleared only if no new UpdateViewAsync call set IsSelecting2
                    // again in the meantime; otherwise the selection is still in progress.
                    if (!MenuManager.IsSelecting2)
                    {
                        MenuManager.IsSelecting = false;
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        public void SetStatus(string msg)
        {
            try
            {
                // The label is written through the window's dispatcher, so SetStatus can be called
                // from worker threads.
                DispatchHelper.Invoke(base.Dispatcher, () =>
                {
                    statusText.Content = msg;
                });
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Stores whether a context is open, then marks as active the pane that matches the current
        /// view.
        /// </summary>
        public void UpdateIsActive(bool deactivate)
        {
            try
            {
                ContextOpen = deactivate;
                navigationPane.UpdateIsActive(CurrentView == "Navi");
                mainContent.UpdateIsActive(CurrentView == "List");
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// änderungen ausführen
        /// </summary>
        public void ExecuteChanges()
        {
            try
            {
                // Applies pending cache changes and refocuses the selected node before the view
                // refresh that follows.
                HandleFocus(GetCurrentNode());
                // The null item refreshes the current item with forced menu and content set.
                // Content is not forced, so it reloads only if the item changed.
                UpdateView(CurrentView, null, true, true, true, false, true, "Update from App Menu");
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Redraws one tree node after its data changed. "Organisation" selects the organisation
        /// tree; any other name selects the projects tree.
        /// </summary>
        private void RefreshNode(string tree, string key)
        {
            try
            {
                var node = (tree == "Organisation")
                    ? navigationPane.organisationTree.GetNode(key)
                    : navigationPane.projectTree.GetNode(key);
                if (node != null)
                {
                    // Item2 of the lookup result is refreshed only when its child list is already
                    // loaded, so unloaded branches are not loaded as a side effect.
                    if (node.Item2 != null && node.Item2.IsChildListLoaded)
                    {
                        DispatchHelper.Invoke(base.Dispatcher, node.Item2.Children.Refresh);
                    }

                    // The node is looked up again after the children refresh, so the redraw below
                    // uses the node found after the refresh.
                    node = (tree == "Organisation")
                        ? navigationPane.organisationTree.GetNode(key)
                        : navigationPane.projectTree.GetNode(key);
                    if (node != null)
                    {
                        navigationPane.organisationTree.RefreshNode(node.Item1);
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Refreshes a node's child list only when every part of the chain exists and the children
        /// are already loaded. Otherwise the node is left as it is.
        /// </summary>
        private void RefreshChilds(string tree, string key)
        {
            try
            {
                var node = (tree == "Organisation")
                    ? navigationPane.organisationTree.GetNode(key)
                    : navigationPane.projectTree.GetNode(key);
                if (node != null && node.Item1 != null && node.Item1.Children != null && node.Item1.GetChildCollection() != null && node.Item1.IsChildListLoaded)
                {
                    node.Item1.Children.Refresh();
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// fokus ausführen
        /// </summary>
        private void HandleFocus(string currentNode, bool setInActive = false)
        {
            // Pending cache changes are applied first, so the node lookup sees the latest data.
            // The tree searched is the navigation pane's current one.
            try
            {
                CacheManager.Instance.ApplyChanges();
                var result = GetNodeWithInActive(currentNode, setInActive);
                this.HandleFocus(result.Item2, result.Item3, result.Item4, result.Item1, setInActive);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// fokus ausführen
        /// </summary>
        private void HandleFocus(string currentNode, string tree, bool setInActive = false)
        {
            // Same as the overload above, but with an explicit tree name. An empty name still
            // falls back to the current pane inside GetNodeWithInActive.
            try
            {
                CacheManager.Instance.ApplyChanges();
                var result = GetNodeWithInActive(currentNode, tree, setInActive);
                this.HandleFocus(result.Item2, result.Item3, result.Item4, result.Item1, setInActive);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// fokus ausführen
        /// </summary>
        private void HandleFocus(TreeViewItemBase node, TreeViewItemBase nodeParent, bool isParent, string tree, bool setInActive = false)
        {
            // Moves focus to a node in the tree and, in list view, to its entry in the content
            // pane. isParent comes from the fourth item of GetNodeWithInActive, true when the
            // normal lookup failed.
            try
            {
                CacheManager.Instance.ApplyChanges();
                // Clears the pending-focus flag, since focus is being handled now.
                this.mustHandleFocus = false;

                var isListView = this.CurrentView == "List";
                mainContent.DoShowInActive = setInActive;
                if (isListView)
                {
                    // When the content pane shows ContentMissing, it is given the node's key;
                    // otherwise it gets the node's ReferenceData. A null node passes null in both
                    // cases.
                    mainContent.ToBeFocused((mainContent.CurrentContent is ContentMissing) ? ((node == null) ? (object)null : node.Key) : (node == null ? (object)null : node.ReferenceData));
                }

                if (node != null)
                {
                    if (isListView)
                    {
                        // With isParent set, the node itself is focused in the tree instead of the
                        // separate parent node.
                        if (isParent)
                        {
                            nodeParent = node;
                        }

                        if (nodeParent != null)
                        {
                            if (tree == "Projects")
                            {
                                navigationPane.ProjectTree.FocusNodeAndExpandAllParents(nodeParent);
                            }
                            else
                            {
                                navigationPane.organisationTree.FocusNodeAndExpandAllParents(nodeParent);
                            }

                            // Resets the view to "List", since focusing a tree node can change
                            // CurrentView.
                            this.CurrentView = "List";
                        }
                    }
                    else
                    {
                        if (tree == "Projects")
                        {
                            // The pane is switched and the tree focused only when another pane is
                            // active, so an already active tree keeps its state.
                            if (navigationPane.ActivePane != "projectTreePane")
                            {
                                navigationPane.SetActive("projectTreePane");
                                navigationPane.projectTree.Focus();
                            }

                            navigationPane.ProjectTree.FocusNodeAndExpandAllParents(node);
                        }
                        else
                        {
                            if (navigationPane.ActivePane != "organisationTreePane")
                            {
                                navigationPane.SetActive("organisationTreePane");
                                navigationPane.organisationTree.Focus();
                            }

                            navigationPane.OrganisationTree.FocusNodeAndExpandAllParents(node);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Resolves a node in the navigation pane's current tree.
        /// </summary>
        private Tuple<string, TreeViewItemBase, TreeViewItemBase, bool> GetNodeWithInActive(string currentNode, bool setInActive = false)
        {
            return this.GetNodeWithInActive(currentNode, this.navigationPane.CurrentKey, setInActive);
        }

        /// <summary>
        /// Looks up a node by key and returns (tree used, node, Item2 of the lookup result, flag).
        /// The flag is true when the normal lookup failed; it becomes false again if switching on
        /// ShowInActive finds the node.
        /// </summary>
        public Tuple<string, TreeViewItemBase, TreeViewItemBase, bool> GetNodeWithInActive(string currentNode, string tree, bool setInActive = false)
        {
            try
            {
                // An empty tree name means the current pane.
                if (tree == string.Empty)
                {
                    tree = this.navigationPane.CurrentKey;
                }

                // Users who may not see the organisation tree are always redirected to the
                // projects tree, whatever name was passed.
                if (tree != "Projects" && !PrimeClientSettings.Instance.CanSeeOrganizationTree)
                {
                    tree = "Projects";
                }

                var node = (tree == "Projects")
                    ? navigationPane.projectTree.GetNode(currentNode)
                    : navigationPane.organisationTree.GetNode(currentNode);

                var result = false;
                if (node == null)
                {
                    // Second attempt through the GetNode overload with the extra true argument.
                    // Whatever it returns, possibly null, becomes the candidate.
                    node = (tree == "Projects")
                        ? navigationPane.projectTree.GetNode(currentNode, true)
                        : navigationPane.organisationTree.GetNode(currentNode, true);
                    result = true;
                    if (setInActive)
                    {
                        var inactiveNode = node;
                        if (node != null && node.Item1 != null)
                        {
                            // With setInActive, the menu is set to the candidate node before the
                            // ShowInActive toggle is tried.
                            MenuManager.SetCurrentItem(node.Item1.GetMenuDependencyItem(), node.Item1.GetMenuDependencyItem());
                        }

                        // The ShowInActive click is raised only while that menu item's image path
                        // lacks "inactive", compared case-insensitively.
                        if (node != null && !MenuManager.MenuItems["ShowInActive"].ImageSrc.ToLower().Contains("inactive"))
                        {
                            GlobalsBase.Debug("HandleFocus Set ShowInActive for " + node.Item1.Key, "MainWindow");
                            // NoExecute is held true only around the raised click. IsExecuting is
                            // then set, and the cache changes are applied before the tree is
                            // searched again.
                            this.NoExecute = true;
                            this.MenuManager.RaiseMenuClick(MenuManager.MenuItems["ShowInActive"], false);
                            this.MenuManager.IsExecuting = true;
                            this.NoExecute = false;
                            CacheManager.Instance.ApplyChanges();
                            node = (tree == "Projects")
                        ? navigationPane.projectTree.GetNode(currentNode)
                        : navigationPane.organisationTree.GetNode(currentNode);
                            // If the normal lookup now finds the node, the flag becomes false and
                            // the node is returned as found.
                            result = node == null;
                            if (node == null)
                            {
                                // If the node is still not found, ShowInActive is clicked a second
                                // time in the same way, and the candidate from the second lookup
                                // is returned with the flag true.
                                this.NoExecute = true;
                                this.MenuManager.RaiseMenuClick(MenuManager.MenuItems["ShowInActive"], false);
                                this.MenuManager.IsExecuting = true;
                                this.NoExecute = false;
                                node = inactiveNode;
                            }
                        }
                    }
                }

                return new Tuple<string, TreeViewItemBase, TreeViewItemBase, bool>(tree, node != null ? node.Item1 : null, node != null ? node.Item2 : null, result);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }

            // Returned only after an exception. Callers then get an empty tree name, null nodes
            // and false.
            return new Tuple<string, TreeViewItemBase, TreeViewItemBase, bool>(string.Empty, null, null, false);
        }

        /// <summary>
        /// Enables or disables the whole window with matching status text and cursor, then
        /// optionally moves focus. It returns true on every path, including after an exception.
        /// </summary>
        public bool SetEnabledStatus(bool isEnabled, bool force = false, string destinationPane = "", bool doFocus = true)
        {
            try
            {
                // Skips the call when enabling while the content is still loading, unless force is
                // set. It also skips when the window already has the requested state.
                if (((isEnabled && mainContent.IsLoading && !force) || (IsEnabled == isEnabled)))
                {
                    return true;
                }

                // An empty destination falls back to the navigation pane's current key.
                if (destinationPane == string.Empty)
                {
                    destinationPane = navigationPane.CurrentKey;
                }

                if (isEnabled)
                {
                    this.SetStatus("Bereit");
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
                else
                {
                    this.SetStatus("Daten werden geladen ...");
                    this.Cursor = System.Windows.Input.Cursors.Wait;
                }

                this.IsEnabled = isEnabled;
                // Globals.DoEvents is called right after the status, cursor and IsEnabled change.
                Globals.DoEvents();

                if (isEnabled && doFocus)
                {
                    if (this.CurrentView == "List")
                    {
                        // If the list pane cannot be activated, the view falls back to "Navi". The
                        // following block then focuses a tree in the same call.
                        if (!mainContent.SetActive())
                        {
                            CurrentView = "Navi";
                        }
                        else
                        {
                            mainContent.FocusMe();
                        }
                    }

                    if (this.CurrentView == "Navi")
                    {
                        // "Projects" focuses the projects tree; any other destination focuses the
                        // organisation tree.
                        if (destinationPane == "Projects")
                        {
                            navigationPane.SetActive("projectTreePane");
                            navigationPane.projectTree.Focus();
                        }
                        else
                        {
                            navigationPane.SetActive("organisationTreePane");
                            navigationPane.organisationTree.Focus();
                        }
                    }
                }

                // LastDestinationPane is cleared each time the state actually changes.
                LastDestinationPane = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }

            return true;
        }

        public void ShowForm(string form, string imageSrc = "")
        {
            // Loads the named form and shows it as a modal dialog.
            this.ShowForm(this.LoadForm(form), imageSrc);
        }

        private void ShowForm(System.Windows.Forms.Form form, string imageSrc = "")
        {
            try
            {
                // The icon stays hidden unless the image is found and converted.
                form.ShowIcon = false;

                if (!String.IsNullOrEmpty(imageSrc))
                {
                    var bitmap = Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage(imageSrc);
                    if (bitmap != null)
                    {
                        form.Icon = Prime.Client.Resources.ResourceHelper.ResourceHelper.GetIcon(bitmap);
                        form.ShowIcon = true;
                    }
                }

                // Shows the form modally with this window as owner through Wpf32Window, and
                // disposes it after it closes.
                form.ShowDialog(new Wpf32Window(this));
                form.Dispose();
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Shows a WPF window modally, owned by this window, and returns it so callers can read
        /// DialogResult. It returns null if an exception occurred.
        /// </summary>
        public Window ShowWindow(Window window, string imageSrc)
        {
            try
            {
                window.Owner = this;

                if (!string.IsNullOrEmpty(imageSrc))
                {
                    // Sets the icon only when an image source is given; otherwise the window keeps
                    // its own icon.
                    window.Icon = Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImageResource(imageSrc);
                }

                window.ShowDialog();

                return window;
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }

            return null;
        }

        /// <summary>
        /// Returns the selected path of whichever tree is the current pane. Anything but "Projects"
        /// means the organisation tree.
        /// </summary>
        private string GetCurrentNode()
        {
            return (this.navigationPane.CurrentKey == "Projects")
                ? this.navigationPane.projectTree.GetSelectedPath()
                : this.navigationPane.organisationTree.GetSelectedPath();
        }

        /// <summary>
        /// Focuses the tree node for a menu item in the current pane's tree and expands its
        /// parents. Nothing happens for a null item or when no node matches the key.
        /// </summary>
        public void FocusNode(MenuDependencyItem currentMenuItem)
        {
            try
            {
                if (currentMenuItem != null)
                {
                    var node = (navigationPane.CurrentKey == "Projects")
                    ? navigationPane.projectTree.GetNode(currentMenuItem.Key)
                    : navigationPane.organisationTree.GetNode(currentMenuItem.Key);

                    if (node != null && node.Item1 != null)
                    {
                        if (navigationPane.CurrentKey == "Projects")
                        {
                            navigationPane.projectTree.FocusNodeAndExpandAllParents(node.Item1);
                        }
                        else
                        {
                            navigationPane.organisationTree.FocusNodeAndExpandAllParents(node.Item1);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }
    }
}
