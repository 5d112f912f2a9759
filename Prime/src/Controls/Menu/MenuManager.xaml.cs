/*
 * Builds a ribbon menu system and dispatches clicks from it. It keeps registries of menu items by
 * name, of context menus, and of the items in the application menu. SetCurrentItem stores the
 * current selection and raises UpdateMenu. It then rebuilds ribbon groups, context menus and the
 * application menu through GenerateContextMenuChildren, which turns MenuItem models into ribbon
 * tools. RaiseMenuClick sends an application-menu item with content down a separate path, which
 * hosts a Windows Forms form inside the menu and tracks it by currentKey. Other items raise
 * PreMenuClick and then MenuClick. The one-shot noReRaise flag stops LoadMyContent from undoing
 * tab selections that the code makes itself. Toolbar wraps a WPF ToolBar over its own list of
 * MenuItem.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.Ribbon;
using Prime.Client.Controls.MainForm.Base;
using Prime.Client.Forms;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Controls.Menu
{
    public partial class MenuManager : XamRibbon
    {
        /// <summary>
        /// Keyed by MenuItem.Name. AddMenuItem uses Dictionary.Add, so registering a second item
        /// with the same name throws ArgumentException. RaiseMenuClick(string) and the
        /// application-menu content path look items up here.
        /// </summary>
        public Dictionary<string, MenuItem> MenuItems { get; }
        /// <summary>
        /// Items shown in the ribbon application menu, in the order they were added. SetCurrentItem
        /// turns them into ribbonApplicationMenu.ItemsSource.
        /// </summary>
        private readonly ObservableCollection<MenuItem> applicationMenuColletion;
        /// <summary>
        /// Shares its keys with ContextMenuItems; AddContextMenu(string) fills both. SetCurrentItem
        /// indexes ContextMenuItems with every key of this dictionary, so a key present here but
        /// not there would throw.
        /// </summary>
        public Dictionary<string, RibbonContextMenu> ContextMenus { get; }
        public Dictionary<string, ObservableCollection<MenuItem>> ContextMenuItems { get; }

        public MenuManager()
        {
            InitializeComponent();

            MenuItems = new Dictionary<string, MenuItem>();
            applicationMenuColletion = new ObservableCollection<MenuItem>();
            ContextMenus = new Dictionary<string, RibbonContextMenu>();
            ContextMenuItems = new Dictionary<string, ObservableCollection<MenuItem>>();

            QuickAccessToolbarLocation = QuickAccessToolbarLocation.AboveRibbon;
        }

        #region UpdateMenu

        public delegate void VoidDelegate();
        /// <summary>
        /// Raised by SetCurrentItem before the menus are rebuilt. If nothing subscribes,
        /// SetCurrentItem returns without storing the new item.
        /// </summary>
        public event VoidDelegate UpdateMenu;

        public event EventHandler<MenuItem> PreMenuClick;
        public event EventHandler<MenuItem> MenuClick;
        /// <summary>
        /// Set to true while PreMenuClick and MenuClick run and while an application-menu form
        /// loads, then back to false. RibbonApplicationMenu_OnClosed also clears it.
        /// </summary>
        public bool IsExecuting { get; set; }

        public MenuDependencyItem CurrentItem { get; set; }
        public MenuDependencyItem CurrentListItem { get; set; }
        public MenuDependencyItem CurrentTreeItem { get; set; }

        /// <summary>
        /// A null item is ignored. Otherwise the method stores the three items and raises
        /// UpdateMenu. Because the rebuild that follows filters on Visible, any flags that
        /// subscribers change take effect in the regenerated tools.
        /// </summary>
        public void SetCurrentItem(MenuDependencyItem item, MenuDependencyItem treeItem, MenuDependencyItem listItem = null)
        {
            try
            {
                if (item != null)
                {
                    // Returning here leaves CurrentItem, CurrentListItem and CurrentTreeItem
                    // unchanged.
                    if (UpdateMenu == null) return;

                    GlobalsBase.Debug("SetCurrentItem " + item, "MenuManager");

                    CurrentItem = item;
                    CurrentListItem = listItem;
                    CurrentTreeItem = treeItem;

                    UpdateMenu();

                    foreach (var menuEntry in MenuItems)
                    {
                        // A ribbon group gets a new ItemsSource built with splitCommands false, so
                        // nested menus use the ButtonToolStyle2 style. A tab only refreshes its
                        // children's children, and items with neither a group nor a tab are
                        // skipped.
                        if (menuEntry.Value.MyGroup != null)
                        {
                            menuEntry.Value.MyGroup.ItemsSource = GenerateContextMenuChildren(menuEntry.Value.Children, false);
                            menuEntry.Value.UpdateChilds();
                        }
                        else if (menuEntry.Value.MyTab != null)
                        {
                            menuEntry.Value.UpdateChildsChilds();
                        }
                    }

                    foreach (var contextMenuEntry in ContextMenus)
                    {
                        contextMenuEntry.Value.ItemsSource = GenerateContextMenuChildren(ContextMenuItems[contextMenuEntry.Key], true);
                    }

                    // Set before the application menu's items are replaced, so the next
                    // LoadMyContent call returns at once and does not force a tab back.
                    noReRaise = true;
                    ribbonApplicationMenu.ItemsSource = GenerateContextMenuChildren(applicationMenuColletion, true, true);
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        #endregion

        /// <summary>
        /// Uses reflection to find InputManager's non-public _mostRecentInputDevice field and sets
        /// it on InputManager.Current to the primary keyboard device. If the field is not found,
        /// the loop has nothing to do. Any reflection failure goes to Globals.HandleException.
        /// </summary>
        public void UpdateLastInput(object sender, ContextMenuEventArgs e)
        {
            try
            {
                foreach (var member in typeof(InputManager).GetMember("_mostRecentInputDevice", MemberTypes.Field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    var mostRecentInputDevice = member as FieldInfo;
                    if (mostRecentInputDevice != null)
                    {
                        mostRecentInputDevice.SetValue(InputManager.Current, InputManager.Current.PrimaryKeyboardDevice);
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }

        }

        /// <summary>
        /// Resets DontCloseContext when a context menu event arrives. The check before the
        /// assignment does not change the result.
        /// </summary>
        public void ClearDontCloseContext(object sender, ContextMenuEventArgs e)
        {
            try
            {
                if (DontCloseContext)
                {
                    DontCloseContext = false;
                }

            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a key that AddContextMenu(string) never registered.
        /// </summary>
        public RibbonContextMenu GetContextMenu(string key)
        {
            return ContextMenus[key];
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException inside the try, so it goes to
        /// Globals.HandleException instead of reaching the caller.
        /// </summary>
        public void RaiseMenuClick(string menuItem, bool accept = false)
        {
            try
            {
                RaiseMenuClick(MenuItems[menuItem], accept);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// The central click path. There are two branches: an application-menu item with content
        /// swaps the form hosted in the menu and returns, while a regular item is dispatched only
        /// when no form is hosted, it is enabled, and it is visible or accepted.
        /// </summary>
        public void RaiseMenuClick(MenuItem menuItem, bool accept = false)
        {
            try
            {
                // Polls every 10 ms while IsSelecting is set. DoEvents keeps the message loop
                // running so that code on this same thread can clear the flag; otherwise the loop
                // could never end.
                while (IsSelecting)
                {
                    Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }

                if (menuItem != null && menuItem.ApplicationMenuCommand)
                {
                    // When a form is already hosted under currentKey, it is closed first.
                    // Frm_Closed is detached beforehand so this close does not also shut the
                    // application menu.
                    if (!string.IsNullOrEmpty(currentKey) && MenuItems.ContainsKey(currentKey) && MenuItems[currentKey].MyContent != null && MenuItems[currentKey].MyContent.Child != null)
                    {
                        MenuItems[currentKey].MyContent.Child.Closed -= Frm_Closed;
                        MenuItems[currentKey].MyContent.Child.Close();

                        // A non-modal Windows Forms form is disposed when Close completes. If the
                        // close was cancelled, the form stays alive and the else branch
                        // re-attaches Frm_Closed. currentKey then stays set, so no new form loads
                        // below.
                        if (MenuItems[currentKey].MyContent.Child.IsDisposed)
                        {
                            var save = false;

                            if (MenuItems[currentKey].MyContent.Child is BaseDialog)
                            {
                                save = ((BaseDialog)MenuItems[currentKey].MyContent.Child).SavedChanges;

                                // Selects the tab named like the clicked item if another tab is
                                // selected. noReRaise makes LoadMyContent skip the visibility
                                // change this causes, so it does not switch back to the old form's
                                // tab.
                                foreach (var item in ribbonApplicationMenu.Items)
                                {
                                    var nextTab = item as ApplicationMenu2010Item;
                                    if (nextTab != null && nextTab.Name == menuItem.Name &&
                                        ribbonApplicationMenu.SelectedTabItem.GetHashCode() != item.GetHashCode())
                                    {
                                        GlobalsBase.Debug("ApplicationMenu Content re re reverted " + menuItem.Name);
                                        noReRaise = true;
                                        ribbonApplicationMenu.SelectedTabItem = item;
                                    }
                                }
                            }



                            GlobalsBase.Debug("ApplicationMenu Content removed " + currentKey);
                            MenuItems[currentKey].MyContent.Child = null;
                            currentKey = string.Empty;

                            IsExecuting = false;

                            // SavedChanges was read from the dialog before it was released. After
                            // saving, ExecuteChanges runs and the clicked item's tab is selected
                            // again, in case that work moved the selection.
                            if (save)
                            {
                                noReRaise = true;
                                App.MyMainWindow.ExecuteChanges();

                                foreach (var item in ribbonApplicationMenu.Items)
                                {
                                    var nextTab = item as ApplicationMenu2010Item;
                                    if (nextTab != null && nextTab.Name == menuItem.Name &&
                                        ribbonApplicationMenu.SelectedTabItem.GetHashCode() != item.GetHashCode())
                                    {
                                        GlobalsBase.Debug("ApplicationMenu Content re re reverted " + menuItem.Name);
                                        noReRaise = true;
                                        ribbonApplicationMenu.SelectedTabItem = item;
                                    }
                                }
                            }

                        }
                        else
                        {
                            MenuItems[currentKey].MyContent.Child.Closed += Frm_Closed;
                        }
                    }



                    if (menuItem != null && menuItem.HasContent)
                    {
                        // A form loads only when nothing is hosted and this item has no child yet.
                        // After a cancelled close, currentKey is still set, so the click just
                        // falls through to the return.
                        if (string.IsNullOrEmpty(currentKey) && menuItem.MyContent.Child == null)
                        {
                            IsExecuting = true;
                            // LoadForm receives the item's name. The item must also be registered
                            // in MenuItems under that name, because the lines below index
                            // MenuItems with it.
                            var form = App.MyMainWindow.LoadForm(menuItem.Name);

                            if (form is BaseDialog)
                            {
                                ((BaseDialog)form).IsApplicationMenu = true;
                            }


                            // TopLevel false is required before a Windows Forms form can be placed
                            // inside another container. The border, padding and margin are removed
                            // so the form fills the content area.
                            form.TopLevel = false;
                            form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            form.Padding = new System.Windows.Forms.Padding(0);
                            form.Margin = new System.Windows.Forms.Padding(0);
                            form.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Microsoft Sans Serif"), 8.25F);
                            form.BackColor = System.Drawing.Color.White;

                            MenuItems[menuItem.Name].MyContent.Title = form.Text;
                            MenuItems[menuItem.Name].MyContent.Margin = new Thickness(0, 0, -1, -1);
                            MenuItems[menuItem.Name].MyContent.Child = form;

                            form.Closed += Frm_Closed;

                            GlobalsBase.Debug("ApplicationMenu Content created " + menuItem.Name);

                            // Records which item owns the hosted form. Until this key is cleared,
                            // non-content clicks are ignored and no other form can be loaded.
                            currentKey = menuItem.Name;

                            IsExecuting = false;
                        }

                        // Every application item with content stops here, whether or not a form
                        // was created, so it never raises MenuClick.
                        return;
                    }
                }

                // While a form is hosted in the application menu, regular clicks are dropped.
                if (!string.IsNullOrEmpty(currentKey))
                {
                    return;
                }

                if (menuItem != null && (menuItem.Enabled))
                {
                    // A hidden item is still dispatched when accept is true or when its name is
                    // "Search".
                    if (menuItem.Visible || (accept || menuItem.Name == "Search"))
                    {
                        // Redirects the click to another registered item, passing accept true so
                        // the target runs even if hidden. For example, an item with ActualKey "Y"
                        // calls RaiseMenuClick("Y", true), and the handlers receive item Y, not
                        // the original.
                        if (!string.IsNullOrEmpty(menuItem.ActualKey))
                        {
                            RaiseMenuClick(menuItem.ActualKey, true);
                        }
                        else
                        {
                            // Open context menus are closed before the handlers run.
                            foreach (var item in ContextMenus)
                            {
                                if (item.Value.IsOpen)
                                {
                                    item.Value.IsOpen = false;
                                }
                            }
                            GlobalsBase.Debug("RaiseMenuClick " + menuItem, "MenuManager");

                            IsExecuting = true;
                            if (PreMenuClick != null)
                                PreMenuClick(this, menuItem);

                            if (MenuClick != null)
                                MenuClick(this, menuItem);

                            IsExecuting = false;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        public bool IsSelecting { get; set; }

        /// <summary>
        /// When a hosted form closes itself, the application menu closes too. The form is still set
        /// as the content child at this point.
        /// </summary>
        private void Frm_Closed(object sender, EventArgs e)
        {
            if (ribbonApplicationMenu.IsOpen)
            {
                ribbonApplicationMenu.IsOpen = false;
            }
        }

        /// <summary>
        /// Hidden items are skipped. A separator is added only after at least one visible regular
        /// item since the last separator, and a trailing separator is removed at the end. For
        /// example, [Sep, A, Sep, Sep, B, Sep] gives [A, Sep, B]: the first Sep is dropped (no item
        /// yet), the second Sep is kept after A, the third is dropped, and the last is removed. If
        /// an exception occurs, the tools built so far are returned.
        /// </summary>
        public IEnumerable<object> GenerateContextMenuChildren(IEnumerable<MenuItem> items, bool splitCommands, bool applicationMenu = false)
        {
            var result = new List<object>();

            try
            {
                var hasRegular = false;

                foreach (var item in items)
                {
                    if (item.Visible)
                    {
                        if (item.IsSeperator)
                        {
                            if (hasRegular)
                            {
                                hasRegular = false;
                                // The application menu uses its own separator and item types;
                                // other menus use ribbon tool types.
                                if (applicationMenu)
                                {
                                    var menuItem = new ApplicationMenu2010Separator { Name = item.Name, DataContext = item, Style = (Style)ResourceHelper.GetResource("ApplicationMenu2010SeparatorStyle", Resources) };
                                    result.Add(menuItem);
                                }
                                else
                                {
                                    var menuItem = new SeparatorTool { DataContext = item, Name = item.Name, Style = (Style)ResourceHelper.GetResource("SeparatorToolStyle", Resources) };
                                    result.Add(menuItem);
                                }
                            }
                        }
                        else
                        {
                            if (applicationMenu)
                            {
                                var menuItem = new ApplicationMenu2010Item { DataContext = item, Name = item.Name, Style = (Style)ResourceHelper.GetResource("ApplicationMenu2010ItemStyle", Resources) };

                                result.Add(menuItem);
                            }
                            else
                            {
                                // Items with visible children become drop-down MenuTools whose
                                // children are built recursively, always with splitCommands true.
                                // The splitCommands argument chooses MenuToolStyle or
                                // ButtonToolStyle2 only at this level.
                                if (item.Children.Count > 0 && item.HasVisibleChilds)
                                {
                                    var menuItem = new MenuTool { DataContext = item, Name = item.Name, Style = (Style)ResourceHelper.GetResource(splitCommands ? "MenuToolStyle" : "ButtonToolStyle2", Resources) };
                                    menuItem.ItemsSource = GenerateContextMenuChildren(item.Children, true);

                                    result.Add(menuItem);
                                }
                                else
                                {
                                    // MainCommand takes precedence over RegularCommand: a main
                                    // command gets the big style, then a regular command gets
                                    // ButtonToolStyle, and anything else gets
                                    // ButtonToolNormalStyle.
                                    var menuItem = new ButtonTool { DataContext = item, Name = item.Name, Style = (Style)ResourceHelper.GetResource(item.MainCommand ? "ButtonToolBigStyle" : item.RegularCommand ? "ButtonToolStyle" : "ButtonToolNormalStyle", Resources) };

                                    result.Add(menuItem);
                                }
                            }
                            if (item.Visible) hasRegular = true;
                        }
                    }
                }

                if (result.Count > 0)
                {
                    // Only one trailing separator can remain, because the rule above never adds
                    // two separators in a row.
                    if (result[result.Count - 1] is SeparatorTool || result[result.Count - 1] is ApplicationMenu2010Separator)
                    {
                        result.Remove(result[result.Count - 1]);
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }

            return result;
        }

        /// <summary>
        /// Attached to each context menu's Opened event by AddContextMenu(string). Deactivate is
        /// attached to Closed.
        /// </summary>
        private void Activate(object sender, RoutedEventArgs e)
        {
            App.MyMainWindow.UpdateIsActive(true);
        }

        private void Deactivate(object sender, RoutedEventArgs e)
        {
            App.MyMainWindow.UpdateIsActive(false);
        }

        private void CanClick(object sender, RoutedEventArgs routedEventArgs)
        {
        }

        /// <summary>
        /// Name of the application-menu item whose form is currently hosted. It is null before the
        /// first form loads and set to string.Empty when the form is removed.
        /// </summary>
        private string currentKey;
        /// <summary>
        /// One-shot flag: code that changes the application menu's items or selection sets it, and
        /// the next LoadMyContent call clears it and does nothing else.
        /// </summary>
        private bool noReRaise;

        /// <summary>
        /// Attached to IsVisibleChanged of each content control created by AddApplicationMenu. If
        /// the user switches tabs while a BaseDialog under currentKey is not yet disposed, the tab
        /// of currentKey is selected again, so the open dialog keeps the menu.
        /// </summary>
        private void LoadMyContent(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            try
            {
                if (noReRaise)
                {
                    noReRaise = false;
                    return;
                }

                var nextTab = sender as ApplicationMenuContentControl;

                // Only content controls inside an ApplicationMenu2010Item with a DataContext
                // count, which are those built by GenerateContextMenuChildren in application-menu
                // mode.
                if (nextTab != null && nextTab.Parent is ApplicationMenu2010Item && ((FrameworkElement)nextTab.Parent).DataContext != null)
                {
                    if (!string.IsNullOrEmpty(currentKey) && MenuItems[currentKey].HasContent && MenuItems[currentKey].MyContent.Child != null && MenuItems[currentKey].MyContent.Child is BaseDialog)
                    {
                        if (!((BaseDialog)MenuItems[currentKey].MyContent.Child).IsDisposed)
                        {
                            foreach (var item in ribbonApplicationMenu.Items)
                            {
                                var tabItem = item as ApplicationMenu2010Item;
                                if (tabItem != null && tabItem.Name == currentKey &&
                                    ribbonApplicationMenu.SelectedTabItem.GetHashCode() != item.GetHashCode())
                                {
                                    GlobalsBase.Debug("ApplicationMenu Content reverted " + currentKey);
                                    noReRaise = true;
                                    ribbonApplicationMenu.SelectedTabItem = item;
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        private void RibbonApplicationMenu_OnOpened(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tab item area toolbar is hidden while the application menu is open;
                // RibbonApplicationMenu_OnClosed shows it again when the menu really closes.
                tabItemAreaToolbar.Visibility = Visibility.Collapsed;

                // Opening the menu dispatches "About". If that item is registered with content,
                // its form loads immediately; if it is not registered, the lookup error is handled
                // inside RaiseMenuClick(string).
                RaiseMenuClick("About");
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        public bool ApplicationMenuOpen => ribbonApplicationMenu.IsOpen;

        public bool DontCloseContext { get; set; }
        public bool IsSelecting2 { get; set; }

        /// <summary>
        /// Asks the application menu to close. RibbonApplicationMenu_OnClosed can reopen it when a
        /// hosted dialog with changes cancels its close. The result tells whether the menu is
        /// closed after the attempt, and it is false if an exception occurs.
        /// </summary>
        public bool CheckClose()
        {
            try
            {
                ribbonApplicationMenu.IsOpen = false;
                return !ribbonApplicationMenu.IsOpen;
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }

            return false;
        }

        /// <summary>
        /// Skipped during shutdown. A hosted BaseDialog with HasChanges2 is offered a Close. If the
        /// dialog cancels it, its handler is re-attached and close becomes false, so the menu stays
        /// open and currentKey keeps the form. Any other hosted form is closed and removed
        /// directly.
        /// </summary>
        private void RibbonApplicationMenu_OnClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                var save = false;
                var close = true;

                if (!App.MyMainWindow.IsShutDown)
                {
                    if (MenuItems.ContainsKey(currentKey) && MenuItems[currentKey].MyContent != null && MenuItems[currentKey].MyContent.Child != null)
                    {
                        if (MenuItems[currentKey].MyContent.Child is BaseDialog && ((BaseDialog)MenuItems[currentKey].MyContent.Child).HasChanges2)
                        {
                            // The menu is reopened before the dialog's Close, so a cancelled close
                            // leaves the menu showing the dialog.
                            ribbonApplicationMenu.IsOpen = true;

                            ((BaseDialog)MenuItems[currentKey].MyContent.Child).Closed -= Frm_Closed;
                            ((BaseDialog)MenuItems[currentKey].MyContent.Child).Close();

                            if (!((BaseDialog)MenuItems[currentKey].MyContent.Child).IsDisposed)
                            {
                                ((BaseDialog)MenuItems[currentKey].MyContent.Child).Closed += Frm_Closed;
                                close = false;
                            }
                            else
                            {
                                save = ((BaseDialog)MenuItems[currentKey].MyContent.Child).SavedChanges;
                            }
                        }
                        else
                        {
                            MenuItems[currentKey].MyContent.Child.Close();
                        }

                        if (close)
                        {
                            GlobalsBase.Debug("ApplicationMenu Content removed " + currentKey);
                            MenuItems[currentKey].MyContent.Child = null;
                            currentKey = string.Empty;
                        }
                    }
                }

                // Only a real close hides the menu, restores the tab item area toolbar and runs
                // ExecuteChanges.
                if (close)
                {
                    ribbonApplicationMenu.IsOpen = false;
                    tabItemAreaToolbar.Visibility = Visibility.Visible;

                    App.MyMainWindow.ExecuteChanges();
                }

                IsExecuting = false;
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
            }
        }

        /// <summary>
        /// Adds a small button to toolbarGroup. The item is not registered in MenuItems, and the
        /// same instance is returned.
        /// </summary>
        public MenuItem AddQuickButton(MenuItem item)
        {
            toolbarGroup.Children.Add(new ButtonTool
            {
                DataContext = item,
                Name = item.Name,
                Style = (Style)ResourceHelper.GetResource("ButtonToolSmallStyle", Resources),
            });
            return item;
        }

        /// <summary>
        /// The drop-down's children are built once here; SetCurrentItem does not rebuild
        /// quick-access tools.
        /// </summary>
        public MenuItem AddDropQuickButton(MenuItem item)
        {
            var menuItem = new MenuTool
            {
                DataContext = item,
                Name = item.Name,
                Style = (Style)ResourceHelper.GetResource("MenuToolStyle2", Resources),
                ItemsSource = GenerateContextMenuChildren(item.Children, true)
            };

            toolbarGroup.Children.Add(menuItem);

            return item;
        }

        /// <summary>
        /// Registers the item and gives it a ribbon tab. AddMainSubGroup needs this tab to attach
        /// groups.
        /// </summary>
        public MenuItem AddMainMenu(string key, string header)
        {
            var item = AddMenuItem(key, header);
            item.MyTab = new RibbonTabItem
            {
                Name = key,
                DataContext = item,
                Style = (Style)ResourceHelper.GetResource("RibbonTabItemStyle", Resources),
            };
            Tabs.Add(item.MyTab);
            return item;
        }

        /// <summary>
        /// Each call adds a new contextual tab group, but the tab goes into the first group in the
        /// collection. On the first call, that is the group just created.
        /// </summary>
        public MenuItem AddContextMenu(string key, string header)
        {
            var item = AddMenuItem(key, header);
            item.MyTab = new RibbonTabItem
            {
                Name = key,
                DataContext = item,
                Style = (Style)ResourceHelper.GetResource("RibbonTabItemStyle", Resources),
            };
            ContextualTabGroups.Add(new ContextualTabGroup { Key = key, Caption = header });
            ContextualTabGroups[0].Tabs.Add(item.MyTab);
            return item;
        }

        /// <summary>
        /// The parent must have a MyTab from AddMainMenu or AddContextMenu, or this throws
        /// NullReferenceException. The group starts empty; SetCurrentItem fills it from the new
        /// item's children.
        /// </summary>
        public MenuItem AddMainSubGroup(MenuItem parent, string name, string header)
        {
            var item = AddMenuItem(name, header);
            item.MyGroup = new RibbonGroup
            {
                Name = name,
                DataContext = item,
                Style = (Style)ResourceHelper.GetResource("RibbonGroupStyle", Resources),
            };
            parent.MyTab.RibbonGroups.Add(item.MyGroup);
            parent.AddChild(item);
            return item;
        }

        /// <summary>
        /// Creates a MenuItem bound to this manager and registers it by its Name. A duplicate name
        /// throws before anything else is stored.
        /// </summary>
        public MenuItem AddMenuItem(string key, string header, string captionImageKey = null, bool visible = true, bool enabled = true, bool seperator = false, string toolTip = "", bool addSize = true)
        {
            var result = new MenuItem(this, key, header, captionImageKey, visible, enabled, seperator, toolTip, addSize);

            MenuItems.Add(result.Name, result);
            return result;
        }

        /// <summary>
        /// Marks an existing item as an application command without registering it in MenuItems.
        /// The content path in RaiseMenuClick still looks items up by name there.
        /// </summary>
        public MenuItem AddApplicationMenu(MenuItem menuItem)
        {
            menuItem.ApplicationMenuCommand = true;
            applicationMenuColletion.Add(menuItem);
            return menuItem;
        }

        public MenuItem AddApplicationMenu(string key, string header, string image = null, bool hasContent = false, bool addSize = true)
        {
            var result = AddMenuItem(key, header, image, addSize: addSize);
            result.ApplicationMenuCommand = true;
            applicationMenuColletion.Add(result);

            // Only items with content get a content control. Its IsVisibleChanged event feeds
            // LoadMyContent.
            if (hasContent)
            {
                result.HasContent = true;
                result.MyContent = new ApplicationMenuContentControl();
                result.MyContent.IsVisibleChanged += LoadMyContent;
            }

            return result;
        }

        /// <summary>
        /// Fills ContextMenuItems first, so a duplicate key throws there before a second menu is
        /// created.
        /// </summary>
        public void AddContextMenu(string key)
        {
            ContextMenuItems.Add(key, new ObservableCollection<MenuItem>());

            ContextMenus.Add(key, new RibbonContextMenu());
            ContextMenus[key].Opened += Activate;
            ContextMenus[key].Closed += Deactivate;

            ContextMenus[key].Style = (Style)ResourceHelper.GetResource("RibbonContextMenuStyle", Resources);
        }

        /// <summary>
        /// The key must come from AddContextMenu(string). The new child appears after the next
        /// SetCurrentItem rebuild.
        /// </summary>
        public void AddContextChild(string key, MenuItem newItem)
        {
            ContextMenuItems[key].Add(newItem);
        }

        /// <summary>
        /// A separator is visible, disabled and has an empty header. GenerateContextMenuChildren
        /// decides whether it is actually shown.
        /// </summary>
        public MenuItem AddSeperator(string name)
        {
            return AddMenuItem(name, string.Empty, null, true, false, true);
        }
    }

    /// <summary>
    /// Keeps an ordered collection of MenuItem and binds a WPF ToolBar to it, while exposing the
    /// collection to callers only as read-only.
    /// </summary>
    public class Toolbar
    {
        readonly MenuManager menuManager;
        readonly ObservableCollection<MenuItem> tools;
        readonly ReadOnlyObservableCollection<MenuItem> readOnlyTools;
        readonly ToolBar toolBar;

        /// <summary>
        /// A null menuManager throws ArgumentNullException. The access-key handler is registered on
        /// the UIElement class for the whole process, and each Toolbar constructed registers it
        /// again.
        /// </summary>
        public Toolbar(MenuManager menuManager, string name)
        {
            if (menuManager == null)
                throw new ArgumentNullException("menuManager");

            this.menuManager = menuManager;
            Name = name;

            tools = new ObservableCollection<MenuItem>();
            readOnlyTools = new ReadOnlyObservableCollection<MenuItem>(tools);

            toolBar = new ToolBar { IsTabStop = false, ItemsSource = tools, ItemTemplateSelector = new TemplateSelector() };

            EventManager.RegisterClassHandler(typeof(UIElement), AccessKeyManager.AccessKeyPressedEvent,
                new AccessKeyPressedEventHandler(OnAccessKeyPressed));
        }

        /// <summary>
        /// Access keys pressed without Alt and with no explicit scope are marked handled and get no
        /// target, so a plain letter press does not activate an access key.
        /// </summary>
        static void OnAccessKeyPressed(object sender, AccessKeyPressedEventArgs e)
        {
            if (!e.Handled && e.Scope == null && ((Keyboard.Modifiers & ModifierKeys.Alt) != ModifierKeys.Alt))
            {
                e.Target = null;
                e.Handled = true;
            }
        }

        public string Name { get; private set; }

        /// <summary>
        /// Linear search that returns the first tool with a matching name, or null if none matches.
        /// </summary>
        public MenuItem GetToolByName(string name)
        {
            foreach (var item in tools)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// A live read-only view: items added through AddItem appear in it immediately.
        /// </summary>
        public ReadOnlyObservableCollection<MenuItem> Tools => readOnlyTools;

        public void AddItem(MenuItem item)
        {
            tools.Add(item);
        }

        /// <summary>
        /// Returns null for every item, which leaves WPF's default template lookup in charge of
        /// each tool.
        /// </summary>
        public class TemplateSelector : DataTemplateSelector
        {
            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                return null;
            }
        }
    }
}
