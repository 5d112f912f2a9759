/*
 * Lets the user edit the options of a resource-scheduling view: a plan start date, a time range, a
 * project or organisation mode, and sets of checked projects and employees chosen in two popups.
 * Initialize must be called first. It stores the applied settings, fills both selection controls,
 * copies the settings into the editors and only then wires the change handlers. Each later edit
 * runs UpdateHasToApply, which compares the editors with AppliedOptions and enables the Apply and
 * Revert buttons. Those buttons only raise the Doload and Revert events.
 * ApplyCurrentStateToViewSettings and RevertOptions move state between the editors and
 * AppliedOptions.
 */
using Infragistics.Windows.Editors;
using Prime.Client.Controls.Dialogs;
using Prime.Client.Properties;
using Prime.Client.Tools;
using Prime.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Prime.Client.Controls.ResourceScheduling
{
    public partial class ResourceOptionsUserControl : UserControl
    {

        /// <summary>
        /// Raised by the Apply button. Raising it does not itself write the editors into
        /// AppliedOptions; that happens only when ApplyCurrentStateToViewSettings is called.
        /// </summary>
        public event Action Doload;

        /// <summary>
        /// Raised by the Revert button; restoring the editors happens only through RevertOptions.
        /// </summary>
        public event Action Revert;

        /// <summary>
        /// Raised after a description list is rebuilt, after either popup closes and after state is
        /// applied, so subscribers can refresh their caption, for example from GetCaptionString.
        /// </summary>
        public event Action UpdateCaption;

        /// <summary>
        /// Date part of the plan start editor. An empty editor yields DateTime.MinValue.Date
        /// instead of null, so AppliedOptions.StartDate always receives a real date.
        /// </summary>
        private DateTime CurrentDateFrom
        {
            get
            {
                if (!XamDateTimeEditorPlanStart.DateValue.HasValue)
                {
                    return DateTime.MinValue.Date;
                }
                return XamDateTimeEditorPlanStart.DateValue.Value.Date;
            }
        }

        /// <summary>
        /// The raw selected index is used as the time range and is stored as such in AppliedOptions
        /// and UserSettings.
        /// </summary>
        private int CurrentTimeRange
        {
            get
            {
                return XamComboEditorTimeRange.SelectedIndex;
            }
        }

        /// <summary>
        /// Baseline of the last applied state: GetHasToApply compares against it and RevertOptions
        /// restores from it. It is set only in Initialize, so members that read it before then
        /// throw, and the exception goes to the surrounding catch.
        /// </summary>
        private Client.Entities.ResourceScheduling.ResourceViewSettings AppliedOptions { get; set; }

        /// <summary>
        /// Index 0 means Project and every other index means Organisation; RevertOptions maps back
        /// with Organisation to 1 and anything else to 0.
        /// </summary>
        private ResourceMode CurrentMode
        {
            get
            {
                if (XamComboEditorMode.SelectedIndex == 0)
                {
                    return ResourceMode.Project;
                }
                return ResourceMode.Organisation;
            }
        }

        /// <summary>
        /// Set by UpdateHasToApply: true only when at least one employee and at least one project
        /// are checked.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Set by UpdateHasToApply from GetHasToApply: true when the editors differ from
        /// AppliedOptions.
        /// </summary>
        public bool HasChanges { get; set; }

        public ResourceOptionsUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keyboard shortcuts. Ctrl+F or Alt+F focuses the filter of whichever popup is open; if
        /// neither is open, it opens a popup instead. Alt+M opens the employee popup and Alt+P the
        /// project popup, after closing both popups.
        /// </summary>
        public void ResourceOptionsUserControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // In WPF, Alt combinations arrive with Key set to Key.System and the real key in
                // SystemKey, which is why Alt is tested on SystemKey and Ctrl on Key.
                if ((Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.F) || (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.F))
                {
                    if (this.projectPopup.IsOpen)
                    {
                        ((ProjectSelectionUserControl)this.projectPopup.Child).ProjectFilter.Focus();
                        ((ProjectSelectionUserControl)this.projectPopup.Child).ProjectFilter.SelectAll();
                        return;
                    }
                    if (this.employeePopup.IsOpen)
                    {
                        ((EmployeeSelectionUserControl)this.employeePopup.Child).EmployeeFilter.Focus();
                        ((EmployeeSelectionUserControl)this.employeePopup.Child).EmployeeFilter.SelectAll();
                        return;
                    }
                    // This condition reduces to "some projects checked and no employees checked".
                    // Example: 2 projects and 0 employees opens the employee popup; 0 projects, or
                    // 2 projects and 3 employees, opens the project popup.
                    if (this.projectSelectionUserControl.CheckedProjects.Count != 0 && (this.employeeSelectionUserControl.CheckedEmployees.Count <= 0 || this.projectSelectionUserControl.CheckedProjects.Count <= 0))
                    {
                        this.ButtonSelectEmployeeClick(this, new RoutedEventArgs());
                    }
                    else
                    {
                        this.ButtonSelectProjectClick(this, new RoutedEventArgs());
                    }
                    e.Handled = true;
                    return;
                }
                else if (Keyboard.Modifiers == ModifierKeys.Alt && (e.SystemKey == Key.M || e.SystemKey == Key.P))
                {
                    this.projectPopup.IsOpen = false;
                    this.employeePopup.IsOpen = false;
                    if (e.SystemKey == Key.M)
                    {
                        this.ButtonSelectEmployeeClick(this, new RoutedEventArgs());
                        e.Handled = true;
                        return;
                    }
                    this.ButtonSelectProjectClick(this, new RoutedEventArgs());
                    e.Handled = true;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Panel size changes alter the height to share between the two description expanders, so
        /// they are recalculated.
        /// </summary>
        private void StackPanelSizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                UpdateGroupSizes();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Expanding or collapsing a description changes how the height is shared, so the group
        /// sizes are recalculated.
        /// </summary>
        private void LabelProjectDescriptionExpanded(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateGroupSizes();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Marks every mouse-down as handled so the description lists cannot be clicked or
        /// selected; they only display text.
        /// </summary>
        private void ListViewPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        private void XamDateTimeEditorPlanStartValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                UpdateHasToApply();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Changing the mode clears every project check and resets the employee selection, so a
        /// selection made under the other mode does not carry over.
        /// </summary>
        private void XamComboEditorModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                this.projectSelectionUserControl.SetProjectCheckStates(new List<int>());
                this.SetEmployeeSelection(false);
                this.UpdateHasToApply();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        private void XamComboEditorTimeRangeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                UpdateHasToApply();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        private void ButtonSelectProjectClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Multi-select is reset on every open so it follows the current mode: several
                // projects in organisation mode, one in project mode.
                this.projectSelectionUserControl.MultiSelect = CurrentMode == ResourceMode.Organisation;
                this.projectSelectionUserControl.UpdateDialogButtons();
                // The popup opens at the size last saved in UserSettings; the filter is then
                // focused and selected so typing replaces the old filter text.
                ResourceUserControl.OpenPopUp(this.buttonSelectProject, this.projectPopup, (double)UserSettings.Default.LastResourceProjectPopUpWidth, (double)UserSettings.Default.LastResourceProjectPopUpHeight, this.buttonSelectProject.ActualWidth, 0, 300, 150);
                ((ProjectSelectionUserControl)this.projectPopup.Child).ProjectFilter.Focus();
                ((ProjectSelectionUserControl)this.projectPopup.Child).ProjectFilter.SelectAll();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Callback from the project selection control. On apply, the employee selection is rebuilt
        /// because it takes its assignment list from the checked projects. The focus change is
        /// queued at SystemIdle priority, so it runs after the popup has closed.
        /// </summary>
        private void ProjectSelectionUserControlCloseMe(bool apply)
        {
            try
            {
                if (apply)
                {
                    this.SetEmployeeSelection(false);
                    DispatchHelper.Invoke(this.Dispatcher, (Action)(() => this.buttonSelectProject.Focus()), System.Windows.Threading.DispatcherPriority.SystemIdle);
                }
                // Closing the popup also fires ProjectPopupClosed, which reverts the control's
                // check state and raises UpdateCaption.
                this.projectPopup.IsOpen = false;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Unlike the project popup, no multi-select setting is changed before the employee popup
        /// opens.
        /// </summary>
        private void ButtonSelectEmployeeClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.employeeSelectionUserControl.UpdateDialogButtons();
                ResourceUserControl.OpenPopUp(this.buttonSelectEmployee, this.employeePopup, (double)UserSettings.Default.LastResourceEmployeePopUpWidth, (double)UserSettings.Default.LastResourceEmployeePopUpHeight, this.buttonSelectEmployee.ActualWidth, 0, 300, 150);
                ((EmployeeSelectionUserControl)this.employeePopup.Child).EmployeeFilter.Focus();
                ((EmployeeSelectionUserControl)this.employeePopup.Child).EmployeeFilter.SelectAll();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// On apply, focus returns to the employee button at SystemIdle priority; closing then runs
        /// EmployeePopupClosed.
        /// </summary>
        private void EmployeeSelectionUserControlCloseMe(bool apply)
        {
            try
            {
                if (apply)
                {
                    DispatchHelper.Invoke(this.Dispatcher, (Action)(() => this.buttonSelectEmployee.Focus()), System.Windows.Threading.DispatcherPriority.SystemIdle);
                }
                this.employeePopup.IsOpen = false;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Only notifies subscribers; no subscriber means nothing happens.
        /// </summary>
        private void ButtonApplyClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Doload != null)
                {
                    Doload();
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Only notifies subscribers; the editors are restored when someone calls RevertOptions.
        /// </summary>
        private void ButtonRevertClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Revert != null)
                {
                    Revert();
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Shares the panel height between the project and employee expanders. Example: panel 315,
        /// so available 300; content heights 100 and 250 become 123 and 273 with the fixed 23.
        /// Their sum, 396, exceeds 300 and 123 is under 150, so project gets 123 and employee gets
        /// min(273, 300-123) = 177. With 223 and 273, project is not under 150, so employee gets
        /// 150 and project gets min(223, 150) = 150.
        /// </summary>
        private void UpdateGroupSizes()
        {
            try
            {
                // Forces a layout pass so ActualHeight reflects the current size before it is
                // read.
                UpdateLayout();
                // A fixed 15 is taken off the panel height. Zero or less means no room, and
                // nothing changes.
                var availableHeight = this.groupStackPanel.ActualHeight - 15;

                if (this.LabelEmployeeDescription == null || this.LabelProjectDescription == null || availableHeight <= 0)
                {
                    return;
                }

                UpdateLayout();

                //World of pain to set the starting height...
                this.LabelProjectDescription.Height = double.NaN;
                this.LabelEmployeeDescription.Height = double.NaN;
                // Measuring with a 2000 by 2000 constraint lets the content report its natural
                // size. The cast below requires the expander content to be a ContentControl;
                // otherwise the catch handles it.
                this.LabelProjectDescription.Measure(new Size(2000, 2000));
                this.LabelEmployeeDescription.Measure(new Size(2000, 2000));
                var projectHeight = (this.LabelProjectDescription.Content != null ? ((ContentControl)this.LabelProjectDescription.Content).DesiredSize.Height : 0) + 23;
                var employeeHeight = (this.LabelEmployeeDescription.Content != null ? ((ContentControl)this.LabelEmployeeDescription.Content).DesiredSize.Height : 0) + 23;
                var bothExpanded = (this.LabelProjectDescription.IsExpanded && this.LabelEmployeeDescription.IsExpanded);
                // When at most one expander is open there is nothing to share: the open one gets
                // its content height and a closed one goes back to Auto.
                if (!bothExpanded)
                {
                    this.LabelProjectDescription.Height = this.LabelProjectDescription.IsExpanded ? projectHeight : double.NaN;
                    this.LabelEmployeeDescription.Height = this.LabelEmployeeDescription.IsExpanded ? employeeHeight : double.NaN;
                    return;
                }

                // Both fit together: each gets its content height plus a further 23 on top of the
                // one already added.
                if (projectHeight + employeeHeight < availableHeight)
                {
                    //run with content size
                    this.LabelProjectDescription.Height = projectHeight + 23;
                    this.LabelEmployeeDescription.Height = employeeHeight + 23;
                    return;
                }

                // The project content fits in half, so project keeps its height and employee takes
                // whatever is left, at most its own content height.
                if (projectHeight < availableHeight / 2)
                {
                    //First one is small
                    this.LabelProjectDescription.Height = projectHeight < availableHeight / 2 ? projectHeight : availableHeight / 2;
                    this.LabelEmployeeDescription.Height = employeeHeight < availableHeight - this.LabelProjectDescription.Height ? employeeHeight : availableHeight - this.LabelProjectDescription.Height;
                    return;
                }

                // Project needs more than half: employee is capped at half and project takes the
                // remainder, at most its content height.
                this.LabelEmployeeDescription.Height = employeeHeight < availableHeight / 2 ? employeeHeight : availableHeight / 2;
                this.LabelProjectDescription.Height = projectHeight < availableHeight - this.LabelEmployeeDescription.Height ? projectHeight : availableHeight - this.LabelEmployeeDescription.Height; ;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Clears all employee checks, passes the checked projects as the assignment list and
        /// defaults to the free-employee toggle. When forceSetbyAssignment is set, or
        /// AppliedOptions asks for it, it switches to the assignments toggle and runs its click
        /// handler and ApplyState, so employees are chosen from the checked projects.
        /// </summary>
        private void SetEmployeeSelection(bool forceSetbyAssignment = false)
        {
            try
            {
                this.employeeSelectionUserControl.SetEmployeeCheckStates(new List<int>());
                this.employeeSelectionUserControl.AssignmentProjectList = this.projectSelectionUserControl.CheckedProjects;
                this.employeeSelectionUserControl.buttonEmployeeFree.IsChecked = true;
                this.employeeSelectionUserControl.buttonEmployeeAssignments.IsChecked = false;

                if (forceSetbyAssignment || this.AppliedOptions.EmployeeSelectionAfterProjectSelectionAssignment)
                {
                    this.employeeSelectionUserControl.buttonEmployeeFree.IsChecked = false;
                    this.employeeSelectionUserControl.buttonEmployeeAssignments.IsChecked = true;
                    this.employeeSelectionUserControl.OnButtonEmployeeAssignmentsClick(this, new RoutedEventArgs());
                    this.employeeSelectionUserControl.ApplyState();
                    return;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Runs on every close, applied or not: the control reverts its check state and the caption
        /// is refreshed.
        /// </summary>
        private void EmployeePopupClosed(object sender, EventArgs e)
        {
            this.employeeSelectionUserControl.Revertcheckstate();
            if (UpdateCaption != null)
            {
                UpdateCaption();
            }
        }

        /// <summary>
        /// Same as the employee popup: revert the check state, then refresh the caption.
        /// </summary>
        private void ProjectPopupClosed(object sender, EventArgs e)
        {
            this.projectSelectionUserControl.Revertcheckstate();
            if (UpdateCaption != null)
            {
                UpdateCaption();
            }
        }

        /// <summary>
        /// Sets up the control once from the given settings and pre-selections. Each call
        /// subscribes all handlers again, so calling it more than once makes them run more than
        /// once per event.
        /// </summary>
        public void Initialize(Client.Entities.ResourceScheduling.ResourceViewSettings viewSettings, List<int> preSelectedEmployees, List<int> preSelectedProjects)
        {
            try
            {
                this.AppliedOptions = viewSettings;

                this.projectSelectionUserControl.Init(preSelectedProjects);
                this.employeeSelectionUserControl.Init(preSelectedEmployees, Common.EmployeeViewMode.Standard);

                // With no pre-selected employees, the employee selection is derived by assignment
                // from the pre-selected projects.
                if (preSelectedEmployees.Count == 0)
                {
                    this.SetEmployeeSelection(true);
                }

                this.UpdateProjectDescription();
                this.UpdateEmployeeDescription();
                this.UpdateGroupSizes();
                // Passing false copies only the date, range and mode into the editors; the trees
                // keep the selections set by Init above.
                this.RevertOptions(false);

                //This additional events have to be configured after Options have been reverted. Otherwise all changes will be discarded
                this.projectSelectionUserControl.UpdateDescription += UpdateProjectDescription;
                this.projectSelectionUserControl.CloseMe += this.ProjectSelectionUserControlCloseMe;
                this.projectPopup.Closed += this.ProjectPopupClosed;
                this.employeeSelectionUserControl.UpdateDescription += UpdateEmployeeDescription;
                this.employeeSelectionUserControl.CloseMe += this.EmployeeSelectionUserControlCloseMe;
                this.employeePopup.Closed += this.EmployeePopupClosed;
                this.XamComboEditorTimeRange.SelectionChanged += XamComboEditorTimeRangeSelectionChanged;
                this.XamComboEditorMode.SelectionChanged += this.XamComboEditorModeSelectionChanged;
                this.XamDateTimeEditorPlanStart.ValueChanged += XamDateTimeEditorPlanStartValueChanged;

                // The button and key handlers are also attached only here, so the control does not
                // react before Initialize.
                this.buttonSelectProject.Click += ButtonSelectProjectClick;
                this.buttonSelectEmployee.Click += ButtonSelectEmployeeClick;
                this.buttonApply.Click += ButtonApplyClick;
                this.buttonRevert.Click += ButtonRevertClick;
                this.PreviewKeyDown += ResourceOptionsUserControlPreviewKeyDown;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Rebuilds the employee list: one item per entry, showing the employee text, with a
        /// tooltip of the long description that honours ShowHours. It then refreshes the caption
        /// and the group sizes.
        /// </summary>
        public void UpdateEmployeeDescription()
        {
            try
            {
                this.ListViewEmployeeDescription.Items.Clear();

                this.LabelEmployeeDescription.Header = this.employeeSelectionUserControl.SelectionStateDescription;

                if (this.employeeSelectionUserControl == null || this.employeeSelectionUserControl.SelectedProjectsDescription == null)
                {
                    return;
                }

                foreach (var data in this.employeeSelectionUserControl.SelectedProjectsDescription)
                    this.ListViewEmployeeDescription.Items.Add(new ListViewItem() { Content = data.Employee.ToString(), ToolTip = data.GetLongDescriptionAsString(this.AppliedOptions.ShowHours) });

                if (UpdateCaption != null)
                {
                    UpdateCaption();
                }

                UpdateGroupSizes();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Rebuilds the project list, depending on the current mode.
        /// </summary>
        public void UpdateProjectDescription()
        {
            try
            {
                this.ListViewProjectDescription.Items.Clear();

                this.LabelProjectDescription.Header = this.projectSelectionUserControl.SelectionStateDescription;
                // Project mode is single-select, so only the first selected project is shown, as
                // one list entry per line of its long description.
                if (this.XamComboEditorMode.SelectedIndex == 0)
                {
                    if (this.projectSelectionUserControl.SelectedProjectsDescription != null && projectSelectionUserControl.SelectedProjectsDescription.Count > 0)
                    {
                        foreach (var stri in this.projectSelectionUserControl.SelectedProjectsDescription[0].GetLongDescription(this.AppliedOptions.ShowHours))
                            this.ListViewProjectDescription.Items.Add(stri);
                    }
                }
                else
                {
                    // Organisation mode: one entry per selected project, showing the project name,
                    // with the long description as tooltip.
                    if (this.projectSelectionUserControl.SelectedProjectsDescription != null && projectSelectionUserControl.SelectedProjectsDescription.Count > 0)
                    {
                        foreach (var data in this.projectSelectionUserControl.SelectedProjectsDescription)
                            this.ListViewProjectDescription.Items.Add(new ComboBoxItem() { Content = data.Project.Name, ToolTip = data.GetLongDescriptionAsString(this.AppliedOptions.ShowHours) });
                    }
                }
                UpdateGroupSizes();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Writes the editors into AppliedOptions and makes them the new baseline.
        /// </summary>
        public void ApplyCurrentStateToViewSettings()
        {
            try
            {
                // Does nothing when either selection is empty, so this method never stores an
                // empty employee or project list.
                if (this.employeeSelectionUserControl.CheckedEmployees.Count == 0 || projectSelectionUserControl.CheckedProjects.Count == 0)
                {
                    return;
                }

                this.AppliedOptions.EmployeeViewMode = this.employeeSelectionUserControl.EmployeeViewMode;
                this.AppliedOptions.Mode = CurrentMode;
                this.AppliedOptions.StartDate = CurrentDateFrom;
                this.AppliedOptions.TimeRange = CurrentTimeRange;
                this.AppliedOptions.Employees = this.employeeSelectionUserControl.CheckedEmployees;
                this.AppliedOptions.Projects = this.projectSelectionUserControl.CheckedProjects;
                // The time range is also kept in UserSettings as the last used value.
                UserSettings.Default.LastResourceTimeRange = CurrentTimeRange;

                if (UpdateCaption != null)
                {
                    UpdateCaption();
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Restores the editors from AppliedOptions. Once Initialize has wired the handlers,
        /// setting the mode index can fire XamComboEditorModeSelectionChanged, which clears the
        /// checks. The trees are therefore restored only after the editors.
        /// </summary>
        public void RevertOptions(bool settrees)
        {
            try
            {
                XamDateTimeEditorPlanStart.DateValue = this.AppliedOptions.StartDate;
                XamComboEditorTimeRange.SelectedIndex = this.AppliedOptions.TimeRange;
                XamComboEditorMode.SelectedIndex = (AppliedOptions.Mode == ResourceMode.Organisation ? 1 : 0);

                if (settrees == true)
                {
                    this.employeeSelectionUserControl.EmployeeViewMode = AppliedOptions.EmployeeViewMode;
                    this.employeeSelectionUserControl.SetEmployeeViewMode(employeeSelectionUserControl.EmployeeViewMode);
                    // All nodes are unchecked first so checks not in the stored list do not
                    // survive.
                    this.employeeSelectionUserControl.employeeTree.CheckNodesRecursive(false);
                    this.employeeSelectionUserControl.SetEmployeeCheckStates(this.AppliedOptions.Employees);

                    this.projectSelectionUserControl.projectTree.CheckNodesRecursive(false);
                    this.projectSelectionUserControl.SetProjectCheckStates(this.AppliedOptions.Projects);
                    // Only this branch recalculates the button state; with false, the date and
                    // combo handlers, if wired, do it.
                    this.UpdateHasToApply();
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Returns true at the first difference between the editors and AppliedOptions; an empty
        /// date editor always counts as a change. Lists are compared by count and by membership in
        /// both directions. For example, [1,2] against [2,1] is unchanged, and [1,2] against [1,3]
        /// is changed. Returns false if an exception occurs.
        /// </summary>
        public bool GetHasToApply()
        {
            try
            {
                if (!XamDateTimeEditorPlanStart.DateValue.HasValue || AppliedOptions.StartDate.Date != XamDateTimeEditorPlanStart.DateValue.Value.Date)
                {
                    return true;
                }
                if (AppliedOptions.TimeRange != this.XamComboEditorTimeRange.SelectedIndex)
                {
                    return true;
                }
                if ((this.XamComboEditorMode.SelectedIndex == 0 && AppliedOptions.Mode == ResourceMode.Organisation) || (XamComboEditorMode.SelectedIndex == 1 && AppliedOptions.Mode == ResourceMode.Project))
                {
                    return true;
                }
                if ((AppliedOptions.Employees == null && employeeSelectionUserControl.CheckedEmployees != null) || (AppliedOptions.Employees != null && employeeSelectionUserControl.CheckedEmployees == null))
                {
                    return true;
                }
                // The employee view mode counts only when both employee lists exist.
                if (AppliedOptions.Employees != null && employeeSelectionUserControl.CheckedEmployees != null)
                {
                    if (AppliedOptions.EmployeeViewMode != employeeSelectionUserControl.EmployeeViewMode)
                    {
                        return true;
                    }
                    if (AppliedOptions.Employees.Count != employeeSelectionUserControl.CheckedEmployees.Count)
                    {
                        return true;
                    }
                    foreach (var i in AppliedOptions.Employees)
                    {
                        if (!employeeSelectionUserControl.CheckedEmployees.Contains(i))
                        {
                            return true;
                        }
                    }
                    foreach (var i in employeeSelectionUserControl.CheckedEmployees)
                    {
                        if (!AppliedOptions.Employees.Contains(i))
                        {
                            return true;
                        }
                    }
                }
                if (AppliedOptions.Projects != null && projectSelectionUserControl.CheckedProjects != null)
                {
                    if (AppliedOptions.Projects.Count != projectSelectionUserControl.CheckedProjects.Count)
                    {
                        return true;
                    }
                    foreach (var i in AppliedOptions.Projects)
                    {
                        if (!projectSelectionUserControl.CheckedProjects.Contains(i))
                        {
                            return true;
                        }
                    }
                    foreach (var i in projectSelectionUserControl.CheckedProjects)
                    {
                        if (!AppliedOptions.Projects.Contains(i))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
            return false;
        }

        /// <summary>
        /// Apply is enabled only when something changed and both selections are non-empty; Revert
        /// needs only a change.
        /// </summary>
        public void UpdateHasToApply()
        {
            try
            {
                var hasChanges = this.GetHasToApply();
                IsValid = this.employeeSelectionUserControl.CheckedEmployees != null &&
                            this.employeeSelectionUserControl.CheckedEmployees.Count > 0 &&
                            this.projectSelectionUserControl.CheckedProjects != null &&
                            this.projectSelectionUserControl.CheckedProjects.Count > 0;
                HasChanges = hasChanges;
                SetEnabledState(HasChanges, IsValid);
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Example: changed but no project checked gives Apply disabled and Revert enabled.
        /// </summary>
        public void SetEnabledState(bool state, bool isValid)
        {
            try
            {
                this.buttonApply.IsEnabled = state && isValid;
                this.buttonRevert.IsEnabled = state;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
        }

        /// <summary>
        /// Builds the window caption. The mode part reads the applied mode from AppliedOptions,
        /// while the view-mode part and the project part read the current state of the selection
        /// controls. In organisation mode, a view mode other than Standard or CompanyDivisions adds
        /// no view text.
        /// </summary>
        public string GetCaptionString()
        {
            try
            {
                string caption;
                if (this.AppliedOptions.Mode == ResourceMode.Project)
                {
                    caption = "Ressourcenplanung für ";
                }
                else
                {
                    caption = "Ressourcenplanung: ";
                    if (this.employeeSelectionUserControl.employeeTree.EmployeeViewMode == (Common.EmployeeViewMode.Standard))
                    {
                        caption += "Organisationsansicht - ";
                    }
                    if (this.employeeSelectionUserControl.employeeTree.EmployeeViewMode == (Common.EmployeeViewMode.CompanyDivisions))
                    {
                        caption += "Unternehmensansicht - ";
                    }
                }

                if (this.projectSelectionUserControl.SelectedProjectsDescription == null || projectSelectionUserControl.SelectedProjectsDescription.Count == 0)
                {
                    caption += "Kein Projekt gewählt";
                }
                else if (projectSelectionUserControl.SelectedProjectsDescription.Count == 1)
                {
                    // A single project is shown as customer name and project name joined by a
                    // backslash.
                    caption += this.projectSelectionUserControl.SelectedProjectsDescription[0].Customer.Name + "\\" + this.projectSelectionUserControl.SelectedProjectsDescription[0].Project.Name;
                }
                else
                {
                    caption += "Mehrere Projekte gewählt";
                }

                // Building the caption also refreshes the button state and the group sizes. An
                // exception returns an empty string instead of a caption.
                UpdateHasToApply();
                this.UpdateGroupSizes();
                return caption;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, "", false);
            }
            return string.Empty;
        }
    }
}
