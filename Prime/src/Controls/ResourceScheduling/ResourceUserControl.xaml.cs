/*
 * Hosts a resource scheduling view: a grid bound to a ResourceView's records, with dockable
 * options, settings and color panes whose pin states are restored from and saved to user settings.
 * After construction, Initialize pushes the shared ResourceViewSettings into the child controls
 * and subscribes to their load, revert, caption and change events. CreateMenu then builds named
 * toolbar tools, which ExecuteMenuCommand and the settings change handler later look up by name,
 * so it must run before either. Loading, reverting and button states all go through the shared
 * ViewSettings object and the child controls' pending state, and each public entry point passes
 * exceptions to Globals.HandleException instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Prime.Common;
using Prime.Client.Controls.Menu;
using Infragistics.Windows.Ribbon;
using System.Windows.Input;
using Infragistics.Windows.DockManager;
using System.ComponentModel;
using Prime.Client.Caching;
using Prime.Client.Extensions;
using Prime.Client.Entities.ResourceScheduling;
using Prime.Client.Entities.ResourceScheduling.View;

namespace Prime.Client.Controls.ResourceScheduling
{
    /// <summary>
    /// Interaction logic for ResourceUserControl.xaml
    /// </summary>
    public partial class ResourceUserControl
    {
        #region private variables

        /// <summary>
        /// Assigned only by the two-argument constructor; Initialize, LoadData, Save and the brush
        /// handlers dereference it, so those need that constructor.
        /// </summary>
        readonly ResourceView resourceView;
        /// <summary>
        /// Created in CreateMenu; every GetToolByName lookup in this class reads tools registered
        /// on it by AddTool.
        /// </summary>
        private Toolbar mainToolBar;
        /// <summary>
        /// Shared with the child controls in Initialize, so their edits and this control's menu
        /// commands change the same object.
        /// </summary>
        private ResourceViewSettings ViewSettings { get; set; }

        #endregion

        #region events

        /// <summary>
        /// LoadData and UpdateHour call Invoke on this without a null check, so a subscriber must
        /// be attached before they run; otherwise the catch block receives the exception.
        /// </summary>
        public event BoolDelegate DialogEnabled;
        public event SetCaptionDelegate SetCaption;

        #endregion

        #region constructors

        private static bool buildWithColors = true;

        /// <summary>
        /// Chains to the settings constructor first, so the panes are set up before the readonly
        /// view field is assigned.
        /// </summary>
        public ResourceUserControl(ResourceView view, ResourceViewSettings viewSettings) : this(viewSettings)
        {
            resourceView = view;
        }

        // base constructor
        public ResourceUserControl(ResourceViewSettings viewSettings)
        {
            InitializeComponent();

            ViewSettings = viewSettings;

            // Each pane starts pinned or unpinned as it was when SaveProperties last stored the
            // state.
            OptionsPane.IsPinned = Client.Properties.UserSettings.Default.LastResourcePinStateOptions;
            settingsPane.IsPinned = Client.Properties.UserSettings.Default.LastResourcePinStateSettings;

            // When colors are off, the color pane is hidden and its stored pin state is neither
            // read here nor written in SaveProperties.
            if (buildWithColors)
            {
                colorPane.IsPinned = Client.Properties.UserSettings.Default.LastResourcePinStateColors;
            }
            else
            {
                colorPane.Visibility = Visibility.Hidden;
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Selects the options tab (index 0), activates its pane and puts keyboard focus on the
        /// select-project button inside it.
        /// </summary>
        public void FocusOptions()
        {
            tabPane.SelectedValue = OptionsPane;
            tabPane.SelectedIndex = 0;
            OptionsPane.Activate();
            OptionsPane.Focus();
            resourceOptionsUserControl.buttonSelectProject.Focus();
        }

        public delegate void SetCaptionDelegate(string caption);

        // refresh gui
        public void Initialize(List<int> preSelectedEmployees, List<int> preSelectedProjects, ResourceMode preselectedMode)
        {
            try
            {
                ViewSettings.Mode = preselectedMode;

                //Adapt booking mode to user rights (view only)
                ViewSettings.BookingMode = CacheManager.Instance.UserInfo.Privileges.CreateResourceBookings && CacheManager.Instance.UserInfo.Privileges.CreateResourceReservations && ViewSettings.BookingMode == ResourceBookingsMode.Reservations
                    ? ResourceBookingsMode.Reservations
                    : ResourceBookingsMode.Bookings;

                ViewSettings.Mode = preselectedMode;

                if (buildWithColors)
                {
                    resourceColorSelectionUserControl.Init(ViewSettings);
                }

                // The child controls get the same settings instance, so their later
                // ApplyCurrentStateToViewSettings calls write into it.
                resourceOptionsUserControl.Initialize(ViewSettings, preSelectedEmployees, preSelectedProjects);

                resourceSettingsUserControl.Initialize(Client.Properties.UserSettings.Default.LastResourceEditTemplate, ViewSettings);
                UpdateHour(ViewSettings.ShowHours);

                // Runs before the grid is bound, so the grid or the empty-selection label is
                // already chosen from the preselected employees and projects.
                UpdateCaption();

                // The grid shows the rows the view builds on each load.
                resourceGrid.grid.DataSource = resourceView.Records;

                //setup eventhandlers
                resourceView.Changed += UpdateButtonStates;

                if (buildWithColors)
                {
                    resourceColorSelectionUserControl.UpdateBrushes += ResourceColorSelectionUserControlUpdateBrushes;
                }

                // Both child controls can trigger a load or a revert; each of these events ends in
                // LoadData or Revert here.
                resourceSettingsUserControl.UpdateDialogState += UpdateButtonStates;
                resourceOptionsUserControl.UpdateCaption += UpdateCaption;
                resourceOptionsUserControl.Doload += LoadData;
                resourceOptionsUserControl.Revert += Revert;
                resourceSettingsUserControl.Doload += LoadData;
                resourceSettingsUserControl.Revert += Revert;
                // Reacts only to CurrentMaxLevel, which refreshes the level tools built in
                // CreateMenu.
                ViewSettings.PropertyChanged += ResourcesViewSettingsChanged;

            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ResourceGridUpdateUndoRedo()
        {
        }

        /// <summary>
        /// Builds the tools the control reads by name: the hours/days and bookings/reservations
        /// pairs and the four level tools, checked as the view settings stand. The view switches
        /// that ExecuteMenuCommand handles are also put on a ribbon tab of the manager.
        /// </summary>
        public void CreateMenu(MenuManager manager)
        {
            try
            {
                // Must exist before the first AddTool call, which registers every tool on this
                // toolbar.
                mainToolBar = new Toolbar(manager, "ResourceToolBar");
                MenuItem menuView = manager.AddMainSubGroup(manager.AddMainMenu("MenuResourceView", "_Ansicht"), "MenuResourceView_Group_View", "Ansicht");

                menuView.AddChild(AddTool(manager, "ShowHours", "_Stunden", "ViewHour", ViewSettings.ShowHours));
                menuView.AddChild(AddTool(manager, "ShowDays", "_Tage", "ViewDay", !ViewSettings.ShowHours));
                menuView.AddChild(AddTool(manager, "BookingSourceBookings", "_Buchungen", null, ViewSettings.BookingMode == ResourceBookingsMode.Bookings));
                menuView.AddChild(AddTool(manager, "BookingSourceReservations", "_Reservierungen", null, ViewSettings.BookingMode == ResourceBookingsMode.Reservations));
                menuView.AddChild(AddTool(manager, "ShowOverbooked", "_Überbuchungen rot", null, ViewSettings.ShowOverBookingsRed));
                menuView.AddChild(AddTool(manager, "ShowUnderBooked", "_Unterbuchungen grün", null, ViewSettings.ShowUnderBookingsGreen));
                // Only the main window's SetCurrentItem builds group tools, so the group builds its own here.
                menuView.MyGroup.ItemsSource = manager.GenerateContextMenuChildren(menuView.Children, false);
                // The level tools are put only on the toolbar, not on the view group. With
                // CurrentMaxLevel 1 and CurrentMaxPossibleLevel 3, Level1 and Level2 start checked
                // while Level3 and Level4 do not; a null CurrentMaxLevel leaves all four
                // unchecked, since lifted comparisons with null are false.
                AddTool(manager, "Level1", "Ebene _1", null, ViewSettings.CurrentMaxLevel >= 0);
                AddTool(manager, "Level2", "Ebene _2", null, ViewSettings.CurrentMaxLevel >= 1);
                AddTool(manager, "Level3", "Ebene _3", null, ViewSettings.CurrentMaxLevel >= 2);
                AddTool(manager, "Level4", "_Alle Ebenen", null, ViewSettings.CurrentMaxLevel.HasValue && ViewSettings.CurrentMaxLevel == ViewSettings.CurrentMaxPossibleLevel);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Creates a checkable item with the given name, header and image, sets its initial check
        /// state and registers it on the toolbar, so ExecuteMenuCommand can later find it by that
        /// name.
        /// </summary>
        private MenuItem AddTool(MenuManager manager, string name, string header, string image, bool isChecked)
        {
            var tool = manager.AddMenuItem(name, header, image);
            tool.IsCheckable = true;
            tool.IsChecked = isChecked;
            mainToolBar.AddItem(tool);
            return tool;
        }

        public void ExecuteMenuCommand(MenuItem menuItem)
        {
            try
            {
                // Dispatches on the tool name; names without a case here are ignored.
                switch (menuItem.Name)
                {
                    case "ShowOverbooked":
                        // The item's check state has already flipped when this runs, so it is
                        // copied into the settings and the brushes are refreshed to show or hide
                        // the coloring.
                        ViewSettings.ShowOverBookingsRed = menuItem.IsChecked;
                        resourceView.UpdateBrushes();
                        break;

                    case "ShowUnderBooked":
                        ViewSettings.ShowUnderBookingsGreen = menuItem.IsChecked;
                        resourceView.UpdateBrushes();
                        break;

                    case "ShowHours":
                        // Hours and days act as a pair: the other tool is set to the opposite of
                        // the clicked one. UpdateHour then receives the hours state, whichever of
                        // the two was clicked.
                        mainToolBar.GetToolByName("ShowDays").IsChecked = !mainToolBar.GetToolByName("ShowHours").IsChecked;
                        UpdateHour(mainToolBar.GetToolByName("ShowHours").IsChecked);
                        break;

                    case "ShowDays":
                        mainToolBar.GetToolByName("ShowHours").IsChecked = !mainToolBar.GetToolByName("ShowDays").IsChecked;
                        UpdateHour(mainToolBar.GetToolByName("ShowHours").IsChecked);
                        break;

                    case "BookingSourceBookings":

                        // Bookings and reservations are kept mutually exclusive the same way, and
                        // UpdateResourceBookingMode then reads the Bookings tool to choose the
                        // mode.
                        this.mainToolBar.GetToolByName("BookingSourceReservations").IsChecked = !this.mainToolBar.GetToolByName("BookingSourceBookings").IsChecked;
                        this.UpdateResourceBookingMode();
                        break;
                    case "BookingSourceReservations":

                        this.mainToolBar.GetToolByName("BookingSourceBookings").IsChecked = !this.mainToolBar.GetToolByName("BookingSourceReservations").IsChecked;
                        this.UpdateResourceBookingMode();
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void Save()
        {
            try
            {
                // The current booking mode decides whether the view's data is stored as bookings
                // or as reservations.
                if (ViewSettings.BookingMode == ResourceBookingsMode.Bookings)
                {
                    resourceView.Save();
                }
                else
                {
                    resourceView.SaveAsReservation();
                }
                ResetUndoRedo();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void SetDialogState(bool state, bool dataSourceChanged)
        {
            try
            {
                // Only an enabling call asks the options control to recompute whether changes
                // still need applying; a disabling call does nothing here.
                if (state)
                {
                    resourceOptionsUserControl.UpdateHasToApply();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void UpdateCaption()
        {
            try
            {
                if (SetCaption != null)
                {
                    SetCaption.Invoke(resourceOptionsUserControl.GetCaptionString());
                }

                // The grid is shown only when at least one employee and at least one project are
                // selected; with 3 employees and 0 projects the explanatory label is shown
                // instead.
                bool hasSelectedItems = (ViewSettings.Employees.Count > 0 && ViewSettings.Projects.Count > 0);
                resourceGrid.Visibility = hasSelectedItems
                    ? Visibility.Visible
                    : Visibility.Collapsed;
                resourceGridLabel.Visibility = !hasSelectedItems
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void SaveProperties()
        {
            try
            {
                Prime.Client.Properties.UserSettings.Default.LastResourcePinStateOptions = OptionsPane.IsPinned;
                Prime.Client.Properties.UserSettings.Default.LastResourcePinStateSettings = settingsPane.IsPinned;

                if (buildWithColors)
                {
                    Prime.Client.Properties.UserSettings.Default.LastResourcePinStateColors = colorPane.IsPinned;
                }

                // Writes the pin states to the persisted user settings, which the constructor
                // reads the next time the control is built.
                Prime.Client.Properties.UserSettings.Default.Save();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region private functions

        /// <summary>
        /// Places the popup at the button's right edge (horizontal offset equals the button's
        /// width, vertical offset 0) and sets no minimum size.
        /// </summary>
        public static void OpenPopUp(FrameworkElement button, System.Windows.Controls.Primitives.Popup popup, double initialWidth, double initialHeight)
        {
            try
            {
                OpenPopUp(button, popup, initialWidth, initialHeight, button.ActualWidth, 0, null, null);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public static void OpenPopUp(FrameworkElement button, System.Windows.Controls.Primitives.Popup popup, double initialWidth, double initialHeight, double offsetWidth, double offsetHeight, Double? minWidth, Double? minHeight)
        {
            try
            {
                // Relative placement measures the offsets from the button's top-left corner.
                popup.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
                popup.PlacementTarget = button;
                popup.VerticalOffset = offsetHeight;
                popup.HorizontalOffset = offsetWidth;
                // Double.Equals treats NaN as equal to NaN, unlike ==, so this check works. If
                // either size is NaN, the popup keeps its current size and the minimums are
                // skipped.
                if (!initialHeight.Equals(Double.NaN) && !initialWidth.Equals(Double.NaN))
                {
                    popup.Height = initialHeight;
                    popup.Width = initialWidth;
                    if (minHeight != null) popup.MinHeight = minHeight.Value;
                    if (minWidth != null) popup.MinWidth = minWidth.Value;
                }
                popup.IsOpen = true;
                popup.BringIntoView();
                popup.Focus();
                // Focus is moved into the popup's content so keyboard input reaches it right away.
                popup.Child.Focus();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void LoadData()
        {
            try
            {

                // Disables the dialog while settings are applied and the grid is held in
                // BeginInit.
                DialogEnabled.Invoke(false);

                resourceGrid.grid.BeginInit();

                // Detached while the child controls write their pending state, so the view's
                // Changed event does not recompute button states halfway through; it is reattached
                // and run once afterwards.
                resourceView.Changed -= UpdateButtonStates;

                resourceSettingsUserControl.ApplyCurrentStateToViewSettings();
                resourceOptionsUserControl.ApplyCurrentStateToViewSettings();
                
                resourceView.Changed += UpdateButtonStates;

                UpdateButtonStates();

                // With no employees or no projects there is nothing to load: the grid leaves init,
                // the dialog is enabled again and the method returns. On the other path both steps
                // are left to whatever follows BeginLoad.
                if (ViewSettings.Employees.Count == 0 || ViewSettings.Projects.Count == 0)
                {
                    resourceGrid.grid.EndInit();
                    DialogEnabled.Invoke(true);
                    return;
                }

                // Level bounds are refreshed before loading, and the load then reads them from the
                // same settings.
                ViewSettings.UpdateMaxPossibleAndEmployeeLevel();

                resourceView.BeginLoad(ViewSettings);

            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void Revert()
        {
            try
            {
                // Same detach-and-reattach pattern as LoadData, so the two reverts trigger a
                // single button-state update at the end.
                resourceView.Changed -= UpdateButtonStates;

                resourceOptionsUserControl.RevertOptions(true);

                resourceSettingsUserControl.RevertOptions();

                resourceView.Changed += UpdateButtonStates;

                UpdateButtonStates();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void ResetUndoRedo()
        {
            ResourceGridUpdateUndoRedo();
        }

        private void UpdateHour(bool value)
        {
            try
            {
                // The value argument is not read; the call only asks subscribers to disable the
                // dialog.
                bool result = DialogEnabled.Invoke(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void UpdateResourceBookingMode()
        {
            try
            {
                // Reads the Bookings tool, which ExecuteMenuCommand has just set or mirrored, so
                // the settings follow the toolbar.
                ViewSettings.BookingMode = this.mainToolBar.GetToolByName("BookingSourceBookings").IsChecked ? ResourceBookingsMode.Bookings : ResourceBookingsMode.Reservations;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region menu functions
        private void UpdateButtonStates()
        {
            try
            {
                // Either child control having unapplied changes enables the apply and revert state
                // of both; validity comes from the options control alone.
                bool hasChanges = this.resourceOptionsUserControl.HasChanges || this.resourceSettingsUserControl.HasChanges;

                this.resourceSettingsUserControl.SetEnabledState(hasChanges, this.resourceOptionsUserControl.IsValid);
                this.resourceOptionsUserControl.SetEnabledState(hasChanges, this.resourceOptionsUserControl.IsValid);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region key event handler

        public void WindowPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F5, F6 and F7 jump to the options, settings and color panes. The key is marked
                // handled even when F7 finds the color pane hidden.
                if (e.Key == Key.F5 || e.Key == Key.F6 || e.Key == Key.F7)
                {
                    if (e.Key == Key.F5)
                    {
                        OptionsPane.Activate();
                        OptionsPane.Focus();
                    }
                    if (e.Key == Key.F6)
                    {
                        settingsPane.Activate();
                        settingsPane.Focus();
                    }
                    if (e.Key == Key.F7 && colorPane.IsVisible)
                    {
                        colorPane.Activate();
                        colorPane.Focus();
                    }

                    e.Handled = true;
                    return;
                }
                // With Alt held, WPF reports the letter in SystemKey rather than Key, so Alt+F is
                // tested on SystemKey and Ctrl+F on Key; both go to the options control.
                if ((Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.F) || (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.F))
                    resourceOptionsUserControl.ResourceOptionsUserControlPreviewKeyDown(this, e);

                else if (Keyboard.Modifiers == ModifierKeys.Alt)
                {
                    // Alt+M and Alt+P are forwarded to the options control as well; other Alt
                    // combinations pass through.
                    if (e.SystemKey == Key.M || e.SystemKey == Key.P)
                        resourceOptionsUserControl.ResourceOptionsUserControlPreviewKeyDown(this, e);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region private control handler methods

        /// <summary>
        /// Clicking the tab label of an unpinned pane that is currently flown out moves focus to
        /// the grid, or to the label when the grid is hidden, and marks the click handled so the
        /// dock manager does not act on it.
        /// </summary>
        private void XamDockManagerPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var tabLabel = e.OriginalSource as System.Windows.Controls.TextBlock;
                if (tabLabel != null)
                {
                    // The click lands on the tab's TextBlock, so the visual tree is walked up to
                    // the PaneTabItem to reach its pane.
                    var tabItem = tabLabel.TryFindParent<PaneTabItem>();
                    if (tabItem != null && !tabItem.Pane.IsPinned && dockManager.CurrentFlyoutPane != null && tabItem.Pane == dockManager.CurrentFlyoutPane)
                    {
                        if (resourceGrid.IsVisible)
                            resourceGrid.grid.Focus();
                        else
                            resourceGridLabel.Focus();

                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Raised by the color pane when a color changes, so the view repaints with the new
        /// brushes.
        /// </summary>
        private void ResourceColorSelectionUserControlUpdateBrushes()
        {
            try
            {
                resourceView.UpdateBrushes();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Ribbon Methods

        private ResourceView ResourceGridGiveMeAController()
        {
            try
            {
                return resourceView;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return null;
        }
        #endregion

        #region ribbon eventhandler

        private void ResourcesViewSettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Other property changes are ignored here.
                if (e.PropertyName == "CurrentMaxLevel")
                {
                    // A tool is shown only when that depth exists: with CurrentMaxPossibleLevel 1,
                    // Level1 is visible and Level2 and Level3 are hidden, while Level4 (all
                    // levels) is always visible.
                    this.mainToolBar.GetToolByName("Level1").Visible = this.ViewSettings.CurrentMaxPossibleLevel > 0;
                    this.mainToolBar.GetToolByName("Level2").Visible = this.ViewSettings.CurrentMaxPossibleLevel > 1;
                    this.mainToolBar.GetToolByName("Level3").Visible = this.ViewSettings.CurrentMaxPossibleLevel > 2;
                    this.mainToolBar.GetToolByName("Level4").Visible = true;

                    this.mainToolBar.GetToolByName("Level1").IsChecked = ViewSettings.CurrentMaxLevel >= 0;
                    this.mainToolBar.GetToolByName("Level2").IsChecked = ViewSettings.CurrentMaxLevel >= 1;
                    this.mainToolBar.GetToolByName("Level3").IsChecked = ViewSettings.CurrentMaxLevel >= 2;
                    // Level4 is checked only when the current level is set and equals the deepest
                    // possible level.
                    this.mainToolBar.GetToolByName("Level4").IsChecked = ViewSettings.CurrentMaxLevel.HasValue && ViewSettings.CurrentMaxLevel == ViewSettings.CurrentMaxPossibleLevel;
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
