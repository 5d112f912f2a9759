/*
 * Wraps one IPrimeData object as a node in a WPF tree view and loads its child nodes lazily.
 * GetNodeByData builds the top node for a data object. GetChilds builds a node's children, either
 * by refreshing a cache and taking its bindable tree or by creating fixed folder nodes. The
 * children sit in a backing collection that a CollectionViewSource sorts and filters, and Children
 * exposes that view. A node created with children starts with a DummyNode placeholder, which
 * EnsureChildsLoaded or LoadAsync replaces, so the loading flags must be kept in step with the
 * Children notification; exceptions go to Globals.HandleException instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Prime.CacheInterfaces;
using System.Windows;
using System.Windows.Data;
using Prime.DataObjects;
using Prime.Client.Caching;
using Prime.Client.Controls.TreeViews.Nodes;
using Prime.Client.Controls.TreeViews.Nodes.ProjectTree;
using Prime.Client.Controls.TreeViews.Nodes.OrganizationTree;
using Prime.Client.HelperClasses;
using Prime.Client.MainSettings;
using Prime.Client.Tools;
using Prime.Common;
using System.Windows.Threading;
using Prime.Client.Extensions;
using Prime.Client.Controls.Menu;

namespace Prime.Client.Controls.TreeViews.Base
{
    public class TreeViewItemBase : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Backing list of child nodes; loading replaces it with a new instance, so source.Source
        /// has to be pointed at the new one each time.
        /// </summary>
        private ObservableCollection<TreeViewItemBase> childs;
        /// <summary>
        /// Sorts and filters childs; its View is what Children returns to the tree.
        /// </summary>
        private CollectionViewSource source;

        /// <summary>
        /// Checks types in order and returns on the first match. Returns null for null input, for
        /// an unmatched type, or when an exception is handled.
        /// </summary>
        public static TreeViewItemBase GetNodeByData(IPrimeData item)
        {
            try
            {
                if (item == null)
                    return null;

                // These four types get a placeholder child but no sort description (doSort false)
                // and no ListKey.
                if (item is CustomerData || item is ProjectData || item is DepartmentData || item is EmployeeData)
                {
                    return new TreeViewItemBase(item, true, false);
                }

                if (item is BranchData)
                {
                    return new TreeViewItemBase(item, true) { ListKey = "Department" };
                }

                if (item is CategoryData)
                {
                    // An internal category becomes a ProjectFolder node; any other becomes a
                    // CustomerFolder node, each sorted and given its list key.
                    if ((item as CategoryData).IsInternal)
                    {
                        return new TreeViewItemBase(new ProjectFolder(item), true) { ListKey = "Project" };
                    }
                    else
                    {
                        return new TreeViewItemBase(new CustomerFolder(item), true) { ListKey = "Customer" };
                    }
                }

                if (item is PriceListData)
                {
                    // Price lists are leaves: hasChildren is false, so no placeholder is added.
                    return new TreeViewItemBase(new PriceListNode(item), false) { ListKey = "PriceList" };
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Each branch returns at once, so the first matching type wins. Cache branches call a
        /// Refresh variant and then the GetBindable variant with the same number and argument.
        /// Fixed branches fill workingCollection with folder nodes. An unmatched type or a handled
        /// exception yields a new empty collection.
        /// </summary>
        public virtual ObservableCollection<TreeViewItemBase> GetChilds()
        {
            try
            {
                ObservableCollection<TreeViewItemBase> workingCollection = new ObservableCollection<TreeViewItemBase>();

                if (ReferenceData is BranchFolder)
                {
                    CacheManager.Instance.BranchCacheInstance.Refresh();
                    return CacheManager.Instance.BranchCacheInstance.GetBindableTreeList();
                }

                if (ReferenceData is BranchData)
                {
                    // Refresh1 and GetBindableTree1 both take the branch id, so the department
                    // list belongs to this branch.
                    CacheManager.Instance.DepartmentCacheInstance.Refresh1((int)ReferenceData.MyId, false);
                    return CacheManager.Instance.DepartmentCacheInstance.GetBindableTree1((int)ReferenceData.MyId);
                }

                if (ReferenceData is DepartmentData)
                {
                    workingCollection.Add(new TreeViewItemBase(new EmployeeFolder(ReferenceData as DepartmentData), true) { ListKey = "Employee" });
                    var assignmentFolder = new AssignmentFolder(ReferenceData);
                    // DisplayType is "Project" when the folder's assignment type is Customer or
                    // Project, otherwise "Employee"; the same rule is repeated for employees,
                    // customers and projects.
                    workingCollection.Add(new TreeViewItemBase(assignmentFolder, false) { ListKey = "Assignment", DisplayType = assignmentFolder.AssignmentType == AssignmentTypes.Customer || assignmentFolder.AssignmentType == AssignmentTypes.Project ? "Project" : "Employee" });
                    return workingCollection;
                }

                if (ReferenceData is EmployeeFolder)
                {
                    CacheManager.Instance.EmployeeCacheInstance.Refresh1((int)ReferenceData.MyId, false);
                    return CacheManager.Instance.EmployeeCacheInstance.GetBindableTree1((int)ReferenceData.MyId);
                }

                if (ReferenceData is EmployeeData)
                {
                    var assignmentFolder = new AssignmentFolder(ReferenceData);
                    workingCollection.Add(new TreeViewItemBase(assignmentFolder, false) { ListKey = "Assignment", DisplayType = assignmentFolder.AssignmentType == AssignmentTypes.Customer || assignmentFolder.AssignmentType == AssignmentTypes.Project ? "Project" : "Employee" });

                    // The absence folder needs the admin privilege plus at least one of
                    // ShowAbsences and ShowFinishDays. The activity-type folder below is added
                    // either way.
                    if (CacheManager.Instance.UserInfo.Privileges.UseAdmin)
                    {
                        if (CacheManager.Instance.UserInfo.Privileges.ShowAbsences || CacheManager.Instance.UserInfo.Privileges.ShowFinishDays)
                        {
                            workingCollection.Add(new TreeViewItemBase(new EmployeeAbsenceFolder(ReferenceData as EmployeeData), false) { ListKey = "EmployeeAbsence" });
                        }
                    }
                    workingCollection.Add(new TreeViewItemBase(new EmployeeActivityTypeAssignmentFolder(ReferenceData as EmployeeData), false) { ListKey = "EmployeeActivityType" });

                    return workingCollection;
                }

                // Four cases from two settings. WithProducts and WithIntern both true: tree by
                // folder id. WithProducts only: split by IsProduct. WithIntern only: split by
                // IsInternal. Neither: the full list.
                if (ReferenceData is CategoryFolder)
                {
                    CategoryFolder categoryFolder = (CategoryFolder)ReferenceData;
                    if (CacheManager.Instance.PrimeSettings.WithProducts)
                    {
                        if (CacheManager.Instance.PrimeSettings.WithIntern)
                        {
                            CacheManager.Instance.CategoryCacheInstance.Refresh1((int)ReferenceData.MyId, false);
                            return CacheManager.Instance.CategoryCacheInstance.GetBindableTree1((int)ReferenceData.MyId);
                        }
                        CacheManager.Instance.CategoryCacheInstance.Refresh3(categoryFolder.IsProduct, false);
                        return CacheManager.Instance.CategoryCacheInstance.GetBindableTree3(categoryFolder.IsProduct);
                    }
                    if (CacheManager.Instance.PrimeSettings.WithIntern)
                    {
                        CacheManager.Instance.CategoryCacheInstance.Refresh2(categoryFolder.IsInternal, false);
                        return CacheManager.Instance.CategoryCacheInstance.GetBindableTree2(categoryFolder.IsInternal);
                    }
                    CacheManager.Instance.CategoryCacheInstance.Refresh();
                    return CacheManager.Instance.CategoryCacheInstance.GetBindableTreeList();
                }

                if (ReferenceData is CustomerFolder)
                {
                    CustomerFolder customerFolder = (CustomerFolder)ReferenceData;
                    // Root folders read UseProducts from the client settings, not PrimeSettings.
                    // Without it the full customer list is used; with it the list is split by
                    // IsProduct.
                    if (customerFolder.IsRoot)
                    {
                        if (!MainSettings.PrimeClientSettings.Instance.UseProducts)
                        {
                            CacheManager.Instance.CustomerCacheInstance.Refresh();
                            return CacheManager.Instance.CustomerCacheInstance.GetBindableTreeList();
                        }
                        CacheManager.Instance.CustomerCacheInstance.Refresh6(customerFolder.IsProduct, false);
                        return CacheManager.Instance.CustomerCacheInstance.GetBindableTree6(customerFolder.IsProduct);
                    }
                    // Non-root folders load by id: variant 2 for product folders, variant 1
                    // otherwise.
                    if (customerFolder.IsProduct)
                    {
                        CacheManager.Instance.CustomerCacheInstance.Refresh2((int)ReferenceData.MyId, false);
                        return CacheManager.Instance.CustomerCacheInstance.GetBindableTree2((int)ReferenceData.MyId);
                    }
                    CacheManager.Instance.CustomerCacheInstance.Refresh1((int)ReferenceData.MyId, false);
                    return CacheManager.Instance.CustomerCacheInstance.GetBindableTree1((int)ReferenceData.MyId);
                }

                if (ReferenceData is CustomerData)
                {
                    workingCollection.Add(new TreeViewItemBase(new ProjectFolder(ReferenceData), true) { ListKey = "Project" });
                    var assignmentFolder = new AssignmentFolder(ReferenceData);
                    workingCollection.Add(new TreeViewItemBase(assignmentFolder, false) { ListKey = "Assignment", DisplayType = assignmentFolder.AssignmentType == AssignmentTypes.Customer || assignmentFolder.AssignmentType == AssignmentTypes.Project ? "Project" : "Employee" });
                    workingCollection.Add(new TreeViewItemBase(new PriceListFolder(ReferenceData), true) { ListKey = "PriceListList" });
                    return workingCollection;
                }

                if (ReferenceData is ProjectFolder)
                {
                    // A project folder under a customer loads projects through variant 1. Any
                    // other base object uses variant 2; both pass the folder's id.
                    IPrimeData baseData = (ReferenceData as ProjectFolder).BaseData;
                    if (baseData is CustomerData)
                    {
                        CacheManager.Instance.ProjectCacheInstance.Refresh1((int)ReferenceData.MyId, false);
                        return CacheManager.Instance.ProjectCacheInstance.GetBindableTree1((int)ReferenceData.MyId);
                    }
                    CacheManager.Instance.ProjectCacheInstance.Refresh2((int)ReferenceData.MyId, false);
                    return CacheManager.Instance.ProjectCacheInstance.GetBindableTree2((int)ReferenceData.MyId);
                }

                if (ReferenceData is ProjectData)
                {
                    ProjectData projectData = (ProjectData)ReferenceData;
                    // The budget folder is added only when CustomerId is not 1 and both the
                    // BudgetProject and ModuleBudget settings are on. The task and assignment
                    // folders are always added.
                    if (projectData.CustomerId != 1 && CacheManager.Instance.PrimeSettings.BudgetProject && CacheManager.Instance.PrimeSettings.ModuleBudget)
                    {
                        workingCollection.Add(new TreeViewItemBase(new BudgetFolder(projectData), false) { ListKey = "ProjectBudget" });
                    }
                    workingCollection.Add(new TreeViewItemBase(new ProjectTaskFolder(ReferenceData), false) { ListKey = "ProjectTask" });
                    var assignmentFolder = new AssignmentFolder(ReferenceData);
                    workingCollection.Add(new TreeViewItemBase(assignmentFolder, false) { ListKey = "Assignment", DisplayType = assignmentFolder.AssignmentType == AssignmentTypes.Customer || assignmentFolder.AssignmentType == AssignmentTypes.Project ? "Project" : "Employee" });
                    return workingCollection;
                }
                if (ReferenceData is PriceListFolder)
                {
                    CacheManager.Instance.PriceListCacheInstance.Refresh1((int)ReferenceData.MyId, false);
                    return CacheManager.Instance.PriceListCacheInstance.GetBindableTree1((int)ReferenceData.MyId);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // Reached when no type matched or an exception was handled.
            return new ObservableCollection<TreeViewItemBase>();
        }

        /// <summary>
        /// Nullable so a checkbox can show a third, indeterminate state; it starts unchecked.
        /// </summary>
        private bool? isChecked = false;

        /// <summary>
        /// ReferenceData is assigned first because SortKey, read further down, depends on it. Live
        /// sorting re-sorts the view when child values change. With hasChildren and addDummy, a
        /// placeholder makes the expander show and leaves IsChildListLoaded false, so the first
        /// load replaces it. With addDummy false the node counts as already loaded and stays empty.
        /// </summary>
        public TreeViewItemBase(IPrimeData primeData, bool hasChildren = false, bool doSort = true, bool addDummy = true)
        {
            this.ReferenceData = primeData;
            this.Enabled = true;
            this.HasChildren = hasChildren;
            this.childs = new ObservableCollection<TreeViewItemBase>();
            this.source = new CollectionViewSource();
			this.source.IsLiveSortingRequested = true;
            if (doSort)
            {
                SortDescription sortDescription = new SortDescription(this.SortKey, ListSortDirection.Ascending);
                this.source.SortDescriptions.Add(sortDescription);
            }
            this.source.Filter += new FilterEventHandler(FilterMethod);
            this.source.Source = childs;

            if (hasChildren)
            {
                if (addDummy)
                {
                    this.childs.Add(new DummyNode(false));
                    // Returning here skips marking the list as loaded; the placeholder must be
                    // replaced first.
                    return;
                }
                this.IsChildListLoaded = true;
            }
        }

        public virtual string ListKey { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICollectionView Children
        {
            get
            {
                return this.source?.View;
            }
        }
        /// <summary>
        /// Folder data supplies its own sort property; every other node sorts by the Text property.
        /// </summary>
        public virtual string SortKey
        {
            get
            {
                if (ReferenceData is PrimeFolder)
                    return (ReferenceData as PrimeFolder).SortKey;
                return "Text";
            }
        }

        /// <summary>
        /// When there is no data object, the node reports active, empty text, key and image.
        /// </summary>
        public virtual bool ItemActive
        {
            get
            {
                if (ReferenceData == null)
                    return true;
                return ReferenceData.ItemActive;
            }
        }

        public virtual string Text
        {
            get
            {
                if (ReferenceData == null)
                    return string.Empty;
                return ReferenceData.Text;
            }
        }

        public virtual string Key
        {
            get
            {
                if (ReferenceData == null)
                    return string.Empty;
                return ReferenceData.Key;
            }
        }

        public bool HasVisibleChilds { get; set; }
        public bool CanBeVisible { get; set; }

        public virtual bool IsBold
        {
            get
            {
                PrimeFolder pf = ReferenceData as PrimeFolder;
                if (pf != null)
                    return pf.IsBold;
                return false;
            }
        }

        public virtual string Image
        {
            get
            {
                if (ReferenceData == null)
                    return string.Empty;
                return ReferenceData.Image;
            }
        }

        /// <summary>The icon named by Image; null without one.</summary>
        public System.Windows.Media.ImageSource ImageSource
        {
            get { return string.IsNullOrEmpty(Image) ? null : Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImageResource(Image); }
        }

        public virtual string DisplayType { get; set; }

        public virtual IPrimeData ReferenceData { get; set; }

        public virtual bool? IsChecked
        {
            get { return isChecked; }
            // Raises the notification only on an actual change, null included.
            set { if (isChecked != value) { isChecked = value; this.OnPropertyChanged("IsChecked"); } }
        }

        public bool Enabled
        {
            get;
            set;
        }

        private bool updateChilds;

        /// <summary>
        /// Set by a load run with refresh false; EnsureChildsLoadedFinished clears it and raises
        /// the Children notification.
        /// </summary>
        public bool UpdateChilds
        {
            get { return updateChilds; }
            set { updateChilds = value; }
        }

        public bool HasChildren { get; set; }

        public bool CanHideExpander { get; set; }

        /// <summary>
        /// Once true, EnsureChildsLoaded never calls GetChilds again; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool IsChildListLoaded { get; set; }

        /// <summary>
        /// Blocks a second load while one is running; it stays true until the Children notification
        /// has been raised.
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// Depth first: loads this node's children, then recurses into each of them with the same
        /// refresh value. Nodes without children end the recursion.
        /// </summary>
        public void EnsureSubtreeLoaded(bool refresh = true)
        {
            try
            {
                if (HasChildren)
                {
                    EnsureChildsLoaded(refresh);
                    // Iterates childs after EnsureChildsLoaded has replaced it, so it walks the
                    // loaded nodes, not the placeholder.
                    foreach (var childNode in  childs)
                    {
                        childNode.EnsureSubtreeLoaded(refresh);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void EnsureChildsLoaded(bool refresh = true)
        {
            try
            {
                if (!IsLoading)
                {
                    if (HasChildren)
                    {
                        if (!IsChildListLoaded)
                        {
                            IsLoading = true;
                            // GetChilds and the reassignment of the view source run through
                            // DispatchHelper on the application dispatcher at SystemIdle priority,
                            // so the collection bound to the view is swapped on the dispatcher
                            // thread.
                            DispatchHelper.Invoke(Application.Current.Dispatcher, () =>
                            {
                                childs = GetChilds();
                                this.source.Source = childs;
                            }, DispatcherPriority.SystemIdle);

                            // With refresh false, the notification is deferred: UpdateChilds is
                            // set and IsLoading stays true until the background worker's Finish
                            // handler runs. With refresh true, Children is announced and IsLoading
                            // is cleared here.
                            if (!refresh)
                            {
                                UpdateChilds = true;
                            }
                            else
                            {
                                OnPropertyChanged("Children");
                                IsLoading = false;
                            }
                        }
                        // Set whether or not this call did the load, so later calls skip
                        // GetChilds.
                        IsChildListLoaded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Worker Execute handler; passes refresh false so the tree is notified only when the
        /// worker finishes.
        /// </summary>
        private void EnsureChildsLoadedStart(MyBackGroundWorker<Tuple<bool, bool>> myBackGroundWorker)
        {
            EnsureChildsLoaded(false);
        }

        /// <summary>
        /// Worker Finish handler; does something only when a deferred load set UpdateChilds, then
        /// raises Children and ends the loading state.
        /// </summary>
        private void EnsureChildsLoadedFinished(MyBackGroundWorker<Tuple<bool, bool>> myBackGroundWorker)
        {
            try
            {
                if (UpdateChilds)
                {
                    UpdateChilds = false;
                    OnPropertyChanged("Children");
                    IsLoading = false;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs EnsureChildsLoadedStart and then EnsureChildsLoadedFinished through a
        /// MyBackGroundWorker named after the node's Key. The tuple (false, true) is handed to the
        /// worker, and the handlers here do not read it.
        /// </summary>
        public void LoadAsync()
        {
            try
            {
                var threadName = Key;
                Tuple<bool, bool> tmp = new Tuple<bool, bool>(false, true);
                MyBackGroundWorker<Tuple<bool, bool>> bg = new MyBackGroundWorker<Tuple<bool, bool>>(tmp, threadName);
                bg.Execute += EnsureChildsLoadedStart;
                bg.Finish += EnsureChildsLoadedFinished;
                bg.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the unsorted, unfiltered backing list. After a load this is a different instance
        /// from the one returned before.
        /// </summary>
        public ObservableCollection<TreeViewItemBase> GetChildCollection()
        {
            return this.childs;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            try
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

        }

        /// <summary>
        /// Commands come from the data object; with no data the result is an empty dictionary.
        /// </summary>
        public virtual Dictionary<string, string> GetMyCommands()
        {
            if (ReferenceData == null)
                return new Dictionary<string, string>();
            return ReferenceData.GetCommands();
        }

        public virtual PrimeSelectionType GetPrimeSelectionType()
        {
            if (ReferenceData == null)
                return PrimeSelectionType.None;
            return ReferenceData.SelectionType;
        }

        /// <summary>
        /// Only leaf nodes react, and only when canExecute is true. The "Edit" menu item is raised
        /// if it exists, is enabled and is visible, so the second argument is always true here.
        /// </summary>
        public virtual void DoubleClick(bool canExecute)
        {
            try
            {
                if (!HasChildren)
                {
                    if (canExecute)
                        if (App.MyMainWindow.MenuManager.MenuItems.ContainsKey("Edit"))
                            if (App.MyMainWindow.MenuManager.MenuItems["Edit"].Enabled && App.MyMainWindow.MenuManager.MenuItems["Edit"].Visible)
                                App.MyMainWindow.MenuManager.RaiseMenuClick(App.MyMainWindow.MenuManager.MenuItems["Edit"], App.MyMainWindow.MenuManager.MenuItems["Edit"].Visible);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Does nothing here; virtual so subclasses can release their resources.
        /// </summary>
        public virtual void Dispose()
        {
        }

        public override string ToString()
        {
            return Text;
        }

        public MenuDependencyItem GetMenuDependencyItem()
        {
            return new MenuDependencyItem(this);
        }

        /// <summary>
        /// An empty property name tells WPF bindings that every property of the node may have
        /// changed.
        /// </summary>
        public void RaiseChanges()
        {
            try
            {
                OnPropertyChanged("");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Filter for the children view. A child with no data object is always shown. Any other
        /// child is shown when its data reports itself visible, given this parent's ItemActive, and
        /// this parent's folder accepts it. If an exception is handled, Accepted keeps the value it
        /// had.
        /// </summary>
        private void FilterMethod(object sender, FilterEventArgs filterEventArgs)
        {
            try
            {
                var item = filterEventArgs.Item as TreeViewItemBase;

                if (item.ReferenceData == null)
                {
                    filterEventArgs.Accepted = true;
                    return;
                }
                filterEventArgs.Accepted = item.ReferenceData.IsVisible(UserInterfaceSettings.Instance, CacheManager.Instance, this.ReferenceData.ItemActive, false) && this.NodeCanBeMyChild(item);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Only folder data can refuse a child. Other parents accept every node, and a handled
        /// exception also yields true.
        /// </summary>
        private bool NodeCanBeMyChild(TreeViewItemBase treeViewItemBase)
        {
            try
            {
                if (this.ReferenceData is PrimeFolder)
                    return (this.ReferenceData as PrimeFolder).NodeCanBeMyChild(treeViewItemBase);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return true;
        }

        /// <summary>
        /// Turns the node into a leaf: it drops its children and marks the list loaded and
        /// HasChildren false, so EnsureChildsLoaded will not fill it again. No property
        /// notification is raised.
        /// </summary>
        public void HideExpander()
        {
            this.CanHideExpander = true;
            this.childs.Clear();
            this.IsChildListLoaded = true;
            this.HasChildren = false;
        }

    }
}
