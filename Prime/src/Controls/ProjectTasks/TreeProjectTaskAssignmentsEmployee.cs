/*
 * Shows a four-level check tree of branches, departments, active employees and the activity types
 * assigned to each employee, and mirrors the current project task's activity-type/employee
 * assignments as check states. Each activity node is also kept in a lookup keyed by employee node
 * key plus activity Guid, so the assignment change overrides can refresh one node and its
 * ancestors. Check clicks are cancelled in BeforeCheck and turned into adding or removing
 * assignments. AfterCheck and the filter then recompute parent states bottom-up from visible
 * children. Tree events are switched off around programmatic state changes so they are not taken
 * as user clicks.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Controls.ProjectTasks
{
    public class TreeProjectTaskAssignmentsEmployee : TreeProjectTaskAssigmentsBase
    {
        /// <summary>
        /// Raised with false before a check click is handled and with true afterwards, also when
        /// the click is refused.
        /// </summary>
        public event SetEnabledDelegate SetEnabled;

        /// <summary>
        /// InitTreeRootNodes reads this flag, so it must be set before the roots are built to
        /// affect them.
        /// </summary>
        private bool expandBranches = true;
        private readonly ActivitySorter activitySortComparer;
        /// <summary>
        /// Activity nodes keyed as employee node key + activity Guid text, e.g. "E_7" + G.
        /// OnActivityTypeEmployeeAssignmentAdded and OnActivityTypeEmployeeAssignmentRemoved
        /// rebuild the same key.
        /// </summary>
        private readonly SortedList<string, UltraTreeNode> nodes;
        private IContainer components;

        #region Constructors
        public TreeProjectTaskAssignmentsEmployee()
        {
            InitializeComponent();

            this.activitySortComparer = new ActivitySorter();

            ultraTree.Override.Sort = SortType.Ascending;
            ultraTree.NodeLevelOverrides[0].NodeAppearance.Image = Resources.ResourceHelper.ResourceHelper.GetImage("Branch16");
            ultraTree.NodeLevelOverrides[1].NodeAppearance.Image = Resources.ResourceHelper.ResourceHelper.GetImage("Department16");
            // Level 3 holds the activity nodes, which are ordered by OrderNr rather than by text.
            ultraTree.NodeLevelOverrides[3].SortComparer = this.activitySortComparer;
            ultraTree.BeforeCheck += UltraTreeBeforeCheck;
            ultraTree.AfterCheck += UltraTreeAfterCheck;

            nodes = new SortedList<string, UltraTreeNode>();
        }
        #endregion

        #region Properties
        public bool ExpandBranches
        {
            get { return this.expandBranches; }
            // Setting true expands the current branch nodes; setting false leaves them as they
            // are.
            set
            {
                this.expandBranches = value;
                if (value)
                {
                    for (int i = 0; i < ultraTree.Nodes.Count; i++)
                        ultraTree.Nodes[i].Expanded = true;
                }
            }
        }
        #endregion

        #region Methods

        #region Overrides
        /// <summary>
        /// Visibility is decided bottom-up. An employee the base filter keeps stays visible only if
        /// at least one of its activity nodes does. A department stays visible only if one of its
        /// employees does, and a branch only if one of its departments does. An employee with no
        /// activity nodes is therefore always hidden.
        /// </summary>
        protected override void ApplyFilter()
        {
            ultraTree.BeginUpdate();
            ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, false);

            var nodeCol1 = ultraTree.Nodes;
            for (var i = 0; i < nodeCol1.Count; i++)
            {
                bool firstLevelVisible = false;

                var nodeCol2 = nodeCol1[i].Nodes;
                for (var j = 0; j < nodeCol2.Count; j++)
                {
                    bool secondLevelVisible = false;

                    var nodeCol3 = nodeCol2[j].Nodes;
                    for (var k = 0; k < nodeCol3.Count; k++)
                    {
                        bool thirdLevelVisible = false;

                        this.ApplyFilterToEmployeeNode(nodeCol3[k]);
                        // A hidden employee's activities are not filtered, and thirdLevelVisible
                        // stays false.
                        if (nodeCol3[k].Visible)
                        {
                            var nodeCol4 = nodeCol3[k].Nodes;
                            for (var l = 0; l < nodeCol4.Count; l++)
                            {
                                ApplyFilterToActivityTypeNode(nodeCol4[l]);

                                thirdLevelVisible = thirdLevelVisible || nodeCol4[l].Visible;
                            }
                        }
                        // Check state is recomputed before the employee's visibility is set. The
                        // call also updates the department and branch above.
                        ApplyEmployeeNodeCheckState(nodeCol3[k]);
                        nodeCol3[k].Visible = thirdLevelVisible;

                        secondLevelVisible = secondLevelVisible || thirdLevelVisible;
                    }
                    nodeCol2[j].Visible = secondLevelVisible;

                    firstLevelVisible = firstLevelVisible || secondLevelVisible;
                }
                nodeCol1[i].Visible = firstLevelVisible;
            }
            ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, true);
            ultraTree.EndUpdate();
        }

        /// <summary>
        /// Does nothing without a project task. Otherwise it walks every employee node at depth
        /// three, refreshes its activity children, then refreshes the employee and its ancestors.
        /// </summary>
        protected override void ApplyProjectTasksAssignments()
        {
            if (this.ProjectTask != null)
            {
                ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, false);
                ultraTree.BeginUpdate();
                for (var i = 0; i < ultraTree.Nodes.Count; i++)
                {
                    for (var j = 0; j < ultraTree.Nodes[i].Nodes.Count; j++)
                    {
                        for (var k = 0; k < ultraTree.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            ApplyProjectTasksAssignments(ultraTree.Nodes[i].Nodes[j].Nodes[k]);
                            ApplyEmployeeNodeCheckState(ultraTree.Nodes[i].Nodes[j].Nodes[k]);
                        }
                    }
                }
                ultraTree.EndUpdate();
                ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, true);
            }
        }

        /// <summary>
        /// Each activity child's state comes from GetActivityTypeEmployeeCheckState for this
        /// employee. The employee's own state is left to the caller.
        /// </summary>
        protected override void ApplyProjectTasksAssignments(UltraTreeNode node)
        {
            var employee = (EmployeeData)node.Tag;

            for (var i = 0; i < node.Nodes.Count; i++)
            {
                var empNode = node.Nodes[i];
                //Aktivität => Einzelne Nodes mit Häkchen versehen, falls schon zugewiesen
                var actData = (ActivityTypeData)empNode.Tag;
                node.Nodes[i].CheckedState = GetActivityTypeEmployeeCheckState(actData.Guid, employee.Id);
            }
        }

        /// <summary>
        /// Only active, non-hidden branches and departments are added, each department under the
        /// branch matching its BranchId. Active employees go under their department. Each pass
        /// scans the full department and employee caches.
        /// </summary>
        protected override void InitTreeRootNodes()
        {
            UltraTreeNode nodeBranch, nodeDepartment, nodeEmployee;

            foreach (var branchData in Caching.CacheManager.Instance.BranchCache.GetAll())
            {
                if (branchData.ItemActive && !branchData.IsHidden)
                {
                    nodeBranch = ultraTree.Nodes.Add("B_" + branchData.Id.ToString(), branchData.Name);
                    nodeBranch.Override.NodeStyle = NodeStyle.CheckBoxTriState;
                    nodeBranch.Tag = branchData;

                    if (expandBranches)
                        nodeBranch.Expanded = true;

                    foreach (var departmentData in Caching.CacheManager.Instance.DepartmentCache.GetAll())
                    {
                        if (departmentData.ItemActive && !departmentData.IsHidden && branchData.Id == departmentData.BranchId)
                        {
                            nodeDepartment = nodeBranch.Nodes.Add("D_" + departmentData.Id.ToString(), departmentData.Name);
                            nodeDepartment.Override.NodeStyle = NodeStyle.CheckBoxTriState;
                            nodeDepartment.Tag = departmentData;

                            foreach (var empData in Caching.CacheManager.Instance.EmployeeCache.GetAll())
                            {
                                if (empData.DepartmentId == departmentData.Id && empData.ItemActive)
                                {
                                    nodeEmployee = CreateEmployeeNode(empData, true);
                                    // The key must be set before InitEmployeeNode, which prefixes
                                    // the activity lookup keys with it.
                                    nodeEmployee.Key = "E_" + empData.Id.ToString();
                                    nodeEmployee.Expanded = false;
                                    nodeDepartment.Nodes.Add(nodeEmployee);
                                    InitEmployeeNode(nodeEmployee);
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void OnActivityTypeEmployeeAssignmentAdded(ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
            // Matches the key written in InitEmployeeNode; pairs without a node are skipped.
            nodes.TryGetValue("E_" + assignment.EmployeeId.ToString() + assignment.ActivityTypeGuid.ToString(), out var node);
            if (node != null)
            {
                // Events are off so setting the state does not fire BeforeCheck or AfterCheck as a
                // user click.
                ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, false);
                node.CheckedState = GetActivityTypeEmployeeCheckState(assignment.ActivityTypeGuid, assignment.EmployeeId);
                ApplyEmployeeNodeCheckState(node.Parent);
                ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, true);
            }
            base.OnActivityTypeEmployeeAssignmentAdded(assignment);
        }

        protected override void OnActivityTypeEmployeeAssignmentRemoved(ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
            nodes.TryGetValue("E_" + assignment.EmployeeId.ToString() + assignment.ActivityTypeGuid.ToString(), out var node);
            if (node != null)
            {
                ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, false);
                node.CheckedState = GetActivityTypeEmployeeCheckState(assignment.ActivityTypeGuid, assignment.EmployeeId);
                ApplyEmployeeNodeCheckState(node.Parent);
                ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, true);
            }
            base.OnActivityTypeEmployeeAssignmentRemoved(assignment);
        }
        #endregion

        #region Privates
        /// <summary>
        /// Uses the same rule as the activity type tree: an indeterminate visible child wins, zero
        /// checked gives unchecked, all visible checked gives checked, otherwise indeterminate. For
        /// an employee or department node it then repeats on the parent, so one call on an employee
        /// also updates the department and branch, and the branch (BranchData tag) ends the chain.
        /// Example: a department with employees checked, checked, unchecked becomes indeterminate,
        /// and its branch follows.
        /// </summary>
        private static void ApplyEmployeeNodeCheckState(UltraTreeNode node)
        {
            UltraTreeNode subNode;
            var stateChecked = 0;
            var visibleChilds = 0;
            var stateIndeterminateDetected = false;
            for (var i = 0; i < node.Nodes.Count; i++)
            {
                subNode = node.Nodes[i];
                if (subNode.Visible)
                {
                    visibleChilds++;
                    if (subNode.CheckedState == CheckState.Indeterminate)
                    {
                        node.CheckedState = CheckState.Indeterminate;
                        stateIndeterminateDetected = true;
                        break;
                    }
                    if (subNode.CheckedState == CheckState.Checked)
                        stateChecked++;
                }
            }

            if (!stateIndeterminateDetected)
            {
                if (stateChecked == 0)
                {
                    node.CheckedState = CheckState.Unchecked;
                }
                else if (stateChecked == visibleChilds)
                {
                    node.CheckedState = CheckState.Checked;
                }
                else
                {
                    node.CheckedState = CheckState.Indeterminate;
                }
            }
            if (node.Tag is EmployeeData || node.Tag is DepartmentData)
                ApplyEmployeeNodeCheckState(node.Parent);
        }

        private void InitEmployeeNode(UltraTreeNode node)
        {
            var empData = (EmployeeData)node.Tag;
            //alle Aktivitäten die dem Mitarbeiter zugewiesen sind laden
            var assignmentData = Caching.CacheManager.Instance.EmployeeActivityTypeAssignmentCache.Get1(empData.Id);
            foreach (var item in assignmentData)
            {
                var actData = Caching.CacheManager.Instance.ActivityTypeCache.Get(item.ActivityTypeGuid);
                var aktNode = CreateActivityTypeNode((ActivityTypeData)actData.Clone(), true);
                node.Nodes.Add(aktNode);
                // SortedList.Add throws on a key already present, so an employee may hold each
                // activity type only once in the assignment cache.
                nodes.Add(node.Key + actData.Guid.ToString(), aktNode);
            }
        }

        /// <summary>
        /// An activity node refreshes its employee and everything above it. A higher node refreshes
        /// from its own children and then upward.
        /// </summary>
        private void UltraTreeAfterCheck(object sender, NodeEventArgs e)
        {
            // Events are off so the state changes made here do not fire the check handlers again.
            ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, false);
            if (e.TreeNode.Tag is ActivityTypeData)
            {
                ApplyEmployeeNodeCheckState(e.TreeNode.Parent);
            }
            else if (e.TreeNode.Tag is EmployeeData || e.TreeNode.Tag is DepartmentData || e.TreeNode.Tag is BranchData)
            {
                ApplyEmployeeNodeCheckState(e.TreeNode);
            }
            ultraTree.EventManager.SetEnabled(EventGroups.AllEvents, true);
        }

        private void UltraTreeBeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            // The finally block re-enables after every path, including both early returns.
            SetEnabled?.Invoke(false);
            try
            {
                if (this.ProjectTask == null)
                {
                    e.Cancel = true;
                    return;
                }
                if (this.ProjectTask.HasChilds)
                {
                    // A task with children needs an explicit Yes; No is the default button.
                    var result = MessageBox.Show(this, string.Format(Properties.Resources.ProjectTaskGroupChangeWarnText, "Zuweisung", "ersetzten"), "Zuweisung setzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                var data = GetAssigments(e.TreeNode);
                // The click never toggles the node itself; the visible state is set again from the
                // assignments.
                e.Cancel = true;

                // A checked node means the click removes its assignments; an unchecked or
                // indeterminate node means it adds them.
                if (e.TreeNode.CheckedState == CheckState.Checked)
                {
                    this.ProjectTask.Assignments.RemoveActivityTypeEmployeeAssignments(data, true);
                }
                else
                {
                    this.ProjectTask.Assignments.AddActivityTypeEmployeeAssignments(data);
                }
            }
            finally
            {
                SetEnabled?.Invoke(true);
            }
        }
        #endregion

        #region Private Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var treeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            var override1 = new Infragistics.Win.UltraWinTree.Override();

            ((ISupportInitialize)(this.ultraTree)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTree
            // 
            override1.ItemHeight = 18;
            this.ultraTree.ColumnSettings.RootColumnSet = treeColumnSet1;
            this.ultraTree.Override = override1;
            // 
            // TreeProjectTaskAssignmentsEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TreeProjectTaskAssignmentsEmployee";
            ((ISupportInitialize)(this.ultraTree)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Orders activity nodes by OrderNr. Both arguments must be tree nodes tagged with
        /// ActivityTypeData, or the casts throw.
        /// </summary>
        private class ActivitySorter : IComparer
        {
            public int Compare(Object x, Object y)
            {
                var nodeX = (UltraTreeNode)x;
                var nodeY = (UltraTreeNode)y;

                var actX = (ActivityTypeData)nodeX.Tag;
                var actY = (ActivityTypeData)nodeY.Tag;
                // Equal OrderNr values give 0, leaving such nodes' order to the tree.
                return actX.OrderNr.CompareTo(actY.OrderNr);
            }
        }

        public delegate void SetEnabledDelegate(bool enabled);

        #endregion
        #endregion
        #endregion

    }
}
