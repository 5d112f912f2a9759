/*
 * Saves and restores the main window's view state through UserSettings. On close it stores the
 * window position, the ribbon minimized flag, the last pane, the active tree, the selected path of
 * both trees, the current list item key and the dock layout. On load, RestoreView reads those same
 * keys to select nodes in the project and organisation trees and to choose between the "List" and
 * "Navi" views, so both methods must keep the keys in step. Menu clicks are intercepted before
 * they run, either to block some commands or to show a busy status.
 */
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.MainSettings;
using Prime.Client.Properties;
using System;
using System.Collections.Generic;
using System.Windows;
using Cursors = System.Windows.Input.Cursors;
using Application = System.Windows.Application;
using DragDropEffects = System.Windows.DragDropEffects;
using System.ComponentModel;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using Prime.Client.Controls.MainForm.Base;
using Prime.Client.Controls.TreeViews;
using Prime.Client.Controls.Dialogs;
namespace Prime.Client
{
    public partial class MainWindow : XamRibbonWindow
    {
        /// <summary>
        /// Each restore step has its own try block, so a failed lookup in one tree does not stop
        /// the other trees or the final UpdateView; the outer catch covers everything else.
        /// </summary>
        private void RestoreView()
        {
            try
            {
                // Pending cache changes are applied before any node lookup below runs.
                CacheManager.Instance.ApplyChanges();

                // Check what the last form should be...
                lastActivePane = UserSettings.Default.LastPane;

                // For example, LastPane "mainContent" with LastContent "Orders" gives "List"; the
                // same pane with an empty LastContent, or any other pane, gives "Navi".
                CurrentView = lastActivePane == "mainContent" && !string.IsNullOrEmpty(UserSettings.Default.LastContent) ? "List" : "Navi";

                // Any LastTree other than "Projects", including empty, activates the organisation
                // tree pane.
                navigationPane.SetActive(UserSettings.Default.LastTree == "Projects" ? "projectTreePane" : "organisationTreePane");

                // Try to restore the last navigation...
                Tuple<string, TreeViewItemBase, TreeViewItemBase, bool> newItem;

                try
                {
                    // ForceSendOnly is raised only around the node lookup and focus, then lowered
                    // again.
                    Globals.ForceSendOnly = true;
                    var item = GetNodeWithInActive(UserSettings.Default.LastNodeProject, "Projects", true);
                    navigationPane.ProjectTree.FocusNodeAndExpandAllParents(item.Item2);
                    Globals.ForceSendOnly = false;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex, string.Empty, true);
                }


                try
                {
                    Globals.ForceSendOnly = true;
                    var item = GetNodeWithInActive(UserSettings.Default.LastNodeEmployee, "Organisation", true);
                    navigationPane.OrganisationTree.FocusNodeAndExpandAllParents(item.Item2);
                    Globals.ForceSendOnly = false;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex, string.Empty, true);
                }

                // Reset so that if the lookup below throws, HandleFocus is skipped and UpdateView
                // receives a null dependency item.
                newItem = null;
                try
                {
                    Globals.ForceSendOnly = true;
                    var node =
                        UserSettings.Default.LastTree == "Projects"
                            ? UserSettings.Default.LastNodeProject
                            : UserSettings.Default.LastNodeEmployee;


                    // In List view this looks up the saved list item key; otherwise it looks up
                    // the saved node path of whichever tree was active.
                    newItem = GetNodeWithInActive(CurrentView == "List" && !string.IsNullOrEmpty(UserSettings.Default.LastContent) ? UserSettings.Default.LastContent : node, true);

                    // If the saved content is just the tree node itself, or nothing was found, a
                    // List view falls back to Navi. Because CurrentView is now "Navi", the
                    // conditional in the second lookup always resolves to the tree's node path.
                    if (UserSettings.Default.LastContent == node || newItem.Item2 == null)
                    { 

                        if (CurrentView == "List")
                        {
                            CurrentView = "Navi";

                            newItem =
                                GetNodeWithInActive(
                                                    CurrentView == "List" && !string.IsNullOrEmpty(UserSettings.Default.LastContent) ?
                                                    UserSettings.Default.LastContent : UserSettings.Default.LastTree == "Projects" ? UserSettings.Default.LastNodeProject : UserSettings.Default.LastNodeEmployee, true);
                        }
                    }

                    Globals.ForceSendOnly = false;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex, string.Empty, true);
                }


