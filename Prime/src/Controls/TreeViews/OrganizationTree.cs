/*
 * Builds a tree whose only root is a branch folder and resolves string keys such as "Employee_42"
 * to nodes in it by walking down from that root, loading children on demand. GetNodeDetail splits
 * the key at underscores and sends the command part to a resolver. Each resolver first resolves
 * its parent level (branch, department, employee list, employee), reading parent ids from the
 * CacheManager caches, then looks up its own child under that node. Resolvers return a pair whose
 * first item is the node; where this code builds the pair, the second is the parent node or null.
 * When getParent is true and the exact node cannot be found, the nearest ancestor that can be
 * resolved is returned instead. Initialize must run before any lookup, because the resolvers read
 * the root at index 0 of the children.
 */
using System;
using Prime.Client.Caching;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.Controls.TreeViews.Nodes.OrganizationTree;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews
{
    /// <summary>
    ///     User control to show the organization tree
    /// </summary>
    public class OrganizationTree : TreeBase
    {
        /// <summary>
        ///     Initializes the control
        /// </summary>
        public void Initialize()
        {
            CanExecute = true;
            Init(true);
            // The cast sits outside any try block, so a menu that is not a ContextMenu throws out
            // of Initialize.
            ContextMenu = (System.Windows.Controls.ContextMenu)App.MyMainWindow.MenuManager.GetContextMenu("Main");
            ReRaiseSelectedChanged = true;
            // Runs last, after Init has set up the base control, so the root node is added to a
            // control that is ready for it.
            InitializeRootNodes();
        }


        /// <summary>
        ///     Initializes the Root Nodes of this selection control
        /// </summary>
        public void InitializeRootNodes()
        {
            try
            {
                // Events are switched off before the selection and children are cleared, so those
                // changes raise no handlers; they are switched on again only at the end of a
                // successful rebuild.
                RegisterActualEvents(false);
                if (SelectedNode != null)
                {
                    // The selection is cleared before the children are removed.
                    ClearSelection();
                }
                ClearChilds();

                var branchListItem = new TreeViewItemBase(new BranchFolder(), true, true, true)
                {
                    ListKey = "Branch"
                };
                // Loads the branch children up front so that branch keys can be resolved as soon
                // as the tree is built.
                branchListItem.EnsureChildsLoaded(true);

                // The root is stored as the first child; GetRootNode and GetBranchNode read it
                // from index 0.
                GetChildrenData().Add(branchListItem);
                RegisterActualEvents(true);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

       
        /// <summary>
        /// Example: "Employee_42" gives command "Employee" and extension "42", and "BranchList"
        /// gives an empty extension. Only the text between the first and second underscore becomes
        /// the extension, so "A_B_C" yields "B". An unknown command, or any exception (for example
        /// a null key), yields null.
        /// </summary>
        protected override Tuple<TreeViewItemBase, TreeViewItemBase> GetNodeDetail(string key, bool getParent)
        {
            try
            {
                string[] keyList = key.Split('_');
                string command = keyList.Length > 0 ? keyList[0] : key;
                string commandExtension = keyList.Length > 1 ? keyList[1] : string.Empty;

                switch (command)
                {
                    case "BranchList":
                        return GetRootNode();
                    case "Branch":
                        return GetBranchNode(commandExtension, getParent);
                    case "Department":
                        return GetDepartmentNode(commandExtension, getParent);

                    case "Employee":
                        return GetEmployeeNode(commandExtension, getParent);
                    case "EmployeeList":
                        return GetEmployeeListNode(commandExtension, getParent);

                    case "EmployeeActivityTypeAssignmentList":
                        return GetEmployeeActivityListNode(commandExtension, getParent);
                    case "EmployeeActivityTypeAssignment":
                        return GetEmployeeActivityNode(commandExtension, getParent);

                    case "EmployeeCalender":
                        return GetEmployeeCalenderNode(commandExtension, getParent);

                    case "EmployeeCalenderDetail":
                        return GetEmployeeCalenderNodeDetail(commandExtension, getParent);

                    // Both commands share one resolver, which is given the command so it can
                    // choose the parent type and the child key.
                    case "DepartmentAssignment":
                    case "EmployeeAssignment":
                        return GetAssignmentListNode(command, commandExtension, getParent);

                    case "ProjectRefEmployee":
                        return GetAssignmentNode(commandExtension, getParent);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        /// <summary>
        /// Returns the root with no second item, or null if the tree has not been initialized.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetRootNode()
        {
            try
            {
                return GetChildrenData().Count > 0
                    ? new Tuple<TreeViewItemBase, TreeViewItemBase>(GetChildrenData()[0], null)
                    : null;
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }


        /// <summary>
        /// A branch with id 3 is looked up as the child keyed "_3" under the root. If it is missing
        /// and getParent is true, the root itself is returned as the nearest ancestor.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetBranchNode(string branchString, bool getParent)
        {
            try
            {
                if (GetChildrenData().Count > 0)
                {
                    GetChildrenData()[0].EnsureChildsLoaded(true);
                    var item = GetChild("_" + branchString, GetChildrenData()[0].Children, GetChildrenData()[0], true);
                    if (item != null)
                        return item;

                    if (getParent)
                        return GetRootNode();

                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        private Tuple<TreeViewItemBase, TreeViewItemBase> GetDepartmentNode(string keyExtension, bool getParent)
        {
            try
            {
                // A non-numeric extension makes int.Parse throw; the catch handles it and the
                // method returns null.
                int departmentID = int.Parse(keyExtension);
                DepartmentData departmentData = CacheManager.Instance.DepartmentCache.Get(departmentID);

                if (departmentData != null)
                {
                    // The branch is resolved with getParent false so that Item1 is the branch
                    // itself and never the root fallback; otherwise the department would be
                    // searched for among the root's children.
                    var item = GetBranchNode(departmentData.BranchId.ToString(), false);
                    if (item != null && item.Item1 != null)
                    {
                        item.Item1.EnsureChildsLoaded(true);
                        var child = GetChild("_" + keyExtension, item.Item1.Children, item.Item1, true);
                        if (child != null)
                            return child;
                    }

                    // The fallback is the department's branch, or the root if the branch is
                    // missing too.
                    if (getParent)
                        return GetBranchNode(departmentData.BranchId.ToString(), true);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        /// <summary>
        /// The extension is a department id. The list is the child with the fixed key
        /// "EmployeeList" under that department, and if it is missing the department is the
        /// fallback.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetEmployeeListNode(string departmentString, bool getParent)
        {
            try
            {
                var item = GetDepartmentNode(departmentString, false);
                if (item != null && item.Item1 != null)
                {
                    item.Item1.EnsureChildsLoaded(true);
                    var child = GetChild("EmployeeList", item.Item1.Children, item.Item1, false);
                    if (child != null)
                        return child;
                }

                if (getParent)
                    return GetDepartmentNode(departmentString, true);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }


        /// <summary>
        /// Example: employee 42 in department 5 resolves department 5 under its branch, then that
        /// department's "EmployeeList" node, then the child "_42" inside it. An employee missing
        /// from the cache returns null even when getParent is true.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetEmployeeNode(string keyExtension, bool getParent)
        {
            try
            {
                int employeeId = int.Parse(keyExtension);
                EmployeeData employeeData = CacheManager.Instance.EmployeeCache.Get(employeeId);

                if (employeeData != null)
                {
                    var item = GetEmployeeListNode(employeeData.DepartmentId.ToString(), false);
                    if (item != null && item.Item1 != null)
                    {
                        item.Item1.EnsureChildsLoaded(true);
                        var child = GetChild("_" + keyExtension, item.Item1.Children, item.Item1, true);
                        if (child != null)
                            return child;
                    }

                    if (getParent)
                        return GetEmployeeListNode(employeeData.DepartmentId.ToString(), true);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        /// <summary>
        /// The extension is an employee id. The list is the child keyed
        /// "EmployeeActivityTypeAssignmentList" under that employee's node.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetEmployeeActivityListNode(string employeeString, bool getParent)
        {
            try
            {
                var item = GetEmployeeNode(employeeString, false);
                if (item != null && item.Item1 != null)
                {
                    item.Item1.EnsureChildsLoaded(true);
                    var child = GetChild("EmployeeActivityTypeAssignmentList", item.Item1.Children, item.Item1, false);
                    if (child != null)
                        return child;
                }

                if (getParent)
                    return GetEmployeeNode(employeeString, true);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        private Tuple<TreeViewItemBase, TreeViewItemBase> GetEmployeeActivityNode(string employeeString, bool getParent)
        {
            try
            {
                // The extension must have the form "employeeId;activityTypeId", such as "7;3".
                // Without a semicolon, indexing [1] throws, and the catch makes the method return
                // null.
                string employeeId = employeeString.Split(';')[0];
                string activityTypeId = employeeString.Split(';')[1];

                var item = GetEmployeeActivityListNode(employeeId, false);
                // The cache key has a trailing semicolon, so "7;3" is looked up as "7;3;".
                EmployeeActivityTypeAssignmentData data = CacheManager.Instance.EmployeeActivityTypeAssignmentCache.Get(employeeId + ";" + activityTypeId + ";");

                // The node is not searched for in the tree. A new item is built from the cached
                // data and paired with the list node, and this happens only when both were found.
                if (data != null && item?.Item1 != null)
                    return new Tuple<TreeViewItemBase, TreeViewItemBase>
                    (new TreeViewItemBase(data, false, true, true), item.Item1);

                if (getParent)
                    return GetEmployeeActivityListNode(employeeId, true);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        /// <summary>
        /// The calendar is the child with the fixed key "EmployeeCalender" under the employee whose
        /// id is the extension.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetEmployeeCalenderNode(string employeeString, bool getParent)
        {
            try
            {
                var item = GetEmployeeNode(employeeString, false);
                if (item != null && item.Item1 != null)
                {
                    item.Item1.EnsureChildsLoaded(true);
                    var child = GetChild("EmployeeCalender", item.Item1.Children, item.Item1, false);
                    if (child != null)
                        return child;
                }

                if (getParent)
                    return GetEmployeeNode(employeeString, true);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        private Tuple<TreeViewItemBase, TreeViewItemBase> GetEmployeeCalenderNodeDetail(string employeeString, bool getParent)
        {
            try
            {
                // getParent is passed through, so when the calendar is missing the fallback
                // ancestor takes its place.
                var item = GetEmployeeCalenderNode(employeeString, getParent);
                if (item != null)
                    return new Tuple<TreeViewItemBase, TreeViewItemBase>(item.Item1, item.Item1);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        private Tuple<TreeViewItemBase, TreeViewItemBase> GetAssignmentListNode(string baseCommand, string assignmentId, bool getParent)
        {
            try
            {
                // For "EmployeeAssignment" the extension is an employee id, and for
                // "DepartmentAssignment" it is a department id. The parent is resolved without
                // fallback so that the child search runs only under the real owner.
                Tuple<TreeViewItemBase, TreeViewItemBase> parent = null;
                switch (baseCommand)
                {
                    case "EmployeeAssignment":
                        parent = GetEmployeeNode(assignmentId, false);
                        break;
                    case "DepartmentAssignment":
                        parent = GetDepartmentNode(assignmentId, false);
                        break;
                }

                if (parent != null && parent.Item1 != null)
                {
                    parent.Item1.EnsureChildsLoaded(true);
                    // The assignment list's child key is the command name itself.
                    var child = GetChild(baseCommand, parent.Item1.Children, parent.Item1, false);
                    if (child != null)
                        return child;
                }

                // The fallback follows the same owner type, so it returns the employee or
                // department, or their nearest resolvable ancestor.
                if (getParent)
                    switch (baseCommand)
                    {
                        case "EmployeeAssignment":
                            return GetEmployeeNode(assignmentId, true);
                        case "DepartmentAssignment":
                            return GetDepartmentNode(assignmentId, true);
                    }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        private Tuple<TreeViewItemBase, TreeViewItemBase> GetAssignmentNode(string assignmentId, bool getParent)
        {
            try
            {
                // The extension is passed to the cache unparsed, as the assignment key.
                ProjectRefEmployeeData data = CacheManager.Instance.ProjectRefEmployeeCache.Get(assignmentId);
                if (data != null)
                    return new Tuple<TreeViewItemBase, TreeViewItemBase>
                    (new TreeViewItemBase(data, false, true, true), null);
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return null;
        }

        /// <summary>
        ///     Clears the Roots of the control
        /// </summary>
        public void ClearRootNodes()
        {
            try
            {
                // The teardown matches InitializeRootNodes, but events are not switched on again,
                // so the control raises none until InitializeRootNodes runs.
                RegisterActualEvents(false);

                if (SelectedNode != null)
                {
                    ClearSelection();
                }

                ClearChilds();
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }
    }
}
