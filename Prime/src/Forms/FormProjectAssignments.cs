/*
 * Projects and employees are loaded on a background worker when the dialog opens, and the UI is
 * filled once the worker finishes. OnBackgroundWorkerDoWork builds the controller and the employee
 * list. OnBackgroundWorkerRunCompleted fills the project combo and only then wires the events.
 * Choosing a project rebuilds the employee check list. Checking an employee adds or removes the
 * assignment in the controller, and the selected row drives the can-book box. The filling flag
 * separates changes made by the code from changes made by the user. OnSave and OnClosed branch on
 * whether taskAssignments is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Assigns employees to projects through a ProjectAssignmentsController. Opened for a tree
    /// item, it loads (and locks) the item's projects, offers the item's employees and saves the
    /// changes on the server; the locks are given back on close. Opened from the project tasks
    /// dialog, it edits a copy of that dialog's assignments and hands them back on OK, and the
    /// tasks dialog saves them with the project.
    /// </summary>
    public partial class FormProjectAssignments : BaseDialog
    {
        /// <summary>
        /// Null when the dialog is opened from the tasks dialog; EmployeeIds accepts a null item
        /// and then offers all active employees.
        /// </summary>
        private readonly PrimeStructureDescription structureItem;
        /// <summary>
        /// Set only by the tasks-dialog constructor; being non-null is what selects that mode in
        /// DoWork, OnSave and OnClosed.
        /// </summary>
        private readonly ProjectAssignmentsController taskAssignments;
        /// <summary>
        /// Created on the worker thread, so it is null until DoWork has run; HasChanges and
        /// OnClosed check for that.
        /// </summary>
        private ProjectAssignmentsController controller;
        /// <summary>
        /// The offered employees in display order; the same list is used for every project in the
        /// combo.
        /// </summary>
        private List<EmployeeData> employees = new List<EmployeeData>();
        /// <summary>
        /// True while the code itself fills the list or sets the can-book box, so the check
        /// handlers do not write those values back into the controller.
        /// </summary>
        private bool filling;

        public FormProjectAssignments(PrimeStructureDescription structureItem)
        {
            InitializeComponent();
            this.structureItem = structureItem;
            AskForSaveOnClose = true;
        }

        public FormProjectAssignments(ProjectTaskController projectTaskController)
        {
            InitializeComponent();
            taskAssignments = projectTaskController.ProjectAssignmentsController;
            // In this mode OnSave only copies the changes into the tasks dialog's controller, so
            // there is no separate Apply step.
            ShowButtonApply = false;
        }

        protected override bool HasChanges
        {
            get { return controller != null && controller.HasChanges; }
        }

        private int UserId
        {
            get { return CacheManager.Instance.UserInfo.Id; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunBackgroundWorker();
        }

        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (taskAssignments != null)
                {
                    controller = taskAssignments.Clone();
                }
                else
                {
                    controller = new ProjectAssignmentsController(null, WebServiceCache.ProjectService);
                    controller.Init(CacheManager.Instance.EmployeeCache.GetDictionary(), CacheManager.Instance.PrimeSettings.GetInternalData(), CacheManager.Instance.GetAllCurrentEmployeeContractSettings());
                    controller.SelectedProjectIds = ProjectIds(structureItem, CacheManager.Instance.ProjectCache.GetAll());
                    controller.LoadProjects(UserId);
                }
                // EmployeeIds draws its ids from controller.Employees.Values, so every dictionary
                // lookup finds its employee and the name order is kept.
                employees = EmployeeIds(structureItem, controller.Employees.Values).Select(id => controller.Employees[id]).ToList();
                // Reached only when loading succeeded; after an exception the base work step is
                // skipped.
                base.OnBackgroundWorkerDoWork(sender, e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // One newly invalid lock gets the singular message and more than one get the
                // plural; projects listed in InvalidLocks are left out of the combo below.
                if (controller.NewInvalidCount > 0)
                    MessageBox.Show(this, controller.NewInvalidCount == 1 ? controller.InvalidLockMessage : controller.InvalidLocksMessage, "Gesperrte Projekte", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                comboBoxProject.DisplayMember = "Name";
                foreach (Prime.Entities.Project project in controller.Projects.Values.Where(p => !controller.InvalidLocks.Contains(p.Id)).OrderBy(p => p.Name))
                    comboBoxProject.Items.Add(project);
                // Events are wired after the combo is filled, so setting SelectedIndex to 0 below
                // is the first call that runs FillEmployees.
                comboBoxProject.SelectedIndexChanged += (s, args) => FillEmployees();
                checkedListBoxEmployees.ItemCheck += OnEmployeeItemCheck;
                checkedListBoxEmployees.SelectedIndexChanged += (s, args) => ApplySelectedAssignment();
                checkBoxCanBook.CheckedChanged += OnCanBookCheckedChanged;
                // The setCheck argument is ignored; any controller change only refreshes the
                // dialog buttons.
                controller.UpdateControls += setCheck => UpdateDialogButtons();
                if (comboBoxProject.Items.Count > 0)
                    comboBoxProject.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // Runs even when setting up the controls failed.
            base.OnBackgroundWorkerRunCompleted(sender, e);
        }

        /// <summary>
        /// The projects of the item: its project, the projects of its customer, or all active
        /// projects when the item is an employee, department or branch.
        /// </summary>
        public static List<int> ProjectIds(PrimeStructureDescription item, IEnumerable<ProjectData> projects)
        {
            // A ProjectId of 7 gives [7], even if that project is hidden or inactive. With a
            // CustomerId of 3, only visible active projects of customer 3 are returned; a
            // CustomerId of 0 or less returns all visible active projects.
            if (item.ProjectId > 0)
                return new List<int> { item.ProjectId };
            return projects.Where(p => !p.IsHidden && p.IsActive && (item.CustomerId <= 0 || p.CustomerId == item.CustomerId)).Select(p => p.Id).ToList();
        }

        /// <summary>
        /// The employees offered: the item's employee, the active employees of its department, or
        /// all active employees; sorted by name.
        /// </summary>
        public static List<int> EmployeeIds(PrimeStructureDescription item, IEnumerable<EmployeeData> employees)
        {
            // The result is the single matching id even if that employee is inactive, and an empty
            // list if the id is not present.
            if (item != null && item.EmployeeId > 0)
                return employees.Where(e => e.Id == item.EmployeeId).Select(e => e.Id).ToList();
            return employees.Where(e => e.IsAktiv && (item == null || item.DepartmentId <= 0 || e.DepartmentId == item.DepartmentId))
                .OrderBy(e => e.Nachname).ThenBy(e => e.Vorname).Select(e => e.Id).ToList();
        }

        private Prime.Entities.Project SelectedProject
        {
            get { return comboBoxProject.SelectedItem as Prime.Entities.Project; }
        }

        private void FillEmployees()
        {
            // Without this flag, adding the pre-checked items could reach OnEmployeeItemCheck and
            // call AddEmployee for assignments that already exist.
            filling = true;
            checkedListBoxEmployees.Items.Clear();
            if (SelectedProject != null)
            {
                foreach (EmployeeData employee in employees)
                    checkedListBoxEmployees.Items.Add(new EmployeeItem(employee), controller.IsEmployeeAssigned(SelectedProject.Id, employee.Id));
            }
            filling = false;
            // Clear drops the selection, so this disables and unchecks the can-book box until a
            // row is selected.
            ApplySelectedAssignment();
        }

        private void OnEmployeeItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (filling || SelectedProject == null)
                return;
            int employeeId = ((EmployeeItem)checkedListBoxEmployees.Items[e.Index]).Employee.Id;
            // ItemCheck fires before the check state changes, so NewValue carries the state the
            // user is asking for.
            if (e.NewValue == CheckState.Checked)
                controller.AddEmployee(SelectedProject.Id, employeeId);
            else
                controller.RemoveEmployee(SelectedProject.Id, employeeId);
            // Deferred so that the can-book box is refreshed after the check has been applied and
            // the assignment exists or is gone.
            BeginInvoke(new Action(ApplySelectedAssignment));
        }

        private ProjectEmployeeAssignment SelectedAssignment
        {
            get
            {
                var item = checkedListBoxEmployees.SelectedItem as EmployeeItem;
                // Null when no row or no project is selected; ApplySelectedAssignment enables the
                // can-book box only when this is not null.
                return item != null && SelectedProject != null ? controller.GetEmployeeAssignment(SelectedProject.Id, item.Employee.Id) : null;
            }
        }

        private void ApplySelectedAssignment()
        {
            filling = true;
            ProjectEmployeeAssignment assignment = SelectedAssignment;
            checkBoxCanBook.Enabled = assignment != null;
            checkBoxCanBook.Checked = assignment != null && assignment.CanBookProject;
            filling = false;
            UpdateDialogButtons();
        }

        private void OnCanBookCheckedChanged(object sender, EventArgs e)
        {
            ProjectEmployeeAssignment assignment = SelectedAssignment;
            // The filling guard stops the value that ApplySelectedAssignment has just loaded from
            // being written straight back.
            if (!filling && assignment != null)
                assignment.CanBookProject = checkBoxCanBook.Checked;
        }

        protected override bool OnSave()
        {
            try
            {
                // Nothing is sent when nothing changed, but the save still counts as successful.
                if (!HasChanges)
                    return true;
                if (taskAssignments != null)
                {
                    // No server call in this mode; the tasks dialog saves the copied assignments
                    // with the project.
                    taskAssignments.UpdateByNewController(controller);
                    return base.OnSave();
                }
                Tuple<bool, Prime.Messaging.ProjectAssignmentsUpdateRequest> request = controller.GetUpdateRequest();
                // When Item1 is false, nothing is sent, but the changes are still accepted below.
                if (request.Item1)
                {
                    request.Item2.UserId = UserId;
                    // Only projects whose lock result holds a guid are sent, each paired with its
                    // project id.
                    request.Item2.LockGuid = controller.LockResult.Where(l => l.Value.LockGuid.HasValue)
                        .Select(l => new TupleIntGuid(l.Key, l.Value.LockGuid.Value)).ToList();
                    WebServiceCache.ProjectService.UpdateProjectAssignments(request.Item2);
                    // The cache is updated only after the service call returns; if that call
                    // throws, AcceptChanges is skipped and OnSave returns false.
                    CacheManager.Instance.UpdateProjectAssignments(request.Item2);
                }
                controller.AcceptChanges();
                return base.OnSave();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// Gives back the locks this dialog holds.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                if (taskAssignments == null && controller != null)
                {
                    // Only locks recorded for the current user are released; the tasks-dialog mode
                    // skips this step.
                    foreach (var lockResult in controller.LockResult.Where(l => l.Value.UserId == UserId))
                        WebServiceCache.ProjectService.UnlockProject(lockResult.Key, UserId);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// An employee in the list, shown by name.
        /// </summary>
        private class EmployeeItem
        {
            public EmployeeItem(EmployeeData employee) { Employee = employee; }

            public EmployeeData Employee { get; private set; }

            /// <summary>
            /// Shown as "last name, first name", matching the sort order used in EmployeeIds.
            /// </summary>
            public override string ToString() { return Employee.Nachname + ", " + Employee.Vorname; }
        }
    }
}
