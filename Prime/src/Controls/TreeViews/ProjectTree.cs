/*
 * Builds and navigates the project tree. InitializeRootNodes fills the top level with up to three
 * area folders: internal projects, customers and products. Which kind of folder each area gets
 * depends on whether categories are enabled and shown. GetNodeDetail turns a string key such as
 * "Project_17" into a tree node by walking upward: a project resolves its project list, that list
 * resolves its customer, and the customer resolves its category or root, loading each parent's
 * children before searching them. When getParent is set and a node is not found, the lookup
 * returns the nearest ancestor it found instead. Every public and lookup method catches
 * exceptions, reports them through Globals.HandleException and then returns null or leaves the
 * tree as far as it got.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prime.Client.BindableData;
using Prime.Client.Caching;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.Controls.TreeViews.Nodes;
using Prime.Client.Controls.TreeViews.Nodes.ProjectTree;
using Prime.Client.HelperClasses;
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews
{
    public class ProjectTree : TreeBase
    {
        #region Initialization/Deinitialization

        /// <summary>
        /// Sets the flags and the base initialisation before building the root nodes, so the roots
        /// are created on an already configured tree. If any step throws, the later steps are
        /// skipped.
        /// </summary>
        public void Initialize()
        {
            try
            {
                CanExecute = true;
                ReRaiseSelectedChanged = true;
                Init(true);
                // The context menu is attached before the roots exist, so every root shares the
                // main window's "Main" menu.
                ContextMenu = (ContextMenu)App.MyMainWindow.MenuManager.GetContextMenu("Main");
                InitializeRootNodes();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Empties the tree but, unlike InitializeRootNodes, does not turn event registration back
        /// on. Events stay off until InitializeRootNodes runs again.
        /// </summary>
        public void ClearRootNodes()
        {
            try
            {
                RegisterActualEvents(false);

                // The selection is cleared before the children are removed, so SelectedNode never
                // points at a node that has already left the tree.
                if (SelectedNode != null)
                {
                    ClearSelection();
                }

                ClearChilds();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        // Has to be called after Caches are set, otherwise empty trees
        public void InitializeRootNodes()
        {
            try
            {
                // Event registration is switched off before the children are replaced and switched
                // back on only as the last step. If an exception occurs in between, it stays off.
                RegisterActualEvents(false);

                if (SelectedNode != null)
                {
                    ClearSelection();
                }

                ClearChilds();

                // InternalProjects root
                if (PrimeClientSettings.Instance.UseInternalProjects)
                {
                    // Category mode needs both PrimeSettings.WithCategories and the user's
                    // ShowCategories option; the same test is repeated for each area below.
                    if (!(Prime.Client.Caching.CacheManager.Instance.PrimeSettings.WithCategories && UserInterfaceSettings.Instance.ShowCategories))
                    {
                        // Without categories, the internal area is a project folder over customer
                        // 1 from the cache. With categories it is a category folder with id 2,
                        // which CategoryFolder turns into the internal area.
                        GetChildrenData().Add(new TreeViewItemBase(new ProjectFolder(CacheManager.Instance.CustomerCache.Get(1)), true, true, true) { ListKey = "Project" });
                    }
                    else
                    {
                        GetChildrenData().Add(new TreeViewItemBase(new CategoryFolder(new RootData { Id = 2, ItemActive = true }), true, true, true) { ListKey = "Category" });
                    }
                }

                // Categories
                if (Prime.Client.Caching.CacheManager.Instance.PrimeSettings.WithCategories && UserInterfaceSettings.Instance.ShowCategories)
                {
                    // The customer area is always added: as category folder id 0 in category mode,
                    // otherwise as a customer folder with id 0.
                    GetChildrenData().Add(new TreeViewItemBase(new CategoryFolder(new RootData { Id = 0, ItemActive = true }), true, true, true) { ListKey = "Category" });
                }
                else
                {
                    GetChildrenData().Add(new TreeViewItemBase(new CustomerFolder(new RootData { Id = 0, Key = "Customer", ItemActive = true }), true, true, true) { ListKey = "Customer" });
                }

                // Products
                if (PrimeClientSettings.Instance.UseProducts)
                {
                    if (!(Prime.Client.Caching.CacheManager.Instance.PrimeSettings.WithCategories && UserInterfaceSettings.Instance.ShowCategories))
                    {
                        // Without categories, products are a customer folder with id 1 and key
                        // "Product". With categories they are category folder id 1, the product
                        // area in CategoryFolder.
                        GetChildrenData().Add(new TreeViewItemBase(new CustomerFolder(new RootData { Id = 1, Key = "Product", ItemActive = true }), true, true, true) { ListKey = "Customer" });
                    }
                    else
                    {
                        GetChildrenData().Add(new TreeViewItemBase(new CategoryFolder(new RootData { Id = 1, ItemActive = true }), true, true, true) { ListKey = "Category" });
                    }
                }

                RegisterActualEvents(true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #region Selection Handling

        /// <summary>
        /// Resolves a node key into a tuple, with the found node in Item1. Returns null for unknown
        /// commands, failed lookups or any exception.
        /// </summary>
        protected override Tuple<TreeViewItemBase, TreeViewItemBase> GetNodeDetail(string key, bool getParent)
        {
            try
            {
                // Only the first two parts are used. For example, "Project_17" gives command
                // "Project" and extension "17", and "ProductRootList" gives an empty extension.
                string[] itemParts = key.Split(new[] { '_' });
                string command = itemParts.Length > 0 ? itemParts[0] : key;
                string itemKeyExtension = itemParts.Length > 1 ? itemParts[1] : string.Empty;

                switch (command)
                {
                    case "ProductRootList":
                        // The numbers passed to GetRootnode are 1 for product, 0 for customer and
                        // 2 for internal, matching the keys CategoryFolder produces.
                        return new Tuple<TreeViewItemBase, TreeViewItemBase>(GetRootnode(1), null);

                    case "CustomerRootList":
                        return new Tuple<TreeViewItemBase, TreeViewItemBase>(GetRootnode(0), null);

                    case "InternalProjectRootList":
                        return new Tuple<TreeViewItemBase, TreeViewItemBase>(GetRootnode(2), null);

                    case "Category":
                        return GetCategoryNode(itemKeyExtension, getParent);

                    case "Customer":
                        return GetCustomerNode(itemKeyExtension, getParent);

                    case "ProjectList":
                        return GetProjectListNode(itemKeyExtension, getParent);

                    case "Project":
                        return GetProjectNode(itemKeyExtension, getParent);

                    case "ProjectBudged":
                        return GetProjectBudgetNode(itemKeyExtension, getParent);

                    case "ProjectBudgedDetail":
                        return GetProjectBudgetDetailNode(itemKeyExtension, getParent);

                    case "ProjectTaskList":
                        return GetProjectTaskListNode(itemKeyExtension, getParent);

                    case "ProjectTask":
                        return GetProjectTaskNode(itemKeyExtension, getParent);

                    case "PriceListList":
                        return GetPriceListListtNode(itemKeyExtension, getParent);

                    case "PriceList":
                        return GetPriceListNode(itemKeyExtension, getParent);

                    case "PriceListItem":
                        return GetPriceListItemNode(itemKeyExtension, getParent);

                    // Both assignment kinds share one lookup; the command itself decides whether
                    // the extension is read as a project id or a customer id.
                    case "CustomerAssignment":
                    case "ProjectAssignment":
                        return GetAssignmentListNode(command, itemKeyExtension, getParent);

                    case "ProjectRefEmployee":
                        return GetAssignmentNode(itemKeyExtension, getParent);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }

        /// <summary>
        /// Returns the top-level child whose key names the requested area (0 customer, 2 internal,
        /// 1 product), or null when no such child exists or the type is any other number.
        /// </summary>
        public TreeViewItemBase GetRootnode(int type)
        {
            Dictionary<string, TreeViewItemBase> checkList = new Dictionary<string, TreeViewItemBase>();
            foreach (TreeViewItemBase child in GetChildrenData())
            {
                // Dictionary.Add throws if two roots share a key; the exception reaches the
                // calling lookup's catch block.
                checkList.Add(child.Key, child);
            }

            TreeViewItemBase customerFolderNode = null;

            if (type == 0 && checkList.ContainsKey("CustomerRootList"))
            {
                customerFolderNode = checkList["CustomerRootList"] as TreeViewItemBase;
            }
            else if (type == 2 && checkList.ContainsKey("InternalProjectRootList"))
            {
                customerFolderNode = checkList["InternalProjectRootList"] as TreeViewItemBase;
            }
            else if (type == 1 && checkList.ContainsKey("ProductRootList"))
            {
                customerFolderNode = checkList["ProductRootList"] as TreeViewItemBase;
            }

            return customerFolderNode;
        }

        #region Category

        /// <summary>
        /// Finds a category folder below the area root that fits the category. If the folder is
        /// missing and getParent is set, it returns that root.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetCategoryNode(string keyExtension, bool getParent)
        {
            try
            {
                // A non-numeric extension makes int.Parse throw, which ends in the catch block and
                // a null result.
                CategoryData categoryData = CacheManager.Instance.CategoryCache.Get(int.Parse(keyExtension));
                if (categoryData != null)
                {
                    // Product categories go under the product root only while products are
                    // enabled, and internal ones under the internal root only while internal
                    // projects are enabled. Every other case falls back to the customer root.
                    TreeViewItemBase parent = PrimeClientSettings.Instance.UseProducts && categoryData.IsProduct ? GetRootnode(1) :
                        PrimeClientSettings.Instance.UseInternalProjects && categoryData.IsInternal ? GetRootnode(2) : GetRootnode(0);
                    if (parent != null)
                    {
                        // Children are loaded first so that the search below sees them and does
                        // not stop at a loading placeholder.
                        parent.EnsureChildsLoaded();

                        // Category children are matched by an underscore followed by the id, the
                        // same pattern that customers, projects and price lists use below.
                        Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild("_" + keyExtension, parent.Children, parent, true);
                        if (check != null)
                        {
                            return check;
                        }

                        if (getParent)
                        {
                            return new Tuple<TreeViewItemBase, TreeViewItemBase>(parent, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }

        #endregion

        #region Customer

        /// <summary>
        /// Finds a customer node under its area root or under its category folder, depending on the
        /// category display.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetCustomerNode(string keyExtension, bool getParent)
        {
            try
            {
                int customerId = int.Parse(keyExtension);
                CustomerData customerData = CacheManager.Instance.CustomerCache.Get(customerId);
                if (customerData != null)
                {
                    // This test uses UseCategories from the client settings, while
                    // InitializeRootNodes uses PrimeSettings.WithCategories. A customer goes to
                    // the product root only when IsProduct has a value and that value is true.
                    Tuple<TreeViewItemBase, TreeViewItemBase> parent = !UserInterfaceSettings.Instance.ShowCategories || !PrimeClientSettings.Instance.UseCategories ?
                        new Tuple<TreeViewItemBase, TreeViewItemBase>(GetRootnode(PrimeClientSettings.Instance.UseProducts && customerData.IsProduct.HasValue && customerData.IsProduct.Value ? 1 : 0), null) :
                        GetCategoryNode(customerData.CategoryId.ToString(), false);

                    if (parent != null && parent.Item1 != null)
                    {
                        parent.Item1.EnsureChildsLoaded();

                        Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild("_" + keyExtension, parent.Item1.Children, parent.Item1, true);
                        if (check != null)
                        {
                            return check;
                        }
                    }

                    // Whichever parent was searched, the fallback always goes through the category
                    // lookup with getParent set, which returns the category folder or its area
                    // root.
                    if (getParent)
                    {
                        // no extension for category identifier
                        return GetCategoryNode(customerData.CategoryId.ToString(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }

        #endregion

        #region ProjektList
        /// <summary>
        /// The extension is a customer id. The project list is the child keyed "ProjectList" of
        /// that customer, and the fallback is the customer's own chain.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetProjectListNode(string customerString, bool getParent)
        {
            try
            {
                Tuple<TreeViewItemBase, TreeViewItemBase> customerNode = GetCustomerNode(customerString, false);
                if (customerNode != null && customerNode.Item1 != null)
                {
                    customerNode.Item1.EnsureChildsLoaded();

                    Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild("ProjectList", customerNode.Item1.Children, customerNode.Item1);
                    if (check != null)
                    {
                        return check;
                    }
                }

                if (getParent)
                {
                    return GetCustomerNode(customerString, true);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }
        #endregion

        #region Project
        /// <summary>
        /// Finds a project node. Customer 1 holds the internal projects, so its projects sit under
        /// a category folder in category mode or directly under the internal root. Projects of
        /// every other customer sit under that customer's project list.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetProjectNode(string keyExtension, bool getParent)
        {
            try
            {
                int projectId = int.Parse(keyExtension);
                ProjectData projectData = CacheManager.Instance.ProjectCache.Get(projectId);
                if (projectData != null)
                {
                    Tuple<TreeViewItemBase, TreeViewItemBase> customerParent = projectData.CustomerId == 1 ? (UserInterfaceSettings.Instance.ShowCategories && PrimeClientSettings.Instance.UseCategories ?
                        GetCategoryNode(projectData.CategoryId.ToString(), false) : new Tuple<TreeViewItemBase, TreeViewItemBase>(GetRootnode(2), null)) : GetProjectListNode(projectData.CustomerId.ToString(), false);

                    if (customerParent != null && customerParent.Item1 != null)
                    {
                        customerParent.Item1.EnsureChildsLoaded();

                        // In this search the parent is the project list, the category folder or
                        // the internal root, whichever was chosen above.
                        Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild("_" + keyExtension, customerParent.Item1.Children, customerParent.Item1, true);
                        if (check != null)
                        {
                            return check;
                        }
                    }

                    // For customer 1 the fallback is the category folder (found without its own
                    // fallback) or the internal root. For other customers it follows the project
                    // list's full fallback chain.
                    if (getParent)
                    {
                        return projectData.CustomerId == 1 ? (UserInterfaceSettings.Instance.ShowCategories && PrimeClientSettings.Instance.UseCategories ?
                            GetCategoryNode(projectData.CategoryId.ToString(), false) : new Tuple<TreeViewItemBase, TreeViewItemBase>(GetRootnode(2), null)) : GetProjectListNode(projectData.CustomerId.ToString(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }


        #region ProjectTask

        /// <summary>
        /// The extension is a project id. The task list is the child keyed "ProjectTaskList" of
        /// that project node.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetProjectTaskListNode(string projectString, bool getParent)
        {
            try
            {
                Tuple<TreeViewItemBase, TreeViewItemBase> customerNode = GetProjectNode(projectString, false);
                if (customerNode != null && customerNode.Item1 != null)
                {
                    customerNode.Item1.EnsureChildsLoaded();

                    Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild("ProjectTaskList", customerNode.Item1.Children, customerNode.Item1);
                    if (check != null)
                    {
                        return check;
                    }
                }

                if (getParent)
                {
                    return GetProjectNode(projectString, true);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }


        /// <summary>
        /// Builds a new item around the cached task instead of searching the tree, and returns null
        /// when no task has that Guid.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetProjectTaskNode(string key, bool getParent)
        {
            try
            {
                // Only the part before the first ';' is used as the task Guid; a value that is not
                // a valid Guid throws and yields null.
                string extendedKey = key.Split(new[] { ';' })[0];
                ProjectTaskData projectTaskData = CacheManager.Instance.ProjectTaskCache.Get(new Guid(extendedKey));
                if (projectTaskData != null)
                {
                    return new Tuple<TreeViewItemBase, TreeViewItemBase>(new TreeViewItemBase(projectTaskData), null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }
        #endregion


        #region ProjectBudget

        /// <summary>
        /// Returns the project's budget child keyed "ProjectBudged", the same spelling as the
        /// command in GetNodeDetail, or the project chain when getParent is set.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetProjectBudgetNode(string projectString, bool getParent)
        {
            try
            {
                Tuple<TreeViewItemBase, TreeViewItemBase> customerNode = GetProjectNode(projectString, false);
                if (customerNode != null && customerNode.Item1 != null)
                {
                    customerNode.Item1.EnsureChildsLoaded();

                    Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild(
                        "ProjectBudged",
                        customerNode.Item1.Children, 
                        customerNode.Item1);
                    if (check != null)
                    {
                        return check;
                    }
                }

                if (getParent)
                {
                    return GetProjectNode(projectString, true);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }

        /// <summary>
        /// Resolves the budget node with the caller's getParent and puts that same node into both
        /// tuple items.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetProjectBudgetDetailNode(string projectString, bool getParent)
        {
            try
            {
                Tuple<TreeViewItemBase, TreeViewItemBase> projectNode = GetProjectBudgetNode(projectString, getParent);

                return new Tuple<TreeViewItemBase, TreeViewItemBase>(projectNode.Item1, projectNode.Item1);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }
        #endregion
        #endregion


        #region Price List

        /// <summary>
        /// The extension is a customer id. Price lists are grouped under that customer's child
        /// keyed "PriceListList".
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetPriceListListtNode(string customerString, bool getParent)
        {
            try
            {
                Tuple<TreeViewItemBase, TreeViewItemBase> customerNode = GetCustomerNode(customerString, false);
                if (customerNode != null && customerNode.Item1 != null)
                {
                    customerNode.Item1.EnsureChildsLoaded();

                    Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild("PriceListList", customerNode.Item1.Children, customerNode.Item1);
                    if (check != null)
                    {
                        return check;
                    }
                }

                if (getParent)
                {
                    return GetCustomerNode(customerString, true);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }

        /// <summary>
        /// The extension must parse as a Guid. The price list's own customer id, not the key,
        /// decides which customer's price list group is searched.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetPriceListNode(string keyExtension, bool getParent)
        {
            try
            {
                Guid priceListGuid = new Guid(keyExtension);
                PriceListData priceListData = CacheManager.Instance.PriceListCache.Get(priceListGuid);
                if (priceListData != null)
                {
                    Tuple<TreeViewItemBase, TreeViewItemBase> customerParent = GetPriceListListtNode(priceListData.CustomerId.ToString(), false);
                    if (customerParent != null && customerParent.Item1 != null)
                    {
                        customerParent.Item1.EnsureChildsLoaded();

                        Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild("_" + keyExtension, customerParent.Item1.Children, customerParent.Item1, true);
                        if (check != null)
                        {
                            return check;
                        }
                    }

                    if (getParent)
                    {
                        return GetPriceListListtNode(priceListData.CustomerId.ToString(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }


        /// <summary>
        /// The key has the form item Guid, then ';', then an optional group Guid. An empty second
        /// part gives a null group, and a key without ';' makes the index throw, which yields null.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetPriceListItemNode(string key, bool getParent)
        {
            try
            {
                string extendedKey = key.Split(new[] { ';' })[0];
                string utilizationGroupKey = key.Split(new[] { ';' })[1];
                // The item is built from the cache entry and the optional group rather than found
                // among the tree's nodes.
                BindablePriceListItemData bindablePriceListItemData = BindablePriceListItemData.Create(CacheManager.Instance.PriceListItemCache.Get(new Guid(extendedKey)), 
                    !string.IsNullOrEmpty(utilizationGroupKey) ? new Guid(utilizationGroupKey) : (Guid?)null);

                if (bindablePriceListItemData != null)
                {
                    return new Tuple<TreeViewItemBase, TreeViewItemBase>(new TreeViewItemBase(bindablePriceListItemData), null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }
        #endregion




        #region Assignment

        /// <summary>
        /// For a given project or customer id, finds the assignment child whose key equals the
        /// command itself. Any other command leaves the parent null, and the method returns null.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetAssignmentListNode(string baseCommand, string assignmentId, bool getParent)
        {
            try
            {
                Tuple<TreeViewItemBase, TreeViewItemBase> mainNodeParent = null;

                switch (baseCommand)
                {
                    case "ProjectAssignment":
                        mainNodeParent = GetProjectNode(assignmentId, false);
                        break;

                    case "CustomerAssignment":
                        mainNodeParent = GetCustomerNode(assignmentId, false);
                        break;
                }

                if (mainNodeParent != null && mainNodeParent.Item1 != null)
                {
                    mainNodeParent.Item1.EnsureChildsLoaded();

                    Tuple<TreeViewItemBase, TreeViewItemBase> check = GetChild(baseCommand, mainNodeParent.Item1.Children, mainNodeParent.Item1);
                    if (check != null)
                    {
                        return check;
                    }
                }

                // The fallback repeats the parent lookup with getParent set, so it returns the
                // closest project or customer ancestor found.
                if (getParent)
                {
                    switch (baseCommand)
                    {
                        case "ProjectAssignment":
                            return GetProjectNode(assignmentId, true);

                        case "CustomerAssignment":
                            return GetCustomerNode(assignmentId, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }

        /// <summary>
        /// Unlike the other ids, the assignment id is passed to the cache unparsed. The result is a
        /// new item around the cached entry, or null when the cache has none.
        /// </summary>
        private Tuple<TreeViewItemBase, TreeViewItemBase> GetAssignmentNode(string assignmentId, bool getParent)
        {
            try
            {
                ProjectRefEmployeeData projectRefEmployeeData = CacheManager.Instance.ProjectRefEmployeeCache.Get(assignmentId);
                if (projectRefEmployeeData != null)
                {
                    return new Tuple<TreeViewItemBase, TreeViewItemBase>(new TreeViewItemBase(projectRefEmployeeData), null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            return null;
        }
        #endregion

        #endregion
    }
}
