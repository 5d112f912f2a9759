/*
 * Shows the assignments between employees and activity types of one project task as a tree, and is
 * the shared base for the concrete tree controls. The derived classes build the nodes through
 * InitTreeRootNodes, CreateActivityTypeNode and CreateEmployeeNode, and override ApplyFilter and
 * the per-node ApplyProjectTasksAssignments. Setting a task through SetProjectTask subscribes to
 * its assignment events, resolves its price lists and calls ApplyValues, which first sets node
 * visibility and then the assignment state. A check change goes through
 * EmployeeActivityTypeAssigmentCheckChanged, which edits the task's assignments and reads back the
 * resulting check state, computed recursively over child tasks.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Infragistics.Win.UltraWinTree;
using Prime.Controller;
using Prime.Client.Properties;

namespace Prime.Client.Controls.ProjectTasks
{
    public partial class TreeProjectTaskAssigmentsBase : UserControl
    {
        /// <summary>
        /// Registered once on the tree's appearance collection in the constructor and shared by
        /// every node of that kind; the inactive variant uses the same image with the user's
        /// inactive colour.
        /// </summary>
        private readonly Infragistics.Win.AppearanceBase appearenceActivityType;
        private readonly Infragistics.Win.AppearanceBase appearenceActivityTypeInactive;
        private readonly Infragistics.Win.AppearanceBase appearenceEmployee;

        /// <summary>
        /// True only while EmployeeActivityTypeAssigmentCheckChanged is adding or removing an
        /// assignment, so any call of that method made during that time skips the confirmation
        /// prompt.
        /// </summary>
        private bool hasAskedForUpdateChilds;
        private PriceList internalPriceList;
        /// <summary>
        /// Price lists of the task's child tasks; filled only when the task has children, otherwise
        /// null.
        /// </summary>
        private IList<PriceList> priceLists;

        private ProjectTask projectTask;

        public TreeProjectTaskAssigmentsBase()
        {
            // Written through the auto-property rather than ActivityTypeFilter so that ApplyValues
            // does not run before the tree exists.
            InternalActivityTypeFilter = TreeProjectTaskAssigmentsBaseActivityTypeFilterType.Filter;

            InitializeComponent();

            // Starts empty, so under the Filter mode IsActivityTypeVisible returns false for every
            // activity type until keys are present.
            ActivityTypeFilterList = new SortedList<Guid, object>();

            appearenceEmployee = this.ultraTree.Appearances.Add("Employee");
            appearenceEmployee.Image = Resources.ResourceHelper.ResourceHelper.GetImage("Employee16");

            appearenceActivityType = this.ultraTree.Appearances.Add("ActivityType");
            appearenceActivityType.Image = Resources.ResourceHelper.ResourceHelper.GetImage("ActivityType16");

            appearenceActivityTypeInactive = this.ultraTree.Appearances.Add("ActivityTypeInactive");
            appearenceActivityTypeInactive.Image = Resources.ResourceHelper.ResourceHelper.GetImage("ActivityType16");
            appearenceActivityTypeInactive.ForeColor = UserSettings.Default.ColorInactive;
        }
        /// <summary>
        /// Raised through RaiseRefresh; the container control uses it to make the other tree
        /// re-apply its values.
        /// </summary>
        public event Action RefreshTreeCheckStates;

        public TreeProjectTaskAssigmentsBaseActivityTypeFilterType ActivityTypeFilter
        {
            get { return this.InternalActivityTypeFilter; }
            // Only a real change of mode re-runs ApplyValues, so assigning the same value again
            // costs nothing.
            set
            {
                if (value != this.InternalActivityTypeFilter)
                {
                    this.InternalActivityTypeFilter = value;
                    ApplyValues();
                }
            }
        }

        /// <summary>
        /// Setting this directly changes the mode without refreshing the tree; visibility follows
        /// only at the next ApplyValues.
        /// </summary>
        public TreeProjectTaskAssigmentsBaseActivityTypeFilterType InternalActivityTypeFilter { get; set; }

        public ProjectTask ProjectTask
        {
            get { return this.projectTask; }
            set
            {
                // Passes false, so assigning the task that is already shown does nothing.
                SetProjectTask(value, false);
            }
        }

        private SortedList<Guid, object> ActivityTypeFilterList { get; set; }

        public void ApplyValues()
        {
            // Visibility is set before the assignment pass, so the derived node handlers see the
            // filtered tree.
            ApplyFilter();
            ApplyProjectTasksAssignments();
        }

        /// <summary>
        /// Builds the tree against the given price list; a later SetProjectTask replaces that price
        /// list with the task's resolved one, or with null when the task is null.
        /// </summary>
        public void Init(PriceList priceList)
        {
            this.internalPriceList = priceList;
            InitTree();
        }

        /// <summary>
        /// With forceRefresh true the same task is detached and attached again, which leaves
        /// exactly one subscription per event and reloads the price lists and values.
        /// </summary>
        public void SetProjectTask(ProjectTask value, bool forceRefresh)
        {
            if (this.projectTask != value || forceRefresh)
            {
                // Unsubscribes from the previous task first, so its assignment changes no longer
                // update this tree.
                if (this.projectTask != null)
                {
                    this.projectTask.Assignments.ActivityTypeEmployeeAssignmentAdded -= AssignmentsActivityTypeEmployeeAssignmentAdded;
                    this.projectTask.Assignments.ActivityTypeEmployeeAssignmentRemoved -= AssignmentsActivityTypeEmployeeAssignmentRemoved;
                    this.projectTask.Controller.AfterTaskAssignmentsChanged -= ControllerAfterTaskAssignmentsChanged;
                }

                this.projectTask = value;

                if (this.projectTask != null)
                {
                    this.projectTask.Assignments.ActivityTypeEmployeeAssignmentAdded += AssignmentsActivityTypeEmployeeAssignmentAdded;
                    this.projectTask.Assignments.ActivityTypeEmployeeAssignmentRemoved += AssignmentsActivityTypeEmployeeAssignmentRemoved;
                    this.projectTask.Controller.AfterTaskAssignmentsChanged += ControllerAfterTaskAssignmentsChanged;

                    this.internalPriceList = this.projectTask.PriceListResolved;
                    // GetPriceLists is called only for tasks with children; IsActivityTypeVisible
                    // reads this list only in that same case.
                    this.priceLists = this.projectTask.HasChilds ? this.projectTask.GetPriceLists() : null;
                }
                else
                {
                    this.internalPriceList = null;
                    this.priceLists = null;
                }
                ApplyValues();
            }
        }

        protected void RaiseRefresh()
        {
            if (RefreshTreeCheckStates != null)
            {
                RefreshTreeCheckStates();
            }
        }

        /// <summary>
        /// Returns the (employee id, activity type guid) pairs found in the visible part of the
        /// subtree starting at node.
        /// </summary>
        protected List<KeyValuePair<int, Guid>> GetAssigments(UltraTreeNode node)
        {
            List<KeyValuePair<int, Guid>> list = new List<KeyValuePair<int, Guid>>();

            GetAssigments(node, list);

            return list;
        }

        private void ControllerAfterTaskAssignmentsChanged(object sender, ProjectTask task)
        {
            ApplyProjectTasksAssignments();
        }

        /// <summary>
        /// Each node pairs its own tag with its direct parent's tag. For an activity node A holding
        /// employee node E, visiting A yields nothing because the root has no parent, and visiting
        /// E yields (E.Id, A.Guid). Only one level up is looked at.
        /// </summary>
        private void GetAssigments(UltraTreeNode node, List<KeyValuePair<int, Guid>> list)
        {
            // A hidden node ends the walk for its whole subtree, so filtered-out branches never
            // contribute pairs.
            if (!node.Visible)
            {
                return;
            }
            var employeeData = node.Tag as EmployeeData;
            var activityTypeData = node.Tag as ActivityTypeData;

            if (node.Parent != null)
            {
                if (employeeData == null)
                {
                    employeeData = node.Parent.Tag as EmployeeData;
                }

                if (activityTypeData == null)
                {
                    activityTypeData = node.Parent.Tag as ActivityTypeData;
                }
            }

            if (activityTypeData != null && employeeData != null)
            {
                list.Add(new KeyValuePair<int, Guid>(employeeData.Id, activityTypeData.Guid));
            }

            for (int i = 0; i < node.Nodes.Count; i++)
            {
                GetAssigments(node.Nodes[i], list);
            }
        }

        protected virtual void ApplyFilter()
        {
        }

        protected void ApplyFilterToActivityTypeNode(UltraTreeNode node)
        {
            // The cast throws unless the node's tag is ActivityTypeData, so this must only be
            // called on nodes made by CreateActivityTypeNode.
            var activityTypeData = (ActivityTypeData)node.Tag;

            node.Visible = IsActivityTypeVisible(activityTypeData.Guid);
            // Inactive activity types stay visible when the filter allows them, but are drawn with
            // the inactive colour.
            node.Override.NodeAppearance = activityTypeData.Active ? this.appearenceActivityType : this.appearenceActivityTypeInactive;
        }

        protected void ApplyFilterToEmployeeNode(UltraTreeNode node)
        {
            var employeeData = (EmployeeData)node.Tag;

            node.Visible = IsEmployeeVisible(employeeData.Id);
        }

        protected virtual void ApplyProjectTasksAssignments(UltraTreeNode node)
        {
        }

        protected virtual void ApplyProjectTasksAssignments()
        {
            if (this.projectTask != null)
            {
                // Tree events are switched off while the derived classes set node states, so these
                // programmatic changes do not reach the check-change handlers; they are switched
                // back on at the end.
                this.ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, false);

                this.ultraTree.BeginUpdate();

                for (int i = 0; i < this.ultraTree.Nodes.Count; i++)
                {
                    ApplyProjectTasksAssignments(this.ultraTree.Nodes[i]);
                }

                this.ultraTree.EndUpdate();

                this.ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, true);
            }
        }

        protected void AssignmentsActivityTypeEmployeeAssignmentAdded(object sender, ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
            OnActivityTypeEmployeeAssignmentAdded(assignment);
        }

        protected void AssignmentsActivityTypeEmployeeAssignmentRemoved(object sender, ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
            OnActivityTypeEmployeeAssignmentRemoved(assignment);
        }

        protected UltraTreeNode CreateActivityTypeNode(ActivityTypeData activityType, bool checkBox)
        {
            // Activity type nodes start hidden and only appear once ApplyFilterToActivityTypeNode
            // lets them; employee nodes start visible.
            UltraTreeNode node = new UltraTreeNode
                                     {
                                         Text = activityType.Name,
                                         Tag = activityType,
                                         Visible = false
                                     };
            node.Override.NodeAppearance = this.appearenceActivityType;

            if (checkBox)
            {
                node.Override.NodeStyle = NodeStyle.CheckBox;
            }

            return node;
        }

        protected UltraTreeNode CreateEmployeeNode(EmployeeData employeeData, bool checkBox)
        {
            UltraTreeNode employeeNode = new UltraTreeNode();

            employeeNode.Text = employeeData.GetDisplayName();
            employeeNode.Override.NodeAppearance = this.appearenceEmployee;
            if (checkBox)
            {
                employeeNode.Override.NodeStyle = NodeStyle.CheckBox;
            }
            employeeNode.Tag = employeeData;
            return employeeNode;
        }

        /// <summary>
        /// Handles a pending check change for one employee and activity type. Without a task the
        /// change is cancelled. For a task with children the user must confirm, unless the flag or
        /// the caller's argument says this was already done; a No cancels the change.
        /// </summary>
        protected void EmployeeActivityTypeAssigmentCheckChanged(BeforeCheckEventArgs e, int employeeid, Guid activityTypeGuid, bool internalHasAskedForUpdateChilds)
        {
            if (this.projectTask == null)
            {
                e.Cancel = true;
                return;
            }
            if ((!this.projectTask.HasChilds || this.hasAskedForUpdateChilds) || internalHasAskedForUpdateChilds
                    || MessageBox.Show(this, string.Format(Properties.Resources.ProjectTaskGroupChangeWarnText, "Zuweisung", "ersetzten"),
                        "Zuweisung setzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Held true only for the length of the add or remove and reset right after it.
                this.hasAskedForUpdateChilds = true;
                if (e.NewValue == CheckState.Checked)
                {
                    this.projectTask.Assignments.AddActivityTypeEmployeeAssignment(activityTypeGuid, employeeid);
                }
                else
                {
                    this.projectTask.Assignments.RemoveActivityTypeEmployeeAssignment(activityTypeGuid, employeeid, true);
                }
                this.hasAskedForUpdateChilds = false;

                // The box shows the state read back from the assignments rather than the requested
                // one, so a parent task whose children only partly took the change shows
                // Indeterminate.
                e.NewValue = GetActivityTypeEmployeeCheckState(activityTypeGuid, employeeid);
            }
            else
            {
                e.Cancel = true;
            }

        }

        protected CheckState GetActivityTypeEmployeeCheckState(Guid activityTypeGuid, int employeeId)
        {
            if (this.projectTask != null)
            {
                return (CheckState)GetActivityTypeEmployeeCheckState(activityTypeGuid, employeeId, this.projectTask);
            }
            return CheckState.Unchecked;
        }

        /// <summary>
        /// Returns a CheckState as an int, or -1 when the activity type cannot be assigned to this
        /// task. A leaf returns Checked or Unchecked from its own assignment. A parent combines its
        /// children and ignores -1: child results 1, -1, 1 give Checked; 1 and 0 give
        /// Indeterminate; any Indeterminate child gives Indeterminate at once.
        /// </summary>
        protected int GetActivityTypeEmployeeCheckState(Guid activityTypeGuid, int employeeId, ProjectTask task)
        {
            if (task.ChildNodes.Count == 0)
            {
                if (task.Assignments.CanAddActivityTypeAssignment(activityTypeGuid))
                {
                    var assignment = task.Assignments.GetActivityTypeEmployeeAssignment(activityTypeGuid, employeeId);
                    return assignment != null ? (int)CheckState.Checked : (int)CheckState.Unchecked;
                }

                return -1;
            }

            int checkstate = -1;
            for (int i = 0; i < task.ChildNodes.Count; i++)
            {
                var check = GetActivityTypeEmployeeCheckState(activityTypeGuid, employeeId, task.ChildNodes[i]);
                if (check == (int)CheckState.Indeterminate)
                {
                    return (int)CheckState.Indeterminate;
                }
                if (check > -1)
                {
                    if (checkstate > -1)
                    {
                        if (check != checkstate)
                        {
                            return (int)CheckState.Indeterminate;
                        }
                    }
                    else
                    {
                        checkstate = check;
                    }
                }
            }
            // When no child reports a state, because all returned -1 or there were none to read,
            // the result is Unchecked, not -1.
            return checkstate > -1 ? checkstate : (int)CheckState.Unchecked;
        }

        protected virtual void InitTree()
        {
            // BeginUpdate and EndUpdate wrap the clear and rebuild, so the tree is redrawn once.
            this.ultraTree.BeginUpdate();

            this.ultraTree.Nodes.Clear();

            InitTreeRootNodes();

            this.ultraTree.EndUpdate();
        }

        protected virtual void InitTreeRootNodes()
        {
        }

        protected bool IsActivityTypeVisible(Guid activityTypeGuid)
        {
            if (this.projectTask == null)
            {
                return false;
            }
            // ProjectTask shows only types assigned to the task; PriceList and PriceListAssigned
            // show types active in the task's price list or, for a task with children, in any
            // child's price list; Filter shows only keys in ActivityTypeFilterList. Any other mode
            // shows every type.
            switch (InternalActivityTypeFilter)
            {
                case TreeProjectTaskAssigmentsBaseActivityTypeFilterType.ProjectTask:
                    return this.projectTask.Assignments.IsActivityTypeAssigned(activityTypeGuid);
                case TreeProjectTaskAssigmentsBaseActivityTypeFilterType.PriceList:
                case TreeProjectTaskAssigmentsBaseActivityTypeFilterType.PriceListAssigned:
                    // Aktivitätsart ist in der aktueller Preisliste enthalten
                    if (this.internalPriceList != null && this.internalPriceList.IsActivityTypeActive(activityTypeGuid))
                    {
                        return true;
                    }

                    if (this.projectTask.HasChilds)
                    {
                        // Aktivitätsart ist in den Preislisten der unterliegenden Vorgängen vorhanden
                        for (int i = 0; i < this.priceLists.Count; i++)
                        {
                            if (this.priceLists[i].IsActivityTypeActive(activityTypeGuid))
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                case TreeProjectTaskAssigmentsBaseActivityTypeFilterType.Filter:
                    return this.ActivityTypeFilterList.ContainsKey(activityTypeGuid);
            }
            return true;
        }

        protected bool IsEmployeeVisible(int employeeId)
        {
            if (this.projectTask == null)
            {
                return false;
            }
            // Employees are filtered only in the ProjectTask mode, by assignment to the task, and
            // in PriceListAssigned, by membership in the project team. PriceList, Filter and any
            // other mode show every employee.
            switch (InternalActivityTypeFilter)
            {
                case TreeProjectTaskAssigmentsBaseActivityTypeFilterType.ProjectTask:
                    return this.projectTask.Assignments.IsEmployeeAssigned(employeeId);
                case TreeProjectTaskAssigmentsBaseActivityTypeFilterType.PriceListAssigned:
                    // Mitabeiter ist im Projektteam zugeordnet
                    return projectTask.Controller.ProjectAssignmentsController.IsEmployeeAssigned(this.projectTask.ProjectId, employeeId);
            }
            return true;
        }

        /// <summary>
        /// Empty hooks that derived classes override to update nodes when the task's assignments
        /// change.
        /// </summary>
        protected virtual void OnActivityTypeEmployeeAssignmentAdded(ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
        }

        protected virtual void OnActivityTypeEmployeeAssignmentRemoved(ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
        }

    }
}
