/*
 * Lets the user check employees in a tree, pick a view mode, filter the tree by text, and then
 * apply or discard the choice. The control keeps the last applied selection and view mode as a
 * baseline. Apply is enabled only when the current state differs from that baseline, and Cancel
 * restores it. Tree check changes go through UpdateEmployeeDescription, which rebuilds description
 * data from the caches, refreshes the Apply button and raises UpdateDescription. Apply and Cancel
 * raise CloseMe, and the hosting Popup is resized from tree content or thumb drags, with the sizes
 * saved to user settings. Init must run first because it sets the baseline and wires every
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Diagnostics;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Infragistics.Controls.Menus;
using Prime.Client.Caching;
using Prime.Client.Controls.Basic;
using Prime.Client.Controls.Dialogs;
using Prime.Client.Controls.Trees;
using Prime.Client.Properties;
using Prime.Client.Tools;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.Dialogs
{
    /// <summary>
    /// Interaction logic for EmployeeSelectionUserControl.xaml
    /// </summary>
    public partial class EmployeeSelectionUserControl : UserControl
    {
        /// <summary>
        /// Set while SetFilter runs, so node expansion events caused by filtering do not each
        /// resize the popup; SetFilter resizes once at the end instead.
        /// </summary>
        private bool isMassExpanding = false;
        /// <summary>
        /// Re-entry guard for SetPopupHeight: while it assigns the popup height, any nested call to
        /// SetPopupHeight returns at once.
        /// </summary>
        private bool isSettingsSize = false;

        /// <summary>
        /// apply is true when raised from the Apply path and false when raised from Cancel.
        /// </summary>
        public delegate void ClosingDelegate(bool apply);

        public event ClosingDelegate CloseMe;

        /// <summary>
        /// Baseline employee ids that UpdateDialogButtons compares against and Revertcheckstate
        /// restores. Init, SetEmployeeCheckStates, ApplyState and the Apply click assign it.
        /// </summary>
        private List<int> LastAppliedSelection { get; set; }
        private EmployeeViewMode LastAppliedViewMode { get; set; }

        public EmployeeSelectionUserControl()
        {
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// cached value from the tree
        /// </summary>
        public EmployeeViewMode EmployeeViewMode
        {
            get
            {
                return employeeTree.EmployeeViewMode;
            }
            set
            {
                employeeTree.EmployeeViewMode = value;
            }
        }

        /// <summary>
        /// cached value from the tree
        /// </summary>
        public List<int> CheckedEmployees
        {
            // Builds a new list on every access from the tree's ids under the "Employee" key and
            // casts each id to int. A missing dictionary or key yields an empty list, so callers
            // that read this several times re-read the tree each time.
            get
            {
                List<int> selectedEmployees = new List<int>();

                List<object> empIds = employeeTree.employeeTree.CheckedIds != null 
                    && employeeTree.employeeTree.CheckedIds.ContainsKey("Employee") ? employeeTree.employeeTree.CheckedIds["Employee"] : new List<object>();
                                    
                foreach (object o in empIds)
                {
                    selectedEmployees.Add((int)o);
                }

                return selectedEmployees;
            }
        }

        /// <summary>
        /// Project ids handed to CheckAllAssigned when the Assignments toggle is checked; when
        /// null, that step is skipped.
        /// </summary>
        public List<int> AssignmentProjectList { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised last in UpdateEmployeeDescription, after SelectionStateDescription and
        /// SelectedProjectsDescription have been rebuilt.
        /// </summary>
        public event Action UpdateDescription;

        public string SelectionStateDescription { get; set; }

        public List<EmployeeDescriptionData> SelectedProjectsDescription { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The tree is initialized and switched to multi-select before the initial checks are
        /// applied. The handlers are attached only afterwards, so EmployeeTreeValueChanged does not
        /// run for the initial checks, and the description is refreshed explicitly instead.
        /// </summary>
        public void Init(List<int> selectedEmployees, EmployeeViewMode viewMode)
        {
            try
            {
                employeeTree.Init();
                employeeTree.MultiSelect = true;

                LastAppliedSelection = selectedEmployees;
                SetEmployeeCheckStates(selectedEmployees);
                // Overwrites the mode that SetEmployeeCheckStates just read from the tree. The
                // passed mode becomes only the baseline and is not pushed into the tree or the
                // combo here.
                LastAppliedViewMode = viewMode;
                
                UpdateEmployeeDescription();

                // Without company divisions, the second combo entry is removed, leaving only the
                // first (standard) entry.
                if (CacheManager.Instance.PrimeSettings.UseCompanyDivisions == false)
                {
                    ComboEditorEmployeeViewMode.Items.RemoveAt(1);
                }

                employeeTree.employeeTree.tree.NodeExpansionChanged += TreeNodeExpansionChanged;
                employeeTree.employeeTree.CheckChanged += EmployeeTreeValueChanged;
                employeeTree.employeeTree.TreeDoubleClicked += EmployeeTreeTreeDoubleClicked;
                
                this.buttonEmployeeFree.Click += this.OnButtonEmployeeFreeClick;
                this.buttonEmployeeAssignments.Click += this.OnButtonEmployeeAssignmentsClick;
                this.buttonEmployeeApply.Click += this.OnButtonEmployeeApplyClick;
                this.buttonEmployeeCancel.Click += this.OnButtonEmployeeCancelClick;
                this.PreviewKeyDown += new KeyEventHandler(EmployeeSelectionUserControl_PreviewKeyDown);                
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Maps Standard to index 0 and every other mode to index 1. Only the combo's selection is
        /// changed here.
        /// </summary>
        public void SetEmployeeViewMode(EmployeeViewMode mode)
        {
            ComboEditorEmployeeViewMode.SelectedIndex = mode == EmployeeViewMode.Standard ? 0 : 1;
        }

        /// <summary>
        /// Boxes the ids into objects for the tree. It also resets the baseline to the tree's
        /// current view mode and to this same list instance, so Apply is disabled afterwards until
        /// something changes, and later changes to the caller's list also change the baseline.
        /// </summary>
        public void SetEmployeeCheckStates(List<int> employees)
        {
            try
            {
                List<object> objects = new List<object>();

                foreach (int id in employees)
                {
                    objects.Add(id);
                }

                LastAppliedViewMode = EmployeeViewMode;
                LastAppliedSelection = employees;
                employeeTree.SetEmployeeCheckStates(objects);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The state text is the fixed label plus a mode word: the first word when the Assignments
        /// toggle is unchecked or null, the second when it is checked. For each checked id, the
        /// employee is resolved from the cache, then its department via DepartmentId, then the
        /// branch via BranchId. For example, two checked ids give two entries.
        /// </summary>
        public void UpdateEmployeeDescription()
        {
            try
            {
                //Selection States                               
                SelectedProjectsDescription = new List<EmployeeDescriptionData>();

                string st = "Mitarbeiter:";
                string mode = "";

                if (!buttonEmployeeAssignments.IsChecked.HasValue || !buttonEmployeeAssignments.IsChecked.Value)
                {
                    mode = "Frei";
                }
                else
                {
                    mode = " (Zuweisungen) ";
                }

                SelectionStateDescription = st + mode;

                if (CheckedEmployees.Count > 0)
                {
                    foreach (int empId in CheckedEmployees)
                    {
                        EmployeeDescriptionData desc = new EmployeeDescriptionData();
                        desc.Employee = CacheManager.Instance.EmployeeCache.Get(empId);
                        desc.Department = CacheManager.Instance.DepartmentCache.Get(desc.Employee.DepartmentId);
                        desc.Branch = CacheManager.Instance.BranchCache.Get(desc.Department.BranchId);

                        SelectedProjectsDescription.Add(desc);
                    }
                }

                // Runs before UpdateDescription is raised, so listeners see the current Apply
                // state.
                UpdateDialogButtons();

                if (UpdateDescription != null)
                    UpdateDescription();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The view mode is restored before the checks, so the baseline ids are set into the tree
        /// in the restored mode. SetEmployeeCheckStates then writes the same values back as the
        /// baseline.
        /// </summary>
        public void Revertcheckstate()
        {
            try
            {
                if (EmployeeViewMode != LastAppliedViewMode)
                {
                    SetEmployeeViewMode(LastAppliedViewMode);
                }

                SetEmployeeCheckStates(LastAppliedSelection);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }            
        }
        
        /// <summary>
        /// Apply is enabled if the view mode differs, if the counts differ, or if either list has
        /// an id the other lacks. Both membership loops are needed when duplicates occur: with
        /// baseline [1,2] and checked [1,1], the counts match and every checked id is in the
        /// baseline, so only the reverse loop finds that 2 is missing.
        /// </summary>
        public void UpdateDialogButtons()
        {
            // Apply
            try
            {
                bool enableApply = false;

                if (EmployeeViewMode != LastAppliedViewMode)
                {
                    enableApply = true;
                }
                else if (CheckedEmployees.Count != LastAppliedSelection.Count)
                {
                    enableApply = true;
                }
                else
                {
                    foreach (int id in CheckedEmployees)
                    {
                        if (!LastAppliedSelection.Contains(id))
                        {
                            enableApply = true;
                            break;
                        }
                    }

                    foreach (int id in LastAppliedSelection)
                    {
                        if (!CheckedEmployees.Contains(id))
                        {
                            enableApply = true;
                            break;
                        }
                    }
                }                

                buttonEmployeeApply.IsEnabled = enableApply;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Commits the current mode and checks as the new baseline and disables Apply. It neither
        /// raises CloseMe nor rebuilds the description.
        /// </summary>
        public void ApplyState()
        {
            LastAppliedViewMode = EmployeeViewMode;
            LastAppliedSelection = CheckedEmployees;
            UpdateDialogButtons();
        }

        #endregion
       
        #region Events

        /// <summary>
        /// Resizes the popup after each user expansion or collapse. It is skipped during SetFilter,
        /// which resizes once itself.
        /// </summary>
        private void TreeNodeExpansionChanged(object sender, NodeExpansionChangedEventArgs e)
        {
            if (isMassExpanding)
                return;

            SetPopupHeight();
        }

        /// <summary>
        /// event handler for valuechanged in the tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmployeeTreeValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateEmployeeDescription();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handled in the preview phase, so these keys are seen before the focused child handles
        /// them. Down in the filter moves focus to the tree, and Shift+Tab inside the tree jumps
        /// back to the filter. With Alt or Ctrl held, the key is checked through SystemKey, and on
        /// F the filter is focused with its text selected.
        /// </summary>
        void EmployeeSelectionUserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Focus Tree
                if (e.OriginalSource == EmployeeFilter && e.Key == Key.Down)
                {
                    this.employeeTree.employeeTree.tree.Focus();
                    e.Handled = true;
                }

                // Focus Filter
                if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.Tab && employeeTree.IsKeyboardFocusWithin)
                {
                    this.EmployeeFilter.Focus();
                    e.Handled = true;
                }

                // Ctrl-F too
                if (Keyboard.Modifiers == ModifierKeys.Alt || Keyboard.Modifiers == ModifierKeys.Control)
                {
                    if (e.SystemKey == Key.F)
                    {
                        EmployeeFilter.Focus();
                        EmployeeFilter.SelectAll();
                    }
                }

                // Apply
                if (e.Key == Key.Return)
                {
                    if (e.OriginalSource == this.EmployeeFilter)
                    {
                        this.employeeTree.employeeTree.tree.Focus();
                    }
                    else if (buttonEmployeeApply.IsEnabled)
                    {
                        this.OnButtonEmployeeApplyClick(this, new RoutedEventArgs());
                    }
                    e.Handled = true;
                }

                // Verwerfen
                if (e.Key == Key.Escape)
                {
                    if (buttonEmployeeCancel.IsEnabled)
                    {
                        this.OnButtonEmployeeCancelClick(this, new RoutedEventArgs());
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

        }

        /// <summary>
        /// Ignored unless there is an active node and the mouse is over it. In single-select mode,
        /// a double click on a node whose key contains "Employee" applies and closes. Otherwise the
        /// active node's expansion is toggled, and the mouse event is marked handled in both cases.
        /// </summary>
        private void EmployeeTreeTreeDoubleClicked(object sender, NodeEventArgs e, MouseEventArgs mouseEventArgs)
        {
            try
            {
                if (employeeTree.employeeTree.ActiveNode == null || employeeTree.employeeTree.tree.ActiveNode == null || !employeeTree.employeeTree.tree.ActiveNode.IsMouseOver)
                    return;

                if (!employeeTree.MultiSelect && employeeTree.employeeTree.ActiveNode.Key.Contains("Employee"))
                {
                    mouseEventArgs.Handled = true;
                    this.OnButtonEmployeeApplyClick(this, new RoutedEventArgs());
                }
                else
                {
                    mouseEventArgs.Handled = true;
                    employeeTree.employeeTree.ActiveNode.IsExpanded = !employeeTree.employeeTree.ActiveNode.IsExpanded;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// event handler for combobox selectionchanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboEditorEmployeeViewModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (employeeTree != null)
                {
                    Dictionary<string, List<object>> selectedEmployees = employeeTree.employeeTree.CheckedIds;

                    employeeTree.EmployeeViewMode = ComboEditorEmployeeViewMode.SelectedIndex == 0 ? EmployeeViewMode.Standard : EmployeeViewMode.CompanyDivisions;

                    List<object> values = new List<object>();
                    foreach (List<object> l in selectedEmployees.Values)
                    {
                        foreach (object o in l)
                        {
                            values.Add(o);
                        }
                    }

                    employeeTree.SetEmployeeCheckStates(values);

                    UpdateEmployeeDescription();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Each edit refilters the tree, selecting matches and refocusing the filter box.
        /// </summary>
        private void EmployeeFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SetFilter(EmployeeFilter.Text, true, true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

#endregion

        #region Buttonclicked

        /// <summary>
        /// The filter is cleared first, without selecting or focusing. The baseline is then
        /// committed before the description is rebuilt, so UpdateDialogButtons finds no difference
        /// and disables Apply before CloseMe(true) is raised.
        /// </summary>
        private void OnButtonEmployeeApplyClick(object sender, RoutedEventArgs e)
        {
            try
            {
                SetFilter(String.Empty, false, false);
                LastAppliedViewMode = EmployeeViewMode;
                LastAppliedSelection = CheckedEmployees;
                UpdateEmployeeDescription();
                if (CloseMe != null)
                    CloseMe(true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Restores the baseline mode and checks, then raises CloseMe(false). The filter text is
        /// left as it is.
        /// </summary>
        private void OnButtonEmployeeCancelClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Revertcheckstate();

                if (CloseMe != null)
                    CloseMe(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Free and Assignments act as a pair with one of them checked. Checking Free unchecks
        /// Assignments, and unchecking Free re-checks Assignments and runs its logic. That call
        /// cannot loop back, because with Free unchecked the Assignments branch has nothing to
        /// flip.
        /// </summary>
        public void OnButtonEmployeeFreeClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (buttonEmployeeFree.IsChecked.HasValue && buttonEmployeeFree.IsChecked.Value == true)
                {
                    if (buttonEmployeeAssignments.IsChecked.HasValue && buttonEmployeeAssignments.IsChecked.Value == true)
                    {
                        buttonEmployeeAssignments.IsChecked = false;
                    }                    
                }
                else
                {
                    buttonEmployeeAssignments.IsChecked = true;
                    this.OnButtonEmployeeAssignmentsClick(this, new RoutedEventArgs());    
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Checking Assignments unchecks Free, checks the employees assigned to
        /// AssignmentProjectList, and stores state 1 in user settings. Unchecking it re-checks Free
        /// and runs Free's logic, which then finds Assignments already unchecked and stops.
        /// </summary>
        public void OnButtonEmployeeAssignmentsClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (buttonEmployeeAssignments.IsChecked.HasValue && buttonEmployeeAssignments.IsChecked.Value == true)
                {
                    if (buttonEmployeeFree.IsChecked.HasValue && buttonEmployeeFree.IsChecked.Value == true)
                    {
                        buttonEmployeeFree.IsChecked = false;
                    }

                    if (this.AssignmentProjectList != null)
                    {
                        employeeTree.CheckAllAssigned(AssignmentProjectList);
                    }

                    UserSettings.Default.LastResourceEmployeeSelectionState = 1;
                }
                else
                {
                    buttonEmployeeFree.IsChecked = true;
                    this.OnButtonEmployeeFreeClick(this, new RoutedEventArgs());
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region Thumb

        /// <summary>
        /// The thumb's cursor picks the axis: SizeWE sets the width, SizeNS the height, and
        /// SizeNWSE both. It relies on the visual chain Thumb, Grid, this control, Popup; any other
        /// chain fails the casts and reaches the catch block.
        /// </summary>
        private void ThumbDragDelta(object sender, DragDeltaEventArgs e)
        {
            try
            {
                Thumb t = sender as Thumb;

                if (t != null)
                {
                    Window w = Window.GetWindow(this);

                    if (w != null)
                    {
                        Popup p = (Popup)((EmployeeSelectionUserControl)((Grid)t.Parent).Parent).Parent;

                        Point popuPointRelWindow = p.PlacementTarget.TransformToAncestor(w).Transform(new Point(0, 0));

                        if (t.Cursor == Cursors.SizeWE || t.Cursor == Cursors.SizeNWSE)
                        {
                            // Width is clamped between 300 and the window width. For example, with
                            // ActualWidth 400 and a window of 1200, a change of +50 gives 450, and
                            // a change of -200 gives 300.
                            p.Width = Math.Min(w.ActualWidth, Math.Max(this.ActualWidth + e.HorizontalChange, 300));
                        }

                        if (t.Cursor == Cursors.SizeNS || t.Cursor == Cursors.SizeNWSE)
                        {                            
                            // Height is kept at least 300, but never more than the window content
                            // height minus the placement target's top. Near the bottom of the
                            // window, the result can therefore fall below 300.
                            p.Height = Math.Min(((FrameworkElement)w.Content).ActualHeight - popuPointRelWindow.Y, Math.Max(this.ActualHeight + e.VerticalChange, 300));
                        }

                        // Both sizes are saved on every drag step, not only when the drag ends.
                        UserSettings.Default.LastResourceEmployeePopUpHeight = p.Height;
                        UserSettings.Default.LastResourceEmployeePopUpWidth = p.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion Thumb

        /// <summary>
        /// Adds the heights of the four fixed grids, lets the tree extend that total up to
        /// maxHeight, and then adds the tree's margins plus 30. The result is kept at least the
        /// popup's MinHeight and at most the space below the popup in the window content.
        /// </summary>
        private void SetPopupHeight()
        {
            if (isSettingsSize)
                return;

            Window w = Window.GetWindow(((Popup)this.Parent).Parent);
            Popup p = (Popup)this.Parent;

            Size newHeight = new Size(0, 0);
            ProjectSelectionUserControl.AddSize(ref newHeight, filterGrid);
            ProjectSelectionUserControl.AddSize(ref newHeight, comboGrid);
            ProjectSelectionUserControl.AddSize(ref newHeight, buttonGrid);
            ProjectSelectionUserControl.AddSize(ref newHeight, applyGrid);

            Point popuPointRelWindow = p.TransformToAncestor(w).Transform(new Point(0, 0));
            // Leaves 100 below the popup, with a floor of 100. For example, a window height of 900
            // with the popup at Y 200 gives 600, while a popup at Y 850 gives -50, which is raised
            // to 100.
            double maxHeight = w.ActualHeight - popuPointRelWindow.Y - 100;

            if (maxHeight < 100)
            {
                maxHeight = 100;
            }

            double desired = newHeight.Height;
            // The fixed-grid total goes in by reference, together with maxHeight, and the tree
            // writes the desired height back into it.
            employeeTree.employeeTree.GetDesiredHeight(maxHeight, ref desired);
            newHeight.Height = desired;

            // top and bottom margin for tree
            newHeight.Height = newHeight.Height + (employeeTree.Margin.Bottom + employeeTree.Margin.Top);

            // some more for scrollbar and border stuff
            newHeight.Height = newHeight.Height + 30;
                        
            Point popuPointRelWindow2 = p.TransformToAncestor(w).Transform(new Point(0, 0));

            double newp = Math.Min(((FrameworkElement)w.Content).ActualHeight - popuPointRelWindow2.Y, Math.Max(newHeight.Height, p.MinHeight));
            // The flag is set around the assignment so that a nested call reaching SetPopupHeight
            // during the height change returns at once.
            isSettingsSize = true;
            p.Height = newp;
            isSettingsSize = false;

            UserSettings.Default.LastResourceEmployeePopUpHeight = p.Height;
        }

        /// <summary>
        /// isMassExpanding stays set while the tree is filtered and resized, so per-node expansion
        /// events do not resize the popup one by one.
        /// </summary>
        private void SetFilter(string newText, bool select, bool focus)
        {
            this.isMassExpanding = true;

            if (this.EmployeeFilter.Text != newText)
            {
                // The TextChanged handler is detached during the programmatic text change, so that
                // change does not re-enter SetFilter through EmployeeFilterTextChanged.
                this.EmployeeFilter.TextChanged -= new TextChangedEventHandler(this.EmployeeFilterTextChanged);
                this.EmployeeFilter.Text = newText;
                this.EmployeeFilter.TextChanged += new TextChangedEventHandler(this.EmployeeFilterTextChanged);
            }

            // Passes the box's text, which equals newText at this point; the second argument is
            // always true here.
            employeeTree.SetFilter(this.EmployeeFilter.Text, true, select);
            SetPopupHeight();
            this.isMassExpanding = false;

            if (focus)
            {
                // Focus is queued at SystemIdle priority, so it runs only after the dispatcher's
                // higher-priority pending work.
                DispatchHelper.Invoke(this.Dispatcher, () => { this.EmployeeFilter.Focus(); }, DispatcherPriority.SystemIdle);
            }
        }        

        /// <summary>
        /// Holds the employee, department and branch resolved from the caches for one checked
        /// employee in UpdateEmployeeDescription.
        /// </summary>
        public class EmployeeDescriptionData
        {
            public EmployeeData Employee { get; set; }

            public DepartmentData Department { get; set; }

            public BranchData Branch { get; set; }

            /// <summary>
            /// Joins the lines with a newline between them and none at the start or end. For
            /// example, three lines give "a", newline, "b", newline, "c".
            /// </summary>
            public string GetLongDescriptionAsString(bool showHours)
            {
                string description = string.Empty;
                List<string> lines = GetLongDescription(showHours);

                foreach (string line in lines)
                {
                    description = description + (description != string.Empty ? Environment.NewLine : string.Empty) + line;
                }

                return description;
            }

            /// <summary>
            /// Lines come in the order branch, department, employee. Branch and Department are read
            /// directly, while a null Employee leaves its label with nothing after it.
            /// </summary>
            public List<string> GetLongDescription(bool showHours)
            {
                List<string> lines = new List<string>();
                lines.Add("Filiale: " + Branch.Name);
                lines.Add("Abteilung: " + Department.Name);
                lines.Add("Mitarbeiter: " + (Employee != null ? Employee.ToString() : null));
                return lines;
            }
        }
    }
}