                if (newItem != null)
                {
                    // IsExecuting is held true only while HandleFocus runs, which receives the
                    // tuple items in the order Item2, Item3, Item4, Item1.
                    MenuManager.IsExecuting = true;
                    HandleFocus(newItem.Item2, newItem.Item3, newItem.Item4, newItem.Item1, true);
                    MenuManager.IsExecuting = false;
                }

                // The menu dependency item is passed only when a node was actually found;
                // otherwise null is passed.
                UpdateView(CurrentView, newItem != null && newItem.Item2 != null ? newItem.Item2.GetMenuDependencyItem() : null, true, true, true, false, true, "Load");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
        private void MainWindowClosing(object sender, CancelEventArgs e)
        {
            // Flags the main window as shutting down as soon as closing begins.
            App.MyMainWindow.IsShutDown = true;
        }
        
        private void OnClose(object sender, CancelEventArgs e)
        {
            try
            {
                // When CheckClose returns false, the close is cancelled and nothing is saved.
                if ((MenuManager.CheckClose()))
                {
                    SaveView();
                    // The process ends right after saving, so no code after this line runs.
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {

                Globals.HandleException(ex, "", false);
            }
        }

        private void SaveView()
        {
            try
            {
                CommonLayoutMethods.SaveWindowPos(this, -1, -1);
                UserSettings.Default.MainMenuMiniMized = MenuManager.IsMinimized;
                UserSettings.Default.LastPane = lastActivePane;
                UserSettings.Default.LastTree = navigationPane.CurrentKey;
                var selectedPathProject = navigationPane.projectTree.GetSelectedPath();
                var selectedPathOrganization = navigationPane.organisationTree.GetSelectedPath();
                // With no selection, these fallback keys ("CustomerRootList", "BranchList_0") are
                // what RestoreView will look up next time.
                UserSettings.Default.LastNodeProject = navigationPane.projectTree.SelectedNode != null ? selectedPathProject : "CustomerRootList";
                UserSettings.Default.LastNodeEmployee = navigationPane.organisationTree.SelectedNode != null ? selectedPathOrganization : "BranchList_0";
                // An empty LastContent makes RestoreView choose the "Navi" view.
                UserSettings.Default.LastContent = MenuManager.CurrentListItem != null ? MenuManager.CurrentListItem.Key : string.Empty;
                UserSettings.Default.MainLayout = MainDockManager.SaveLayout();
                // Only this call persists the values; the assignments above change settings in
                // memory only.
                UserSettings.Default.Save();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
        private void UpdatePaneLayout(object sender, PaneDragEndedEventArgs e)
        {
            try
            {
                // After a pane is dragged, the navigation pane recalculates its own layout.
                navigationPane.UpdatePaneLayout();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
        private void PreMenuManagerMenuClick(object sender, MenuItem menuItem)
        {
            try
            {
                // While loading is unfinished or the window is disabled, the listed commands set
                // preventMenu and return early, before the busy state is applied.
                if (!FinishedLoading || !IsEnabled)
                {
                    if (menuItem.Name == "Refresh" || menuItem.Name == "Close" || menuItem.Name == "Search" || menuItem.Name == "SearchProject" || menuItem.Name == "SearchEmployee" || menuItem.Name == "Delete")
                    {
                        preventMenu = true;
                        return;
                    }

                }
                // Items marked NoWait, or any click while NoExecute is set, leave the window
                // enabled and the status unchanged.
                if (!menuItem.NoWait)
                {
                    if (!NoExecute)
                    {
                        SetEnabledStatus(false, false, "", true);
                        // The status shows the formatted header plus an ellipsis, for example
                        // "Save" becomes "Save...".
                        SetStatus(menuItem.HeaderFormated + "...");
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
