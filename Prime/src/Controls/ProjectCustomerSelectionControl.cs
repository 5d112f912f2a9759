/*
 * Presents customers and their projects as a two-level tree and reports which customer or project
 * the user has selected. Node keys are the id prefixed with "C" or "P", and each node's Tag holds
 * the cached data object; the Selected* properties use both to tell the node kinds apart. Init
 * rebuilds the tree from all cached customers and projects, filtered by the three Show* flags.
 * InitByTimeRecords first asks the time-record service for project ids and then builds only those
 * projects with their customers. Inactive entries are drawn in red, and each AfterSelect is
 * forwarded as SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.DataObjects;
using System.Drawing;


namespace Prime.Client.Controls
{
    public class ProjectCustomerSelectionControl : UserControl
    {
        /// <summary>
        /// Map customer and project ids to their nodes; both lists are cleared on each rebuild so
        /// they match the current tree.
        /// </summary>
        private readonly SortedList<int, UltraTreeNode> customerNodes;
        private readonly SortedList<int, UltraTreeNode> projectNodes;
        private readonly Color colorInactive = Color.FromArgb(255, 0, 0);
        private bool initialized;
        /// <summary>
        /// Project ids returned by the time-record service; only FillTreeViewFiltered reads them.
        /// </summary>
        private List<int> projectFilter;
        private bool treeInitialized;
        private IContainer components;
        private UltraTree ultraTree;

        /// <summary>
        /// The tree setup runs here and again in Init, but the treeInitialized flag makes it take
        /// effect only once.
        /// </summary>
        public ProjectCustomerSelectionControl()
        {
            this.InitializeComponent();

            this.treeInitialized = false;
            this.initialized = false;

            this.customerNodes = new SortedList<int, UltraTreeNode>();
            this.projectNodes = new SortedList<int, UltraTreeNode>();

            this.InitTreeView();
        }

        public event EventHandler SelectionChanged;

        public bool HideSelection
        {
            get
            {
                return this.ultraTree.HideSelection;
            }
            set
            {
                this.ultraTree.HideSelection = value;
            }
        }

        public bool Initialized
        {
            get
            {
                return this.initialized;
            }
        }

        /// <summary>
        /// Only the first selected node is examined, and a key starting with "C" marks a customer;
        /// selecting a project therefore yields null here.
        /// </summary>
        public CustomerData SelectedCustomer
        {
            get
            {
                if (this.ultraTree.SelectedNodes.Count > 0 && this.ultraTree.SelectedNodes[0].Key.StartsWith("C"))
                {
                    return (CustomerData)this.ultraTree.SelectedNodes[0].Tag;
                }
                return null;
            }
        }

        public int? SelectedCustomerId
        {
            get
            {
                if (this.ultraTree.SelectedNodes.Count > 0 && this.ultraTree.SelectedNodes[0].Key.StartsWith("C"))
                {
                    var customer = (CustomerData)this.ultraTree.SelectedNodes[0].Tag;
                    return customer.Id;
                }
                return null;
            }
        }

        public ProjectData SelectedProject
        {
            get
            {
                if (this.ultraTree.SelectedNodes.Count > 0 && this.ultraTree.SelectedNodes[0].Key.StartsWith("P"))
                {
                    return (ProjectData)this.ultraTree.SelectedNodes[0].Tag;
                }
                return null;
            }
        }

        public int? SelectedProjectId
        {
            get
            {
                if (this.ultraTree.SelectedNodes.Count > 0 && this.ultraTree.SelectedNodes[0].Key.StartsWith("P"))
                {
                    var project = (ProjectData)this.ultraTree.SelectedNodes[0].Tag;
                    return project.Id;                    
                }
                return null;
            }
        }

        public bool ShowInactiveCustomers { get; set; }

        public bool ShowInactiveProjects { get; set; }

        public bool ShowInternalCustomer { get; set; }

        /// <summary>
        /// The three Show* properties must be set before this call because FillTreeView reads them
        /// while building; changing them later has no effect until Init runs again.
        /// </summary>
        public void Init()
        {
            this.InitTreeView();
            this.FillTreeView();
            this.initialized = true;
        }

        public void Init(bool showInternalCustomer, bool showInactiveCustomers, bool showInactiveProjects)
        {
            this.ShowInternalCustomer = showInternalCustomer;
            this.ShowInactiveCustomers = showInactiveCustomers;
            this.ShowInactiveProjects = showInactiveProjects;
            this.Init();
        }

        /// <summary>
        /// A null or empty employee list asks for project ids across all employees in the span,
        /// while any other list narrows the result to those employees. The service result is cast
        /// to List&lt;int&gt;, so a different collection type throws InvalidCastException.
        /// </summary>
        public void InitByTimeRecords(DateTime minDate, DateTime maxDates, List<int> employeeFilter)
        {
            if (employeeFilter == null || employeeFilter.Count == 0)
            {
                this.projectFilter = (List<int>)WebServiceCache.TimeRecordEditService.GetProjectIdsInTimeSpan(minDate, maxDates);
            }
            else
            {
                this.projectFilter = (List<int>)WebServiceCache.TimeRecordEditService.GetProjectIdsInTimeSpanByEmployeeList(minDate, maxDates, employeeFilter);
            }
            this.InitTreeView();
            this.FillTreeViewFiltered();
            this.initialized = true;
        }


        /// <summary>
        /// A customer is added if it is not hidden (or internal customers are shown) and it is
        /// active (or inactive customers are shown). Hidden projects are always left out here, and
        /// inactive ones appear only when ShowInactiveProjects is set. RefreshSort runs after
        /// EndUpdate so that the ascending sort also covers the newly added nodes.
        /// </summary>
        private void FillTreeView()
        {
            this.ultraTree.BeginUpdate();

            this.customerNodes.Clear();
            this.projectNodes.Clear();
            this.ultraTree.Nodes.Clear();

            foreach (CustomerData customerData in CacheManager.Instance.CustomerCache.GetAll())
            {
                if (!customerData.IsHidden || ShowInternalCustomer)
                {
                    if (customerData.ItemActive || ShowInactiveCustomers)
                    {

                        UltraTreeNode customerNode = this.ultraTree.Nodes.Add("C" + customerData.Id, customerData.Name);
                        customerNode.Tag = customerData;
                        if (!customerData.ItemActive)
                        {
                            customerNode.Override.NodeAppearance.ForeColor = colorInactive;
                        }
                        this.customerNodes.Add(customerData.Id, customerNode);

                        UltraTreeNode parentNode = customerNode;
                        // The whole project cache is scanned once for each shown customer, keeping
                        // only the projects whose CustomerId matches.
                        foreach (ProjectData projectData in CacheManager.Instance.ProjectCache.GetAll())
                        {
                            if (!projectData.IsHidden && projectData.CustomerId == customerData.Id)
                            {
                                if (projectData.IsActive || ShowInactiveProjects)
                                {
                                    UltraTreeNode projectNode = parentNode.Nodes.Add("P" + projectData.Id, projectData.Name);
                                    projectNode.Tag = projectData;
                                     if (!projectData.IsActive)
                                    {
                                        projectNode.Override.NodeAppearance.ForeColor = colorInactive;
                                    }
                                    this.projectNodes.Add(projectData.Id, projectNode);
                                }
                            }
                        }
                    }
                }
            }

            this.ultraTree.EndUpdate();
            this.ultraTree.RefreshSort();
        }

        /// <summary>
        /// Builds the tree from projectFilter instead of the Show* flags, so inactive customers and
        /// projects appear whenever they have records. Customer nodes are created on first use; for
        /// example, filter ids [7, 9] that belong to one customer produce a single customer node
        /// with two children.
        /// </summary>
        private void FillTreeViewFiltered()
        {
            this.ultraTree.BeginUpdate();

            this.customerNodes.Clear();
            this.projectNodes.Clear();
            this.ultraTree.Nodes.Clear();

            UltraTreeNode customerNode, projectNode;
            CustomerData customerData;
            ProjectData projectData;

            for (int i = 0; i < this.projectFilter.Count; i++)
            {
                projectData = CacheManager.Instance.ProjectCache.Get(this.projectFilter[i]);
                if (projectData != null)
                {
                    // When the lookup fails, TryGetValue sets customerNode to null, so a project
                    // whose customer is missing from the cache is skipped by the null check below.
                    if (!this.customerNodes.TryGetValue(projectData.CustomerId, out customerNode))
                    {
                        customerData = CacheManager.Instance.CustomerCache.Get(projectData.CustomerId);
                        if (customerData != null)
                        {
                            customerNode = this.ultraTree.Nodes.Add("C" + customerData.Id, customerData.Name);
                            customerNode.Tag = customerData;
                            if (!customerData.ItemActive)
                            {
                                customerNode.Override.NodeAppearance.ForeColor = colorInactive;
                            }
                            this.customerNodes.Add(customerData.Id, customerNode);
                        }
                    }
                    if (customerNode != null)
                    {
                        projectNode = customerNode.Nodes.Add("P" + projectData.Id, projectData.Name);
                        projectNode.Tag = projectData;
                        // Hidden projects are kept in this view but shown under a fixed
                        // placeholder text instead of their name.
                        if (projectData.IsHidden)
                        {
                            projectNode.Text = "<Buchungen auf Kunden/Produkt>";
                        }
                        if (!projectData.IsActive)
                        {
                            projectNode.Override.NodeAppearance.ForeColor = colorInactive;
                        }
                        // SortedList.Add throws ArgumentException for a key that is already
                        // present, so each project id can appear only once in projectFilter.
                        this.projectNodes.Add(projectData.Id, projectNode);
                    }
                }
            }

            this.ultraTree.EndUpdate();
            this.ultraTree.RefreshSort();
        }

        /// <summary>
        /// Level 0 of the tree holds customers and level 1 holds projects, which is why the two
        /// images are set by level. The flag also keeps the AfterSelect handler from being attached
        /// more than once.
        /// </summary>
        private void InitTreeView()
        {
            if (!this.treeInitialized)
            {
                this.ultraTree.Dock = DockStyle.Fill;
                this.ultraTree.Override.Sort = SortType.Ascending;
                this.ultraTree.Override.ItemHeight = 18;
                this.ultraTree.NodeLevelOverrides[0].NodeAppearance.Image = ResourceHelper.GetImage(@"Customer16");
                this.ultraTree.NodeLevelOverrides[1].NodeAppearance.Image = ResourceHelper.GetImage(@"Project16");
                this.ultraTree.AfterSelect += this.OnUltraTreeAfterSelect;
                this.treeInitialized = true;
            }
        }

        private void OnUltraTreeAfterSelect(object sender, SelectEventArgs e)
        {
            this.RaiseSelectionChanged();
        }

        private void RaiseSelectionChanged()
        {
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            UltraTreeColumnSet columnSet = new UltraTreeColumnSet();
            this.ultraTree = new UltraTree();
            ((ISupportInitialize)this.ultraTree).BeginInit();
            this.SuspendLayout();
            this.ultraTree.ColumnSettings.RootColumnSet = columnSet;
            this.ultraTree.Dock = DockStyle.Fill;
            this.ultraTree.Location = new Point(0, 0);
            this.ultraTree.Name = "ultraTree";
            this.ultraTree.Size = new Size(150, 150);
            this.ultraTree.TabIndex = 1;
            this.Controls.Add(this.ultraTree);
            this.Name = "ProjectCustomerSelectionControl";
            ((ISupportInitialize)this.ultraTree).EndInit();
            this.ResumeLayout(false);
        }
    }
}
