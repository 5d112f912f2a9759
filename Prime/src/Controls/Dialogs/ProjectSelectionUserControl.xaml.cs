/*
 * Lets the user pick projects from a tree, narrow the tree by filter text and by project status,
 * then apply or cancel the choice. Init wires the tree's filter predicate and all event handlers.
 * Each check change rebuilds the description list, and Apply is enabled only while the checked ids
 * differ from LastAppliedSelection. Apply stores the checked ids in LastAppliedSelection and
 * raises CloseMe(true); Cancel raises CloseMe(false) and restores the stored checks. A status
 * control in statePopup supplies the allowed statuses, while SetFilter and SetPopupHeight size the
 * popup to fit the tree.
 */
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.Controls.Trees;
using Prime.Client.Properties;
using Prime.Client.Tools;
using Prime.DataObjects;
using Prime.Entities;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Prime.Client.Controls.Dialogs
{
    /// <summary>
    /// Interaction logic for ProjectSelectionUserControl.xaml
    /// </summary>
    public partial class ProjectSelectionUserControl : UserControl
    {
        /// <summary>
        /// CloseMe is raised with true from the Apply path and with false from the Cancel path.
        /// </summary>
        public delegate void ClosingDelegate(bool apply);
        public event ClosingDelegate CloseMe;
        /// <summary>
        /// Raised at the end of each successful UpdateProjectDescription, after
        /// SelectionStateDescription and SelectedProjectsDescription have been rebuilt.
        /// </summary>
        public event Action UpdateDescription;
        /// <summary>
        /// Builds a new list on every read from the tree's CheckedIds entry under the key
        /// "Project", so callers get a snapshot that later checks do not change. If CheckedIds is
        /// null or has no "Project" key, the result is empty. Each stored id is unboxed to int, so
        /// a non-int entry throws.
        /// </summary>
        public List<int> CheckedProjects
        {
            get
            {
                var values = new List<int>();
                var checks = projectTree.projectTree.CheckedIds != null && projectTree.projectTree.CheckedIds.ContainsKey("Project") ? projectTree.projectTree.CheckedIds["Project"] : new List<object>();
                foreach (var check in checks)
                {
                    values.Add((int)check);
                }
                return values;
            }
        }

        /// <summary>
        /// The selection that was last committed, set first by Init and replaced by Apply. Cancel
        /// restores the tree to it, and UpdateDialogButtons compares the current checks against it.
        /// It is null until Init runs.
        /// </summary>
        private List<int> LastAppliedSelection { get; set; }

        /// <summary>
        /// True only while SetPopupHeight assigns the popup height, so a nested SetPopupHeight call
        /// returns at once instead of resizing again.
        /// </summary>
        private bool isSettingsSize = false;
        /// <summary>
        /// True for the duration of SetFilter, so node expansions caused by filtering do not each
        /// trigger SetPopupHeight; SetFilter resizes once itself.
        /// </summary>
        private bool isMassExpanding = false;

        public string SelectionStateDescription { get; set; }
        public List<ProjectDescriptionData> SelectedProjectsDescription { get; set; }

        public ProjectSelectionUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup runs in a fixed order: child controls, the stored selection, the filter predicate,
        /// the checkbox state, the checks, and then the description. All event handlers are
        /// attached last, so none of these setup steps fires them. Because the checkbox is set
        /// before its Checked handler is attached, its handler is called directly once. Calling
        /// Init a second time would attach every handler again.
        /// </summary>
        public void Init(List<int> selectedProjects)
        {
            try
            {
                projectTree.Init();
                stateSelectionControl.Init();

                LastAppliedSelection = selectedProjects;

                // The same predicate serves as both the selection test and the display filter for
                // tree nodes.
                projectTree.projectTree.IsNodePartOfSelection += StateTreeIsNodePartOfSelection;
                projectTree.projectTree.Filter += StateTreeIsNodePartOfSelection;

                applyFilterCheckBox.IsChecked = UserSettings.Default.LastResourceFilteredByState;
                // The handler ignores sender and args. It saves the setting back, enables the
                // status button to match, re-filters the tree and rebuilds the description.
                ApplyFilterCheckBoxCheckState(this, new RoutedEventArgs());

                SetProjectCheckStates(selectedProjects);
                UpdateProjectDescription();


                stateSelectionControl.UpdateDescription += ApplyStateFilter;
                stateSelectionControl.CloseMe += StateSelectionUserControlCloseMe;
                statePopup.Closed += StatePopupClosed;
                ProjectFilter.TextChanged += ProjectFilterTextChanged;
                applyFilterCheckBox.Checked += ApplyFilterCheckBoxCheckState;
                applyFilterCheckBox.Unchecked += ApplyFilterCheckBoxCheckState;
                projectTree.projectTree.CheckChanged += ProjectTreeValueChanged;
                projectTree.projectTree.ActiveNodeChanged += ProjectTreeActiveNodeChanged;
                projectTree.projectTree.TreeDoubleClicked += ProjectTreeTreeDoubleClicked;
                projectTree.projectTree.tree.NodeExpansionChanged += TreeNodeExpansionChanged;

                buttonProjectFree.Click += OnButtonProjectFreeClick;
                buttonProjectReservations.Click += OnButtonProjectReservationsClick;
                buttonProjectStatus.Click += OnButtonProjectStatusClick;
                buttonProjectApply.Click += OnButtonProjectApplyClick;
                buttonProjectCancel.Click += OnButtonProjectCancelClick;
                PreviewKeyDown += ProjectSelectionUserControlPreviewKeyDown;
                PreviewMouseDown += ProjectSelectionUserControlPreviewMouseDown;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Accumulates sizes for stacked elements: heights add and width keeps the maximum.
        /// Example: (0,0) plus a 200x30 element gives (200,30), then a 150x40 element gives
        /// (200,70). It reads DesiredSize, so the elements must already have been measured.
        /// </summary>
        public static void AddSize(ref Size tmp, FrameworkElement element)
        {
            tmp.Height = tmp.Height + element.DesiredSize.Height;
            if (tmp.Width < element.DesiredSize.Width) tmp.Width = element.DesiredSize.Width;
        }

        /// <summary>
        /// Converts the int ids to object keys for the tree. A null list throws inside the loop,
        /// and the exception goes to Globals.HandleException.
        /// </summary>
        public void SetProjectCheckStates(List<int> employees)
        {
            try
            {
                var projectIds = new List<object>();
                foreach (var employee in employees)
                {
                    projectIds.Add(employee);
                }
                projectTree.SetProjectCheckStates(projectIds);
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Rebuilds the selection label and one ProjectDescriptionData per checked project, then
        /// refreshes Apply and notifies listeners. An exception in the loop ends the method early,
        /// which skips both the button update and the event.
        /// </summary>
        public void UpdateProjectDescription()
        {
            try
            {
                SelectedProjectsDescription = new List<ProjectDescriptionData>();
                // A null IsChecked counts as unchecked. Single select gives "Projekt:". In
                // multi-select, Reservations checked gives "Projekte: (Reservierungen) ", the
                // status filter checked gives "Projekte: (Status) ", and otherwise "Projekte:
                // (Frei) ".
                SelectionStateDescription = "Projekt" + (MultiSelect ? "e:" + ((!buttonProjectReservations.IsChecked.HasValue || !buttonProjectReservations.IsChecked.Value) ? (!applyFilterCheckBox.IsChecked.HasValue || !applyFilterCheckBox.IsChecked.Value ? " (Frei) " : " (Status) ") : " (Reservierungen) ") : ":");
                foreach (var checkedProject in CheckedProjects)
                {
                    var description = new ProjectDescriptionData();
                    // Tree items are keyed as "Project" plus the id, so id 42 is looked up as
                    // "Project42". The item's Tag must be a Project for the cast to succeed.
                    description.Project = (Project)projectTree.projectTree.GetDataItemByKey("Project" + checkedProject).Tag;
                    // The customer is fetched by the project's CustomerId, and the category by
                    // that customer's CategoryId, so the customer must resolve before the category
                    // can.
                    description.Customer = CacheManager.Instance.CustomerCache.Get(description.Project.CustomerId);
                    description.Category = CacheManager.Instance.CategoryCache.Get(description.Customer.CategoryId);
                    SelectedProjectsDescription.Add(description);
                }
                UpdateDialogButtons();
                if (UpdateDescription != null) UpdateDescription();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }

        }

        /// <summary>
        /// Restores the tree's checks to the last applied selection. The Cancel path calls it after
        /// raising CloseMe(false).
        /// </summary>
        public void Revertcheckstate()
        {
            try
            {
                SetProjectCheckStates(LastAppliedSelection);
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Enables Apply when the checked ids and LastAppliedSelection differ as sets. Example:
        /// applied {1,2} and checked {2,1} leaves Apply disabled, while checked {1,3} enables it.
        /// </summary>
        public void UpdateDialogButtons()
        {
            try
            {
                var isChecked = false;
                // Differing counts already prove a change, so the loops are skipped.
                if (CheckedProjects.Count != LastAppliedSelection.Count)
                {
                    isChecked = true;
                }
                else
                {
                    foreach (var projectId in CheckedProjects)
                    {
                        if (!LastAppliedSelection.Contains(projectId))
                        {
                            isChecked = true;
                            break;
                        }
                    }
                    // The reverse check matters when a list holds duplicates. Example: checked
                    // {1,1} against applied {1,2} passes the first loop, and only this loop finds
                    // that 2 is missing.
                    foreach (var projectId in LastAppliedSelection)
                    {
                        if (!CheckedProjects.Contains(projectId))
                        {
                            isChecked = true;
                            break;
                        }
                    }
                }
                buttonProjectApply.IsEnabled = isChecked;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }


        /// <summary>
        /// Nodes without a Project tag, such as grouping nodes, always pass. Inactive projects
        /// never pass. While the status filter box is checked, a project passes only if its Status
        /// is among the status control's CheckedStates. If an exception occurs, the node is treated
        /// as not passing.
        /// </summary>
        private bool StateTreeIsNodePartOfSelection(TemplateItem templateItem)
        {
            try
            {
                if (templateItem.Tag != null)
                {
                    var project = templateItem.Tag as Project;
                    if (project != null)
                    {
                        if (!project.IsActive) return false;
                        if (applyFilterCheckBox.IsChecked != null && applyFilterCheckBox.IsChecked.Value)
                        {
                            return stateSelectionControl.CheckedStates.Contains(project.Status);
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
            return false;
        }

        /// <summary>
        /// Closes the status popup. On apply, focus is sent back to the status button through
        /// DispatchHelper at SystemIdle priority.
        /// </summary>
        private void StateSelectionUserControlCloseMe(bool apply)
        {
            try
            {
                if (apply) DispatchHelper.Invoke(this.Dispatcher, new Action(() => buttonProjectStatus.Focus()), DispatcherPriority.SystemIdle);
                statePopup.IsOpen = false;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Every close of the status popup, including after apply, calls Revertcheckstate on the
        /// status control.
        /// </summary>
        private void StatePopupClosed(object sender, EventArgs e)
        {
            try
            {
                stateSelectionControl.Revertcheckstate();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Runs when the status control raises UpdateDescription. It saves the checkbox state,
        /// re-filters without selecting or focusing, and rebuilds the description.
        /// </summary>
        private void ApplyStateFilter()
        {
            try
            {
                UserSettings.Default.LastResourceFilteredByState = applyFilterCheckBox.IsChecked != null && applyFilterCheckBox.IsChecked.Value;

                SetFilter(ProjectFilter.Text, false, false);
                UpdateProjectDescription();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        private void ProjectTreeValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateProjectDescription();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Down in the filter box moves focus to the tree, and Alt or Ctrl with SystemKey F focuses
        /// and selects the filter text. Shift+Tab inside the tree returns focus to the filter box.
        /// </summary>
        private void ProjectSelectionUserControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.OriginalSource == ProjectFilter && e.Key == Key.Down)
                {
                    projectTree.projectTree.tree.Focus();
                    e.Handled = true;
                }

                if (Keyboard.Modifiers == ModifierKeys.Alt || Keyboard.Modifiers == ModifierKeys.Control)
                {
                    if (e.SystemKey == Key.F)
                    {
                        ProjectFilter.Focus();
                        ProjectFilter.SelectAll();
                    }
                }

                // Enter and Escape are left alone while the status popup is open. Otherwise they
                // are marked handled even when the target button is disabled, so they go no
                // further.
                if (e.Key == Key.Return && !statePopup.IsOpen)
                {
                    // Enter in the filter box only moves focus to the tree. Elsewhere it applies,
                    // if Apply is enabled.
                    if (e.OriginalSource == ProjectFilter)
                    {
                        projectTree.projectTree.tree.Focus();
                    }
                    else if (buttonProjectApply.IsEnabled)
                    {
                        OnButtonProjectApplyClick(this, new RoutedEventArgs());
                    }
                    e.Handled = true;
                }

                if (e.Key == Key.Escape && !statePopup.IsOpen)
                {
                    if (buttonProjectCancel.IsEnabled)
                    {
                        OnButtonProjectCancelClick(this, new RoutedEventArgs());
                    }
                    e.Handled = true;
                }

                if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.Tab && projectTree.IsKeyboardFocusWithin)
                {
                    ProjectFilter.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// In single-select mode, a double click on the hovered active node applies the choice if
        /// the node's key contains "Project"; any other node toggles its expansion. The mouse event
        /// is marked handled in both cases.
        /// </summary>
        private void ProjectTreeTreeDoubleClicked(object sender, Infragistics.Controls.Menus.NodeEventArgs e, MouseEventArgs mouseEventArgs)
        {
            try
            {
                if (!projectTree.MultiSelect && projectTree.ActiveNode != null && projectTree.projectTree.tree.ActiveNode != null && projectTree.projectTree.tree.ActiveNode.IsMouseOver)
                {
                    if (projectTree.ActiveNode.Key.Contains("Project"))
                    {
                        mouseEventArgs.Handled = true;
                        OnButtonProjectApplyClick(this, new RoutedEventArgs());
                    }
                    else
                    {
                        mouseEventArgs.Handled = true;
                        projectTree.ActiveNode.IsExpanded = !projectTree.ActiveNode.IsExpanded;
                    }
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Typing re-filters the tree with both selection and focus requested.
        /// </summary>
        private void ProjectFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SetFilter(ProjectFilter.Text, true, true);
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Persists the checkbox state, enables the status button only while filtering by status,
        /// re-filters with selection and focus, and rebuilds the description.
        /// </summary>
        private void ApplyFilterCheckBoxCheckState(object sender, RoutedEventArgs e)
        {
            try
            {
                UserSettings.Default.LastResourceFilteredByState = applyFilterCheckBox.IsChecked != null && applyFilterCheckBox.IsChecked.Value;
                buttonProjectStatus.IsEnabled = UserSettings.Default.LastResourceFilteredByState;
                SetFilter(ProjectFilter.Text, true, true);
                UpdateProjectDescription();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// A mouse press anywhere in this control outside the open status popup closes the popup as
        /// if applied.
        /// </summary>
        private void ProjectSelectionUserControlPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (statePopup.IsOpen && !statePopup.IsMouseOver)
                {
                    StateSelectionUserControlCloseMe(true);
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }
        /// <summary>
        /// In single-select mode, moving the active node also runs the description refresh.
        /// </summary>
        private void ProjectTreeActiveNodeChanged(object sender, Infragistics.Controls.Menus.NodeEventArgs e)
        {
            try
            {
                if (!MultiSelect)
                {
                    ProjectTreeValueChanged(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Free and Reservations act as a pair that always keeps one button checked. Checking Free
        /// clears Reservations and unchecks all tree nodes through CheckNodesRecursive(false).
        /// Unchecking Free checks Reservations and runs its handler instead. That handler then sees
        /// Free already cleared and stops, so the mutual calls end after one step.
        /// </summary>
        private void OnButtonProjectFreeClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (buttonProjectFree.IsChecked != null && buttonProjectFree.IsChecked.Value)
                {
                    if (buttonProjectReservations.IsChecked != null && buttonProjectReservations.IsChecked.Value)
                    {
                        buttonProjectReservations.IsChecked = false;
                    }

                    projectTree.CheckNodesRecursive(false);
                }
                else
                {
                    buttonProjectReservations.IsChecked = true;
                    OnButtonProjectReservationsClick(this, new RoutedEventArgs());
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Mirrors the Free handler. Unchecking Reservations checks Free and runs the Free handler,
        /// which finds Reservations already cleared and then unchecks all nodes.
        /// </summary>
        private void OnButtonProjectReservationsClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (buttonProjectReservations.IsChecked != null && buttonProjectReservations.IsChecked.Value)
                {
                    if (buttonProjectFree.IsChecked != null && buttonProjectFree.IsChecked.Value)
                    {
                        buttonProjectFree.IsChecked = false;
                    }
                }
                else
                {
                    buttonProjectFree.IsChecked = true;
                    OnButtonProjectFreeClick(this, new RoutedEventArgs());
                }

            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// If the status tree has no active node, its first node is made active and selected so the
        /// keyboard has a starting point. The popup is then opened at the saved width and height,
        /// below the status button using an offset of its ActualHeight, and the status tree takes
        /// focus.
        /// </summary>
        private void OnButtonProjectStatusClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (stateSelectionControl.stateTree.ActiveNode == null && stateSelectionControl.stateTree.tree.Nodes.Count > 0)
                {
                    stateSelectionControl.stateTree.tree.Nodes[0].IsActive = true;
                    stateSelectionControl.stateTree.tree.Nodes[0].IsSelected = true;
                }
                stateSelectionControl.UpdateDialogButtons();
                ResourceScheduling.ResourceUserControl.OpenPopUp(buttonProjectStatus, statePopup, UserSettings.Default.LastResourceStatePopUpWidth, UserSettings.Default.LastResourceStatePopUpHeight, 0, buttonProjectStatus.ActualHeight, 200, 300);
                ((StatusSelectionUserControl)statePopup.Child).stateTree.tree.Focus();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// The filter is cleared first without selecting or focusing. In single-select mode the
        /// active node is checked before the snapshot, because otherwise it would be missing from
        /// LastAppliedSelection. The description is rebuilt after CloseMe, so Apply becomes
        /// disabled once the checks match the snapshot.
        /// </summary>
        private void OnButtonProjectApplyClick(object sender, RoutedEventArgs e)
        {
            try
            {
                SetFilter(string.Empty, false, false);
                if (!MultiSelect && projectTree.ActiveNode != null && !projectTree.ActiveNode.IsChecked) projectTree.ActiveNode.IsChecked = true;
                LastAppliedSelection = CheckedProjects;

                if (CloseMe != null) CloseMe(true);
                UpdateProjectDescription();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// CloseMe(false) is raised first, and then the tree checks are restored to the last
        /// applied selection.
        /// </summary>
        private void OnButtonProjectCancelClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CloseMe != null) CloseMe(false);
                Revertcheckstate();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Handles drag-resizing of the popup. The thumb must sit in a Grid directly inside this
        /// control, which itself sits directly in a Popup, or the casts throw. The thumb's cursor
        /// picks the axes: SizeWE resizes width, SizeNS resizes height, and SizeNWSE resizes both.
        /// </summary>
        private void ThumbDragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            try
            {
                var resizeThumb = sender as System.Windows.Controls.Primitives.Thumb;
                if (resizeThumb != null)
                {
                    var window = Window.GetWindow(this);
                    if (window != null)
                    {
                        var popup = (Popup)((ProjectSelectionUserControl)((Grid)resizeThumb.Parent).Parent).Parent;
                        var point = popup.PlacementTarget.TransformToAncestor(window).Transform(new Point(0, 0));
                        if (resizeThumb.Cursor == Cursors.SizeWE || resizeThumb.Cursor == Cursors.SizeNWSE)
                        {
                            // Width is at least 300 and at most the window width. Example:
                            // ActualWidth 400 and a change of -200 gives 300, while a change of
                            // +50 gives 450.
                            popup.Width = Math.Min(window.ActualWidth, Math.Max(ActualWidth + e.HorizontalChange, 300));
                        }
                        if (resizeThumb.Cursor == Cursors.SizeNS || resizeThumb.Cursor == Cursors.SizeNWSE)
                        {
                            // Height is at least 300 and at most the window content's height below
                            // the placement target's top.
                            popup.Height = Math.Min(((FrameworkElement)window.Content).ActualHeight - point.Y, Math.Max(ActualHeight + e.VerticalChange, 300));
                        }
                        UserSettings.Default.LastResourceProjectPopUpHeight = popup.Height;
                        UserSettings.Default.LastResourceProjectPopUpWidth = popup.Width;
                    }
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }
        /// <summary>
        /// Expansions outside SetFilter resize the popup immediately; those inside SetFilter are
        /// covered by its single resize.
        /// </summary>
        private void TreeNodeExpansionChanged(object sender, Infragistics.Controls.Menus.NodeExpansionChangedEventArgs e)
        {
            if (!isMassExpanding)
            {
                SetPopupHeight();
            }
        }

        /// <summary>
        /// Sums the desired heights of the filter, button and tool grids, then asks the tree for
        /// its height. The height budget is the window height minus the popup's top minus 100,
        /// never less than 100. Example: a window 800 high with the popup at 750 gives -50, which
        /// is raised to 100. The result is capped to the content height below the popup and kept at
        /// or above the popup's MinHeight.
        /// </summary>
        private void SetPopupHeight()
        {
            if (isSettingsSize) return;

            // This control's Parent must be a Popup, or the cast throws.
            var window = Window.GetWindow(((Popup)this.Parent).Parent);

            var popupContainer = ((Popup)this.Parent);

            Size tmp = new Size(0, 0);

            AddSize(ref tmp, filterGrid);
            AddSize(ref tmp, buttonGrid);
            AddSize(ref tmp, toolGrid);

            //Responsible for limiting us to not move above or below main window
            var point = popupContainer.TransformToAncestor(window).Transform(new Point(0, 0));
            var maxHeight = window.ActualHeight - point.Y - 100;
            if (maxHeight < 100) maxHeight = 100;
            var projectHeight = tmp.Height;
            // The grids' summed height goes in as the starting value through ref, and whatever
            // GetDesiredHeight leaves there replaces tmp.Height.
            projectTree.projectTree.GetDesiredHeight(maxHeight, ref projectHeight);

            tmp.Height = projectHeight;
            tmp.Height += projectTree.Margin.Bottom + projectTree.Margin.Top;
            // Tree margins and a fixed 30 are added on top of the tree's height.
            tmp.Height += 30;

            //Responsible for limiting us to not move above or below main window
            var point2 = popupContainer.TransformToAncestor(window).Transform(new Point(0, 0));
            var desiredheight = Math.Min(((FrameworkElement)window.Content).ActualHeight - point2.Y, Math.Max(tmp.Height, popupContainer.MinHeight));

            // The flag blocks re-entry while the height is assigned, and the final height is
            // persisted afterward.
            isSettingsSize = true;
            popupContainer.Height = desiredheight;
            isSettingsSize = false;
            UserSettings.Default.LastResourceProjectPopUpHeight = popupContainer.Height;

        }

        /// <summary>
        /// Applies text to the filter box and the tree, then resizes the popup once, with
        /// isMassExpanding set throughout. The text is assigned while the TextChanged handler is
        /// detached, so this programmatic change does not re-enter ProjectFilterTextChanged.
        /// </summary>
        private void SetFilter(string newText, bool select, bool focus)
        {
            isMassExpanding = true;

            if (ProjectFilter.Text != newText)
            {
                ProjectFilter.TextChanged -= ProjectFilterTextChanged;
                ProjectFilter.Text = newText;
                ProjectFilter.TextChanged += ProjectFilterTextChanged;
            }
            projectTree.SetFilter(ProjectFilter.Text, true, select);
            SetPopupHeight();

            // When requested, focus is returned to the filter box through DispatchHelper at
            // SystemIdle priority.
            if (focus)
            {
                DispatchHelper.Invoke(this.Dispatcher, new Action(() => ProjectFilter.Focus()), DispatcherPriority.SystemIdle);
                DispatchHelper.Invoke(this.Dispatcher, new Action(() => ProjectFilter.Focus()), DispatcherPriority.SystemIdle);
            }

            isMassExpanding = false;
        }

        /// <summary>
        /// Stored on the tree control itself; this control keeps no copy.
        /// </summary>
        public bool MultiSelect { get { return projectTree.MultiSelect; } set { projectTree.MultiSelect = value; } }

        /// <summary>
        /// One checked project together with its customer and category, as built by
        /// UpdateProjectDescription.
        /// </summary>
        public class ProjectDescriptionData
        {
            public Project Project { get; set; }
            public CategoryData Category { get; set; }
            public CustomerData Customer { get; set; }

            /// <summary>
            /// Joins the lines with a newline between each pair and none at the end. Example: "A"
            /// and "B" give "A", a newline, then "B".
            /// </summary>
            public string GetLongDescriptionAsString(bool showHours)
            {
                var output = string.Empty;
                var lines = GetLongDescription(showHours);
                foreach (var l in lines)
                {
                    output += (output != string.Empty ? Environment.NewLine : string.Empty) + l;
                }
                return output;
            }

            /// <summary>
            /// Expects Category, Customer and Project to be set, as UpdateProjectDescription does.
            /// A null member throws.
            /// </summary>
            public List<string> GetLongDescription(bool showHours)
            {
                var output = new List<string>();
                output.Add("Kategorie: " + Category.Name);
                output.Add("Kunde: " + Customer.Name);
                output.Add("Projekt: " + Project.Name);
                // A null Effort or BookedTime counts as 0. The value is multiplied by 60, divided
                // by 1 for hours or by HoursPerDay for days, and formatted with two decimals.
                // Example: Effort 2 in hours gives "120.00", and in days with HoursPerDay 8 gives
                // "15.00".
                output.Add("Plan: " + ((decimal)(Project.Effort.GetValueOrDefault() * 60) / (showHours ? decimal.One : CacheManager.Instance.PrimeSettings.HoursPerDay)).ToString("0.00") + " " + (showHours ? " Std." : "PT"));
                output.Add("Ist: " + ((decimal)(Project.BookedTime.GetValueOrDefault() * 60) / (showHours ? decimal.One : CacheManager.Instance.PrimeSettings.HoursPerDay)).ToString("0.00") + " " + (showHours ? "Std." : "PT"));
                // A project with no finish date shows "K.A." as its end.
                output.Add("Projektzeitraum: " + Project.StartDate.ToShortDateString() + " - " + (Project.FinishDate.HasValue ? Project.FinishDate.Value.ToShortDateString() : "K.A.") + ")");

                return output;
            }
        }
    }
}
