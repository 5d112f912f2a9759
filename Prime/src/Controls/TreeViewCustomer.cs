/*
 * Shows cached customers in an Infragistics tree, optionally grouped under "Kunden" and "Produkte"
 * root folders and category folders, and tells its host when the selection changes. Init turns the
 * settings into flags, resets the id-to-node lookups and rebuilds the tree through FillTreeView.
 * FillTreeView runs root nodes, then category nodes, then customer nodes, because each step
 * attaches to nodes the one before created. Each customer node carries its CustomerData in Tag,
 * which SelectedCustomer reads back, and the customer lookup lets SelectedCustomerId find, select
 * and reveal a node by id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Controls
{
    /// <summary>
    /// TreeView control for customers.
    /// </summary>
    public class TreeViewCustomer : UserControl
    {
        # region Fields (15)

        /// <summary>
        /// Created once in InitTreeView and shared by every node of the matching kind: customer or
        /// product, folder or leaf, active or inactive.
        /// </summary>
        private Infragistics.Win.Appearance _appearanceCustomerFolder;
        private Infragistics.Win.Appearance _appearanceCustomerNode;
        private Infragistics.Win.Appearance _appearanceCustomerNodeDeactive;
        private Infragistics.Win.Appearance _appearanceProductFolder;
        private Infragistics.Win.Appearance _appearanceProductNode;
        private Infragistics.Win.Appearance _appearanceProductNodeDeactive;

        /// <summary>
        /// Maps a category id to its folder node; FillCategoryNodes fills it and FillCustomerNodes
        /// reads it to find a customer's parent. It is null while categories are hidden.
        /// </summary>
        private SortedList<int, UltraTreeNode> _categoryNodes;

        /// <summary>
        /// Root folder for non-product customers, set only when the product filter is Default;
        /// otherwise customer folders and nodes are added at the tree root.
        /// </summary>
        private UltraTreeNode _customerNode;
        /// <summary>
        /// Maps a customer id to its node for SelectedCustomerId. SortedList.Add throws on a
        /// duplicate key, so each id may appear only once across the intern node and the category
        /// lists.
        /// </summary>
        private SortedList<int, UltraTreeNode> _customerNodes;
        /// <summary>
        /// Default keeps active and inactive customers; any other value keeps only customers whose
        /// ItemActive equals Convert.ToBoolean of this value.
        /// </summary>
        private DefaultableBooleans _filterActive = DefaultableBooleans.True;
        /// <summary>
        /// Default shows customers and products under two root folders; any other value drops the
        /// root folders and keeps only customers whose CustomerIsProduct equals Convert.ToBoolean
        /// of this value.
        /// </summary>
        private DefaultableBooleans _filterProducts;

        private EmployeePrivileges _employeePrivilegesInternal;
        private UltraTreeNode _productNode;
        /// <summary>
        /// True only when the settings enable categories and the caller of Init also asks for them.
        /// </summary>
        private bool _showCategoriesInternal;

        /// <summary>
        /// Show intern customer in TreeView.
        /// </summary>
        private bool _showInternCustomer;

        # endregion Fields

        # region Constructors (1)

        /// <summary>
        /// The appearances must exist before any fill method runs; the tree stays empty until Init
        /// is called.
        /// </summary>
        public TreeViewCustomer()
        {
            InitializeComponent();
            InitTreeView();

            ultraTree.AfterSelect += OnUltraTreeAfterSelect;
        }

        # endregion Constructors

        # region Public Events (1)

        /// <summary>
        /// The SelectionChanged-Event.
        /// </summary>
        public event EventHandler SelectionChanged;

        # endregion Public Events

        # region Public Properties (6)

        /// <summary>
        /// Only read while the tree is being filled, so a new value takes effect at the next Init.
        /// </summary>
        public DefaultableBooleans FilterActive
        {
            get { return _filterActive; }
            set { _filterActive = value; }
        }

        public DefaultableBooleans FilterProducts
        {
            get { return _filterProducts; }
            set { _filterProducts = value; }
        }

        /// <summary>
        /// Null when nothing is selected or when the selected node is a folder, because folders
        /// have no CustomerData in Tag.
        /// </summary>
        public CustomerData SelectedCustomer
        {
            get
            {
                if (ultraTree.SelectedNodes.Count > 0)
                    return ultraTree.SelectedNodes[0].Tag as CustomerData;
                return null;
            }
        }

        /// <summary>
        /// Set new selected Id in list of customers.
        /// </summary>
        public int? SelectedCustomerId
        {
            get
            {
                var customer = SelectedCustomer;
                return customer == null ? new int?() : customer.Id;
            }
            // Init must have run first, since it creates _customerNodes. A null id, or an id with
            // no node because it was hidden or filtered out, is ignored and leaves the selection
            // as it was.
            set
            {
                if (value != null && _customerNodes.ContainsKey((int)value))
                {
                    var customerNode = _customerNodes[(int)value];
                    // The old selection is cleared first. The node is then scrolled into view and
                    // made active, so the highlight and the keyboard focus move together.
                    ultraTree.SelectedNodes.Clear();
                    customerNode.Selected = true;
                    customerNode.BringIntoView();
                    ultraTree.ActiveNode = customerNode;
                }
            }
        }

        public bool ShowCategories
        {
            get { return _showCategoriesInternal; }
            set { _showCategoriesInternal = value; }
        }

        /// <summary>
        /// Show intern customer in TreeView.
        /// </summary>
        public bool ShowInternCustomer
        {
            get { return _showInternCustomer; }
            set { _showInternCustomer = value; }
        }

        # endregion Public Properties

        # region Public Methods (4)

        /// <summary>
        /// Categories are requested, so they show whenever the settings allow them.
        /// </summary>
        public void Init(PrimeSettings primeSettings)
        {
            Init(primeSettings, true);
        }

        public void Init(PrimeSettings primeSettings, bool showCategories)
        {
            Init(primeSettings, showCategories, null);
        }

        /// <summary>
        /// If primeSettings is null, the earlier flags stay as they are and the tree is only
        /// rebuilt. For example, WithCategories true with showCategories false hides the
        /// categories.
        /// </summary>
        public void Init(PrimeSettings primeSettings, bool showCategories, EmployeePrivileges employeePrivileges)
        {
            _employeePrivilegesInternal = employeePrivileges;

            if (primeSettings != null)
            {
                if (primeSettings.WithCategories && showCategories)
                {
                    _showCategoriesInternal = true;
                }
                else
                {
                    _showCategoriesInternal = false;
                }

                // WithProducts true gives Default, which shows both root folders. False gives only
                // non-product customers, with no root folders.
                _filterProducts = primeSettings.WithProducts ? DefaultableBooleans.Default : DefaultableBooleans.False;
                _showInternCustomer = primeSettings.WithIntern;
            }
            Init();
        }

        /// <summary>
        /// Initialize Control.
        /// </summary>
        public void Init()
        {
            // New lists on every rebuild, so the Add calls in the fill methods don't collide with
            // ids left from the last fill.
            _customerNodes = new SortedList<int, UltraTreeNode>();
            _categoryNodes = new SortedList<int, UltraTreeNode>();
            FillTreeView();
        }

        # endregion Public Methods

        # region Private Methods (7)

        /// <summary>
        /// Customer categories that are neither internal nor product go under the customer root,
        /// and product categories go under the product root. Without root folders they go at the
        /// tree root. A filter of True builds only product folders and False only customer folders.
        /// </summary>
        private void FillCategoryNodes()
        {
            if (_showCategoriesInternal)
            {
                UltraTreeNode categoryNode;
                if (FilterProducts == DefaultableBooleans.Default || FilterProducts == DefaultableBooleans.False)
                {
                    foreach (CategoryData category in CacheManager.Instance.CategoryCache.GetAll())
                    {
                        if (category.IsInternal == false && category.IsProduct == false)
                        {
                            categoryNode = (_customerNode == null) ? ultraTree.Nodes.Add() : _customerNode.Nodes.Add();
                            categoryNode.Text = category.Name;
                            categoryNode.Override.NodeAppearance = _appearanceCustomerFolder;
                            categoryNode.Override.Sort = SortType.Ascending;

                            _categoryNodes.Add(category.Id, categoryNode);
                        }
                    }
                }
                if (FilterProducts == DefaultableBooleans.Default || FilterProducts == DefaultableBooleans.True)
                {
                    foreach (CategoryData category in CacheManager.Instance.CategoryCache.GetAll())
                    {
                        if (category.IsProduct)
                        {
                            categoryNode = (_productNode == null) ? ultraTree.Nodes.Add() : _productNode.Nodes.Add();
                            categoryNode.Text = category.Name;
                            categoryNode.Override.NodeAppearance = _appearanceProductFolder;
                            categoryNode.Override.Sort = SortType.Ascending;

                            _categoryNodes.Add(category.Id, categoryNode);
                        }
                    }
                }
            }
            else
            {
                // Never read while null, because FillCustomerNodes only indexes it when categories
                // are shown.
                _categoryNodes = null;
            }
        }

        /// <summary>
        /// Walks each category's customer ids from AdminStructure. It skips hidden customers and
        /// those failing the active or product filter, picks a parent node for each one left, and
        /// records its node by id.
        /// </summary>
        private void FillCustomerNodes()
        {
            UltraTreeNode customerNode;

            if (_showInternCustomer)
            {
                // The intern customer is fetched by the fixed id 1. It is inserted at index 0 of
                // the root nodes and labelled "Intern", whatever its cached name.
                var customer = CacheManager.Instance.CustomerCache.Get(1);

                customerNode = ultraTree.Nodes.Insert(0);
                customerNode.Text = "Intern";
                customerNode.Override.NodeAppearance = _appearanceCustomerNode;
                customerNode.Tag = customer;
                _customerNodes.Add(customer.Id, customerNode);
            }

            var customerByCategory = CacheManager.Instance.AdminStructure.GetCustomersByCategory(true);

            foreach (var customerKeyValue in customerByCategory)
            {
                foreach (var customerId in customerKeyValue.Value)
                {
                    var customer = CacheManager.Instance.CustomerCache.Get(customerId);

                    if (!customer.IsHidden)
                    {
                        if ((_filterActive == DefaultableBooleans.Default) || (customer.ItemActive == Convert.ToBoolean(_filterActive)))
                        {
                            var filterState = _filterProducts == DefaultableBooleans.Default ||
                                              customer.CustomerIsProduct == Convert.ToBoolean(_filterProducts);

                            if (filterState)
                            {
                                UltraTreeNode parentNode;

                                if (_showCategoriesInternal)
                                {
                                    // Every customer shown must have a folder for its CategoryId;
                                    // otherwise the SortedList indexer throws
                                    // KeyNotFoundException.
                                    parentNode = _categoryNodes[customer.CategoryId];
                                }
                                else if (_customerNode != null && !customer.CustomerIsProduct)
                                {
                                    parentNode = _customerNode;
                                }
                                else if (_productNode != null && customer.CustomerIsProduct)
                                {
                                    parentNode = _productNode;
                                }
                                else
                                {
                                    // Reached when there are no root folders and categories are
                                    // off, so the customer goes directly at the tree root.
                                    parentNode = null;
                                }

                                customerNode = (parentNode == null) ? ultraTree.Nodes.Add() : parentNode.Nodes.Add();
                                customerNode.Text = customer.Name;
                                customerNode.Tag = customer;
                                customerNode.Override.Sort = SortType.Ascending;

                                // Two flags pick one of four appearances; for example, an inactive
                                // product gets _appearanceProductNodeDeactive.
                                if (!customer.CustomerIsProduct)
                                {
                                    customerNode.Override.NodeAppearance = customer.ItemActive
                                                                                   ? _appearanceCustomerNode
                                                                                   : _appearanceCustomerNodeDeactive;
                                }
                                else
                                {
                                    customerNode.Override.NodeAppearance = customer.ItemActive
                                                                                   ? _appearanceProductNode
                                                                                   : _appearanceProductNodeDeactive;
                                }

                                _customerNodes.Add(customer.Id, customerNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Root folders exist only when the product filter is Default. They are reset to null
        /// otherwise, so later steps don't attach to nodes from an earlier rebuild that Nodes.Clear
        /// removed.
        /// </summary>
        private void FillRootNodes()
        {
            if (_filterProducts == DefaultableBooleans.Default)
            {
                _customerNode = ultraTree.Nodes.Add();
                _customerNode.Text = "Kunden";
                _customerNode.Override.NodeAppearance = _appearanceCustomerFolder;
                _customerNode.Override.Sort = SortType.Ascending;

                _productNode = ultraTree.Nodes.Add();
                _productNode.Text = "Produkte";
                _productNode.Override.NodeAppearance = _appearanceProductFolder;
                _productNode.Override.Sort = SortType.Ascending;
            }
            else
            {
                _customerNode = null;
                _productNode = null;
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate keep the tree from repainting while it is rebuilt. The order
        /// root, category, customer is required, since each step looks up parents made by the one
        /// before.
        /// </summary>
        private void FillTreeView()
        {
            ultraTree.BeginUpdate();
            ultraTree.Nodes.Clear();

            FillRootNodes();
            FillCategoryNodes();
            FillCustomerNodes();

            ultraTree.EndUpdate(true);
        }

        /// <summary>
        /// Names each appearance in the tree's collection. The inactive variants reuse the same
        /// images and only add UserSettings' ColorInactive as the text color.
        /// </summary>
        private void InitTreeView()
        {
            ultraTree.Override.NodeSpacingAfter = 2;
            ultraTree.HideSelection = false;
            ultraTree.Override.Sort = SortType.Ascending;

            _appearanceCustomerNode = ultraTree.Appearances.Add("Customer");
            _appearanceCustomerNode.Image = ResourceHelper.GetImage("Customer16");

            _appearanceCustomerNodeDeactive = ultraTree.Appearances.Add("CustomerInactive");
            _appearanceCustomerNodeDeactive.Image = ResourceHelper.GetImage("Customer16");
            _appearanceCustomerNodeDeactive.ForeColor = UserSettings.Default.ColorInactive;

            _appearanceProductNode = ultraTree.Appearances.Add("Product");
            _appearanceProductNode.Image = ResourceHelper.GetImage("Product16");

            _appearanceProductNodeDeactive = ultraTree.Appearances.Add("ProductInactive");
            _appearanceProductNodeDeactive.Image = ResourceHelper.GetImage("Product16");
            _appearanceProductNodeDeactive.ForeColor = UserSettings.Default.ColorInactive;

            _appearanceCustomerFolder = ultraTree.Appearances.Add("CustomerFolder");
            _appearanceCustomerFolder.Image = ResourceHelper.GetImage("CustomerFolder16");

            _appearanceProductFolder = ultraTree.Appearances.Add("ProductFolder");
            _appearanceProductFolder.Image = ResourceHelper.GetImage("ProductFolder16");
        }

        /// <summary>
        /// Exceptions from SelectionChanged handlers go to Globals.HandleException instead of
        /// leaving the tree's AfterSelect handler.
        /// </summary>
        private void OnUltraTreeAfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                RaiseSelectionChanged();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Raises the SelectionChanged event
        /// </summary>
        private void RaiseSelectionChanged()
        {
            // Does nothing when no handler is attached.
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        #endregion Private Methods

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override NodeConnectionConsts_DefaultOverride = new Infragistics.Win.UltraWinTree.Override();

            this.ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).BeginInit();
            this.SuspendLayout();

            this.ultraTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;

            this.ultraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree.Location = new System.Drawing.Point(0, 0);
            this.ultraTree.Name = "ultraTree";
            NodeConnectionConsts_DefaultOverride.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            this.ultraTree.Override = NodeConnectionConsts_DefaultOverride;
            this.ultraTree.Size = new System.Drawing.Size(151, 188);
            this.ultraTree.TabIndex = 0;

            this.Controls.Add(this.ultraTree);
            this.Name = "TreeViewCustomer";
            this.Size = new System.Drawing.Size(151, 188);

            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree;

        #endregion
    }
}
